/*
 * Defines ProposeInfo, a record of a one-byte bWeddingType, an int iPresentItemNo and a
 * zero-terminated text szWords of at most 128 bytes, and CSReqInviteMarry, a message whose only
 * content is one ProposeInfo and whose methods forward to it. ProposeInfo has two read forms.
 * unpack matches pack: it reads a 32-bit length before szWords and validates that length. load
 * first calls disableEndian and then reads szWords as a fixed 128-byte block with no length. The
 * byte-array overloads wrap the caller's array in a TdrWriteBuf or TdrReadBuf and call the
 * buffer-level overloads, which stop at the first error code.
 */
using System;
namespace net
{
    /// <summary>
    /// The same record is the whole body of CSReqInviteMarry and the first part of
    /// CSNotifyInviteMarry, so any change to its layout changes both messages.
    /// </summary>
    public class ProposeInfo:IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public ProposeInfo ()
        {
            // The array starts at LENGTH_szWords bytes, so load and unpack normally fill it in
            // place instead of allocating a new one.
            this.szWords = ((new byte[128]));
        }
        public byte bWeddingType;
        
        public int iPresentItemNo;
        
        public byte[] szWords;
        
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// LENGTH_szWords caps the text buffer: unpack refuses a stored length above it, and load
        /// always reads exactly this many bytes.
        /// </summary>
        public static readonly uint LENGTH_szWords = 128;

        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;



