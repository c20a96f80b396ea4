/*
 * Defines five message classes that each turn a fixed set of fields into bytes and back through
 * the TDR buffer types, and can also dump those fields as text. Every class follows one pattern:
 * an array-based pack, unpack or load checks the caller's array, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and hands off to the buffer-based overload. That overload clamps the cut version,
 * then handles the fields one at a time in declaration order and stops at the first non-success
 * code. The wash result class nests a CSShenBingWashAttr and passes the same buffer and version to
 * it between its own fields, so its bytes sit inline. Pack, unpack and load must keep identical
 * field order and widths for data to round-trip.
 */
using System;
namespace net
{
   //////////////////////////////////////////////////////////////////////////
   public class CSResShenBingWash : IPackable, IUnpackable, tsf4g_csharp_interface
   {
        /// <summary>
        /// iShenBingID is the first field written and read, as a four-byte Int32, in every class in
        /// this document, so any reader can find it at the start of the encoded bytes.
        /// </summary>
        public int iShenBingID;
        public int iResult;
        /// <summary>
        /// Serialized inline between iResult and iFightingPower through its own pack, unpack, load
        /// and visualize on the same buffer. Its byte count therefore shifts the offset of every
        /// field written after it.
        /// </summary>
        public CSShenBingWashAttr stWashAttr;
        public int iFightingPower;
        /// <summary>
        /// Stored and sent as one unsigned byte. Any value from 0 to 255 round-trips unchanged;
        /// nothing restricts it to 0 or 1.
        /// </summary>
        public byte bGreaterThanZero;
        public int iWashTimes;
       public CSResShenBingWash ()
       {
            // Allocates the nested attribute object up front. Every method below calls into
            // stWashAttr without a null check, so setting it to null would make pack, unpack, load
            // and visualize throw.
            stWashAttr = new CSShenBingWashAttr();
       }

       /// <summary>
       /// Both version constants are 1. After the clamping in each method, every field here is
       /// therefore handled at version 1.
       /// </summary>
       public static readonly UInt32 BASEVERSION = 1;
       public static readonly UInt32 CURRVERSION = 1;
       public TdrError.ErrorType construct()
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           return iRet;
       }

       /// <summary>
       /// Rejects a null or empty array, or a size beyond the array length, before wrapping it. For
       /// example, a 16-byte array with size 32 returns TDR_ERR_INVALID_BUFFER_PARAMETER and leaves
       /// usedSize untouched.
       /// </summary>
       public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
       {
           if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
           TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
           if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
           {
               // The caller's array reference and usedSize are updated only on success. After a
               // failed write, usedSize keeps whatever value the caller passed in.
               buffer = destBuf.getBeginPtr();
               usedSize = destBuf.getUsedSize();
           }

           return iRet;
       }

