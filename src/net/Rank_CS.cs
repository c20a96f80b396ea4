/*
 * Defines four message structures that each write themselves to a byte buffer, read themselves
 * back, and render themselves as indented text through the tsf4g_tdr_csharp buffer types. Every
 * class follows one pattern. A byte-array wrapper checks the parameters and wraps the array in a
 * TdrReadBuf, TdrWriteBuf or TdrVisualBuf. It then delegates to an overload that clamps the
 * version and handles the fields in declaration order, returning the first TdrError code that is
 * not TDR_NO_ERROR. The two list types carry a count followed by nested records, and hand each
 * record to that record's own pack, unpack, load or visualize with the same cutVer and buffer.
 */
using tsf4g_tdr_csharp;
using System;


namespace net
{
    /// <summary>
    /// A one-byte count followed by nested RankValue records, with room for ten. The count, not the
    /// array length, decides how many records pack, unpack and visualize handle, while load always
    /// reads ten.
    /// </summary>
    public class RankData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of valid entries at the front of astRankValueList. Pack, unpack and visualize
        /// refuse any value above 10.
        /// </summary>
        public byte bCnt;
        /// <summary>
        /// Element storage. Only the first bCnt slots take part in pack and unpack, and the
        /// remaining slots keep whatever they already held.
        /// </summary>
        public RankValue[] astRankValueList;