            return _ret;
        }


        /// <summary>
        /// Same checks as the other byte-array entry points: a null or empty array, or a size
        /// larger than the array, returns TDR_ERR_INVALID_BUFFER_PARAMETER, and buffer and usedSize
        /// change only on success.
        /// </summary>
        public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer,size);

           TdrError.ErrorType _ret = this.pack(ref hostWriteBuf, cutVer);
           if (_ret == TdrError.ErrorType.TDR_NO_ERROR)
           {
                buffer = hostWriteBuf.getBeginPtr();

                usedSize = hostWriteBuf.getUsedSize();
           }

           return _ret;
        }


        public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            // Writes, in order, bWeddingType, iPresentItemNo, a uint length slot, the text
            // characters and a closing zero byte; unpack reads back in this exact order.
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            /* 变长类型宏定义对应的版本号合法性判断 */
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            /* 当前打包后BUFF中版本号小于本结构体的基础版本号 */
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _ret = destBuf.writeUInt8( this.bWeddingType );
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }



            _ret = destBuf.writeInt32( this.iPresentItemNo );
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }



            // The offset of the length slot is kept so the real length can be written back there
            // once the text has been written; reserve makes room for the four bytes now.
            int usedSize_szWords = destBuf.getUsedSize();  //szWords大小引用变量的位置

            _ret = destBuf.reserve(sizeof(uint));
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            // The length stored later is counted from this point, after the slot, so the four slot
            // bytes are not included in it.
            int beginUsedSize_szWords = destBuf.getUsedSize();

            int stringLen_szWords = TdrTypeUtil.cstrlen(this.szWords);

            // Texts of 128 or more characters are rejected, so at most 127 characters plus the
            // terminator are sent, which fits within LENGTH_szWords on the reading side.
            if (stringLen_szWords >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _ret = destBuf.writeCString(this.szWords, stringLen_szWords);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            // The terminator is written on its own because writeCString was given only the
            // character count.
            _ret = destBuf.writeUInt8((byte)0);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }


            // Worked example: for the text "hi", cstrlen is 2, writeCString adds 2 bytes and the
            // terminator adds 1, so the slot receives 3, one more than the character count.
            int usedSize_temp_szWords = destBuf.getUsedSize() - beginUsedSize_szWords;  //计算之前记录的实际结果
            _ret = destBuf.writeUInt32((UInt32)usedSize_temp_szWords, usedSize_szWords);  //将实际写入的长度写入之前预留的位置
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }



            return _ret;
        }


        public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);

           TdrError.ErrorType _ret = this.unpack(ref hostReadBuf, cutVer);

           // usedSize is taken from the reader even when unpack fails, so it shows how many bytes
           // were consumed before the error.
           usedSize = hostReadBuf.getUsedSize();

           return _ret;

        }

        public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;


            /* 变长类型宏定义对应的版本号合法性判断 */
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            /* 当前打包后BUFF中版本号小于本结构体的基础版本号 */
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }






            // Fields are assigned as they are read, so a failure later on still leaves
            // bWeddingType and iPresentItemNo overwritten with the new values.
            _ret = srcBuf.readUInt8(ref this.bWeddingType);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }


            _ret = srcBuf.readInt32(ref this.iPresentItemNo);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }



            // The stored length passes three checks before any text is read. It must fit in the
            // unread part of the buffer, it must fit in szWords or at most LENGTH_szWords, and it
            // must be at least cstrMinLen.
            UInt32 szWordsSize = 0;
            _ret = srcBuf.readUInt32(ref szWordsSize);//读取szWords实际写入长度
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            if (szWordsSize > srcBuf.getLeftSize())//实际写入长度大于buff的总长度
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if (szWordsSize > this.szWords.GetLength(0))//实际写入长度大于数组的有效长度
            {
                // A short array grows to exactly the stored length and never past 128: a stored
                // length of 200 returns TDR_ERR_STR_LEN_TOO_BIG, and an array that is already long
                // enough is kept.
                if (szWordsSize <= LENGTH_szWords)
                {
                    this.szWords = new byte[szWordsSize];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            if ((TdrBufUtil.cstrMinLen) > szWordsSize)//实际写入长度小于最小长度限制
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            _ret = srcBuf.readCString(ref this.szWords, (int)szWordsSize);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            if (this.szWords[szWordsSize - 1] != 0)//实际写入的最后一个字节不为NULL
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The character count up to the first zero, plus cstrMinLen, must equal the stored
            // length, so a zero byte earlier in the text makes the count too short and is rejected
            // as a conflict.
            int stringLenRemote_szWords = TdrTypeUtil.cstrlen(szWords) + (int)TdrBufUtil.cstrMinLen;
            if ((szWordsSize) != (UInt32)stringLenRemote_szWords)//存储长度与实际结果  
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return _ret;
        }



        public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType _ret = this.load(ref hostReadBuf, cutVer);

            usedSize = hostReadBuf.getUsedSize();

            return _ret;

        }

        public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The fixed-layout counterpart of unpack: after disableEndian it reads bWeddingType
            // and iPresentItemNo, then exactly LENGTH_szWords bytes into szWords, with no length
            // prefix and no terminator or length checks.
            srcBuf.disableEndian();

            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;


            /* 变长类型宏定义对应的版本号合法性判断 */
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            /* 当前打包后BUFF中版本号小于本结构体的基础版本号 */
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }






            _ret = srcBuf.readUInt8(ref this.bWeddingType);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }


            _ret = srcBuf.readInt32(ref this.iPresentItemNo);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }



           int szWordsSize = (int)LENGTH_szWords;
            // An array shorter than 128 is replaced first so the fixed-size read fits; a longer
            // array is kept, and only its first 128 bytes are filled.
            if (this.szWords.GetLength(0) < szWordsSize)
            {
                this.szWords = new byte[LENGTH_szWords];
            }

            _ret = srcBuf.readCString(ref this.szWords, szWordsSize);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }



            return _ret;
        }


        public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {

            TdrVisualBuf hostVisualBuf = new TdrVisualBuf();

            TdrError.ErrorType _ret = this.visualize( ref hostVisualBuf, indent, separator);

            buffer = hostVisualBuf.getVisualBuf();



           return _ret;
        }

        public  TdrError.ErrorType visualize(ref TdrVisualBuf  destBuf, int indent, char separator)
        {

           
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A negative indent is passed to printVariable unchanged, and nested callers supply
            // one level more than their own label.
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWeddingType]", "{0:d}", this.bWeddingType); 
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }



            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPresentItemNo]", "{0:d}", this.iPresentItemNo); 
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }



            // szWords is handed to printString as a raw byte array, while the two numeric fields
            // use the {0:d} format.
            _ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szWords]", this.szWords); 
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }


            return _ret; 
        }

        public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType _ret = this.getSizeInfo(hostReadBuf, ref sizeInfo);
            
           return _ret;
            
         }
        
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
        /// </summary>
        public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

            return _ret;
        }

    }
    /// <summary>
    /// Carries nothing but a ProposeInfo, so its packed form is exactly the ProposeInfo's packed
    /// form, and each method forwards to the nested record after the shared cutVer normalization.
    /// </summary>
    public class CSReqInviteMarry:IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSReqInviteMarry ()
        {
            // Allocated up front because every method dereferences stProposeInfo directly.
            this.stProposeInfo = (new ProposeInfo());
        }
        public ProposeInfo stProposeInfo;
        
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;


            return _ret;
        }


        public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer,size);

           // On success buffer is replaced by getBeginPtr and usedSize by the bytes written; on
           // failure both keep the caller's values.
           TdrError.ErrorType _ret = this.pack(ref hostWriteBuf, cutVer);
           if (_ret == TdrError.ErrorType.TDR_NO_ERROR)
           {
                buffer = hostWriteBuf.getBeginPtr();

                usedSize = hostWriteBuf.getUsedSize();
           }

           return _ret;
        }


        public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            /* 变长类型宏定义对应的版本号合法性判断 */
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            /* 当前打包后BUFF中版本号小于本结构体的基础版本号 */
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // cutVer is already normalized to 1 here; ProposeInfo normalizes it again, with the
            // same result.
            _ret = this.stProposeInfo.pack( ref destBuf, cutVer);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }


            return _ret;
        }


        public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
           if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
           {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
           }

           TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);

           TdrError.ErrorType _ret = this.unpack(ref hostReadBuf, cutVer);

           // Assigned whatever the result, so a failed unpack still reports how many bytes were
           // consumed.
           usedSize = hostReadBuf.getUsedSize();

           return _ret;

        }

        public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;


            /* 变长类型宏定义对应的版本号合法性判断 */
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            /* 当前打包后BUFF中版本号小于本结构体的基础版本号 */
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }




            _ret = this.stProposeInfo.unpack(ref srcBuf, cutVer);
            if(_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }


            return _ret;
        }



        public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType _ret = this.load(ref hostReadBuf, cutVer);

            usedSize = hostReadBuf.getUsedSize();

            return _ret;

        }

        public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // ProposeInfo.load calls disableEndian again on the same buffer and then reads szWords
            // as a fixed 128-byte block.
            srcBuf.disableEndian();

            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;


            /* 变长类型宏定义对应的版本号合法性判断 */
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            /* 当前打包后BUFF中版本号小于本结构体的基础版本号 */
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }




            _ret = this.stProposeInfo.load( ref srcBuf, cutVer);
            if(_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            return _ret;
        }


        public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {

            TdrVisualBuf hostVisualBuf = new TdrVisualBuf();

            TdrError.ErrorType _ret = this.visualize( ref hostVisualBuf, indent, separator);

            buffer = hostVisualBuf.getVisualBuf();



           return _ret;
        }

        public  TdrError.ErrorType visualize(ref TdrVisualBuf  destBuf, int indent, char separator)
        {

           
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stProposeInfo]", true); 
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }
            // A negative indent is passed through unchanged; otherwise the nested fields go one
            // level deeper than the [stProposeInfo] label.
            if (0 > indent) { _ret = this.stProposeInfo.visualize(ref destBuf, indent, separator); }  
             else { _ret = this.stProposeInfo.visualize(ref destBuf, indent+1, separator); } 
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return _ret;
            }

            return _ret; 
        }

        public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType _ret = this.getSizeInfo(hostReadBuf, ref sizeInfo);
            
           return _ret;
            
         }
        
        public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

            return _ret;
        }

    }
}
