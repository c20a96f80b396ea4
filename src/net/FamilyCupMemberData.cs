/*
 * Converts two nested record types to and from byte buffers in three forms, and renders them as
 * text. pack and unpack use a compact form: each string is preceded by a 4-byte byte count, and
 * each array carries only as many elements as its count field names. load reads a fixed form after
 * calling disableEndian on the read buffer: each string fills a full 48-byte block, and every
 * array slot is read whatever the count says. visualize renders the fields as text.
 * FamilyCupMemberData holds up to 300 FamilyCupOneMemberDetail records and calls the same-named
 * method on each one; each detail does the same for up to 4 FamilyCupGroupMatchInfo entries,
 * passing cutVer down after clamping it. Each method stops at the first error code and returns it,
 * so fields read before the failure hold new values and later fields keep their old ones.
 */
namespace net {
	//战队战详情
	public class FamilyCupOneMemberDetail : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public ulong ullFamilyGID;
		public byte bCountryID;
		/// <summary>
		/// Zero-terminated name in a 48-byte buffer; pack refuses it when the measured length
		/// reaches 48, so at most 47 content bytes plus the terminator fit.
		/// </summary>
		public byte[] szName;
		public int iProsperityDegree;
		public byte[] szMasterRoleName;
		public ulong ullMasterRoleID;
		public int iApplySilver;
		public short nGroupIndex;
		public short nScore;
		/// <summary>
		/// Number of astGroupMatch entries that pack, unpack and visualize process; it must stay
		/// within 0..4 or those methods return an error code.
		/// </summary>
		public short nRoundCount;
		public FamilyCupGroupMatchInfo[] astGroupMatch;

		/// <summary>
		/// Preallocates both string buffers at 48 bytes and all 4 match entries, so later calls can
		/// index them directly and unpack can reuse them instead of allocating.
		/// </summary>
		public FamilyCupOneMemberDetail ()
		{
			szName = new byte[48];
			szMasterRoleName = new byte[48];
			astGroupMatch = new FamilyCupGroupMatchInfo[4];
			for (int i = 0; i < 4;i++ )
			{
				astGroupMatch[i] = new FamilyCupGroupMatchInfo();
			}
		}
			

		/// <summary>
		/// Both versions are 4, so the checks below turn a cutVer of 0 or above 4 into 4, reject
		/// 1..3 with TDR_ERR_CUTVER_TOO_SMALL, and pass only 4 unchanged.
		/// </summary>
		public static readonly uint BASEVERSION = 4;
		public static readonly uint CURRVERSION = 4;

		public static readonly uint LENGTH_szName = 48;

		public static readonly uint LENGTH_szMasterRoleName = 48;

		/// <summary>
		/// Performs no work and always reports success.
		/// </summary>
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// Checks null before calling GetLength, so a null buffer returns an error code rather than
		/// throwing; size may not exceed the array length. buffer and usedSize are assigned only on
		/// success, so after a failure usedSize keeps the caller's value.
		/// </summary>
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack (ref srcBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}

