/*
 * Defines a message whose only content is the placeholder byte bReserve, so its packed form is a
 * single byte. Byte-array entry points validate the array and wrap it in a TDR buffer before
 * delegating to the buffer overloads. pack writes the byte, unpack and load read it back, and
 * visualize prints it in hex. Results come back as TdrError codes rather than exceptions.
 */
namespace net
{
        public class CSNotifyFirstLevelSealBatton : IPackable, IUnpackable, tsf4g_csharp_interface //__final__
        {
                public static readonly uint BASEVERSION = 1;/*baseversion*/
                public static readonly uint CURRVERSION = 1;/*current version*/
                public byte bReserve;/*占位用不传*/
        /// <summary>
        /// Reports success without touching bReserve, which stays 0 until it is set or read.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

                        return iRet;
        }

        
        #region PACK_UNPACK
        /*
            pack
        */
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size past the array's end, yields
            // TDR_ERR_INVALID_BUFFER_PARAMETER.
            if (null == buffer || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            
            // The caller's buffer and usedSize are replaced only when pack succeeded.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0, or of 2 or more, is treated as 1, the only version defined here. The
            // byte is written for every accepted value.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Although it is a placeholder, the byte is written, so a successful pack always emits
            // exactly this byte.
            iRet = destBuf.writeUInt8(bReserve); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

        
                        return iRet;
        }

        /*
            unpack
        */
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            
            // usedSize is set whether or not unpack succeeded.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref bReserve); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

        
                        return iRet;
        }
        #endregion PACK_UNPACK

        #region LOAD_SAVE
        /*
            load
        */
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
             if (null == buffer || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
             {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
             }

             TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

             TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
             usedSize = srcBuf.getUsedSize();

             return iRet;
        }

        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load calls disableEndian before its read; unpack does not.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // This is the same clamp as in pack and unpack, written with the comparison reversed.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref bReserve); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

        
                        return iRet;
        }
        #endregion LOAD_SAVE

        

        #region VISUALIZE
        /*
            visualize 
        */
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The text produced so far is returned even on error.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

                        // Printed as two hex digits, so 0 appears as 0x00.
                        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "0x{0:x2}", bReserve); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

        
                        return iRet;
        }

        #endregion VISUALIZE
        
        /*
            get sizeinfo
        */
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // The overload below ignores the reader it is given.
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo
            // untouched.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
    }
}
