/*
 * Serializes a three-byte message made of two country IDs and a type byte to and from TDR buffers,
 * and renders it as text. Each byte[] entry point checks the caller's array and wraps it in a
 * TdrWriteBuf or TdrReadBuf. It then hands off to the matching buffer overload, which normalizes
 * cutVer and moves the fields in the fixed order bSrcCountryID, bDestCountryID, bType. pack,
 * unpack and load must keep that same order, because the bytes carry no field tags. Every step
 * returns the first non-success TdrError code it meets.
 */
using System;

namespace net
{
    public class CSNotifyAllyChange :  IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Fields go on the wire in declaration order, one byte each. Reordering them or changing a
        /// type changes the layout that pack, unpack and load all depend on.
        /// </summary>
        public byte bSrcCountryID;
        public byte bDestCountryID;
        public byte bType;
        public CSNotifyAllyChange()
        {
        }
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Reports success without touching the fields, so a reused instance is not reset; a new
        /// instance starts with all three bytes at 0.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before anything is
        /// written. buffer and usedSize are updated only on success, so on failure the caller's
        /// usedSize keeps its old value. A successful pack uses 3 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrWriteBuf destBuf = new	TdrWriteBuf(ref buffer,size);
			
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if(iRet == TdrError.ErrorType.TDR_NO_ERROR){
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Normalizes the requested version: 0 or anything above CURRVERSION becomes
            // CURRVERSION, so cutVer 0 and cutVer 7 both become 1. With both versions at 1, every
            // input ends as 1, and the next check can only fail once BASEVERSION is raised.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each write ends the method at its first error, and bytes already written stay in
            // destBuf.
            iRet = destBuf.writeUInt8((byte)bSrcCountryID);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8((byte)bDestCountryID);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8((byte)bType);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// usedSize is taken from srcBuf even when the read fails, so it then reflects how far
        /// reading got rather than a whole message.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf srcBuf = new	TdrReadBuf(ref buffer,size);
			
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION )
            {
              cutVer = CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads straight into this instance's fields. If a later read fails, the fields
            // already read keep their new values and the rest keep their old ones.
            iRet = srcBuf.readUInt8(ref bSrcCountryID);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bDestCountryID);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bType);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

			TdrReadBuf srcBuf = new	TdrReadBuf(ref buffer,size);
			
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the same fields in the same order as unpack. The only difference is the
        /// disableEndian call on srcBuf, and for single-byte fields byte order cannot change the
        /// values read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || cutVer > CURRVERSION )
            {
              cutVer = CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bSrcCountryID);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bDestCountryID);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bType);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// destBuf's text is copied to buffer even when visualize fails, so partial output can come
        /// back together with an error code.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
			TdrVisualBuf	destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer	= destBuf.getVisualBuf();

			return iRet;
		}
		
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Each field is printed as two hex digits, so bSrcCountryID 10 shows as 0x0a; printing
			// stops at the first failure.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSrcCountryID]", "0x{0:x2}", new object[]{bSrcCountryID});
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDestCountryID]", "0x{0:x2}", new object[]{bDestCountryID});
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", new object[]{bType});
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// After the array check, the overload below always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
        /// and never writes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
			TdrReadBuf srcBuf = new	TdrReadBuf(ref buffer, size);
			
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
