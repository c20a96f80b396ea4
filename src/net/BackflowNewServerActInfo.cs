/*
 * Serializes one fixed-capacity byte string, szUrl, in three forms. pack writes it as a 4-byte
 * length prefix followed by the zero-terminated bytes. unpack reads that form back and checks that
 * the prefix, the terminator and the string length agree. load reads a fixed 512-byte block with
 * no prefix. Each byte[] overload wraps the caller's array in a Tdr read or write buffer and
 * delegates to the buffer-based overload, which is the one nested structures call; visualize
 * renders the field as text and getSizeInfo reports that no size information is set.
 */
namespace net
{
    public class BackflowNewServerActInfo: IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public BackflowNewServerActInfo()
        {
            // Starts at full capacity so load can read its 512 bytes into the existing array, and
            // unpack only reallocates for a prefix longer than the current array.
            szUrl = new byte[(int)BackflowNewServerActInfo.LENGTH_szUrl];
        }
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        /// <summary>
        /// Capacity including the terminator, so at most 511 content bytes can be packed.
        /// </summary>
        public static readonly uint LENGTH_szUrl = 512U;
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
            // The caller's buffer and usedSize are only updated when packing succeeds; on an error
            // they keep their previous values.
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
            
            // A cutVer of 0 or above CURRVERSION is treated as the current version, e.g. 5 becomes
            // 1; only a value below BASEVERSION is rejected.
            if (0 == cutVer || CURRVERSION < cutVer)
            	cutVer = CURRVERSION;
            
            if (BASEVERSION > cutVer)
        	    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
               
            // Saves where the length prefix goes and reserves its 4 bytes, so the prefix can be
            // written back once the string size is known.
            int iPackageLenPos_szUrl = destBuf.getUsedSize();  
            _error = destBuf.reserve(sizeof(uint));
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            int iBeginPos_szUrl = destBuf.getUsedSize();  
            int iCopyLen_szUrl = TdrTypeUtil.cstrlen(szUrl);
            // 511 content bytes is the most that fits with its terminator in the 512-byte field.
            if (iCopyLen_szUrl >= 512) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            _error = destBuf.writeCString(szUrl, iCopyLen_szUrl);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            // The terminator is written separately because cstrlen excludes it, and it is counted
            // in the stored length.
            _error = destBuf.writeUInt8(0);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            
            // Example: "abc" writes 3 bytes plus the terminator, so 4 is backfilled into the
            // reserved prefix slot and the field takes 8 bytes.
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
            
            // usedSize is copied from the read buffer even when unpacking returned an error.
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
        	    
            uint szUrl_size = (uint)0;
            _error = srcBuf.readUInt32(ref szUrl_size);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            	
            // The prefix must not exceed the unread bytes; this is checked before the array is
            // touched.
            if ((int)szUrl_size > srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                
            // The array is only replaced when too small, and never beyond 512 bytes; a shorter
            // prefix reuses the existing array, whose bytes past the prefix keep their old values.
            if ((int)szUrl_size > szUrl.GetLength(0))
            {
                if ((int)szUrl_size <= LENGTH_szUrl)
                    szUrl = new byte[szUrl_size];
                else
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            
            // A zero prefix is rejected, since even an empty string carries its terminator.
            if (1 > szUrl_size)
        	    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        	    
            _error = srcBuf.readCString(ref szUrl, (int)szUrl_size);
            if (_error != TdrError.ErrorType.TDR_NO_ERROR)
                return _error;
            
            // Both checks must pass: the last byte read is zero, and no earlier zero ends the
            // string. Example: prefix 4 with bytes 'a','b','c',0 gives cstrlen 3 and 3+1 = 4,
            // accepted; 'a',0,'c',0 gives 1+1 = 2 and fails with TDR_ERR_STR_LEN_CONFLICT.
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
        
            // load uses the fixed width with no prefix: exactly 512 bytes are read into szUrl
            // wherever the string ends.
            int szUrl_size = 512;
            // Regrows the array to full capacity if it is shorter than the field width.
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
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so sizeInfo is
            // never set.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
