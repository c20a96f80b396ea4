/*
 * Serializes a request that names two stones, each given as an ItemPos plus an unsigned 64-bit
 * GID, and renders it as indented text. The wire order is fixed as stStonePos1, ullStoneGID1,
 * stStonePos2, ullStoneGID2, and pack, unpack and load must all keep that same order. The two
 * ItemPos members serialize themselves by being passed the same buffer and the already-clamped
 * cutVer. The buffer-based overloads validate the array and delegate to the stream-based ones.
 * load differs from unpack only in calling disableEndian first and in using ItemPos.load for the
 * nested positions.
 */
namespace net
{
	using System;
	
	public class CSReqFuseStone : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ItemPos stStonePos1;
		public UInt64 ullStoneGID1;
		public ItemPos stStonePos2;
		public UInt64 ullStoneGID2;
		/// <summary>
		/// Both positions are created here because pack, unpack and visualize call methods on them
		/// directly and never check them for null; a field set back to null would make those calls
		/// throw.
		/// </summary>
		public CSReqFuseStone()
		{
			stStonePos1 = new ItemPos();
			stStonePos2 = new ItemPos();
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType i_ret_value_ = TdrError.ErrorType.TDR_NO_ERROR;
		
			
			return i_ret_value_;
		}
		
		
		/// <summary>
		/// On a failed pack, neither buffer nor usedSize is changed. On success, both are copied
		/// from destBuf, so the caller sees the array the write buffer ended with.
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
		
			// 0 or any value above 1 becomes 1, and with BASEVERSION also at 1 the following
			// too-small check cannot fire.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
		
			if(BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Each step returns at its first error, so a failure in stStonePos2 leaves stStonePos1
			// and ullStoneGID1 already written into destBuf. The clamped cutVer, not the caller's
			// raw value, is what the nested ItemPos receives.
			i_ret_value_ = stStonePos1.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			
			i_ret_value_ = destBuf.writeUInt64( ullStoneGID1);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = stStonePos2.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			
			i_ret_value_ = destBuf.writeUInt64( ullStoneGID2);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			return i_ret_value_;
		}
		
		/// <summary>
		/// usedSize is taken from srcBuf whether or not unpacking succeeded.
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
		
			// Reads into the existing ItemPos objects and fields in place. If a read fails
			// partway, the fields read before it hold the new values and the rest keep their old
			// ones.
			i_ret_value_ = stStonePos1.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = srcBuf.readUInt64( ref ullStoneGID1);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = stStonePos2.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = srcBuf.readUInt64( ref ullStoneGID2);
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
			// This is the only difference from unpack at this level; the nested positions are read
			// through their own load, not unpack.
			srcBuf.disableEndian();	
		
			TdrError.ErrorType i_ret_value_ = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
		
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
		
			i_ret_value_ = stStonePos1.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = srcBuf.readUInt64( ref ullStoneGID1);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = stStonePos2.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			i_ret_value_ = srcBuf.readUInt64( ref ullStoneGID2);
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
		
			
			
			// A nested struct is printed as a header line for its name, then its own fields one
			// level deeper. For indent 2 the ItemPos fields print at 3; a negative indent such as
			// -1 is passed through unchanged instead of being incremented.
			i_ret_value_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStonePos1]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
		
			if(0 > indent) {
				i_ret_value_ = stStonePos1.visualize(ref destBuf, indent, separator);
			} else {
				i_ret_value_ = stStonePos1.visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			
			
			// The 64-bit GIDs are formatted with "{0:d}", giving plain decimal digits.
			i_ret_value_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullStoneGID1]", "{0:d}", ullStoneGID1 );
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			
			
			i_ret_value_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStonePos2]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
		
			if(0 > indent) {
				i_ret_value_ = stStonePos2.visualize(ref destBuf, indent, separator);
			} else {
				i_ret_value_ = stStonePos2.visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
			
			
			i_ret_value_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullStoneGID2]", "{0:d}", ullStoneGID2 );
			if (TdrError.ErrorType.TDR_NO_ERROR != i_ret_value_) {
				return i_ret_value_;
			}
		
			return i_ret_value_;
		}
		
		/// <summary>
		/// Unlike the other byte[] entry points, this one does not test buffer for null before
		/// reading its length.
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
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			//不需要实现
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
