/*
 * Serializes a message made of a nested ProposeInfo followed by a 64-bit ullSrcRoleID to and from
 * TDR buffers, and renders it as text. Each byte-array entry point checks the caller's array,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and hands it to the buffer-level overload. That
 * overload normalizes cutVer, lets ProposeInfo write or read its own fields first, and then
 * handles ullSrcRoleID. The read methods must take fields in the same order pack writes them, so
 * the two change together. Every step returns a TdrError.ErrorType and stops at the first code
 * that is not TDR_NO_ERROR.
 */
namespace net
{
    public class CSNotifyInviteMarry:IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSNotifyInviteMarry ()
        {
            // The nested record is allocated here because pack, unpack, load and visualize all
            // call into stProposeInfo without a null check.
            this.stProposeInfo = (new ProposeInfo());
        }
        public ProposeInfo stProposeInfo;
        
        public ulong ullSrcRoleID;
        
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; both are
        /// 1, so every accepted cutVer ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;


            return _ret;
        }


        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before anything is
        /// written. buffer and usedSize are assigned only on success, so after an error usedSize
        /// keeps the caller's value.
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
            // A cutVer of 0 or above CURRVERSION falls back to CURRVERSION before it is compared
            // with BASEVERSION, e.g. 0 becomes 1, 7 becomes 1, and 1 stays 1.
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

            // ProposeInfo is written before ullSrcRoleID, so where ullSrcRoleID lands depends on
            // the length of the proposal's szWords text.
            _ret = this.stProposeInfo.pack( ref destBuf, cutVer);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }


            _ret = destBuf.writeUInt64( this.ullSrcRoleID );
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

           // usedSize is set whether or not unpacking succeeded, so it reports how far reading got
           // even when an error code is returned.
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

            _ret = srcBuf.readUInt64(ref this.ullSrcRoleID);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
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
            // load differs from unpack by this disableEndian call on the source buffer;
            // ProposeInfo.load repeats the same call on the buffer it is given.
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




            // ProposeInfo.load reads szWords as a fixed 128-byte block with no length prefix,
            // while ProposeInfo.unpack expects a stored length, so data written by pack is meant
            // for unpack rather than load.
            _ret = this.stProposeInfo.load( ref srcBuf, cutVer);
            if(_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            _ret = srcBuf.readUInt64(ref this.ullSrcRoleID);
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

            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stProposeInfo]", true); 
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }
            // A negative indent is passed through unchanged; otherwise the nested fields are
            // printed one level deeper than the [stProposeInfo] label.
            if (0 > indent) { _ret = this.stProposeInfo.visualize(ref destBuf, indent, separator); }  
             else { _ret = this.stProposeInfo.visualize(ref destBuf, indent+1, separator); } 
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return _ret;
            }


            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSrcRoleID]", "{0:d}", this.ullSrcRoleID); 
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
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so the
        /// byte-array overload yields that code whenever its buffer checks pass.
        /// </summary>
        public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

            return _ret;
        }

    }
}
