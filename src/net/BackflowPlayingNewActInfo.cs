/*
 * Serializes an activity list. BackflowPlayingNewItem holds three zero-terminated byte strings,
 * two 48-byte names and a 512-byte URL, and BackflowPlayingNewActInfo holds a one-byte item count
 * plus a fixed array of three items. The container's pack and unpack write or read the count and
 * then call the same method on each of the first bItemCnt items, so items lie back to back in list
 * order. Each string is framed by a 4-byte length prefix in the packed form, while load reads
 * fixed-width blocks and always reads all three items whatever the count. The byte[] overloads
 * only wrap the buffer and delegate.
 */
namespace net
{
    /// <summary>
    /// Carries three strings whose packed form is, for each in declaration order, a 4-byte byte
    /// count followed by that many bytes ending in a zero.
    /// </summary>
    public class BackflowPlayingNewItem: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public BackflowPlayingNewItem()
        {
            // Arrays start at full capacity so load fills them in place and unpack only
            // reallocates for a prefix longer than the current array.
            szPicName = new byte[(int)BackflowPlayingNewItem.LENGTH_szPicName];
            szPicSetName = new byte[(int)BackflowPlayingNewItem.LENGTH_szPicSetName];
            szUrl = new byte[(int)BackflowPlayingNewItem.LENGTH_szUrl];
        }
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        /// <summary>
        /// Capacities include the terminator: at most 47 content bytes for each name and 511 for
        /// the URL.
        /// </summary>
        public static readonly uint LENGTH_szPicName = 48U;
        public static readonly uint LENGTH_szPicSetName = 48U;
        public static readonly uint LENGTH_szUrl = 512U;
        public byte[] szPicName;
        public byte[] szPicSetName;
        public byte[] szUrl;
    
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    
            return _error;
        
        }
    
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);       
            
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            // On failure the caller's buffer and usedSize are left unchanged; on success usedSize
            // is the byte count written.
            if(ret == TdrError.ErrorType.TDR_NO_ERROR)
            {            
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
        
            return ret;
    
        }
    
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Version 0 and anything above CURRVERSION collapse to CURRVERSION, e.g. cutVer 7
            // packs as version 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            	cutVer = CURRVERSION;
            
            if (BASEVERSION > cutVer)
        	    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
               
            // The prefix slot is reserved first and backfilled at the saved position once the
            // string and its terminator are written, so the stored count is the content length
            // plus one.
            int iPackageLenPos_szPicName = destBuf.getUsedSize();  
            _error = destBuf.reserve(sizeof(uint));
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            int iBeginPos_szPicName = destBuf.getUsedSize();  
            int iCopyLen_szPicName = TdrTypeUtil.cstrlen(szPicName);
            // 47 is the longest name that leaves room for its terminator within 48 bytes.
            if (iCopyLen_szPicName >= 48) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(szPicName, iCopyLen_szPicName);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            _error = destBuf.writeUInt8(0);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            
            // Example: szPicName "a" stores 2 in its prefix and takes 6 bytes in total.
            uint unPackageLen_szPicName = (uint)(destBuf.getUsedSize() - iBeginPos_szPicName);
            _error = destBuf.writeUInt32(unPackageLen_szPicName, iPackageLenPos_szPicName);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
    
            // Each field restarts the reserve-write-backfill sequence from the current position,
            // so the three fields follow each other directly. For "a", "" and "xy" the item packs
            // to 6 + 5 + 7 = 18 bytes.
            int iPackageLenPos_szPicSetName = destBuf.getUsedSize();  
            _error = destBuf.reserve(sizeof(uint));
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            int iBeginPos_szPicSetName = destBuf.getUsedSize();  
            int iCopyLen_szPicSetName = TdrTypeUtil.cstrlen(szPicSetName);
            if (iCopyLen_szPicSetName >= 48) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(szPicSetName, iCopyLen_szPicSetName);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            _error = destBuf.writeUInt8(0);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            
            uint unPackageLen_szPicSetName = (uint)(destBuf.getUsedSize() - iBeginPos_szPicSetName);
            _error = destBuf.writeUInt32(unPackageLen_szPicSetName, iPackageLenPos_szPicSetName);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
    
            int iPackageLenPos_szUrl = destBuf.getUsedSize();  
            _error = destBuf.reserve(sizeof(uint));
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            int iBeginPos_szUrl = destBuf.getUsedSize();  
            int iCopyLen_szUrl = TdrTypeUtil.cstrlen(szUrl);
            // The URL field allows up to 511 content bytes.
            if (iCopyLen_szUrl >= 512) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(szUrl, iCopyLen_szUrl);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            _error = destBuf.writeUInt8(0);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            
            uint unPackageLen_szUrl = (uint)(destBuf.getUsedSize() - iBeginPos_szUrl);
            _error = destBuf.writeUInt32(unPackageLen_szUrl, iPackageLenPos_szUrl);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
    
            return _error;
        } 
    
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            
            // usedSize reflects the read position even when an error was returned.
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        
        }
    
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            	cutVer = CURRVERSION;
            
            if (BASEVERSION > cutVer)
        	    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        	    
            // Each field is read with the same sequence: prefix, room check against the unread
            // bytes, capacity check, nonzero check, read, then the terminator and embedded-zero
            // checks. The first failure stops the whole item, leaving later fields unread.
            uint szPicName_size = (uint)0;
            _error = srcBuf.readUInt32(ref szPicName_size);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            	
            if ((int)szPicName_size > srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                
            // A prefix up to 48 that exceeds the current array replaces it with one sized exactly
            // to the prefix; a prefix larger than both the array and 48 fails with
            // TDR_ERR_STR_LEN_TOO_BIG.
            if ((int)szPicName_size > szPicName.GetLength(0))
            {
                if ((int)szPicName_size <= LENGTH_szPicName)
                    szPicName = new byte[szPicName_size];
                else
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            // A prefix of 0 is rejected because even an empty name carries one zero byte.
            if (1 > szPicName_size)
        	    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        	    
            _error = srcBuf.readCString(ref szPicName, (int)szPicName_size);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            
            // Example: prefix 2 with bytes 'a',0 passes both checks, since cstrlen is 1 and 1+1 =
            // 2; bytes 0,0 end in zero but give 0+1 = 1 and fail with TDR_ERR_STR_LEN_CONFLICT.
            if (0 != szPicName[szPicName_size-1])
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        	
        	    
            int szPicName_size_for_strlen =TdrTypeUtil.cstrlen(szPicName) + 1;
            if (szPicName_size != szPicName_size_for_strlen)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            // szPicSetName is only read after szPicName has fully validated, so its prefix starts
            // right after szPicName's bytes.
            uint szPicSetName_size = (uint)0;
            _error = srcBuf.readUInt32(ref szPicSetName_size);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            	
            if ((int)szPicSetName_size > srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                
            if ((int)szPicSetName_size > szPicSetName.GetLength(0))
            {
                if ((int)szPicSetName_size <= LENGTH_szPicSetName)
                    szPicSetName = new byte[szPicSetName_size];
                else
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            if (1 > szPicSetName_size)
        	    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        	    
            _error = srcBuf.readCString(ref szPicSetName, (int)szPicSetName_size);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            
            if (0 != szPicSetName[szPicSetName_size-1])
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        	
        	    
            int szPicSetName_size_for_strlen =TdrTypeUtil.cstrlen(szPicSetName) + 1;
            if (szPicSetName_size != szPicSetName_size_for_strlen)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            uint szUrl_size = (uint)0;
            _error = srcBuf.readUInt32(ref szUrl_size);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            	
            if ((int)szUrl_size > srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                
            // URL prefixes are capped at 512, matching the capacity pack allows.
            if ((int)szUrl_size > szUrl.GetLength(0))
            {
                if ((int)szUrl_size <= LENGTH_szUrl)
                    szUrl = new byte[szUrl_size];
                else
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            if (1 > szUrl_size)
        	    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        	    
            _error = srcBuf.readCString(ref szUrl, (int)szUrl_size);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            
            if (0 != szUrl[szUrl_size-1])
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        	
        	    
            int szUrl_size_for_strlen =TdrTypeUtil.cstrlen(szUrl) + 1;
            if (szUrl_size != szUrl_size_for_strlen)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    
            return _error;
        }
    
    
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        
        }
    
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            	cutVer = CURRVERSION;
            
            if (BASEVERSION > cutVer)
        	    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        
            // load uses the fixed widths with no prefixes, 48 + 48 + 512 = 608 bytes per item.
            // Each field is read into an array regrown to full capacity if it is shorter than the
            // field width.
            int szPicName_size = 48;
            if (szPicName.GetLength(0) < szPicName_size)
                szPicName = new byte[LENGTH_szPicName];
            _error = srcBuf.readCString(ref szPicName, (int)szPicName_size);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            int szPicSetName_size = 48;
            if (szPicSetName.GetLength(0) < szPicSetName_size)
                szPicSetName = new byte[LENGTH_szPicSetName];
            _error = srcBuf.readCString(ref szPicSetName, (int)szPicSetName_size);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            int szUrl_size = 512;
            if (szUrl.GetLength(0) < szUrl_size)
                szUrl = new byte[LENGTH_szUrl];
            _error = srcBuf.readCString(ref szUrl, (int)szUrl_size);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
    
            return _error;
        }
    
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            // Fields are printed in packed order, each through printString under its bracketed
            // name.
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPicName]", szPicName);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPicSetName]", szPicSetName);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            _error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUrl]", szUrl);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
    
            return _error;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, leaving
            // sizeInfo untouched.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Wraps a count byte and up to three items; only the first bItemCnt entries are packed or
    /// unpacked, while load reads all three.
    /// </summary>
    public class BackflowPlayingNewActInfo: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public BackflowPlayingNewActInfo()
        {
            // Preallocates all three items so pack, unpack and load can work on existing entries
            // for any count up to 3.
            astPlayingNewList = new BackflowPlayingNewItem[3];
            for (int i=0; i<3; ++i)
                astPlayingNewList[i] = new BackflowPlayingNewItem();
        }
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        /// <summary>
        /// Number of valid entries in astPlayingNewList; pack and unpack reject values above 3.
        /// </summary>
        public byte bItemCnt;
        public BackflowPlayingNewItem[] astPlayingNewList;
    
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    
            return _error;
        
        }
    
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);       
            
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if(ret == TdrError.ErrorType.TDR_NO_ERROR)
            {            
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
        
            return ret;
    
        }
    
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            	cutVer = CURRVERSION;
            
            if (BASEVERSION > cutVer)
        	    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        
            // The count goes first so the reader knows how many items follow.
            _error = destBuf.writeUInt8(bItemCnt);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
                
            // Counts above the fixed capacity of 3 are refused, and astPlayingNewList must hold at
            // least bItemCnt entries before any item is indexed.
            if (3 < bItemCnt)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            
            if (astPlayingNewList.Length < bItemCnt)
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            
            // Items are packed back to back with the same cutVer, and the first item error aborts
            // and is returned. Example: two items of 18 bytes each give 1 + 18 + 18 = 37 bytes.
            for (int i=0; i<bItemCnt; ++i)
            {
                _error = astPlayingNewList[i].pack(ref destBuf, cutVer);
                if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                    return _error;
            }
    
            return _error;
        } 
    
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        
        }
    
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            	cutVer = CURRVERSION;
            
            if (BASEVERSION > cutVer)
        	    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
        	
            // The count is stored into bItemCnt before validation, so it holds the read value even
            // when the range check then fails.
            _error = srcBuf.readUInt8(ref bItemCnt);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            	
            if (3 < bItemCnt)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            
            // The array is only regrown when shorter than the count; entries beyond bItemCnt keep
            // whatever they held before.
            if (astPlayingNewList.Length < bItemCnt)
            {
                astPlayingNewList = new BackflowPlayingNewItem[bItemCnt];
                for (int i=0; i<bItemCnt; ++i)
                    astPlayingNewList[i] = new BackflowPlayingNewItem();
            }
            
            // Each item consumes its own prefixed fields, so the read position after item i is the
            // start of item i+1.
            for (int i=0; i<bItemCnt; ++i)
            {
                _error = astPlayingNewList[i].unpack(ref srcBuf, cutVer);
                if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                    return _error;
            }
    
            return _error;
        }
    
    
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        
        }
    
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            	cutVer = CURRVERSION;
            
            if (BASEVERSION > cutVer)
        	    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        
            // The count is read but not used by the item loop, which always reads three
            // fixed-width items: 1 + 3 × 608 = 1825 bytes in all.
            _error = srcBuf.readUInt8(ref bItemCnt);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            // Restores a full three-entry array if the current one has fewer than three entries.
            if (astPlayingNewList.Length < 3)
            {
                astPlayingNewList = new BackflowPlayingNewItem[3];
                for (int i=0; i<3; ++i)
                    astPlayingNewList[i] = new BackflowPlayingNewItem();
            }
            for (int i=0; i < 3; ++i)
            {
               _error = astPlayingNewList[i].load(ref srcBuf, cutVer);
               if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                   return _error;
            }
    
            return _error;
        }
    
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
            // The count is printed as two hex digits, e.g. 2 as 0x02.
            _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bItemCnt]", "0x{0:x2}", bItemCnt);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            // A count above 3 returns an error after the count line is printed, before the array
            // is indexed.
            if (3 < bItemCnt)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            for (int i=0; i<bItemCnt; ++i)
            {
                // Null entries are skipped with no output, not even their index line.
                if (null == astPlayingNewList[i])
                    continue;
                // Each item is headed by a line with its index, followed by its own fields.
                _error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPlayingNewList]", i, true);
                if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                    return _error;
                // A negative indent is passed through unchanged; otherwise item fields are
                // indented one level deeper than the list.
                if (0 > indent)
                    _error = astPlayingNewList[i].visualize(ref destBuf, indent, separator);
                else
                    _error = astPlayingNewList[i].visualize(ref destBuf, indent+1, separator);
                if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                    return _error;
            }
    
            return _error;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Like the item class, always reports that no size information is set.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
