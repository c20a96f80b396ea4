/*
 * Serializes a record of byte, Int32, Int64 and UInt64 fields plus the byte-array name
 * szKillRoleName to and from TDR buffers, and prints it as text. pack and unpack handle the
 * fixed-size fields in one order, then the name as a 32-bit size prefix followed by the name bytes
 * and a zero terminator. pack reserves the prefix slot first and back-fills it once the name has
 * been written. load reads the same fixed fields with endian handling disabled, then a fixed
 * 48-byte name block with no prefix.
 */
using System.Runtime.InteropServices;

namespace net
{
	public class WCKingStatuaryData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates szKillRoleName at its full LENGTH_szKillRoleName capacity of 48 bytes.
		/// </summary>
		public WCKingStatuaryData ()
		{ 
			szKillRoleName = new byte[48];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Capacity of szKillRoleName including the terminating zero byte, so pack accepts at most
		/// 47 name bytes.
		/// </summary>
		public static readonly uint LENGTH_szKillRoleName = 48;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			return _ret;
		}

		/// <summary>
		/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty buffer, or a size beyond
		/// its length; buffer and usedSize are updated only when packing succeeds.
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

			// cutVer 0 or above CURRVERSION is clamped to CURRVERSION, so 0 and 7 both become 1
			// and the lower-bound check then passes.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			// The fixed fields are written in this order, which unpack and load must mirror: two
			// bytes, two Int32, two Int64, a byte, then a UInt64.
			_ret = destBuf.writeUInt8 ( bStatus );
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = destBuf.writeUInt8 ( bKilledNumToday );
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = destBuf.writeInt32 ( iLastKillTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = destBuf.writeInt32 ( iHPPercent );
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = destBuf.writeInt64 ( llCurHP );
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = destBuf.writeInt64 ( llMaxHP );
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = destBuf.writeUInt8 ( bKillCountryID );
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = destBuf.writeUInt64 ( ullKillRoleID );
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}




			// Records where the size prefix goes so it can be patched once the encoded name length
			// is known.
			int iSKillRoleNameBeginPos = destBuf.getUsedSize();

