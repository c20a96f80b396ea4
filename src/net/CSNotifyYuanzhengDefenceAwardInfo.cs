/*
 * Serializes a defence-award notification made of three capacity-bounded, zero-terminated byte
 * strings, followed by two bytes, six 32-bit integers and one final byte. pack and unpack use a
 * length-prefixed layout. For each string, pack reserves a size slot, writes the text and a zero
 * terminator, then patches the slot with the counted length; unpack checks that count against the
 * remaining buffer, the capacity and the terminator. load reads a fixed-width layout instead, in
 * which each string takes its full capacity of 64, 48 or 64 bytes with no prefix. All three paths
 * handle the scalars in the same order and stop at the first non-success code.
 */
namespace net
{
    public class CSNotifyYuanzhengDefenceAwardInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Each string array starts at its full capacity, so load can fill it in place without
        /// reallocating.
        /// </summary>
        public CSNotifyYuanzhengDefenceAwardInfo()
        {
            szAttackWorldName = new byte[(int)CSNotifyYuanzhengDefenceAwardInfo.LENGTH_szAttackWorldName];
            szAttackFamilyName = new byte[(int)CSNotifyYuanzhengDefenceAwardInfo.LENGTH_szAttackFamilyName];
            szDefenceWorldName = new byte[(int)CSNotifyYuanzhengDefenceAwardInfo.LENGTH_szDefenceWorldName];
        }

        /// <summary>
        /// Both versions are 1, so normalization maps every cutVer to 1 (0 → 1, 9 → 1).
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Capacities include the terminator. pack rejects a length equal to the capacity, so the
        /// strings hold at most 63, 47 and 63 text bytes.
        /// </summary>
        public static readonly uint LENGTH_szAttackWorldName = 64;
        public static readonly uint LENGTH_szAttackFamilyName = 48;
        public static readonly uint LENGTH_szDefenceWorldName = 64;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(
        	ref byte[] buffer,
        	int size,
            ref int usedSize,
        	uint cutVer
        )
        {
            // Rejects a null or empty array, or a size larger than the array.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize change only on success, so a failed pack leaves usedSize as
                // the caller passed it.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

        	return iRet;
        }

