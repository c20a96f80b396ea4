/*
 * Serialises a header of three bytes (bType, bCountry, bCnt) followed by a list of
 * MilitaryRankData records that pack, unpack, load and visualize each handle through the records'
 * own methods. pack and unpack move only the first bCnt records and refuse a bCnt above 200. load
 * always reads a fixed 200 records whatever bCnt says. The byte-array overloads validate their
 * arguments and wrap the array in a read or write buffer before delegating, and visualize prints
 * the header in hex and then each record indented one level deeper.
 */
namespace net
{

    public class CSResSeeMilitaryRank:
            IPackable
            ,IUnpackable
            ,tsf4g_csharp_interface
    {
        public byte bType;
        public byte bCountry;
        /// <summary>
        /// Count of meaningful entries at the front of stRankDataList. pack, unpack and visualize
        /// treat any value above 200 as an error, so on the wire it ranges from 0 to 200.
        /// </summary>
        public byte bCnt;
        /// <summary>
        /// Entries at index bCnt and beyond are neither packed nor printed, and unpack leaves them
        /// holding whatever they held before.
        /// </summary>
        public MilitaryRankData[] stRankDataList;
        /// <summary>
        /// Pre-fills all 200 slots with new records, so pack and visualize can index any position
        /// below bCnt without a null check on the array itself.
        /// </summary>
        public CSResSeeMilitaryRank()
        {
            stRankDataList = new MilitaryRankData[200];
            for (int i = 0; i < 200; ++i)
            {
                 stRankDataList[i] = new MilitaryRankData();
            }
        }
        /// <summary>
        /// Both are 1, so the clamp in pack, unpack and load turns any cutVer into 1. That value is
        /// then passed unchanged to every record's own pack, unpack or load.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            return _error;
        }

        /// <summary>
        /// Rejects a null array, an empty array or a size above the array length. buffer and
        /// usedSize are replaced only when the whole message, records included, packs without
        /// error.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref srcBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CSResSeeMilitaryRank.CURRVERSION < cutVer))
            {
                cutVer = CSResSeeMilitaryRank.CURRVERSION;
            }

            if (CSResSeeMilitaryRank.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The header bytes are written in the same order unpack and load read them: bType,
            // bCountry, bCnt.
            _error = destBuf.writeUInt8(this.bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = destBuf.writeUInt8(this.bCountry);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = destBuf.writeUInt8(this.bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // This limit is checked only after bCnt itself has been written. A rejected count such
            // as 201 therefore still leaves the three header bytes in destBuf when
            // TDR_ERR_REFER_SURPASS_COUNT is returned.
            if (200 < this.bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Returns TDR_ERR_VAR_ARRAY_CONFLICT when the list holds fewer records than bCnt
            // claims, for example a list of 50 with bCnt 60; the constructor's 200 slots avoid
            // this unless the array is replaced.
            if (this.stRankDataList.Length < bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Records are packed back to back in index order with the clamped cutVer. The first
            // failing record stops the loop, leaving the earlier records already written.
            for (int i = 0; i < this.bCnt; ++i)
            {
                _error = this.stRankDataList[i].pack(ref destBuf,cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }

            return _error;
        }

        /// <summary>
        /// usedSize is taken from the read buffer even when unpacking fails, including a failure
        /// inside one of the records.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref destBuf, cutVer);
            usedSize = destBuf.getUsedSize();
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CSResSeeMilitaryRank.CURRVERSION < cutVer))
            {
                cutVer = CSResSeeMilitaryRank.CURRVERSION;
            }

            if (CSResSeeMilitaryRank.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readUInt8(ref this.bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref this.bCountry);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref this.bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // Any bCnt from 201 to 255 is refused before any record is read. By then bType,
            // bCountry and bCnt in this object already hold the new bytes.
            if (200 < this.bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The list is replaced only when it is too short. The new array has exactly bCnt fresh
            // records, so a list of 10 receiving bCnt 30 becomes 30 new entries and the old 10 are
            // dropped; a longer list is reused in place.
            if (this.stRankDataList.Length < bCnt)
            {
                this.stRankDataList = new MilitaryRankData[(int)bCnt];
                for (int j = 0; j < this.bCnt; ++j)
                {
                    this.stRankDataList[j] = new MilitaryRankData();
                }
            }

            // Unpacks each of the first bCnt records in place. If record i fails, records 0 to i-1
            // are already overwritten and the error is returned.
            for (int i = 0; i < this.bCnt; ++i)
            {
                _error = this.stRankDataList[i].unpack(ref srcBuf,cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }

            return _error;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref destBuf, cutVer);
            usedSize = destBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Unlike unpack, this path has no bCnt limit check and does not use bCnt to decide how
        /// many records to read. After disableEndian is called on the caller's buffer, it reads the
        /// three header bytes and then exactly 200 records.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CSResSeeMilitaryRank.CURRVERSION < cutVer))
            {
                cutVer = CSResSeeMilitaryRank.CURRVERSION;
            }

            if (CSResSeeMilitaryRank.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readUInt8(ref this.bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref this.bCountry);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error = srcBuf.readUInt8(ref this.bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // Grows the list to 200 fresh records when it holds fewer, such as an array of bCnt
            // entries left by an earlier unpack. A list of 200 or more is reused without resizing.
            if (this.stRankDataList.Length < 200)
            {
                this.stRankDataList = new MilitaryRankData[200];
                for (int j = 0; j < 200; ++j)
                {
                    this.stRankDataList[j] = new MilitaryRankData();
                }
            }

            // Reads a fixed 200 records regardless of bCnt, so with bCnt 3 all 200 slots are still
            // filled from srcBuf. Input for load must therefore carry the full 200 records.
            for (int i = 0; i < 200; ++i)
            {
                _error = this.stRankDataList[i].load(ref srcBuf,cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }

            return _error;
        }

        /// <summary>
        /// Creates a new TdrVisualBuf and copies its text into buffer even when the inner overload
        /// reports an error part-way.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            // Header bytes use the .NET hex format 0x{0:x2}, so a bCnt of 20 prints as 0x14.
            _error= TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", this.bType);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error= TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountry]", "0x{0:x2}", this.bCountry);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            _error= TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", this.bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != _error)
            {
                return _error;
            }

            // The same 200 limit as pack and unpack. It is applied after the header has been
            // printed, so an over-limit count still leaves the three header lines in destBuf.
            if (200 < this.bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < this.bCnt; ++i)
            {
                // Null slots are skipped silently, without printing their index line.
                if (null == this.stRankDataList[i])
                {
                    continue;
                }

                // Prints a labelled line carrying the record's index before the record's own
                // fields.
                _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRankDataList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }

                // A negative indent is passed to the record unchanged, while a zero or positive
                // one is raised by one level: -1 stays -1, and 2 becomes 3 for the nested fields.
                if (0 > indent)
                {
                    _error = this.stRankDataList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    _error = this.stRankDataList[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != _error)
                {
                    return _error;
                }
            }
            return _error;
        }

        /// <summary>
        /// Validates the array and size, then returns whatever the buffer overload returns;
        /// sizeInfo is not set here.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBufTmp = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBufTmp, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, even though this
        /// message has a variable-length list.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
