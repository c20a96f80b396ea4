/*
 * Carries a list of up to 200 ClientCutFlagMapInfo records preceded by a 16-bit count, and
 * converts it between objects, a byte buffer and text. The byte[] overloads validate and wrap the
 * array, then call the TdrWriteBuf or TdrReadBuf overloads. Those overloads write or read the
 * count first, then delegate each record to the record's own pack, unpack or load with the same
 * cutVer. pack, unpack and visualize handle only the first wInfoNum records, while load always
 * reads 200. Each step returns the first error code it meets.
 */
namespace net
{
    #pragma warning disable 1591

    
    public class CSRspGetCutFlagMapInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both are 1, so any cutVer ends as 1 after the checks and is passed unchanged to every
        /// record.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// The number of records in use. pack, unpack and visualize check it against the 200-record
        /// limit, but load does not.
        /// </summary>
        public ushort wInfoNum;
        
        /// <summary>
        /// The constructor fills this with 200 records. unpack replaces it with an array of exactly
        /// wInfoNum fresh records only when it is shorter than the count, and entries beyond
        /// wInfoNum keep whatever they held before.
        /// </summary>
        public ClientCutFlagMapInfo[] astInfo; /*[200]*/
        
        public CSRspGetCutFlagMapInfo()
        {
            // Every slot holds an object from the start, so the per-record calls find an instance
            // in each of the 200 slots.
            astInfo = new ClientCutFlagMapInfo[200];
            for (int i = 0; i < 200; ++i)
            {
                astInfo[i] = new ClientCutFlagMapInfo();
            }
        }


        /// <summary>
        /// Does no setup beyond the constructor's allocation and always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            
            // A null or empty array, or a size larger than the array, fails before any byte is
            // written.
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // On success with wInfoNum 3, usedSize covers the two count bytes plus three packed
            // records.
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Normalizes cutVer before it reaches the count and the nested records: 0 or anything
            // above 1 becomes 1.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is written before it is validated, so if a check below fails, the write
            // buffer already holds these two bytes.
            iRet = destBuf.writeUInt16(wInfoNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // More than 200 records is rejected with TDR_ERR_REFER_SURPASS_COUNT. For example,
            // wInfoNum 201 stops here.
            if(200 < wInfoNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // Catches a case where astInfo was replaced by a shorter array, such as 5 entries with
            // wInfoNum 8.
            if(astInfo.Length < wInfoNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            
            // Only the first wInfoNum records are written, each with the same normalized cutVer.
            // wInfoNum 0 leaves just the count.
            for (int i = 0; i < wInfoNum; ++i)
            {
                iRet = astInfo[i].pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // Assigned on failure too, so it shows where the read buffer stopped.
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

            // The count from the buffer overwrites wInfoNum before it is checked, so an over-limit
            // value stays in the field after the error.
            iRet = srcBuf.readUInt16(ref wInfoNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            if(200 < wInfoNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // The array is never shrunk. With 200 slots and a count of 3, slots 3 to 199 keep
            // their earlier contents.
            if(astInfo.Length < wInfoNum)
            {
                astInfo = new ClientCutFlagMapInfo[wInfoNum];
                for (int _idx = 0; _idx < wInfoNum; ++_idx)
                {
                    astInfo[_idx] = new ClientCutFlagMapInfo();
                }
            }
            
            for (int i = 0; i < wInfoNum; ++i)
            {
                // Records are filled in order. A failure part way leaves the earlier records
                // already overwritten.
                iRet = astInfo[i].unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            
            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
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
            // disableEndian is applied to the caller's read buffer and stays in effect for each
            // nested record load.
            srcBuf.disableEndian();
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }

            if(cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // In load the count is read but is neither checked against 200 nor used to limit how
            // many records follow.
            iRet = srcBuf.readUInt16(ref wInfoNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            
            
            // Ensures 200 slots exist, because the loop below indexes all of them.
            if(astInfo.Length < 200)
            {
                astInfo = new ClientCutFlagMapInfo[200];
                for (int _idx = 0; _idx < 200; ++_idx)
                {
                    astInfo[_idx] = new ClientCutFlagMapInfo();
                }
            }
            
            // Always loads 200 records, whatever wInfoNum says, so the input must hold the count
            // followed by 200 records. A count of 3 still consumes 200 records.
            for (int i = 0; i < 200; ++i)
            {
                iRet = astInfo[i].load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The text built so far is returned even if a record failed to print.
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wInfoNum]", "{0:d}", wInfoNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            
            // Printing stops with an error once wInfoNum exceeds 200, after the count itself has
            // already been printed.
            if(200 < wInfoNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            for (int i = 0; i < wInfoNum; ++i)
            {
                // Null slots are skipped without printing, so the output can list fewer records
                // than wInfoNum.
                if(astInfo[i] == null)
                {
                    continue;
                }
                
                // Prints an "[astInfo]" header carrying index i before the record's own fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astInfo]", i, true);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                
                // A negative indent is passed through unchanged to nested records. Otherwise
                // nested records print one level deeper, so indent 2 becomes 3.
                if(0 > indent)
                {
                    iRet = astInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astInfo[i].visualize(ref destBuf, indent+1, separator);
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 
        {
            // Checks the length and size only, then hands a read buffer to the overload below.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo, even though
            // the message begins with a count.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
