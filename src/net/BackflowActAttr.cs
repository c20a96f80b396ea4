/*
 * Serialises a two-byte record, bActNo followed by bActStatus, each an unsigned byte, with no
 * optional or versioned fields. pack writes the two bytes in that order, and unpack and load read
 * them back in the same order; load differs only in calling disableEndian on the read buffer
 * first. Each byte-array overload validates the array and delegates to its buffer-based twin.
 * visualize prints both fields as decimal values.
 */
namespace net
{
	//
	// 回流活动属性
	//
	public class BackflowActAttr : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public byte bActNo;
		public byte bActStatus;

		//元数据信息
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Both BASEVERSION and CURRVERSION are 1, so after cutVer is clamped every accepted
		/// version uses the same layout.
		/// </summary>
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Nothing is reset: both bytes keep their current values, and the call always returns
		/// TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
													TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;
													return procRet;
													}

		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			// Rejects a null or empty array and a size larger than the array. buffer and usedSize
			// change only if packing succeeds.
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;

			procRet = pack( ref hostBuf, cutVer );

			if( TdrError.ErrorType.TDR_NO_ERROR == procRet )
			{
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}

			return procRet;
		}

		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer only gates the call here. A value of 0 or above 1 becomes 1, and no field
			// depends on it.
			if( 0 == cutVer || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer ) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			{
				// A failure writing the first byte returns before bActStatus is attempted, so the
				// fields are written all-or-stop in order.
				procRet = destBuf.writeUInt8( bActNo );
				if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
				{
									return procRet;
				}
			}

			{
				procRet = destBuf.writeUInt8( bActStatus );
				if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
				{
									return procRet;
				}
			}

			return procRet;
		}

		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;

			procRet = unpack( ref hostBuf, cutVer );
			// usedSize is updated even when unpacking fails partway.
			usedSize = hostBuf.getUsedSize();

			return procRet;
		}

		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;

			if( 0 == cutVer || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer ) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			{
				procRet = srcBuf.readUInt8( ref bActNo );
				if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
				{
									return procRet;
				}
			}

			{
				procRet = srcBuf.readUInt8( ref bActStatus );
				if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
				{
									return procRet;
				}
			}

			return procRet;
		}

		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;

			procRet = load( ref hostBuf, cutVer );
			usedSize = hostBuf.getUsedSize();

			return procRet;
		}

		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The only difference from unpack: the read buffer is switched with disableEndian
			// before the two bytes are read.
			srcBuf.disableEndian();
			TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;

			if( 0 == cutVer || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer ) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			{
				procRet = srcBuf.readUInt8( ref bActNo );
				if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
				{
									return procRet;
				}
			}

			{
				procRet = srcBuf.readUInt8( ref bActStatus );
				if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
				{
									return procRet;
				}
			}

			return procRet;
		}

		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;

			procRet = visualize( ref destBuf, indent, separator );

			buffer = destBuf.getVisualBuf();

			return procRet;
		}

		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;

			procRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActNo]", "{0:d}", bActNo);
			if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
			{
							return procRet;
			}

			procRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActStatus]", "{0:d}", bActStatus);
			if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
			{
							return procRet;
			}

			return procRet;
		}

		/// <summary>
		/// Wraps the first size bytes and defers to the buffer-based overload. That overload
		/// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading anything, so sizeInfo is never
		/// changed.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
		{
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType procRet = getSizeInfo( hostBuf, ref sizeInfo );

			return procRet;
		}

		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	} // End of class BackflowActAttr

} // End of namespace
