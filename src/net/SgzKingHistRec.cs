/*
 * Serializes one history record (a time, a role ID, two zero-terminated byte strings, a battle
 * count and two byte fields) to and from TDR buffers. pack and unpack share one layout, in which
 * each string is preceded by a 32-bit length that counts its bytes plus the trailing zero. load
 * reads a different layout with no prefixes, taking the strings as fixed 48- and 32-byte blocks,
 * so bytes produced by pack must be read back with unpack, not load. Each byte[] overload checks
 * the array, wraps it in a TdrWriteBuf or TdrReadBuf and delegates to the buffer overload.
 * visualize renders the fields as text, and getSizeInfo is not supported.
 */
namespace net{
public class SgzKingHistRec: IPackable, IUnpackable, tsf4g_csharp_interface{
	
	public int	iTime;
	public ulong	ullRoleID;
	/// <summary>
	/// Raw string bytes up to the first zero. When the received length exceeds the current array,
	/// unpack replaces this array with a new one of exactly that length.
	/// </summary>
	public byte[]	szRoleName;
	public byte[]	szLegionName;
	public ushort nBattleCnt;
	public byte bCityCnt;
	public byte bSgzKingID;
	/// <summary>
	/// Caps that unpack uses when it must reallocate a string array. The constructor, pack and load
	/// repeat 48 and 32 as literals, so changing only these values makes them disagree.
	/// </summary>
	public static readonly uint LENGTH_szRoleName = 48;
	public static readonly uint LENGTH_szLegionName = 32;
	
