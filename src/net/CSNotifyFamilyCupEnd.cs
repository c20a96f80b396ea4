/*
 * Carries two int scores, a winner GID, a gathered role name, two rank lists of up to 200
 * FamilyCupBattleRankNode entries each, and host and guest family GIDs and names, and converts
 * them to and from bytes. pack writes the fields in declaration order. Each string goes out as a
 * uint length prefix that counts the trailing zero, followed by the bytes and that zero. Each rank
 * list goes out as an int count followed by that many nodes. unpack reads the same layout back and
 * checks every prefix against the bytes it covers, while load reads a fixed-width layout and
 * visualize prints the fields as text.
 */
using System;



namespace net
{
	public class CSNotifyFamilyCupEnd : IPackable , IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Preallocates every array at its maximum size, 48 bytes per name and 200 nodes per side,
		/// so pack's count checks and load's fixed 200-node loops find real objects at every index.
		/// </summary>
		public CSNotifyFamilyCupEnd ()
		{
			szGatherRoleName = new byte[48];
			astHostRank = new FamilyCupBattleRankNode[200];
			for (int i=0; i<200; ++i)
			{
				astHostRank[i] = new FamilyCupBattleRankNode();
			}
			astGuestRank = new FamilyCupBattleRankNode[200];
			for (int i=0; i<200; ++i)
			{
				astGuestRank[i] = new FamilyCupBattleRankNode();
			}
			szHostFamilyName = new byte[48];
			szGuestFamilyName = new byte[48];
		}

		/// <summary>
		/// In pack, unpack and load, a cutVer of 0 or one above CURRVERSION is clamped to
		/// CURRVERSION, and a cutVer below BASEVERSION is then rejected; the clamped value is
		/// passed down to every rank node.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iHostScore;
		public int iGuestScore;
		public UInt64 ullWinnerFamilyGID;
		/// <summary>
		/// The limit includes the trailing zero, so pack accepts at most 47 text bytes and unpack
		/// accepts a prefix of at most 48.
		/// </summary>
		public static readonly uint LENGTH_szGatherRoleName = 48;
		public byte[] szGatherRoleName;	// 大区聚合的角色名,该角色最终取的是积分最高并且名次最靠前的角色
		/// <summary>
		/// Number of leading astHostRank entries that pack, unpack and visualize touch; it must
		/// stay within 0..200 and within the array's length.
		/// </summary>
		public int iHostRankCount;
		public FamilyCupBattleRankNode[] astHostRank;	// 排名对应的是送方的排名,以当期活动为准
		/// <summary>
		/// Same role as iHostRankCount, for astGuestRank.
		/// </summary>
		public int iGuestRankCount;
		public FamilyCupBattleRankNode[] astGuestRank;	// 排名对应的是送方的排名,以当期活动为准
		public UInt64 ullHostFamilyGID;	// 主办方帮的gid
		public static readonly uint LENGTH_szHostFamilyName = 48;
		public byte[] szHostFamilyName;	// 主办方帮帮会名字
		public UInt64 ullGuestFamilyGID;	// 客方帮的gid
		public static readonly uint LENGTH_szGuestFamilyName = 48;
		public byte[] szGuestFamilyName;	// 客方帮帮会名字

