/*
 * Defines the two messages of an account login exchange and converts each between its fields and
 * bytes. CSReqAccLogin holds six fixed-capacity, zero-terminated byte strings and one flag byte,
 * and CSResAccLogin holds five numeric fields. Each class has three ways over a byte array: pack
 * writes the fields in declaration order, unpack reads that order back and validates it, and load
 * reads a fixed-width layout after turning off endian conversion on the read buffer. The byte[]
 * overloads only check the array, wrap it in a Tdr buffer and delegate to the buffer overloads,
 * which hold the field logic. visualize renders the same fields as labeled text.
 */
#pragma warning disable 1591


namespace net
{
/// <summary>
/// Request body. Each string field is a byte array sized by its LENGTH_ constant, and all wire
/// forms share one field order, so pack, unpack, load and visualize must be changed together when a
/// field is added or moved.
/// </summary>
public class CSReqAccLogin : IPackable,IUnpackable, tsf4g_csharp_interface {
	public CSReqAccLogin() {
		// Each array starts at full capacity and all zero, so a fresh request packs as six empty
		// strings. Each of these is sent as a single terminator byte with a length prefix of 1.
		szPayToken = new byte[LENGTH_szPayToken];
		szPf = new byte[LENGTH_szPf];
		szQudao = new byte[LENGTH_szQudao];
		szCodeVersion = new byte[LENGTH_szCodeVersion];
		szResVersion = new byte[LENGTH_szResVersion];
		szDeviceID = new byte[LENGTH_szDeviceID];
	}
	/// <summary>
	/// Both versions are 1, so every cutVer passed to pack, unpack or load becomes 1 after
	/// clamping.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public byte[] szPayToken;
	/// <summary>
	/// The capacity includes the terminator: pack accepts at most 1023 non-zero bytes here, and
	/// unpack accepts a length prefix of up to 1024.
	/// </summary>
	public static readonly uint LENGTH_szPayToken = 1024;
	public byte[] szPf;
	public static readonly uint LENGTH_szPf = 256;
	public byte[] szQudao;
	public static readonly uint LENGTH_szQudao = 128;
	public byte[] szCodeVersion;
	/// <summary>
	/// The same rule applies to both 20-byte fields: szCodeVersion and szResVersion can carry at
	/// most 19 characters when packed.
	/// </summary>
	public static readonly uint LENGTH_szCodeVersion = 20;
	public byte[] szResVersion;
	public static readonly uint LENGTH_szResVersion = 20;
	/// <summary>
	/// A single byte with no length prefix, placed between szResVersion and szDeviceID in every
	/// wire form. visualize prints it as a decimal number.
	/// </summary>
	public byte bStartFromGameCenter;
	public byte[] szDeviceID;
	public static readonly uint LENGTH_szDeviceID = 512;


	/// <summary>
	/// Does no work and always reports success; the arrays are already allocated by the
	/// constructor.
	/// </summary>
	public TdrError.ErrorType construct() {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		return ret;
	}

	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array. On success, buffer is
	/// replaced by the write buffer's begin pointer and usedSize gets the bytes written; on any
	/// error, both are left as they were.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)  {
		if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer, size);

		// All field work happens in the buffer overload below; this overload only translates the
		// array arguments.
		TdrError.ErrorType iRet = pack(ref dstBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = dstBuf.getBeginPtr();
			usedSize = dstBuf.getUsedSize();
		}

