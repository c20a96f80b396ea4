/*
 * Serializes a response carrying a signed 32-bit iResult, a one-byte bSucc, a target stone
 * position (an ItemPos), an unsigned 32-bit dwTargetStoneNo and a one-byte bBindStatus, and
 * renders it as indented text. The stream-based pack, unpack and load handle these fields in
 * exactly that order. Any reordering on one side breaks reading on the other. The buffer-based
 * overloads validate the array and delegate, and load differs from unpack only by calling
 * disableEndian and loading the nested position. Every step returns at the first error code,
 * leaving the fields before it already processed.
 */
namespace net
{
	public class CSResFuseStone : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iResult;
		public byte bSucc;
		public ItemPos stTargetStonePos;
		public uint dwTargetStoneNo;
		public byte bBindStatus;
		/// <summary>
		/// stTargetStonePos is created up front because the serialize and visualize paths call
		/// methods on it without checking for null.
		/// </summary>
		public CSResFuseStone()
		{
			stTargetStonePos = new ItemPos();
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType i_ret_value_ = TdrError.ErrorType.TDR_NO_ERROR;
		
			
			return i_ret_value_;
		}
		
		
		/// <summary>
		/// A null or empty array is rejected before a TdrWriteBuf is built. On error, the caller's
		/// buffer and usedSize are left as they were.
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
		
			// Inputs of 0 or greater than 1 are clamped to 1, which also satisfies the BASEVERSION
			// check that follows.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
		
			if(BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Apart from the ItemPos, the layout is Int32, UInt8, UInt32 and UInt8, or 4 + 1 + 4 +
			// 1 = 10 bytes plus whatever stTargetStonePos writes. The ItemPos sits between bSucc
			// and dwTargetStoneNo, so changing its size moves every later field.
			i_ret_value_ = destBuf.writeInt32( iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			
			i_ret_value_ = destBuf.writeUInt8( bSucc);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = stTargetStonePos.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			
			i_ret_value_ = destBuf.writeUInt32( dwTargetStoneNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			
			i_ret_value_ = destBuf.writeUInt8( bBindStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			return i_ret_value_;
		}
		
		/// <summary>
		/// usedSize comes from srcBuf even when unpacking stops on an error.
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
		
		/// <summary>
		/// Fills the existing fields and the existing stTargetStonePos in place. For example, if
		/// reading dwTargetStoneNo fails, iResult, bSucc and the position already hold the new data
		/// while bBindStatus keeps its old value.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType i_ret_value_ = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
		
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			i_ret_value_ = srcBuf.readInt32( ref iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = srcBuf.readUInt8( ref bSucc);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = stTargetStonePos.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = srcBuf.readUInt32( ref dwTargetStoneNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = srcBuf.readUInt8( ref bBindStatus);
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
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Runs before the version check; apart from this call and the nested load, the
			// sequence matches unpack.
			srcBuf.disableEndian();	
		
			TdrError.ErrorType i_ret_value_ = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
		
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			i_ret_value_ = srcBuf.readInt32( ref iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = srcBuf.readUInt8( ref bSucc);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = stTargetStonePos.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = srcBuf.readUInt32( ref dwTargetStoneNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = srcBuf.readUInt8( ref bBindStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			return i_ret_value_;
		}
		
		
		/// <summary>
		/// The string is assigned from destBuf even if visualizing failed partway.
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
		
			
			i_ret_value_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult );
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			
			// The one-byte fields bSucc and bBindStatus are formatted as decimal numbers, not as
			// characters.
			i_ret_value_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSucc]", "{0:d}", bSucc );
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			
			i_ret_value_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTargetStonePos]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
		
			// Fields of the nested position print one level deeper than its header, so indent 0
			// gives 1; a negative indent stays the same.
			if(0 > indent) {
				i_ret_value_ = stTargetStonePos.visualize(ref destBuf, indent, separator);
			} else {
				i_ret_value_ = stTargetStonePos.visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			
			i_ret_value_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTargetStoneNo]", "{0:d}", dwTargetStoneNo );
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			
			i_ret_value_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBindStatus]", "{0:d}", bBindStatus );
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
		
			return i_ret_value_;
		}
		
		/// <summary>
		/// No null check on buffer here, unlike pack, unpack and load.
		/// </summary>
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
		/// The result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			//不需要实现
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
