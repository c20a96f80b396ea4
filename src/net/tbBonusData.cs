/*
 * Holds one bonus record: numbers, a counted array of BonusPortionNode entries, two byte strings,
 * and a BonusRangeInfo chosen by bRangeType. It serializes the record through the Tdr buffer
 * classes. pack and unpack use a compact layout: only wPortionNum nodes go out, and each string is
 * a four-byte length followed by its bytes and a zero terminator. load instead reads a fixed
 * layout after calling disableEndian: 100 nodes, 100 description bytes and 48 name bytes, with no
 * length prefixes. bRangeType is handled just before stRangeInfo and passed to it as a selector.
 * visualize dumps every field and goes one indent deeper for nested parts.
 */
namespace net
{
	public class tbBonusData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
		/// <summary>
		/// Capacities of szDescription and szSenderName, counting the terminator. pack rejects text
		/// of 100 or 48 bytes or more, and unpack rejects a packed length above these.
		/// </summary>
		public static readonly uint LENGTH_szDescription = (uint)(100);
		public static readonly uint LENGTH_szSenderName = (uint)(48);
		public ulong ullBonusGID;
		public int iBonusMoney;
		/// <summary>
		/// Count of meaningful entries in astPortionDetail; pack, unpack and visualize all refuse a
		/// value above 100.
		/// </summary>
		public ushort wPortionNum;
		public BonusPortionNode[] astPortionDetail;
		public ushort wReceiveNum;
		public int iLevelLimit;
		public byte bEquipLimit;
		public byte[] szDescription;
		public ulong ullSenderRoleID;
		public byte[] szSenderName;
		public int iSendTime;
		/// <summary>
		/// Selector widened to long and passed to every stRangeInfo pack, unpack, load and
		/// visualize call.
		/// </summary>
		public byte bRangeType;
		public BonusRangeInfo stRangeInfo;
		public byte bHasExpire;
		public int iLastSendAgainTime;