		return iRet;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// cutVer is clamped: 0 and anything above CURRVERSION become CURRVERSION, so a caller
		// passing 0 or 7 packs version 1 either way.
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// Each string is written as an int-sized length slot, then its bytes, then a zero
		// terminator. The slot is reserved first and its offset remembered, because the length is
		// only known after the string has been written.
		int lenoffset_szPayToken = destBuf.getUsedSize();
		ret = destBuf.reserve(TdrSize.sizeof_int);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		int usedsize_szPayToken = destBuf.getUsedSize();
		{
			// cstrlen gives the count of bytes before the zero. A length equal to or beyond the
			// capacity is refused, so the terminator still fits in the receiver's array of that
			// capacity.
			int lenhosttonet_szPayToken = TdrTypeUtil.cstrlen(szPayToken);
			if (lenhosttonet_szPayToken >= (int) LENGTH_szPayToken) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szPayToken, lenhosttonet_szPayToken);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		}
		// The terminator is written as its own byte, so the prefix counts it.
		ret = destBuf.writeUInt8((byte) 0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		{
			// Measured from just after the slot, so the length covers the string plus terminator
			// but not the slot itself. For "abc" it is 3 + 1 = 4, written back at
			// lenoffset_szPayToken.
			int lensize_szPayToken = destBuf.getUsedSize() - usedsize_szPayToken;
			ret = destBuf.writeUInt32((uint)lensize_szPayToken, lenoffset_szPayToken);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		}
		// szPf, szQudao, szCodeVersion, szResVersion and szDeviceID repeat the same sequence of
		// slot, string, terminator and back-patch, each with its own capacity.
		int lenoffset_szPf = destBuf.getUsedSize();
		ret = destBuf.reserve(TdrSize.sizeof_int);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		int usedsize_szPf = destBuf.getUsedSize();
		{
			int lenhosttonet_szPf = TdrTypeUtil.cstrlen(szPf);
			if (lenhosttonet_szPf >= (int) LENGTH_szPf) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szPf, lenhosttonet_szPf);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		}
		ret = destBuf.writeUInt8((byte) 0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		{
			int lensize_szPf = destBuf.getUsedSize() - usedsize_szPf;
			ret = destBuf.writeUInt32((uint)lensize_szPf, lenoffset_szPf);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		}
		int lenoffset_szQudao = destBuf.getUsedSize();
		ret = destBuf.reserve(TdrSize.sizeof_int);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		int usedsize_szQudao = destBuf.getUsedSize();
		{
			int lenhosttonet_szQudao = TdrTypeUtil.cstrlen(szQudao);
			if (lenhosttonet_szQudao >= (int) LENGTH_szQudao) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szQudao, lenhosttonet_szQudao);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		}
		ret = destBuf.writeUInt8((byte) 0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		{
			int lensize_szQudao = destBuf.getUsedSize() - usedsize_szQudao;
			ret = destBuf.writeUInt32((uint)lensize_szQudao, lenoffset_szQudao);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		}
		int lenoffset_szCodeVersion = destBuf.getUsedSize();
		ret = destBuf.reserve(TdrSize.sizeof_int);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		int usedsize_szCodeVersion = destBuf.getUsedSize();
		{
			int lenhosttonet_szCodeVersion = TdrTypeUtil.cstrlen(szCodeVersion);
			if (lenhosttonet_szCodeVersion >= (int) LENGTH_szCodeVersion) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szCodeVersion, lenhosttonet_szCodeVersion);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		}
		ret = destBuf.writeUInt8((byte) 0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		{
			int lensize_szCodeVersion = destBuf.getUsedSize() - usedsize_szCodeVersion;
			ret = destBuf.writeUInt32((uint)lensize_szCodeVersion, lenoffset_szCodeVersion);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		}
		int lenoffset_szResVersion = destBuf.getUsedSize();
		ret = destBuf.reserve(TdrSize.sizeof_int);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		int usedsize_szResVersion = destBuf.getUsedSize();
		{
			int lenhosttonet_szResVersion = TdrTypeUtil.cstrlen(szResVersion);
			if (lenhosttonet_szResVersion >= (int) LENGTH_szResVersion) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szResVersion, lenhosttonet_szResVersion);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		}
		ret = destBuf.writeUInt8((byte) 0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		{
			int lensize_szResVersion = destBuf.getUsedSize() - usedsize_szResVersion;
			ret = destBuf.writeUInt32((uint)lensize_szResVersion, lenoffset_szResVersion);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		}
		// The flag goes here, after szResVersion and before szDeviceID. unpack and load read it at
		// the same point, so moving it would shift every later field.
		ret = destBuf.writeUInt8(this.bStartFromGameCenter);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		int lenoffset_szDeviceID = destBuf.getUsedSize();
		ret = destBuf.reserve(TdrSize.sizeof_int);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		int usedsize_szDeviceID = destBuf.getUsedSize();
		{
			int lenhosttonet_szDeviceID = TdrTypeUtil.cstrlen(szDeviceID);
			if (lenhosttonet_szDeviceID >= (int) LENGTH_szDeviceID) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szDeviceID, lenhosttonet_szDeviceID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		}
		ret = destBuf.writeUInt8((byte) 0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		{
			int lensize_szDeviceID = destBuf.getUsedSize() - usedsize_szDeviceID;
			ret = destBuf.writeUInt32((uint)lensize_szDeviceID, lenoffset_szDeviceID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		}
		// Any failing step returns at once, leaving destBuf with a partial message.
		return ret;
	}



	/// <summary>
	/// Unlike pack, usedSize is set even when unpacking fails, so callers can see how far the read
	/// got.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	/// <summary>
	/// Reads the layout that pack writes. Fields are overwritten as they are read, so an error
	/// partway through leaves the earlier fields holding new values and the later ones holding old
	/// values.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		#pragma warning disable 219
		uint hosttonet_szPayToken = 0;
		#pragma warning restore 219
		// The prefix is compared with the bytes left before the field is touched, so a truncated
		// message fails with TDR_ERR_SHORT_BUF_FOR_READ.
		ret = srcBuf.readUInt32(ref hosttonet_szPayToken);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		if (hosttonet_szPayToken > srcBuf.getLeftSize()) {
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		// The array only grows, and only up to LENGTH_szPayToken; a prefix of 1025 is refused. A
		// smaller prefix reuses the current array, so bytes past the new string can remain from
		// earlier content.
		if (hosttonet_szPayToken > szPayToken.GetLength(0)) {
			if (hosttonet_szPayToken <= LENGTH_szPayToken)
				szPayToken = new byte[hosttonet_szPayToken];
			else {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		// A prefix of 0 is refused, because even an empty string carries its terminator and so has
		// a prefix of 1.
		if (1 > hosttonet_szPayToken) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		ret = srcBuf.readCString(ref szPayToken, (int)hosttonet_szPayToken);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		// The last byte covered by the prefix must be the terminator.
		if (szPayToken[hosttonet_szPayToken-1] != 0) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		#pragma warning disable 219
		// The string must also end exactly there. Take bytes a, b, 0, c, 0 with prefix 5: the
		// last-byte check passes, but cstrlen gives 2, and 2 + 1 = 3 differs from 5, so
		// TDR_ERR_STR_LEN_CONFLICT is returned.
		int iCstrLen_szPayToken = TdrTypeUtil.cstrlen(szPayToken) + 1;
		#pragma warning restore 219
		if (hosttonet_szPayToken != iCstrLen_szPayToken) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		#pragma warning disable 219
		// The remaining strings go through the same four checks (remaining size, capacity, minimum
		// length, terminator position) in pack's order.
		uint hosttonet_szPf = 0;
		#pragma warning restore 219
		ret = srcBuf.readUInt32(ref hosttonet_szPf);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		if (hosttonet_szPf > srcBuf.getLeftSize()) {
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if (hosttonet_szPf > szPf.GetLength(0)) {
			if (hosttonet_szPf <= LENGTH_szPf)
				szPf = new byte[hosttonet_szPf];
			else {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		if (1 > hosttonet_szPf) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		ret = srcBuf.readCString(ref szPf, (int)hosttonet_szPf);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		if (szPf[hosttonet_szPf-1] != 0) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		#pragma warning disable 219
		int iCstrLen_szPf = TdrTypeUtil.cstrlen(szPf) + 1;
		#pragma warning restore 219
		if (hosttonet_szPf != iCstrLen_szPf) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		#pragma warning disable 219
		uint hosttonet_szQudao = 0;
		#pragma warning restore 219
		ret = srcBuf.readUInt32(ref hosttonet_szQudao);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		if (hosttonet_szQudao > srcBuf.getLeftSize()) {
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if (hosttonet_szQudao > szQudao.GetLength(0)) {
			if (hosttonet_szQudao <= LENGTH_szQudao)
				szQudao = new byte[hosttonet_szQudao];
			else {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		if (1 > hosttonet_szQudao) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		ret = srcBuf.readCString(ref szQudao, (int)hosttonet_szQudao);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		if (szQudao[hosttonet_szQudao-1] != 0) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		#pragma warning disable 219
		int iCstrLen_szQudao = TdrTypeUtil.cstrlen(szQudao) + 1;
		#pragma warning restore 219
		if (hosttonet_szQudao != iCstrLen_szQudao) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		#pragma warning disable 219
		uint hosttonet_szCodeVersion = 0;
		#pragma warning restore 219
		ret = srcBuf.readUInt32(ref hosttonet_szCodeVersion);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		if (hosttonet_szCodeVersion > srcBuf.getLeftSize()) {
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if (hosttonet_szCodeVersion > szCodeVersion.GetLength(0)) {
			if (hosttonet_szCodeVersion <= LENGTH_szCodeVersion)
				szCodeVersion = new byte[hosttonet_szCodeVersion];
			else {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		if (1 > hosttonet_szCodeVersion) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		ret = srcBuf.readCString(ref szCodeVersion, (int)hosttonet_szCodeVersion);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		if (szCodeVersion[hosttonet_szCodeVersion-1] != 0) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		#pragma warning disable 219
		int iCstrLen_szCodeVersion = TdrTypeUtil.cstrlen(szCodeVersion) + 1;
		#pragma warning restore 219
		if (hosttonet_szCodeVersion != iCstrLen_szCodeVersion) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		#pragma warning disable 219
		uint hosttonet_szResVersion = 0;
		#pragma warning restore 219
		ret = srcBuf.readUInt32(ref hosttonet_szResVersion);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		if (hosttonet_szResVersion > srcBuf.getLeftSize()) {
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if (hosttonet_szResVersion > szResVersion.GetLength(0)) {
			if (hosttonet_szResVersion <= LENGTH_szResVersion)
				szResVersion = new byte[hosttonet_szResVersion];
			else {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		if (1 > hosttonet_szResVersion) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		ret = srcBuf.readCString(ref szResVersion, (int)hosttonet_szResVersion);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		if (szResVersion[hosttonet_szResVersion-1] != 0) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		#pragma warning disable 219
		int iCstrLen_szResVersion = TdrTypeUtil.cstrlen(szResVersion) + 1;
		#pragma warning restore 219
		if (hosttonet_szResVersion != iCstrLen_szResVersion) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// Read between szResVersion and szDeviceID, mirroring pack.
		ret = srcBuf.readUInt8(ref this.bStartFromGameCenter);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		#pragma warning disable 219
		uint hosttonet_szDeviceID = 0;
		#pragma warning restore 219
		ret = srcBuf.readUInt32(ref hosttonet_szDeviceID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		if (hosttonet_szDeviceID > srcBuf.getLeftSize()) {
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if (hosttonet_szDeviceID > szDeviceID.GetLength(0)) {
			if (hosttonet_szDeviceID <= LENGTH_szDeviceID)
				szDeviceID = new byte[hosttonet_szDeviceID];
			else {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}

		if (1 > hosttonet_szDeviceID) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		ret = srcBuf.readCString(ref szDeviceID, (int)hosttonet_szDeviceID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		if (szDeviceID[hosttonet_szDeviceID-1] != 0) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		#pragma warning disable 219
		int iCstrLen_szDeviceID = TdrTypeUtil.cstrlen(szDeviceID) + 1;
		#pragma warning restore 219
		if (hosttonet_szDeviceID != iCstrLen_szDeviceID) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		return ret;
	}

	/// <summary>
	/// Applies the same argument checks and usedSize rule as unpack, but delegates to the
	/// fixed-width reader.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf dstBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref dstBuf, cutVer);
		usedSize = dstBuf.getUsedSize();

		return iRet;
	}
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
		// Endian conversion is turned off on srcBuf before anything else, even when cutVer is
		// later rejected.
		srcBuf.disableEndian();

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		#pragma warning disable 219
		// There is no length prefix on this path: each string occupies a fixed width equal to its
		// capacity. The widths 1024, 256, 128, 20 and 20, the flag byte and 512 add up to 1961
		// bytes for the whole request.
		int szPayToken_uint8_act_len = 1024;
		#pragma warning restore 219
		// An array shorter than its width, such as a szPayToken the caller replaced with a 10-byte
		// array, is swapped for a full 1024-byte array before reading.
		if (szPayToken.GetLength(0) < szPayToken_uint8_act_len) {
			szPayToken = new byte[LENGTH_szPayToken];
		}
		ret = srcBuf.readCString(ref szPayToken, szPayToken_uint8_act_len);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		#pragma warning disable 219
		int szPf_uint8_act_len = 256;
		#pragma warning restore 219
		if (szPf.GetLength(0) < szPf_uint8_act_len) {
			szPf = new byte[LENGTH_szPf];
		}
		ret = srcBuf.readCString(ref szPf, szPf_uint8_act_len);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		#pragma warning disable 219
		int szQudao_uint8_act_len = 128;
		#pragma warning restore 219
		if (szQudao.GetLength(0) < szQudao_uint8_act_len) {
			szQudao = new byte[LENGTH_szQudao];
		}
		ret = srcBuf.readCString(ref szQudao, szQudao_uint8_act_len);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		#pragma warning disable 219
		int szCodeVersion_uint8_act_len = 20;
		#pragma warning restore 219
		if (szCodeVersion.GetLength(0) < szCodeVersion_uint8_act_len) {
			szCodeVersion = new byte[LENGTH_szCodeVersion];
		}
		ret = srcBuf.readCString(ref szCodeVersion, szCodeVersion_uint8_act_len);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		#pragma warning disable 219
		int szResVersion_uint8_act_len = 20;
		#pragma warning restore 219
		if (szResVersion.GetLength(0) < szResVersion_uint8_act_len) {
			szResVersion = new byte[LENGTH_szResVersion];
		}
		ret = srcBuf.readCString(ref szResVersion, szResVersion_uint8_act_len);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		// The flag sits between the fixed-width szResVersion and szDeviceID, as in the other two
		// layouts.
		ret = srcBuf.readUInt8(ref this.bStartFromGameCenter);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		#pragma warning disable 219
		int szDeviceID_uint8_act_len = 512;
		#pragma warning restore 219
		if (szDeviceID.GetLength(0) < szDeviceID_uint8_act_len) {
			szDeviceID = new byte[LENGTH_szDeviceID];
		}
		ret = srcBuf.readCString(ref szDeviceID, szDeviceID_uint8_act_len);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		return ret;
	}


	/// <summary>
	/// Assigns the text to buffer even when a field fails to print, so buffer can hold only the
	/// fields before the failure.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();

		return iRet;
	}

	/// <summary>
	/// Prints each field under its bracketed label in pack order: strings through printString and
	/// the flag through the {0:d} format. Stops at the first error.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPayToken]", szPayToken);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPf]", szPf);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szQudao]", szQudao);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szCodeVersion]", szCodeVersion);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szResVersion]", szResVersion);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStartFromGameCenter]", "{0:d}", bStartFromGameCenter);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDeviceID]", szDeviceID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		return ret;
	}


	/// <summary>
	/// Checks only the array's length against size, then delegates. When those checks pass, the
	/// result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if (buffer.GetLength(0)==0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input, without reading srcBuf or writing
	/// sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
		// nothing to do
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

/// <summary>
/// Response body of five numeric fields and no strings. All three read and write paths move the
/// fields in one fixed order, with no length checks.
/// </summary>
public class CSResAccLogin : IPackable,IUnpackable, tsf4g_csharp_interface {
	public CSResAccLogin() {
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// The order is bResult, iPlayerID, bTotalCountryNum, bSelectCountryID, iPayZoneID, moved as
	/// byte, 32-bit int, byte, byte, 32-bit int by pack, unpack and load alike.
	/// </summary>
	public byte bResult;
	public int iPlayerID;
	public byte bTotalCountryNum;
	public byte bSelectCountryID;
	public int iPayZoneID;


	public TdrError.ErrorType construct() {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		return ret;
	}

	/// <summary>
	/// Has the same contract as the request's pack: buffer and usedSize are updated only on
	/// success.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)  {
		if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref dstBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = dstBuf.getBeginPtr();
			usedSize = dstBuf.getUsedSize();
		}

		return iRet;
	}
	/// <summary>
	/// cutVer is clamped to 1 as in the request. The five writes follow field order and stop at the
	/// first failure.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = destBuf.writeUInt8(this.bResult);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = destBuf.writeInt32(this.iPlayerID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = destBuf.writeUInt8(this.bTotalCountryNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = destBuf.writeUInt8(this.bSelectCountryID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = destBuf.writeInt32(this.iPayZoneID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		return ret;
	}



	/// <summary>
	/// usedSize is set whether or not unpacking succeeds.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	/// <summary>
	/// Reads back pack's order. A failure partway through leaves the fields read so far updated and
	/// the rest unchanged.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readUInt8(ref this.bResult);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iPlayerID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readUInt8(ref this.bTotalCountryNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readUInt8(ref this.bSelectCountryID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		ret = srcBuf.readInt32(ref this.iPayZoneID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		return ret;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf dstBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref dstBuf, cutVer);
		usedSize = dstBuf.getUsedSize();

		return iRet;
	}
	/// <summary>
	/// Turns off endian conversion first, then reads the same five fields in the same order as
	/// unpack; the two differ only in that setting.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
		srcBuf.disableEndian();

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readUInt8(ref this.bResult);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		ret = srcBuf.readInt32(ref this.iPlayerID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		ret = srcBuf.readUInt8(ref this.bTotalCountryNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		ret = srcBuf.readUInt8(ref this.bSelectCountryID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		ret = srcBuf.readInt32(ref this.iPayZoneID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		return ret;
	}


	/// <summary>
	/// buffer receives the text even if printing stops early on an error.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();

		return iRet;
	}

	/// <summary>
	/// Prints every field as a decimal under its bracketed label, in field order, and stops at the
	/// first error.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", bResult);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlayerID]", "{0:d}", iPlayerID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTotalCountryNum]", "{0:d}", bTotalCountryNum);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSelectCountryID]", "{0:d}", bSelectCountryID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPayZoneID]", "{0:d}", iPayZoneID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) return ret;
		return ret;
	}


	/// <summary>
	/// Fails only on an empty array or an oversized size; otherwise it returns the result of the
	/// overload below.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if (buffer.GetLength(0)==0 || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
		// nothing to do
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
