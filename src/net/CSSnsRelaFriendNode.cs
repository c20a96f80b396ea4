/*
 * Describes one related-friend entry made of ten integer fields and four zero-terminated byte
 * strings, and moves it between memory and TDR buffers or a text dump. pack and unpack use a
 * variable layout. In it, each string is a 4-byte length that counts its terminator, followed by
 * the bytes and a 0. unpack checks that length against the bytes remaining, the field maximum and
 * the terminator position. load uses a fixed layout that reads each string as a full 48, 128, 256
 * or 256-byte block with no prefix and no checks. Every method handles the fields in declaration
 * order and stops at the first non-zero TdrError.
 */
using System;

namespace net {
	public class CSSnsRelaFriendNode : IPackable, IUnpackable, tsf4g_csharp_interface {
		/// <summary>
		/// Each string buffer starts at its field maximum, the bound that pack requires to leave
		/// room for a terminator.
		/// </summary>
		public CSSnsRelaFriendNode() {
			szGameName = new byte[(int)(LENGTH_szGameName)];
			szOpenID = new byte[(int)(LENGTH_szOpenID)];
			szNickName = new byte[(int)(LENGTH_szNickName)];
			szPicUrl = new byte[(int)(LENGTH_szPicUrl)];
		}
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
		/// <summary>
		/// Maximum byte sizes of the string fields, terminator included. pack rejects content of
		/// this many bytes or more, unpack rejects a length prefix above it, and load reads blocks
		/// of the same sizes, given there as literals.
		/// </summary>
		public static readonly uint LENGTH_szGameName = (uint)(48);
		public static readonly uint LENGTH_szOpenID = (uint)(128);
		public static readonly uint LENGTH_szNickName = (uint)(256);
		public static readonly uint LENGTH_szPicUrl = (uint)(256);
		public ulong ullRoleID;
		/// <summary>
		/// Holds zero-terminated bytes; pack sends only the part before the first 0, as measured by
		/// cstrlen.
		/// </summary>
		public byte[] szGameName;
		public sbyte chPlat;
		public int iWorldID;
		public ulong llFightPower;
		public short iLevel;
		public byte[] szOpenID;
		public ulong ullAccountUID;
		public byte[] szNickName;
		public byte[] szPicUrl;
		public int iGiftValue;
		public int iSendGiftTm;
		public byte bGameCenterFlag;
		public int iQQVipFlag;

