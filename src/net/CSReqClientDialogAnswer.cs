/*
 * Serializes a client's answer to a dialog: a 32-bit dialog type, a one-byte answer, extra data
 * whose layout depends on the dialog type, and up to 300 bytes of user data preceded by their
 * 32-bit count. The dialog type is passed as a selector into the pack, unpack, load and visualize
 * methods of DialogAnswerExtraData. It must therefore be handled before the extra data, and
 * changing iDialogType changes how those bytes are interpreted. pack and unpack transfer only
 * bUserDataLen user bytes, while load reads all 300 slots whatever the count says. The byte[]
 * overloads wrap the caller's array and hand off to the buffer overloads.
 */
using UnityEngine;

namespace net
{
    public class CSReqClientDialogAnswer: IPackable,IUnpackable,tsf4g_csharp_interface 
    {	
        /// <summary>
        /// Also serves as the selector for stAnserExtraData, so it decides which layout the extra
        /// data uses.
        /// </summary>
        public int iDialogType;	
        public byte bAnswer;	
        /// <summary>
        /// Serialized through overloads that take the dialog type as a selector, not through the
        /// plain pack and unpack signatures.
        /// </summary>
        public DialogAnswerExtraData stAnserExtraData;	
        /// <summary>
        /// Count of valid bytes in aUserData, sent as a 32-bit unsigned value; pack and unpack
        /// reject values above 300.
        /// </summary>
        public uint bUserDataLen;	
        /// <summary>
        /// Preallocated at the 300-byte maximum so that pack and load can index every slot.
        /// </summary>
        public byte[] aUserData; 
        public CSReqClientDialogAnswer()
        {
            this.stAnserExtraData = new DialogAnswerExtraData();	
            this.aUserData = new byte[300];	
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// buffer and usedSize are assigned only when packing succeeds; size must not exceed the
        /// array length.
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
            if(0 == cutVer || CSReqClientDialogAnswer.CURRVERSION < cutVer)
            {
                cutVer = CSReqClientDialogAnswer.CURRVERSION;
            }
            if(CSReqClientDialogAnswer.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32(this.iDialogType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(this.bAnswer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The selector is the dialog type just written, widened to long. Writing iDialogType
            // first lets the reader pick the same extra-data layout before it reaches those bytes.
            long selector = this.iDialogType;
            iRet = stAnserExtraData.pack(selector,ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is written before it is validated, so a rejected count still leaves 4
            // bytes in destBuf.
            iRet = destBuf.writeUInt32(this.bUserDataLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // 300 is the wire maximum; for example, bUserDataLen 301 fails with
            // TDR_ERR_REFER_SURPASS_COUNT.
            if (300 < bUserDataLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // An array shorter than the declared count is refused rather than padded.
            if (aUserData.Length < bUserDataLen)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Bytes are written one at a time; with bUserDataLen 3, the message ends 4 + 3 = 7
            // bytes after the extra data.
            for (int i=0; i<bUserDataLen;i++)
            {
                iRet = destBuf.writeUInt8(this.aUserData[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hsUnPack = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref hsUnPack, cutVer);
            usedSize = hsUnPack.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
            if(0 == cutVer || CSReqClientDialogAnswer.CURRVERSION < cutVer)
            {
                cutVer = CSReqClientDialogAnswer.CURRVERSION;
            }
            if(CSReqClientDialogAnswer.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
                
            iRet = srcBuf.readInt32(ref this.iDialogType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bAnswer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The selector comes from the dialog type just read, so the extra data is decoded with
            // the layout the sender chose.
            long selector = this.iDialogType;
            iRet = stAnserExtraData.unpack(selector,ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref this.bUserDataLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is checked only after it is stored in bUserDataLen, so after this failure
            // the field holds the rejected value.
            if (300 < bUserDataLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array is replaced by one of exactly bUserDataLen bytes only when it is too
            // short; otherwise bytes beyond the count keep their previous values.
            if (aUserData.Length < bUserDataLen)
            {
                this.aUserData = new byte[bUserDataLen];
            }

            for (int i=0; i<bUserDataLen;i++)
            {
                iRet = srcBuf.readUInt8(ref this.aUserData[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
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
            // load turns off endian handling on srcBuf before any field is read.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;		
            if(0 == cutVer || CSReqClientDialogAnswer.CURRVERSION < cutVer)
            {
                cutVer = CSReqClientDialogAnswer.CURRVERSION;
            }
            if(CSReqClientDialogAnswer.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref this.iDialogType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref this.bAnswer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            long selector = this.iDialogType;
            iRet = stAnserExtraData.load(selector,ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bUserDataLen is read but not bounded here, and it does not limit the loop below.
            iRet = srcBuf.readUInt32(ref this.bUserDataLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // load always reads 300 user bytes, so a successful load consumes 4 + 1 + the extra
            // data + 4 + 300 bytes.
            if (300 > aUserData.Length)
            {
                this.aUserData = new byte[300];
            }

            for (int i=0; i<300;i++)
            {
                iRet = srcBuf.readUInt8(ref this.aUserData[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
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

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,  int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iDialogType]", "{0:d}",iDialogType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The answer prints as two hex digits; for example, 5 prints as 0x05.
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bAnswer]", "0x{0:x2}",bAnswer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The extra data's name is printed first, and its fields follow through its own
            // visualize with the same selector used for packing.
            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stAnserExtraData]",true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            long selector = this.iDialogType;
            // A negative indent is passed through unchanged; otherwise the nested fields are
            // printed one level deeper.
            if ( 0 > indent ) 
            {
                iRet = stAnserExtraData.visualize(selector,ref destBuf, indent,separator);
            }
            else
            {
                iRet = stAnserExtraData.visualize(selector,ref destBuf, indent+1,separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bUserDataLen]", "{0:d}",bUserDataLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (300 < bUserDataLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // After the array header, each byte is appended in 0x hex form with no delimiter
            // between them, followed by a single separator. For example, 1 and 255 print as
            // 0x010xff.
            iRet = TdrBufUtil.printArray(ref destBuf,indent,separator,"[aUserData]",bUserDataLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            for (int i=0; i<bUserDataLen; i++)
            {
                iRet = destBuf.sprintf("0x{0:x2}",aUserData[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = destBuf.sprintf("{0}", separator);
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
