/*
 * Holds one family entry: a 64-bit ID, two zero-terminated byte-string names of at most 48 bytes
 * each, and two 32-bit integers. pack and unpack use a variable layout in which each name is
 * preceded by a 32-bit byte count that includes the terminating zero. pack reserves that count
 * slot first and fills it in after the string is written. unpack checks every count against the
 * remaining bytes, the 48-byte limit and the string's real length. load instead reads each name as
 * a fixed 48-byte block with no count. The byte[] overloads validate and wrap the buffer, and
 * visualize prints each field in turn.
 */
namespace net
{
    public class FamilyTouKaoInfo:IPackable, IUnpackable,tsf4g_csharp_interface
    {
    	public ulong ullFamilyGID;
    	/// <summary>
    	/// Zero-terminated name bytes; pack writes only the bytes before the first zero, plus one
    	/// terminator.
    	/// </summary>
    	public byte[] szFamilyName;
    	public byte[] szMasterName;
    	public int iProps;
    	public int iPermit;

        /// <summary>
        /// Both names start as 48 zero bytes, which cstrlen measures as length 0, so a fresh entry
        /// packs each name as a count of 1 followed by a single zero byte.
        /// </summary>
        public FamilyTouKaoInfo()
        {
    		szFamilyName = new byte[LENGTH_szFamilyName];
    		szMasterName = new byte[LENGTH_szMasterName];
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Limit per name with the terminator included: pack allows at most 47 content bytes, and
        /// unpack accepts counts up to 48.
        /// </summary>
        public static readonly uint LENGTH_szFamilyName = 48;
        public static readonly uint LENGTH_szMasterName = 48;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null ||
                buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize change only on success; on an error the caller's values stay
                // as they were.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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
    		
            iRet = destBuf.writeUInt64(ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    		
    		// Remembers where the 32-bit count goes and reserves its space now, because the count
    		// is known only after the string has been written.
    		int iSizeInfo_iSizeInfo = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    		int iBeginPos_szFamilyName = destBuf.getUsedSize();
            int srlen_szFamilyName = TdrTypeUtil.cstrlen(szFamilyName);
            // A length of 48 or more leaves no room for the terminator within the 48-byte limit;
            // for example 47 content bytes pass and 48 are rejected.
            if (srlen_szFamilyName >= LENGTH_szFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szFamilyName,srlen_szFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    		// The terminator is written separately because writeCString is given only the content
    		// length.
    		iRet = destBuf.writeUInt8((byte)0);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
            
            // The count covers the content and the terminator; for the name "abc" it is 3 + 1 = 4,
            // and it is written back into the slot reserved earlier.
            uint iSizeValue_szFamilyName = (uint)(destBuf.getUsedSize() - iBeginPos_szFamilyName);
            iRet = destBuf.writeUInt32(iSizeValue_szFamilyName, iSizeInfo_iSizeInfo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    		
    		// The master name repeats the same reserve, write, terminate and back-fill steps with
    		// its own slot.
    		int iSizeInfo_iSizeInfo1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    		int iBeginPos_szMasterName = destBuf.getUsedSize();
            int srlen_szMasterName = TdrTypeUtil.cstrlen(szMasterName);
            if (srlen_szMasterName >= LENGTH_szMasterName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szMasterName,srlen_szMasterName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    		iRet = destBuf.writeUInt8((byte)0);
    		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
    			return iRet;
    		}
            
            uint iSizeValue_szMasterName = (uint)(destBuf.getUsedSize() - iBeginPos_szMasterName);
            iRet = destBuf.writeUInt32(iSizeValue_szMasterName, iSizeInfo_iSizeInfo1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    		
            iRet = destBuf.writeInt32(iProps);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    		
            iRet = destBuf.writeInt32(iPermit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null ||
                buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// The read order must match pack exactly: ID, count and family name, count and master
        /// name, iProps, iPermit.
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
            
            iRet = srcBuf.readUInt64(ref ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    		
            uint iSizeValue_szFamilyName = 0;
            iRet = srcBuf.readUInt32(ref iSizeValue_szFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The count comes from the buffer, so it is checked against the bytes left before
            // anything is allocated or read.
            if (iSizeValue_szFamilyName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // The array is replaced only when it is too small, and never beyond 48 bytes; a count
            // of 60 is rejected even if 60 bytes remain.
            if (iSizeValue_szFamilyName > szFamilyName.GetLength(0))
            {
                if (iSizeValue_szFamilyName <= LENGTH_szFamilyName)
                {
                    szFamilyName = new byte[iSizeValue_szFamilyName];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            
            // A count of 0 leaves no room for the terminator, and the last-byte index below would
            // not be valid, so at least 1 is required.
            if (1 > iSizeValue_szFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szFamilyName, (int)iSizeValue_szFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The last byte covered by the count must be the terminator.
            if (0 != szFamilyName[iSizeValue_szFamilyName - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            // The terminator must also be the first zero; with count 4 and bytes 'a','b',0,0
            // cstrlen gives 2, and 2 + 1 = 3 does not match 4, so the record is rejected.
            int iRealLen_szFamilyName = TdrTypeUtil.cstrlen(szFamilyName) + 1;
            if (iSizeValue_szFamilyName != (uint)iRealLen_szFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    		
            // Same checks for the master name, reading on from where the family name ended.
            uint iSizeValue_szMasterName = 0;
            iRet = srcBuf.readUInt32(ref iSizeValue_szMasterName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if (iSizeValue_szMasterName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if (iSizeValue_szMasterName > szMasterName.GetLength(0))
            {
                if (iSizeValue_szMasterName <= LENGTH_szMasterName)
                {
                    szMasterName = new byte[iSizeValue_szMasterName];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            
            if (1 > iSizeValue_szMasterName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szMasterName, (int)iSizeValue_szMasterName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            if (0 != szMasterName[iSizeValue_szMasterName - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            
            int iRealLen_szMasterName = TdrTypeUtil.cstrlen(szMasterName) + 1;
            if (iSizeValue_szMasterName != (uint)iRealLen_szMasterName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
    		
            // The two integers follow the names directly, with no padding between them.
            iRet = srcBuf.readInt32(ref iProps);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    		
            iRet = srcBuf.readInt32(ref iPermit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null ||
                buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
    		// As in the other types, load calls disableEndian on the buffer before reading
    		// anything.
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

            iRet = srcBuf.readUInt64(ref ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The fixed layout uses all 48 bytes per name whatever the string length, so no count
            // is read and no terminator is checked.
            int iAlign_szFamilyName = (int)LENGTH_szFamilyName;   

            // Grows the array back to 48 bytes if unpack left it shorter, for example a 4-byte
            // array after unpacking the name "abc".
            if (szFamilyName.GetLength(0) < LENGTH_szFamilyName)
            {
                szFamilyName = new byte[LENGTH_szFamilyName];
            }

            iRet = srcBuf.readCString(ref szFamilyName, (int)iAlign_szFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iAlign_szMasterName = (int)LENGTH_szMasterName;   

            if (szMasterName.GetLength(0) < LENGTH_szMasterName)
            {
                szMasterName = new byte[LENGTH_szMasterName];
            }

            iRet = srcBuf.readCString(ref szMasterName, (int)iAlign_szMasterName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iProps);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iPermit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Names are printed from their byte arrays with printString, while the numeric fields
            // use printVariable with the {0:d} format.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]", szFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMasterName]", szMasterName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProps]", "{0:d}", iProps);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPermit]", "{0:d}", iPermit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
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
            // This message defines no size field, so this overload always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