    	public TdrError.ErrorType pack(
    		ref TdrWriteBuf destBuf,
    		uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    		// A cutVer of 0, or one above CURRVERSION, means "use the current version".
    		if (0 == cutVer || CURRVERSION < cutVer) 
    		{
    			cutVer = CURRVERSION;
    		} 

    		if (BASEVERSION > cutVer)
    		{
    			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}

    		// BeginPos marks where the first string's size slot begins. The slot is reserved now
    		// and patched once the text length is known.
    		int BeginPos = destBuf.getUsedSize();
            iRet = destBuf.reserve((int)TdrDef.TDR_SIZEINFO_SIZE);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int BeginPosofszAttackWorldName = destBuf.getUsedSize();
            // The length is taken from cstrlen of the array, not from the array's Length, so the
            // array can be larger than the text it carries.
            int iNetSizeofszAttackWorldName = TdrTypeUtil.cstrlen(szAttackWorldName);
            // The terminator must still fit within the 64-byte capacity. A length of 63 passes and
            // yields a 64-byte field; 64 fails.
            if (iNetSizeofszAttackWorldName >= CSNotifyYuanzhengDefenceAwardInfo.LENGTH_szAttackWorldName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            // Writes exactly the counted text bytes. The terminator is appended separately just
            // below.
            iRet = destBuf.writeCString(szAttackWorldName, iNetSizeofszAttackWorldName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Explicit terminator. unpack requires the last counted byte to be zero, so dropping
            // this write breaks the round trip.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

    		// Counted from just after the slot, so the prefix covers text plus terminator but not
    		// the slot itself. For example, a text length of 5 stores 6.
    		uint szAttackWorldNameSize = (uint)(destBuf.getUsedSize() - BeginPosofszAttackWorldName);
            // Stores the count into the slot reserved at BeginPos, not at the current end of the
            // data.
            iRet = destBuf.writeUInt32(szAttackWorldNameSize, BeginPos);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet )  
            {
                return iRet;
            }

            // Second string, capacity 48, same scheme. BeginPosofszAttackFamilyName marks the slot
            // and BeginPostmpofszAttackFamilyName marks the text after it.
            int BeginPosofszAttackFamilyName = destBuf.getUsedSize();
            iRet = destBuf.reserve((int)TdrDef.TDR_SIZEINFO_SIZE);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int BeginPostmpofszAttackFamilyName = destBuf.getUsedSize();
            int iNetSizeofszAttackFamilyName = TdrTypeUtil.cstrlen(szAttackFamilyName);
            if (iNetSizeofszAttackFamilyName >= CSNotifyYuanzhengDefenceAwardInfo.LENGTH_szAttackFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szAttackFamilyName, iNetSizeofszAttackFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

    		// Measured from the text start, then stored at the slot start.
    		uint szAttackFamilyNameSize = (uint)(destBuf.getUsedSize() - BeginPostmpofszAttackFamilyName);
            iRet = destBuf.writeUInt32(szAttackFamilyNameSize, BeginPosofszAttackFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet )  
            {
                return iRet;
            }

            // Third string, capacity 64, same prefix scheme.
            int BeginPosofszDefenceWorldName = destBuf.getUsedSize();
            iRet = destBuf.reserve((int)TdrDef.TDR_SIZEINFO_SIZE);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int BeginPostmpofszDefenceWorldName = destBuf.getUsedSize();
            int iNetSizeofszDefenceWorldName = TdrTypeUtil.cstrlen(szDefenceWorldName);
            if (iNetSizeofszDefenceWorldName >= CSNotifyYuanzhengDefenceAwardInfo.LENGTH_szDefenceWorldName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(szDefenceWorldName, iNetSizeofszDefenceWorldName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

    		uint szDefenceWorldNameSize = (uint)(destBuf.getUsedSize() - BeginPostmpofszDefenceWorldName);
            iRet = destBuf.writeUInt32(szDefenceWorldNameSize, BeginPosofszDefenceWorldName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet )  
            {
                return iRet;
            }
            // The scalars follow the strings in a fixed order that unpack and load read back
            // identically. Reordering any write here needs the same change in both readers.
            iRet = destBuf.writeUInt8(bAttackCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bIsBossKilled);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iBossDefenceAwardItem);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iBossDefenceAwardCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iBeautyNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iBeautyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iBeautyDefenceAwardItem);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32(iBeautyDefenceAwardCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(bIsAwardCountLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        	return iRet;
    	}

        public TdrError.ErrorType unpack(
        	ref byte[] buffer,
        	int size,
            ref int usedSize,
        	uint cutVer
        )
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            // usedSize is set even on failure, giving the reader's position when unpack returned.
            usedSize = srcBuf.getUsedSize();

        	return iRet;
        }
    	
        public TdrError.ErrorType unpack(
        	ref TdrReadBuf srcBuf,
        	uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            uint szAttackWorldNameSize = 0;
            // Reads the first string's size prefix, which pack set to text length plus one.
            iRet = srcBuf.readUInt32(ref szAttackWorldNameSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
                    return iRet;
                }

            // Refuses a prefix that claims more bytes than remain, before any allocation or copy.
            if (szAttackWorldNameSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

    		// The array is only ever grown, and only up to LENGTH. A 70-byte prefix fails as too
    		// big, while a 20-byte prefix reuses the existing 64-byte array.
    		if (szAttackWorldNameSize > szAttackWorldName.GetLength(0))
    		{
    			if (szAttackWorldNameSize <= CSNotifyYuanzhengDefenceAwardInfo.LENGTH_szAttackWorldName)
    			{
    				szAttackWorldName = new byte[szAttackWorldNameSize];
    			}
    			else
    			{
    				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    			}
    		}

            // A zero prefix is rejected. Even an empty string carries its terminator, and the
            // size-1 index below needs size ≥ 1.
            if (1 > szAttackWorldNameSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // The read count is the prefix value, so only that many bytes are taken for this
            // string before the next field.
            iRet = srcBuf.readCString(ref szAttackWorldName, (int)szAttackWorldNameSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet )  
            {
                return iRet;
            }

            // With the check below, the counted bytes must be exactly the text plus one
            // terminator. For size 4, the bytes a, b, c, 0 pass. The bytes a, 0, b, 0 end in zero
            // but have cstrlen 1, and 1 + 1 ≠ 4, so they fail as a conflict.
            if (0 != szAttackWorldName[szAttackWorldNameSize-1]) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int iRealLengthofszAttackWorldName = TdrTypeUtil.cstrlen(szAttackWorldName);
            if (iRealLengthofszAttackWorldName + 1 != szAttackWorldNameSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Second string: the same steps against capacity 48.
            uint szAttackFamilyNameSize = 0;
            iRet = srcBuf.readUInt32(ref szAttackFamilyNameSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
                    return iRet;
                }

            if (szAttackFamilyNameSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

    		if (szAttackFamilyNameSize > szAttackFamilyName.GetLength(0))
    		{
    			if (szAttackFamilyNameSize <= CSNotifyYuanzhengDefenceAwardInfo.LENGTH_szAttackFamilyName)
    			{
    				szAttackFamilyName = new byte[szAttackFamilyNameSize];
    			}
    			else
    			{
    				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    			}
    		}

            if (1 > szAttackFamilyNameSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Reads the prefix-counted bytes. The terminator and length-consistency checks follow.
            iRet = srcBuf.readCString(ref szAttackFamilyName, (int)szAttackFamilyNameSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet )  
            {
                return iRet;
            }

            if (0 != szAttackFamilyName[szAttackFamilyNameSize-1]) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int iRealLengthofszAttackFamilyName = TdrTypeUtil.cstrlen(szAttackFamilyName);
            if (iRealLengthofszAttackFamilyName + 1 != szAttackFamilyNameSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Third string: the same steps against capacity 64.
            uint szDefenceWorldNameSize = 0;
            iRet = srcBuf.readUInt32(ref szDefenceWorldNameSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    		{
                    return iRet;
                }

            if (szDefenceWorldNameSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

    		if (szDefenceWorldNameSize > szDefenceWorldName.GetLength(0))
    		{
    			if (szDefenceWorldNameSize <= CSNotifyYuanzhengDefenceAwardInfo.LENGTH_szDefenceWorldName)
    			{
    				szDefenceWorldName = new byte[szDefenceWorldNameSize];
    			}
    			else
    			{
    				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    			}
    		}

            if (1 > szDefenceWorldNameSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            iRet = srcBuf.readCString(ref szDefenceWorldName, (int)szDefenceWorldNameSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet )  
            {
                return iRet;
            }

            if (0 != szDefenceWorldName[szDefenceWorldNameSize-1]) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int iRealLengthofszDefenceWorldName = TdrTypeUtil.cstrlen(szDefenceWorldName);
            if (iRealLengthofszDefenceWorldName + 1 != szDefenceWorldNameSize)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Scalars are read in pack's order. If a read fails, fields read earlier, including
            // the strings, keep their new values.
            iRet = srcBuf.readUInt8(ref bAttackCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bIsBossKilled);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBossDefenceAwardItem);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBossDefenceAwardCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBeautyNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBeautyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBeautyDefenceAwardItem);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBeautyDefenceAwardCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bIsAwardCountLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        	return iRet;
        }
        
    	public TdrError.ErrorType load(
    		ref byte[] buffer,
    		int size,
            ref int usedSize,
    		uint cutVer
        )
    	{
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            // As with unpack, usedSize is reported whether or not load succeeded.
            usedSize = srcBuf.getUsedSize();

        	return iRet;
        }

        public TdrError.ErrorType load(
   			ref TdrReadBuf srcBuf,
   			uint cutVer)
        {
            // load reads the fixed-width layout with no size prefixes. It also calls disableEndian
            // on the reader, which unpack does not.
            srcBuf.disableEndian();
   			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
   			if (0 == cutVer || CURRVERSION < cutVer) 
   			{
   				cutVer = CURRVERSION;
    		} 

   			if (BASEVERSION > cutVer)
   			{
   				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    		}

    		// Each string takes its full capacity from the stream. If the public field was
    		// replaced by a shorter array, it is regrown first; for example, a 6-byte array
    		// becomes 64 bytes before the read.
    		int iszAttackWorldNameBuffSize = (int)LENGTH_szAttackWorldName;
    		if (szAttackWorldName.GetLength(0) < iszAttackWorldNameBuffSize)
    		{
    			szAttackWorldName = new byte[LENGTH_szAttackWorldName];
    		}
            // The count passed is the full capacity, not a text length, so the next field's
            // position does not depend on how long the text is.
            iRet = srcBuf.readCString(ref szAttackWorldName, iszAttackWorldNameBuffSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    		// Second fixed-width string, 48 bytes.
    		int iszAttackFamilyNameBuffSize = (int)LENGTH_szAttackFamilyName;
    		if (szAttackFamilyName.GetLength(0) < iszAttackFamilyNameBuffSize)
    		{
    			szAttackFamilyName = new byte[LENGTH_szAttackFamilyName];
    		}
            iRet = srcBuf.readCString(ref szAttackFamilyName, iszAttackFamilyNameBuffSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
    		// Third fixed-width string, 64 bytes.
    		int iszDefenceWorldNameBuffSize = (int)LENGTH_szDefenceWorldName;
    		if (szDefenceWorldName.GetLength(0) < iszDefenceWorldNameBuffSize)
    		{
    			szDefenceWorldName = new byte[LENGTH_szDefenceWorldName];
    		}
            iRet = srcBuf.readCString(ref szDefenceWorldName, iszDefenceWorldNameBuffSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The scalar tail has the same order as in pack and unpack: 1 + 1 + 6 × 4 + 1 = 27
            // bytes.
            iRet = srcBuf.readUInt8(ref bAttackCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bIsBossKilled);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBossDefenceAwardItem);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBossDefenceAwardCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBeautyNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBeautyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBeautyDefenceAwardItem);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iBeautyDefenceAwardCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bIsAwardCountLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

   			return iRet;
    	}
      
        public TdrError.ErrorType visualize(
            ref string buffer,
            int indent,
			char separator
		)
		{
            TdrVisualBuf destBuf = new TdrVisualBuf();
    		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The text is taken from the visual buffer even when printing stopped early, so a
            // failed call can return partial output.
            buffer = destBuf.getVisualBuf();
            return iRet;
		}

    	public TdrError.ErrorType visualize(
    		ref TdrVisualBuf destBuf,
    		int indent,
    		char separator)
    	{
   			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Strings go through printString and numbers through printVariable with the {0:d}
            // format, in wire order. The first failed print ends the output.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAttackWorldName]", szAttackWorldName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAttackFamilyName]", szAttackFamilyName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDefenceWorldName]", szDefenceWorldName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttackCountryID]", "{0:d}", bAttackCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsBossKilled]", "{0:d}", bIsBossKilled);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossDefenceAwardItem]", "{0:d}", iBossDefenceAwardItem);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBossDefenceAwardCount]", "{0:d}", iBossDefenceAwardCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBeautyNo]", "{0:d}", iBeautyNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBeautyCount]", "{0:d}", iBeautyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBeautyDefenceAwardItem]", "{0:d}", iBeautyDefenceAwardItem);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBeautyDefenceAwardCount]", "{0:d}", iBeautyDefenceAwardCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsAwardCountLimit]", "{0:d}", bIsAwardCountLimit);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        
        
        /// <summary>
        /// Zero-terminated byte strings bounded by the LENGTH_ constants. unpack and load may swap
        /// in new arrays, so a reference taken before parsing can go stale.
        /// </summary>
        public byte[] szAttackWorldName;
        public byte[] szAttackFamilyName;
        public byte[] szDefenceWorldName;
        /// <summary>
        /// Declared in the same order in which they are serialized.
        /// </summary>
        public byte bAttackCountryID;
        public byte bIsBossKilled;
        public int iBossDefenceAwardItem;
        public int iBossDefenceAwardCount;
        public int iBeautyNo;
        public int iBeautyCount;
        public int iBeautyDefenceAwardItem;
        public int iBeautyDefenceAwardCount;
        public byte bIsAwardCountLimit;

    	public TdrError.ErrorType getSizeInfo(byte[] buffer,
    		int size,
    		ref uint sizeInfo)
    	{
                // Any buffer that passes this bounds check still gets the overload below's fixed
                // error.
                if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }

                TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

                TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

                return iRet;
        }


    	public TdrError.ErrorType getSizeInfo(
    		TdrReadBuf srcBuf,
    		ref uint sizeInfo
        )
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    
    }
}
