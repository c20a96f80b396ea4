/*
 * Defines five message structs (requests for spa info, leaving the spa, activity point info and an
 * activity point gift, plus the activity point info response) that turn their public integer
 * fields into bytes and back through the Tdr buffer types. Every struct follows the same pattern.
 * The byte-array overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and call the buffer overload. The buffer overload normalizes cutVer and then writes
 * or reads each field in declaration order. visualize renders the same fields as labelled text,
 * and getSizeInfo is present but reports that no size info is set.
 */
using System;

namespace net
{
    /// <summary>
    /// Request carrying one int that pack and unpack both move as a single 32-bit value.
    /// </summary>
    public class CSReqGetSpaInfo : IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        /// <summary>
        /// Only field sent on the wire. It stays 0 unless the caller assigns it, because neither
        /// the constructor nor construct sets it.
        /// </summary>
        public int iReserve;
        /// <summary>
        /// Lowest version accepted. After normalization, any cutVer below this makes pack, unpack
        /// and load return TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// Version used when cutVer is 0 or larger than this. With both constants at 1, a cutVer of
        /// 0 becomes 1, 5 becomes 1, and 1 stays 1.
        /// </summary>
        public static readonly uint CURRVERSION = 1;
        
        public CSReqGetSpaInfo()
        {
        }

