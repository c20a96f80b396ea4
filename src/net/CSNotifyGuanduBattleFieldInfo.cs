/*
 * Carries two 16-bit values, a 32-bit value, four job descriptions, a carriage count and up to
 * three carriages, with each nested element encoding and decoding itself. The byte[] overloads
 * check arguments and wrap the array, and the buffer overloads handle fields in one fixed order,
 * returning at the first error. load reads all three carriage slots whatever nCarriageCount says,
 * while unpack and pack treat nCarriageCount as the number of carriages present, accept only 0 to
 * 3 and handle just that many. visualize prints the same fields and, like pack, range-checks the
 * count before printing carriages.
 */
namespace net
{
    public class CSNotifyGuanduBattleFieldInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Builds all four job descriptions and three carriages up front so the read loops call
        /// load or unpack on existing objects; no method here resizes astJobDesc, and its loops
        /// rely on these 4 entries.
        /// </summary>
        public CSNotifyGuanduBattleFieldInfo()
        {
            astJobDesc = new CSGuanduJobDesc[4];
            for (int i=0; i < 4; ++i)
            {
                astJobDesc[i] = new CSGuanduJobDesc();
            }

            astCarriage = new CSGuanduBattleFieldCarriage[3];
            for (int i=0; i < 3; ++i)
            {
                astCarriage[i] = new CSGuanduBattleFieldCarriage();
            }
        }
        /// <summary>
        /// Version bounds for cutVer; with both at 1 every method ends up using 1 for any request,
        /// 0 included.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;


