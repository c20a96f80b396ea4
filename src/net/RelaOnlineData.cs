/*
 * Holds a role's record as used for relations (account and role ids, an open id, the role name,
 * family, country, level, job, salary, fight power, team, world and other ids) and converts it to
 * and from bytes through TDR buffers. pack writes the two ids, then each string as a 4-byte length
 * prefix followed by NUL-terminated text, then the remaining fixed-width fields. unpack reads that
 * order back and checks each prefix against its text. load reads the same order but takes the
 * strings as fixed 128- and 48-byte blocks, after turning off the read buffer's endian handling.
 * Only one version exists, so no field depends on cutVer, and visualize prints every field as
 * labelled text.
 */
namespace net {
public class RelaOnlineData : tsf4g_csharp_interface, IPackable, IUnpackable
{
	public ulong     ullAccountUID;
	public ulong     ullRoleID;
	/// <summary>
	/// NUL-terminated open id, held in a 128-byte array: at most 127 text bytes plus the
	/// terminator. It is encoded before szRolename under the same prefix-and-terminator rules.
	/// </summary>
	public byte[]    szOpenID;
	/// <summary>
	/// NUL-terminated role name in a 48-byte array, so at most 47 text bytes plus the terminator.
	/// </summary>
	public byte[]    szRolename;
	public ulong     ullFamilyGID;
	public byte     bCountryID;
	public int     iLevel;
	public byte     bGender;
	public byte     bJob;
	public int     iSalary;
	public int     iFightPower;
	public int     iCharacterType;
	public ulong     ullBattle3v3TeamGID;
	public ulong     ullJieYiID;
	public uint     dwWorldID;
	/// <summary>
	/// Both versions are 1, so every cutVer ends up as 1 after clamping: 0 becomes 1, and 5 becomes
	/// 1.
	/// </summary>
	public static readonly uint BASEVERSION = (1);
	public static readonly uint CURRVERSION = (1);
	/// <summary>
	/// These capacities set unpack's size limits and the fixed block widths that load reads.
	/// </summary>
	public static readonly uint LENGTH_szOpenID = (128);
	public static readonly uint LENGTH_szRolename = (48);

	/// <summary>
	/// Both arrays start at full capacity, so load reallocates them only if a caller has replaced
	/// one with a shorter array.
	/// </summary>
	public RelaOnlineData()
	{
		szOpenID = new byte[128];
		szRolename = new byte[48];
	}

	/// <summary>
	/// Does no setup and always reports success.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, then writes through a
	/// TdrWriteBuf of size bytes. Only on success does it return the buffer start and set usedSize;
	/// on failure usedSize is left as passed in.
	/// </summary>
	public TdrError.ErrorType	pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		 if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size ); 

        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        if( TdrError.ErrorType.TDR_NO_ERROR == iRet )
        {
           	buffer = destBuf.getBeginPtr();
           	usedSize = destBuf.getUsedSize();
        }

