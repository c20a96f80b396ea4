/*
 * Serializes a text notice made of a 32-bit position, a zero-terminated byte string of at most
 * 1024 bytes including its terminator, and a 32-bit color. pack and unpack use a compact layout:
 * the string is preceded by a 32-bit byte count covering the text and its terminating zero, and
 * unpack cross-checks that count against the bytes read. load uses a fixed layout in which the
 * string always takes exactly 1024 bytes and has no count. The byte[] overloads wrap the caller's
 * array and hand off to the buffer overloads, and visualize prints the three fields in wire order.
 */
using UnityEngine;

namespace net
{
    public class CSNotifyRawTextNotice: IPackable,IUnpackable,tsf4g_csharp_interface 
    {	 	
        /// <summary>
        /// Upper bound, terminator included, on the string on the wire and on the array size that
        /// unpack will allocate.
        /// </summary>
        public static readonly uint LENGTH_szNoticeContent = 1024;
        public uint dwPos;	
        /// <summary>
        /// Holds the text as bytes ending in a zero; pack ignores any bytes after the first zero.
        /// </summary>
        public byte[] szNoticeContent;	
        public uint dwColor; 
        public CSNotifyRawTextNotice()
        {
            this.szNoticeContent = new byte[1024];	
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// On success, buffer is reassigned from the write buffer and usedSize receives the bytes
        /// written; on failure both are left as passed.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf hsPack = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref hsPack, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = hsPack.getBeginPtr();
                usedSize = hsPack.getUsedSize();
            }
            return iRet;
        }
            
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
            if(0 == cutVer || CSNotifyRawTextNotice.CURRVERSION < cutVer)
            {
                cutVer = CSNotifyRawTextNotice.CURRVERSION;
            }
            if(CSNotifyRawTextNotice.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt32(this.dwPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The offset for the length field is saved and 4 bytes are reserved for it, so the
            // string can be written first and its length filled in afterwards.
            int iSizeInfoUsedSize1 = destBuf.getUsedSize();

            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iOff1 = destBuf.getUsedSize();

            // cstrlen counts the bytes before the first zero; for example, "Hi" followed by zeros
            // gives 2. A text of 1024 or more bytes leaves no room for the terminator and is
            // rejected.
            int iStrLen1 = TdrTypeUtil.cstrlen(this.szNoticeContent);
            if (iStrLen1 >= LENGTH_szNoticeContent)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(this.szNoticeContent, (int)iStrLen1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The terminator is written explicitly, so the stored length includes it.
            iRet = destBuf.writeUInt8((byte)0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The length runs from just after the reserved field to the current end and is written
            // back at the saved offset. For "Hi" this is 2 + 1 = 3, and the whole message is 4 + 4
            // + 3 + 4 = 15 bytes.
            int iLenInfoSize1 = destBuf.getUsedSize() - iOff1;
            iRet = destBuf.writeUInt32((uint)iLenInfoSize1,iSizeInfoUsedSize1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(this.dwColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // usedSize reflects the bytes consumed even when unpack fails partway through.
            TdrReadBuf hsUnPack = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref hsUnPack, cutVer);
            usedSize = hsUnPack.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
            if(0 == cutVer || CSNotifyRawTextNotice.CURRVERSION < cutVer)
            {
                cutVer = CSNotifyRawTextNotice.CURRVERSION;
            }
            if(CSNotifyRawTextNotice.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
                
            iRet = srcBuf.readUInt32(ref this.dwPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            uint iStrSizeInfo1 = 0;
            iRet = srcBuf.readUInt32(ref iStrSizeInfo1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The declared length must fit in the unread part of srcBuf before any string bytes
            // are consumed.
            if ((int)iStrSizeInfo1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The array is grown to exactly the declared length only when it is too small and the
            // length is at most 1024; a larger existing array is reused.
            if ((int)iStrSizeInfo1 > szNoticeContent.GetLength(0))
            {
                if (iStrSizeInfo1 <= LENGTH_szNoticeContent)
                {
                    this.szNoticeContent = new byte[iStrSizeInfo1];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            // A length of 0 is rejected because at least the terminating zero must be present.
            if (1 > iStrSizeInfo1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref this.szNoticeContent, (int)iStrSizeInfo1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last byte of the declared span must be the terminator; for example, length 3
            // with the bytes 'H','i','!' fails here.
            if (this.szNoticeContent[iStrSizeInfo1 - 1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The first zero must also be the last byte. With length 3 and the bytes 'H',0,0,
            // cstrlen gives 1, and 1 + 1 = 2 does not match 3, so the string is rejected.
            int iLenCal1 = TdrTypeUtil.cstrlen(szNoticeContent) + 1;
            if (iStrSizeInfo1 != iLenCal1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            iRet = srcBuf.readUInt32(ref this.dwColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            }
            TdrReadBuf hsLoad = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref hsLoad, cutVer);
            usedSize = hsLoad.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling is turned off on srcBuf for this read and any later reads of the
            // same buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
            if(0 == cutVer || CSNotifyRawTextNotice.CURRVERSION < cutVer)
            {
                cutVer = CSNotifyRawTextNotice.CURRVERSION;
            }
            if(CSNotifyRawTextNotice.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref this.dwPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // load reads a fixed 1024-byte block for the string with no length prefix or
            // terminator check, so a successful load consumes 4 + 1024 + 4 = 1032 bytes.
            int iStrSizeInfo1 = 1024;
            if (this.szNoticeContent.GetLength(0) < iStrSizeInfo1)
            {
                this.szNoticeContent = new byte[LENGTH_szNoticeContent];
            }
            iRet = srcBuf.readCString(ref this.szNoticeContent, (int)iStrSizeInfo1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.dwColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer,  int indent, char separator)
        {
            TdrVisualBuf hsVisual = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref hsVisual, indent, separator);
            buffer = hsVisual.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints each field through TdrBufUtil in wire order and stops at the first print that
        /// fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,  int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwPos]", "{0:d}",dwPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf,indent,separator,"[szNoticeContent]",szNoticeContent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwColor]", "{0:d}",dwColor);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hsSizeInfo = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(hsSizeInfo,ref sizeInfo);
            return iRet;	
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; srcBuf is not read and sizeInfo is never
        /// assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
