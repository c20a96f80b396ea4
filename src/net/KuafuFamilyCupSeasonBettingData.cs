/*
 * Defines two records that are written to and read from byte buffers, and printed as indented
 * text: a family entry, and an outer record holding up to 2 money entries and up to 64 family
 * entries. Each record has four ways through its fields, always in declaration order: pack writes
 * only the counted entries, unpack reads them back with length and terminator checks, load reads a
 * fixed layout with every array at full capacity, and visualize prints the counted entries. The
 * outer record calls the same-named method on each SeasonBettingFamily and SeasonBettingMoneyInfo
 * entry, so a change to one type's field order changes the byte layout of the outer record. Every
 * step returns the first non-success error code at once, leaving any fields read or bytes written
 * so far in place.
 */
namespace net {
	/// <summary>
	/// A family entry; it is serialized on its own or as one element of
	/// KuafuFamilyCupSeasonBettingData.astFamilies, always with the same field order.
	/// </summary>
	public class SeasonBettingFamily : IPackable, IUnpackable, tsf4g_csharp_interface {
		public ulong ullFamilyGID;
		public int iWorldID;
		public byte bCountryID;
		/// <summary>
		/// Holds a zero-terminated byte string; pack accepts at most 47 content bytes plus the
		/// terminator, which fills LENGTH_szFamilyName (48).
		/// </summary>
		public byte[] szFamilyName;
		public int iPos;
		/// <summary>
		/// Number of astMoneyInfo entries that pack, unpack and visualize use; they reject values
		/// below 0 or above 2, while load reads it without checking.
		/// </summary>
		public int iMoneyTypeCount;
		/// <summary>
		/// Allocated with 2 entries; only the first iMoneyTypeCount are packed or unpacked, but
		/// load reads both.
		/// </summary>
		public SeasonBettingMoneyInfo[] astMoneyInfo;

		// 初始化
		public SeasonBettingFamily() {
			szFamilyName = new byte[(int)(LENGTH_szFamilyName)];
			astMoneyInfo = new SeasonBettingMoneyInfo[2];
			for (int i = 0; i < 2; i++) {
				astMoneyInfo[i] = new SeasonBettingMoneyInfo();
			}
		}
		/// <summary>
		/// Both version bounds are 11, so after cutVer is normalized only version 11 is accepted.
		/// </summary>
		public static readonly uint BASEVERSION = 11;
		public static readonly uint CURRVERSION = 11;
		public static readonly uint LENGTH_szFamilyName = 48;


		// opertions
		public TdrError.ErrorType construct() {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		/// <summary>
		/// Wraps the buffer and runs the stream overload; buffer and usedSize are updated only on
		/// success, so on failure the caller's usedSize is left untouched.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType ret = pack(ref destBuf,  cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above 11, is treated as 11; for example, cutVer 0 becomes 11
			// and passes, while cutVer 5 stays 5 and fails the next check.
			if (cutVer == 0 || cutVer > CURRVERSION) {
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeUInt64(ullFamilyGID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = destBuf.writeInt32(iWorldID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = destBuf.writeUInt8(bCountryID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}


			{
				/*get variable buffer's curr pointer*/
				int ptrCount = destBuf.getUsedSize();
				/*reserve for variable buffer's length value*/
				ret = destBuf.reserve(4);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}

				/*get string var's curr pointer*/
				int ptrCount2 = destBuf.getUsedSize();
				// The name is written as a 4-byte length followed by the bytes and a terminator;
				// the length slot is reserved first and filled in afterwards, once the real byte
				// count is known.
				int len = TdrTypeUtil.cstrlen(szFamilyName);
				if (len >= LENGTH_szFamilyName) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				ret = destBuf.writeCString(szFamilyName,len);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}	
				// Writes the terminator explicitly, because len counts only the bytes before the
				// first zero.
				ret = destBuf.writeUInt8((byte)0);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}	


				// The count includes the terminator; for example, a name "Ab" gives len 2, writes
				// 3 bytes, and stores 3 in the reserved slot at ptrCount.
				int stringLen = destBuf.getUsedSize() - ptrCount2;
				/*write string var's length into its previous reserved space*/
				ret = destBuf.writeUInt32((uint)(stringLen),ptrCount);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}

			}


