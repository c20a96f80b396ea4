/*
 * Serializes and deserializes one ride record, which is a flat run of fixed-width numbers, two
 * zero-terminated byte strings and a counted skill array. pack writes the fields in declaration
 * order and puts a 4-byte length before each string; that length is back-patched once the string
 * has been written. unpack reads the same layout and checks each string prefix against the bytes
 * it finds. load reads a second layout with the same field order, but with fixed 48-byte string
 * blocks and all 10 skill slots, after calling disableEndian on the reader. visualize renders the
 * fields as labeled text, and each byte-array overload wraps the buffer in a TdrWriteBuf or
 * TdrReadBuf and delegates to the overload that takes that buffer.
 */
using System;

namespace net
{
	/// <summary>
	/// The public fields are the record itself, and every method below reads or writes them in
	/// place. Each method returns the first non-zero error code it meets, so a failed unpack or
	/// load can leave some fields updated and others holding earlier values.
	/// </summary>
	public class RideInfo : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		/// <summary>
		/// Both version bounds are 1, so after the normalization in pack, unpack and load any
		/// requested cutVer becomes 1 and the full field set is processed.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Allocates both string buffers at their 48-byte maximum (LENGTH_szRideName,
		/// LENGTH_szBreedRoleName) and the skill list at 10, the count limit that pack, unpack and
		/// visualize enforce.
		/// </summary>
		public RideInfo()
		{
			szRideName = new byte[48];
			szBreedRoleName = new byte[48];
			iSkillList = new byte[10];
		}

		/// <summary>
		/// Returns TDR_NO_ERROR without touching any field; it does not reset the record to
		/// defaults.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Entry point for packing into a caller-owned array. size is the number of bytes of buffer
		/// the writer may use and must not exceed the array length. On success, buffer is replaced
		/// by the writer's begin pointer and usedSize gets the byte count written; on error, this
		/// method assigns neither ref argument.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, is rejected before any
			// writer is created.
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			// The writer is built over the first size bytes of buffer, and its state is copied
			// back to the caller only when pack succeeds.
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if(ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}

