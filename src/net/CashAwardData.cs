/*
 * Serializes a counted list of up to ten CashAwardRecord entries plus one trailing 32-bit value
 * for the TDR protocol layer. The byte-array overloads of pack, unpack and load check the buffer,
 * wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads. Those overloads
 * write or read the count byte, delegate each record to its own method, then handle the trailing
 * integer. pack and unpack touch only the first bRecordNum records, while load always reads ten.
 */
using Protocol;
using ProtoTable;
namespace net
{
	public class CashAwardData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Ten records are created up front to match the cap checked elsewhere, so load can fill
		/// every slot and unpack can reuse them without allocating.
		/// </summary>
		public CashAwardData ()
		{
			this.astRecord = new CashAwardRecord[10];
			for (int i = 0; i < 10; i++) {
				this.astRecord [i] = new CashAwardRecord ();
			}
		}
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		public TdrError.ErrorType construct ()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// size is the usable part of buffer; e.g. a 10-byte array with size 12 is rejected
			// before any writer is built.
			if (null == buffer || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType result = this.pack (ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == result) {
				// buffer and usedSize are returned only on success, so on error the caller keeps
				// its own values even if bytes were already written.
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}
			return result;
		}
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 or anything above CURRVERSION is clamped to it; with both version constants
			// at 1, every input ends at 1 and the too-small branch cannot fire.
			if (cutVer == 0U || net.CashAwardData.CURRVERSION < cutVer) {
				cutVer = net.CashAwardData.CURRVERSION;
			}
			if (net.CashAwardData.BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The count byte is written before its range check, so a count of 11 fails after one
			// byte is already out.
			iRet = destBuf.writeUInt8 (this.bRecordNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (10 < this.bRecordNum) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (this.astRecord.Length < this.bRecordNum) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			for (int i = 0; i < this.bRecordNum; i++) {
				iRet = this.astRecord [i].pack (ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			iRet = destBuf.writeInt32 (this.iGetQBTicketTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType result = this.unpack (ref srcBuf, cutVer);
			// Unlike pack, usedSize is set even when unpack fails, showing how far reading got.
			usedSize = srcBuf.getUsedSize ();
			return result;
		}
		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0U || net.CashAwardData.CURRVERSION < cutVer) {
				cutVer = net.CashAwardData.CURRVERSION;
			}
			if (net.CashAwardData.BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8 (ref this.bRecordNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (10 < this.bRecordNum) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array is replaced only when it is shorter than the count, and then sized exactly
			// to it; a longer array is kept, and entries past bRecordNum keep their earlier
			// contents.
			if (this.astRecord.Length < this.bRecordNum) {
				this.astRecord = new CashAwardRecord[(int)this.bRecordNum];
				for (int i = 0; i < this.bRecordNum; i++) {
					this.astRecord [i] = new CashAwardRecord ();
				}
			}
			for (int i = 0; i < this.bRecordNum; i++) {
				iRet = this.astRecord [i].unpack (ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			iRet = srcBuf.readInt32 (ref this.iGetQBTicketTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType result = this.load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return result;
		}
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load calls disableEndian on the reader first, which unpack does not, and never
			// checks the count against 10.
			srcBuf.disableEndian ();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0U || net.CashAwardData.CURRVERSION < cutVer) {
				cutVer = net.CashAwardData.CURRVERSION;
			}
			if (net.CashAwardData.BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8 (ref this.bRecordNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			if (this.astRecord.Length < 10) {
				this.astRecord = new CashAwardRecord[10];
				for (int i = 0; i < 10; i++) {
					this.astRecord [i] = new CashAwardRecord ();
				}
			}
			// All ten slots are loaded whatever bRecordNum holds, so a load stream carries ten
			// record images before the trailing integer.
			for (int i = 0; i < 10; i++) {
				iRet = this.astRecord [i].load (ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			iRet = srcBuf.readInt32 (ref this.iGetQBTicketTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType result = this.visualize (ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf ();
			return result;
		}
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			//bRecordNum;
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bRecordNum]", "{0:d}", new object[]{
				this.bRecordNum});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			//astRecord;
			if (10 < this.bRecordNum) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only the first bRecordNum entries are printed; null ones are skipped, and each
			// printed one gets an indexed [astRecord] header.
			for (int i = 0; i < this.bRecordNum; i++) {
				if (null == this.astRecord [i]) {
					continue;
				}
				iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[astRecord]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
				// A negative indent is passed down unchanged; any other indent nests the record
				// one level deeper.
				if (0 > indent) {
					iRet = this.astRecord [i].visualize (ref destBuf, indent, separator);
				} else {
					iRet = this.astRecord [i].visualize (ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			//iGetQBTicketTime;
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iGetQBTicketTime]", "{0:d}", new object[]{
				this.iGetQBTicketTime});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			return this.getSizeInfo (srcBuf, ref sizeInfo);
		}
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size field exists for this type, so this always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		/// <summary>
		/// How many leading astRecord entries pack, unpack and visualize handle; those methods
		/// reject values above 10.
		/// </summary>
		public byte bRecordNum;
		public CashAwardRecord[] astRecord;
		public int iGetQBTicketTime;
	}
}