			ret = destBuf.writeInt32(iPos);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = destBuf.writeInt32(iMoneyTypeCount);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			// These range checks run after the count has been written, so on failure the count is
			// already in the buffer but no entries follow it.
			if (0 > iMoneyTypeCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (2 < iMoneyTypeCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			

			// Guards against a caller that replaced astMoneyInfo with a shorter array, since the
			// loop below indexes up to iMoneyTypeCount.
			if (astMoneyInfo.Length < iMoneyTypeCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			for (int i = 0; i < iMoneyTypeCount; i++) {
				ret = astMoneyInfo[i].pack(ref destBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}
			}





			return ret;
		}
		/// <summary>
		/// Unlike pack, usedSize is set even when unpacking fails, so it shows how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		/// <summary>
		/// Reads the same field order that pack writes; each of the checks below must match what
		/// pack produces, or a packed record will not read back.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || cutVer > CURRVERSION) {
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt64(ref ullFamilyGID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = srcBuf.readInt32(ref iWorldID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = srcBuf.readUInt8(ref bCountryID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}


			{
				// realSize is the stored byte count of the name including its terminator, as
				// written by pack.
				uint realSize = 0;
				ret = srcBuf.readUInt32(ref realSize);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}

				// Rejects a length that claims more bytes than remain, before any array is
				// allocated for it.
				if (realSize > srcBuf.getLeftSize()) {
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				// The array grows to exactly realSize only when it is too small; a larger existing
				// array is reused, and any length above 48 is refused.
				if (realSize > (uint)szFamilyName.GetLength(0))
				{
					if (realSize <= LENGTH_szFamilyName)
					{
						szFamilyName = new byte[realSize];
					}
					else
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}

				// A zero length can't hold the terminator that the next checks require.
				if (realSize < 1) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				ret = srcBuf.readCString(ref szFamilyName,(int)realSize);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}

				// The last byte read must be the terminator.
				if (szFamilyName[realSize-1] != 0)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				// Together with the check below, this rejects an embedded zero: for bytes 'A',0,0
				// and realSize 3, cstrlen is 1, so bufLen is 2 and not 3, and the read fails.
				int bufLen = TdrTypeUtil.cstrlen(szFamilyName) + 1;

				if (realSize != (uint)bufLen)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}


			}


			ret = srcBuf.readInt32(ref iPos);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = srcBuf.readInt32(ref iMoneyTypeCount);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			// The count is checked before any allocation, so at most 2 entries are ever created
			// here.
			if (0 > iMoneyTypeCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (2 < iMoneyTypeCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			

			// Replaces the array only when it is shorter than the count, sizing it to exactly
			// iMoneyTypeCount; a longer array keeps its extra entries untouched.
			if (astMoneyInfo.Length < iMoneyTypeCount)
			{
				astMoneyInfo = new SeasonBettingMoneyInfo[iMoneyTypeCount];
				for (int i = 0; i < iMoneyTypeCount; i++) {
					astMoneyInfo[i] = new SeasonBettingMoneyInfo();
				}
			}

			for (int i = 0; i < iMoneyTypeCount; i++) {
				ret = astMoneyInfo[i].unpack(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}
			}





			return ret;
		}

		/// <summary>
		/// Same wrapper shape as unpack, including setting usedSize on failure.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}
		/// <summary>
		/// Reads a fixed-size layout: the name is always 48 bytes with no length prefix, and both
		/// money entries are read whatever iMoneyTypeCount says; disableEndian is called on the
		/// buffer before any field is read.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || cutVer > CURRVERSION) {
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			ret = srcBuf.readUInt64(ref ullFamilyGID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iWorldID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref bCountryID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			


			
			{
				// Reads all 48 bytes without checking for a terminator, so every family entry
				// takes the same number of bytes in this layout.
				int stringLen = (int)(LENGTH_szFamilyName);

				// Grows a shorter array to 48 bytes so the fixed-length read fits; a longer array
				// is kept.
				if (szFamilyName.GetLength(0) < stringLen)
				{
					szFamilyName = new byte[LENGTH_szFamilyName];
				}

				ret = srcBuf.readCString(ref szFamilyName,stringLen);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}
			}


			ret = srcBuf.readInt32(ref iPos);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			// The count is read for the record, but nothing below depends on its value.
			ret = srcBuf.readInt32(ref iMoneyTypeCount);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			


			
			// Both entries must exist because the loop below reads exactly 2, whatever the count
			// says.
			if (astMoneyInfo.Length < 2)
			{
				astMoneyInfo = new SeasonBettingMoneyInfo[2];
				for (int i = 0; i < 2; i++) {
					astMoneyInfo[i] = new SeasonBettingMoneyInfo();
				}
			}
			
			for (int i = 0; i < 2; i++) {
				ret = astMoneyInfo[i].load(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}
			}
			

			




			
			return ret;
		}
		
		/// <summary>
		/// Collects the text into a fresh TdrVisualBuf and hands back its string; buffer is
		/// assigned even if printing failed partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer,int indent, char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		/// <summary>
		/// Prints each field on its own line, then each counted money entry under an index header,
		/// with the entry's own fields one indent level deeper.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}",ullFamilyGID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorldID]", "{0:d}",iWorldID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			

			// The country byte is printed as two hex digits, for example 0x0a, unlike the decimal
			// integers.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}",bCountryID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			

			
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]",szFamilyName);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPos]", "{0:d}",iPos);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoneyTypeCount]", "{0:d}",iMoneyTypeCount);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			// The same range checks as pack, so a count outside 0 to 2 stops printing after the
			// count line.
			if (0 > iMoneyTypeCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (2 < iMoneyTypeCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Null slots are skipped without printing their index header.
			for (int i = 0; i < iMoneyTypeCount; i++) {
				if (astMoneyInfo[i] == null) {continue;}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMoneyInfo]", i, true);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}
				// A negative indent is passed to nested entries unchanged rather than incremented.
				if (indent < 0) {
					ret = astMoneyInfo[i].visualize(ref destBuf, indent, separator);
				} else {
					ret = astMoneyInfo[i].visualize(ref destBuf, (indent+1), separator);
				}
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}
			}