		public tbBonusData ()
		{
			// The constructor allocates every array at full capacity, so pack only finds
			// astPortionDetail shorter than wPortionNum if a caller replaces the array.
			astPortionDetail = new BonusPortionNode[100];
			for (int i=0; i<100; i++) {
				astPortionDetail[i] = new BonusPortionNode();
			}
			szDescription = new byte[100];
			szSenderName = new byte[48];
			stRangeInfo = new BonusRangeInfo();
		}
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
	
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || 0 == (buffer.GetLength(0)) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}


			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// As in the other byte-array wrappers, buffer and usedSize change only when packing
			// succeeds.
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		
		}
		
		/// <summary>
		/// Writes the fields in declaration order and returns on the first error, leaving any
		/// earlier bytes in destBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = destBuf.writeUInt64(ullBonusGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = destBuf.writeInt32(iBonusMoney);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = destBuf.writeUInt16(wPortionNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}


			// This check runs after wPortionNum is already written, so a count of 101 fails with
			// bytes already in destBuf.
			if (wPortionNum > 100) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}


			// Catches a caller-supplied array shorter than the count. For example, 5 nodes with
			// wPortionNum 8 returns TDR_ERR_VAR_ARRAY_CONFLICT instead of an index error.
			if (astPortionDetail.Length < wPortionNum) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			// Only the first wPortionNum nodes are written; the rest of the array is ignored.
			for (int i=0; i<wPortionNum; i++) {
				iRet = astPortionDetail[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			iRet = destBuf.writeUInt16(wReceiveNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = destBuf.writeInt32(iLevelLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = destBuf.writeUInt8(bEquipLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}

			// Reserves a four-byte placeholder for the string's packed length and remembers its
			// position, so the real length can be filled in once the string is written.
			int iSzDescriptionPackLenRefPos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			int iSzDescriptionPackBeginPos = destBuf.getUsedSize();


			// cstrlen gives the bytes before the first zero. A result of 100 leaves no room for
			// the terminator inside the 100-byte field, so it is rejected.
			int lenOfszDescription = TdrTypeUtil.cstrlen(szDescription);

			if (lenOfszDescription >= 100) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szDescription, lenOfszDescription);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			// The terminator is written explicitly, so the packed length always includes it: text
			// "abc" packs with length 4.
			iRet = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			int iSzDescriptionPackLen = destBuf.getUsedSize() - iSzDescriptionPackBeginPos;
			// Fills the reserved placeholder with the measured length, terminator included.
			iRet = destBuf.writeUInt32((uint)iSzDescriptionPackLen, iSzDescriptionPackLenRefPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			iRet = destBuf.writeUInt64(ullSenderRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}

			// Same length-prefix scheme as szDescription, but with a 48-byte limit: a name with 48
			// or more bytes before its first zero is rejected.
			int iSzSenderNamePackLenRefPos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			int iSzSenderNamePackBeginPos = destBuf.getUsedSize();

			int lenOfszSenderName = TdrTypeUtil.cstrlen(szSenderName);

			if (lenOfszSenderName >= 48) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(szSenderName, lenOfszSenderName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			iRet = destBuf.writeUInt8((byte)0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			int iSzSenderNamePackLen = destBuf.getUsedSize() - iSzSenderNamePackBeginPos;
			iRet = destBuf.writeUInt32((uint)iSzSenderNamePackLen, iSzSenderNamePackLenRefPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = destBuf.writeInt32(iSendTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = destBuf.writeUInt8(bRangeType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}


			// bRangeType was just written as a byte; its value also tells stRangeInfo.pack which
			// layout to write.
			long bRangeType_2 = (int)(bRangeType);
			iRet = stRangeInfo.pack(bRangeType_2, ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = destBuf.writeUInt8(bHasExpire);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = destBuf.writeInt32(iLastSendAgainTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}

			return iRet;
		
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || 0 == (buffer.GetLength(0)) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}


			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			// usedSize is set even when unpacking fails.
			usedSize = srcBuf.getUsedSize();
			return iRet;

		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			// Mirrors pack's order. On an error, earlier fields and any reallocated arrays are
			// already replaced in this instance.
			iRet = srcBuf.readUInt64(ref ullBonusGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readInt32(ref iBonusMoney);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readUInt16(ref wPortionNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}


			// Counts above 100 are rejected before any allocation, which caps how many nodes a
			// stream can make this method create.
			if (wPortionNum > 100) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// The array is grown only when it is too short. A longer existing array is reused, and
			// entries past wPortionNum keep whatever they held before.
			if (astPortionDetail.Length < wPortionNum) {
				astPortionDetail = new BonusPortionNode[wPortionNum];
				for (int i=0; i<wPortionNum; i++) {
					astPortionDetail[i] = new BonusPortionNode();
				}
			}

			for (int i=0; i<wPortionNum; i++) {
				iRet = astPortionDetail[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			iRet = srcBuf.readUInt16(ref wReceiveNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readInt32(ref iLevelLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readUInt8(ref bEquipLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}

			uint iSzDescriptionPackLen = 0; 
			// Reads the four-byte length written by pack, which includes the terminator.
			iRet = srcBuf.readUInt32(ref iSzDescriptionPackLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// A length larger than the unread bytes fails before any allocation.
			if (iSzDescriptionPackLen > srcBuf.getLeftSize()) {
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// The array is replaced by one of exactly the packed length only when it is too small
			// and the length is within 100; a larger existing array is kept.
			if (iSzDescriptionPackLen > szDescription.GetLength(0)) {
				if (iSzDescriptionPackLen > LENGTH_szDescription) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				} else {
					szDescription = new byte[iSzDescriptionPackLen];
				}
			}

			// A zero length cannot hold the terminator, and the index len - 1 used below would be
			// -1.
			if (1 > iSzDescriptionPackLen) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			iRet = srcBuf.readCString(ref szDescription, (int)iSzDescriptionPackLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// The last packed byte must be the zero that pack appends.
			if (szDescription[(int)iSzDescriptionPackLen - 1] != 0) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// cstrlen plus one must equal the packed length, so an embedded zero fails. For
			// example, length 4 with bytes 'a', 0, 'b', 0 gives cstrlen 1, and 1 + 1 = 2, which is
			// not 4.
			int lenOfszDescription = TdrTypeUtil.cstrlen(szDescription) + 1;
			if (iSzDescriptionPackLen != lenOfszDescription) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			iRet = srcBuf.readUInt64(ref ullSenderRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}

			uint iSzSenderNamePackLen = 0; 
			// szSenderName goes through the same length, allocation and terminator checks as
			// szDescription, with the 48-byte limit.
			iRet = srcBuf.readUInt32(ref iSzSenderNamePackLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			if (iSzSenderNamePackLen > srcBuf.getLeftSize()) {
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if (iSzSenderNamePackLen > szSenderName.GetLength(0)) {
				if (iSzSenderNamePackLen > LENGTH_szSenderName) {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				} else {
					szSenderName = new byte[iSzSenderNamePackLen];
				}
			}

			if (1 > iSzSenderNamePackLen) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			iRet = srcBuf.readCString(ref szSenderName, (int)iSzSenderNamePackLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			if (szSenderName[(int)iSzSenderNamePackLen - 1] != 0) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int lenOfszSenderName = TdrTypeUtil.cstrlen(szSenderName) + 1;
			if (iSzSenderNamePackLen != lenOfszSenderName) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			iRet = srcBuf.readInt32(ref iSendTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readUInt8(ref bRangeType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			
			// bRangeType must be read before stRangeInfo because its value decides how
			// stRangeInfo.unpack reads.
			long bRangeType_1 = (int)(bRangeType);
			iRet = stRangeInfo.unpack(bRangeType_1, ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bHasExpire);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readInt32(ref iLastSendAgainTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}

			return iRet;
		
		}
	
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || 0 == (buffer.GetLength(0)) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}


			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size); 
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();
			return iRet;

		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Reads the fixed layout: wPortionNum is read but does not limit the node loop, and
			// the strings carry no length prefix.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readUInt64(ref ullBonusGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readInt32(ref iBonusMoney);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readUInt16(ref wPortionNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}

			// Makes sure 100 nodes exist before the loop indexes every one of them.
			if (astPortionDetail.Length < 100) {
				astPortionDetail = new BonusPortionNode[100];
				for (int i=0; i<100; i++) {
					astPortionDetail[i] = new BonusPortionNode();
				}
			}

			// All 100 nodes are read whatever wPortionNum says, so the stream must contain the
			// full array.
			for (int i=0; i<100; i++) {
				iRet = astPortionDetail[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			iRet = srcBuf.readUInt16(ref wReceiveNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readInt32(ref iLevelLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readUInt8(ref bEquipLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			// Reads a fixed 100-byte field; the text length is not stored in this layout.
			int lenOfszDescription = 100;

			if (szDescription.GetLength(0) < lenOfszDescription) {
				szDescription = new byte[LENGTH_szDescription];
			}

			
			iRet = srcBuf.readCString(ref szDescription, lenOfszDescription);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt64(ref ullSenderRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			// Sender name is a fixed 48-byte field, read the same way.
			int lenOfszSenderName = 48;

			if (szSenderName.GetLength(0) < lenOfszSenderName) {
				szSenderName = new byte[LENGTH_szSenderName];
			}

			
			iRet = srcBuf.readCString(ref szSenderName, lenOfszSenderName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iSendTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readUInt8(ref bRangeType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			
			// The selector is passed to stRangeInfo.load just as in unpack.
			long bRangeType_2 = (int)(bRangeType);
			iRet = stRangeInfo.load(bRangeType_2, ref srcBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bHasExpire);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readInt32(ref iLastSendAgainTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}

			return iRet;
		
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			// buffer receives the formatted text even after an error, so it may be partial.
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
	
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBonusGID]", "{0:d}", ullBonusGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBonusMoney]", "{0:d}", iBonusMoney);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wPortionNum]", "{0:d}", wPortionNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}




			// Same count limit as pack, so a record with wPortionNum over 100 stops printing here.
			if (wPortionNum > 100) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}


			// Prints an indexed header for each of the first wPortionNum nodes, then the node
			// itself one level deeper. A null entry is skipped without a header.
			for (int i=0; i<wPortionNum; i++) {
				if (null == astPortionDetail[i]) {
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPortionDetail]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}

				// A negative indent is passed through unchanged rather than incremented.
				if (0 > indent) {
					iRet = astPortionDetail[i].visualize(ref destBuf, indent, separator);
				}
				else {
					iRet = astPortionDetail[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wReceiveNum]", "{0:d}", wReceiveNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelLimit]", "{0:d}", iLevelLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// Byte fields print as two-digit hex; for example, a bEquipLimit of 10 shows as 0x0a.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bEquipLimit]", "0x{0:x2}", bEquipLimit);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDescription]", szDescription);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSenderRoleID]", "{0:d}", ullSenderRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSenderName]", szSenderName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSendTime]", "{0:d}", iSendTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRangeType]", "0x{0:x2}", bRangeType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			// Prints a header entry for stRangeInfo; its contents follow, with bRangeType deciding
			// what is shown.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRangeInfo]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}


			long bRangeType_2 = (int)(bRangeType);
			if (0 > indent) {
				iRet = stRangeInfo.visualize(bRangeType_2, ref destBuf, indent, separator);
			}
			else {
				iRet = stRangeInfo.visualize(bRangeType_2, ref destBuf, indent + 1, separator);
			}

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasExpire]", "0x{0:x2}", bHasExpire);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastSendAgainTime]", "{0:d}", iLastSendAgainTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Only the length checks run here; the result always comes from the overload below.
			if ((0 == buffer.GetLength(0)) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}


			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
			
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{


			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
