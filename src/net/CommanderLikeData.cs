/*
 * Serializes one unsigned byte, bLikeCount, for the TDR protocol layer. The byte-array overloads
 * of pack, unpack and load check the buffer, wrap it in a TdrWriteBuf or TdrReadBuf and delegate
 * to the buffer overloads, which each move that single byte. visualize renders the same field as
 * labelled text.
 */
using Protocol;
using ProtoTable;
namespace net
{
	public class CommanderLikeData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1U;
		public static readonly uint CURRVERSION = 1U;
		public TdrError.ErrorType construct ()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, is rejected before any
			// writer is created.
			if (null == buffer || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType result = this.pack (ref destBuf, cutVer);
			// buffer and usedSize change only when pack succeeds; a successful pack writes just
			// the one counter byte.
			if (TdrError.ErrorType.TDR_NO_ERROR == result) {
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}
			return result;
		}
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 or above CURRVERSION becomes CURRVERSION; since both constants are 1, every
			// cutVer ends at 1 and the too-small error is unreachable.
			if (cutVer == 0U || net.CommanderLikeData.CURRVERSION < cutVer) {
				cutVer = net.CommanderLikeData.CURRVERSION;
			}
			if (net.CommanderLikeData.BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeUInt8 (this.bLikeCount);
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
			// usedSize is reported whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize ();
			return result;
		}
		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0U || net.CommanderLikeData.CURRVERSION < cutVer) {
				cutVer = net.CommanderLikeData.CURRVERSION;
			}
			if (net.CommanderLikeData.BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8 (ref this.bLikeCount);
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
			// Unlike unpack, load calls disableEndian on the reader before the version check and
			// the read.
			srcBuf.disableEndian ();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0U || net.CommanderLikeData.CURRVERSION < cutVer) {
				cutVer = net.CommanderLikeData.CURRVERSION;
			}
			if (net.CommanderLikeData.BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8 (ref this.bLikeCount);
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
			//bLikeCount;
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bLikeCount]", "{0:d}", new object[]{
				this.bLikeCount});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			// After the bounds check this defers to the buffer overload, so any accepted buffer
			// gets the same error code.
			if (buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			return this.getSizeInfo (srcBuf, ref sizeInfo);
		}
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This type defines no size field, so the result is always
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is left as passed in.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		/// <summary>
		/// The only value carried on the wire for this type, ranging from 0 to 255.
		/// </summary>
		public byte bLikeCount;
	}
}
