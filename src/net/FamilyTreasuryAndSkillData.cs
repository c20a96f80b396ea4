/*
 * Defines four message types that copy their public fields to and from a byte buffer in two
 * layouts, and render those fields as text. pack writes and unpack reads a compact layout, where
 * an array carries only as many entries as its count field says and the string carries a four-byte
 * length prefix. load reads a fixed layout instead: it calls disableEndian on the reader first,
 * then reads every array slot and all 128 string bytes regardless of the counts. The two container
 * types hand each element to that element's own pack, unpack, load or visualize on the same buffer
 * cursor, so fields must be processed strictly in declaration order.
 */
namespace net
{
    using scg = global::System.Collections.Generic;
    #region Messages
    /// <summary>
    /// Holds three ints and a fixed block of 20 FamilyTreasuryChangeDetail records. Only the first
    /// iDetailCnt records take part in pack, unpack and visualize, while load reads all 20.
    /// </summary>
    public class FamilyTreasuryInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Oldest and newest layout versions this type accepts. Every method folds its cutVer
        /// argument into this range before reading or writing, and passes the folded value down to
        /// nested records.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Fills all 20 slots up front, so pack can index any entry below a valid count and load
        /// finds a full-size array without allocating.
        /// </summary>
        public FamilyTreasuryInfo()
        {
            astChangeDetails = new FamilyTreasuryChangeDetail[20];

            for (int i = 0; i < 20; i++)
            {
                astChangeDetails[i] = new FamilyTreasuryChangeDetail();
            }
        }

        public int iLastAssignTime;

        public int iTreasuryMoney;

        /// <summary>
        /// Number of meaningful entries in astChangeDetails. pack, unpack and visualize accept only
        /// 0 to 20. It sits on the wire immediately before those entries.
        /// </summary>
        public int iDetailCnt;

        /// <summary>
        /// Fixed-capacity storage. Entries at or beyond iDetailCnt keep whatever they last held,
        /// and pack and visualize skip them.
        /// </summary>
        public FamilyTreasuryChangeDetail[] astChangeDetails;

