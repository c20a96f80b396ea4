/*
 * Carries a request message whose only content is one 32-bit integer, with the same Tdr pack,
 * unpack, load, visualize and size-info entry points as the other messages. Each operation touches
 * only iPlaceHolder, so the packed form is exactly 4 bytes. The byte-array overloads validate the
 * caller buffer and then delegate to the buffer-based ones.
 */
namespace net
{
	public class CSReq3v3HistoryData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public int iPlaceHolder;
		
		public CSReq3v3HistoryData()
		{
		}
		/// <summary>
		/// Both bounds are 1, so the clamp in pack, unpack and load turns every cutVer, including 0
		/// and anything above 1, into 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		public TdrError.ErrorType construct(){
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		
		/// <summary>
		/// Validates the buffer, wraps the first size bytes and delegates. buffer and usedSize
		/// change only on success; for this message a successful call sets usedSize to 4.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == ret) {
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}
			return ret;		
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer){
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
									
			ret = destBuf.writeInt32(iPlaceHolder);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// usedSize is taken from the read buffer even when unpack fails, so it shows how far
		/// reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer){
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
									
			ret = srcBuf.readInt32(ref iPlaceHolder);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			return ret;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
		/// <summary>
		/// Reads the same single integer as unpack, after endian handling on the buffer has been
		/// switched off.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer){
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
									
			ret = srcBuf.readInt32(ref iPlaceHolder);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Always copies the rendered text into buffer, including partial text after an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator){
			TdrVisualBuf visual_buffer = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref visual_buffer, indent, separator);
			buffer = visual_buffer.getVisualBuf();
			return ret;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlaceHolder]", "{0:d}", iPlaceHolder);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}		

			return ret;	
		}

		
		public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo){
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;		
		}		
		
		/// <summary>
		/// Always reports that no size info is set and leaves sizeInfo unchanged.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo){
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}		

	}
}