        return iRet;
	}

	/// <summary>
	/// Writes the ids, then the two prefixed strings, then the fixed-width fields, stopping at the
	/// first error. The reader must use this exact order, because no field carries a tag.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// Whatever the caller asks for, cutVer becomes 1 here. The value is not used further,
		// since no field is version-gated.
		if ((0 == cutVer) || (CURRVERSION < cutVer))
            cutVer = CURRVERSION;

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

		iRet = destBuf.writeUInt64(ullAccountUID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeUInt64(ullRoleID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}

		//reserve size info , and reserve size space
		int iSizePos0 = destBuf.getUsedSize();
		// Reserve the 4-byte length slot for szOpenID; it is back-filled at iSizePos0 once the
		// text has been written.
		iRet = destBuf.reserve(4);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}

		//string begin
		int iRefPos0 = destBuf.getUsedSize();

		// cstrlen stops at the first NUL. A count of 128 or more leaves no room for the
		// terminator, so packing fails before the text is written.
		int nSize = TdrTypeUtil.cstrlen(szOpenID);
		if (nSize >= 128)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szOpenID, nSize);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}
		
		// Write the terminator so that the stored length counts it, as unpack requires.
		iRet = destBuf.writeUInt8(((byte)((char)'\0')));
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		// string end
		int iSizeActual0 = destBuf.getUsedSize() - iRefPos0;

		// Back-fill the first prefix. An empty id gives cstrlen 0 and one terminator byte, so 1 is
		// stored; "abc" stores 4.
		iRet = destBuf.writeUInt32((uint)(iSizeActual0), iSizePos0);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}

		//reserve size info , and reserve size space
		int iSizePos1 = destBuf.getUsedSize();
		// The second string gets its own length slot, reserved after the first string is complete,
		// so the two prefixes sit at different offsets.
		iRet = destBuf.reserve(4);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}

		//string begin
		int iRefPos1 = destBuf.getUsedSize();

		// The same check as for the open id, with a 48-byte limit, so 47 text bytes is the most
		// accepted.
		int nSize1 = TdrTypeUtil.cstrlen(szRolename);
		if (nSize1 >= 48)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szRolename, nSize1);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt8(((byte)((char)'\0')));
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{
			return iRet;
		}

		// string end
		int iSizeActual1 = destBuf.getUsedSize() - iRefPos1;

		// Back-fill the second prefix with the role name's text bytes plus its terminator.
		iRet = destBuf.writeUInt32((uint)(iSizeActual1), iSizePos1);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		// From here every field has a fixed width, written in the order ullFamilyGID, bCountryID,
		// iLevel, bGender, bJob, iSalary, iFightPower, iCharacterType, ullBattle3v3TeamGID,
		// ullJieYiID, dwWorldID.
		iRet = destBuf.writeUInt64(ullFamilyGID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeUInt8(bCountryID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeInt32(iLevel);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeUInt8(bGender);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeUInt8(bJob);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeInt32(iSalary);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeInt32(iFightPower);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeInt32(iCharacterType);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeUInt64(ullBattle3v3TeamGID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeUInt64(ullJieYiID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}
		iRet = destBuf.writeUInt32(dwWorldID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		{		
			return iRet;	
		}

		return iRet;
	}

	/// <summary>
	/// Applies the same array checks as pack, then reads through a TdrReadBuf. usedSize reports the
	/// bytes consumed even after a failure, and fields read before the failure keep their new
	/// values.
	/// </summary>
	public TdrError.ErrorType	unpack(	ref byte[] buffer, int size, 
							ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

        usedSize = srcBuf.getUsedSize();

        return iRet;
	}

	/// <summary>
	/// Reads fields in pack's order. Each string is validated completely before the next read,
	/// because the position of everything after it depends on its length.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((0 == cutVer) || (CURRVERSION < cutVer))
            cutVer = CURRVERSION;

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

		iRet = srcBuf.readUInt64(ref ullAccountUID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt64(ref ullRoleID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		//strbuf begin
		uint nStrBufSize0 = (uint)(0);
		
		// The prefix counts the open id's text plus its terminator.
		iRet = srcBuf.readUInt32(ref nStrBufSize0);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// Refuse a length larger than the bytes remaining in the buffer, before allocating or
		// copying.
		if (nStrBufSize0 > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

		// Grow the array only if it is shorter than the incoming length and the length fits 128. A
		// length of 129 or more fails with TDR_ERR_STR_LEN_TOO_BIG.
		if (nStrBufSize0 > szOpenID.GetLength(0))
		{
			if (nStrBufSize0 <= LENGTH_szOpenID)
			{
				szOpenID = new byte[nStrBufSize0];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		// A zero length cannot hold the terminator, and as a uint it would wrap the index
		// nStrBufSize0 - 1 below.
		if (1 > nStrBufSize0)
			{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szOpenID, (int)(nStrBufSize0));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The last received byte must be the terminator.
		if(0 != szOpenID[nStrBufSize0 - 1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// The first NUL must be that last byte. For example, a prefix of 6 with "abcde\0" gives 5
		// + 1 = 6 and passes, while "ab\0de\0" gives 3 and fails with TDR_ERR_STR_LEN_CONFLICT.
		int nActualSize = TdrTypeUtil.cstrlen(szOpenID) + 1;
		if (nStrBufSize0 != nActualSize)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		//strbuf end		
		
		//strbuf begin
		uint nStrBufSize1 = (uint)(0);
		
		// This second prefix is read only after the first string has been fully accepted, and it
		// starts right after that string's bytes.
		iRet = srcBuf.readUInt32(ref nStrBufSize1);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (nStrBufSize1 > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }

		// Same growth rule for the role name, capped at 48; a length of 49 or more is rejected.
		if (nStrBufSize1 > szRolename.GetLength(0))
		{
			if (nStrBufSize1 <= LENGTH_szRolename)
			{
				szRolename = new byte[nStrBufSize1];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		// Zero is rejected for the same reason as for the open id.
		if (1 > nStrBufSize1)
			{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szRolename, (int)(nStrBufSize1));
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The role name's last received byte must be 0.
		if(0 != szRolename[nStrBufSize1 - 1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// The role name must contain no NUL before its final byte, or the computed length will not
		// match the prefix.
		int nActualSize1 = TdrTypeUtil.cstrlen(szRolename) + 1;
		if (nStrBufSize1 != nActualSize1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		//strbuf end		
		
		iRet = srcBuf.readUInt64(ref ullFamilyGID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bCountryID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iLevel);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bGender);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bJob);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iSalary);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iFightPower);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iCharacterType);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref ullBattle3v3TeamGID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref ullJieYiID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref dwWorldID);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// Applies the same array checks and usedSize handling as the unpack wrapper, using load's
	/// fixed-block layout.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

		 TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
	
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	public TdrError.ErrorType	load(ref TdrReadBuf srcBuf,  uint cutVer)
	{
		// disableEndian is applied to the caller's buffer and not re-enabled here, so later reads
		// from that buffer keep this setting.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((0 == cutVer) || (CURRVERSION < cutVer))
            cutVer = CURRVERSION;

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
  
		iRet = srcBuf.readUInt64(ref ullAccountUID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readUInt64(ref ullRoleID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// No prefix in this layout: the open id always occupies a 128-byte block, so one record
		// always spends 128 + 48 bytes on its two strings, whatever their text.
		int StrBufSize2 = 128;
		if(szOpenID.GetLength(0) < StrBufSize2)
 		{
 			szOpenID = new byte[LENGTH_szOpenID];
		}
		iRet = srcBuf.readCString(ref szOpenID, StrBufSize2);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The role name follows as a fixed 48-byte block. Its array is reallocated to full size
		// first if it is shorter.
		int StrBufSize3 = 48;
		if(szRolename.GetLength(0) < StrBufSize3)
 		{
 			szRolename = new byte[LENGTH_szRolename];
		}
		iRet = srcBuf.readCString(ref szRolename, StrBufSize3);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		// The remaining fields follow in the same order as in unpack; no field depends on the
		// version.
		iRet = srcBuf.readUInt64(ref ullFamilyGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readUInt8(ref bCountryID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readUInt8(ref bGender);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readUInt8(ref bJob);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iSalary);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iFightPower);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readInt32(ref iCharacterType);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readUInt64(ref ullBattle3v3TeamGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readUInt64(ref ullJieYiID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		iRet = srcBuf.readUInt32(ref dwWorldID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;

	}

	/// <summary>
	/// Prints into a fresh TdrVisualBuf and returns whatever text was produced in buffer, even if
	/// printing stopped on an error.
	/// </summary>
	public TdrError.ErrorType	visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf visualBuf = new TdrVisualBuf();

		TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);

		buffer = visualBuf.getVisualBuf();

		return iRet;
	}

	/// <summary>
	/// Prints each field as a labelled entry in declaration order, stopping at the first error. The
	/// two strings go through printString, and every number is printed in decimal.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullAccountUID]", 
									"{0:d}", ullAccountUID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", 
									"{0:d}", ullRoleID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenID]", szOpenID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRolename]", szRolename);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", 
									"{0:d}", ullFamilyGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", 
									"{0:d}", bCountryID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", 
									"{0:d}", iLevel);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", 
									"{0:d}", bGender);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bJob]", 
									"{0:d}", bJob);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSalary]", 
									"{0:d}", iSalary);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFightPower]", 
									"{0:d}", iFightPower);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", 
									"{0:d}", iCharacterType);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBattle3v3TeamGID]", 
									"{0:d}", ullBattle3v3TeamGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullJieYiID]", 
									"{0:d}", ullJieYiID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWorldID]", 
									"{0:d}", dwWorldID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	 /// <summary>
	 /// Checks the array length against size, then defers to the TdrReadBuf overload.
	 /// </summary>
	 public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
        TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo );
        return iRet;
    }

    /// <summary>
    /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading anything, and leaves sizeInfo
    /// unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {

	return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