			return ret;
		}

		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			//版本号检查
			if ((cutVer <= 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;		
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}

			iRet = destBuf.writeUInt64(ullFamilyGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(bCountryID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			//可变长度字符串

			int writePosOfszName = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			int beginPosOfszName = destBuf.getUsedSize();
			//string的最大长度检查
			int strLenOfszName = TdrTypeUtil.cstrlen(szName);
			// Example: a name of "Alpha" measures 5, writeCString emits 5 bytes, the terminator
			// adds 1, so bytesOfszName is 6 and the record carries 4 + 6 = 10 bytes for this
			// field.
			if (strLenOfszName >= (int)LENGTH_szName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString (szName, strLenOfszName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The terminator is written separately because writeCString receives only the measured
			// length, and unpack requires the final counted byte to be zero.
			iRet = destBuf.writeUInt8 ((byte)0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			int bytesOfszName = destBuf.getUsedSize() - beginPosOfszName;
			iRet = destBuf.writeUInt32((uint)bytesOfszName, writePosOfszName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = destBuf.writeInt32(iProsperityDegree);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			//可变长度字符串

			int writePosOfszMasterRoleName = destBuf.getUsedSize();
			// Same reserve, write, terminate and back-fill sequence as for szName, with the same
			// 47-byte content limit.
			iRet = destBuf.reserve(4);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			int beginPosOfszMasterRoleName = destBuf.getUsedSize();
			//string的最大长度检查
			int strLenOfszMasterRoleName = TdrTypeUtil.cstrlen(szMasterRoleName);
			if (strLenOfszMasterRoleName >= (int)LENGTH_szMasterRoleName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString (szMasterRoleName, strLenOfszMasterRoleName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8 ((byte)0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			int bytesOfszMasterRoleName = destBuf.getUsedSize() - beginPosOfszMasterRoleName;
			iRet = destBuf.writeUInt32((uint)bytesOfszMasterRoleName, writePosOfszMasterRoleName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = destBuf.writeUInt64(ullMasterRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iApplySilver);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt16(nGroupIndex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt16(nScore);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt16(nRoundCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The count is already in destBuf when these range checks run; only the first
			// nRoundCount entries are written, so entries beyond the count are absent from the
			// compact form.
			if (nRoundCount < 0)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (nRoundCount > 4)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (astGroupMatch.Length < (int)nRoundCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			for (int i=0;i<nRoundCount;i++)
			{
				iRet = astGroupMatch[i].pack (ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// Unlike pack, usedSize is assigned even when reading fails, reporting how far the reader
		/// got.
		/// </summary>
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}

		
		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//版本号检查
			if ((cutVer <= 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;		
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}

			iRet = srcBuf.readUInt64 (ref ullFamilyGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8 (ref bCountryID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			//可变长度字符串的总长度字段
			uint byteLenszName = 0;
			iRet = srcBuf.readUInt32 (ref byteLenszName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The length prefix must fit in the unread bytes. If it exceeds the current array, a
			// new array of exactly that size is made when it is at most 48. For example, a prefix
			// of 6 reuses the 48-byte array, while 60 fails with TDR_ERR_STR_LEN_TOO_BIG.
			if ((int)byteLenszName > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)byteLenszName > szName.GetLength(0))
			{
				if ((int)byteLenszName <= LENGTH_szName)
				{
					szName = new byte[(int)byteLenszName];
				}
				else
				{
					//空字符串也会占用一个字节
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			// A zero prefix is rejected because the count always includes the terminator byte,
			// even for an empty string.
			if (byteLenszName < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString (ref szName, (int)byteLenszName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			//string的最大长度检查
			if (szName[byteLenszName-1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int strLenOfszName = TdrTypeUtil.cstrlen (szName) + 1;
			if ((uint)strLenOfszName != byteLenszName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}



			iRet = srcBuf.readInt32 (ref iProsperityDegree);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			//可变长度字符串的总长度字段
			uint byteLenszMasterRoleName = 0;
			iRet = srcBuf.readUInt32 (ref byteLenszMasterRoleName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if ((int)byteLenszMasterRoleName > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)byteLenszMasterRoleName > szMasterRoleName.GetLength(0))
			{
				if ((int)byteLenszMasterRoleName <= LENGTH_szMasterRoleName)
				{
					szMasterRoleName = new byte[(int)byteLenszMasterRoleName];
				}
				else
				{
					//空字符串也会占用一个字节
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			// Same length, allocation and terminator checks as for szName.
			if (byteLenszMasterRoleName < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString (ref szMasterRoleName, (int)byteLenszMasterRoleName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			//string的最大长度检查
			if (szMasterRoleName[byteLenszMasterRoleName-1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int strLenOfszMasterRoleName = TdrTypeUtil.cstrlen (szMasterRoleName) + 1;
			if ((uint)strLenOfszMasterRoleName != byteLenszMasterRoleName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}



			iRet = srcBuf.readUInt64 (ref ullMasterRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32 (ref iApplySilver);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16 (ref nGroupIndex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16 (ref nScore);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16 (ref nRoundCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if (nRoundCount < 0)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (nRoundCount > 4)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array is replaced only when shorter than the count, by exactly nRoundCount fresh
			// entries; otherwise existing entries are overwritten in place, and those past the
			// count keep earlier contents.
			if (astGroupMatch.Length < (int)nRoundCount)
			{
                astGroupMatch = new FamilyCupGroupMatchInfo[(int)nRoundCount];
				for (int j=0;j<nRoundCount;j++)
				{
					astGroupMatch[j] = new FamilyCupGroupMatchInfo();
				}
			}

			for (int i=0;i<nRoundCount;i++)
			{
				iRet = astGroupMatch[i].unpack (ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			return iRet;
		}
		
		/// <summary>
		/// Same buffer checks as unpack; usedSize is set whether or not loading succeeded.
		/// </summary>
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}


		/// <summary>
		/// disableEndian is applied to the shared reader before any read, so the nested load calls
		/// on the match entries use the same setting.
		/// </summary>
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//版本号检查
			if ((cutVer <= 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;		
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}

			iRet = srcBuf.readUInt64 (ref ullFamilyGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt8 (ref bCountryID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// Reads the name as a full 48-byte block with no length prefix, first replacing the
			// array with a 48-byte one if it has become shorter.
			int szNameLen = (int)LENGTH_szName;
			if (szName.GetLength(0) < szNameLen)
			{
				szName = new byte[(int)LENGTH_szName];
			}

			iRet = srcBuf.readCString (ref szName, szNameLen);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32 (ref iProsperityDegree);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// Same fixed 48-byte read as for szName.
			int szMasterRoleNameLen = (int)LENGTH_szMasterRoleName;
			if (szMasterRoleName.GetLength(0) < szMasterRoleNameLen)
			{
				szMasterRoleName = new byte[(int)LENGTH_szMasterRoleName];
			}

			iRet = srcBuf.readCString (ref szMasterRoleName, szMasterRoleNameLen);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readUInt64 (ref ullMasterRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32 (ref iApplySilver);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16 (ref nGroupIndex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16 (ref nScore);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16 (ref nRoundCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// Reads all 4 match slots whatever nRoundCount holds, so the fixed form always
			// contains four match records; the array is rebuilt at 4 if it is shorter.
			if (astGroupMatch.Length < 4)
			{
				astGroupMatch = new FamilyCupGroupMatchInfo[4];
				for (int j=0;j<4;j++)
				{
					astGroupMatch[j] = new FamilyCupGroupMatchInfo();
				}
			}
			for (int i=0;i<4;i++)
			{
				iRet = astGroupMatch[i].load (ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			return iRet;
		}


		/// <summary>
		/// buffer receives the text built so far even when an error stops rendering partway.
		/// </summary>
		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType ret = visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			
			return ret;
		}


		/// <summary>
		/// Prints each field with its bracketed label; bCountryID uses two hex digits, so 5 prints
		/// as 0x05, and the two names go through printString.
		/// </summary>
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", bCountryID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString (ref destBuf, indent, separator, "[szName]", szName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iProsperityDegree]", "{0:d}", iProsperityDegree);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printString (ref destBuf, indent, separator, "[szMasterRoleName]", szMasterRoleName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[ullMasterRoleID]", "{0:d}", ullMasterRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iApplySilver]", "{0:d}", iApplySilver);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[nGroupIndex]", "{0:d}", nGroupIndex);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[nScore]", "{0:d}", nScore);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[nRoundCount]", "{0:d}", nRoundCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Only the first nRoundCount entries are rendered; null entries are skipped. Each
			// entry gets an index header, then its fields one level deeper unless indent is
			// negative, which is passed unchanged. For example, indent 0 nests at 1.
			if (nRoundCount < 0)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (nRoundCount > 4)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0;i<nRoundCount;i++)
			{
				if (astGroupMatch[i] == null)
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astGroupMatch]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				if (indent < 0)
				{
					iRet = astGroupMatch[i].visualize (ref destBuf, indent, separator);
				}
				else
				{
					iRet = astGroupMatch[i].visualize (ref destBuf, indent+1, separator);
				}
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			return iRet;
		}


		/// <summary>
		/// Validates the buffer and wraps it, but the result comes from the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo (srcBuf, ref sizeInfo);
			
			return ret;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, so sizeInfo keeps the caller's
		/// value.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
		
	}

	//战斗总数据
	public class FamilyCupMemberData : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		/// <summary>
		/// Carried as a plain 16-bit value in every form, with no range checks.
		/// </summary>
		public short nCommonLeftCount;
		/// <summary>
		/// Number of astFamilies entries that pack, unpack and visualize process; it must stay
		/// within 0..300.
		/// </summary>
		public short nFamilyCount;
		public FamilyCupOneMemberDetail[] astFamilies;

		/// <summary>
		/// Builds all 300 detail records up front, each with two 48-byte buffers and 4 match
		/// entries, so indexing never meets a null slot.
		/// </summary>
		public FamilyCupMemberData ()
		{
            astFamilies = new FamilyCupOneMemberDetail[300];
			for (int i = 0; i < 300;i++ )
			{
				astFamilies[i] = new FamilyCupOneMemberDetail();
			}
		}
			

		/// <summary>
		/// Same version pair as the detail record: only 4 is accepted, and 0 or values above 4
		/// become 4.
		/// </summary>
		public static readonly uint BASEVERSION = 4;
		public static readonly uint CURRVERSION = 4;


		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// buffer and usedSize are updated only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack (ref srcBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}

			return ret;
		}

		/// <summary>
		/// Writes the two counts and then the first nFamilyCount details back to back. Detail sizes
		/// vary with name lengths and round counts, so the total length depends on the data. For
		/// example, a count of 2 gives 4 count bytes followed by two variable-length records.
		/// </summary>
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			//版本号检查
			if ((cutVer <= 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;		
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}

			iRet = destBuf.writeInt16(nCommonLeftCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt16(nFamilyCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The count is written before being checked; a value outside 0..300, or above the
			// array length, stops packing with an error code.
			if (nFamilyCount < 0)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (nFamilyCount > 300)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (astFamilies.Length < (int)nFamilyCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			for (int i=0;i<nFamilyCount;i++)
			{
				iRet = astFamilies[i].pack (ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			return iRet;
		}

		/// <summary>
		/// usedSize is set even when unpacking fails.
		/// </summary>
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}

		
		/// <summary>
		/// Reads the two counts and then exactly nFamilyCount compact detail records, each
		/// consuming its own length-prefixed strings and match entries.
		/// </summary>
		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//版本号检查
			if ((cutVer <= 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;		
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}

			iRet = srcBuf.readInt16 (ref nCommonLeftCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16 (ref nFamilyCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if (nFamilyCount < 0)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (nFamilyCount > 300)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array is replaced only when shorter than the count, by exactly nFamilyCount
			// fresh details; otherwise existing details are reused and those past the count keep
			// their earlier contents.
			if (astFamilies.Length < (int)nFamilyCount)
			{
                astFamilies = new FamilyCupOneMemberDetail[(int)nFamilyCount];
				for (int j=0;j<nFamilyCount;j++)
				{
                    astFamilies[j] = new FamilyCupOneMemberDetail();
				}
			}

			for (int i=0;i<nFamilyCount;i++)
			{
				iRet = astFamilies[i].unpack (ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			return iRet;
		}
		
		/// <summary>
		/// usedSize reports how far loading got, successful or not.
		/// </summary>
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}


		/// <summary>
		/// Sets disableEndian on the reader, reads the two counts, and then loads all 300 detail
		/// slots in fixed form whatever nFamilyCount says.
		/// </summary>
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			//版本号检查
			if ((cutVer <= 0) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;		
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}

			iRet = srcBuf.readInt16 (ref nCommonLeftCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16 (ref nFamilyCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// Rebuilds the array at 300 if it is shorter, so the loop below can always index 300
			// slots.
			if (astFamilies.Length < 300)
			{
                astFamilies = new FamilyCupOneMemberDetail[300];
				for (int j=0;j<300;j++)
				{
					astFamilies[j] = new FamilyCupOneMemberDetail();
				}
			}
			for (int i=0;i<300;i++)
			{
				iRet = astFamilies[i].load (ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			return iRet;
		}


		/// <summary>
		/// The rendered text is returned through buffer even when an error stops rendering early.
		/// </summary>
		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType ret = visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			
			return ret;
		}


		/// <summary>
		/// Prints both counts, then the first nFamilyCount details under index headers, skipping
		/// null slots and nesting one indent level deeper when indent is not negative.
		/// </summary>
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[nCommonLeftCount]", "{0:d}", nCommonLeftCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[nFamilyCount]", "{0:d}", nFamilyCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// The count range is checked only after it has been printed, so a bad count still
			// appears in the output before the error returns.
			if (nFamilyCount < 0)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (nFamilyCount > 300)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0;i<nFamilyCount;i++)
			{
				if (astFamilies[i] == null)
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFamilies]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				if (indent < 0)
				{
					iRet = astFamilies[i].visualize (ref destBuf, indent, separator);
				}
				else
				{
					iRet = astFamilies[i].visualize (ref destBuf, indent+1, separator);
				}
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			return iRet;
		}


		/// <summary>
		/// Checks the buffer and wraps it before deferring to the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo (srcBuf, ref sizeInfo);
			
			return ret;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, so sizeInfo is left as the caller
		/// passed it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
		
	}
}
