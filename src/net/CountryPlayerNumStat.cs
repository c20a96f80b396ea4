/*
 * Serializes two 32-bit player counts, dwWeiXinPlayerNum and then dwShouQPlayerNum, to and from
 * TDR buffers, and prints them as decimal text. The byte-array overloads of pack, unpack and load
 * check the buffer and wrap it before calling the buffer overloads. Those overloads clamp cutVer
 * and then process both fields in that fixed order. load differs from unpack only in calling
 * disableEndian on the read buffer before reading.
 */
namespace net
{
	public class CountryPlayerNumStat : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Nothing needs allocating; both counts start at 0.
		/// </summary>
		public CountryPlayerNumStat ()
		{ 
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			return _ret;
		}

		/// <summary>
		/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty buffer, or a size beyond
		/// its length. buffer and usedSize change only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destWriteBuf = new TdrWriteBuf (ref buffer, size);

			TdrError.ErrorType _ret = pack ( ref destWriteBuf, cutVer );
			if (TdrError.ErrorType.TDR_NO_ERROR == _ret) {
				buffer = destWriteBuf.getBeginPtr ();
				usedSize = destWriteBuf.getUsedSize ();
			}
			return _ret;
		}

		public TdrError.ErrorType pack(  ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer 0 or anything above CURRVERSION becomes CURRVERSION, so with both versions at
			// 1 every accepted call packs version 1.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			// The write order must match unpack and load, which read dwWeiXinPlayerNum before
			// dwShouQPlayerNum; the first failed write returns at once.
			_ret = destBuf.writeInt32 ( dwWeiXinPlayerNum );
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = destBuf.writeInt32 ( dwShouQPlayerNum );
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}

			return _ret;
		}

		/// <summary>
		/// usedSize is copied from the read buffer even when unpacking fails.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcReadBuf = new TdrReadBuf (ref buffer, size);

			TdrError.ErrorType _ret = unpack ( ref srcReadBuf, cutVer );
			usedSize = srcReadBuf.getUsedSize ();
			return _ret;
		}

		/// <summary>
		/// Reads the two Int32 fields in the same order pack writes them, stopping at the first
		/// read error.
		/// </summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			_ret = srcBuf.readInt32 ( ref dwWeiXinPlayerNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = srcBuf.readInt32 ( ref dwShouQPlayerNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}

			return _ret;
		}

		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcReadBuf = new TdrReadBuf (ref buffer, size);

			TdrError.ErrorType _ret = load ( ref srcReadBuf, cutVer );
			usedSize = srcReadBuf.getUsedSize ();
			return _ret;
		}

		/// <summary>
		/// disableEndian is called on srcBuf before anything is read; after that, the version
		/// handling and field order are the same as in unpack.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			_ret = srcBuf.readInt32 ( ref dwWeiXinPlayerNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = srcBuf.readInt32 ( ref dwShouQPlayerNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}

			return _ret;
		}

		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
		{
			TdrVisualBuf srcVisualBuf = new TdrVisualBuf ();
			TdrError.ErrorType _ret = visualize ( ref srcVisualBuf, indent, separator );
			buffer = srcVisualBuf.getVisualBuf ();
			return _ret;
		}

		/// <summary>
		/// Each count is printed in decimal with the {0:d} format, and the first failing print
		/// stops the rest.
		/// </summary>
		public TdrError.ErrorType visualize(  ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			
		

			_ret = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[dwWeiXinPlayerNum]", "{0:d}", dwWeiXinPlayerNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[dwShouQPlayerNum]", "{0:d}", dwShouQPlayerNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}

			return _ret;
		}

		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcReadBuf = new TdrReadBuf (ref buffer, size);

			TdrError.ErrorType _ret = getSizeInfo ( srcReadBuf, ref sizeInfo );
			return _ret;
		}

		/// <summary>
		/// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}




		/// <summary>
		/// Stored and serialized as a signed Int32, as is dwShouQPlayerNum below.
		/// </summary>
		public int dwWeiXinPlayerNum;

		public int dwShouQPlayerNum;

	}
}