	/// <summary>
	/// Allocates both string buffers at full size, so unpack and load find them large enough unless
	/// a caller has assigned shorter arrays.
	/// </summary>
	public SgzKingHistRec()
	{
		szRoleName = new byte[48];
		szLegionName = new byte[32];
	}
	/// <summary>
	/// With both versions at 1, every cutVer normalizes to 1 in pack, unpack and load, so
	/// TDR_ERR_CUTVER_TOO_SMALL cannot be returned unless BASEVERSION is raised.
	/// </summary>
	public static readonly uint BASEVERSION=1;
	public static readonly uint CURRVERSION=1;
	/// <summary>
	/// Reports success without touching any field; the defaults come from the constructor.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	/// <summary>
	/// buffer is reassigned from getBeginPtr and usedSize is set only when the buffer overload
	/// returns TDR_NO_ERROR; on any error both keep the caller's values.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int  usedSize,uint cutVer)
	{
		if(null ==  buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size) ;
		TdrError.ErrorType ret = this.pack(ref destBuf,cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR ==  ret){
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf,uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// 0 or any value above CURRVERSION means the current version; for example, 0 and 5 both
		// become 1.
		if (cutVer == 0 || cutVer > CURRVERSION) {
			cutVer = CURRVERSION;
		}
		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = destBuf.writeInt32(this.iTime );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		ret = destBuf.writeUInt64(this.ullRoleID );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		// The 4-byte length slot is reserved before the string and back-filled at pos0 afterwards,
		// because the length is known only once the string and its zero are written.
		int pos0 = destBuf.getUsedSize();
		ret = destBuf.reserve(4);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		
		int begin1 = destBuf.getUsedSize();
		// usedLen counts the bytes before the first zero. A value of 48 or more fails because the
		// name plus its terminator must fit in 48 bytes, so at most 47 bytes of text are allowed.
		int usedLen = TdrTypeUtil.cstrlen(this.szRoleName);
		if (usedLen >= 48)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		ret = destBuf.writeCString(this.szRoleName,usedLen );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		// The terminator is written explicitly, so the stored length includes it; for "abc",
		// usedLen is 3 and length1 is 4.
		ret = destBuf.writeUInt8(0);
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		int length1 = destBuf.getUsedSize() - begin1;
		ret = destBuf.writeUInt32((uint)length1,pos0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		
		int pos2 = destBuf.getUsedSize();
		ret = destBuf.reserve(4);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		
		int begin3 = destBuf.getUsedSize();
		// Same scheme as the role name with a 32-byte limit, so at most 31 bytes of text; an empty
		// name stores length 1.
		int usedLen3 = TdrTypeUtil.cstrlen(this.szLegionName);
		if (usedLen3 >= 32)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		ret = destBuf.writeCString(this.szLegionName,usedLen3 );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		ret = destBuf.writeUInt8(0);
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		int length3 = destBuf.getUsedSize() - begin3;
		ret = destBuf.writeUInt32((uint)length3,pos2);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		
		ret = destBuf.writeUInt16(this.nBattleCnt );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		ret = destBuf.writeUInt8(this.bCityCnt );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		ret = destBuf.writeUInt8(this.bSgzKingID );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		return ret;
	}
	/// <summary>
	/// Unlike pack, usedSize is set even on failure, to however far the read got.
	/// </summary>
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize,uint cutVer) 
	{
		if(null ==  buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size) ;
		TdrError.ErrorType ret = this.unpack(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf,uint cutVer) 
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || cutVer > CURRVERSION) {
			cutVer = CURRVERSION;
		}
		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readInt32( ref this.iTime) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readUInt64( ref this.ullRoleID) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		uint usedLen = 0;
		ret = srcBuf.readUInt32(ref usedLen);
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;		
		
		// The prefix is checked against the bytes left before anything is read, so a corrupt
		// length fails as a short buffer instead of overrunning.
		if (usedLen > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		// The array is only grown, never shrunk, and never beyond LENGTH_szRoleName; a larger
		// prefix fails as too big.
		if (usedLen >szRoleName.GetLength(0)) {
			if (usedLen <= LENGTH_szRoleName) {
				this.szRoleName = new byte[usedLen];
			} else {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		// Zero is rejected because even an empty string carries its terminator, so a valid prefix
		// is at least 1.
		if (usedLen < 1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		ret = srcBuf.readCString(ref szRoleName,(int)usedLen );
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		// Together these checks require exactly one zero, at the end. For usedLen 5 holding
		// 'a','b',0,'c',0, the last byte is zero, but cstrlen gives 2 and 2 + 1 is not 5, so
		// embedded zeros fail as TDR_ERR_STR_LEN_CONFLICT.
		if (0 != this.szRoleName[(int)usedLen-1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		if (usedLen != TdrTypeUtil.cstrlen(this.szRoleName) + 1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		
		// The legion name goes through the same prefix, bounds and terminator checks, with a cap
		// of 32.
		uint usedLen1 = 0;
		ret = srcBuf.readUInt32(ref usedLen1);
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;		
		
		if (usedLen1 > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		if (usedLen1 >szLegionName.GetLength(0)) {
			if (usedLen1 <= LENGTH_szLegionName) {
				this.szLegionName = new byte[usedLen1];
			} else {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		if (usedLen1 < 1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		ret = srcBuf.readCString(ref szLegionName,(int)usedLen1 );
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		if (0 != this.szLegionName[(int)usedLen1-1])
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		if (usedLen1 != TdrTypeUtil.cstrlen(this.szLegionName) + 1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		
		ret = srcBuf.readUInt16( ref this.nBattleCnt) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readUInt8( ref this.bCityCnt) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readUInt8( ref this.bSgzKingID) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		return ret;
	}
	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize,uint cutVer)
	{
		if(null ==  buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size) ;
		TdrError.ErrorType ret = this.load(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	/// <summary>
	/// Reads without length prefixes, and calls disableEndian on srcBuf before any read, a step
	/// unpack does not take; the numeric fields come in the same order as in pack.
	/// </summary>
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf,uint cutVer) 
	{
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || cutVer > CURRVERSION) {
			cutVer = CURRVERSION;
		}
		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readInt32( ref this.iTime) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readUInt64( ref this.ullRoleID) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		// The full 48 bytes are read wherever the zero falls, and unlike unpack nothing checks
		// that a terminator exists.
		int usedLen = 48;
		if (szRoleName.GetLength(0) < usedLen)
		{
			this.szRoleName = new byte[LENGTH_szRoleName];
		}
		ret = srcBuf.readCString(ref szRoleName,usedLen );
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		
		int usedLen2 = 32;
		if (szLegionName.GetLength(0) < usedLen2)
		{
			this.szLegionName = new byte[LENGTH_szLegionName];
		}
		ret = srcBuf.readCString(ref szLegionName,usedLen2 );
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		
		ret = srcBuf.readUInt16( ref this.nBattleCnt) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readUInt8( ref this.bCityCnt) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readUInt8( ref this.bSgzKingID) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		return ret;
	}
	/// <summary>
	/// The text from a fresh TdrVisualBuf is handed back through buffer even when a field failed to
	/// print, so it may be partial.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = this.visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}
	/// <summary>
	/// Fields print in wire order and stop at the first error. The two byte fields use two-digit
	/// hex, so a bCityCnt of 10 appears as 0x0a.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iTime]","{0:d}", this.iTime);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[ullRoleID]","{0:d}", this.ullRoleID);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		ret = TdrBufUtil.printString(ref destBuf,indent,separator, "[szRoleName]", this.szRoleName);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		ret = TdrBufUtil.printString(ref destBuf,indent,separator, "[szLegionName]", this.szLegionName);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[nBattleCnt]","{0:d}", this.nBattleCnt);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[bCityCnt]","0x{0:x2}", this.bCityCnt);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[bSgzKingID]","0x{0:x2}", this.bSgzKingID);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		return ret;
	}
	/// <summary>
	/// Only the lengths are checked before delegating. The buffer overload returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo as passed in.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref  uint sizeInfo)
	{
		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0)){
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size) ;
		TdrError.ErrorType ret = this.getSizeInfo(srcBuf,ref sizeInfo);
		return ret;
	}
	
	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref  uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
