/*
 * Serializes two signed 16-bit counters, shGatherMusicianNum then shCommitMusicianNum, for the TDR
 * protocol layer. The byte-array overloads of pack, unpack and load check the buffer and wrap it
 * before delegating to the buffer overloads, which move the two fields in that fixed order. Both
 * version constants are 4, so version 4 is the only one accepted.
 */
using Protocol;
using ProtoTable;
namespace net
{
	public class MusicianData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 4U;
		public static readonly uint CURRVERSION = 4U;
		public TdrError.ErrorType construct ()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size beyond the array length, is rejected before
			// anything is written.
			if (null == buffer || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType result = this.pack (ref destBuf, cutVer);
			// The buffer and usedSize are returned only on success; a failed pack leaves the
			// caller's values in place.
			if (TdrError.ErrorType.TDR_NO_ERROR == result) {
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}
			return result;
		}
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 or anything above 4 is clamped to 4, while 1 to 3 stay as given and fail
			// the next check; e.g. cutVer 2 returns TDR_ERR_CUTVER_TOO_SMALL before any write.
			if (cutVer == 0U || net.MusicianData.CURRVERSION < cutVer) {
				cutVer = net.MusicianData.CURRVERSION;
			}
			if (net.MusicianData.BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt16 (this.shGatherMusicianNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// The second counter is written only after the first succeeds, so the wire order is
			// gather count then commit count.
			iRet = destBuf.writeInt16 (this.shCommitMusicianNum);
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
			// usedSize is set even if unpack failed partway.
			usedSize = srcBuf.getUsedSize ();
			return result;
		}
		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0U || net.MusicianData.CURRVERSION < cutVer) {
				cutVer = net.MusicianData.CURRVERSION;
			}
			if (net.MusicianData.BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt16 (ref this.shGatherMusicianNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			// Reading must follow the same order as pack; swapping the two reads would put each
			// counter into the other field.
			iRet = srcBuf.readInt16 (ref this.shCommitMusicianNum);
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
			// load differs from unpack only in calling disableEndian on the reader before the
			// version check.
			srcBuf.disableEndian ();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0U || net.MusicianData.CURRVERSION < cutVer) {
				cutVer = net.MusicianData.CURRVERSION;
			}
			if (net.MusicianData.BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt16 (ref this.shGatherMusicianNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = srcBuf.readInt16 (ref this.shCommitMusicianNum);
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
			//shGatherMusicianNum;
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[shGatherMusicianNum]", "{0:d}", new object[]{
				this.shGatherMusicianNum});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			//shCommitMusicianNum;
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[shCommitMusicianNum]", "{0:d}", new object[]{
				this.shCommitMusicianNum});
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
			// No size field is defined, so this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
			// without touching sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		/// <summary>
		/// Written first on the wire, as a signed 16-bit value.
		/// </summary>
		public short shGatherMusicianNum;
		/// <summary>
		/// Written second, directly after shGatherMusicianNum.
		/// </summary>
		public short shCommitMusicianNum;
	}
}
