/*
 * Serializes an unsigned byte, bGatherTreasure, followed by a signed 16-bit count,
 * shCommitTreasureNum, for the TDR protocol layer. The byte-array overloads of pack, unpack and
 * load check the buffer and wrap it in a TdrWriteBuf or TdrReadBuf before delegating to the buffer
 * overloads, which move the two fields in that order. Both version constants are 4, so version 4
 * is the only one accepted.
 */
using Protocol;
using ProtoTable;
namespace net
{
	public class TreasureData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 4U;
		public static readonly uint CURRVERSION = 4U;
		public TdrError.ErrorType construct ()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size beyond the array length, is rejected before a
			// writer is built.
			if (null == buffer || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType result = this.pack (ref destBuf, cutVer);
			// buffer and usedSize are handed back only when every field was written.
			if (TdrError.ErrorType.TDR_NO_ERROR == result) {
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}
			return result;
		}
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 or above 4 becomes 4, but 1 to 3 are kept and then rejected; e.g. cutVer 3
			// returns TDR_ERR_CUTVER_TOO_SMALL.
			if (cutVer == 0U || net.TreasureData.CURRVERSION < cutVer) {
				cutVer = net.TreasureData.CURRVERSION;
			}
			if (net.TreasureData.BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeUInt8 (this.bGatherTreasure);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// The 16-bit count follows the single byte directly, so its bytes start at offset 1 of
			// this record.
			iRet = destBuf.writeInt16 (this.shCommitTreasureNum);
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
			// usedSize is reported even when unpack stopped on an error.
			usedSize = srcBuf.getUsedSize ();
			return result;
		}
		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0U || net.TreasureData.CURRVERSION < cutVer) {
				cutVer = net.TreasureData.CURRVERSION;
			}
			if (net.TreasureData.BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8 (ref this.bGatherTreasure);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// Fields are read back in the same order pack wrote them; the byte must come first.
			iRet = srcBuf.readInt16 (ref this.shCommitTreasureNum);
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
			// load calls disableEndian on the reader before anything else, which unpack does not.
			srcBuf.disableEndian ();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0U || net.TreasureData.CURRVERSION < cutVer) {
				cutVer = net.TreasureData.CURRVERSION;
			}
			if (net.TreasureData.BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8 (ref this.bGatherTreasure);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readInt16 (ref this.shCommitTreasureNum);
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
			//bGatherTreasure;
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bGatherTreasure]", "{0:d}", new object[]{
				this.bGatherTreasure});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			//shCommitTreasureNum;
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[shCommitTreasureNum]", "{0:d}", new object[]{
				this.shCommitTreasureNum});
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
			// This type defines no size field, so the result is always
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		/// <summary>
		/// Unsigned byte written first on the wire.
		/// </summary>
		public byte bGatherTreasure;
		/// <summary>
		/// Signed 16-bit value written right after bGatherTreasure.
		/// </summary>
		public short shCommitTreasureNum;
	}
}
