/*
 * Carries one zero-terminated byte string, szAnnouncement, of at most 200 bytes of text plus its
 * terminator. pack writes a 4-byte length prefix, then the text bytes and a zero byte. unpack
 * reads that prefix back and checks it against the bytes it finds. load instead reads a fixed
 * 201-byte field with no prefix, so bytes produced by pack must be read with unpack, not load.
 * unpack grows the array when the prefix exceeds its length, and load restores it to 201 bytes
 * when it is shorter.
 */
using System;

namespace net
{
    public class CSReqAnnounce :  IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Raw bytes of a zero-terminated string. The text ends at the first zero byte, which is
        /// what pack and the unpack length check measure.
        /// </summary>
        public byte[] szAnnouncement;
        public CSReqAnnounce()
        {
            szAnnouncement = new byte[201];
        }
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Upper bound on the array size in unpack and the size load allocates. It matches the
        /// constructor's 201 and the limit pack enforces.
        /// </summary>
        public static readonly UInt32 LENGTH_szAnnouncement = 201;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            return iRet;
        }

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
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
              cutVer = CURRVERSION;
            }
            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Records where the prefix starts and reserves 4 bytes for it. The prefix is filled in
            // only after the string is written, because its value is the count of bytes that
            // follow it.
            int cur = destBuf.getUsedSize();
            iRet = destBuf.reserve( 4);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            int cur2 = destBuf.getUsedSize();
            int len2 = TdrTypeUtil.cstrlen(szAnnouncement);
            // Text plus terminator must fit in 201 bytes, so at most 200 text bytes are allowed;
            // 201 non-zero bytes fail here.
            if(len2 >= 201)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szAnnouncement, len2);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The terminator is written separately because writeCString is given only len2 bytes,
            // which excludes the trailing zero.
            iRet = destBuf.writeUInt8((byte)0);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            // Writes the byte count back into the reserved prefix at offset cur. For "hello" that
            // count is 5 + 1 = 6, so the message takes 4 + 6 = 10 bytes.
            int sizeInfo1 = destBuf.getUsedSize() - cur2;
            iRet = destBuf.writeUInt32((UInt32)sizeInfo1,cur);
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

            UInt32 sizeInfo1 = 0;
            iRet = srcBuf.readUInt32(ref sizeInfo1);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The prefix may not claim more bytes than remain in srcBuf, so a bad length cannot
            // drive the read past the data.
            if(sizeInfo1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // A prefix of up to 201 replaces a shorter array with one of exactly that length, and
            // a larger prefix is rejected. An array that is already long enough is kept as it is.
            if(sizeInfo1 > szAnnouncement.GetLength(0))
            {
                if(sizeInfo1 <= LENGTH_szAnnouncement)
                {
                    szAnnouncement = new byte[sizeInfo1];
                }
                else
                {
                  return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A zero prefix is rejected because even an empty string has its terminator byte.
            if(1 > sizeInfo1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szAnnouncement, (int)sizeInfo1);
            if(iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The last byte read must be the terminator. With prefix 6, "hello" followed by a zero
            // passes this check.
            if(szAnnouncement[sizeInfo1 - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // No zero may appear before the last byte. "he", zero, "lo", zero gives 2 + 1 = 3,
            // which is not 6, so it fails with TDR_ERR_STR_LEN_CONFLICT.
            var realLen2 = TdrTypeUtil.cstrlen(szAnnouncement) + 1;
            if(realLen2 != sizeInfo1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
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

            // Always reads all 201 bytes whatever the text's length, first growing the array if it
            // is shorter. No terminator or length check is made here.
            int len2 = 201;
            if(szAnnouncement.GetLength(0) < len2)
            {
                szAnnouncement = new byte[LENGTH_szAnnouncement];
            }
            iRet = srcBuf.readCString(ref szAnnouncement, len2);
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
			// Prints szAnnouncement as a string through printString rather than as hex bytes.
			iRet = TdrBufUtil.printString( ref destBuf, indent, separator, "[szAnnouncement]", szAnnouncement);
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
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf. The string's length prefix
        /// is read only by unpack.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