			return ret;
		}
		/// <summary>
		/// Does not accept a null buffer: it calls GetLength on it straight away, unlike the other
		/// wrappers.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so the
		/// byte-array overload above can only return that code or the invalid-buffer code.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// The outer record: a few 64-bit and 32-bit scalar fields, then a counted list of money
	/// entries, then a counted list of SeasonBettingFamily entries.
	/// </summary>
	public class KuafuFamilyCupSeasonBettingData : IPackable, IUnpackable, tsf4g_csharp_interface {
		public ulong ullSeasonGID;
		public ulong ullGroupID;
		public int iBettingBeginTm;
		public int iBettingEndTm;
		public int iTimeoutTm;
		public int iCreateTm;
		public int iSettleTm;
		public int iSettleReason;
		/// <summary>
		/// Limited to 0..2 by pack, unpack and visualize; load reads it without checking.
		/// </summary>
		public int iMoneyTypeCount;
		/// <summary>
		/// Allocated with 2 entries; which of them are serialized depends on iMoneyTypeCount,
		/// except in load, which reads both.
		/// </summary>
		public SeasonBettingMoneyInfo[] astMoneyInfo;
		/// <summary>
		/// Limited to 0..64 by pack, unpack and visualize; load ignores it and reads all 64
		/// families.
		/// </summary>
		public int iFamilyCount;
		public SeasonBettingFamily[] astFamilies;

		// 初始化
		public KuafuFamilyCupSeasonBettingData() {
			// Every slot is filled up front, so the pack and load loops can call methods on
			// entries without null checks.
			astMoneyInfo = new SeasonBettingMoneyInfo[2];
			for (int i = 0; i < 2; i++) {
				astMoneyInfo[i] = new SeasonBettingMoneyInfo();
			}
			// Allocates 64 SeasonBettingFamily entries, each with its own 48-byte name and two
			// money entries.
			astFamilies = new SeasonBettingFamily[64];
			for (int i = 0; i < 64; i++) {
				astFamilies[i] = new SeasonBettingFamily();
			}
		}
		/// <summary>
		/// As in SeasonBettingFamily, base and current are both 11, so only version 11 passes the
		/// checks below.
		/// </summary>
		public static readonly uint BASEVERSION = 11;
		public static readonly uint CURRVERSION = 11;


		// opertions
		public TdrError.ErrorType construct() {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		/// <summary>
		/// Buffer and usedSize are updated only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType ret = pack(ref destBuf,  cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}
		/// <summary>
		/// Writes the scalars, then count-prefixed money entries, then count-prefixed families;
		/// each nested pack receives the normalized cutVer.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || cutVer > CURRVERSION) {
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeUInt64(ullSeasonGID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = destBuf.writeUInt64(ullGroupID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = destBuf.writeInt32(iBettingBeginTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = destBuf.writeInt32(iBettingEndTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = destBuf.writeInt32(iTimeoutTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = destBuf.writeInt32(iCreateTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = destBuf.writeInt32(iSettleTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = destBuf.writeInt32(iSettleReason);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			// Each list is stored as a 4-byte count followed by that many entries, so a reader
			// needs the count before it can find the next field.
			ret = destBuf.writeInt32(iMoneyTypeCount);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			if (0 > iMoneyTypeCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (2 < iMoneyTypeCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			

			if (astMoneyInfo.Length < iMoneyTypeCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			for (int i = 0; i < iMoneyTypeCount; i++) {
				ret = astMoneyInfo[i].pack(ref destBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}
			}




			ret = destBuf.writeInt32(iFamilyCount);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			if (0 > iFamilyCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			// 64 matches the capacity allocated by the constructor.
			if (64 < iFamilyCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			

			// Fails instead of indexing past the end if astFamilies was replaced with a shorter
			// array.
			if (astFamilies.Length < iFamilyCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			// Each family writes its own length-prefixed name, so families can differ in size in
			// this layout.
			for (int i = 0; i < iFamilyCount; i++) {
				ret = astFamilies[i].pack(ref destBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}
			}





			return ret;
		}
		/// <summary>
		/// usedSize is assigned even on failure, showing how many bytes were consumed before the
		/// error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		/// <summary>
		/// Mirrors pack field by field; a family that fails its own string checks aborts the whole
		/// read, leaving earlier families already filled in.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || cutVer > CURRVERSION) {
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt64(ref ullSeasonGID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = srcBuf.readUInt64(ref ullGroupID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = srcBuf.readInt32(ref iBettingBeginTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = srcBuf.readInt32(ref iBettingEndTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = srcBuf.readInt32(ref iTimeoutTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = srcBuf.readInt32(ref iCreateTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = srcBuf.readInt32(ref iSettleTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = srcBuf.readInt32(ref iSettleReason);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			// The range is checked before allocation, so a corrupt count can't cause a large array
			// to be created.
			ret = srcBuf.readInt32(ref iMoneyTypeCount);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			if (0 > iMoneyTypeCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (2 < iMoneyTypeCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			

			// Grows the array to exactly the count only when it is too short; a longer existing
			// array is kept.
			if (astMoneyInfo.Length < iMoneyTypeCount)
			{
				astMoneyInfo = new SeasonBettingMoneyInfo[iMoneyTypeCount];
				for (int i = 0; i < iMoneyTypeCount; i++) {
					astMoneyInfo[i] = new SeasonBettingMoneyInfo();
				}
			}

			for (int i = 0; i < iMoneyTypeCount; i++) {
				ret = astMoneyInfo[i].unpack(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}
			}



			// The family count is read only after all money entries, because their number sets
			// where it sits in the buffer.
			ret = srcBuf.readInt32(ref iFamilyCount);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			if (0 > iFamilyCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (64 < iFamilyCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			

			// With the default 64-entry array, this only runs if the caller replaced astFamilies
			// with a shorter one.
			if (astFamilies.Length < iFamilyCount)
			{
				astFamilies = new SeasonBettingFamily[iFamilyCount];
				for (int i = 0; i < iFamilyCount; i++) {
					astFamilies[i] = new SeasonBettingFamily();
				}
			}

			// Entries beyond iFamilyCount keep whatever values they had before this call.
			for (int i = 0; i < iFamilyCount; i++) {
				ret = astFamilies[i].unpack(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}
			}





			return ret;
		}

		/// <summary>
		/// Same wrapper shape as unpack.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}
		/// <summary>
		/// Reads the fixed layout, which has no variable-length parts: both money entries and all
		/// 64 families, each family in its own fixed layout, whatever the counts say.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || cutVer > CURRVERSION) {
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			ret = srcBuf.readUInt64(ref ullSeasonGID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			ret = srcBuf.readUInt64(ref ullGroupID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBettingBeginTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iBettingEndTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iTimeoutTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iCreateTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iSettleTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iSettleReason);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			// Read and kept, but it does not limit the loop below.
			ret = srcBuf.readInt32(ref iMoneyTypeCount);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			


			
			// Both slots must exist because the loop reads exactly 2 entries.
			if (astMoneyInfo.Length < 2)
			{
				astMoneyInfo = new SeasonBettingMoneyInfo[2];
				for (int i = 0; i < 2; i++) {
					astMoneyInfo[i] = new SeasonBettingMoneyInfo();
				}
			}
			
			for (int i = 0; i < 2; i++) {
				ret = astMoneyInfo[i].load(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}
			}
			


			// As with the money count, this value does not affect how many families are read next.
			ret = srcBuf.readInt32(ref iFamilyCount);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			


			
			// A shorter array is replaced with 64 new entries so all 64 fixed-layout families can
			// be read.
			if (astFamilies.Length < 64)
			{
				astFamilies = new SeasonBettingFamily[64];
				for (int i = 0; i < 64; i++) {
					astFamilies[i] = new SeasonBettingFamily();
				}
			}
			
			// Each family's load calls disableEndian on the shared buffer again before reading.
			for (int i = 0; i < 64; i++) {
				ret = astFamilies[i].load(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}
			}
			





			
			return ret;
		}
		
		/// <summary>
		/// buffer receives whatever text was collected, even if an error stopped printing partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer,int indent, char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		/// <summary>
		/// Prints the scalars, then the counted money entries, then the counted families, each
		/// nested record one indent level deeper unless indent is negative.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSeasonGID]", "{0:d}",ullSeasonGID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullGroupID]", "{0:d}",ullGroupID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBettingBeginTm]", "{0:d}",iBettingBeginTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBettingEndTm]", "{0:d}",iBettingEndTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTimeoutTm]", "{0:d}",iTimeoutTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCreateTm]", "{0:d}",iCreateTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSettleTm]", "{0:d}",iSettleTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSettleReason]", "{0:d}",iSettleReason);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMoneyTypeCount]", "{0:d}",iMoneyTypeCount);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			if (0 > iMoneyTypeCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (2 < iMoneyTypeCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for (int i = 0; i < iMoneyTypeCount; i++) {
				if (astMoneyInfo[i] == null) {continue;}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMoneyInfo]", i, true);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}
				if (indent < 0) {
					ret = astMoneyInfo[i].visualize(ref destBuf, indent, separator);
				} else {
					ret = astMoneyInfo[i].visualize(ref destBuf, (indent+1), separator);
				}
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}
			}

			// The family count is printed, and then range-checked against 0..64 the same way as in
			// pack.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFamilyCount]", "{0:d}",iFamilyCount);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			
			if (0 > iFamilyCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (64 < iFamilyCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Slots that are null are skipped, and so are their index headers.
			for (int i = 0; i < iFamilyCount; i++) {
				if (astFamilies[i] == null) {continue;}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFamilies]", i, true);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}
				if (indent < 0) {
					ret = astFamilies[i].visualize(ref destBuf, indent, separator);
				} else {
					ret = astFamilies[i].visualize(ref destBuf, (indent+1), separator);
				}
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
					return ret;
				}
			}

			return ret;
		}
		/// <summary>
		/// Calls GetLength without a null check, and its result comes from the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}
		/// <summary>
		/// Never computes a size: it returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo
		/// unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
