/*
 * Three record types, PlayerTripodData, PlayerWarData and PlayerCountryData, are turned into and
 * read back from TDR byte buffers and dumped as text. Each byte-array overload checks the buffer,
 * wraps it in a TdrReadBuf or TdrWriteBuf and hands off to the overload that takes that buffer,
 * where the fields are written or read in one fixed order. Pack and unpack use a compact form that
 * carries only as many array entries as the count byte says. Load always reads the full five-slot
 * arrays. PlayerWarData holds a single WarNotifyData and passes each call down to it with the same
 * cutVer and buffer, so the nested record's bytes sit inline in the stream.
 */
namespace net
{
	/// <summary>
	/// Holds a count byte, up to five country ID bytes and a 32-bit time, in that order on the
	/// wire.
	/// </summary>
	public class PlayerTripodData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// The oldest and newest layout versions this type accepts; with both at 1, any cutVer
		/// passed in ends up as 1 after normalization.
		/// </summary>
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		public byte bAwardNum;
		/// <summary>
		/// Capacity of five matches the cap of 5 that pack, unpack and visualize apply to
		/// bAwardNum; only the first bAwardNum slots carry data in the compact form.
		/// </summary>
		public byte[] abAwardCountryID = new byte[5];
		public int iLastUnitedAwardTime;
		public PlayerTripodData ()
		{
		}
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// Writes this record into a caller array of which the first size bytes may be used; on
		/// success usedSize receives the bytes written.
		/// </summary>
		public TdrError.ErrorType pack (
			ref byte[] buffer, 
			int size, 
			ref int usedSize, 
			uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, before any buffer
			// object is built.
			if ((buffer == null) || (buffer.GetLength (0) == 0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType iRet = this.pack (ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				// buffer and usedSize are assigned only on success, so after a failed pack the
				// caller's usedSize keeps its old value.
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}
			return iRet;
		}
		public TdrError.ErrorType pack (
			ref TdrWriteBuf destBuf, 
			uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or one above CURRVERSION falls back to CURRVERSION, so 0 and 7 both
			// become 1 here.
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The count is written before it is checked, so a count over 5 fails only after that
			// byte is already in the write buffer.
			iRet = destBuf.writeUInt8 (this.bAwardNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (5 < this.bAwardNum) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Guards an array that was replaced by a shorter one; for example, a two-element array
			// with a count of 3 fails here instead of reading past its end.
			if (this.abAwardCountryID.Length < this.bAwardNum) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only the first bAwardNum IDs go out; with a count of 3 the record takes one count
			// byte, three ID bytes and the four-byte time.
			for (int i = 0; i < this.bAwardNum; i++) {
				iRet = destBuf.writeUInt8 (this.abAwardCountryID [i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			iRet = destBuf.writeInt32 (this.iLastUnitedAwardTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType unpack (
			ref byte[] buffer, 
			int size, 
			ref int usedSize, 
			uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength (0) == 0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = this.unpack (ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, so it then shows how far reading got
			// before the error.
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}
		public TdrError.ErrorType unpack (
			ref TdrReadBuf srcBuf, 
			uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8 (ref this.bAwardNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// A count over 5 stops the read before any ID is read, leaving bAwardNum holding the
			// bad count.
			if (5 < this.bAwardNum) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Reallocation happens only if the array is shorter than the count, and then to
			// exactly that count; the default five-slot array is kept and slots past the count
			// keep their old values.
			if (this.abAwardCountryID.Length < this.bAwardNum) {
				this.abAwardCountryID = new byte[this.bAwardNum];
			}
			for (int i = 0; i < this.bAwardNum; i++) {
				iRet = srcBuf.readUInt8 (ref this.abAwardCountryID [i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			iRet = srcBuf.readInt32 (ref this.iLastUnitedAwardTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType load (
			ref byte[] buffer, 
			int size, 
			ref int usedSize, 
			uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength (0) == 0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = this.load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}
		public TdrError.ErrorType load (
			ref TdrReadBuf srcBuf, 
			uint cutVer)
		{
			// Unlike unpack, load calls disableEndian on the read buffer before reading anything.
			srcBuf.disableEndian ();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8 (ref this.bAwardNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// Load reads all five ID slots whatever bAwardNum says, so it expects the fixed
			// layout: 1 + 5 + 4 = 10 bytes, not the compact form pack writes.
			if (this.abAwardCountryID.Length < 5) {
				this.abAwardCountryID = new byte[5];
			}
			// No cap check on bAwardNum happens here, so a loaded count above 5 is kept and fails
			// later in pack or visualize.
			for (int i = 0; i < 5; i++) {
				iRet = srcBuf.readUInt8 (ref this.abAwardCountryID [i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			iRet = srcBuf.readInt32 (ref this.iLastUnitedAwardTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType visualize (
			ref string buffer, 
			int indent, 
			char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType iRet = this.visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			return iRet;
		}
		public TdrError.ErrorType visualize (
			ref TdrVisualBuf destBuf, 
			int indent, 
			char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bAwardNum]", "{0:d}", 
				this.bAwardNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// The count is printed before it is checked, so the text already has the bad count
			// when the error returns.
			if (5 < this.bAwardNum) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			iRet = TdrBufUtil.printArray (ref destBuf, indent, separator, "[abAwardCountryID]", 
				(int)this.bAwardNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			for (int i = 0; i < this.bAwardNum; i++) {
				// Each ID is printed in decimal followed by a space, e.g. IDs 4 and 9 give "4 9 ".
				iRet = destBuf.sprintf ("{0:d} ", this.abAwardCountryID [i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			// The separator closes the array's line after its items.
			iRet = destBuf.sprintf ("{0}", separator);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iLastUnitedAwardTime]", "{0:d}", 
				this.iLastUnitedAwardTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo (
			byte[] buffer, 
			int size, 
			ref uint sizeInfo)
		{
			if ((buffer.GetLength (0) == 0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo (srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo (
			TdrReadBuf srcBuf, 
			ref uint sizeInfo)
		{
			// Every call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, so
			// the byte-array overload can only return that or the invalid-buffer error.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Wraps one WarNotifyData; every operation passes through to it, so this record's bytes on the
	/// wire are exactly the nested record's bytes.
	/// </summary>
	public class PlayerWarData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		public WarNotifyData stWarNotifyData = new WarNotifyData ();
		public PlayerWarData ()
		{
		}
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack (
			ref byte[] buffer, 
			int size, 
			ref int usedSize, 
			uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength (0) == 0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType iRet = this.pack (ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}
			return iRet;
		}
		public TdrError.ErrorType pack (
			ref TdrWriteBuf destBuf, 
			uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// cutVer is already normalized when passed down, so WarNotifyData sees 1 rather than 0
			// or an over-large value.
			iRet = this.stWarNotifyData.pack (ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType unpack (
			ref byte[] buffer, 
			int size, 
			ref int usedSize, 
			uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength (0) == 0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = this.unpack (ref srcBuf, cutVer);
			// As with the other types, usedSize reflects what WarNotifyData consumed even if it
			// returned an error.
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}
		public TdrError.ErrorType unpack (
			ref TdrReadBuf srcBuf, 
			uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = this.stWarNotifyData.unpack (ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType load (
			ref byte[] buffer, 
			int size, 
			ref int usedSize, 
			uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength (0) == 0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = this.load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}
		public TdrError.ErrorType load (
			ref TdrReadBuf srcBuf, 
			uint cutVer)
		{
			// disableEndian is called here and the same buffer object goes to WarNotifyData.load.
			srcBuf.disableEndian ();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = this.stWarNotifyData.load (ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType visualize (
			ref string buffer, 
			int indent, 
			char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType iRet = this.visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			return iRet;
		}
		public TdrError.ErrorType visualize (
			ref TdrVisualBuf destBuf, 
			int indent, 
			char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Prints the field's name as a header for the nested record that follows.
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[stWarNotifyData]", 
				true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// A negative indent is passed down unchanged; otherwise the nested fields are indented
			// one level deeper, e.g. 2 becomes 3.
			if (0 > indent) {
				iRet = this.stWarNotifyData.visualize (ref destBuf, indent, separator);
			} else {
				iRet = this.stWarNotifyData.visualize (ref destBuf, indent + 1, separator);
			}
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo (
			byte[] buffer, 
			int size, 
			ref uint sizeInfo)
		{
			if ((buffer.GetLength (0) == 0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo (srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo (
			TdrReadBuf srcBuf, 
			ref uint sizeInfo)
		{
			// Same fixed result as the other types: size info is never provided.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Holds a count of official IDs, up to five ID bytes, a flag byte and two 32-bit times,
	/// written and read in that order.
	/// </summary>
	public class PlayerCountryData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		public byte bOfficialIDCnt;
		/// <summary>
		/// Five slots to match the cap applied to bOfficialIDCnt; in the compact form only the
		/// first bOfficialIDCnt are sent.
		/// </summary>
		public byte[] aOfficialIDList = new byte[5];
		public byte bEmperorFlag;
		public int iLastUpdateActWarPlayerTime;
		public int iLastEmigrateTime;
		public PlayerCountryData ()
		{
		}
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack (
			ref byte[] buffer, 
			int size, 
			ref int usedSize, 
			uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength (0) == 0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType iRet = this.pack (ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}
			return iRet;
		}
		public TdrError.ErrorType pack (
			ref TdrWriteBuf destBuf, 
			uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeUInt8 (this.bOfficialIDCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// As in the tripod record, the count byte is already written when this cap rejects it.
			if (5 < this.bOfficialIDCnt) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (this.aOfficialIDList.Length < this.bOfficialIDCnt) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			for (int i = 0; i < this.bOfficialIDCnt; i++) {
				iRet = destBuf.writeUInt8 (this.aOfficialIDList [i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			// The flag and the two times follow the variable-length list, so a reader must consume
			// exactly bOfficialIDCnt IDs to find them.
			iRet = destBuf.writeUInt8 (this.bEmperorFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// With two IDs the compact record is 1 + 2 + 1 + 4 + 4 = 12 bytes.
			iRet = destBuf.writeInt32 (this.iLastUpdateActWarPlayerTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = destBuf.writeInt32 (this.iLastEmigrateTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType unpack (
			ref byte[] buffer, 
			int size, 
			ref int usedSize, 
			uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength (0) == 0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = this.unpack (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}
		public TdrError.ErrorType unpack (
			ref TdrReadBuf srcBuf, 
			uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8 (ref this.bOfficialIDCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			if (5 < this.bOfficialIDCnt) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (this.aOfficialIDList.Length < this.bOfficialIDCnt) {
				// Grows the list to exactly the count only when it is shorter; otherwise the
				// existing array is reused in place.
				this.aOfficialIDList = new byte[this.bOfficialIDCnt];
			}
			for (int i = 0; i < this.bOfficialIDCnt; i++) {
				iRet = srcBuf.readUInt8 (ref this.aOfficialIDList [i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			// Read order must match pack: list, flag, then the two times.
			iRet = srcBuf.readUInt8 (ref this.bEmperorFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = srcBuf.readInt32 (ref this.iLastUpdateActWarPlayerTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = srcBuf.readInt32 (ref this.iLastEmigrateTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType load (
			ref byte[] buffer, 
			int size, 
			ref int usedSize, 
			uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength (0) == 0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = this.load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}
		public TdrError.ErrorType load (
			ref TdrReadBuf srcBuf, 
			uint cutVer)
		{
			srcBuf.disableEndian ();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer)) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8 (ref this.bOfficialIDCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// Load fills all five list slots no matter the count, giving a fixed 1 + 5 + 1 + 4 + 4
			// = 15-byte record.
			if (this.aOfficialIDList.Length < 5) {
				this.aOfficialIDList = new byte[5];
			}
			for (int i = 0; i < 5; i++) {
				iRet = srcBuf.readUInt8 (ref this.aOfficialIDList [i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			iRet = srcBuf.readUInt8 (ref this.bEmperorFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = srcBuf.readInt32 (ref this.iLastUpdateActWarPlayerTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = srcBuf.readInt32 (ref this.iLastEmigrateTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType visualize (
			ref string buffer, 
			int indent, 
			char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType iRet = this.visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			return iRet;
		}
		public TdrError.ErrorType visualize (
			ref TdrVisualBuf destBuf, 
			int indent, 
			char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The count and the flag print as two-digit hex, so a count of 3 shows as 0x03.
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bOfficialIDCnt]", "0x{0:x2}", 
				this.bOfficialIDCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// A count over 5 ends the dump after the count line and before any list item.
			if (5 < this.bOfficialIDCnt) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			iRet = TdrBufUtil.printArray (ref destBuf, indent, separator, "[aOfficialIDList]", 
				(int)this.bOfficialIDCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			for (int i = 0; i < this.bOfficialIDCnt; i++) {
				// IDs are written back to back in hex with no space between, e.g. 10 and 255 give
				// "0x0a0xff".
				iRet = destBuf.sprintf ("0x{0:x2}", this.aOfficialIDList [i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			iRet = destBuf.sprintf ("{0}", separator);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bEmperorFlag]", "0x{0:x2}", 
				this.bEmperorFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			// The times print as signed decimal values.
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iLastUpdateActWarPlayerTime]", "{0:d}", 
				this.iLastUpdateActWarPlayerTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iLastEmigrateTime]", "{0:d}", 
				this.iLastEmigrateTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo (
			byte[] buffer, 
			int size, 
			ref uint sizeInfo)
		{
			if ((buffer.GetLength (0) == 0) || (size > buffer.GetLength (0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo (srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo (
			TdrReadBuf srcBuf, 
			ref uint sizeInfo)
		{
			// Always reports that no size info is set; sizeInfo is never written.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