       /// <summary>
       /// Writes the fields in a fixed order: an Int32 id, an Int32 result, the nested attribute
       /// block, an Int32 fighting power, one byte, and an Int32 wash count. That is 17 bytes plus
       /// whatever stWashAttr writes. Unpack and load read in the same order, so reordering or
       /// retyping a field here without changing them breaks decoding.
       /// </summary>
       public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           // Clamps the requested version: 0 means the current version, and anything newer is
           // lowered to it. For example, cutVer 0 or 7 becomes 1, while 1 is kept as is.
           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer )
           {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
           }

           // Each write returns at the first failure and leaves the fields already written in the
           // buffer. The caller sees only the error code, not how far the write got.
           iRet = destBuf.writeInt32( (Int32)iShenBingID );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = destBuf.writeInt32( (Int32)iResult );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           // The nested object receives the clamped cutVer, not the value the caller passed, so
           // both levels encode at the same version.
           iRet = stWashAttr.pack( ref destBuf, cutVer);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = destBuf.writeInt32( (Int32)iFightingPower );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = destBuf.writeUInt8( (byte)bGreaterThanZero );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = destBuf.writeInt32( (Int32)iWashTimes );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }


           return iRet;
       }


       /// <summary>
       /// usedSize is set from the read buffer whether or not the read succeeded, so after a
       /// failure it holds whatever getUsedSize reports at that point. The pack wrapper differs
       /// here: it leaves usedSize alone on error.
       /// </summary>
       public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
       {
           if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
           usedSize = srcBuf.getUsedSize();
           return iRet;
       }

       /// <summary>
       /// Reads straight into this object's fields in the order pack writes them. A failure partway
       /// through leaves the earlier fields overwritten and the later ones at their old values, so
       /// a half-decoded object can result.
       /// </summary>
       public TdrError.ErrorType  unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer )
           {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
           }

           iRet = srcBuf.readInt32( ref iShenBingID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readInt32( ref iResult);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           // The nested object decodes from the current read position. The readInt32 that follows
           // starts right after the bytes it consumed, so a change to its layout moves
           // iFightingPower and everything after it.
           iRet = stWashAttr.unpack( ref srcBuf, cutVer );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readInt32( ref iFightingPower);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readUInt8( ref bGreaterThanZero);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readInt32( ref iWashTimes);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }


           return iRet;
       }


       /// <summary>
       /// Uses the same argument checks and the same unconditional usedSize assignment as the array
       /// unpack, but routes to load instead.
       /// </summary>
       public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
       {
           if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
           usedSize = srcBuf.getUsedSize();
           return iRet;
       }

       public TdrError.ErrorType load(ref  TdrReadBuf srcBuf, UInt32 cutVer)
       {
           // This call is the only difference from unpack. Because srcBuf is passed by ref,
           // disableEndian acts on the caller's buffer, and nothing here reverses it before
           // returning.
           srcBuf.disableEndian();

           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer )
           {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
           }

           iRet = srcBuf.readInt32( ref iShenBingID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readInt32( ref iResult);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           // The nested object is decoded through its own load rather than unpack, on the same
           // buffer this method already switched.
           iRet = stWashAttr.load( ref srcBuf, cutVer );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readInt32( ref iFightingPower);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readUInt8( ref bGreaterThanZero);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readInt32( ref iWashTimes);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }


           return iRet;
       }


       /// <summary>
       /// Builds the text in a fresh TdrVisualBuf and copies it into buffer even when a field
       /// failed. The caller can therefore receive partial text together with an error code.
       /// </summary>
       public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
       {
           TdrVisualBuf destBuf = new TdrVisualBuf();
           TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
           buffer = destBuf.getVisualBuf();
           return iRet;
       }
       /// <summary>
       /// Emits one labelled entry per field through TdrBufUtil.printVariable, using the "{0:d}"
       /// decimal format. The entries follow the same order as the wire layout.
       /// </summary>
       public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iShenBingID]", "{0:d}", iShenBingID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           // Prints only the label for the nested object here; its fields come from its own
           // visualize call just below.
           iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[stWashAttr]", true);
           if ( TdrError.ErrorType.TDR_NO_ERROR != iRet )
           {
               return iRet;
           }
           // A negative indent is passed to the nested object unchanged; otherwise the nested
           // object gets one more level. For example, indent 2 gives 3 for the attribute fields,
           // while indent -1 stays -1.
           if ( 0 > indent )
           {
               iRet = stWashAttr.visualize( ref destBuf, indent, separator );
           }
           else
           {
               iRet = stWashAttr.visualize( ref destBuf, indent + 1, separator );
           }
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iFightingPower]", "{0:d}", iFightingPower);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           // The byte uses the same {0:d} format as the ints, so it prints as a decimal number
           // rather than a character.
           iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bGreaterThanZero]", "{0:d}", bGreaterThanZero);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iWashTimes]", "{0:d}", iWashTimes);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }


           return iRet;
       }

       public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
       {
           if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
           }

           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo );
           return iRet;
       }

       public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
       {
           return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
       }


   }

   //////////////////////////////////////////////////////////////////////////
   public class CSReqShenBingWashSave : IPackable, IUnpackable, tsf4g_csharp_interface
   {
       /// <summary>
       /// The layout is an Int32 id followed by one byte, five bytes in all, with nothing nested.
       /// Offsets are therefore fixed: bSave is always at byte 4.
       /// </summary>
       public int iShenBingID;
       public byte bSave;
       /// <summary>
       /// With no reference fields there is nothing to allocate, so all three methods can run on a
       /// freshly built instance.
       /// </summary>
       public CSReqShenBingWashSave()
       {
       }

       public static readonly UInt32 BASEVERSION = 1;
       public static readonly UInt32 CURRVERSION = 1;
       public TdrError.ErrorType construct()
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           return iRet;
       }

       /// <summary>
       /// An error from the buffer-level pack leaves both buffer and usedSize exactly as the caller
       /// passed them.
       /// </summary>
       public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
       {
           if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
           TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
           if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
           {
               buffer = destBuf.getBeginPtr();
               usedSize = destBuf.getUsedSize();
           }

           return iRet;
       }

       /// <summary>
       /// The version is clamped as in the other classes before any write; for example, cutVer 3
       /// becomes 1. The id is written first and bSave second.
       /// </summary>
       public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer )
           {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
           }

           iRet = destBuf.writeInt32( (Int32)iShenBingID );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           // bSave is written as a single unsigned byte, so all 256 values pass through unchanged.
           iRet = destBuf.writeUInt8( (byte)bSave );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }


           return iRet;
       }


       /// <summary>
       /// usedSize is assigned even when the read fails partway, so callers must check the returned
       /// code before trusting it.
       /// </summary>
       public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
       {
           if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
           usedSize = srcBuf.getUsedSize();
           return iRet;
       }

       /// <summary>
       /// If the input ends right after the four id bytes, iShenBingID is already stored in this
       /// object when the bSave read fails.
       /// </summary>
       public TdrError.ErrorType  unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer )
           {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
           }

           iRet = srcBuf.readInt32( ref iShenBingID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readUInt8( ref bSave);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }


           return iRet;
       }


       public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
       {
           if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
           usedSize = srcBuf.getUsedSize();
           return iRet;
       }

       public TdrError.ErrorType load(ref  TdrReadBuf srcBuf, UInt32 cutVer)
       {
           // Applies disableEndian to the caller's buffer before reading; apart from this call,
           // the method matches unpack.
           srcBuf.disableEndian();

           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer )
           {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
           }

           iRet = srcBuf.readInt32( ref iShenBingID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readUInt8( ref bSave);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }


           return iRet;
       }


       /// <summary>
       /// Text is returned through buffer regardless of the result code.
       /// </summary>
       public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
       {
           TdrVisualBuf destBuf = new TdrVisualBuf();
           TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
           buffer = destBuf.getVisualBuf();
           return iRet;
       }
       /// <summary>
       /// Produces two decimal entries, the id and then bSave, in wire order.
       /// </summary>
       public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iShenBingID]", "{0:d}", iShenBingID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bSave]", "{0:d}", bSave);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }


           return iRet;
       }

       public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
       {
           if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
           }

           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo );
           return iRet;
       }

       public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
       {
           return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
       }


   }


   //////////////////////////////////////////////////////////////////////////
   public class CSResShenBingWashSave : IPackable, IUnpackable, tsf4g_csharp_interface
   {
       /// <summary>
       /// The wire order is Int32 id, Int32 iResult, then one byte for bSave, nine bytes in all.
       /// bSave therefore sits at offset 8 here but at offset 4 in the request class.
       /// </summary>
       public int iShenBingID;
       public int iResult;
       public byte bSave;
       /// <summary>
       /// No reference fields, so nothing has to be allocated before packing or unpacking.
       /// </summary>
       public CSResShenBingWashSave()
       {
       }

       public static readonly UInt32 BASEVERSION = 1;
       public static readonly UInt32 CURRVERSION = 1;
       public TdrError.ErrorType construct()
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           return iRet;
       }

       /// <summary>
       /// Rejects a null, empty or too-short array with TDR_ERR_INVALID_BUFFER_PARAMETER before any
       /// byte is written.
       /// </summary>
       public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
       {
           if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
           TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
           if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
           {
               buffer = destBuf.getBeginPtr();
               usedSize = destBuf.getUsedSize();
           }

           return iRet;
       }

       /// <summary>
       /// Clamps cutVer, then writes the three fields, checking each result; the first failing
       /// write ends the method.
       /// </summary>
       public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer )
           {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
           }

           iRet = destBuf.writeInt32( (Int32)iShenBingID );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           // iResult sits between the id and bSave. If the request's five bytes were decoded with
           // this layout, bSave would be read as part of iResult.
           iRet = destBuf.writeInt32( (Int32)iResult );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = destBuf.writeUInt8( (byte)bSave );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }


           return iRet;
       }


       /// <summary>
       /// Even after a failed read, usedSize is taken from the read buffer.
       /// </summary>
       public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
       {
           if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
           usedSize = srcBuf.getUsedSize();
           return iRet;
       }

       /// <summary>
       /// Fills iShenBingID, iResult and bSave in order. Whatever was read before a failure stays
       /// in the object.
       /// </summary>
       public TdrError.ErrorType  unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer )
           {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
           }

           iRet = srcBuf.readInt32( ref iShenBingID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readInt32( ref iResult);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readUInt8( ref bSave);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }


           return iRet;
       }


       public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
       {
           if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
           usedSize = srcBuf.getUsedSize();
           return iRet;
       }

       public TdrError.ErrorType load(ref  TdrReadBuf srcBuf, UInt32 cutVer)
       {
           // The read buffer is switched by disableEndian before the first read. The change is
           // made on the caller's buffer because it is passed by ref.
           srcBuf.disableEndian();

           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer )
           {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
           }

           iRet = srcBuf.readInt32( ref iShenBingID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readInt32( ref iResult);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readUInt8( ref bSave);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }


           return iRet;
       }


       /// <summary>
       /// The caller receives the text built so far even when an entry failed.
       /// </summary>
       public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
       {
           TdrVisualBuf destBuf = new TdrVisualBuf();
           TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
           buffer = destBuf.getVisualBuf();
           return iRet;
       }
       /// <summary>
       /// Emits three decimal entries in wire order: the id, iResult, then bSave.
       /// </summary>
       public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iShenBingID]", "{0:d}", iShenBingID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bSave]", "{0:d}", bSave);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }


           return iRet;
       }

       public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
       {
           if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
           }

           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo );
           return iRet;
       }

       public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
       {
           return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
       }


   }


   //////////////////////////////////////////////////////////////////////////
   public class CSReqShenBingBattle : IPackable, IUnpackable, tsf4g_csharp_interface
   {
       /// <summary>
       /// The wire order is Int32 id, then bBattlePos and bBattleType as one byte each, six bytes
       /// in all.
       /// </summary>
       public int iShenBingID;
       public byte bBattlePos;
       public byte bBattleType;
       
       /// <summary>
       /// The constructor leaves every field at its zero default, so packing a new instance writes
       /// six zero bytes.
       /// </summary>
       public CSReqShenBingBattle()
       {
       }

       public static readonly UInt32 BASEVERSION = 1;
       public static readonly UInt32 CURRVERSION = 1;
       public TdrError.ErrorType construct()
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           return iRet;
       }

       /// <summary>
       /// On any error the caller's buffer reference and usedSize are left unchanged; on success
       /// both come from the write buffer.
       /// </summary>
       public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
       {
           if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
           TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
           if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
           {
               buffer = destBuf.getBeginPtr();
               usedSize = destBuf.getUsedSize();
           }

           return iRet;
       }

       /// <summary>
       /// After clamping the version, writes the id and then the two bytes, stopping at the first
       /// write that does not succeed.
       /// </summary>
       public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer )
           {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
           }

           iRet = destBuf.writeInt32( (Int32)iShenBingID );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           // bBattlePos comes before bBattleType. Both are one byte wide, so swapping them on one
           // side would keep the total length the same but exchange the two values.
           iRet = destBuf.writeUInt8( (byte)bBattlePos );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = destBuf.writeUInt8( (byte)bBattleType );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }



           return iRet;
       }

       /// <summary>
       /// Applies the same null, empty and size checks as pack; usedSize is then set whether or not
       /// decoding succeeded.
       /// </summary>
       public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
       {
           if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
           usedSize = srcBuf.getUsedSize();
           return iRet;
       }

       /// <summary>
       /// Reads the id and the two bytes in pack's order. An early failure leaves the remaining
       /// fields with their previous values.
       /// </summary>
       public TdrError.ErrorType  unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer )
           {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
           }

           iRet = srcBuf.readInt32( ref iShenBingID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readUInt8( ref bBattlePos);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readUInt8( ref bBattleType);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }


           return iRet;
       }

       /// <summary>
       /// Has the same argument checks and usedSize handling as the array unpack, but delegates to
       /// load.
       /// </summary>
       public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
       {
           if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
           usedSize = srcBuf.getUsedSize();
           return iRet;
       }

       public TdrError.ErrorType load(ref  TdrReadBuf srcBuf, UInt32 cutVer)
       {
           // The one step that sets load apart from unpack. It acts on the caller's buffer through
           // the ref parameter.
           srcBuf.disableEndian();

           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer )
           {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
           }

           iRet = srcBuf.readInt32( ref iShenBingID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readUInt8( ref bBattlePos);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readUInt8( ref bBattleType);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }


           return iRet;
       }


       /// <summary>
       /// Returns the accumulated text through buffer even when a later entry fails.
       /// </summary>
       public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
       {
           TdrVisualBuf destBuf = new TdrVisualBuf();
           TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
           buffer = destBuf.getVisualBuf();
           return iRet;
       }
       /// <summary>
       /// Emits three decimal entries in the same order as the wire layout: the id, bBattlePos,
       /// then bBattleType.
       /// </summary>
       public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iShenBingID]", "{0:d}", iShenBingID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBattlePos]", "{0:d}", bBattlePos);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBattleType]", "{0:d}", bBattleType);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }



           return iRet;
       }

       public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
       {
           if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
           return iRet;
       }

       public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
       {
           return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
       }


   }
   
   //////////////////////////////////////////////////////////////////////////
   public class CSResShenBingBattle : IPackable, IUnpackable, tsf4g_csharp_interface
   {
       /// <summary>
       /// Two Int32 fields and nothing else, eight bytes in all, with no byte-sized or nested
       /// members.
       /// </summary>
       public int iShenBingID;
       public int iResult;
       /// <summary>
       /// Nothing to allocate, since both fields are plain ints.
       /// </summary>
       public CSResShenBingBattle()
       {
       }

       public static readonly UInt32 BASEVERSION = 1;
       public static readonly UInt32 CURRVERSION = 1;
       public TdrError.ErrorType construct()
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
           return iRet;
       }

       /// <summary>
       /// The buffer and usedSize are refreshed only when the two writes both succeed.
       /// </summary>
       public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
       {
           if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
           TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
           if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
           {
               buffer = destBuf.getBeginPtr();
               usedSize = destBuf.getUsedSize();
           }

           return iRet;
       }

       /// <summary>
       /// Clamps the version, then writes the id followed by iResult, returning on the first write
       /// error.
       /// </summary>
       public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer )
           {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
           }

           iRet = destBuf.writeInt32( (Int32)iShenBingID );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = destBuf.writeInt32( (Int32)iResult );
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }



           return iRet;
       }

       /// <summary>
       /// usedSize is set after the attempt whatever the outcome; for example, input that holds
       /// only the id still updates it.
       /// </summary>
       public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
       {
           if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
           usedSize = srcBuf.getUsedSize();
           return iRet;
       }

       /// <summary>
       /// Reads the id and then iResult. If only the id could be read, iShenBingID has already
       /// changed when the error comes back.
       /// </summary>
       public TdrError.ErrorType  unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer )
           {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
           }

           iRet = srcBuf.readInt32( ref iShenBingID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readInt32( ref iResult);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }


           return iRet;
       }

       public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
       {
           if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
           usedSize = srcBuf.getUsedSize();
           return iRet;
       }

       public TdrError.ErrorType load(ref  TdrReadBuf srcBuf, UInt32 cutVer)
       {
           // As in the other classes, load differs from unpack only by this call on the caller's
           // read buffer.
           srcBuf.disableEndian();

           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           if (0 == cutVer || CURRVERSION < cutVer)
           {
               cutVer = CURRVERSION;
           }
           if ( BASEVERSION > cutVer )
           {
               return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
           }

           iRet = srcBuf.readInt32( ref iShenBingID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = srcBuf.readInt32( ref iResult);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }


           return iRet;
       }


       /// <summary>
       /// Text is copied out through buffer even when the returned code is an error.
       /// </summary>
       public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
       {
           TdrVisualBuf destBuf = new TdrVisualBuf();
           TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
           buffer = destBuf.getVisualBuf();
           return iRet;
       }
       /// <summary>
       /// Emits the id and iResult as two decimal entries, in wire order.
       /// </summary>
       public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
       {
           TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

           iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iShenBingID]", "{0:d}", iShenBingID);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }

           iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
           if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
           {
               return iRet;
           }


           return iRet;
       }

       public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
       {
           if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
               return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
           }

           TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
           TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo );
           return iRet;
       }

       public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
       {
           return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
       }

       
   }
}
