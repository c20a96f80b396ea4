/*
 * Holds a counted list of ItemDetail records, iNum followed by the entries in astItems, and
 * converts it to and from a binary buffer and readable text. pack and unpack write or read the
 * count and then only that many entries, while load reads the count and then always all
 * MAX_ITEMS_NUM_IN_DB entries. Every element call receives the clamped cut version, so the version
 * here also selects the layout of each ItemDetail. The constructor fills the array with empty
 * records; the reading paths grow it when it is too short but never shrink it.
 */
namespace net
{
    //   RoleItems
    
    public class RoleItems : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Preallocates every slot up to MAX_ITEMS_NUM_IN_DB with a fresh ItemDetail, so each slot
        /// holds an object before any unpack or load.
        /// </summary>
        public RoleItems()
        {
            astItems = new ItemDetail[(int)MACROS_DATABASE.MAX_ITEMS_NUM_IN_DB];
            for (int i=0; i<astItems.Length; ++i) {
                astItems[i] = new ItemDetail();
            }
        }
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// CURRVERSION 28 is the default cut version; for example, cutVer 0 or 40 becomes 28 while
        /// 12 stays 12, and that value reaches every ItemDetail call.
        /// </summary>
        public static readonly uint CURRVERSION = 28;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            return _error;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType _error = pack(ref destBuf, cutVer); 
            if (_error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return _error;
        } 

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is written before it is range-checked, so when a check below fails the
            // destination buffer already holds the count; the byte-array wrapper then leaves
            // usedSize unchanged.
            _error = destBuf.writeInt32(this.iNum);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }

            // Checks run in order: negative count, count above MAX_ITEMS_NUM_IN_DB, then an array
            // shorter than the count; for example, iNum 351 gives TDR_ERR_REFER_SURPASS_COUNT.
            if(0 > iNum) { 
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if((int)MACROS_DATABASE.MAX_ITEMS_NUM_IN_DB < iNum) { 
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if(astItems.Length < iNum) {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
           
            // Only the first iNum entries are packed; with iNum 3, astItems[3] onward are ignored
            // whatever they hold.
            for (int i = 0; i < this.iNum; ++i) 
            {
                _error = (this.astItems[i]).pack(ref destBuf, cutVer);
                if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                    return _error;
                }
            }
            return _error;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {  
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = unpack(ref srcBuf, cutVer); 
            usedSize = srcBuf.getUsedSize();

            return _error;
        } 

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            _error = srcBuf.readInt32(ref this.iNum);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }

            if(0 > iNum) { 
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if((int)MACROS_DATABASE.MAX_ITEMS_NUM_IN_DB < iNum) { 
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // A too-short array is replaced by one of exactly iNum fresh entries, dropping the old
            // contents; for example, length 10 and iNum 12 gives a new array of 12. A longer array
            // is kept, and slots past iNum keep their earlier values.
            if (astItems.Length < iNum) {
                astItems = new ItemDetail[iNum];

                for (int i=0; i<iNum; ++i) {
                    astItems[i] = new ItemDetail();
                }
            }
            for (int i = 0; i < this.iNum; ++i) 
            {
                _error = (this.astItems[i]).unpack(ref srcBuf, cutVer);
                if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                    return _error;
                }
            }
            return _error;
        }

        public TdrError.ErrorType load(ref byte[]buffer, int size, ref int usedSize, uint cutVer)
        {
            if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = load(ref srcBuf, cutVer); 
            usedSize = srcBuf.getUsedSize();

            return _error;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before the count is read, so the count and every entry are read after this
            // switch.
            srcBuf.disableEndian();

            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Unlike unpack, load does not range-check iNum; the count is stored as read and does
            // not control how many entries follow.
            _error = srcBuf.readInt32(ref this.iNum);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }

            // Ensures at least MAX_ITEMS_NUM_IN_DB slots so the fixed-length loop below can index
            // every one.
            if (astItems.Length < MACROS_DATABASE.MAX_ITEMS_NUM_IN_DB) {
                astItems = new ItemDetail[MACROS_DATABASE.MAX_ITEMS_NUM_IN_DB];

                for (int i=0; i<MACROS_DATABASE.MAX_ITEMS_NUM_IN_DB; ++i) {
                    astItems[i] = new ItemDetail();
                }
            }
            // Always loads 350 entries, so the loaded record has a fixed length no matter how many
            // entries are in use.
            for (int i = 0; i < MACROS_DATABASE.MAX_ITEMS_NUM_IN_DB; ++i) 
            {
                _error = (this.astItems[i]).load(ref srcBuf, cutVer);
                if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                    return _error;
                }
            }

            return _error;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType _error = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf(); 

            return _error;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNum]", "{0:d}", iNum);
            if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                return _error;
            }

            // The same count checks as pack guard the loop; the loop also expects astItems to hold
            // at least iNum entries.
            if(0 > iNum) { 
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if((int)MACROS_DATABASE.MAX_ITEMS_NUM_IN_DB < iNum) { 
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < this.iNum; ++i) 
            {
                // Null slots are skipped silently, so the printed list may have gaps in its index
                // numbers.
                if (astItems[i] == null) continue;

                _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItems]", i, true);
                if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                    return _error;
                }

                // A negative indent is passed through unchanged; otherwise each entry prints one
                // level deeper than the list header.
                if(0 > indent) {
                    _error = (this.astItems[i]).visualize(ref destBuf, indent, separator);
                } else {
                    _error = (this.astItems[i]).visualize(ref destBuf, indent + 1, separator);
                }
                if(_error != TdrError.ErrorType.TDR_NO_ERROR) {
                    return _error;
                }
            }
            return _error;
        }

        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 
        {
            if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo); 

            return _error;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size field is defined for this list, so the answer is always
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// iNum counts the entries in use; astItems may be longer, and only its first iNum slots
        /// are packed, unpacked or printed.
        /// </summary>
        public
        int iNum;
        public
        ItemDetail[] astItems;
    }
}
