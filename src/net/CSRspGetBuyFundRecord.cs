/*
 * Holds a reply listing up to 20 FamilyFundBuyRecord entries, with a uint16 count followed by the
 * records. pack and unpack treat the array as variable-length, handling only the first
 * wBuyRecordCnt entries and refusing counts above 20. load instead calls disableEndian, reads the
 * count and then loads all 20 slots. The array is created full in the constructor, may be replaced
 * by unpack or load, and each record's own pack, unpack, load or visualize is called with the same
 * cutVer or buffer, so the records' layout follows the count.
 */
namespace net
{
    public class CSRspGetBuyFundRecord : IPackable, IUnpackable, tsf4g_csharp_interface{
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Counts how many leading entries of astBuyRecord are in use; pack, unpack and visualize
        /// reject values above 20.
        /// </summary>
        public ushort wBuyRecordCnt;
        /// <summary>
        /// Set up with 20 non-null entries, so the indexing loops below do not hit null slots
        /// unless the array is replaced.
        /// </summary>
        public FamilyFundBuyRecord[] astBuyRecord;
        public CSRspGetBuyFundRecord (){
            // Filling every slot up front lets unpack and load reuse the records instead of
            // allocating them on each read.
            astBuyRecord = new FamilyFundBuyRecord[20];
            for ( int i = 0; i < 20; ++i){
                  astBuyRecord[i] = new FamilyFundBuyRecord();
            }    
        }

        /// <summary>
        /// Returns success only; the records were already built by the constructor.
        /// </summary>
        public TdrError.ErrorType construct(){
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
    
        /// <summary>
        /// Invalid arrays fail before writing. buffer and usedSize change only when the whole
        /// message, records included, packs without error.
        /// </summary>
        public TdrError.ErrorType pack( ref byte[] buffer,  int size ,ref int usedSize,  uint cutVer=0){
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0))){
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType ret = pack(ref hostBuf,cutVer);  
            if (TdrError.ErrorType.TDR_NO_ERROR == ret){
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return ret;
        }
    
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer = 0){	
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0 or anything above 1 becomes 1, and that value is passed on to every
            // record's pack.
            if ((0 == cutVer)||(CURRVERSION < cutVer)){
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            do
            {
                // The count is written before it is checked, so with 21 the two count bytes are
                // already in destBuf when TDR_ERR_REFER_SURPASS_COUNT is returned.
                ret = destBuf.writeUInt16(wBuyRecordCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {break;}
                if (20 < wBuyRecordCnt){
                    ret = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    break;
                }
                // Covers an array replaced by a shorter one: with a count of 5 and a 3-entry
                // array, nothing past the count is written and TDR_ERR_VAR_ARRAY_CONFLICT is
                // returned.
                if (astBuyRecord.Length < wBuyRecordCnt){
                    ret = TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                	break;}
                // Only entries 0 to count-1 are written; with a count of 3, records 0, 1 and 2
                // follow the header and slots 3 to 19 are skipped.
                for (int iwBuyRecordCnt = 0; iwBuyRecordCnt < wBuyRecordCnt; ++iwBuyRecordCnt )
                {
                    ret = astBuyRecord[iwBuyRecordCnt].pack( ref destBuf, cutVer);
                    // This break leaves only the for loop, but the do/while(false) ends right
                    // after it, so the record's error code is returned.
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {break;}
                }
            }while(false);
            return ret;  
        }
    
        /// <summary>
        /// usedSize is set after the read even on failure, for example after a count above 20 is
        /// rejected.
        /// </summary>
        public TdrError.ErrorType unpack( ref byte[] buffer, int size ,ref int usedSize, uint cutVer = 0) {
            if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0))){
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref hostBuf,cutVer);
            usedSize = hostBuf.getUsedSize();
            return ret;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer = 0) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer)||(CURRVERSION < cutVer)){
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION){
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            do
            {
                // The count is stored before its check, so after a rejected value of 25 the field
                // still holds 25.
                ret = srcBuf.readUInt16(ref wBuyRecordCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {break;}
                if (20 < wBuyRecordCnt){
                    ret = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    break;
                }
                // Grows the array to exactly the count read, dropping the old records. This does
                // not happen after construction because the count is capped at 20, which matches
                // the initial length.
                if (astBuyRecord.Length < wBuyRecordCnt){
                    astBuyRecord = new FamilyFundBuyRecord[wBuyRecordCnt];
                    for (int cur_i = 0; cur_i< wBuyRecordCnt; ++cur_i){
                            astBuyRecord[cur_i] = new FamilyFundBuyRecord();
                    }}
                // Slots past the count are not touched, so they keep whatever an earlier unpack or
                // caller left in them.
                for (int iwBuyRecordCnt = 0; iwBuyRecordCnt < wBuyRecordCnt; ++iwBuyRecordCnt )
                {
                    ret = astBuyRecord[iwBuyRecordCnt].unpack( ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    {break;}
                }
            }while(false);
            return ret;
        }
    
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer = 0)
        {
            // disableEndian is set on the caller's buffer before the version check, so it stays
            // set even if load returns early.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            do
            {
                // Unlike unpack, the count is not checked or used to limit the loop below; it is
                // stored as read.
                ret = srcBuf.readUInt16(ref wBuyRecordCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                { break; }
                // Makes sure all 20 slots exist, because load always reads a full set of 20
                // records.
                if (astBuyRecord.Length < 20)
                {
                    astBuyRecord = new FamilyFundBuyRecord[20];
                    for (int cur_i = 0; cur_i < 20; ++cur_i)
                    {
                        astBuyRecord[cur_i] = new FamilyFundBuyRecord();
                    }
                }
                // Reads 20 records whatever the count says: data with a count of 3 still consumes
                // 20 records from srcBuf.
                for (int iwBuyRecordCnt = 0; iwBuyRecordCnt < 20; ++iwBuyRecordCnt)
                {
                    ret = astBuyRecord[iwBuyRecordCnt].load(ref srcBuf, cutVer);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    { break; }
                }
            } while (false);
            return ret;
        }

        /// <summary>
        /// A fresh TdrVisualBuf collects the text, and buffer gets it even if a record fails to
        /// print.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer, int indent = 0, char separator = ',') {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent = 0, char separator = ',') {	
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            do
            {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wBuyRecordCnt]","{0:d}",wBuyRecordCnt);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                    break; 
                // Checked after the count line is printed, so the text ends with the count when
                // the value is above 20.
                if (20 < wBuyRecordCnt){
                    ret = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    break;
                }
                for (int iastBuyRecord = 0; iastBuyRecord < wBuyRecordCnt; ++iastBuyRecord){
                    // Null entries are skipped without a header line, so the printed indices can
                    // have gaps.
                    if (null == astBuyRecord[iastBuyRecord])
                        continue;
                    // Prints the "[astBuyRecord]" label with the entry's index before the record's
                    // own fields.
                    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astBuyRecord]", iastBuyRecord, true);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        break;
                    // A negative indent is passed to the record unchanged; otherwise nested
                    // records are indented one level deeper.
                    if(indent < 0)
                        ret = astBuyRecord[iastBuyRecord].visualize(ref destBuf, indent, separator);
                    else
                        ret = astBuyRecord[iastBuyRecord].visualize(ref destBuf, indent + 1, separator);
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        break;
                }
            }while (false);
            return ret;
        }

        /// <summary>
        /// Checks the array's length and size, then returns whatever the overload below reports.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(hostBuf, ref sizeInfo);
            return ret;
        }
        /// <summary>
        /// Always TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never filled in, even though the count
        /// field sits at the front of the data.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }   
}