		#region construct / pack / unpack / visualize / getSizeInfo
		/// <summary>
		/// Does nothing and reports success; the fields keep whatever the constructor or earlier
		/// calls left in them.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			return nRet;
		}

		/// <summary>
		/// Rejects a null or empty array or a size larger than the array, then packs into the first
		/// size bytes. buffer and usedSize are assigned only on success, so a failed call leaves
		/// the caller's values as they were.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null ||
			    buffer.GetLength(0) == 0 ||
			    size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType result = pack(ref destBuf, cutVer);
			if (result == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return result;
		}

		/// <summary>
		/// Writes in strict field order and returns at the first failing step; the bytes already
		/// written stay in destBuf and are never rolled back.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Example: cutVer 0 or 5 becomes 1 here, so callers can pass 0 to mean the current
			// layout.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = destBuf.writeInt32(iHostScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = destBuf.writeInt32(iGuestScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = destBuf.writeUInt64(ullWinnerFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			// Saves the prefix offset and reserves four bytes for it, because the string's byte
			// count is known only after the string has been written.
			int szGatherRoleNameSizePosStack0 = destBuf.getUsedSize();
			nRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			int tmpPosStack1 = destBuf.getUsedSize();
			// cstrlen counts the bytes before the first zero. A 47-byte name passes, but a count
			// of 48 or more fails here, after the prefix slot has already been reserved.
			int tmpSizeStack1 = TdrTypeUtil.cstrlen(szGatherRoleName);
			if(tmpSizeStack1 >= LENGTH_szGatherRoleName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			nRet = destBuf.writeCString(szGatherRoleName, tmpSizeStack1);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			//'\0'也打包进去
			nRet = destBuf.writeUInt8((byte)'\0');
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			// The written size is the text plus its terminator, so "abc" gives 4.
			int szGatherRoleNameSizeStack0 = destBuf.getUsedSize() - tmpPosStack1;

			// Back-fills the reserved slot at the saved offset; unpack later depends on this value
			// matching the bytes that follow.
			nRet = destBuf.writeUInt32((uint)szGatherRoleNameSizeStack0, szGatherRoleNameSizePosStack0);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			// The count is written before it is validated, so an out-of-range count fails with its
			// four bytes already in the buffer.
			nRet = destBuf.writeInt32(iHostRankCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			if ((0 > iHostRankCount))
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((200 < iHostRankCount))
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// The array is a public field and can be replaced with a shorter one, so the count is
			// also checked against the actual length before indexing.
			if (astHostRank.Length < iHostRankCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			// Only the first iHostRankCount nodes are serialized; entries beyond the count are not
			// written.
			for(int i0=0; i0<iHostRankCount; ++ i0)
			{
				nRet = astHostRank[i0].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
				{
					return nRet;
				}
			}

			// Same count-then-nodes scheme as the host list, with the same three checks applied in
			// the same order.
			nRet = destBuf.writeInt32(iGuestRankCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			if ((0 > iGuestRankCount))
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((200 < iGuestRankCount))
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (astGuestRank.Length < iGuestRankCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			for(int i1=0; i1<iGuestRankCount; ++ i1)
			{
				nRet = astGuestRank[i1].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
				{
					return nRet;
				}
			}

			nRet = destBuf.writeUInt64(ullHostFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			// Same reserve, write, terminate and back-fill sequence as szGatherRoleName.
			int szHostFamilyNameSizePosStack0 = destBuf.getUsedSize();
			nRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			int tmpPosStack2 = destBuf.getUsedSize();
			int tmpSizeStack2 = TdrTypeUtil.cstrlen(szHostFamilyName);
			if(tmpSizeStack2 >= LENGTH_szHostFamilyName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			nRet = destBuf.writeCString(szHostFamilyName, tmpSizeStack2);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			//'\0'也打包进去
			nRet = destBuf.writeUInt8((byte)'\0');
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			int szHostFamilyNameSizeStack0 = destBuf.getUsedSize() - tmpPosStack2;

			nRet = destBuf.writeUInt32((uint)szHostFamilyNameSizeStack0, szHostFamilyNameSizePosStack0);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = destBuf.writeUInt64(ullGuestFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			// Same string scheme again, for the guest family name.
			int szGuestFamilyNameSizePosStack0 = destBuf.getUsedSize();
			nRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			int tmpPosStack3 = destBuf.getUsedSize();
			int tmpSizeStack3 = TdrTypeUtil.cstrlen(szGuestFamilyName);
			if(tmpSizeStack3 >= LENGTH_szGuestFamilyName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			nRet = destBuf.writeCString(szGuestFamilyName, tmpSizeStack3);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			//'\0'也打包进去
			nRet = destBuf.writeUInt8((byte)'\0');
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			int szGuestFamilyNameSizeStack0 = destBuf.getUsedSize() - tmpPosStack3;

			nRet = destBuf.writeUInt32((uint)szGuestFamilyNameSizeStack0, szGuestFamilyNameSizePosStack0);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			// Every step has succeeded by this point, so this returns TDR_NO_ERROR.
			return nRet;
		}

		/// <summary>
		/// Same parameter checks as the byte[] pack. usedSize is set even when unpacking fails,
		/// reporting how many bytes were consumed before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null ||
			    buffer.GetLength(0) == 0 ||
			    size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return result;
		}

		/// <summary>
		/// Reads directly into this object's fields, so a failure partway leaves the earlier fields
		/// overwritten and the later ones holding their old values.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = srcBuf.readInt32(ref iHostScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = srcBuf.readInt32(ref iGuestScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			nRet = srcBuf.readUInt64(ref ullWinnerFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			// Unlike pack, the prefix here comes from outside, so it is checked against the
			// remaining bytes, the 48-byte limit, the terminator position and the actual string
			// length.
			uint szGatherRoleNameSizeStack0 = 0;

			nRet = srcBuf.readUInt32(ref szGatherRoleNameSizeStack0);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			//长度信息包含了字符串最后的'\0'
			if ((int)szGatherRoleNameSizeStack0 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// Grows the array only when the prefix exceeds its current length and is at most 48.
			// Example: prefix 30 into a 48-byte array reuses it; the bytes past 30 keep their old
			// contents, but the zero at index 29 ends the string.
			if ((int)szGatherRoleNameSizeStack0 > szGatherRoleName.GetLength(0))
			{
				if ((int)szGatherRoleNameSizeStack0 <= LENGTH_szGatherRoleName)
				{
					szGatherRoleName = new byte[(int)szGatherRoleNameSizeStack0];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			// A prefix of 0 passes the size checks above, but even an empty string needs its
			// terminator, so it is rejected here before indexing at prefix minus one.
			if(1 > szGatherRoleNameSizeStack0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			nRet = srcBuf.readCString(ref szGatherRoleName, (int)szGatherRoleNameSizeStack0);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			// The byte at prefix minus one must be the terminator that pack appended.
			if (szGatherRoleName[(int)szGatherRoleNameSizeStack0 - 1] != (byte)'\0')
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// The only zero must be the final one. Example: prefix 4 with bytes "ab\0\0" gives
			// cstrlen 2 plus 1, which is 3, not 4, and fails.
			int szGatherRoleNameSizeCalcStack0 = TdrTypeUtil.cstrlen(szGatherRoleName) + 1;
			if((int)szGatherRoleNameSizeStack0 != szGatherRoleNameSizeCalcStack0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			nRet = srcBuf.readInt32(ref iHostRankCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			// Same range checks as pack, applied before the count is used to size or index the
			// array.
			if ((0 > iHostRankCount))
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((200 < iHostRankCount))
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Reallocates to exactly iHostRankCount when the array is too short; it never shrinks,
			// so nodes past the count keep their previous contents.
			if (astHostRank.Length < iHostRankCount)
			{
				astHostRank = new FamilyCupBattleRankNode[iHostRankCount];
				for (int i = 0; i<iHostRankCount; ++i)
				{
					astHostRank[i] = new FamilyCupBattleRankNode();
				}
			}

			// Each node unpacks itself from the shared srcBuf, which advances past it.
			for(int i0=0; i0<iHostRankCount; ++ i0)
			{
				nRet = astHostRank[i0].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
				{
					return nRet;
				}
			}

			// Guest list, handled with the same read, range check, grow and loop sequence as the
			// host list.
			nRet = srcBuf.readInt32(ref iGuestRankCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			if ((0 > iGuestRankCount))
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((200 < iGuestRankCount))
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (astGuestRank.Length < iGuestRankCount)
			{
				astGuestRank = new FamilyCupBattleRankNode[iGuestRankCount];
				for (int i = 0; i<iGuestRankCount; ++i)
				{
					astGuestRank[i] = new FamilyCupBattleRankNode();
				}
			}

			for(int i1=0; i1<iGuestRankCount; ++ i1)
			{
				nRet = astGuestRank[i1].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
				{
					return nRet;
				}
			}

			nRet = srcBuf.readUInt64(ref ullHostFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			// Host family name, validated exactly like szGatherRoleName.
			uint szHostFamilyNameSizeStack0 = 0;

			nRet = srcBuf.readUInt32(ref szHostFamilyNameSizeStack0);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			//长度信息包含了字符串最后的'\0'
			if ((int)szHostFamilyNameSizeStack0 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)szHostFamilyNameSizeStack0 > szHostFamilyName.GetLength(0))
			{
				if ((int)szHostFamilyNameSizeStack0 <= LENGTH_szHostFamilyName)
				{
					szHostFamilyName = new byte[(int)szHostFamilyNameSizeStack0];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			if(1 > szHostFamilyNameSizeStack0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			nRet = srcBuf.readCString(ref szHostFamilyName, (int)szHostFamilyNameSizeStack0);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			if (szHostFamilyName[(int)szHostFamilyNameSizeStack0 - 1] != (byte)'\0')
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int szHostFamilyNameSizeCalcStack0 = TdrTypeUtil.cstrlen(szHostFamilyName) + 1;
			if((int)szHostFamilyNameSizeStack0 != szHostFamilyNameSizeCalcStack0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			nRet = srcBuf.readUInt64(ref ullGuestFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			// Guest family name, validated exactly like szGatherRoleName.
			uint szGuestFamilyNameSizeStack0 = 0;

			nRet = srcBuf.readUInt32(ref szGuestFamilyNameSizeStack0);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			//长度信息包含了字符串最后的'\0'
			if ((int)szGuestFamilyNameSizeStack0 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)szGuestFamilyNameSizeStack0 > szGuestFamilyName.GetLength(0))
			{
				if ((int)szGuestFamilyNameSizeStack0 <= LENGTH_szGuestFamilyName)
				{
					szGuestFamilyName = new byte[(int)szGuestFamilyNameSizeStack0];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			if(1 > szGuestFamilyNameSizeStack0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			nRet = srcBuf.readCString(ref szGuestFamilyName, (int)szGuestFamilyNameSizeStack0);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			if (szGuestFamilyName[(int)szGuestFamilyNameSizeStack0 - 1] != (byte)'\0')
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int szGuestFamilyNameSizeCalcStack0 = TdrTypeUtil.cstrlen(szGuestFamilyName) + 1;
			if((int)szGuestFamilyNameSizeStack0 != szGuestFamilyNameSizeCalcStack0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// Reached only when every read and check has succeeded.
			return nRet;
		}

		/// <summary>
		/// Same wrapper shape as the byte[] unpack, including setting usedSize on failure.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null ||
			    buffer.GetLength(0) == 0 ||
			    size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return result;
		}

		/// <summary>
		/// Reads a fixed-width layout: each string as exactly its 48-byte length and each rank list
		/// as all 200 nodes, whatever its count says. None of the prefix, terminator or range
		/// checks done by unpack happen here.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Changes srcBuf's endian setting before any read; since srcBuf is passed by ref, the
			// caller's buffer keeps that setting after return.
			srcBuf.disableEndian();
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			nRet = srcBuf.readInt32(ref iHostScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			nRet = srcBuf.readInt32(ref iGuestScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt64(ref ullWinnerFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			// Ensures room for the full 48 bytes, because readCString below always reads exactly
			// that many.
			if (szGatherRoleName.GetLength(0) < LENGTH_szGatherRoleName)
			{
				szGatherRoleName = new byte[LENGTH_szGatherRoleName];
			}

			nRet = srcBuf.readCString(ref szGatherRoleName, (int)LENGTH_szGatherRoleName);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			// The count is stored as read; it is neither range-checked nor used to bound the loop.
			nRet = srcBuf.readInt32(ref iHostRankCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			// Rebuilds the array at 200 when it has been shrunk, because the loop below indexes
			// all 200 entries.
			if (astHostRank.Length < 200)
			{
				astHostRank = new FamilyCupBattleRankNode[200];
				for (int i = 0; i<200; ++i)
				{
					astHostRank[i] = new FamilyCupBattleRankNode();
				}
			}

			// Reads every slot with each node's own load, so the record length stays fixed
			// whatever iHostRankCount holds.
			for(int i0=0; i0<200; ++ i0)
			{
				nRet = astHostRank[i0].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
				{
					return nRet;
				}
			}
			// Guest list, read in the same way with all 200 slots regardless of count.
			nRet = srcBuf.readInt32(ref iGuestRankCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			if (astGuestRank.Length < 200)
			{
				astGuestRank = new FamilyCupBattleRankNode[200];
				for (int i = 0; i<200; ++i)
				{
					astGuestRank[i] = new FamilyCupBattleRankNode();
				}
			}

			for(int i1=0; i1<200; ++ i1)
			{
				nRet = astGuestRank[i1].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
				{
					return nRet;
				}
			}
			nRet = srcBuf.readUInt64(ref ullHostFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			// Host family name, read as a fixed 48-byte field.
			if (szHostFamilyName.GetLength(0) < LENGTH_szHostFamilyName)
			{
				szHostFamilyName = new byte[LENGTH_szHostFamilyName];
			}

			nRet = srcBuf.readCString(ref szHostFamilyName, (int)LENGTH_szHostFamilyName);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			nRet = srcBuf.readUInt64(ref ullGuestFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			// Guest family name, read as a fixed 48-byte field.
			if (szGuestFamilyName.GetLength(0) < LENGTH_szGuestFamilyName)
			{
				szGuestFamilyName = new byte[LENGTH_szGuestFamilyName];
			}

			nRet = srcBuf.readCString(ref szGuestFamilyName, (int)LENGTH_szGuestFamilyName);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			return nRet;
		}

		/// <summary>
		/// Assigns the text even when visualizing fails, so the caller gets the output printed up
		/// to the failing field.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType result = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return result;
		}

		/// <summary>
		/// Prints the fields in pack order, one printVariable or printString call each, and stops
		/// at the first error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType nRet = TdrError.ErrorType.TDR_NO_ERROR;
			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                                "[iHostScore]", "{0:d}", iHostScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                                "[iGuestScore]", "{0:d}", iGuestScore);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                                "[ullWinnerFamilyGID]", "{0:d}", ullWinnerFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			nRet = TdrBufUtil.printString(ref destBuf, indent, separator,
			                               "[szGatherRoleName]", szGatherRoleName);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                                "[iHostRankCount]", "{0:d}", iHostRankCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			// The range check comes after the count is printed, so an invalid count still shows up
			// in the output before the error is returned.
			if ((0 > iHostRankCount))
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((200 < iHostRankCount))
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Null entries are skipped silently. Each remaining node gets an index header, then
			// its own fields one level deeper.
			for (int i = 0; i < iHostRankCount; ++i)
			{
				if (astHostRank[i] == null)
				{
					continue;
				}

				nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				                                "[astHostRank]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
				{
					return nRet;
				}

				// A negative indent is passed through unchanged rather than incremented, so nested
				// output keeps whatever layout a negative indent selects.
				if(0 > indent)
				{
					nRet = astHostRank[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					nRet = astHostRank[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
				{
					return nRet;
				}
			}
			// Guest list, printed the same way as the host list.
			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                                "[iGuestRankCount]", "{0:d}", iGuestRankCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			if ((0 > iGuestRankCount))
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if ((200 < iGuestRankCount))
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iGuestRankCount; ++i)
			{
				if (astGuestRank[i] == null)
				{
					continue;
				}

				nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				                                "[astGuestRank]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
				{
					return nRet;
				}

				if(0 > indent)
				{
					nRet = astGuestRank[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					nRet = astGuestRank[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
				{
					return nRet;
				}
			}
			// The remaining scalars and names are printed after both lists, matching the pack
			// order.
			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                                "[ullHostFamilyGID]", "{0:d}", ullHostFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			nRet = TdrBufUtil.printString(ref destBuf, indent, separator,
			                               "[szHostFamilyName]", szHostFamilyName);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			nRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
			                                "[ullGuestFamilyGID]", "{0:d}", ullGuestFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}
			nRet = TdrBufUtil.printString(ref destBuf, indent, separator,
			                               "[szGuestFamilyName]", szGuestFamilyName);
			if (TdrError.ErrorType.TDR_NO_ERROR != nRet)
			{
				return nRet;
			}

			return nRet;
		}

		/// <summary>
		/// Checks the buffer parameters, then delegates to the TdrReadBuf overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 ||
			    size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			return getSizeInfo(srcBuf, ref sizeInfo);
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		#endregion
		
	}
	
}