            return error;
        }

        /// <summary>
        /// Rejects a null or empty array or a size past its end; otherwise decodes with load and
        /// sets usedSize even when load fails part way.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf rootBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref rootBuf, cutVer);
            usedSize = rootBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION, and one below BASEVERSION is
            // refused.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Fields are read in declaration order; on an error the method returns at once and
            // later fields keep their earlier values.
            error = srcBuf.readInt16(ref nBattleStatus);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = srcBuf.readInt16(ref nMyJob);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = srcBuf.readInt32(ref iMyJunGong);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            // Exactly four job descriptions follow in every layout.
            for(int i=0; i<4; ++i)
            {

                error = astJobDesc[i].load(ref srcBuf, cutVer );
                if(TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }

            // The count is read here, but load does not use it to limit the carriage loop below.
            error = srcBuf.readInt16(ref nCarriageCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            // If the public array was replaced with fewer than 3 entries, it is rebuilt at 3 so
            // the fixed loop below can decode every slot.
            if(astCarriage.Length < 3)
            {
                astCarriage = new CSGuanduBattleFieldCarriage[3];
                for(int i = 0; i < 3; ++i)
                {
                    astCarriage[i] = new CSGuanduBattleFieldCarriage();
                }
            }
            // All three slots are decoded in this layout, so with nCarriageCount 1 slots 1 and 2
            // are still read from the buffer.
            for(int i=0; i<3; ++i)
            {

                error = astCarriage[i].load(ref srcBuf, cutVer );
                if(TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }

            return error;
        }

        /// <summary>
        /// Same checks and usedSize reporting as the load wrapper, but decodes the layout in which
        /// only nCarriageCount carriages are present.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf rootBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref rootBuf, cutVer);
            usedSize = rootBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {

            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            error = srcBuf.readInt16(ref nBattleStatus);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = srcBuf.readInt16(ref nMyJob);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = srcBuf.readInt32(ref iMyJunGong);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            for(int i=0; i<4; ++i)
            {

                error = astJobDesc[i].unpack(ref srcBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }

            error = srcBuf.readInt16(ref nCarriageCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            // The count must lie in 0 to 3: a negative value gives TDR_ERR_MINUS_REFER_VALUE and 4
            // or more gives TDR_ERR_REFER_SURPASS_COUNT, both before any carriage is read.
            if(0 > nCarriageCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            else if(3 < nCarriageCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // A shorter array is replaced by one of exactly nCarriageCount new entries; a long
            // enough one is reused and its entries past the count keep their old contents.
            // Example: count 2 with the 3-entry array decodes slots 0 and 1 and leaves slot 2 as
            // it was.
            if(astCarriage.Length < nCarriageCount)
            {
                astCarriage = new CSGuanduBattleFieldCarriage[nCarriageCount];
                for(int i = 0; i < nCarriageCount; ++i)
                {
                    astCarriage[i] = new CSGuanduBattleFieldCarriage();
                }
            }
            for(int i=0; i<nCarriageCount; ++i)
            {

                error = astCarriage[i].unpack(ref srcBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }

            return error;
        }

        /// <summary>
        /// Same argument checks as the read wrappers; buffer and usedSize are updated only when
        /// pack succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf rootBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref rootBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = rootBuf.getBeginPtr();
                usedSize = rootBuf.getUsedSize();
            }
            return ret;

        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {

            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            error = destBuf.writeInt16(nBattleStatus);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = destBuf.writeInt16(nMyJob);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = destBuf.writeInt32(iMyJunGong);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            for(int i=0; i<4; ++i)
            {

                error = astJobDesc[i].pack(ref destBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }

            // The count is written before it is validated, so an out-of-range value returns an
            // error with the count already in destBuf.
            error = destBuf.writeInt16(nCarriageCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            // The same 0 to 3 range unpack enforces, so any count pack accepts is one unpack also
            // accepts.
            if(0 > nCarriageCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            else if(3 < nCarriageCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array must hold at least nCarriageCount entries, and pack never grows it.
            // Example: count 3 with a 2-entry array gives TDR_ERR_VAR_ARRAY_CONFLICT, while count
            // 2 with a 3-entry array writes slots 0 and 1 only.
            if(astCarriage.Length < nCarriageCount)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            for(int i=0; i<nCarriageCount; ++i)
            {

                error = astCarriage[i].pack(ref destBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }

            return error;
        }

        /// <summary>
        /// Renders into a new TdrVisualBuf and copies its text to buffer even if an error stopped
        /// rendering part way.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {

            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nBattleStatus]", "{0:d}", nBattleStatus);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nMyJob]", "{0:d}", nMyJob);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMyJunGong]", "{0:d}", iMyJunGong);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }


            // Null job entries are skipped without a header line; each present one gets an indexed
            // header and is printed one level deeper unless indent is negative.
            for(int i=0; i<4; ++i)
            {
                if (null == astJobDesc[i])
                {
                    continue;
                }

                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astJobDesc]", i, true);
                if(TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }

                if(0 > indent)
                  error = astJobDesc[i].visualize(ref destBuf, indent, separator);
                else
                  error = astJobDesc[i].visualize(ref destBuf, indent+1, separator);

                if(TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }

            }

            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCarriageCount]", "{0:d}", nCarriageCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            // An out-of-range count ends the output right after the count line, with the same
            // error pack would give.
            if(0 > nCarriageCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            else if(3 < nCarriageCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Only the first nCarriageCount slots are printed, null ones skipped, so a count of 0
            // prints no carriage.
            for(int i=0; i<nCarriageCount; ++i)
            {
                if (null == astCarriage[i])
                {
                    continue;
                }

                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCarriage]", i, true);
                if(TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }

                if(0 > indent)
                  error = astCarriage[i].visualize(ref destBuf, indent, separator);
                else
                  error = astCarriage[i].visualize(ref destBuf, indent+1, separator);

                if(TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }

            }

            return error;
        }
        /// <summary>
        /// Applies the wrapper's array checks, then returns the buffer overload's result.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf rootBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(rootBuf, ref sizeInfo);
            return ret;

        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing
        /// sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        public short nBattleStatus;

        public short nMyJob;

        public int iMyJunGong;

        /// <summary>
        /// Four entries are read, written and printed by every method; the loops index 0 to 3
        /// without a length check.
        /// </summary>
        public CSGuanduJobDesc[] astJobDesc;

        /// <summary>
        /// Number of carriage entries that unpack, pack and visualize handle; they accept only 0 to
        /// 3.
        /// </summary>
        public short nCarriageCount;

        /// <summary>
        /// Carriage slots; load rebuilds an array shorter than 3 at 3, and unpack grows a too-short
        /// one to exactly nCarriageCount entries.
        /// </summary>
        public CSGuanduBattleFieldCarriage[] astCarriage;
    }
}
