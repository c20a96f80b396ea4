/*
 * Serializes a count-prefixed list of up to eight OfficialSalaryRate entries to and from TDR
 * buffers, and renders it as text. Each byte-array entry point validates the buffer, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and hands it to the buffer overload. That overload clamps cutVer,
 * then handles bSalaryRateNum followed by the counted entries, and each entry serializes itself.
 * pack and unpack use the same layout. load instead reads the count byte and then all eight
 * entries, after calling disableEndian on the read buffer.
 */
namespace net
{
	public class CountryOfficialSalaryRate : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Preallocates all eight entries so that pack and unpack can index astSalaryRateList[i]
		/// for any accepted count without creating entries first.
		/// </summary>
		public CountryOfficialSalaryRate ()
		{ 
			astSalaryRateList = new OfficialSalaryRate[8];
			for ( int i = 0; i < 8; ++i) { 
				astSalaryRateList[i] = new OfficialSalaryRate();
			} 

		}

		/// <summary>
		/// BASEVERSION and CURRVERSION bound the accepted cutVer; with both at 1, every call ends
		/// up serializing version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			return _ret;
		}

		/// <summary>
		/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty buffer, or a size larger
		/// than the array. On success, buffer is reassigned from getBeginPtr and usedSize gets the
		/// bytes written; on failure both are left as passed in.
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

			// A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION before the lower bound
			// is checked; for example, 0 and 5 both become 1.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			// The count byte is written first so a reader knows how many entries follow.
			_ret = destBuf.writeUInt8 ( bSalaryRateNum );
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}

			// Counts above 8 are rejected. The next check covers astSalaryRateList having been
			// replaced by an array shorter than the count.
			if ( 8 < bSalaryRateNum ) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			

			if (astSalaryRateList.Length < bSalaryRateNum) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}



			// Only the first bSalaryRateNum entries are written and any slots after them are
			// ignored; every entry gets the same cutVer, and the first failing entry stops the
			// loop.
			for ( int i = 0; i < bSalaryRateNum; ++i) { 
				_ret = astSalaryRateList[i].pack( ref destBuf , cutVer );
				if ( TdrError.ErrorType.TDR_NO_ERROR != _ret )
				{
					return _ret;
				}
			}

			return _ret;
		}

		/// <summary>
		/// usedSize is set from the read buffer even when unpacking fails, so it reflects how far
		/// reading got.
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

		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}




			_ret = srcBuf.readUInt8 ( ref bSalaryRateNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}


			if ( 8 < bSalaryRateNum ) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			

			// The constructor gives eight slots, so this runs only if the array was replaced by a
			// shorter one. It is then replaced by exactly bSalaryRateNum fresh entries.
			if (astSalaryRateList.Length < bSalaryRateNum) {
				astSalaryRateList = new OfficialSalaryRate[bSalaryRateNum]; 
				for ( int i = 0; i < bSalaryRateNum; ++i) { 
					astSalaryRateList[i] = new OfficialSalaryRate();
				} 
			}


			for ( int i = 0; i < bSalaryRateNum; ++i) { 
				_ret = astSalaryRateList[i].unpack( ref srcBuf , cutVer );
				if ( TdrError.ErrorType.TDR_NO_ERROR != _ret )
				{
					return _ret;
				}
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
		/// load uses a fixed layout: it calls disableEndian on srcBuf, reads the count byte, then
		/// loads all eight entries whatever bSalaryRateNum says.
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




			_ret = srcBuf.readUInt8 ( ref bSalaryRateNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}



			// Makes sure eight entries exist, because the loop below always loads all eight.
			if (astSalaryRateList.Length < (8)) {
				astSalaryRateList = new OfficialSalaryRate[8]; 
				for ( int i = 0; i < 8; ++i) { 
					astSalaryRateList[i] = new OfficialSalaryRate();
				} 
			}


			for ( int i = 0; i < 8; ++i) { 
				_ret = astSalaryRateList[i].load( ref srcBuf , cutVer );
				if ( TdrError.ErrorType.TDR_NO_ERROR != _ret )
				{
					return _ret;
				}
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
		/// Prints the count in hex, then each counted entry under an indexed [astSalaryRateList]
		/// heading. Nested entries get indent + 1 unless indent is negative, in which case it is
		/// passed through unchanged.
		/// </summary>
		public TdrError.ErrorType visualize(  ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			
		

			_ret = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[bSalaryRateNum]", "0x{0:x2}", bSalaryRateNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			
			if ( 8 < bSalaryRateNum ) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}


			for ( int i = 0; i < bSalaryRateNum; ++i) { 
				// A null slot is skipped and gets no heading.
				if (null == astSalaryRateList[i]) {
					continue;
				}

				_ret = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[astSalaryRateList]", i, true );
				if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
					return _ret;
				}

				if (0 > indent) { 
					_ret = astSalaryRateList[i].visualize ( ref destBuf, indent, separator );
				} else {
					_ret = astSalaryRateList[i].visualize ( ref destBuf, indent + 1, separator );
				}

				if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
					return _ret;
				}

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
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged; the
		/// byte-array overload only adds buffer validation before reaching it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}




		/// <summary>
		/// Number of valid entries in astSalaryRateList; pack, unpack and visualize reject values
		/// above 8.
		/// </summary>
		public byte bSalaryRateNum;

		public OfficialSalaryRate[] astSalaryRateList;
	}
}
