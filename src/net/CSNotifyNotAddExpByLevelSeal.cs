/*
 * Carries two byte flags in a versioned message and moves them between object and bytes in a fixed
 * order, bNotAddExp first and bFirstNotAddExp second. The byte-array overloads of pack, unpack and
 * load check the array, wrap it in a TDR buffer, and delegate to buffer overloads. Those overloads
 * clamp cutVer and then process the two bytes. visualize prints both as hex. Every method stops at
 * the first failing TDR call and returns its code, so a failed read can leave the first flag
 * updated and the second not.
 */
namespace net
{
        public class CSNotifyNotAddExpByLevelSeal : IPackable, IUnpackable, tsf4g_csharp_interface //__final__
        {
                public static readonly uint BASEVERSION = 1;/*baseversion*/
                public static readonly uint CURRVERSION = 1;/*current version*/
                public byte bNotAddExp;/*等级封印不增加经验*/
                public byte bFirstNotAddExp;/*等级封印不增加经验首登*/
        /// <summary>
        /// construct changes neither flag and reports success; both stay 0 on a new instance until
        /// set or read.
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
            // Null, empty or a size larger than the array yield TDR_ERR_INVALID_BUFFER_PARAMETER
            // before any buffer is built.
            if (null == buffer || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            
            // buffer and usedSize are only replaced on success.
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
            
            // With BASEVERSION and CURRVERSION both 1, any cutVer, including 0 or 9, ends up as 1.
            // Both flags are written regardless.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The two flags carry no tags, so their order here must match unpack and load.
            iRet = destBuf.writeUInt8(bNotAddExp); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            // If this second write fails, the first byte is already in destBuf, but the wrapper
            // above still leaves buffer and usedSize unchanged.
            iRet = destBuf.writeUInt8(bFirstNotAddExp); 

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
            
            // usedSize is set even after a failed unpack, reporting how many bytes were consumed.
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
            // Read order mirrors pack: bNotAddExp first, then bFirstNotAddExp.
            iRet = srcBuf.readUInt8(ref bNotAddExp); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            // When this read fails, bNotAddExp already holds the new value while bFirstNotAddExp
            // keeps its old one.
            iRet = srcBuf.readUInt8(ref bFirstNotAddExp); 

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
            // load calls disableEndian before reading; unpack does not, so the two do not read
            // through the same reader setting.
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
            // Same two reads in the same order as unpack.
            iRet = srcBuf.readUInt8(ref bNotAddExp); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = srcBuf.readUInt8(ref bFirstNotAddExp); 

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
            // The text built so far is returned even if printing the second flag failed.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

                        // Each flag prints as 0x followed by two hex digits, so 1 shows as 0x01.
                        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNotAddExp]", "0x{0:x2}", bNotAddExp); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

        
                        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFirstNotAddExp]", "0x{0:x2}", bFirstNotAddExp); 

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
            // Only the array length and the size are checked before the reader is built.
            if (buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size is derived: the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo
            // keeps the caller's value.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
    }
}
