
/*
 * Serializes a notification record holding one nested star-equip record, a helped count, up to ten
 * helper records and a timestamp, in three forms. pack writes a variable-length layout, unpack
 * reads that same layout back, and load reads a fixed layout in which all ten helper slots are
 * always present. Each byte-array overload checks the buffer, wraps it in a TdrWriteBuf or
 * TdrReadBuf and hands off to its stream overload. The stream overload clamps the version, handles
 * the fields strictly in declaration order and stops at the first non-success code. The helper
 * array is state shared by all paths: the constructor fills it with ten instances, unpack and load
 * grow it when needed, and visualize prints the first bHelperNum of them. Nested records are
 * delegated to their own pack, unpack, load and visualize methods, and each receives the same
 * clamped cutVer.
 */
namespace net
{
    public class CSNotifyFamilyStarEquipInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1; // max vesion of the meta:0x1
        public static readonly uint CURRVERSION = 1; // max continuous version of the meta:0x1
        public FamilyMemberStarEquipInfo stOwnStarEquip;
        public int iHelpedNum;
        /// <summary>
        /// Count of valid entries in astHelperInfo. pack, unpack and visualize refuse any value
        /// above 10, and pack and unpack write or read exactly this many helper records.
        /// </summary>
        public byte bHelperNum;
        /// <summary>
        /// Holds ten entries after construction. unpack can replace it with a larger array but
        /// never shrinks it, so slots past bHelperNum may keep values from an earlier unpack or
        /// load.
        /// </summary>
        public FamilyStarHelperInfo[] astHelperInfo;
        public int iAddStarTimestamp;

        // constructor
        public CSNotifyFamilyStarEquipInfo()
        {

            // Creating the nested record and all ten helper objects up front lets unpack and load
            // fill existing instances in place, without allocating on the common path.
            stOwnStarEquip = new FamilyMemberStarEquipInfo();
            astHelperInfo = new FamilyStarHelperInfo[10];
            for (int i = 0; i < 10; i++)
            {
                astHelperInfo[i] = new FamilyStarHelperInfo();
            }
        }

        /// <summary>
        /// Performs no initialization and always reports success; field defaults come from the
        /// constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. Only on success does it
        /// pass back the writer's buffer reference and the number of bytes written; on failure
        /// usedSize keeps its previous value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes the nested record, a 32-bit helped count, an 8-bit helper count, exactly
        /// bHelperNum helper records and then the 32-bit timestamp, in that order.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION; for example, 0
            // and 5 both become 1. The nested records then receive the clamped value.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stOwnStarEquip.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iHelpedNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count byte is written before the range checks below. If either check fails, the
            // writer already holds the record up to and including this byte.
            iRet = destBuf.writeUInt8(bHelperNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // For example, a count of 3 writes helper records 0 to 2, while a count of 11 is
            // refused before any helper record is written.
            if (10 < bHelperNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The public array can be reassigned by callers. This check keeps the loop below from
            // indexing past its end.
            if (astHelperInfo.Length < bHelperNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            for (int i = 0; i < bHelperNum; i++)
            {
                iRet = astHelperInfo[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            iRet = destBuf.writeInt32(iAddStarTimestamp);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Unlike pack, this sets usedSize even when reading fails, reporting how far the reader
        /// got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the layout pack writes, in the same order. Fields decoded before an error keep
        /// their new values, so a failed unpack leaves this object partly updated.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stOwnStarEquip.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iHelpedNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bHelperNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A count above 10 is refused before any helper is read, which bounds the array growth
            // below to ten entries.
            if (10 < bHelperNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array is replaced only when it is shorter than the count, and then with exactly
            // bHelperNum fresh instances. A longer array is reused as it is.
            if (astHelperInfo.Length < bHelperNum)
            {
                astHelperInfo = new FamilyStarHelperInfo[bHelperNum];
                for (int i = 0; i < bHelperNum; i++)
                {
                    astHelperInfo[i] = new FamilyStarHelperInfo();
                }
            }

            for (int i = 0; i < bHelperNum; i++)
            {
                iRet = astHelperInfo[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            iRet = srcBuf.readInt32(ref iAddStarTimestamp);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Applies the same buffer checks and usedSize reporting as the byte-array unpack, but
        /// decodes with load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the fixed layout. After the count byte, all ten helper slots are loaded whatever
        /// bHelperNum says, so the input must contain ten helper records.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling on the reader is switched off before this method reads any field.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = stOwnStarEquip.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iHelpedNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bHelperNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Guarantees ten slots for the fixed loop below; a shorter array is replaced by ten
            // fresh instances.
            if (astHelperInfo.Length < 10)
            {
                astHelperInfo = new FamilyStarHelperInfo[10];
                for (int i = 0; i < 10; i++)
                {
                    astHelperInfo[i] = new FamilyStarHelperInfo();
                }
            }

            for (int i = 0; i < 10; i++)
            {
                iRet = astHelperInfo[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            iRet = srcBuf.readInt32(ref iAddStarTimestamp);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Prints into a new TdrVisualBuf and returns its text through buffer, even when printing
        /// stopped on an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints each field by name in wire order. A negative indent is passed unchanged to nested
        /// records; otherwise nested records are printed one level deeper.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOwnStarEquip]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 > indent)
            {
                iRet = stOwnStarEquip.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stOwnStarEquip.visualize(ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHelpedNum]", "{0:d}", iHelpedNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHelperNum]", "{0:d}", bHelperNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A count above 10 aborts here, after the count line has already been printed.
            // Otherwise only the first bHelperNum helpers are printed.
            if (10 < bHelperNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < bHelperNum; i++)
            {
                // Null slots are skipped without a line, so the output can list fewer helpers than
                // the printed count.
                if (null == astHelperInfo[i])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHelperInfo]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }

                if (0 > indent)
                {
                    iRet = astHelperInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astHelperInfo[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddStarTimestamp]", "{0:d}", iAddStarTimestamp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        /// <summary>
        /// Checks the buffer range, then defers to the stream overload below. That overload always
        /// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    };
}
