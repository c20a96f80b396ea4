/*
 * Serializes a flower-sending record of two 64-bit role IDs, a flag byte, an item number, a count
 * and two byte strings through the TDR reader and writer types. pack writes each string as a
 * 4-byte length slot, the bytes before its first zero and a closing zero, then back-fills the slot
 * once the length is known; unpack reads that layout and checks the length against the terminator.
 * load reads the same fields in the same order, but takes each string as a fixed 48- or 100-byte
 * run with no length slot. The byte-array overloads validate the buffer and delegate, and
 * visualize prints every field as labeled text.
 */
using System;

namespace net
{
	public class SendFlowerData : IPackable, IUnpackable, tsf4g_csharp_interface
	{

		/// <summary>
		/// Allocates both strings at their maximum sizes, so pack can scan them and unpack can read
		/// any valid length into them without reallocating.
		/// </summary>
		public SendFlowerData ()
		{
			szRecverRoleName = new byte[48];
			szLoveDeclaration = new byte[100];
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Maximum byte sizes of the two strings counting the closing zero: pack accepts at most 47
		/// and 99 text bytes, and unpack refuses a length prefix above 48 and 100.
		/// </summary>
		public static readonly uint LENGTH_szRecverRoleName = 48;
		public static readonly uint LENGTH_szLoveDeclaration = 100;
		public UInt64 ullSenderRoleID;
		/// <summary>
		/// Written and read as a single byte; visualize prints it as two hex digits, so 1 appears
		/// as 0x01.
		/// </summary>
		public Byte bAnonymous;
		public UInt64 ullRecverRoleID;
		public byte[] szRecverRoleName;
		public UInt32 dwFlowerItemNO;
		public Int32 iSendFlowerCnt;
		public byte[] szLoveDeclaration;
		#region IPackable implement
		/// <summary>
		/// Reports success without touching any field; the string arrays keep whatever the
		/// constructor or an earlier unpack or load left in them.
		/// </summary>
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType iRet = pack (ref destBuf, cutVer);
			// buffer and usedSize change only when every field was written; a failure part way
			// leaves both as the caller had them.
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}
			return iRet;
		}
			
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// With BASEVERSION and CURRVERSION both 1, a cutVer of 0, 1 or 9 ends as 1, so the
			// version check below passes for every input.
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = destBuf.writeUInt64 (ullSenderRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = destBuf.writeUInt8 (bAnonymous);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = destBuf.writeUInt64 (ullRecverRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			// Saves where the 4-byte length slot begins and reserves it, because the string's size
			// is only known after the string has been written.
			int szRecverRoleNameUsedSizePos = destBuf.getUsedSize ();
			iRet = destBuf.reserve (4);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			int szRecverRoleNameBeginPos = destBuf.getUsedSize ();
			
			// cstrlen counts the bytes before the first zero; a count of 48 or more is refused so
			// that the text plus its terminator fits within LENGTH_szRecverRoleName.
			int szRecverRoleNameStrLen = TdrTypeUtil.cstrlen (szRecverRoleName);
			if (szRecverRoleNameStrLen >= (int)LENGTH_szRecverRoleName) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString (szRecverRoleName, szRecverRoleNameStrLen);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			// writeCString is given only the text length, so the terminator is appended here and
			// counted in the stored size.
			iRet = destBuf.writeUInt8 (0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// Measured from just after the slot to the current end: for the text abc, 3 bytes plus
			// the zero give 4, the value stored in the slot.
			int szRecverRoleNameActualSize = destBuf.getUsedSize () - szRecverRoleNameBeginPos;
			
			// Writes the measured size into the slot saved earlier instead of appending it, so the
			// prefix sits before the string it describes.
			iRet = destBuf.writeUInt32 ((UInt32)szRecverRoleNameActualSize, szRecverRoleNameUsedSizePos);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = destBuf.writeUInt32 (dwFlowerItemNO);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = destBuf.writeInt32 (iSendFlowerCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			// The declaration follows the same reserve, write, terminate and back-fill sequence as
			// the role name, bounded by LENGTH_szLoveDeclaration.
			int szLoveDeclarationUsedSizePos = destBuf.getUsedSize ();
			iRet = destBuf.reserve (4);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			int szLoveDeclarationBeginPos = destBuf.getUsedSize ();
			
			int szLoveDeclarationStrLen = TdrTypeUtil.cstrlen (szLoveDeclaration);
			if (szLoveDeclarationStrLen >= (int)LENGTH_szLoveDeclaration) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString (szLoveDeclaration, szLoveDeclarationStrLen);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = destBuf.writeUInt8 (0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			int szLoveDeclarationActualSize = destBuf.getUsedSize () - szLoveDeclarationBeginPos;
			
			iRet = destBuf.writeUInt32 ((UInt32)szLoveDeclarationActualSize, szLoveDeclarationUsedSizePos);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			return iRet;
		}

		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);
			// usedSize is set even when unpack fails, so it reports how far reading got before the
			// error.
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}
		
		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readUInt64 (ref ullSenderRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt8 (ref bAnonymous);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt64 (ref ullRecverRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			UInt32 szRecverRoleNameSize = 0;
			
			// Reads the length prefix that pack back-filled, which counts the closing zero.
			iRet = srcBuf.readUInt32 (ref szRecverRoleNameSize);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			// A prefix larger than the bytes left in the reader is refused before any array is
			// allocated.
			if ((int)szRecverRoleNameSize > srcBuf.getLeftSize ()) {
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// An array shorter than the prefix is replaced by one of exactly the prefix length,
			// but only up to LENGTH_szRecverRoleName; a prefix of 60 is refused instead.
			if ((int)szRecverRoleNameSize > szRecverRoleName.GetLength(0)) {
				if (szRecverRoleNameSize <= LENGTH_szRecverRoleName) {
					// 上层未分配足够空间
					szRecverRoleName = new byte[szRecverRoleNameSize];
				} else {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
			}
			// A prefix of 0 cannot hold even the terminator; it is refused only here because 0
			// never triggers the reallocation above.
			if (szRecverRoleNameSize < 1) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			iRet = srcBuf.readCString (ref szRecverRoleName, (int)szRecverRoleNameSize);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			// The last byte read must be the terminator, which also keeps the cstrlen below from
			// running on into older bytes of a longer array.
			if (szRecverRoleName [szRecverRoleNameSize - 1] != 0) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			// An earlier zero makes the text shorter than the prefix claims: for a prefix of 4,
			// the bytes a, b, c, 0 give 3+1 and pass, while a, 0, c, 0 give 1+1 = 2 and are
			// refused.
			int szRecverRoleNameActualSize = TdrTypeUtil.cstrlen (szRecverRoleName) + 1;
			if (szRecverRoleNameActualSize != szRecverRoleNameSize) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			iRet = srcBuf.readUInt32 (ref dwFlowerItemNO);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readInt32 (ref iSendFlowerCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			UInt32 szLoveDeclarationSize = 0;
			
			// The declaration goes through the same space, allocation, terminator and length
			// checks as the role name, bounded by LENGTH_szLoveDeclaration.
			iRet = srcBuf.readUInt32 (ref szLoveDeclarationSize);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			if ((int)szLoveDeclarationSize > srcBuf.getLeftSize ()) {
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if ((int)szLoveDeclarationSize > szLoveDeclaration.GetLength(0)) {
				if (szLoveDeclarationSize <= LENGTH_szLoveDeclaration) {
					// 上层未分配足够空间
					szLoveDeclaration = new byte[szLoveDeclarationSize];
				} else {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				
			}
			if (szLoveDeclarationSize < 1) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			iRet = srcBuf.readCString (ref szLoveDeclaration, (int)szLoveDeclarationSize);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			if (szLoveDeclaration [szLoveDeclarationSize - 1] != 0) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			int szLoveDeclarationActualSize = TdrTypeUtil.cstrlen (szLoveDeclaration) + 1;
			if (szLoveDeclarationActualSize != szLoveDeclarationSize) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			return iRet;
		}
		#endregion IPackable implement

		#region IUnpackable implement
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is applied to the caller's reader before anything is read and is left
			// in place after load returns.
			srcBuf.disableEndian ();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readUInt64 (ref ullSenderRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt8 (ref bAnonymous);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt64 (ref ullRecverRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			// load reads no length prefix: it grows the array to 48 bytes if needed and passes
			// readCString a fixed count of 48, so this layout differs from the one pack writes.
			int szRecverRoleNameMaxLen = 48;
			if (szRecverRoleName.GetLength(0) < szRecverRoleNameMaxLen) {
				szRecverRoleName = new byte[LENGTH_szRecverRoleName];
			}
			iRet = srcBuf.readCString (ref szRecverRoleName, szRecverRoleNameMaxLen);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readUInt32 (ref dwFlowerItemNO);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readInt32 (ref iSendFlowerCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			// Same fixed-count read as the role name, with 100 bytes for the declaration.
			int szLoveDeclarationMaxLen = 100;
			if (szLoveDeclaration.GetLength(0) < szLoveDeclarationMaxLen) {
				szLoveDeclaration = new byte[LENGTH_szLoveDeclaration];
			}
			iRet = srcBuf.readCString (ref szLoveDeclaration, szLoveDeclarationMaxLen);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			return iRet;
		}
		#endregion IUnpackable implement

		#region tsf4g_csharp_interface implement
		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType iRet = visualize (ref destBuf, indent, separator);
			// The text is copied out even when a field fails to print, so buffer may hold only the
			// fields printed before the failure.
			buffer = destBuf.getVisualBuf ();
			return iRet;
		}

		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[ullSenderRoleID]", "{0:d}", ullSenderRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			// bAnonymous is shown as two hex digits, the strings go through printString, and the
			// numeric fields print in decimal.
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bAnonymous]", "0x{0:x2}", bAnonymous);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[ullRecverRoleID]", "{0:d}", ullRecverRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = TdrBufUtil.printString (ref destBuf, indent, separator, "[szRecverRoleName]", szRecverRoleName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwFlowerItemNO]", "{0:d}", dwFlowerItemNO);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iSendFlowerCnt]", "{0:d}", iSendFlowerCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = TdrBufUtil.printString (ref destBuf, indent, separator, "[szLoveDeclaration]", szLoveDeclaration);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			return iRet;
		}

		// sizeinfo : is buffer size
		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			// Builds a reader only to hand it on; the overload it calls returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, so sizeInfo is never assigned.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo (srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		#endregion tsf4g_csharp_interface implement
	} // End of class SendFlowerData
} // End of namespace net
