/*
 * Defines two nested message records. FamilyOfficialPosRecord holds a one-byte bPos plus a name of
 * at most 47 bytes. CityFamilyOffcialRecord holds a map id, a master name, and up to ten
 * FamilyOfficialPosRecord entries counted by bPosCnt. In pack and unpack each name travels as a
 * 32-bit length prefix followed by the name bytes and a terminating zero, and the prefix is filled
 * in after the name is written. CityFamilyOffcialRecord handles each nested entry by calling that
 * entry's own method on the same buffer. load uses a separate fixed layout where each name is a
 * raw 48-byte field and all ten entries are read whatever bPosCnt says.
 */
namespace net
{
	public class FamilyOfficialPosRecord : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Written and read as a single unsigned byte ahead of the name.
		/// </summary>
		public byte bPos;
		/// <summary>
		/// Capacity of szRoleName including its terminating zero, so packing accepts names of at
		/// most 47 bytes.
		/// </summary>
		public static readonly uint LENGTH_szRoleName = 48;
		/// <summary>
		/// Name bytes; the text runs up to the first zero byte, which is where cstrlen stops
		/// counting.
		/// </summary>
		public byte[] szRoleName;


		/// <summary>
		/// Allocates the full 48 bytes so load can read the fixed-width name without growing the
		/// array.
		/// </summary>
		public FamilyOfficialPosRecord()
		{
			szRoleName = new byte[48];
		}


		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}


		/// <summary>
		/// On any failure buffer and usedSize are left as passed in.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType rc = this.pack(ref destBuf, cutVer);
			if (rc != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rc;
			}
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
			return rc;
		}


		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > FamilyOfficialPosRecord.CURRVERSION)
			{
				cutVer = FamilyOfficialPosRecord.CURRVERSION;
			}

			if (cutVer < FamilyOfficialPosRecord.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeUInt8(bPos);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			 // Saves where the 4-byte length prefix goes and reserves it, because the length is
			 // known only after the name is written.
			 int szRoleNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			 int beginPos1 = destBuf.getUsedSize();

			int len = TdrTypeUtil.cstrlen(szRoleName);

			// A cstrlen of 48 or more leaves no room for the terminator inside LENGTH_szRoleName,
			// so it is rejected before anything is written.
			if (len >= FamilyOfficialPosRecord.LENGTH_szRoleName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szRoleName, len);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
            // Writes the terminating zero separately, since writeCString was given only the len
            // text bytes.
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			// The length covers the text and its terminator. For the name abc, len is 3, four
			// bytes follow the prefix, and 4 is written back into the reserved slot, making the
			// record 1 + 4 + 4 = 9 bytes.
			int szRoleNameLen = destBuf.getUsedSize() - beginPos1;
			ret = destBuf.writeUInt32((uint)szRoleNameLen, szRoleNamePos);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}


		/// <summary>
		/// usedSize is set even when reading fails.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType RC = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return RC;
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > FamilyOfficialPosRecord.CURRVERSION)
			{
				cutVer = FamilyOfficialPosRecord.CURRVERSION;
			}

			if (cutVer < FamilyOfficialPosRecord.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt8(ref bPos);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// The prefix counts the name bytes including the terminator, matching what pack
			// writes.
			uint szRoleNameLen = 0;
			ret = srcBuf.readUInt32(ref szRoleNameLen);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// A length larger than the bytes left in srcBuf fails before any array is allocated.
			if (szRoleNameLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// Grows szRoleName to exactly the prefix length when it is too short, up to the
			// 48-byte cap. Longer lengths fail with TDR_ERR_STR_LEN_TOO_BIG, while a shorter
			// length reuses the existing array.
			if (szRoleNameLen > szRoleName.GetLength(0))
			{
				if (szRoleNameLen <= FamilyOfficialPosRecord.LENGTH_szRoleName)
				{
					szRoleName = new byte[szRoleNameLen];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			// A zero length is rejected because even an empty name carries its terminator, and the
			// next checks index the last byte.
			if(szRoleNameLen < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			ret = srcBuf.readCString(ref szRoleName, (int)szRoleNameLen);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// The last byte read must be the terminating zero.
			if (0 != szRoleName[szRoleNameLen - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// The first zero must also be that last byte. A length of 4 holding a, b, c, 0 passes.
			// a, 0, c, 0 fails because cstrlen is 1 and 1 + 1 is not 4.
			if (szRoleNameLen != TdrTypeUtil.cstrlen(szRoleName) + 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			return ret;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType RC = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return RC;
		}


		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Only load calls disableEndian before reading.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > FamilyOfficialPosRecord.CURRVERSION)
			{
				cutVer = FamilyOfficialPosRecord.CURRVERSION;
			}

			if (cutVer < FamilyOfficialPosRecord.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt8(ref bPos);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			 // load reads the name as a fixed 48-byte field with no length prefix and no
			 // terminator checks, so each FamilyOfficialPosRecord loads as 1 + 48 = 49 bytes.
			 int szRoleNameCnt = 48;
			if (szRoleName.GetLength(0) < szRoleNameCnt)
			{
				szRoleName = new byte[FamilyOfficialPosRecord.LENGTH_szRoleName];
			}
			ret = srcBuf.readCString(ref szRoleName, szRoleNameCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			return ret;
		}


		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf srcBuf = new TdrVisualBuf();
			TdrError.ErrorType RC = this.visualize(ref srcBuf, indent, separator);
			buffer = srcBuf.getVisualBuf();
			return RC;
		}


		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// bPos prints as two hex digits, for example 0x05 for 5.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPos]", "0x{0:x2}", new object[] { this.bPos });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", szRoleName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			return ret;
		}


		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}


		/// <summary>
		/// There is no size field, so this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves
		/// sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

	public class CityFamilyOffcialRecord : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iMapID;
		/// <summary>
		/// Capacity of szMasterRoleName including its terminator; packing allows at most 47 name
		/// bytes.
		/// </summary>
		public static readonly uint LENGTH_szMasterRoleName = 48;
		public byte[] szMasterRoleName;
		/// <summary>
		/// Number of valid entries at the front of astRecordList; pack, unpack and visualize reject
		/// values above 10.
		/// </summary>
		public byte bPosCnt;
		public FamilyOfficialPosRecord[] astRecordList;


		/// <summary>
		/// Allocates the full name buffer and all ten entries so every read path, and pack, can use
		/// them in place.
		/// </summary>
		public CityFamilyOffcialRecord()
		{
			szMasterRoleName = new byte[48];
			astRecordList = new FamilyOfficialPosRecord[10];
			 for (int i = 0; i < 10; i++)
			{
				this.astRecordList[i] = new FamilyOfficialPosRecord();
			}
		}


		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}


		/// <summary>
		/// On any failure buffer and usedSize are left as passed in.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType rc = this.pack(ref destBuf, cutVer);
			if (rc != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rc;
			}
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
			return rc;
		}


		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CityFamilyOffcialRecord.CURRVERSION)
			{
				cutVer = CityFamilyOffcialRecord.CURRVERSION;
			}

			if (cutVer < CityFamilyOffcialRecord.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeInt32(iMapID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			 // Reserves the 4-byte length prefix ahead of the name and fills it in once the name
			 // and its terminator are written.
			 int szMasterRoleNamePos = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			 int beginPos1 = destBuf.getUsedSize();


			 int len = TdrTypeUtil.cstrlen(szMasterRoleName);

			// A name of 48 or more bytes by cstrlen is rejected, leaving room for the terminator.
			if (len >= CityFamilyOffcialRecord.LENGTH_szMasterRoleName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szMasterRoleName, len);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			// The prefix equals the name length plus one. A master name abc with no entries packs
			// as 4 for iMapID, 4 for the prefix, 4 for abc and its zero, and 1 for bPosCnt, which
			// is 13 bytes.
			int szMasterRoleNameLen = destBuf.getUsedSize() - beginPos1;
			ret = destBuf.writeUInt32((uint)szMasterRoleNameLen, szMasterRoleNamePos);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			// The count byte is written before the check against 10, so an oversized count fails
			// with that byte already in destBuf.
			ret = destBuf.writeUInt8(bPosCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			if (this.bPosCnt > 10)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (bPosCnt > astRecordList.Length)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			 // Entries are packed back to back into the same destBuf, and the first failure stops
			 // the loop.
			 for (int i = 0; i < this.bPosCnt; i++)
			{
				ret = this.astRecordList[i].pack(ref destBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}


			return ret;
		}


		/// <summary>
		/// usedSize is set even when reading fails.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType RC = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return RC;
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CityFamilyOffcialRecord.CURRVERSION)
			{
				cutVer = CityFamilyOffcialRecord.CURRVERSION;
			}

			if (cutVer < CityFamilyOffcialRecord.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iMapID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			uint szMasterRoleNameLen = 0;
			ret = srcBuf.readUInt32(ref szMasterRoleNameLen);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// A prefix longer than the unread bytes fails before any array is allocated.
			if (szMasterRoleNameLen > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// Grows szMasterRoleName to exactly the prefix length when it is too short, up to 48;
			// anything longer fails with TDR_ERR_STR_LEN_TOO_BIG.
			if (szMasterRoleNameLen > szMasterRoleName.GetLength(0))
			{
				if (szMasterRoleNameLen <= CityFamilyOffcialRecord.LENGTH_szMasterRoleName)
				{
					szMasterRoleName = new byte[szMasterRoleNameLen];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			if(szMasterRoleNameLen < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			ret = srcBuf.readCString(ref szMasterRoleName, (int)szMasterRoleNameLen);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// The name must end in a zero that is also its first zero, the same checks
			// FamilyOfficialPosRecord applies. A length of 4 with bytes a, 0, c, 0 is rejected by
			// the second check.
			if (0 != szMasterRoleName[szMasterRoleNameLen - 1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			if (szMasterRoleNameLen != TdrTypeUtil.cstrlen(szMasterRoleName) + 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// bPosCnt is read only after the name has passed all its checks, so a bad name leaves
			// the earlier count and entries untouched.
			ret = srcBuf.readUInt8(ref bPosCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			if (this.bPosCnt > 10)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Reallocates to exactly bPosCnt only when a shorter array was assigned from outside;
			// the constructor's ten slots cover every accepted count.
			if (astRecordList.Length < bPosCnt)
			{
				this.astRecordList = new FamilyOfficialPosRecord[bPosCnt];
				 for (int i = 0; i < this.bPosCnt; i++)
				{
					this.astRecordList[i] = new FamilyOfficialPosRecord();
				}
			}
			 // Each entry unpacks from the shared srcBuf in order, and entries past bPosCnt keep
			 // their earlier contents.
			 for (int i = 0; i < this.bPosCnt; i++)
			{
				ret = this.astRecordList[i].unpack(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}


			return ret;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType RC = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return RC;
		}


		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Only load calls disableEndian before reading.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CityFamilyOffcialRecord.CURRVERSION)
			{
				cutVer = CityFamilyOffcialRecord.CURRVERSION;
			}

			if (cutVer < CityFamilyOffcialRecord.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iMapID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			 // In this layout the master name is a fixed 48-byte field, with no prefix and no
			 // terminator checks.
			 int szMasterRoleNameCnt = 48;
			if (szMasterRoleName.GetLength(0) < szMasterRoleNameCnt)
			{
				szMasterRoleName = new byte[CityFamilyOffcialRecord.LENGTH_szMasterRoleName];
			}
			ret = srcBuf.readCString(ref szMasterRoleName, szMasterRoleNameCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref bPosCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			 // All ten entries are loaded whatever bPosCnt holds, at 49 bytes each. A loaded
			 // record therefore spans 4 + 48 + 1 + 10 × 49 = 543 bytes.
			 int astRecordListCnt = 10;
			if (astRecordList.Length < astRecordListCnt)
			{
				this.astRecordList = new FamilyOfficialPosRecord[10];
				 for (int i = 0; i < astRecordListCnt; i++)
				{
					this.astRecordList[i] = new FamilyOfficialPosRecord();
				}
			}
			 for (int i = 0; i < astRecordListCnt; i++)
			{
				ret = this.astRecordList[i].load(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}


			return ret;
		}


		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf srcBuf = new TdrVisualBuf();
			TdrError.ErrorType RC = this.visualize(ref srcBuf, indent, separator);
			buffer = srcBuf.getVisualBuf();
			return RC;
		}


		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", new object[] { this.iMapID });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMasterRoleName]", szMasterRoleName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// bPosCnt prints as two hex digits, so 10 appears as 0x0a.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPosCnt]", "0x{0:x2}", new object[] { this.bPosCnt });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}



			// A count above 10 returns TDR_ERR_REFER_SURPASS_COUNT after iMapID, the name and the
			// count have already been printed.
			if (this.bPosCnt > 10)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			 for (int i = 0; i < this.bPosCnt; i++)
			{
				// A null entry is skipped without printing its index line.
				if (null == astRecordList[i])
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRecordList]", i, true);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				// A negative indent passes through unchanged; otherwise entries nest one level
				// deeper.
				if (indent < 0)
				{
					ret = this.astRecordList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.astRecordList[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}


			return ret;
		}


		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}


		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
