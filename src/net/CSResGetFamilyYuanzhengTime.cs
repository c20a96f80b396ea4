/*
 * Carries a response made of two signed 32-bit fields, a one-byte count bCnt, and a list of up to
 * 10 CSYuanzhengTime records. pack writes the two ints and bCnt, checks bCnt against the limit of
 * 10 and the array length, and then packs the first bCnt records. unpack reads the same layout,
 * growing astTimeList when it is shorter than bCnt. load differs: it calls disableEndian and
 * always reads 10 records, whatever bCnt holds. visualize prints the scalars and then each of the
 * first bCnt records one indent level deeper.
 */
namespace net
{
    public class CSResGetFamilyYuanzhengTime : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Written first, as a signed 32-bit value.
        /// </summary>
        public int iCostFamilyFund;
        /// <summary>
        /// Written second, directly after iCostFamilyFund.
        /// </summary>
        public int iDuringTime;
        /// <summary>
        /// Number of astTimeList entries that pack, unpack and visualize use. Values above 10 are
        /// rejected by those three methods.
        /// </summary>
        public byte bCnt;
        /// <summary>
        /// The list is fixed at capacity 10. pack and unpack move only the first bCnt entries,
        /// while load always reads all 10.
        /// </summary>
        public CSYuanzhengTime[] astTimeList;
        public CSResGetFamilyYuanzhengTime()
        {
            // Preallocating all 10 entries means a later unpack with bCnt up to 10 reuses these
            // objects instead of allocating new ones.
            astTimeList = new CSYuanzhengTime[10];
            for(int i = 0; i < 10; ++i)
            {
                astTimeList[i] = new CSYuanzhengTime();
            }
        }

        public static readonly uint BASEVERSION = (uint)1;
        public static readonly uint CURRVERSION = (uint)1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }



        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref hostBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Zero or any value above CURRVERSION becomes 1, and that value is also passed to each
            // list entry.
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32(this.iCostFamilyFund);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeInt32(this.iDuringTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // The count byte is written before it is checked. If a check below fails, the byte is
            // already in destBuf, but the byte-array wrapper leaves usedSize unchanged.
            iRet = destBuf.writeUInt8(this.bCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // For example, bCnt 12 stops here with TDR_ERR_REFER_SURPASS_COUNT, and no list entry
            // is written.
            if(10 < this.bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // This catches a caller that replaced astTimeList with a shorter array. For example, a
            // 3-entry array with bCnt 5 fails here instead of indexing past its end.
            if(this.astTimeList.Length < this.bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only entries 0 to bCnt-1 are written. With bCnt 0, nothing follows the count byte.
            for(int i = 0; i < this.bCnt; ++i)
            {
                iRet = this.astTimeList[i].pack(ref destBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srchBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srchBuf, cutVer);
            usedSize = srchBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref this.iCostFamilyFund);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref this.iDuringTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt8(ref this.bCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // The count read from the buffer is checked before it is used to index or allocate.
            // For example, a stored 200 is rejected here.
            if(10 < this.bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // When the existing array is too short, it is replaced by one with exactly bCnt fresh
            // entries. For example, a 3-entry array and bCnt 5 give a new 5-entry array.
            if(this.astTimeList.Length < this.bCnt)
            {
                this.astTimeList = new CSYuanzhengTime[(int)this.bCnt];
                for(int i = 0; i < this.bCnt; ++i)
                {
                    this.astTimeList[i] = new CSYuanzhengTime();
                }
            }

            // Entries from index bCnt upward are not touched and keep whatever values they held
            // before.
            for(int i = 0; i < this.bCnt; ++i)
            {
                iRet = this.astTimeList[i].unpack(ref srcBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srchBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srchBuf, cutVer);
            usedSize = srchBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This is called before the version check and every read, so all fields, list entries
            // included, are read with that setting.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref this.iCostFamilyFund);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readInt32(ref this.iDuringTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // Here bCnt is stored but not range-checked, and it does not decide how many records
            // follow.
            iRet = srcBuf.readUInt8(ref this.bCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // This makes sure at least 10 entries exist, because the loop below always loads 10.
            if(this.astTimeList.Length < 10)
            {
                this.astTimeList = new CSYuanzhengTime[10];
                for(int i = 0; i < 10; ++i)
                {
                    this.astTimeList[i] = new CSYuanzhengTime();
                }
            }

            // load reads all 10 records whatever bCnt says. For example, with bCnt 3, records 3 to
            // 9 are still read from srcBuf.
            for(int i = 0; i < 10; ++i)
            {
                iRet = this.astTimeList[i].load(ref srcBuf, cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCostFamilyFund]", "{0:d}", this.iCostFamilyFund);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDuringTime]", "{0:d}", this.iDuringTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is printed as two hex digits. For example, 5 prints as 0x05.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", this.bCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The two ints and the count have already been printed when this check fails, so the
            // output stops there.
            if(10 < this.bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for(int i = 0; i < (int)this.bCnt; ++i)
            {
                // A null entry is skipped without printing its label, so its index simply does not
                // appear.
                if(null == this.astTimeList[i])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTimeList]", i, true);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                // A negative indent is passed down unchanged. Otherwise each record goes one level
                // deeper; for example, indent 0 prints records at 1.
                if(0 > indent)
                {
                    iRet = this.astTimeList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astTimeList[i].visualize(ref destBuf, indent + 1, separator);
                }

                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srchBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srchBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {

            // No size field is defined for this type, so this always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as it was.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


    };
}
