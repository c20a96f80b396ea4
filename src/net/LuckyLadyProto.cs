/*
 * Five message classes encode and decode their fields through TDR write and read buffers. Two
 * carry only a 32-bit iReserve, two carry a 32-bit iResult followed by a nested LuckyNumData, and
 * one carries a single byte. In every class a byte-array overload checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf, calls the buffer overload and then reports usedSize. Each buffer
 * overload first clamps cutVer into the BASEVERSION..CURRVERSION range. The response classes pass
 * the same buffer and the clamped version to LuckyNumData, so the nested fields follow iResult in
 * one stream.
 */
using System.Net.Sockets;
namespace net
{
    /// <summary>
    /// Request body holding only iReserve; pack, unpack and load each move that single 32-bit
    /// field, so at version 1 the encoding is just that one integer.
    /// </summary>
    public class  CSReqLuckyLadyRollTheDice : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the accepted cutVer; since both are 1, every call
        /// settles on version 1 and no field is gated by version.
        /// </summary>
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        /// <summary>
        /// Returns success without touching iReserve, so it does not reset a reused instance; the
        /// field keeps whatever the last decode or assignment left.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            return eRet;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before wrapping the
        /// array with size as the write limit; e.g. size 10 on an 8-byte array returns
        /// TDR_ERR_INVALID_BUFFER_PARAMETER at once. buffer and usedSize are written back only on
        /// success, so on failure the caller's values stay as they were.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType eRet = pack(ref destBuf, cutVer);
            if (eRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                // buffer is reassigned from getBeginPtr, so the caller's reference ends up on
                // whatever array the write buffer holds after packing.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return eRet;
           
        }
        /// <summary>
        /// Clamps cutVer first: 0 or anything above CURRVERSION becomes CURRVERSION, then a value
        /// below BASEVERSION is rejected. Tracing it, cutVer 0 gives 1, cutVer 7 gives 1 and cutVer
        /// 1 stays 1, so the rejection only comes into play if BASEVERSION is raised above 1.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            
            // The write's error code is returned as is, and nothing else is written after a
            // failure.
            eRet = destBuf.writeInt32(this.iReserve);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }
            return eRet;
        }
        /// <summary>
        /// Same array checks as pack, but usedSize is assigned from the read buffer whether or not
        /// decoding succeeded, so on error it holds whatever getUsedSize returns at that point
        /// rather than the caller's old value.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcDuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = unpack(ref srcDuf, cutVer);

            usedSize = srcDuf.getUsedSize();

            return eRet;

        }
        /// <summary>
        /// Reads fields in the same order that pack writes them; changing the order in one without
        /// the other would misalign every later field.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // Decodes straight into the field, so reading into an existing instance overwrites
            // iReserve in place.
            eRet = srcBuf.readInt32(ref this.iReserve);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }

            return eRet;
        }
        /// <summary>
        /// Byte-array form of load; like unpack, it reports usedSize regardless of the result.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return eRet;
        }
        /// <summary>
        /// Differs from unpack only in calling disableEndian on the source buffer before the
        /// version check, so fields are read under whatever mode that call selects; choose load or
        /// unpack to match how the bytes were produced.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if(cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

 
            eRet = srcBuf.readInt32(ref this.iReserve);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }


            return eRet;
        }
        /// <summary>
        /// Builds a fresh TdrVisualBuf and hands back its text even when formatting fails, so
        /// buffer can hold partial output after an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType eRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return eRet;
        }

        /// <summary>
        /// Appends one labelled entry per field in declaration order; indent and separator are
        /// passed straight to printVariable.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            // Printed in decimal through the {0:d} format, e.g. an iReserve of -3 prints as -3.
            eRet = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[iReserve]","{0:d}", this.iReserve);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
	            return eRet;
            }
	
            return eRet;
        }

        /// <summary>
        /// Checks the array length and then delegates, so when the checks pass the result is always
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is never assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = getSizeInfo(srcBuf, ref sizeInfo);
            return eRet;
        }

        /// <summary>
        /// Reports unconditionally that no size-info field is defined, so callers cannot learn the
        /// message length from it in advance.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
        }
        /// <summary>
        /// Sole payload field; it is encoded and decoded as-is, with no range check on either side.
        /// </summary>
        public int iReserve;
    };
    /// <summary>
    /// Response body: a 32-bit iResult followed by a nested LuckyNumData, written and read as one
    /// contiguous sequence through the same buffer.
    /// </summary>
    public class  CSResLuckyLadyRollTheDice : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        /// <summary>
        /// Allocates stLuckyNumData up front so pack, unpack, load and visualize can call into it
        /// directly; if it were set to null those calls would throw a NullReferenceException.
        /// </summary>
        public CSResLuckyLadyRollTheDice()
        {
            this.stLuckyNumData = new LuckyNumData();
        }
        /// <summary>
        /// Leaves both iResult and the nested object untouched and does not call into LuckyNumData.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            return eRet;
        }
        /// <summary>
        /// Wraps the buffer overload; a failure in the nested LuckyNumData also leaves buffer and
        /// usedSize unchanged.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType eRet = pack(ref destBuf, cutVer);
            if (eRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return eRet;
           
        }
        /// <summary>
        /// Writes iResult, then passes the same destBuf and the already clamped cutVer to
        /// LuckyNumData.pack, so the child encodes right after iResult; e.g. a caller's cutVer of 0
        /// reaches the child as 1.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            
            eRet = destBuf.writeInt32(this.iResult);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }
		    // If this fails, iResult is already in the buffer, but the wrapper does not publish
		    // usedSize, so the partial write is not reported.
		    eRet = this.stLuckyNumData.pack(ref destBuf,cutVer);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }
            return eRet;
        }
        /// <summary>
        /// usedSize is taken from the reader after the call, even if iResult or the nested data
        /// failed to decode.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcDuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = unpack(ref srcDuf, cutVer);

            usedSize = srcDuf.getUsedSize();

            return eRet;

        }
        /// <summary>
        /// Mirror of pack: reads iResult first, then the nested data from the same position onward.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            eRet = srcBuf.readInt32(ref this.iResult);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }

            // iResult has already been overwritten by this point, so an error here leaves the
            // object holding the new iResult beside whatever the nested unpack produced.
            eRet = this.stLuckyNumData.unpack(ref srcBuf, cutVer);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }

            return eRet;
        }
        /// <summary>
        /// Byte-array load with the same checks and usedSize reporting as unpack.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return eRet;
        }
        /// <summary>
        /// disableEndian is applied once here, then the same buffer goes to LuckyNumData.load
        /// together with the clamped cutVer.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if(cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

 
            eRet = srcBuf.readInt32(ref this.iResult);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }

		    // Calls the child's load rather than unpack, so the whole message is read through the
		    // load path.
		    eRet = this.stLuckyNumData.load(ref srcBuf,cutVer);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }

            return eRet;
        }
        /// <summary>
        /// buffer receives the accumulated text even when a nested visualize fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType eRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return eRet;
        }

        /// <summary>
        /// Prints iResult, then a label for the nested object, then the object's own fields one
        /// level deeper.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            eRet = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[iResult]","{0:d}", this.iResult);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
	            return eRet;
            }

		    // Emits the [stLuckyNumData] label before the child prints its fields.
		    eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLuckyNumData]", true);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
	            return eRet;
            }
		    // A negative indent is passed through unchanged; otherwise the child is indented one
		    // level further. E.g. indent 0 gives the child 1, indent 2 gives 3, and indent -1
		    // stays -1.
		    if (0 > indent)
	        {
		        eRet = this.stLuckyNumData.visualize(ref destBuf, indent, separator);
	        }
	        else
	        {
		        eRet = this.stLuckyNumData.visualize(ref destBuf,  indent + 1, separator);
	        }
	        if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return eRet;
	        }
		
            return eRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO once the length checks pass; sizeInfo is left
        /// untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = getSizeInfo(srcBuf, ref sizeInfo);
            return eRet;
        }

        /// <summary>
        /// No size-info field is defined for this message either, so the answer is fixed.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
        }
        /// <summary>
        /// Decoded before stLuckyNumData and shown in decimal.
        /// </summary>
        public int iResult;
        /// <summary>
        /// Must be non-null for every serialization path; the constructor ensures this for new
        /// instances.
        /// </summary>
        public LuckyNumData stLuckyNumData;
    };
    /// <summary>
    /// Same layout as the dice-roll request: a single 32-bit iReserve with both versions fixed at
    /// 1.
    /// </summary>
    public class  CSReqLuckyLadyResumeMaxNum : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            return eRet;
        }
        /// <summary>
        /// Array checks first; buffer and usedSize change only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType eRet = pack(ref destBuf, cutVer);
            if (eRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return eRet;
           
        }
        /// <summary>
        /// Clamps cutVer the same way as the other classes, e.g. cutVer 3 becomes 1, then writes
        /// iReserve.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            
            eRet = destBuf.writeInt32(this.iReserve);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }
            return eRet;
        }
        /// <summary>
        /// usedSize is filled from the reader after both success and failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcDuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = unpack(ref srcDuf, cutVer);

            usedSize = srcDuf.getUsedSize();

            return eRet;

        }
        /// <summary>
        /// Reads the one field in the same position pack writes it.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            eRet = srcBuf.readInt32(ref this.iReserve);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }

            return eRet;
        }
        /// <summary>
        /// Byte-array load; usedSize is reported even on error.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return eRet;
        }
        /// <summary>
        /// Reads iReserve after disableEndian; otherwise it matches unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if(cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

 
            eRet = srcBuf.readInt32(ref this.iReserve);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }


            return eRet;
        }
        /// <summary>
        /// The returned text may be partial if formatting fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType eRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return eRet;
        }

        /// <summary>
        /// Produces a single entry: the iReserve label and its decimal value.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            eRet = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[iReserve]","{0:d}", this.iReserve);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
	            return eRet;
            }
	
            return eRet;
        }

        /// <summary>
        /// Returns the fixed TDR_ERR_HAVE_NOT_SET_SIZEINFO once the array checks pass.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = getSizeInfo(srcBuf, ref sizeInfo);
            return eRet;
        }

        /// <summary>
        /// Fixed answer; no size-info field is defined for this message.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
        }
        /// <summary>
        /// Sole field, moved as a 32-bit integer by pack, unpack and load.
        /// </summary>
        public int iReserve;
    };
    /// <summary>
    /// Response with the same shape as the dice-roll response, iResult followed by a nested
    /// LuckyNumData, so the two share one encoding.
    /// </summary>
    public class  CSResLuckyLadyResumeMaxNum : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        /// <summary>
        /// Creates the nested object so the serialization methods do not see it as null after
        /// construction.
        /// </summary>
        public CSResLuckyLadyResumeMaxNum()
        {
            this.stLuckyNumData = new LuckyNumData();
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            return eRet;
        }
        /// <summary>
        /// Buffer and usedSize are published only if both iResult and the nested data pack without
        /// error.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType eRet = pack(ref destBuf, cutVer);
            if (eRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return eRet;
           
        }
        /// <summary>
        /// Writes iResult, then delegates to the nested pack with the clamped cutVer on the same
        /// buffer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            
            eRet = destBuf.writeInt32(this.iResult);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }
		    eRet = this.stLuckyNumData.pack(ref destBuf,cutVer);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }
            return eRet;
        }
        /// <summary>
        /// usedSize is set from the reader whatever the decode result.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcDuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = unpack(ref srcDuf, cutVer);

            usedSize = srcDuf.getUsedSize();

            return eRet;

        }
        /// <summary>
        /// Reads iResult and then the nested data; an error from either step is returned as is.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            eRet = srcBuf.readInt32(ref this.iResult);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }

            eRet = this.stLuckyNumData.unpack(ref srcBuf, cutVer);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }

            return eRet;
        }
        /// <summary>
        /// Byte-array load; same checks as unpack.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return eRet;
        }
        /// <summary>
        /// Applies disableEndian before reading and passes the same buffer to the child's load.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if(cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

 
            eRet = srcBuf.readInt32(ref this.iResult);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }

		    eRet = this.stLuckyNumData.load(ref srcBuf,cutVer);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }

            return eRet;
        }
        /// <summary>
        /// The text is handed back even if the nested visualize reports an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType eRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return eRet;
        }

        /// <summary>
        /// Prints iResult, the nested label, then the nested fields.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            eRet = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[iResult]","{0:d}", this.iResult);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
	            return eRet;
            }

		    eRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLuckyNumData]", true);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
	            return eRet;
            }
		    // A negative indent stays as is; a non-negative one grows by one for the child, e.g. 1
		    // becomes 2.
		    if (0 > indent)
	        {
		        eRet = this.stLuckyNumData.visualize(ref destBuf, indent, separator);
	        }
	        else
	        {
		        eRet = this.stLuckyNumData.visualize(ref destBuf,  indent + 1, separator);
	        }
	        if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return eRet;
	        }
		
            return eRet;
        }

        /// <summary>
        /// Array checks, then the fixed size-info error.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = getSizeInfo(srcBuf, ref sizeInfo);
            return eRet;
        }

        /// <summary>
        /// Always reports that no size info is set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
        }
        public int iResult;
        /// <summary>
        /// Used by pack, unpack, load and visualize; keep it non-null.
        /// </summary>
        public LuckyNumData stLuckyNumData;
    };
    /// <summary>
    /// Request carrying one unsigned byte, bAwardType, read and written with the 8-bit TDR calls,
    /// so any value from 0 to 255 round-trips.
    /// </summary>
    public class  CSReqGetSpringGiftActInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            return eRet;
        }
        /// <summary>
        /// Same array checks as the other pack wrappers; output is published only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType eRet = pack(ref destBuf, cutVer);
            if (eRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return eRet;
           
        }
        /// <summary>
        /// After clamping cutVer, writes bAwardType as a single byte.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            
            eRet = destBuf.writeUInt8(this.bAwardType);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }
            return eRet;
        }
        /// <summary>
        /// usedSize comes from the reader even when the byte could not be read.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcDuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = unpack(ref srcDuf, cutVer);

            usedSize = srcDuf.getUsedSize();

            return eRet;

        }
        /// <summary>
        /// Reads one byte into bAwardType; the value is not checked against any set of types.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            eRet = srcBuf.readUInt8(ref this.bAwardType);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }

            return eRet;
        }
        /// <summary>
        /// Byte-array load with the usual checks and usedSize reporting.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return eRet;
        }
        /// <summary>
        /// Same single-byte read as unpack, preceded by disableEndian on the buffer.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            if(cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

 
            eRet = srcBuf.readUInt8(ref this.bAwardType);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return eRet;
            }


            return eRet;
        }
        /// <summary>
        /// Wraps the buffer overload and returns its text even on error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType eRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return eRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType eRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            // Printed in hexadecimal with two digits, e.g. 10 prints as 0x0a and 255 as 0xff.
            eRet = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[bAwardType]","0x{0:x2}", this.bAwardType);
            if (eRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
	            return eRet;
            }
	
            return eRet;
        }

        /// <summary>
        /// Length checks, then the fixed TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType eRet = getSizeInfo(srcBuf, ref sizeInfo);
            return eRet;
        }

        /// <summary>
        /// Fixed answer; sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
        }
        /// <summary>
        /// Byte-sized field that holds only values from 0 to 255; this class does not interpret the
        /// value.
        /// </summary>
        public byte bAwardType;
    };
};