        /// <summary>
        /// Sets nothing and always returns TDR_NO_ERROR, so iReserve keeps whatever value it
        /// already had.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Serializes into a caller-supplied array. size is the number of bytes the writer may use
        /// and must not exceed the array length. For example, a 16-byte array with size 20 is
        /// rejected, while size 16 is accepted.
        /// </summary>
        public TdrError.ErrorType pack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or zero-length array, or a size larger than the array, returns an error
            // before any buffer object is created. The buffer and usedSize are then left
            // untouched.
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The writer is built over the caller's array with the given size limit. The overload
            // below does the actual field writes.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize are updated only on success, so after a failed write the
            // caller's usedSize still holds its earlier value.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Hands back the array the writer holds, together with the number of bytes it
                // reports as written.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
                
            }

            return iRet;
        }

        /// <summary>
        /// Writes fields at the writer's current position. Callers that pack several structs into
        /// one TdrWriteBuf rely on this overload not resetting the position.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Normalizes cutVer: 0 means "use the current version", and a newer request is clamped
            // down to CURRVERSION.
            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }

            // Checked after clamping, so only an explicit nonzero cutVer below BASEVERSION can
            // reach this error.
            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The first failing write ends the method, and that writer error is what the caller
            // gets back.
            iRet = destBuf.writeInt32((int)iReserve);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Reads back what pack wrote, using the same validation as pack. Unlike pack, it sets
        /// usedSize whether the read succeeds or fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte []buffer, int size,ref int usedSize,  uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Reports how far the reader got even after an error, which helps find where a short
            // or bad buffer stopped the read.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads fields in the order pack writes them. Any change to the field order must be made
        /// in pack, unpack, load and visualize together.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)  
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iReserve is filled in directly through ref, so on failure it may hold a value the
            // reader produced before it reported the error.
            iRet = srcBuf.readInt32(ref iReserve);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Same contract as unpack. The buffer overload it calls switches off the reader's endian
        /// handling before decoding.
        /// </summary>
        public TdrError.ErrorType load(ref byte []buffer, int size, ref int usedSize,  uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Differs from unpack only in calling disableEndian before the version checks. The reader
        /// is therefore changed even when the method then fails on cutVer.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)  
        {
            // Runs on the reader passed in by the caller, so any later reads through the same
            // TdrReadBuf run after this call.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iReserve);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Builds a fresh TdrVisualBuf and copies its text into buffer. Because the copy happens
        /// even when formatting fails, the string may be partial.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // Overwrites the caller's string rather than appending to it.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Appends one labelled line per field to an existing visual buffer, so nested structs can
        /// share one buffer through indent.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The label is the field name in brackets and "{0:d}" prints the value as a decimal
            // integer.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", iReserve);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Validates size against the array like the other entry points, but does not test buffer
        /// for null first.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte []buffer, int size, ref UInt32 sizeInfo)
        {
            // A zero-length array or a size larger than the array returns
            // TDR_ERR_INVALID_BUFFER_PARAMETER before the reader is built.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }

        /// <summary>
        /// Reads nothing and leaves sizeInfo unchanged. It always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so callers must not treat sizeInfo as filled in.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Same layout and methods as CSReqGetSpaInfo: a single int that is packed and read as one
    /// 32-bit value.
    /// </summary>
    public class CSReqLeaveSpa : IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        /// <summary>
        /// Only field on the wire. Its value is whatever the caller sets, since neither constructor
        /// nor construct assigns it.
        /// </summary>
        public int iReserve;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        public CSReqLeaveSpa()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Leaves buffer and usedSize unchanged unless the inner pack returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType pack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
                
            }

            return iRet;
        }

        /// <summary>
        /// Clamps cutVer the same way as the other structs. With CURRVERSION 1, any cutVer of 0 or
        /// above 1 ends up as 1.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The cast is to the field's own type. The writer's status is returned unchanged.
            iRet = destBuf.writeInt32((int)iReserve);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte []buffer, int size,ref int usedSize,  uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Must read exactly what pack writes, in the same order, or data packed by one side will
        /// not decode on the other.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)  
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iReserve);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType load(ref byte []buffer, int size, ref int usedSize,  uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// load and unpack decode the same single field. load only adds the disableEndian call on
        /// the reader.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)  
        {
            // Called before cutVer is checked, so it affects srcBuf even when load returns an
            // error.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iReserve);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// The string result is assigned even on error, so check the return value before trusting
        /// the text.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", iReserve);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte []buffer, int size, ref UInt32 sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }

        /// <summary>
        /// Has no size prefix to read, so it reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching
        /// srcBuf or sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Request with one int, handled by the same pack, unpack, load and visualize steps as the two
    /// requests above.
    /// </summary>
    public class CSReqGetActitivyPointInfo : IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        /// <summary>
        /// Sent as a signed 32-bit value, so negative values survive the round trip through
        /// writeInt32 and readInt32.
        /// </summary>
        public int iReserve;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        public CSReqGetActitivyPointInfo()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size beyond the array length, before any writing
        /// starts.
        /// </summary>
        public TdrError.ErrorType pack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
                
            }

            return iRet;
        }

        /// <summary>
        /// The version logic runs before any write, so a rejected cutVer leaves the writer's
        /// position unchanged.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32((int)iReserve);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// usedSize comes from the reader in every case, including the error paths inside the
        /// buffer overload.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte []buffer, int size,ref int usedSize,  uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)  
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iReserve);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType load(ref byte []buffer, int size, ref int usedSize,  uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// The only thing separating this from unpack is the disableEndian call on srcBuf.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)  
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iReserve);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Writes a single "[iReserve]" line at the given indent, followed by the separator.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", iReserve);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte []buffer, int size, ref UInt32 sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO. The byte-array overload can return
        /// TDR_ERR_INVALID_BUFFER_PARAMETER first if the size check fails.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Response with two unsigned 32-bit counters written back to back. dwActPt comes first and
    /// dwGetGiftActPt second in every method.
    /// </summary>
    public class CSResGetActivityPointInfo : IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        /// <summary>
        /// First value on the wire. It is written and read with the UInt32 calls, so values from 0
        /// to 4294967295 round-trip.
        /// </summary>
        public UInt32 dwActPt;
        /// <summary>
        /// Second value on the wire. Reordering it relative to dwActPt would swap the two numbers
        /// for any peer still using the old order.
        /// </summary>
        public UInt32 dwGetGiftActPt;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        public CSResGetActivityPointInfo()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Uses the same array validation as the request structs. On success, usedSize covers both
        /// fields.
        /// </summary>
        public TdrError.ErrorType pack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // Only reached when both writes succeeded, so usedSize never reflects a
                // half-written message.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
                
            }

            return iRet;
        }

        /// <summary>
        /// Writes two fields in sequence. If the first write fails, the second is not attempted and
        /// the first error is returned.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The cast is to the field's own type. A failure here returns before dwGetGiftActPt is
            // written.
            iRet = destBuf.writeUInt32((UInt32)dwActPt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // Runs only after dwActPt was written. A failure here can leave the writer holding the
            // first field alone.
            iRet = destBuf.writeUInt32((UInt32)dwGetGiftActPt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte []buffer, int size,ref int usedSize,  uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads both counters in the order pack wrote them, stopping at the first reader error.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)  
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // If this read fails, dwGetGiftActPt keeps its previous value because the method
            // returns before reading it.
            iRet = srcBuf.readUInt32(ref dwActPt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // This read starts where the dwActPt read ended, so a buffer holding only one field
            // fails here with dwActPt already updated.
            iRet = srcBuf.readUInt32(ref dwGetGiftActPt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType load(ref byte []buffer, int size, ref int usedSize,  uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Same two reads as unpack, after disableEndian has been applied to srcBuf.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)  
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields are read in the same order as in unpack and pack.
            iRet = srcBuf.readUInt32(ref dwActPt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref dwGetGiftActPt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints dwActPt first, then dwGetGiftActPt, each as a labelled decimal line, and stops at
        /// the first formatting error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwActPt]", "{0:d}", dwActPt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // Runs only if the first line was added, so a failure here leaves the buffer with just
            // the dwActPt line.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGetGiftActPt]", "{0:d}", dwGetGiftActPt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Checks only the length and size and then builds a reader that the overload below does
        /// not use.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte []buffer, int size, ref UInt32 sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for this response as well, leaving sizeInfo
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Request with one unsigned 32-bit field, handled by the same pack, unpack, load, visualize
    /// and getSizeInfo pattern as the other structs.
    /// </summary>
    public class CSReqGetActivityPointGift : IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        /// <summary>
        /// Sole wire field, read and written with the UInt32 calls rather than Int32, unlike
        /// iReserve in the other requests.
        /// </summary>
        public UInt32 dwActPt;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        public CSReqGetActivityPointGift()
        {
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Writes into the caller's array. buffer and usedSize are assigned only when the inner
        /// pack succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
                
            }

            return iRet;
        }

        /// <summary>
        /// After clamping, every cutVer ends up as 1 here. A cutVer of 0 means "current", and
        /// anything above 1 is cut down to 1.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Single write. Its status is the method's result.
            iRet = destBuf.writeUInt32((UInt32)dwActPt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte []buffer, int size,ref int usedSize,  uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads back the single unsigned field written by pack.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)  
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref dwActPt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType load(ref byte []buffer, int size, ref int usedSize,  uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Decodes the same field as unpack, after calling disableEndian on srcBuf.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)  
        {
            // Applied before the version check, so the reader is altered even on a
            // TDR_ERR_CUTVER_TOO_SMALL return.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer)) 
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) 
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref dwActPt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Produces one "[dwActPt]" line, printed in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwActPt]", "{0:d}", dwActPt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte []buffer, int size, ref UInt32 sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO. Callers needing a message length must get
        /// it from somewhere other than this method.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
