/*
 * Carries a single 32-bit timestamp, iBreakTime, in a versioned message that can be packed to
 * bytes, unpacked or loaded back, and rendered as text. The byte-array overloads of pack, unpack
 * and load check the array, wrap it in a TDR write or read buffer, and hand off to the buffer
 * overloads. Those overloads clamp cutVer and then move the one field. visualize uses the same
 * wrapper-then-worker split for text. Every method reports through a TdrError code rather than an
 * exception, and stops at the first failing TDR call.
 */
namespace net
{
        public class CSNotifyAnnounceSealBreakBatton : IPackable, IUnpackable, tsf4g_csharp_interface //__final__
        {
                public static readonly uint BASEVERSION = 1;/*baseversion*/
                public static readonly uint CURRVERSION = 1;/*current version*/
                public int iBreakTime;/*突破时间戳*/
        /// <summary>
        /// construct sets no field and reports success, so a new instance keeps iBreakTime at the
        /// C# default of 0 until unpack or load fills it.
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
            // A null or empty array, or a size larger than the array, is refused before any write
            // buffer is built over it.
            if (null == buffer || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            
            // buffer and usedSize change only on success; after an error the caller's values are
            // left as they were.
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
            
            // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION, so with both versions
            // at 1, inputs of 0 and 7 both become 1. The field is written whatever value results.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(iBreakTime); 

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
            
            // usedSize is set even when unpack failed, so the caller sees how many bytes were
            // consumed before the error.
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
            iRet = srcBuf.readInt32(ref iBreakTime); 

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
            // load calls disableEndian on the reader before reading and unpack does not, so the
            // two do not read iBreakTime through the same reader setting.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iBreakTime); 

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
            // The text gathered so far is handed back even when visualize fails part way.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

                        // The timestamp prints as a plain decimal under the label [iBreakTime].
                        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBreakTime]", "{0:d}", iBreakTime); 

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
            // The reader is built only to pass to the overload below, which does not use it.
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size information is computed: this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any
            // input and never writes to sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
    }
}
