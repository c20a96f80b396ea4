/*
 * Serializes a request made of one gift position (an ItemPos) followed by an unsigned 64-bit GID,
 * and renders it as indented text. pack, unpack and load all handle the position first and the GID
 * second, so that order is part of the wire format. The buffer-based overloads check the array
 * bounds and delegate to the stream-based overloads, which clamp the cut version before touching
 * any field. The nested ItemPos uses the same buffer and the same clamped version.
 */
namespace net
{
	using System;
	
	public class CSReqSelectGiftInfo : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ItemPos stGiftPos;
		public UInt64 ullGiftGID;
		/// <summary>
		/// stGiftPos must be non-null because every serialize and visualize path calls into it
		/// without a null check.
		/// </summary>
		public CSReqSelectGiftInfo()
		{
			stGiftPos = new ItemPos();
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType i_ret_value_ = TdrError.ErrorType.TDR_NO_ERROR;
		
			
			return i_ret_value_;
		}
		
		
		/// <summary>
		/// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER when size exceeds the array length; for
		/// example, a size of 64 against a 32-byte array is rejected before destBuf is created. The
		/// ref outputs change only on success.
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
		
			// Any request of 0 or above 1 packs at version 1, the only version these constants
			// allow.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
		
			if(BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The position is packed before the GID; a failure in stGiftPos.pack returns at once,
			// and the GID is not written.
			i_ret_value_ = stGiftPos.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			
			i_ret_value_ = destBuf.writeUInt64( ullGiftGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			return i_ret_value_;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType i_ret_value_ ;
			i_ret_value_ = unpack(ref srcBuf, cutVer);
			// usedSize is reported even after a failed unpack.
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
		
			// Overwrites stGiftPos and ullGiftGID in place. If the GID read fails, stGiftPos
			// already holds the newly read values.
			i_ret_value_ = stGiftPos.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = srcBuf.readUInt64( ref ullGiftGID);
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
			// Called before version handling, so it affects srcBuf even when load then returns
			// TDR_ERR_CUTVER_TOO_SMALL.
			srcBuf.disableEndian();	
		
			TdrError.ErrorType i_ret_value_ = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
		
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			i_ret_value_ = stGiftPos.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = srcBuf.readUInt64( ref ullGiftGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			return i_ret_value_;
		}
		
		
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
		
			
			i_ret_value_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGiftPos]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
		
			// The nested position prints one level deeper than its header, for example at indent 1
			// when indent is 0; a negative indent is passed through as is.
			if(0 > indent) {
				i_ret_value_ = stGiftPos.visualize(ref destBuf, indent, separator);
			} else {
				i_ret_value_ = stGiftPos.visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			
			// The GID is printed as a decimal number under the label "[ullGiftGID]".
			i_ret_value_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullGiftGID]", "{0:d}", ullGiftGID );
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
		/// sizeInfo is left untouched, and the call always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			//不需要实现
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