		/// <summary>
		/// Writes the record at the writer's current position and returns at once on the first
		/// failing step, without undoing earlier writes. The variable parts are the two strings
		/// (each its length plus a terminator) and iSkillCnt skill bytes; every other field has a
		/// fixed width. The total is therefore 114 + n1 + n2 + k bytes, where n1 and n2 are the
		/// string lengths and k is the skill count. Example: ride name "Ab", an empty breed name
		/// and 3 skills give 114 + 2 + 0 + 3 = 119 bytes.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means the current version, and anything above CURRVERSION is clamped
			// down; for example, a request for version 5 is packed as version 1.
			if(cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Records where the 4-byte length prefix for szRideName goes, because its value is
			// known only after the string is written.
			int cutOffPos = destBuf.getUsedSize();

			// Reserving moves the position past the prefix slot so the string bytes land after it;
			// the slot is filled at cutOffPos further down.
			ret = destBuf.reserve(sizeof(UInt32));
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// originPos marks the first string byte; the distance from here to the position after
			// the terminator becomes the prefix value.
			int originPos = destBuf.getUsedSize();

			// The string must fit in 48 bytes together with its terminator, so a cstrlen result of
			// 48 or more fails with TDR_ERR_STR_LEN_TOO_BIG before the string bytes are written.
			int szRideNameStrLen = TdrTypeUtil.cstrlen(szRideName);
			if (szRideNameStrLen >= LENGTH_szRideName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szRideName, szRideNameStrLen);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The terminator is written explicitly because only cstrlen bytes were copied, and
			// unpack rejects a string whose last counted byte is not zero.
			ret = destBuf.writeUInt8(0);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// Back-patch step: the prefix counts the string bytes plus the terminator, so "Ab"
			// gives 3. The writeUInt32 overload that takes cutOffPos targets the slot reserved
			// earlier.
			int strNameUsedSize = destBuf.getUsedSize() - originPos;
			ret = destBuf.writeUInt32((uint)strNameUsedSize, cutOffPos );
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The fixed-width fields follow in declaration order. unpack and load read them in the
			// same order and widths, so any change here must be mirrored in both.
			ret = destBuf.writeUInt64(ullRideGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt16(iRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt8(bRideState);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iBreedStartTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// szBreedRoleName goes through the same reserve, write and back-patch sequence, with
			// its own prefix slot and the same 47-byte limit.
			int cutOffPos1 = destBuf.getUsedSize();

			ret = destBuf.reserve(sizeof(UInt32));
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			int originPos1 = destBuf.getUsedSize();

			int szBreedRoleNameStrLen = TdrTypeUtil.cstrlen(szBreedRoleName);
			if (szBreedRoleNameStrLen >= LENGTH_szBreedRoleName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szBreedRoleName, szBreedRoleNameStrLen);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(0);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			int strNameUsedSize1 = destBuf.getUsedSize() - originPos1;
			ret = destBuf.writeUInt32((uint)strNameUsedSize1, cutOffPos1 );
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// From here to the skill count every field has a fixed width, matching the sequence
			// unpack reads after its second string.
			ret = destBuf.writeUInt16(iBreedRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt16(iNewRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(bRace);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(iLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(bGender);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(bGeneration);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(bColor);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// uSpeed is a signed 16-bit field and is written with writeInt16.
			ret = destBuf.writeInt16(uSpeed);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iStrength);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iAgility);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iIntelligence);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iSpirit);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iPhysique);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt16(iStrengthAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt16(iAgilityAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt16(iIntelligenceAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt16(iSpiritAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt16(iPhysiqueAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iRefineStrength);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iRefineAgility);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iRefineIntelligence);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iRefineSpirit);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iRefinePhysique);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The count byte comes before the entries so the reader knows how many skill bytes
			// follow.
			ret = destBuf.writeUInt8(iSkillCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// A count above 10 returns TDR_ERR_REFER_SURPASS_COUNT, the same limit unpack and
			// visualize apply.
			if(10 < iSkillCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// iSkillList is a public field and can be shorter than 10, so the count is also
			// checked against its actual length. For example, a 2-element array with a count of 3
			// returns TDR_ERR_VAR_ARRAY_CONFLICT.
			if(iSkillList.Length < iSkillCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only the first iSkillCnt entries are sent; later slots in the array are not written.
			for(int i = 0; i < iSkillCnt; i++)
			{
				ret = destBuf.writeUInt8(iSkillList[i]);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			ret = destBuf.writeInt32(iFight);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iNakedFight);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt16(iBornStrength);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt16(iBornAgility);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt16(iBornIntelligence);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt16(iBornSpirit);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt16(iBornPhysique);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(bGrowthStarLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iCurXiLianProgress);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(iCurMaxXiLianProgress);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Reaching this line means every write returned TDR_NO_ERROR, so that is what ret
			// holds.
			return ret;
		}

		/// <summary>
		/// Reads one record from the first size bytes of buffer; the same buffer checks as in pack
		/// apply.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			// Unlike the pack wrapper, this assigns usedSize even when unpacking fails, so it then
			// reflects the reader's position at the point of the error.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		/// <summary>
		/// Reads the layout that pack writes and overwrites fields one by one as they are read.
		/// Each string arrives as a 4-byte length followed by that many bytes, and the skill list
		/// as a count byte followed by that many entries, so the byte size of a record varies just
		/// as it does in pack.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if(cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The prefix read here is the count pack back-patched: the string bytes plus the
			// terminator.
			uint szRideNameCutOffSize = 0;
			ret = srcBuf.readUInt32(ref szRideNameCutOffSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// A prefix larger than the unread remainder fails as a short buffer before the string
			// array is touched.
			if (szRideNameCutOffSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// The array can grow but never shrinks. A prefix longer than the current array is
			// accepted up to 48 and gets a new array of exactly that length; a prefix of 49 or
			// more fails with TDR_ERR_STR_LEN_TOO_BIG.
			if (szRideNameCutOffSize > szRideName.GetLength(0))
			{
				if (szRideNameCutOffSize <= LENGTH_szRideName)
				{
					szRideName = new byte[szRideNameCutOffSize];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			// A prefix of 0 is refused, because even an empty string carries its terminator and so
			// has a prefix of 1.
			if (szRideNameCutOffSize < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			// Reads the prefix count of bytes into szRideName, which is at least that long by this
			// point.
			ret = srcBuf.readCString(ref szRideName, (int)szRideNameCutOffSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The last counted byte must be the terminator; for example, a prefix of 3 with bytes
			// 'A','b','c' fails here.
			if (szRideName[szRideNameCutOffSize-1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The string must also have no zero before its end. A prefix of 3 with bytes 'A',0,0
			// passes the check above, but cstrlen gives 1, and 1 + 1 = 2 differs from 3, so the
			// read fails with TDR_ERR_STR_LEN_CONFLICT.
			int strNameLen = TdrTypeUtil.cstrlen(szRideName) + 1;
			if (szRideNameCutOffSize != strNameLen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The fixed-width fields come next in pack's order, and each one is assigned as soon
			// as it is read.
			ret = srcBuf.readUInt64(ref ullRideGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt16(ref iRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt8(ref bRideState);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iBreedStartTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// The breed role name is read with the same prefix, bounds, terminator and length
			// checks as szRideName.
			uint szBreedRoleNameCutOffSize = 0;
			ret = srcBuf.readUInt32(ref szBreedRoleNameCutOffSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (szBreedRoleNameCutOffSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (szBreedRoleNameCutOffSize > szBreedRoleName.GetLength(0))
			{
				if (szBreedRoleNameCutOffSize <= LENGTH_szBreedRoleName)
				{
					szBreedRoleName = new byte[szBreedRoleNameCutOffSize];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			if (szBreedRoleNameCutOffSize < 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			ret = srcBuf.readCString(ref szBreedRoleName, (int)szBreedRoleNameCutOffSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (szBreedRoleName[szBreedRoleNameCutOffSize-1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int strName1Len = TdrTypeUtil.cstrlen(szBreedRoleName) + 1;
			if (szBreedRoleNameCutOffSize != strName1Len)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			ret = srcBuf.readUInt16(ref iBreedRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt16(ref iNewRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref bRace);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref iLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref bGender);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref bGeneration);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref bColor);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref uSpeed);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStrength);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iAgility);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIntelligence);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iSpirit);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iPhysique);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iStrengthAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iAgilityAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iIntelligenceAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iSpiritAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iPhysiqueAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iRefineStrength);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iRefineAgility);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iRefineIntelligence);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iRefineSpirit);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iRefinePhysique);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The count is read before the entries, and a count above 10 stops the read with
			// TDR_ERR_REFER_SURPASS_COUNT before any entry is consumed.
			ret = srcBuf.readUInt8(ref iSkillCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if(10 < iSkillCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// An array shorter than the count is replaced by one of exactly the count's length. A
			// longer array is kept, so slots past the count hold values from earlier reads or from
			// construction.
			if(iSkillList.Length < iSkillCnt)
			{
				iSkillList = new byte[iSkillCnt];
			}
			for(int i = 0; i < iSkillCnt; i++)
			{
				ret = srcBuf.readUInt8(ref iSkillList[i]);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			// After the skills, the remaining fixed-width fields mirror the end of pack.
			ret = srcBuf.readInt32(ref iFight);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iNakedFight);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iBornStrength);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iBornAgility);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iBornIntelligence);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iBornSpirit);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iBornPhysique);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref bGrowthStarLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iCurXiLianProgress);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iCurMaxXiLianProgress);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Wrapper for the fixed-layout reader; as with unpack, usedSize reports the reader's
		/// position even when load fails.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		/// <summary>
		/// Reads the fixed-layout form of the record, with the same field order and numeric widths
		/// as unpack. The differences are that strings are fixed 48-byte blocks with no length
		/// prefix or terminator checks, and the skill list is always 10 bytes whatever iSkillCnt
		/// says. Adding up the read widths gives 210 bytes per record, provided each readCString
		/// call consumes the count it is given.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the caller's reader before any field is read. Since
			// srcBuf is passed by ref, the change stays in effect after load returns, and pack and
			// unpack never make this call.
			srcBuf.disableEndian();

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if(cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The block size is fixed at 48. An array a caller has replaced with a shorter one is
			// swapped for a 48-byte array before reading.
			int szRideNameOriginalSize = 48;
			if (szRideName.GetLength(0) < szRideNameOriginalSize)
			{
				szRideName = new byte[LENGTH_szRideName];
			}

			// All 48 bytes are read as they are; there is no check for a terminator or its
			// position.
			ret = srcBuf.readCString(ref szRideName, szRideNameOriginalSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt64(ref ullRideGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt16(ref iRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt8(ref bRideState);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iBreedStartTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// The breed role name is read the same way, as another fixed 48-byte block.
			int szBreedRoleNameOriginalSize = 48;
			if (szBreedRoleName.GetLength(0) < szBreedRoleNameOriginalSize)
			{
				szBreedRoleName = new byte[LENGTH_szBreedRoleName];
			}

			ret = srcBuf.readCString(ref szBreedRoleName, szBreedRoleNameOriginalSize);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt16(ref iBreedRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt16(ref iNewRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref bRace);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref iLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref bGender);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref bGeneration);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref bColor);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref uSpeed);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStrength);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iAgility);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iIntelligence);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iSpirit);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iPhysique);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iStrengthAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iAgilityAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iIntelligenceAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iSpiritAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iPhysiqueAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iRefineStrength);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iRefineAgility);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iRefineIntelligence);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iRefineSpirit);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iRefinePhysique);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// iSkillCnt is stored exactly as read; the skill bytes that follow are read in full
			// regardless of its value.
			ret = srcBuf.readUInt8(ref iSkillCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The array is grown to at least 10 so that all 10 slots can be filled.
			if(iSkillList.Length < 10) 
			{ 
				iSkillList = new byte[10];
			}
			// Exactly 10 skill bytes are consumed. For example, with a count of 3, the bytes for
			// slots 3 to 9 are still read and stored.
			for(int i = 0; i < 10; i++)
			{
				ret = srcBuf.readUInt8(ref iSkillList[i]);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			ret = srcBuf.readInt32(ref iFight);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iNakedFight);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iBornStrength);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iBornAgility);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iBornIntelligence);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iBornSpirit);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref iBornPhysique);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref bGrowthStarLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iCurXiLianProgress);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iCurMaxXiLianProgress);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Renders the record into a new TdrVisualBuf and returns its text through buffer, which is
		/// assigned whether or not ret is an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return ret;
		}

		/// <summary>
		/// Emits one labeled entry per field in declaration order, using indent and separator for
		/// layout. The skill list prints as a printArray header, then iSkillCnt decimal values,
		/// then one separator.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRideName]", szRideName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRideGID]", "{0:d}",ullRideGID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRideID]", "{0:d}",iRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// bRideState, iLevel and bGrowthStarLevel use the format "0x{0:x2}", so a value of 10
			// prints as 0x0a; the other numeric fields print in decimal.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRideState]", "0x{0:x2}",bRideState);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBreedStartTime]", "{0:d}",iBreedStartTime);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBreedRoleName]", szBreedRoleName);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBreedRideID]", "{0:d}",iBreedRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNewRideID]", "{0:d}",iNewRideID);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRace]", "{0:d}",bRace);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "0x{0:x2}",iLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "{0:d}",bGender);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGeneration]", "{0:d}",bGeneration);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColor]", "{0:d}",bColor);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[uSpeed]", "{0:d}",uSpeed);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStrength]", "{0:d}",iStrength);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAgility]", "{0:d}",iAgility);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIntelligence]", "{0:d}",iIntelligence);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSpirit]", "{0:d}",iSpirit);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysique]", "{0:d}",iPhysique);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStrengthAddition]", "{0:d}",iStrengthAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAgilityAddition]", "{0:d}",iAgilityAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIntelligenceAddition]", "{0:d}",iIntelligenceAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSpiritAddition]", "{0:d}",iSpiritAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysiqueAddition]", "{0:d}",iPhysiqueAddition);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRefineStrength]", "{0:d}",iRefineStrength);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRefineAgility]", "{0:d}",iRefineAgility);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRefineIntelligence]", "{0:d}",iRefineIntelligence);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRefineSpirit]", "{0:d}",iRefineSpirit);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRefinePhysique]", "{0:d}",iRefinePhysique);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The count is printed before it is range-checked, so a count above 10 still appears
			// in the output before rendering stops.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillCnt]", "{0:d}",iSkillCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// A count above 10 stops rendering with TDR_ERR_REFER_SURPASS_COUNT, the same limit
			// pack and unpack apply.
			if(10 < iSkillCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[iSkillList]", iSkillCnt);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Each entry is followed by a space; for example, entries 4, 7 and 9 render as "4 7 9
			// " before the separator.
			for(int i=0; i < iSkillCnt; ++i)
			{
				ret = destBuf.sprintf("{0:d} ",iSkillList[i]);
				if(ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			// A single separator closes the line of skill values written by the loop above.
			ret = destBuf.sprintf("{0}", separator);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFight]", "{0:d}",iFight);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNakedFight]", "{0:d}",iNakedFight);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornStrength]", "{0:d}",iBornStrength);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornAgility]", "{0:d}",iBornAgility);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornIntelligence]", "{0:d}",iBornIntelligence);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornSpirit]", "{0:d}",iBornSpirit);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornPhysique]", "{0:d}",iBornPhysique);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGrowthStarLevel]", "0x{0:x2}",bGrowthStarLevel);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurXiLianProgress]", "{0:d}",iCurXiLianProgress);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurMaxXiLianProgress]", "{0:d}",iCurMaxXiLianProgress);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Checks the buffer's length against size, then defers to the TdrReadBuf overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf and leaves sizeInfo
		/// unchanged, so callers cannot learn a record's size from this type.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Zero-terminated byte string. pack and unpack cap it at 47 bytes plus the terminator,
		/// while load always fills 48 bytes.
		/// </summary>
		public byte[] szRideName;
		public ulong ullRideGID;
		public ushort iRideID;
		/// <summary>
		/// Signed byte, written and read with the Int8 calls, unlike the unsigned byte fields
		/// below.
		/// </summary>
		public sbyte bRideState;
		public int iBreedStartTime;
		/// <summary>
		/// Second string, with the same limits as szRideName.
		/// </summary>
		public byte[] szBreedRoleName;
		public ushort iBreedRideID;
		public ushort iNewRideID;
		public byte bRace;
		public byte iLevel;
		public byte bGender;
		public byte bGeneration;
		public byte bColor;
		public short uSpeed;
		public int iStrength;
		public int iAgility;
		public int iIntelligence;
		public int iSpirit;
		public int iPhysique;
		public short iStrengthAddition;
		public short iAgilityAddition;
		public short iIntelligenceAddition;
		public short iSpiritAddition;
		public short iPhysiqueAddition;
		public int iRefineStrength;
		public int iRefineAgility;
		public int iRefineIntelligence;
		public int iRefineSpirit;
		public int iRefinePhysique;
		/// <summary>
		/// Number of valid entries at the front of iSkillList; pack, unpack and visualize accept at
		/// most 10.
		/// </summary>
		public byte iSkillCnt;
		/// <summary>
		/// Holds at least iSkillCnt entries after unpack and at least 10 after load; only the first
		/// iSkillCnt entries appear in pack and visualize output.
		/// </summary>
		public byte[] iSkillList;
		public int iFight;
		public int iNakedFight;
		public short iBornStrength;
		public short iBornAgility;
		public short iBornIntelligence;
		public short iBornSpirit;
		public short iBornPhysique;
		public byte bGrowthStarLevel;
		public int iCurXiLianProgress;
		public int iCurMaxXiLianProgress;
		/// <summary>
		/// Maximum byte length of szRideName, terminator included. load uses its own literal 48 for
		/// the same block, so the two must change together.
		/// </summary>
		public static readonly uint LENGTH_szRideName = 48; 
		public static readonly uint LENGTH_szBreedRoleName = 48; 
	}
}
