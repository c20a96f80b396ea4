/*
 * Defines four binary records: benefit tab attributes and beginner sign-in data. Each record can
 * write itself into a TdrWriteBuf (pack), read itself back (unpack or load), render a text dump
 * (visualize) and answer a size-info query. Every byte-array overload checks the buffer, wraps it
 * in a Tdr buffer and hands off to the stream overload. The stream overload normalises cutVer,
 * handles fields in declaration order and returns the first error code it meets. The container
 * classes call the same method on each element with the shared buffer, so OneBenefitTabAttr and
 * SigninAwardNode bytes sit inline inside their parents. unpack handles only the counted elements,
 * while load reads every slot of the fixed array after calling disableEndian, so the two expect
 * different layouts.
 */
namespace net
{
    /// <summary>
    /// Two one-byte fields, with no version-gated members. Each encoded instance therefore takes
    /// exactly 2 bytes, in the order bTabType then bIsTabEverClicked.
    /// </summary>
    public class OneBenefitTabAttr : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both are 1, so every cutVer after normalisation becomes 1 and no field here depends on
        /// it. The value is still passed down unchanged when a parent packs its array.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte bTabType;
        public byte bIsTabEverClicked;
        public OneBenefitTabAttr() { }
        /// <summary>
        /// Does nothing and reports success. Field defaults come from the C# zero-initialisation of
        /// the byte fields.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            return tdr_error;
        }


        /// <summary>
        /// Byte-array entry point for packing. The buffer is rejected if it is null or empty, or if
        /// size claims more bytes than the array holds. For example, an array of length 10 with
        /// size 11 fails, while size 10 is accepted.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf tempDestBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref tempDestBuf, cutVer);

            // buffer and usedSize are updated only on success. After any error the caller's
            // reference and usedSize keep their previous values, even if some bytes were already
            // written.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = tempDestBuf.getBeginPtr();
                usedSize = tempDestBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes bTabType and then bIsTabEverClicked, one byte each. It returns the first
        /// non-success code from the write buffer, so a 1-byte remaining space writes bTabType and
        /// then fails on the second field.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer of 0 means "current". A value above CURRVERSION is also clamped down, so
            // cutVer 0 or 99 both become 1 here.
            if (0 == cutVer || cutVer > OneBenefitTabAttr.CURRVERSION)
            {
                cutVer = OneBenefitTabAttr.CURRVERSION;
            }

            if (OneBenefitTabAttr.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            tdr_error = destBuf.writeUInt8(this.bTabType);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            tdr_error = destBuf.writeUInt8(this.bIsTabEverClicked);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            return tdr_error;
        }


        /// <summary>
        /// Reads one instance from the start of the array. Unlike pack, usedSize is assigned even
        /// when unpacking fails, so it reports how far the reader got before stopping.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Mirror of pack: reads the same two bytes in the same order into the fields. A field is
        /// left at its old value if its read fails, and a failure on the first read leaves both
        /// fields untouched.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {


            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > OneBenefitTabAttr.CURRVERSION)
            {
                cutVer = OneBenefitTabAttr.CURRVERSION;
            }

            if (OneBenefitTabAttr.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            tdr_error = srcBuf.readUInt8(ref this.bTabType);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            tdr_error = srcBuf.readUInt8(ref this.bIsTabEverClicked);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            return tdr_error;
        }

        /// <summary>
        /// Same buffer checks as unpack but routes to load. The local is named destBuf although it
        /// is the read buffer.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref destBuf, cutVer);

            usedSize = destBuf.getUsedSize();
            return iRet;
        }


        /// <summary>
        /// Reads the same two bytes as unpack. The difference is that it first calls disableEndian
        /// on the shared read buffer, which the parent load also does before calling here.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();


            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > OneBenefitTabAttr.CURRVERSION)
            {
                cutVer = OneBenefitTabAttr.CURRVERSION;
            }

            if (OneBenefitTabAttr.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            tdr_error = srcBuf.readUInt8(ref this.bTabType);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            tdr_error = srcBuf.readUInt8(ref this.bIsTabEverClicked);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            return tdr_error;
        }

        /// <summary>
        /// Convenience overload that collects the dump in a fresh TdrVisualBuf. It returns the text
        /// even when an error cut the dump short.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Emits one line per field through printVariable with the given indent and separator,
        /// formatting the byte values as decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;


            tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTabType]", "{0:d}", this.bTabType);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }

            tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsTabEverClicked]", "{0:d}", this.bIsTabEverClicked);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            return tdr_error;
        }


        /// <summary>
        /// The byte-array check omits the null test that the other overloads make. The result is
        /// whatever the stream overload returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Size info is not provided for this record. Every call returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

    /// <summary>
    /// Holds a byte count and an array of up to 40 OneBenefitTabAttr entries. Only the first
    /// bTabCnt entries are meaningful for pack, unpack and visualize, while load fills all 40
    /// slots.
    /// </summary>
    public class BenefitTabAttrData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Number of used entries in astTabAttr. pack and unpack reject values above 40 with
        /// TDR_ERR_REFER_SURPASS_COUNT.
        /// </summary>
        public byte bTabCnt;
        /// <summary>
        /// Capacity and count are separate. Entries beyond bTabCnt stay in the array with whatever
        /// values they last held.
        /// </summary>
        public OneBenefitTabAttr[] astTabAttr;
        /// <summary>
        /// Pre-fills all 40 slots with new instances, so the pack, unpack and load loops can call
        /// methods on any index below 40 without null checks.
        /// </summary>
        public BenefitTabAttrData()
        {
            astTabAttr = new OneBenefitTabAttr[40];
            for (int i = 0; i < 40; i++)
            {
                astTabAttr[i] = new OneBenefitTabAttr();
            }
        }
        /// <summary>
        /// No setup is done. The array is already built by the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            return tdr_error;
        }


        /// <summary>
        /// Same wrapper rules as the element class. On success buffer and usedSize reflect the
        /// whole record, including every nested tab entry.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf tempDestBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref tempDestBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = tempDestBuf.getBeginPtr();
                usedSize = tempDestBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Layout is one count byte followed by bTabCnt tab entries of 2 bytes each. For example,
        /// bTabCnt 3 produces 1 + 3 * 2 = 7 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > BenefitTabAttrData.CURRVERSION)
            {
                cutVer = BenefitTabAttrData.CURRVERSION;
            }

            if (BenefitTabAttrData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is written before it is range-checked. If the check below fails, the count
            // byte is already in destBuf, but the byte-array wrapper will not report it.
            tdr_error = destBuf.writeUInt8(this.bTabCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }

            // 40 is the fixed capacity used by the constructor and load. A count of 41 fails here
            // after one byte has been written.
            if (40 < this.bTabCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Guards against an astTabAttr that was replaced by a shorter array. Indexing past its
            // end in the loop would otherwise throw.
            if (this.astTabAttr.Length < this.bTabCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Each entry packs straight into the same destBuf with the same cutVer. Entries
            // therefore follow one another with no separators or per-entry length.
            for (int i1 = 0; i1 < this.bTabCnt; i1++)
            {
                tdr_error = this.astTabAttr[i1].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                {
                    return tdr_error;
                }
            }



            return tdr_error;
        }


        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the count byte and then exactly that many 2-byte entries, the reverse of pack. A
        /// count of 0 reads just the one byte.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {


            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > BenefitTabAttrData.CURRVERSION)
            {
                cutVer = BenefitTabAttrData.CURRVERSION;
            }

            if (BenefitTabAttrData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            tdr_error = srcBuf.readUInt8(ref this.bTabCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }

            // A count above 40 is rejected after being stored in bTabCnt. The object keeps that
            // out-of-range count when this error is returned.
            if (40 < this.bTabCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array is only ever grown, never shrunk. A shorter array is replaced by one sized
            // exactly to the count, with fresh entries. A longer array is kept, and its extra
            // entries keep their old values.
            if (this.astTabAttr.Length < this.bTabCnt)
            {
                this.astTabAttr = new OneBenefitTabAttr[this.bTabCnt];
                for (int i = 0; i < this.bTabCnt; i++)
                {
                    this.astTabAttr[i] = new OneBenefitTabAttr();
                }
            }
            // Entries are decoded in place into the existing objects. A failure part way leaves
            // earlier entries updated and later ones unchanged.
            for (int i1 = 0; i1 < this.bTabCnt; i1++)
            {
                tdr_error = this.astTabAttr[i1].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                {
                    return tdr_error;
                }
            }



            return tdr_error;
        }

        /// <summary>
        /// Byte-array form of load. usedSize is set whether or not loading succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref destBuf, cutVer);

            usedSize = destBuf.getUsedSize();
            return iRet;
        }


        /// <summary>
        /// Fixed-size layout: one count byte followed by all 40 entries, regardless of the count.
        /// It always consumes 1 + 40 * 2 = 81 bytes on success, unlike unpack, which for bTabCnt 3
        /// consumes 7.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();


            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > BenefitTabAttrData.CURRVERSION)
            {
                cutVer = BenefitTabAttrData.CURRVERSION;
            }

            if (BenefitTabAttrData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is stored as read and is not range-checked here. Values up to 255 are kept
            // in bTabCnt.
            tdr_error = srcBuf.readUInt8(ref this.bTabCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            // Ensures at least 40 slots exist before the fixed loop. An array left shorter by a
            // previous unpack is replaced with 40 fresh entries.
            if (this.astTabAttr.Length < 40)
            {
                this.astTabAttr = new OneBenefitTabAttr[40];
                for (int i = 0; i < 40; i++)
                {
                    this.astTabAttr[i] = new OneBenefitTabAttr();
                }
            }
            // Loops over all 40 slots, not bTabCnt, so entries past the count are also overwritten
            // from the stream.
            for (int i1 = 0; i1 < 40; i1++)
            {
                tdr_error = this.astTabAttr[i1].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                {
                    return tdr_error;
                }
            }



            return tdr_error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints the count, then for each used entry an index header line followed by the entry's
        /// own fields.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;


            tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTabCnt]", "{0:d}", this.bTabCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }

            // This check runs after the count line has been printed. An oversized count yields a
            // partial dump plus the error.
            if (40 < this.bTabCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i1 = 0; i1 < this.bTabCnt; i1++)
            {
                // Null slots are skipped silently rather than reported, so the index headers in
                // the output can have gaps.
                if (null == this.astTabAttr[i1])
                {
                    continue;
                }
                tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTabAttr]", i1, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                {
                    return tdr_error;
                }

                // A negative indent is passed through unchanged. Otherwise nested entries go one
                // level deeper; with indent 2, for example, the tab fields print at indent 3.
                if (0 > indent)
                {
                    tdr_error = this.astTabAttr[i1].visualize(ref destBuf, indent, separator);
                    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                    {
                        return tdr_error;
                    }
                }
                else
                {
                    tdr_error = this.astTabAttr[i1].visualize(ref destBuf, (indent + 1), separator);
                    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                    {
                        return tdr_error;
                    }
                }
            }



            return tdr_error;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// As in the element class, size info is unsupported. Every call returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and does not touch sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

    /// <summary>
    /// A sign-in entry made of a 4-byte signed iDay followed by a 1-byte bStatus. Each encoded node
    /// is 5 bytes with no version-dependent fields.
    /// </summary>
    public class SigninAwardNode : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Packed with writeInt32 and read with readInt32, so negative values round-trip as signed.
        /// </summary>
        public int iDay;
        public byte bStatus;
        public SigninAwardNode() { }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            return tdr_error;
        }


        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf tempDestBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref tempDestBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = tempDestBuf.getBeginPtr();
                usedSize = tempDestBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// Writes iDay and then bStatus. BeginnerSigninData calls this for each counted award,
        /// passing its own cutVer, which this class then clamps to its own CURRVERSION of 1.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > SigninAwardNode.CURRVERSION)
            {
                cutVer = SigninAwardNode.CURRVERSION;
            }

            if (SigninAwardNode.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The 4-byte iDay comes first. With too little space, the write fails and bStatus is
            // not attempted.
            tdr_error = destBuf.writeInt32(this.iDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            tdr_error = destBuf.writeUInt8(this.bStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            return tdr_error;
        }


        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads iDay then bStatus in pack order. Each field is overwritten only when its own read
        /// succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {


            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > SigninAwardNode.CURRVERSION)
            {
                cutVer = SigninAwardNode.CURRVERSION;
            }

            if (SigninAwardNode.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            tdr_error = srcBuf.readInt32(ref this.iDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            tdr_error = srcBuf.readUInt8(ref this.bStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            return tdr_error;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref destBuf, cutVer);

            usedSize = destBuf.getUsedSize();
            return iRet;
        }


        /// <summary>
        /// Same field reads as unpack, preceded by disableEndian on the shared read buffer. The
        /// parent load calls this for all 14 slots.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();


            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > SigninAwardNode.CURRVERSION)
            {
                cutVer = SigninAwardNode.CURRVERSION;
            }

            if (SigninAwardNode.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            tdr_error = srcBuf.readInt32(ref this.iDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            tdr_error = srcBuf.readUInt8(ref this.bStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            return tdr_error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Dumps iDay and bStatus as decimal at the caller's indent. The parent supplies the index
        /// header and the deeper indent.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;


            tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDay]", "{0:d}", this.iDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }

            tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatus]", "{0:d}", this.bStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            return tdr_error;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Not supported for this record. It returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

    /// <summary>
    /// Top-level sign-in record: a flag byte, two 4-byte ints, up to 14 SigninAwardNode entries,
    /// and two trailing bytes. The trailing bytes are present only in version 17 and above.
    /// </summary>
    public class BeginnerSigninData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// CURRVERSION 17 is the newest layout. Both trailing fields are tied to this same version,
        /// so they appear or disappear together.
        /// </summary>
        public static readonly uint CURRVERSION = 17;
        /// <summary>
        /// Minimum cutVer at which bShowPageCnt is written or read. Below it, unpack and load set
        /// the field to 0 instead of reading it.
        /// </summary>
        public static readonly uint VERSION_bShowPageCnt = 17;
        public static readonly uint VERSION_bDailyNotifyFlag = 17;
        public byte bEndFlag;
        public int iCurrDay;
        /// <summary>
        /// Count of used entries in astAward. It must lie in 0..14 for pack, unpack and visualize
        /// to succeed, while load does not check it.
        /// </summary>
        public int iAwardCnt;
        public SigninAwardNode[] astAward;
        public byte bShowPageCnt;
        public byte bDailyNotifyFlag;
        /// <summary>
        /// Allocates all 14 award slots with fresh nodes, so the loops in pack, unpack and load can
        /// use any index below 14 without null checks.
        /// </summary>
        public BeginnerSigninData()
        {
            astAward = new SigninAwardNode[14];
            for (int i = 0; i < 14; i++)
            {
                astAward[i] = new SigninAwardNode();
            }
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            return tdr_error;
        }


        /// <summary>
        /// Byte-array wrapper with the same checks as the other classes. The packed length depends
        /// on iAwardCnt and on the effective cutVer.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf tempDestBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref tempDestBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = tempDestBuf.getBeginPtr();
                usedSize = tempDestBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// At cutVer 17 with iAwardCnt 2, the output is 1 + 4 + 4 + 2 * 5 + 1 + 1 = 21 bytes. At
        /// cutVer 16 the two trailing bytes are omitted, giving 19 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > BeginnerSigninData.CURRVERSION)
            {
                cutVer = BeginnerSigninData.CURRVERSION;
            }

            if (BeginnerSigninData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            tdr_error = destBuf.writeUInt8(this.bEndFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            tdr_error = destBuf.writeInt32(this.iCurrDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            // As with the tab count, iAwardCnt is written before its range checks. A failed check
            // leaves those 9 header bytes already in destBuf.
            tdr_error = destBuf.writeInt32(this.iAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            // A negative count is rejected with its own error code, separate from the upper-bound
            // check that follows.
            if (0 > this.iAwardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // 14 matches the array size built by the constructor and used by load. A count of 15
            // fails here.
            if (14 < this.iAwardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Protects the loop from an astAward replaced by a shorter array, which would
            // otherwise throw an index error.
            if (this.astAward.Length < this.iAwardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int i1 = 0; i1 < this.iAwardCnt; i1++)
            {
                tdr_error = this.astAward[i1].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                {
                    return tdr_error;
                }
            }


            // Version gate: with cutVer 16 this byte is skipped entirely. The reader must then use
            // the same cutVer, or the field boundaries shift.
            if (cutVer >= BeginnerSigninData.VERSION_bShowPageCnt)
            {
                tdr_error = destBuf.writeUInt8(this.bShowPageCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                {
                    return tdr_error;
                }
            }

            if (cutVer >= BeginnerSigninData.VERSION_bDailyNotifyFlag)
            {
                tdr_error = destBuf.writeUInt8(this.bDailyNotifyFlag);
                if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                {
                    return tdr_error;
                }
            }

            return tdr_error;
        }


        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {

            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads fields in pack order. A cutVer below 17 must match how the bytes were packed,
        /// because unpack cannot tell from the data whether the trailing bytes are present.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {


            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > BeginnerSigninData.CURRVERSION)
            {
                cutVer = BeginnerSigninData.CURRVERSION;
            }

            if (BeginnerSigninData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            tdr_error = srcBuf.readUInt8(ref this.bEndFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            tdr_error = srcBuf.readInt32(ref this.iCurrDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            tdr_error = srcBuf.readInt32(ref this.iAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            // The count has already been stored in iAwardCnt when these checks fail. The object
            // keeps the invalid value alongside the error.
            if (0 > this.iAwardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (14 < this.iAwardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array only grows: a shorter array is replaced by exactly iAwardCnt fresh nodes.
            // Extra slots in a longer array keep their previous contents.
            if (this.astAward.Length < this.iAwardCnt)
            {
                this.astAward = new SigninAwardNode[this.iAwardCnt];
                for (int i = 0; i < this.iAwardCnt; i++)
                {
                    this.astAward[i] = new SigninAwardNode();
                }
            }
            // Each node consumes 5 bytes from the shared srcBuf. A failed node stops the loop,
            // leaving later nodes and the trailing fields unread.
            for (int i1 = 0; i1 < this.iAwardCnt; i1++)
            {
                tdr_error = this.astAward[i1].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                {
                    return tdr_error;
                }
            }


            if (cutVer >= BeginnerSigninData.VERSION_bShowPageCnt)
            {
                tdr_error = srcBuf.readUInt8(ref this.bShowPageCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                {
                    return tdr_error;
                }
            }
            else
            {
                this.bShowPageCnt = 0;
            }

            if (cutVer >= BeginnerSigninData.VERSION_bDailyNotifyFlag)
            {
                tdr_error = srcBuf.readUInt8(ref this.bDailyNotifyFlag);
                if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                {
                    return tdr_error;
                }
            }
            else
            {
                this.bDailyNotifyFlag = 0;
            }

            return tdr_error;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref destBuf, cutVer);

            usedSize = destBuf.getUsedSize();
            return iRet;
        }


        /// <summary>
        /// Fixed layout: 9 header bytes, all 14 nodes, and, at cutVer 17, two trailing bytes. This
        /// always consumes 1 + 4 + 4 + 14 * 5 + 2 = 81 bytes on success, independent of iAwardCnt.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();


            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || cutVer > BeginnerSigninData.CURRVERSION)
            {
                cutVer = BeginnerSigninData.CURRVERSION;
            }

            if (BeginnerSigninData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            tdr_error = srcBuf.readUInt8(ref this.bEndFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            tdr_error = srcBuf.readInt32(ref this.iCurrDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            // iAwardCnt is read and stored but not range-checked here. It does not control how
            // many nodes are loaded.
            tdr_error = srcBuf.readInt32(ref this.iAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            // Rebuilds the array at 14 entries if an earlier unpack left it shorter, so the fixed
            // loop below stays in bounds.
            if (this.astAward.Length < 14)
            {
                this.astAward = new SigninAwardNode[14];
                for (int i = 0; i < 14; i++)
                {
                    this.astAward[i] = new SigninAwardNode();
                }
            }
            // All 14 nodes are read, not just the counted ones, so unused slots are also
            // overwritten from the stream.
            for (int i1 = 0; i1 < 14; i1++)
            {
                tdr_error = this.astAward[i1].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                {
                    return tdr_error;
                }
            }


            // The same version gating as unpack applies. At cutVer below 17, both trailing fields
            // are set to 0 and no bytes are read for them.
            if (cutVer >= BeginnerSigninData.VERSION_bShowPageCnt)
            {
                tdr_error = srcBuf.readUInt8(ref this.bShowPageCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                {
                    return tdr_error;
                }
            }
            else
            {
                this.bShowPageCnt = 0;
            }

            if (cutVer >= BeginnerSigninData.VERSION_bDailyNotifyFlag)
            {
                tdr_error = srcBuf.readUInt8(ref this.bDailyNotifyFlag);
                if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                {
                    return tdr_error;
                }
            }
            else
            {
                this.bDailyNotifyFlag = 0;
            }

            return tdr_error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints the header fields, then each counted award under an index line, then both
        /// trailing bytes. The trailing bytes are printed whatever version the data came from.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;


            tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEndFlag]", "{0:d}", this.bEndFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }

            tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurrDay]", "{0:d}", this.iCurrDay);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }

            tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardCnt]", "{0:d}", this.iAwardCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }

            // The range checks run after the three header lines are printed. An invalid count ends
            // the dump there, with the error returned.
            if (0 > this.iAwardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (14 < this.iAwardCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i1 = 0; i1 < this.iAwardCnt; i1++)
            {
                if (null == this.astAward[i1])
                {
                    continue;
                }
                tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAward]", i1, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                {
                    return tdr_error;
                }

                // A negative indent is passed to nested nodes as-is. Otherwise they print one
                // level deeper than this record.
                if (0 > indent)
                {
                    tdr_error = this.astAward[i1].visualize(ref destBuf, indent, separator);
                    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                    {
                        return tdr_error;
                    }
                }
                else
                {
                    tdr_error = this.astAward[i1].visualize(ref destBuf, (indent + 1), separator);
                    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
                    {
                        return tdr_error;
                    }
                }
            }

            // Printed unconditionally, unlike pack, where this field depends on cutVer. Data
            // unpacked at an older version shows 0 here.
            tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bShowPageCnt]", "{0:d}", this.bShowPageCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }

            tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDailyNotifyFlag]", "{0:d}", this.bDailyNotifyFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
            {
                return tdr_error;
            }


            return tdr_error;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Unsupported like the nested records. It returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so the
        /// byte-array overload can return only that code or the invalid-buffer error.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
    
}