        /// <summary>
        /// Returns success without touching any field; the constructor has already done the
        /// allocation.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Byte-array entry point for pack. The buffer must be non-null and non-empty, and size may
        /// not exceed its length.
        /// </summary>
        public TdrError.ErrorType pack(
            ref byte[] buffer, 
            int size, 
            ref int usedSize, 
            uint cutVer)
        {
            if (buffer == null
                ||buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // Wraps the caller's array as a writer limited to size bytes, then runs the
            // field-by-field pack below.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            // buffer and usedSize are updated only on success. On failure, usedSize keeps the
            // caller's value even though some bytes may already have been written.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                    buffer = destBuf.getBeginPtr();
                    usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes the three ints in declaration order, then iDetailCnt change details through their
        /// own pack on the same cursor. It stops at the first error.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 means the current version, and anything above CURRVERSION is clamped
            // down. With both constants at 1, every input ends as 1; for example, 0 becomes 1 and
            // 5 becomes 1.
            if (cutVer == 0 || cutVer > FamilyTreasuryInfo.CURRVERSION)
            {
                cutVer = FamilyTreasuryInfo.CURRVERSION;
            }
            // After the clamp, cutVer is at least CURRVERSION or at most it, so this returns only
            // when the two constants differ.
            if (cutVer < FamilyTreasuryInfo.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32(iLastAssignTime
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iTreasuryMoney
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The count goes out before it is range-checked, so a bad count fails after its four
            // bytes are already in the buffer.
            iRet = destBuf.writeInt32(iDetailCnt
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Three range rules follow: a negative count, a count above the capacity of 20, and a
            // count larger than the actual array each fail with their own error, and nothing more
            // is written.
            if (0 > iDetailCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (20 < iDetailCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Catches the case where astChangeDetails has been replaced by an array shorter than
            // the count.
            if (astChangeDetails.Length < iDetailCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only the first iDetailCnt entries are encoded. With a count of 0, the record ends
            // right after the count.
            for (int i = 0; i < iDetailCnt;i++)
            {
                    iRet = astChangeDetails[i].pack(ref destBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
            }


            return iRet;
        }

        /// <summary>
        /// Byte-array entry point for unpack. Unlike pack, usedSize is set even on failure, so it
        /// reports how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, 
            int size, 
            ref int usedSize, 
            uint cutVer)
        {
            if (buffer == null
                ||buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads fields in exactly the order pack writes them, so the two methods must change
        /// together.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > FamilyTreasuryInfo.CURRVERSION)
            {
                cutVer = FamilyTreasuryInfo.CURRVERSION;
            }
            if (cutVer < FamilyTreasuryInfo.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iLastAssignTime
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iTreasuryMoney
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iDetailCnt
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // Applies the same 0 to 20 bounds as pack. A count from the input outside them stops
            // decoding before any detail is read.
            if (0 > iDetailCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (20 < iDetailCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array is replaced, with exactly iDetailCnt fresh entries, only when it is
            // shorter than the count. The constructor gives 20 slots and the count is already
            // capped at 20, so this runs only if the field was set to a shorter array.
            if (astChangeDetails.Length < iDetailCnt)
            {
                astChangeDetails = new FamilyTreasuryChangeDetail[iDetailCnt];


                for (int k = 0; k < iDetailCnt; k++)
                {
                    astChangeDetails[k] = new FamilyTreasuryChangeDetail();
                }
            }

            // Decodes into the existing entries in place. Slots past iDetailCnt keep their earlier
            // contents.
            for (int i = 0; i < iDetailCnt;i++)
            {
                    iRet = astChangeDetails[i].unpack(ref srcBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
            }


            return iRet;
        }

        /// <summary>
        /// Byte-array entry point for load. It has the same buffer checks as unpack and also
        /// reports usedSize whether or not loading succeeds.
        /// </summary>
        public TdrError.ErrorType load( ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (buffer == null
                ||buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the fixed layout. disableEndian is applied to the reader before anything else, the
        /// three ints follow, and then all 20 change details are loaded whatever iDetailCnt holds.
        /// iDetailCnt is therefore not range-checked here.
        /// </summary>
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > FamilyTreasuryInfo.CURRVERSION)
            {
                cutVer = FamilyTreasuryInfo.CURRVERSION;
            }
            if (cutVer < FamilyTreasuryInfo.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iLastAssignTime
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iTreasuryMoney
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iDetailCnt
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            // Ensures 20 slots exist before the fixed-count loop. A shorter array is discarded and
            // replaced with 20 fresh entries.
            if (astChangeDetails.Length < 20)
            {
                astChangeDetails = new FamilyTreasuryChangeDetail[20];


                for (int k = 0; k < 20; k++)
                {
                    astChangeDetails[k] = new FamilyTreasuryChangeDetail();
                }
            }

            // Always runs 20 times, so the input must hold every slot even when iDetailCnt is
            // smaller.
            for (int i = 0; i < 20;i++)
            {
                    iRet = astChangeDetails[i].load(ref srcBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
            }


            return iRet;
        }

        /// <summary>
        /// Text entry point. It renders into a fresh TdrVisualBuf and returns that buffer's string,
        /// even when rendering stopped on an error partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer,
            int indent,
            char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints each int with its bracketed name in decimal, then the counted change details
        /// beneath an index header each.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
                int indent,
                char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf,
                        indent,
                        separator,
                "[iLastAssignTime]",
                "{0:d}",
                        iLastAssignTime
                    );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf,
                        indent,
                        separator,
                "[iTreasuryMoney]",
                "{0:d}",
                        iTreasuryMoney
                    );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf,
                        indent,
                        separator,
                "[iDetailCnt]",
                "{0:d}",
                        iDetailCnt
                    );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is bounds-checked only after it has been printed, so an out-of-range value
            // still appears in the text before the error is returned.
            if (0 > iDetailCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (20 < iDetailCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            // Null slots are skipped without output. Each present entry gets an index header from
            // printVariable, and then the entry prints its own fields.
            for (int k = 0; k < iDetailCnt; k++)
            {
                if (null == astChangeDetails[k])
                {
                    continue;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf,
                    indent,
                    separator,
                    "[astChangeDetails]",
                    k,
                    true
                    );
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed through unchanged; otherwise nested entries go one
                // level deeper. For example, indent 2 gives children indent 3.
                if (0 > indent)
                {
                    iRet = astChangeDetails[k].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astChangeDetails[k].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            return iRet;
        }



        /// <summary>
        /// Checks the array bounds, wraps the array as a reader and defers to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,
            int size,
            ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// This type defines no size field, so this always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO
        /// and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,
            ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }



    /// <summary>
    /// A pair of 16-bit values used as one element of FamilyResearchSkillInfo. pack, unpack and
    /// load all handle it as exactly two Int16 fields, four bytes in total.
    /// </summary>
    public class DBFamilySkillResearchNode : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;



        public short iSkillNo;

        public short iSkillResearchLevel;

        /// <summary>
        /// Nothing to initialise, since both fields are value types; it always returns success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Same wrapper contract as the other pack entry points: invalid buffers are rejected up
        /// front, and buffer and usedSize change only on success.
        /// </summary>
        public TdrError.ErrorType pack(
            ref byte[] buffer, 
            int size, 
            ref int usedSize, 
            uint cutVer)
        {
            if (buffer == null
                ||buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                    buffer = destBuf.getBeginPtr();
                    usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes iSkillNo and then iSkillResearchLevel. unpack and load read them back in this
        /// same order.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Same version clamp as the other types; with both constants at 1, every cutVer
            // becomes 1.
            if (cutVer == 0 || cutVer > DBFamilySkillResearchNode.CURRVERSION)
            {
                cutVer = DBFamilySkillResearchNode.CURRVERSION;
            }
            if (cutVer < DBFamilySkillResearchNode.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt16(iSkillNo
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt16(iSkillResearchLevel
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Byte-array entry point for unpack; usedSize reports the bytes consumed even on failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, 
            int size, 
            ref int usedSize, 
            uint cutVer)
        {
            if (buffer == null
                ||buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// There are no counts or strings to validate, so the only failures are the version check
        /// and an error from the reader, such as running short of input.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > DBFamilySkillResearchNode.CURRVERSION)
            {
                cutVer = DBFamilySkillResearchNode.CURRVERSION;
            }
            if (cutVer < DBFamilySkillResearchNode.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt16(ref iSkillNo
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref iSkillResearchLevel
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Byte-array entry point for load, with the same checks and usedSize reporting as unpack.
        /// </summary>
        public TdrError.ErrorType load( ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (buffer == null
                ||buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Same field order as unpack. The only difference is the disableEndian call on the reader
        /// before reading.
        /// </summary>
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > DBFamilySkillResearchNode.CURRVERSION)
            {
                cutVer = DBFamilySkillResearchNode.CURRVERSION;
            }
            if (cutVer < DBFamilySkillResearchNode.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt16(ref iSkillNo
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt16(ref iSkillResearchLevel
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Text entry point. It returns the rendered string together with the status of the
        /// overload below.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer,
            int indent,
            char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints both fields in decimal with their bracketed names, at the indent the caller
        /// supplies.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
                int indent,
                char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf,
                        indent,
                        separator,
                "[iSkillNo]",
                "{0:d}",
                        iSkillNo
                    );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf,
                        indent,
                        separator,
                "[iSkillResearchLevel]",
                "{0:d}",
                        iSkillResearchLevel
                    );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }



        /// <summary>
        /// Validates the array bounds and delegates to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,
            int size,
            ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// No size field exists for this type either, so this always reports
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,
            ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }



    /// <summary>
    /// An Int16 count followed by up to 24 DBFamilySkillResearchNode entries. It follows the same
    /// count rules as FamilyTreasuryInfo, but with a capacity of 24.
    /// </summary>
    public class FamilyResearchSkillInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Allocates all 24 nodes, so the fixed-size load and any index below a valid count work
        /// without further allocation.
        /// </summary>
        public FamilyResearchSkillInfo()
        {
            astResearchSkillList = new DBFamilySkillResearchNode[24];

            for (int i = 0; i < 24; i++)
            {
                astResearchSkillList[i] = new DBFamilySkillResearchNode();
            }
        }



        /// <summary>
        /// Count of valid nodes, stored as a short. pack, unpack and visualize accept only 0 to 24.
        /// </summary>
        public short iSkillCnt;

        public DBFamilySkillResearchNode[] astResearchSkillList;

        /// <summary>
        /// Returns success without changing anything; allocation happens in the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Same wrapper contract as the other pack entry points: rejected buffers fail up front,
        /// and buffer and usedSize are written back only on success.
        /// </summary>
        public TdrError.ErrorType pack(
            ref byte[] buffer, 
            int size, 
            ref int usedSize, 
            uint cutVer)
        {
            if (buffer == null
                ||buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                    buffer = destBuf.getBeginPtr();
                    usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Compact layout: two bytes of count plus four bytes per node. For example, iSkillCnt 3
        /// packs to 2 + 3 * 4 = 14 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > FamilyResearchSkillInfo.CURRVERSION)
            {
                cutVer = FamilyResearchSkillInfo.CURRVERSION;
            }
            if (cutVer < FamilyResearchSkillInfo.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // As in FamilyTreasuryInfo, the count is written before its range checks run.
            iRet = destBuf.writeInt16(iSkillCnt
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A negative count, one above 24, or one larger than the array each stop packing with
            // their own error.
            if (0 > iSkillCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (24 < iSkillCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Fails rather than indexing past an array shorter than the count.
            if (astResearchSkillList.Length < iSkillCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Each node writes its own four bytes on the shared cursor; the first failure ends the
            // loop and is returned.
            for (int i = 0; i < iSkillCnt;i++)
            {
                    iRet = astResearchSkillList[i].pack(ref destBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
            }


            return iRet;
        }

        /// <summary>
        /// Byte-array entry point for unpack; usedSize reports the bytes consumed even on failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, 
            int size, 
            ref int usedSize, 
            uint cutVer)
        {
            if (buffer == null
                ||buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Mirror of pack: the count first, then that many nodes read into the existing array.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > FamilyResearchSkillInfo.CURRVERSION)
            {
                cutVer = FamilyResearchSkillInfo.CURRVERSION;
            }
            if (cutVer < FamilyResearchSkillInfo.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt16(ref iSkillCnt
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // A decoded count outside 0 to 24 ends decoding before any node is read.
            if (0 > iSkillCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (24 < iSkillCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Reallocates to exactly iSkillCnt fresh nodes only when the current array is too
            // short. With the constructor's 24 slots and the cap of 24, this happens only after
            // the field was replaced with a shorter array.
            if (astResearchSkillList.Length < iSkillCnt)
            {
                astResearchSkillList = new DBFamilySkillResearchNode[iSkillCnt];


                for (int k = 0; k < iSkillCnt; k++)
                {
                    astResearchSkillList[k] = new DBFamilySkillResearchNode();
                }
            }

            // Nodes beyond iSkillCnt are not read and keep their previous values.
            for (int i = 0; i < iSkillCnt;i++)
            {
                    iRet = astResearchSkillList[i].unpack(ref srcBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
            }


            return iRet;
        }

        /// <summary>
        /// Byte-array entry point for load, mirroring the unpack wrapper.
        /// </summary>
        public TdrError.ErrorType load( ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (buffer == null
                ||buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Fixed layout: after the count, all 24 nodes are read, so load consumes 2 + 24 * 4 = 98
        /// bytes whatever iSkillCnt says, and iSkillCnt is not range-checked.
        /// </summary>
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > FamilyResearchSkillInfo.CURRVERSION)
            {
                cutVer = FamilyResearchSkillInfo.CURRVERSION;
            }
            if (cutVer < FamilyResearchSkillInfo.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt16(ref iSkillCnt
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            // Restores a full 24-slot array, with fresh nodes, when the current one is shorter.
            if (astResearchSkillList.Length < 24)
            {
                astResearchSkillList = new DBFamilySkillResearchNode[24];


                for (int k = 0; k < 24; k++)
                {
                    astResearchSkillList[k] = new DBFamilySkillResearchNode();
                }
            }

            // Always runs 24 iterations, regardless of the count just read.
            for (int i = 0; i < 24;i++)
            {
                    iRet = astResearchSkillList[i].load(ref srcBuf, cutVer);
                    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return iRet;
                    }
            }


            return iRet;
        }

        /// <summary>
        /// Text entry point that returns whatever was rendered, together with the status.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer,
            int indent,
            char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints the count in decimal, then one index header and nested block per counted node.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
                int indent,
                char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf,
                        indent,
                        separator,
                "[iSkillCnt]",
                "{0:d}",
                        iSkillCnt
                    );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count is printed before it is bounds-checked, so a bad value shows in the output
            // before the error.
            if (0 > iSkillCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (24 < iSkillCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }


            // Null slots are skipped silently; every other node is printed under its index.
            for (int k = 0; k < iSkillCnt; k++)
            {
                if (null == astResearchSkillList[k])
                {
                    continue;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf,
                    indent,
                    separator,
                    "[astResearchSkillList]",
                    k,
                    true
                    );
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is kept as is; otherwise children are indented one level
                // deeper than the count.
                if (0 > indent)
                {
                    iRet = astResearchSkillList[k].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = astResearchSkillList[k].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }


            return iRet;
        }



        /// <summary>
        /// Validates the array bounds and delegates to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,
            int size,
            ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// This type defines no size field, so this always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,
            ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }



    /// <summary>
    /// A state byte, two ints and a zero-terminated byte string of at most 128 bytes, terminator
    /// included. pack and unpack frame the string with a four-byte length, while load reads a fixed
    /// 128-byte block.
    /// </summary>
    public class FamilySnsGroupInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Allocates the full 128-byte string buffer, so load can read into it without
        /// reallocating.
        /// </summary>
        public FamilySnsGroupInfo()
        {
            szGroupOpenid = new byte[FamilySnsGroupInfo.LENGTH_szGroupOpenid];
        }

        /// <summary>
        /// Capacity of szGroupOpenid in bytes, terminator included. pack allows at most 127 content
        /// bytes.
        /// </summary>
        public static readonly uint LENGTH_szGroupOpenid = 128;


        public byte bState;

        public int iSnsGroupType;

        public int iLastGetTime;

        /// <summary>
        /// Raw bytes of a C-style string. pack and unpack rely on TdrTypeUtil.cstrlen to find where
        /// its content ends.
        /// </summary>
        public byte[] szGroupOpenid;

        /// <summary>
        /// Returns success without changing any field.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Same wrapper contract as the other pack entry points: buffer and usedSize are written
        /// back only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(
            ref byte[] buffer, 
            int size, 
            ref int usedSize, 
            uint cutVer)
        {
            if (buffer == null
                ||buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                    buffer = destBuf.getBeginPtr();
                    usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes bState as one byte and then the two ints. Next comes the string, framed by a
        /// four-byte length: the length slot is reserved first and filled in after the string and
        /// its terminator are written.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > FamilySnsGroupInfo.CURRVERSION)
            {
                cutVer = FamilySnsGroupInfo.CURRVERSION;
            }
            if (cutVer < FamilySnsGroupInfo.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt8(bState
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iSnsGroupType
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iLastGetTime
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }



            /* backup the position of buffer save by sizeinfo */
            int posBackup_sizeInfo = destBuf.getUsedSize();
            /* reserve the space to save the total length of encoded buf for variable szGroupOpenid.*/
            iRet = destBuf.reserve(sizeof(System.UInt32));
            // A failed reservation ends packing before any string bytes are written.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            /* save current ptr for calculat the total length of pack variable szGroupOpenid */
            int posBackup_szGroupOpenid = destBuf.getUsedSize();


            // Content length without the terminator. A value of 128 or more is rejected, so at
            // most 127 bytes plus one terminator fit in LENGTH_szGroupOpenid.
            int str_len_szGroupOpenid = TdrTypeUtil.cstrlen(szGroupOpenid);

            if (str_len_szGroupOpenid >= FamilySnsGroupInfo.LENGTH_szGroupOpenid)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            // Writes the content, then an explicit zero byte, so the terminator is always present
            // on the wire and is counted in the length.
            iRet = destBuf.writeCString(szGroupOpenid,str_len_szGroupOpenid);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            /* calculate the total length of packed variable szGroupOpenid */
            int iSizeInfo = destBuf.getUsedSize() - posBackup_szGroupOpenid;

            /* save total length of encoded buf for szGroupOpenid */
            iRet =  destBuf.writeUInt32((System.UInt32)iSizeInfo, posBackup_sizeInfo);
            // The patched length counts the terminator; for example, a 3-byte string gives 4.
            // unpack checks this number against the bytes it reads.
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// Byte-array entry point for unpack; usedSize reports the bytes consumed even when
        /// validation fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, 
            int size, 
            ref int usedSize, 
            uint cutVer)
        {
            if (buffer == null
                ||buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the fixed scalars, then the length prefix, and validates the prefix before
        /// touching the string.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > FamilySnsGroupInfo.CURRVERSION)
            {
                cutVer = FamilySnsGroupInfo.CURRVERSION;
            }
            if (cutVer < FamilySnsGroupInfo.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bState
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iSnsGroupType
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iLastGetTime
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The prefix must fit in the remaining input and lie between 1 and 128. Zero is
            // refused because even an empty string carries its terminator.
            System.UInt32 iSizeInfo_szGroupOpenid = 0;
            iRet = srcBuf.readUInt32(ref iSizeInfo_szGroupOpenid);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            if(iSizeInfo_szGroupOpenid > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;                
            }
            // The buffer grows to exactly the prefix when it is too small and the prefix is within
            // LENGTH_szGroupOpenid. A larger buffer is kept as is, so bytes past the new string
            // may remain from earlier data.
            if (iSizeInfo_szGroupOpenid > szGroupOpenid.GetLength(0))
            {
                if(iSizeInfo_szGroupOpenid <= LENGTH_szGroupOpenid)
                {
                    szGroupOpenid = new byte[iSizeInfo_szGroupOpenid];

                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if(1 > iSizeInfo_szGroupOpenid)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Reads exactly the prefixed number of bytes into the start of szGroupOpenid.
            iRet = srcBuf.readCString(ref szGroupOpenid,(int)iSizeInfo_szGroupOpenid);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
            // The last byte read must be the terminator, or the record is refused.
            if (szGroupOpenid[iSizeInfo_szGroupOpenid-1] != 0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }            
            // Rejects embedded zeros: the measured length plus one must equal the prefix. For
            // example, prefix 4 with bytes a, b, c, 0 passes, while a, 0, c, 0 measures 2 and
            // fails.
            int str_len_szGroupOpenid = TdrTypeUtil.cstrlen(szGroupOpenid) + 1;
            if (iSizeInfo_szGroupOpenid != (System.UInt32)str_len_szGroupOpenid)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            return iRet;
        }

        /// <summary>
        /// Byte-array entry point for load, with the same checks and usedSize reporting as unpack.
        /// </summary>
        public TdrError.ErrorType load( ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if (buffer == null
                ||buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Fixed layout with no length prefix. After the scalars, exactly 128 bytes are read into
        /// szGroupOpenid, with no terminator or length checks.
        /// </summary>
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf,
            uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > FamilySnsGroupInfo.CURRVERSION)
            {
                cutVer = FamilySnsGroupInfo.CURRVERSION;
            }
            if (cutVer < FamilySnsGroupInfo.BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref bState
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iSnsGroupType
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iLastGetTime
                    );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }


            // Grows a short buffer back to the full 128 bytes, so the fixed-width read has room.
            int str_len_szGroupOpenid = 128;
            if (szGroupOpenid.GetLength(0) < str_len_szGroupOpenid)
            {
                 szGroupOpenid = new byte[FamilySnsGroupInfo.LENGTH_szGroupOpenid];
           }
            iRet = srcBuf.readCString(ref szGroupOpenid,str_len_szGroupOpenid);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }



            return iRet;
        }

        /// <summary>
        /// Text entry point that returns the rendered string together with the status.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer,
            int indent,
            char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// bState is shown as two hex digits, the ints in decimal, and the string through
        /// printString.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,
                int indent,
                char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf,
                        indent,
                        separator,
                "[bState]",
                "0x{0:x2}",
                        bState
                    );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf,
                        indent,
                        separator,
                "[iSnsGroupType]",
                "{0:d}",
                        iSnsGroupType
                    );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf,
                        indent,
                        separator,
                "[iLastGetTime]",
                "{0:d}",
                        iLastGetTime
                    );

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf,
                        indent,
                        separator,
                "[szGroupOpenid]",
                        szGroupOpenid);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }



            return iRet;
        }



        /// <summary>
        /// Validates the array bounds and delegates to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,
            int size,
            ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// No size field is defined here, so this always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and
        /// leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,
            ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    #endregion
}
