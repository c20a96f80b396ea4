
/*
 * Serializes answer-question award messages to and from byte buffers through the TDR read and
 * write buffer types. AnswerAwardInfo holds up to two money entries, an experience value and up to
 * three item entries. CSResAnswerQuestion and CSNotifyAwardInfo each embed two of these awards;
 * pack and unpack write and read the second one only when the bExtraAwardExist byte equals 1. Each
 * class offers pack and unpack for a count-driven layout, load for a fixed layout that reads every
 * array slot and both awards, and visualize for a text dump. The byte-array overloads wrap the
 * array in a buffer object and delegate to the buffer overloads, which recurse into nested members
 * in field order. The field order in pack must match unpack exactly, because the stream carries
 * only raw values one after another.
 */
namespace net
{
    /// <summary>
    /// One award: money entries counted by bAwardMoneyTypeNum, an experience total, and item
    /// entries counted by bAwardItemTypeNum. Each count is written on the wire ahead of its array,
    /// and pack, unpack and visualize reject a money count above 2 or an item count above 3.
    /// </summary>
    public class AnswerAwardInfo : IPackable, IUnpackable, tsf4g_csharp_interface   
    { 
        /// <summary>
        /// Number of leading astAwardMoney entries that pack writes and unpack reads; the accepted
        /// range is 0 to 2.
        /// </summary>
        public byte  bAwardMoneyTypeNum; 
        /// <summary>
        /// Only the first bAwardMoneyTypeNum entries are serialized by pack and unpack, while load
        /// always fills two slots.
        /// </summary>
        public AnswerAwardMoney[] astAwardMoney; 
        public ulong  ullAwardExp; 
        /// <summary>
        /// Number of leading astAwardItem entries that pack writes and unpack reads; the accepted
        /// range is 0 to 3.
        /// </summary>
        public byte  bAwardItemTypeNum; 
        public AnswerAwardItem[] astAwardItem; 
 
        /// <summary>
        /// Bounds for cutVer. With both set to 1, every cutVer that passes the clamp in pack,
        /// unpack or load ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
 
        /// <summary>
        /// Fills both arrays up to their caps of 2 and 3 with fresh entries, so pack and load can
        /// index every slot up to the cap. The counts start at 0, so a fresh instance packs to 10
        /// bytes: the money count, the 8-byte experience and the item count.
        /// </summary>
        public AnswerAwardInfo()
        {
            this.astAwardMoney = new AnswerAwardMoney[2];
            for(int i=0;i<2;i++)
            {
                this.astAwardMoney[i] = new AnswerAwardMoney();
            }
            this.astAwardItem = new AnswerAwardItem[3];
            for(int i=0;i<3;i++)
            {
                this.astAwardItem[i] = new AnswerAwardItem();
            }
        }
 
