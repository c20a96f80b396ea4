/*
 * Holds four fixed-width numeric fields and converts them to and from a byte stream through the
 * Tdr buffer classes. Each byte-array entry point checks the array, wraps it in a TdrReadBuf or
 * TdrWriteBuf, and hands off to the buffer overload. That overload writes or reads iSeq,
 * dwWorldID, ullRoleID and dwCreateTime in that order, so pack and unpack must keep the same order
 * for data to round-trip. load reads the same order after calling disableEndian on the reader.
 * visualize prints each field as a labelled entry, and getSizeInfo reports that no size is
 * available.
 */
namespace net
{
	public class AccountCashAwardActRecord : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load. With
		/// both equal to 1, a cutVer of 0 or above 1 is clamped to 1, so the too-small branch
		/// cannot be reached while they stay equal.
		/// </summary>
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
		public int iSeq;
		public uint dwWorldID;
		public ulong ullRoleID;
		public uint dwCreateTime;

		public AccountCashAwardActRecord ()
		{
		}
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
	
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before writing anything.
		/// buffer and usedSize are updated only on success, so after a failure the caller's
		/// usedSize keeps its old value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || 0 == (buffer.GetLength(0)) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}


			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet) {
				buffer = destBuf.getBeginPtr();
				// With four-byte 32-bit writes and an eight-byte 64-bit write, a successful pack
				// reports 4 + 4 + 8 + 4 = 20 bytes.
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			// Each write returns on its first error, and any bytes already written stay in
			// destBuf.
			iRet = destBuf.writeInt32(iSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = destBuf.writeUInt32(dwWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = destBuf.writeUInt64(ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = destBuf.writeUInt32(dwCreateTime);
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

			// Unlike pack, usedSize is set even when unpacking fails, showing how far the reader
			// got before the error.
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


			// Fields are read straight into this instance, so a failure partway leaves the earlier
			// fields overwritten and the later ones unchanged.
			iRet = srcBuf.readInt32(ref iSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readUInt32(ref dwWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readUInt64(ref ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readUInt32(ref dwCreateTime);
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
			// This call to disableEndian on the reader is the only difference between load and
			// unpack; the fields and their order are the same.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readInt32(ref iSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readUInt32(ref dwWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readUInt64(ref ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}
			iRet = srcBuf.readUInt32(ref dwCreateTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
 			}

			return iRet;
		
		}
		/// <summary>
		/// Formats into a fresh TdrVisualBuf and returns its text even when a field fails, so
		/// buffer may hold a partial dump.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
	
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSeq]", "{0:d}", iSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWorldID]", "{0:d}", dwWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCreateTime]", "{0:d}", dwCreateTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Only the length checks run here; the actual result always comes from the overload
			// below.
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
