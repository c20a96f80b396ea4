/*
 * Serializes a reply made of a signed 32-bit answer followed by a one-byte country ID, 5 bytes in
 * total. The byte[] entry points check and wrap the caller's array. The buffer overloads normalize
 * cutVer and move iAnswer, then bCountryID. visualize prints iAnswer as decimal and bCountryID as
 * hex. pack, unpack and load all rely on that field order.
 */
using System;

namespace net
{
    public class CSReqFormAllyAnswer :  IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Goes on the wire first as 4 bytes; swapping it with bCountryID would shift every later
        /// byte.
        /// </summary>
        public Int32 iAnswer;
        public byte bCountryID;
        public CSReqFormAllyAnswer()
        {
        }
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Leaves iAnswer and bCountryID as they are and reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }

        /// <summary>
        /// buffer and usedSize change only when pack succeeds, and usedSize is then 5.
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
            // cutVer 0 or anything above CURRVERSION becomes 1 before it is compared with
            // BASEVERSION.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // If this 4-byte write fails, bCountryID is never written and the error is returned as
            // it is.
            iRet = destBuf.writeInt32((Int32)iAnswer);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8((byte)bCountryID);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }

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

            // A failed read of iAnswer returns before bCountryID is read, so bCountryID keeps its
            // previous value.
            iRet = srcBuf.readInt32(ref iAnswer);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCountryID);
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

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Unlike unpack, load calls disableEndian on srcBuf before reading. Any byte-order
            // setting can matter only for the 4-byte iAnswer, not for the single-byte bCountryID.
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

            iRet = srcBuf.readInt32(ref iAnswer);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bCountryID);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }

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
			// iAnswer prints in decimal, so -1 shows as -1, while bCountryID prints as two hex
			// digits, so 5 shows as 0x05.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAnswer]", "{0:d}", new object[]{iAnswer});
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", new object[]{bCountryID});
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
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
			TdrReadBuf srcBuf = new	TdrReadBuf(ref buffer, size);
			
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Never reads srcBuf or writes sizeInfo; the result is always
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
