/*
 * Packs, unpacks, loads and prints a message holding a single byte, bAnswer. The byte-array
 * overloads check the caller's array, wrap it in a TdrWriteBuf or TdrReadBuf, and call the buffer
 * overloads. Those overloads normalize cutVer against BASEVERSION and CURRVERSION and then write
 * or read the one byte. load differs from unpack only by calling disableEndian on the source
 * first, and getSizeInfo reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without computing a size.
 */
namespace net
{
    public class CSReqReplyMarry:IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Nothing to allocate: bAnswer is a value type and starts at 0.
        /// </summary>
        public CSReqReplyMarry ()
        {
        }
        /// <summary>
        /// Every byte value from 0 to 255 is written and read as is; no range check is made on it.
        /// </summary>
        public byte bAnswer;
        
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;



            return _ret;
        }


        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
        /// assigned only when the write succeeds, so after a failure usedSize keeps the caller's
        /// value.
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
            // cutVer 0 or above CURRVERSION becomes CURRVERSION, e.g. 3 becomes 1; with
            // BASEVERSION also 1 the too-small return cannot be reached.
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

            _ret = destBuf.writeUInt8( this.bAnswer );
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

           // usedSize is assigned even when unpack returns an error.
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






            _ret = srcBuf.readUInt8(ref this.bAnswer);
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
            // Called before the single byte is read, just as in the other load methods, so all
            // load paths treat the source buffer the same way.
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






            _ret = srcBuf.readUInt8(ref this.bAnswer);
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

            // bAnswer is printed as a decimal number with the {0:d} format.
            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAnswer]", "{0:d}", this.bAnswer); 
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