        /// <summary>
        /// Creates all ten elements up front, so pack and visualize can index any slot below a
        /// legal count without allocating first.
        /// </summary>
        public RankData()
        {
            this.astRankValueList = new RankValue[10];
            for (int i_astRankValueList = 0; i_astRankValueList < 10; ++i_astRankValueList)
            {
                this.astRankValueList[i_astRankValueList] = new RankValue();
            }
        }
        /// <summary>
        /// Both version constants are 1, so the clamping in each method turns any cutVer into 1.
        /// For example, 0 becomes 1, 7 becomes 1, and 1 stays 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does no initialisation and reports success. Element allocation happens in the
        /// constructor instead.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, and then packs through a
        /// writer limited to size bytes. The buffer and usedSize are written back only when packing
        /// succeeds, so after a failure usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Assigns the writer's begin pointer back through ref, so the caller's variable
                // refers to the array the writer ended up holding.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes the count byte and then bCnt nested records, returning the first error any write
        /// reports. For example, a bCnt of 3 produces the byte 3 followed by the encodings of slots
        /// 0, 1 and 2.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of zero means the current version, and any value newer than the current
            // version is lowered to it.
            if (0 == cutVer || RankData.CURRVERSION < cutVer)
            {
                cutVer = RankData.CURRVERSION;
            }
            if (RankData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt8(this.bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Refuses counts above the fixed capacity of ten.
            if (10 < this.bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array field is public and may have been replaced with a shorter array. This
            // check stops the loop below from indexing past its end.
            if (this.astRankValueList.Length < this.bCnt) 
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Each element packs with the already clamped cutVer, so the nested records use the
            // version chosen here.
            for (int i = 0; i < this.bCnt; i ++)
            {
                iRet = this.astRankValueList[i].pack(ref destBuf, cutVer);
            
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Applies the same parameter checks as pack. usedSize is assigned whether or not unpacking
        /// succeeds, so after an error it still reports how far the reader had advanced.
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
        /// Reads the count byte and then that many nested records, reusing existing element objects
        /// where the array is long enough.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Uses the same version clamp as pack, so both directions agree on the version the
            // nested records see.
            if (0 == cutVer || RankData.CURRVERSION < cutVer)
            {
                cutVer = RankData.CURRVERSION;
            }
            if (RankData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt8(ref this.bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A count above ten fails here, before any element is read.
            if (10 < this.bCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Replaces the array only when it is shorter than bCnt, and then sizes it to exactly
            // bCnt. A longer array is kept as is: with bCnt 3, slots 0 to 2 are overwritten and
            // slots 3 to 9 keep their earlier contents.
            if (this.astRankValueList.Length < this.bCnt)
            {
                this.astRankValueList = new RankValue[this.bCnt];
                for (int i_astRankValueList = 0; i_astRankValueList < this.bCnt; ++i_astRankValueList)
                {
                    this.astRankValueList[i_astRankValueList] = new RankValue();
                }
            }
            for (int i = 0; i < this.bCnt; i ++)
            {
                iRet = this.astRankValueList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
       }

        /// <summary>
        /// Applies the same checks and usedSize reporting as the unpack wrapper, but delegates to
        /// load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Differs from unpack in two ways. It calls disableEndian on the source first. It reads
        /// all ten element slots whatever the count says, so the input must hold a block of fixed
        /// size. bCnt is stored here but not range-checked.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || RankData.CURRVERSION < cutVer)
            {
                cutVer = RankData.CURRVERSION;
            }

            if (RankData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* load bCnt*/
            iRet = srcBuf.readUInt8(ref this.bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // The loop below indexes slots 0 to 9, so any array shorter than ten is replaced with
            // ten fresh elements before reading.
            if (this.astRankValueList.Length < 10)
            {
                this.astRankValueList = new RankValue[10];
                for (int i_astRankValueList = 0; i_astRankValueList < 10; ++i_astRankValueList)
                {
                    this.astRankValueList[i_astRankValueList] = new RankValue();
                }
            }
            for (int i = 0; i < 10; i++)
            {
                iRet = this.astRankValueList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }
        /// <summary>
        /// Renders into a fresh TdrVisualBuf and copies its text into buffer even when rendering
        /// stopped early. In that case buffer holds the partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints the count in hex, so 5 appears as 0x05. Then, for each of the first bCnt slots,
        /// it prints an indexed header and the element's own fields one indent level deeper.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                            "[bCnt]",
                                            "0x{0:x2}", this.bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Uses the same upper bound as pack. When this check fails, the count line has already
            // been printed.
            if (10 < this.bCnt)
                {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < this.bCnt; i++)
            {
                // Skips null slots silently, so fewer entries than bCnt may be printed.
                if (null == this.astRankValueList[i])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                            "[astRankValueList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed through unchanged rather than incremented. With
                // indent 2, by contrast, the nested fields print at 3.
                if (0 > indent) {
                    iRet = this.astRankValueList[i].visualize(ref destBuf, indent, separator);
                }
                else {
                    iRet = this.astRankValueList[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Checks only that the array is non-empty and at least size long. It then wraps the array
        /// and returns the overload's result unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref  sizeInfo);

            return iRet;
        }
        /// <summary>
        /// Reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the buffer or assigning sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// A request holding a single signed 32-bit field and nothing else, so every method touches
    /// that one value.
    /// </summary>
    public class CSReqGetRankDesc : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Written and read as a 32-bit signed integer, and printed in decimal.
        /// </summary>
        public Int32 iReserve;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does nothing beyond returning success; the field defaults to zero.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Uses the same wrapper logic as RankData.pack: parameter checks, a writer bounded by
        /// size, and write-back of buffer and usedSize only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Clamps cutVer the way every class here does, then writes iReserve. The result of that
        /// single write is the method's result.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CSReqGetRankDesc.CURRVERSION < cutVer)
            {
                cutVer = CSReqGetRankDesc.CURRVERSION;
            }
            if (CSReqGetRankDesc.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeInt32(this.iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// usedSize is set from the reader even when the read fails, as in the other unpack
        /// wrappers.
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
        /// Reads back the one field that pack writes. With a single version, the clamp has no
        /// effect on the layout.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CSReqGetRankDesc.CURRVERSION < cutVer)
            {
                cutVer = CSReqGetRankDesc.CURRVERSION;
            }
            if (CSReqGetRankDesc.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref this.iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
       }

        /// <summary>
        /// Same parameter checks as the unpack wrapper, but routed to load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Calls disableEndian before reading, which is the only difference from unpack; the field
        /// layout is identical.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CSReqGetRankDesc.CURRVERSION < cutVer)
            {
                cutVer = CSReqGetRankDesc.CURRVERSION;
            }

            if (CSReqGetRankDesc.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* load iReserve*/
            iRet = srcBuf.readInt32(ref this.iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Returns the rendered text through buffer whether or not rendering succeeded.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints iReserve in decimal under the label [iReserve]. There are no nested records.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                            "[iReserve]",
                                            "{0:d}", this.iReserve);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Checks lengths only, then forwards to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref  sizeInfo);

            return iRet;
        }
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }


    /// <summary>
    /// A 16-bit count followed by nested RankDesc records, with room for one hundred. The logic
    /// mirrors RankData, with a wider count and a larger capacity.
    /// </summary>
    public class CSResGetRankDesc : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Valid entries at the front of astRankDescList. Pack, unpack and visualize refuse values
        /// above 100, even though a UInt16 could hold up to 65535.
        /// </summary>
        public UInt16 nCnt;
        /// <summary>
        /// Storage for the records. Pack and unpack only encode or decode indices below nCnt.
        /// </summary>
        public RankDesc[] astRankDescList;

        /// <summary>
        /// Allocates all hundred elements, so any count up to 100 can be packed or visualized
        /// without further allocation.
        /// </summary>
        public CSResGetRankDesc()
        {
            this.astRankDescList = new RankDesc[100];
            for (int i_astRankDescList = 0; i_astRankDescList < 100; ++i_astRankDescList)
            {
                this.astRankDescList[i_astRankDescList] = new RankDesc();
            }
        }
        /// <summary>
        /// Both constants are 1, so every cutVer passed in is clamped to 1 before use.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Fills buffer and usedSize only when packing succeeds, as in the other pack wrappers.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes the two-byte count and then nCnt nested RankDesc encodings, stopping at the first
        /// failure. For example, with nCnt 2 the output is the count followed by slots 0 and 1.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CSResGetRankDesc.CURRVERSION < cutVer)
            {
                cutVer = CSResGetRankDesc.CURRVERSION;
            }
            if (CSResGetRankDesc.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = destBuf.writeUInt16(this.nCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The capacity here is 100, not the 10 used by RankData.
            if (100 < this.nCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Stops the loop from indexing past the end of a replacement array that is shorter
            // than the count.
            if (this.astRankDescList.Length < this.nCnt) 
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            for (int i = 0; i < this.nCnt; i ++)
            {
                iRet = this.astRankDescList[i].pack(ref destBuf, cutVer);
            
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// usedSize is assigned from the reader even after a failed unpack.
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
        /// Reads the count, checks its bound, grows the array only if needed, then decodes nCnt
        /// elements in order.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CSResGetRankDesc.CURRVERSION < cutVer)
            {
                cutVer = CSResGetRankDesc.CURRVERSION;
            }
            if (CSResGetRankDesc.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt16(ref this.nCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (100 < this.nCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // A new array gets exactly nCnt slots. A longer existing array is reused, and its
            // slots from nCnt onward keep their prior values.
            if (this.astRankDescList.Length < this.nCnt)
            {
                this.astRankDescList = new RankDesc[this.nCnt];
                for (int i_astRankDescList = 0; i_astRankDescList < this.nCnt; ++i_astRankDescList)
                {
                    this.astRankDescList[i_astRankDescList] = new RankDesc();
                }
            }
            for (int i = 0; i < this.nCnt; i ++)
            {
                iRet = this.astRankDescList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
       }

        /// <summary>
        /// Same checks as the unpack wrapper, but delegates to load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Calls disableEndian, then reads the count and all hundred records regardless of nCnt.
        /// The count is not bounded here.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CSResGetRankDesc.CURRVERSION < cutVer)
            {
                cutVer = CSResGetRankDesc.CURRVERSION;
            }

            if (CSResGetRankDesc.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* load nCnt*/
            iRet = srcBuf.readUInt16(ref this.nCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // Makes sure indices 0 to 99 exist before the reading loop, which has a fixed length.
            if (this.astRankDescList.Length < 100)
            {
                this.astRankDescList = new RankDesc[100];
                for (int i_astRankDescList = 0; i_astRankDescList < 100; ++i_astRankDescList)
                {
                    this.astRankDescList[i_astRankDescList] = new RankDesc();
                }
            }
            for (int i = 0; i < 100; i++)
            {
                iRet = this.astRankDescList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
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

        /// <summary>
        /// Unlike RankData, the count prints in decimal, so 12 appears as 12 rather than 0x0c. Each
        /// element then prints under an indexed header, one level deeper unless indent is negative.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                            "[nCnt]",
                                            "{0:d}", this.nCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A count above 100 stops rendering after the count line has been printed.
            if (100 < this.nCnt)
                {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < this.nCnt; i++)
            {
                // Skips null slots without printing anything for that index.
                if (null == this.astRankDescList[i])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                            "[astRankDescList]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is kept as is for nested records; otherwise the nested records
                // go one level deeper.
                if (0 > indent) {
                    iRet = this.astRankDescList[i].visualize(ref destBuf, indent, separator);
                }
                else {
                    iRet = this.astRankDescList[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }

        /// <summary>
        /// Rejects an empty array or an oversized size, then defers to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref  sizeInfo);

            return iRet;
        }
        /// <summary>
        /// Reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as passed in.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// A request with four scalar fields and no nested records. The fields are encoded in
    /// declaration order: an unsigned 32-bit value, then an 8-bit value, then two unsigned 16-bit
    /// values.
    /// </summary>
    public class CSReqGetRankData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public UInt32 dwRankType;
        public byte bRankScope;
        public UInt16 nStartIdx;
        public UInt16 nNum;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Returns success without setting any field, so all four start at zero.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Uses the same wrapper behaviour as the other pack methods. buffer and usedSize change
        /// only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes the four fields in a fixed order, and unpack and load read them back in that same
        /// order. Reordering any write here changes the encoded layout and breaks both readers.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CSReqGetRankData.CURRVERSION < cutVer)
            {
                cutVer = CSReqGetRankData.CURRVERSION;
            }
            if (CSReqGetRankData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // dwRankType is written first as an unsigned 32-bit value.
            iRet = destBuf.writeUInt32(this.dwRankType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // bRankScope is a single byte, placed between the 32-bit and 16-bit fields.
            iRet = destBuf.writeUInt8(this.bRankScope);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt16(this.nStartIdx);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = destBuf.writeUInt16(this.nNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
        }

        /// <summary>
        /// usedSize reports the reader's position even after a failed read.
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
        /// Reads the fields in the order pack writes them. A failure part way through leaves the
        /// earlier fields updated and the later ones unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CSReqGetRankData.CURRVERSION < cutVer)
            {
                cutVer = CSReqGetRankData.CURRVERSION;
            }
            if (CSReqGetRankData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref this.dwRankType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt8(ref this.bRankScope);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt16(ref this.nStartIdx);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            iRet = srcBuf.readUInt16(ref this.nNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            return iRet;
       }

        /// <summary>
        /// Same wrapper checks as unpack, routed to load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Calls disableEndian and then reads the same four fields in the same order as unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CSReqGetRankData.CURRVERSION < cutVer)
            {
                cutVer = CSReqGetRankData.CURRVERSION;
            }

            if (CSReqGetRankData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            /* load dwRankType*/
            iRet = srcBuf.readUInt32(ref this.dwRankType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* load bRankScope*/
            iRet = srcBuf.readUInt8(ref this.bRankScope);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* load nStartIdx*/
            iRet = srcBuf.readUInt16(ref this.nStartIdx);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            /* load nNum*/
            iRet = srcBuf.readUInt16(ref this.nNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Copies the rendered text into buffer even when an error cut rendering short.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints each field under its bracketed name. bRankScope prints as two-digit hex, and the
        /// other three print in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                            "[dwRankType]",
                                            "{0:d}", this.dwRankType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                            "[bRankScope]",
                                            "0x{0:x2}", this.bRankScope);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                            "[nStartIdx]",
                                            "{0:d}", this.nStartIdx);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
                                            "[nNum]",
                                            "{0:d}", this.nNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            return iRet;
        }

        /// <summary>
        /// Checks only the array length against size before deferring.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0)
                || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref  sizeInfo);

            return iRet;
        }
        /// <summary>
        /// Reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the buffer.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
