/*
 * Serializes a result message made of an int iResult, a byte bWeddingType and a fixed run of three
 * int entries in aiPresentList, and prints it as text. The byte-array overloads validate and wrap
 * the caller's array, and the buffer overloads normalize cutVer and move the fields in declaration
 * order, stopping at the first error code. The list has no length on the wire: pack, unpack, load
 * and visualize each loop exactly three times, so aiPresentList must hold at least three elements.
 * load differs from unpack only by calling disableEndian first.
 */
namespace net
{
    public class CSResApplyMarry:IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSResApplyMarry ()
        {
            // Three slots match the loop bound used by every method; an array with fewer elements
            // assigned later would make those loops throw IndexOutOfRangeException.
            this.aiPresentList = ((new int[3]));
        }
        public int iResult;
        
        public byte bWeddingType;
        
        /// <summary>
        /// Only indexes 0 to 2 are ever written or read; any elements past the third are ignored.
        /// </summary>
        public int[] aiPresentList;
        
        public static readonly uint BASEVERSION = 1;

        public static readonly uint CURRVERSION = 1;

        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;



            return _ret;
        }


        /// <summary>
        /// With a 32-bit iResult, one byte for bWeddingType and three 32-bit entries, the packed
        /// form is 4 + 1 + 12 = 17 bytes, which usedSize reports on success; after a failure
        /// usedSize is left unchanged.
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
            // cutVer 0 or above CURRVERSION falls back to CURRVERSION (1), so every call that gets
            // past this point uses version 1.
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

            _ret = destBuf.writeInt32( this.iResult );
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }



            _ret = destBuf.writeUInt8( this.bWeddingType );
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }


            // Entries go out in index order 0, 1, 2; an error on entry 1 returns after entry 0 has
            // already been written to the buffer.
            for ( int i0=0; i0< 3; ++i0) {


             _ret = destBuf.writeInt32( this.aiPresentList[i0] );
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }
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

           // usedSize is assigned even when unpack fails, showing how far reading got.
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






            // Each read overwrites its field in place, so a failure after iResult leaves iResult
            // updated and the later fields as they were.
            _ret = srcBuf.readInt32(ref this.iResult);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }


            _ret = srcBuf.readUInt8(ref this.bWeddingType);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }



            for (int i0=0; i0< 3; ++i0) {

            // Reads straight into the existing array elements; the array is never reallocated, so
            // its length must already be at least 3.
            _ret = srcBuf.readInt32(ref this.aiPresentList[i0]);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }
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
            // disableEndian is called first; the field order and the three-entry loop are
            // otherwise the same as in unpack.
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






            _ret = srcBuf.readInt32(ref this.iResult);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }


            _ret = srcBuf.readUInt8(ref this.bWeddingType);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }



            for (int i0=0; i0< 3; ++i0) {

            _ret = srcBuf.readInt32(ref this.aiPresentList[i0]);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }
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

            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult); 
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }



            _ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWeddingType]", "{0:d}", this.bWeddingType); 
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }


            // printArray prints the [aiPresentList] label with the count 3. The values follow,
            // each formatted with {0:d} and a trailing space, e.g. "5 0 12 ", and one separator
            // character ends the entry.
            _ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiPresentList]", 3L); 
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }

            for (int i0=0; i0< 3; ++i0) {

            _ret = destBuf.sprintf("{0:d} ",this.aiPresentList[i0]);
            if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return _ret;
            }
            }

            _ret = destBuf.sprintf("{0}",separator);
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