        /// <summary>
        /// Does no initialization and reports success; the constructor has already allocated the
        /// arrays.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
 
        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array, then wraps the first
        /// size bytes in a TdrWriteBuf. Only on success does it assign buffer from getBeginPtr and
        /// set usedSize; on failure usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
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
        /// Writes the fields in declaration order: money count, that many money entries, the 8-byte
        /// experience, the item count, then that many item entries. For example, one money entry
        /// and no items take 1 + one AnswerAwardMoney + 8 + 1 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
            // A cutVer of 0 means the current version, and values above CURRVERSION are lowered to
            // it. So 0, 1 and 7 all become 1 here, and that value is passed into every nested
            // pack.
            if(cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
 
            // Rejects only a cutVer below BASEVERSION; with both constants at 1, the clamp above
            // always yields 1.
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count byte is written before it is validated. If either check below fails,
            // destBuf has already advanced by one byte, and the byte-array overload then leaves
            // usedSize unset.
            ret = destBuf.writeUInt8(this.bAwardMoneyTypeNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            // Caps the money count at the fixed capacity of 2. For example, a count of 3 returns
            // TDR_ERR_REFER_SURPASS_COUNT before any entry is packed.
            if (2 < this.bAwardMoneyTypeNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
 
            // Catches an astAwardMoney array that has been replaced with one shorter than the
            // count, for example length 1 with a count of 2, instead of indexing past its end.
            if (this.astAwardMoney.Length < this.bAwardMoneyTypeNum )
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
 
            // Each entry packs itself into the same destBuf with the same cutVer. The first
            // failure ends the loop and is returned as it is.
            for (int i = 0 ; i < this.bAwardMoneyTypeNum ; ++i)
            {
                ret = this.astAwardMoney[i].pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            // The experience is a fixed 8-byte unsigned value between the two arrays, so its
            // offset depends on how many money entries come before it.
            ret = destBuf.writeUInt64(this.ullAwardExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            ret = destBuf.writeUInt8(this.bAwardItemTypeNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            // Same two checks as for the money array, with the item cap of 3; a count of 4 fails
            // here.
            if (3 < this.bAwardItemTypeNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
 
            if (this.astAwardItem.Length < this.bAwardItemTypeNum )
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
 
            for (int i = 0 ; i < (int)this.bAwardItemTypeNum ; ++i)
            {
                ret = this.astAwardItem[i].pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            return ret;
        }
 
        /// <summary>
        /// Unlike pack, this sets usedSize whether or not decoding succeeded. After a failure it
        /// tells how many bytes were consumed before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
 
        /// <summary>
        /// Reads the layout that pack writes and checks each count as soon as it is read. Fields
        /// read before a failure stay overwritten, so a failed call can leave the object partly
        /// updated.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
            if(cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
 
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt8(ref this.bAwardMoneyTypeNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            // A count above 2 is rejected before any entry is read, and bAwardMoneyTypeNum is left
            // holding the out-of-range value.
            if (2 < this.bAwardMoneyTypeNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
 
            
            // Replaces the array only when it is shorter than the count, sizing it to exactly the
            // count. Otherwise the existing entries are reused, and slots at or beyond the count
            // keep whatever they held before.
            if (this.astAwardMoney.Length < this.bAwardMoneyTypeNum)
            {
                this.astAwardMoney = new AnswerAwardMoney[this.bAwardMoneyTypeNum];
                for(int i=0;i<this.bAwardMoneyTypeNum;i++)
                {
                    this.astAwardMoney[i] = new AnswerAwardMoney();
                }
            }
            // Each entry consumes its own bytes from srcBuf, so after the last one the cursor sits
            // on the experience field.
            for (int i = 0 ; i < this.bAwardMoneyTypeNum ; ++i)
            {
                ret = this.astAwardMoney[i].unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            ret = srcBuf.readUInt64(ref this.ullAwardExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            ret = srcBuf.readUInt8(ref this.bAwardItemTypeNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            // Same cap as pack for the item count; the count byte has already been consumed and
            // stored when this fails.
            if (3 < this.bAwardItemTypeNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
 
            
            // Same reuse-or-replace rule as for the money array, applied to astAwardItem with the
            // item count.
            if (this.astAwardItem.Length < this.bAwardItemTypeNum)
            {
                this.astAwardItem = new AnswerAwardItem[this.bAwardItemTypeNum];
                for(int i=0;i<this.bAwardItemTypeNum;i++)
                {
                    this.astAwardItem[i] = new AnswerAwardItem();
                }
            }
            for (int i = 0 ; i < (int)this.bAwardItemTypeNum ; ++i)
            {
                ret = this.astAwardItem[i].unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            return ret;
        }
 
        /// <summary>
        /// Same buffer validation and usedSize reporting as the unpack overload, but decodes the
        /// fixed layout that load reads.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
 
        /// <summary>
        /// Reads a fixed-size layout. The counts are read but not range-checked, and exactly two
        /// money entries and three item entries are always loaded, whatever the counts say. The
        /// byte length is 1 + two money entries + 8 + 1 + three item entries, independent of the
        /// counts.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Turns off endian handling on srcBuf before any read, so the counts and experience
            // below are read under that setting.
            srcBuf.disableEndian(); 
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
            if(cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
 
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt8(ref this.bAwardMoneyTypeNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            // Makes sure two slots exist, because the loop below loads both whatever
            // bAwardMoneyTypeNum holds.
            if (this.astAwardMoney.Length < 2)
            {
                this.astAwardMoney = new AnswerAwardMoney[2];
                for(int i=0;i<2;i++)
                {
                    this.astAwardMoney[i] = new AnswerAwardMoney();
                }
            }
            // Always loads two money records. A count of 0 still consumes both records from
            // srcBuf.
            for (int i = 0 ; i < 2 ; ++i)
            {
                ret = this.astAwardMoney[i].load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            ret = srcBuf.readUInt64(ref this.ullAwardExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            ret = srcBuf.readUInt8(ref this.bAwardItemTypeNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            // Makes sure three slots exist for the fixed item loop below.
            if (this.astAwardItem.Length < 3)
            {
                this.astAwardItem = new AnswerAwardItem[3];
                for(int i=0;i<3;i++)
                {
                    this.astAwardItem[i] = new AnswerAwardItem();
                }
            }
            // Loads all three item slots. A count of 1 still consumes three item records from
            // srcBuf.
            for (int i = 0 ; i < 3 ; ++i)
            {
                ret = this.astAwardItem[i].load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            return ret;
        }
 
        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and returns its contents. buffer is assigned
        /// even when an error stopped the dump partway, so it can hold a partial dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
 
        /// <summary>
        /// Prints each field with its bracketed name in wire order and descends into array entries
        /// one indent level deeper. Only entries below the counts are printed.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardMoneyTypeNum]", "{0:d}", this.bAwardMoneyTypeNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            // The count was printed before this check, so an out-of-range value appears in the
            // output just before the error is returned.
            if (2 < this.bAwardMoneyTypeNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            
            for (int i = 0 ; i < this.bAwardMoneyTypeNum; ++i)
            {
                // Null slots are skipped without output, but i still advances, so the printed
                // indexes can have gaps.
                if (null == this.astAwardMoney[i]) continue;
                
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardMoney]", i, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
                // A negative indent is passed on unchanged rather than increased, so nested
                // entries print at the same negative indent. Otherwise each level adds 1; for
                // example, indent 0 prints the entries at indent 1.
                if (0 > indent)
                {
                    ret = this.astAwardMoney[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.astAwardMoney[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullAwardExp]", "{0:d}", this.ullAwardExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardItemTypeNum]", "{0:d}", this.bAwardItemTypeNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            // Same bound as pack for the item count, checked after the count has been printed.
            if (3 < this.bAwardItemTypeNum)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            
            for (int i = 0 ; i < (int)this.bAwardItemTypeNum; ++i)
            {
                if (null == this.astAwardItem[i]) continue;
                
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardItem]", i, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
                if (0 > indent)
                {
                    ret = this.astAwardItem[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.astAwardItem[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            return ret;
        }
 
        /// <summary>
        /// Checks the buffer bounds, wraps the buffer, and returns whatever the overload below
        /// returns.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
 
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and leaves sizeInfo
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
 
    }
 
    /// <summary>
    /// Reply to one answered question: the question number, a result byte, running totals of
    /// questions and right answers, the award for this answer, an optional extra award gated by
    /// bExtraAwardExist, and a score.
    /// </summary>
    public class CSResAnswerQuestion : IPackable, IUnpackable, tsf4g_csharp_interface   
    { 
        public int  iQuestionNo; 
        public byte  bResult; 
        public int  iTotalQuestionNum; 
        public int  iRightQuestionNum; 
        public AnswerAwardInfo stSingleAward; 
        /// <summary>
        /// Only the value 1 makes pack, unpack and visualize include stExtraAward; 0, 2 or any
        /// other value leaves it out. load reads this byte but always loads the award.
        /// </summary>
        public byte  bExtraAwardExist; 
        public AnswerAwardInfo stExtraAward; 
        public int  iScore; 
 
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
 
        /// <summary>
        /// Both awards are allocated here, so stExtraAward exists even when bExtraAwardExist is 0,
        /// and load can fill it without a check.
        /// </summary>
        public CSResAnswerQuestion()
        {
            this.stSingleAward = new AnswerAwardInfo();
            this.stExtraAward = new AnswerAwardInfo();
        }
 
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
 
        /// <summary>
        /// Same wrapper rules as AnswerAwardInfo.pack: it validates the buffer, and sets buffer and
        /// usedSize only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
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
        /// Writes a 4-byte question number, a 1-byte result, two 4-byte totals, the nested award,
        /// the flag byte, the extra award only when the flag is 1, and then a 4-byte score. With
        /// both awards empty and the flag at 0 this is 4+1+4+4+10+1+4 = 28 bytes; with the flag at
        /// 1 it is 38.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
            if(cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
 
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeInt32(this.iQuestionNo);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            ret = destBuf.writeUInt8(this.bResult);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            ret = destBuf.writeInt32(this.iTotalQuestionNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            ret = destBuf.writeInt32(this.iRightQuestionNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            // The nested award packs into the same destBuf with this cutVer. Its variable length
            // shifts the offset of every field after it.
            ret = this.stSingleAward.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
 
            ret = destBuf.writeUInt8(this.bExtraAwardExist);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
 
            // The test is for exactly 1, so pack and unpack must see the same flag value for the
            // trailing iScore to line up.
            if (this.bExtraAwardExist == 1)
            {
                ret = this.stExtraAward.pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
 
            ret = destBuf.writeInt32(this.iScore);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            return ret;
        }
 
        /// <summary>
        /// Validates the buffer like pack, but always reports usedSize, including after a failed
        /// decode.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
 
        /// <summary>
        /// Reads the same fields in the same order as pack. When the flag read from the stream is
        /// not 1, the extra award is skipped and stExtraAward keeps its previous contents.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
            if(cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
 
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iQuestionNo);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            ret = srcBuf.readUInt8(ref this.bResult);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            ret = srcBuf.readInt32(ref this.iTotalQuestionNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            ret = srcBuf.readInt32(ref this.iRightQuestionNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            // Decodes the nested award from the same srcBuf. Its counts decide how many bytes it
            // consumes before the flag byte.
            ret = this.stSingleAward.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
 
            ret = srcBuf.readUInt8(ref this.bExtraAwardExist);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
 
            if (this.bExtraAwardExist == 1)
            {
                ret = this.stExtraAward.unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
 
            ret = srcBuf.readInt32(ref this.iScore);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            return ret;
        }
 
        /// <summary>
        /// Same validation and usedSize reporting as unpack, for the fixed load layout.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
 
        /// <summary>
        /// Fixed layout: the flag is read, but stExtraAward is then loaded anyway. A load stream
        /// therefore always carries both awards at their fixed size, unlike the layout pack writes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian(); 
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
            if(cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
 
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iQuestionNo);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            ret = srcBuf.readUInt8(ref this.bResult);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            ret = srcBuf.readInt32(ref this.iTotalQuestionNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            ret = srcBuf.readInt32(ref this.iRightQuestionNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = this.stSingleAward.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
 
            ret = srcBuf.readUInt8(ref this.bExtraAwardExist);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
 
            // Runs for every flag value; the byte read just above only updates bExtraAwardExist.
            ret = this.stExtraAward.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
 
            ret = srcBuf.readInt32(ref this.iScore);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            return ret;
        }
 
        /// <summary>
        /// Returns the dump text, which may be partial if a nested visualize failed.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
 
        /// <summary>
        /// Dumps the fields in wire order. Each nested award gets a header line, printed by
        /// printVariable with its name and true, and then its own fields one indent deeper.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQuestionNo]", "{0:d}", this.iQuestionNo);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", this.bResult);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalQuestionNum]", "{0:d}", this.iTotalQuestionNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRightQuestionNum]", "{0:d}", this.iRightQuestionNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSingleAward]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            // As in AnswerAwardInfo, a negative indent is passed on unchanged, and a non-negative
            // one is raised by 1 for the nested award.
            if (0 > indent)
            {
                ret = this.stSingleAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = this.stSingleAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bExtraAwardExist]", "{0:d}", this.bExtraAwardExist);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            // Prints the extra award only when the flag is 1, the same rule pack uses.
            if (this.bExtraAwardExist == 1)
            {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stExtraAward]", true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
                if (0 > indent)
                {
                    ret = this.stExtraAward.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.stExtraAward.visualize(ref destBuf, indent + 1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScore]", "{0:d}", this.iScore);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            return ret;
        }
 
        /// <summary>
        /// Checks the buffer bounds and returns the result of the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
 
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and leaves sizeInfo
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
 
    }
 
    /// <summary>
    /// Summary notification: the totals of questions and right answers, the accumulated single
    /// award, an optional accumulated extra award gated by bExtraAwardExist, and the total score.
    /// It follows the same layout rules as CSResAnswerQuestion, without the question number and
    /// result.
    /// </summary>
    public class CSNotifyAwardInfo : IPackable, IUnpackable, tsf4g_csharp_interface   
    { 
        public int  iTotalQuestionNum; 
        public int  iRightQuestionNum; 
        public AnswerAwardInfo stTotalSingleAward; 
        /// <summary>
        /// Only the value 1 includes stTotalExtraAward in pack, unpack and visualize; load always
        /// reads that award.
        /// </summary>
        public byte  bExtraAwardExist; 
        public AnswerAwardInfo stTotalExtraAward; 
        public int  iTotalScore; 
 
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
 
        /// <summary>
        /// Both awards exist from construction, so load can fill stTotalExtraAward whatever the
        /// flag says.
        /// </summary>
        public CSNotifyAwardInfo()
        {
            this.stTotalSingleAward = new AnswerAwardInfo();
            this.stTotalExtraAward = new AnswerAwardInfo();
        }
 
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
 
        /// <summary>
        /// Sets buffer and usedSize only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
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
        /// Writes two 4-byte totals, the nested award, the flag, the extra award only when the flag
        /// is 1, and the 4-byte total score. With empty awards and the flag at 0 this is 4+4+10+1+4
        /// = 23 bytes; a flag of 1 adds the 10-byte empty extra award, for 33.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
            if(cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
 
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeInt32(this.iTotalQuestionNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            ret = destBuf.writeInt32(this.iRightQuestionNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = this.stTotalSingleAward.pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
 
            ret = destBuf.writeUInt8(this.bExtraAwardExist);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
 
            // Exact match on 1; any other flag value omits the extra award from the stream.
            if (this.bExtraAwardExist == 1)
            {
                ret = this.stTotalExtraAward.pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
 
            ret = destBuf.writeInt32(this.iTotalScore);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            return ret;
        }
 
        /// <summary>
        /// usedSize is set even if decoding fails, so it shows how far the read got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
 
        /// <summary>
        /// Reads the pack layout in the same order. When the flag is not 1, stTotalExtraAward is
        /// not touched and keeps its earlier values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
            if(cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
 
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iTotalQuestionNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            ret = srcBuf.readInt32(ref this.iRightQuestionNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = this.stTotalSingleAward.unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
 
            ret = srcBuf.readUInt8(ref this.bExtraAwardExist);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
 
            if (this.bExtraAwardExist == 1)
            {
                ret = this.stTotalExtraAward.unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
 
            ret = srcBuf.readInt32(ref this.iTotalScore);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            return ret;
        }
 
        /// <summary>
        /// Same checks and usedSize reporting as unpack, for the fixed load layout.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
 
        /// <summary>
        /// Fixed layout, like CSResAnswerQuestion.load: the flag is read, but both awards are
        /// always loaded at their fixed size.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian(); 
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
            if(cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
 
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref this.iTotalQuestionNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            ret = srcBuf.readInt32(ref this.iRightQuestionNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = this.stTotalSingleAward.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
 
            ret = srcBuf.readUInt8(ref this.bExtraAwardExist);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
 
            // Runs whatever value the flag byte just read holds.
            ret = this.stTotalExtraAward.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
 
            ret = srcBuf.readInt32(ref this.iTotalScore);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            
            return ret;
        }
 
        /// <summary>
        /// Returns the dump text even when the dump stopped early on an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
 
        /// <summary>
        /// Dumps the fields in wire order, with the nested awards one indent level deeper unless
        /// indent is negative.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalQuestionNum]", "{0:d}", this.iTotalQuestionNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRightQuestionNum]", "{0:d}", this.iRightQuestionNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTotalSingleAward]", true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            if (0 > indent)
            {
                ret = this.stTotalSingleAward.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = this.stTotalSingleAward.visualize(ref destBuf, indent + 1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bExtraAwardExist]", "{0:d}", this.bExtraAwardExist);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            // The extra award is printed only for a flag of 1, matching the pack layout.
            if (this.bExtraAwardExist == 1)
            {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTotalExtraAward]", true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
                if (0 > indent)
                {
                    ret = this.stTotalExtraAward.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.stTotalExtraAward.visualize(ref destBuf, indent + 1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalScore]", "{0:d}", this.iTotalScore);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                return ret;
            return ret;
        }
 
        /// <summary>
        /// Checks the buffer bounds and returns the result of the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
 
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, and leaves sizeInfo
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
 
    }
}
