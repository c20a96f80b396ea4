/*
 * Serializes a message holding a single signed 32-bit HP value to and from a byte buffer, and
 * renders it as readable text. The buffer-based pack, unpack and load overloads check the array
 * and then hand off to the stream-based overloads, which do the field work. The stream overloads
 * first clamp the requested cut version and then move iHP through the write or read buffer. load
 * follows the same path as unpack but first calls disableEndian on the read buffer. visualize
 * builds its text in a TdrVisualBuf, and getSizeInfo reports that no size information is set.
 */
namespace net
{
	public class CSNotifyItemAddHP : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		/// <summary>
		/// Both versions are 1, so the only layout there is has iHP as its one field.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iHP;
		/// <summary>
		/// Does no work and always returns TDR_NO_ERROR, so fields keep their C# defaults (iHP is
		/// 0) until they are assigned or unpacked.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType i_ret_value_ = TdrError.ErrorType.TDR_NO_ERROR;
		
			
			return i_ret_value_;
		}
		
		
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before any writing is
		/// done. The buffer and usedSize are copied back from destBuf only on success; on failure
		/// the caller's variables keep the values they had.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		
			TdrError.ErrorType i_ret_value_;
			i_ret_value_ = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == i_ret_value_)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return i_ret_value_;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType i_ret_value_ = TdrError.ErrorType.TDR_NO_ERROR;
		
			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, so 0 and 5 both become 1.
			// Because both constants are 1, every input ends up as 1, and the
			// TDR_ERR_CUTVER_TOO_SMALL return is reachable only if BASEVERSION is raised above
			// CURRVERSION.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
		
			if(BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			i_ret_value_ = destBuf.writeInt32( iHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			return i_ret_value_;
		}
		
		/// <summary>
		/// usedSize is set even when unpacking fails, so it shows how far the read got before the
		/// error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType i_ret_value_ ;
			i_ret_value_ = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return i_ret_value_;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType i_ret_value_ = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
		
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			i_ret_value_ = srcBuf.readInt32( ref iHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			return i_ret_value_;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
			TdrError.ErrorType i_ret_value_ ;
			i_ret_value_ = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return i_ret_value_;
		}
		
		/// <summary>
		/// Identical to unpack apart from the disableEndian call on srcBuf, which runs before the
		/// version check and therefore even when that check fails.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();	
		
			TdrError.ErrorType i_ret_value_ = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
		
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			i_ret_value_ = srcBuf.readInt32( ref iHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			return i_ret_value_;
		}
		
		
		/// <summary>
		/// The output string is assigned even on error, so it can hold text that stops at the
		/// failing field.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
		
			TdrError.ErrorType i_ret_value_;
			i_ret_value_ = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return i_ret_value_;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType i_ret_value_ = TdrError.ErrorType.TDR_NO_ERROR;
		
			
			i_ret_value_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHP]", "{0:d}", iHP );
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
		
			return i_ret_value_;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType i_ret_value_;
			i_ret_value_ = getSizeInfo(srcBuf, ref sizeInfo);
			return i_ret_value_;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo; the byte[]
		/// overload reaches this only after its own buffer checks pass.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			//不需要实现
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