			// Marshal.SizeOf on an int gives 4, so a 4-byte slot is reserved for the UInt32
			// written later at iSKillRoleNameBeginPos.
			_ret = destBuf.reserve ( Marshal.SizeOf(iSKillRoleNameBeginPos) );
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}

			// Size measurement starts after the reserved slot, so the prefix does not count its
			// own 4 bytes.
			int iSKillRoleNameDataBeginPos = destBuf.getUsedSize();




			// A length of 48 or more is rejected because the terminator also needs room within the
			// 48-byte capacity.
			int strLen_szKillRoleName = TdrTypeUtil.cstrlen(szKillRoleName);
			if ((48) <= strLen_szKillRoleName) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			// Only the strLen_szKillRoleName counted bytes are written, followed by an explicit 0
			// terminator.
			_ret = destBuf.writeCString ( szKillRoleName, strLen_szKillRoleName );
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) { 	 	 	 
				return _ret;
			}
			_ret = destBuf.writeUInt8 ( 0 );
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}

			// Example: a 3-byte name writes 3 bytes plus the terminator, so iSUsedSize is 4, and 4
			// is written into the slot at iSKillRoleNameBeginPos.
			int iSUsedSize = destBuf.getUsedSize() - iSKillRoleNameDataBeginPos;
			_ret = destBuf.writeUInt32( (uint)iSUsedSize, iSKillRoleNameBeginPos );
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

		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}




			// The fixed fields are read in exactly the order pack writes them; the first read
			// error returns at once.
			_ret = srcBuf.readUInt8 ( ref bStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = srcBuf.readUInt8 ( ref bKilledNumToday);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = srcBuf.readInt32 ( ref iLastKillTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = srcBuf.readInt32 ( ref iHPPercent);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = srcBuf.readInt64 ( ref llCurHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = srcBuf.readInt64 ( ref llMaxHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = srcBuf.readUInt8 ( ref bKillCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = srcBuf.readUInt64 ( ref ullKillRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}




			// The prefix is the name's byte count including the terminator, as pack computes it.
			uint iSKillRoleNameUsedSize = 0;
			_ret = srcBuf.readUInt32( ref iSKillRoleNameUsedSize );
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			// A prefix larger than the bytes left in srcBuf is rejected before any name bytes are
			// read.
			if (iSKillRoleNameUsedSize > srcBuf.getLeftSize()) {
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			// When the array is too small, it is replaced by one of exactly the prefixed size, but
			// never beyond 48; for example, a prefix of 60 returns TDR_ERR_STR_LEN_TOO_BIG.
			if (iSKillRoleNameUsedSize > szKillRoleName.GetLength(0))    {
				if (iSKillRoleNameUsedSize <= LENGTH_szKillRoleName) {
					szKillRoleName = new byte[iSKillRoleNameUsedSize];
				}
				else    {
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;   
				}

			}

			// A prefix of 0 is rejected, since even an empty name carries its terminator and so
			// has a prefix of at least 1.
			if(1 > iSKillRoleNameUsedSize)               {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
			}

			_ret = srcBuf.readCString(ref szKillRoleName, (int)iSKillRoleNameUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			// The last byte read must be 0, and cstrlen of the array plus one must equal the
			// prefix. For example, a prefix of 4 must hold 3 name bytes and the terminator,
			// otherwise TDR_ERR_STR_LEN_CONFLICT is returned.
			if (0 != szKillRoleName[iSKillRoleNameUsedSize - 1] ) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iSKillRoleNameStrlen = TdrTypeUtil.cstrlen(szKillRoleName)+1;
			if (iSKillRoleNameUsedSize != iSKillRoleNameStrlen) {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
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
		/// Calls disableEndian on srcBuf first, then reads the fixed fields in the same order as
		/// unpack.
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




			_ret = srcBuf.readUInt8 ( ref bStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = srcBuf.readUInt8 ( ref bKilledNumToday);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = srcBuf.readInt32 ( ref iLastKillTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = srcBuf.readInt32 ( ref iHPPercent);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = srcBuf.readInt64 ( ref llCurHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = srcBuf.readInt64 ( ref llMaxHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = srcBuf.readUInt8 ( ref bKillCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = srcBuf.readUInt64 ( ref ullKillRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}




			// The name has no size prefix here: exactly 48 bytes are read into szKillRoleName,
			// which is first grown to 48 if shorter, with no terminator or length checks
			// afterwards.
			int iSKillRoleNameSizeInfo = 48;
			if ( szKillRoleName.GetLength(0) < iSKillRoleNameSizeInfo ) {
				szKillRoleName = new byte[(int)LENGTH_szKillRoleName];
			}

			_ret = srcBuf.readCString( ref szKillRoleName,iSKillRoleNameSizeInfo );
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
		/// Byte fields print in hex and wider integers in decimal, and the name goes through
		/// printString; the first failed print returns its error.
		/// </summary>
		public TdrError.ErrorType visualize(  ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
			
		

			_ret = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[bStatus]", "0x{0:x2}", bStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[bKilledNumToday]", "0x{0:x2}", bKilledNumToday);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[iLastKillTime]", "{0:d}", iLastKillTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[iHPPercent]", "{0:d}", iHPPercent);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[llCurHP]", "{0:d}", llCurHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[llMaxHP]", "{0:d}", llMaxHP);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[bKillCountryID]", "0x{0:x2}", bKillCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}
			_ret = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[ullKillRoleID]", "{0:d}", ullKillRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret) {
				return _ret;
			}




			_ret = TdrBufUtil.printString ( ref destBuf, indent, separator, "[szKillRoleName]", szKillRoleName );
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
		/// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo; the byte-array
		/// overload only validates the buffer before calling it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}




		public byte bStatus;

		public byte bKilledNumToday;

		public int iLastKillTime;

		public int iHPPercent;

		public long llCurHP;

		public long llMaxHP;

		public byte bKillCountryID;

		public ulong ullKillRoleID;

		/// <summary>
		/// Name bytes; pack treats them as a zero-terminated string of at most 47 bytes, and load
		/// always fills the first 48.
		/// </summary>
		public byte[] szKillRoleName;
	}
}