		/// <summary>
		/// Leaves every field as the constructor set it and reports success.
		/// </summary>
		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Same wrapper contract as the response class: buffer and usedSize change only when
		/// packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// 0 and anything above CURRVERSION collapse to 1, so with the current constants the
			// BASEVERSION check that follows cannot fail.
			if ((cutVer == 0) || (CURRVERSION < (uint)cutVer)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > (uint)cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt64(this.ullRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// String encoding, repeated for all four strings. Remember where the length goes,
			// reserve 4 bytes, write the content and a 0, then write the byte count since
			// __szGameName_Begin into the reserved slot. For the name "abc" this gives prefix 4
			// followed by a, b, c, 0, eight bytes in all.
			int __szGameName_Length = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			int __szGameName_Begin = destBuf.getUsedSize();
			int szGameName_cutOffset = TdrTypeUtil.cstrlen((Object)(this.szGameName));
			// The bound uses >= because the terminator needs a byte of its own: 47 content bytes
			// pass with prefix 48, while 48 are rejected before any content is written.
			if ((uint)(szGameName_cutOffset) >= LENGTH_szGameName) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(this.szGameName, szGameName_cutOffset);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = destBuf.writeUInt8((byte)0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// The offset argument makes writeUInt32 fill the slot reserved at __szGameName_Length,
			// so the length lands before the string it describes.
			int __szGameName_Length_Cur = destBuf.getUsedSize() - __szGameName_Begin;
			iRet = destBuf.writeUInt32((uint)__szGameName_Length_Cur, __szGameName_Length);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// chPlat, iWorldID, llFightPower and iLevel are fixed-size fields written as 1, 4, 8
			// and 2 bytes.
			iRet = destBuf.writeInt8(this.chPlat);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = destBuf.writeUInt64(this.llFightPower);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = destBuf.writeInt16(this.iLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// szOpenID uses the same prefix, content, terminator and backfill steps; its 128-byte
			// cap allows at most 127 content bytes.
			int __szOpenID_Length = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			int __szOpenID_Begin = destBuf.getUsedSize();
			int szOpenID_cutOffset = TdrTypeUtil.cstrlen((Object)(this.szOpenID));
			if ((uint)(szOpenID_cutOffset) >= LENGTH_szOpenID) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(this.szOpenID, szOpenID_cutOffset);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = destBuf.writeUInt8((byte)0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			int __szOpenID_Length_Cur = destBuf.getUsedSize() - __szOpenID_Begin;
			iRet = destBuf.writeUInt32((uint)__szOpenID_Length_Cur, __szOpenID_Length);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = destBuf.writeUInt64(this.ullAccountUID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// Same encoding for szNickName, which allows at most 255 content bytes.
			int __szNickName_Length = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			int __szNickName_Begin = destBuf.getUsedSize();
			int szNickName_cutOffset = TdrTypeUtil.cstrlen((Object)(this.szNickName));
			if ((uint)(szNickName_cutOffset) >= LENGTH_szNickName) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(this.szNickName, szNickName_cutOffset);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = destBuf.writeUInt8((byte)0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			int __szNickName_Length_Cur = destBuf.getUsedSize() - __szNickName_Begin;
			iRet = destBuf.writeUInt32((uint)__szNickName_Length_Cur, __szNickName_Length);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// Same encoding for szPicUrl, at most 255 content bytes; it follows the nickname
			// directly, with no fixed field in between.
			int __szPicUrl_Length = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			int __szPicUrl_Begin = destBuf.getUsedSize();
			int szPicUrl_cutOffset = TdrTypeUtil.cstrlen((Object)(this.szPicUrl));
			if ((uint)(szPicUrl_cutOffset) >= LENGTH_szPicUrl) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			iRet = destBuf.writeCString(this.szPicUrl, szPicUrl_cutOffset);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = destBuf.writeUInt8((byte)0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			int __szPicUrl_Length_Cur = destBuf.getUsedSize() - __szPicUrl_Begin;
			iRet = destBuf.writeUInt32((uint)__szPicUrl_Length_Cur, __szPicUrl_Length);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// Trailing fixed fields: three 4-byte ints and one byte, with bGameCenterFlag written
			// unsigned.
			iRet = destBuf.writeInt32(this.iGiftValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iSendGiftTm);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = destBuf.writeUInt8(this.bGameCenterFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = destBuf.writeInt32(this.iQQVipFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// usedSize is filled from the read buffer whether or not unpacking succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < (uint)cutVer)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > (uint)cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt64(ref this.ullRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// String decoding, repeated for all four strings. Read the 4-byte length L, then
			// require in this order: L fits in the bytes left, the array can hold L, L is at least
			// 1, the last byte is 0 and there is no earlier 0.
			uint szGameName_Length = (uint)0;
			iRet = srcBuf.readUInt32(ref szGameName_Length);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// This runs before any allocation or read, so an oversized prefix fails with
			// TDR_ERR_SHORT_BUF_FOR_READ without changing szGameName.
			if ((int)(szGameName_Length) > srcBuf.getLeftSize()) {
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// The array only grows, and then to exactly L bytes. L 20 keeps the 48-byte default
			// and L 60 is rejected as too big, while an outside 10-byte array becomes 20 bytes for
			// L 20.
			if ((int)szGameName_Length > this.szGameName.GetLength(0)) {
				if ((uint)szGameName_Length <= LENGTH_szGameName) {
					this.szGameName = new byte[(uint)szGameName_Length];
				}
				else {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			// L 0 would leave no room for the terminator and would make the L-1 index below equal
			// -1, so it is refused first.
			if ((uint)1 > szGameName_Length) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref this.szGameName, (int)szGameName_Length);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// The last of the L bytes must be the terminator that pack writes.
			if (this.szGameName[(int)szGameName_Length - 1] != (byte)0) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// cstrlen+1 must equal L, which rules out an earlier 0. For example, prefix 4 with
			// bytes a, b, 0, 0 gives 2+1 = 3 and fails with TDR_ERR_STR_LEN_CONFLICT.
			int szGameName_Str_Length = (int)(TdrTypeUtil.cstrlen((Object)(this.szGameName)) + 1);
			if (szGameName_Length != szGameName_Str_Length) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// The fixed fields are read in the same order and widths as pack wrote them.
			iRet = srcBuf.readInt8(ref this.chPlat);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readUInt64(ref this.llFightPower);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readInt16(ref this.iLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// szOpenID goes through the same validation sequence against its 128-byte maximum.
			uint szOpenID_Length = (uint)0;
			iRet = srcBuf.readUInt32(ref szOpenID_Length);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			if ((int)(szOpenID_Length) > srcBuf.getLeftSize()) {
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)szOpenID_Length > this.szOpenID.GetLength(0)) {
				if ((uint)szOpenID_Length <= LENGTH_szOpenID) {
					this.szOpenID = new byte[(uint)szOpenID_Length];
				}
				else {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			if ((uint)1 > szOpenID_Length) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref this.szOpenID, (int)szOpenID_Length);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			if (this.szOpenID[(int)szOpenID_Length - 1] != (byte)0) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int szOpenID_Str_Length = (int)(TdrTypeUtil.cstrlen((Object)(this.szOpenID)) + 1);
			if (szOpenID_Length != szOpenID_Str_Length) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			iRet = srcBuf.readUInt64(ref this.ullAccountUID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// Same validation for szNickName against its 256-byte maximum.
			uint szNickName_Length = (uint)0;
			iRet = srcBuf.readUInt32(ref szNickName_Length);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			if ((int)(szNickName_Length) > srcBuf.getLeftSize()) {
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)szNickName_Length > this.szNickName.GetLength(0)) {
				if ((uint)szNickName_Length <= LENGTH_szNickName) {
					this.szNickName = new byte[(uint)szNickName_Length];
				}
				else {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			if ((uint)1 > szNickName_Length) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref this.szNickName, (int)szNickName_Length);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			if (this.szNickName[(int)szNickName_Length - 1] != (byte)0) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int szNickName_Str_Length = (int)(TdrTypeUtil.cstrlen((Object)(this.szNickName)) + 1);
			if (szNickName_Length != szNickName_Str_Length) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// Same validation for szPicUrl against its 256-byte maximum; it is read right after
			// szNickName.
			uint szPicUrl_Length = (uint)0;
			iRet = srcBuf.readUInt32(ref szPicUrl_Length);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			if ((int)(szPicUrl_Length) > srcBuf.getLeftSize()) {
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)szPicUrl_Length > this.szPicUrl.GetLength(0)) {
				if ((uint)szPicUrl_Length <= LENGTH_szPicUrl) {
					this.szPicUrl = new byte[(uint)szPicUrl_Length];
				}
				else {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			if ((uint)1 > szPicUrl_Length) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			iRet = srcBuf.readCString(ref this.szPicUrl, (int)szPicUrl_Length);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			if (this.szPicUrl[(int)szPicUrl_Length - 1] != (byte)0) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			int szPicUrl_Str_Length = (int)(TdrTypeUtil.cstrlen((Object)(this.szPicUrl)) + 1);
			if (szPicUrl_Length != szPicUrl_Str_Length) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// The remaining fixed fields mirror the order and widths used by pack.
			iRet = srcBuf.readInt32(ref this.iGiftValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iSendGiftTm);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bGameCenterFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iQQVipFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Same wrapper as unpack: usedSize is taken from the read buffer even on failure.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Fixed-width reader paired with the response class's load. disableEndian is called first,
		/// and each string is a full block with no prefix. The field widths sum to
		/// 8+48+1+4+8+2+128+8+256+256+4+4+1+4 = 732 bytes per node.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (CURRVERSION < (uint)cutVer)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > (uint)cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt64(ref this.ullRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// An array shorter than 48 bytes, such as a short array assigned from outside, is
			// replaced with a full-size one so the whole block fits.
			int szGameName_Length = 48;
			if (this.szGameName.GetLength(0) < szGameName_Length) {
				this.szGameName = new byte[LENGTH_szGameName];
			}

			// Unlike unpack, this makes no terminator or embedded-zero check, so a block without
			// any 0 is accepted as it is.
			iRet = srcBuf.readCString(ref this.szGameName, szGameName_Length);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readInt8(ref this.chPlat);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readUInt64(ref this.llFightPower);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readInt16(ref this.iLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// Same fixed read, here of a 128-byte block for szOpenID.
			int szOpenID_Length = 128;
			if (this.szOpenID.GetLength(0) < szOpenID_Length) {
				this.szOpenID = new byte[LENGTH_szOpenID];
			}

			iRet = srcBuf.readCString(ref this.szOpenID, szOpenID_Length);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readUInt64(ref this.ullAccountUID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// Same fixed read of a 256-byte block for szNickName; szPicUrl follows with another
			// 256-byte block.
			int szNickName_Length = 256;
			if (this.szNickName.GetLength(0) < szNickName_Length) {
				this.szNickName = new byte[LENGTH_szNickName];
			}

			iRet = srcBuf.readCString(ref this.szNickName, szNickName_Length);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			int szPicUrl_Length = 256;
			if (this.szPicUrl.GetLength(0) < szPicUrl_Length) {
				this.szPicUrl = new byte[LENGTH_szPicUrl];
			}

			iRet = srcBuf.readCString(ref this.szPicUrl, szPicUrl_Length);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// Trailing fields are read in the same order and widths as in pack.
			iRet = srcBuf.readInt32(ref this.iGiftValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iSendGiftTm);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readUInt8(ref this.bGameCenterFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readInt32(ref this.iQQVipFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// The dump is returned in buffer even when an error stopped it early.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Writes one labelled entry per field through TdrBufUtil in declaration order. Integers
		/// use {0:d} except chPlat, and the byte strings go through printString.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", this.ullRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szGameName]", this.szGameName);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}


			// chPlat is shown as two hex digits after 0x, e.g. 0x05 for 5.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chPlat]", "0x{0:x2}", this.chPlat);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorldID]", "{0:d}", this.iWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llFightPower]", "{0:d}", this.llFightPower);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", this.iLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenID]", this.szOpenID);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullAccountUID]", "{0:d}", this.ullAccountUID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickName]", this.szNickName);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPicUrl]", this.szPicUrl);

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGiftValue]", "{0:d}", this.iGiftValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSendGiftTm]", "{0:d}", this.iSendGiftTm);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGameCenterFlag]", "{0:d}", this.bGameCenterFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQQVipFlag]", "{0:d}", this.iQQVipFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Checks size against the buffer, then defers to the overload below, which always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never sets sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
