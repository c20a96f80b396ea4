/*
 * Serializes a match record made of fixed integer fields, and a container that holds a status, a
 * time value, a count and up to 512 such records. SgzManorRobMatchData writes or reads its three
 * header integers and then calls each record's pack, unpack or load in turn on the same buffer,
 * passing cutVer through, so the records lie back to back with nothing between them. pack and
 * unpack move only the first iMatchCount records, while load ignores that count and always handles
 * 512, so the two layouts differ and are not interchangeable. The byte[] overloads wrap the array
 * in a TdrWriteBuf or TdrReadBuf and delegate; visualize prints the header and then each counted
 * record one indent level deeper.
 */
namespace net{
public class SgzManorRobMatch: IPackable, IUnpackable, tsf4g_csharp_interface{
	
	public ulong	ullMatchGID;
	public ulong	ullAttacker;
	public ulong	ullDefender;
	public int	iPWorldID;
	public uint	iZoneID;
	public ulong	ullPWorldInstGID;
	public int	iCreateTm;
	public int	iEndTm;
	/// <summary>
	/// Leaves every field at zero, and construct changes nothing either, so a fresh record packs as
	/// all zeros.
	/// </summary>
	public SgzManorRobMatch()
	{
	}
	public static readonly uint BASEVERSION=1;
	public static readonly uint CURRVERSION=1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	/// <summary>
	/// buffer and usedSize are updated only when the buffer overload succeeds; on error they keep
	/// the caller's values.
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

	/// <summary>
	/// Fields are written in declaration order with no length or presence markers. unpack, load and
	/// visualize all rely on this exact order, so adding a field means adding it at the same
	/// position in each.
	/// </summary>
	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf,uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or above 1 becomes 1, and since BASEVERSION is also 1, the following check
		// cannot fail.
		if (cutVer == 0 || cutVer > CURRVERSION) {
			cutVer = CURRVERSION;
		}
		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = destBuf.writeUInt64(this.ullMatchGID );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		ret = destBuf.writeUInt64(this.ullAttacker );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		ret = destBuf.writeUInt64(this.ullDefender );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		ret = destBuf.writeInt32(this.iPWorldID );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		ret = destBuf.writeUInt32(this.iZoneID );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		ret = destBuf.writeUInt64(this.ullPWorldInstGID );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		ret = destBuf.writeInt32(this.iCreateTm );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		ret = destBuf.writeInt32(this.iEndTm );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		return ret;
	}
	/// <summary>
	/// usedSize is set even when unpacking fails, to however far the read got.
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

	/// <summary>
	/// Reads in the same order as pack. A short buffer stops at the first failed read, after
	/// earlier fields have already been overwritten.
	/// </summary>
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
		ret = srcBuf.readUInt64( ref this.ullMatchGID) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readUInt64( ref this.ullAttacker) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readUInt64( ref this.ullDefender) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readInt32( ref this.iPWorldID) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readUInt32( ref this.iZoneID) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readUInt64( ref this.ullPWorldInstGID) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readInt32( ref this.iCreateTm) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readInt32( ref this.iEndTm) ;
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
	/// Same field order as unpack, but disableEndian is applied to srcBuf first. When
	/// SgzManorRobMatchData.load calls this once per record, it is applied again each time to the
	/// shared buffer.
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
		ret = srcBuf.readUInt64( ref this.ullMatchGID) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readUInt64( ref this.ullAttacker) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readUInt64( ref this.ullDefender) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readInt32( ref this.iPWorldID) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readUInt32( ref this.iZoneID) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readUInt64( ref this.ullPWorldInstGID) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readInt32( ref this.iCreateTm) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readInt32( ref this.iEndTm) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		return ret;
	}
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = this.visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}
	/// <summary>
	/// Every field prints in decimal, one call per field, stopping at the first error from
	/// TdrBufUtil.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[ullMatchGID]","{0:d}", this.ullMatchGID);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[ullAttacker]","{0:d}", this.ullAttacker);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[ullDefender]","{0:d}", this.ullDefender);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iPWorldID]","{0:d}", this.iPWorldID);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iZoneID]","{0:d}", this.iZoneID);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[ullPWorldInstGID]","{0:d}", this.ullPWorldInstGID);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iCreateTm]","{0:d}", this.iCreateTm);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iEndTm]","{0:d}", this.iEndTm);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		return ret;
	}
	/// <summary>
	/// Checks only the lengths; the buffer overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any
	/// input and leaves sizeInfo unchanged.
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
/// <summary>
/// iMatchCount decides how many leading entries of astMatches pack, unpack and visualize handle;
/// the remaining slots are not serialized.
/// </summary>
public class SgzManorRobMatchData: IPackable, IUnpackable, tsf4g_csharp_interface{
	
	public int	iCurrStatus;
	public int	iPreNotifyTime;
	/// <summary>
	/// Valid range is 0 to 512. pack, unpack and visualize reject values outside it; load reads the
	/// value but never checks it.
	/// </summary>
	public int	iMatchCount;
	public SgzManorRobMatch[]	astMatches;
	
	/// <summary>
	/// All 512 slots are filled with fresh records, so pack can index up to the maximum count and
	/// load finds the array already full size.
	/// </summary>
	public SgzManorRobMatchData()
	{
		astMatches = new SgzManorRobMatch[512];
		for ( int i = 0; i < 512; ++i )
		{
			astMatches[i] = new SgzManorRobMatch();
		}
	}
	public static readonly uint BASEVERSION=1;
	public static readonly uint CURRVERSION=1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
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
		if (cutVer == 0 || cutVer > CURRVERSION) {
			cutVer = CURRVERSION;
		}
		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = destBuf.writeInt32(this.iCurrStatus );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		ret = destBuf.writeInt32(this.iPreNotifyTime );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		// The count is written before it is validated, so a negative or too-large count returns
		// its error after the count is already in destBuf.
		ret = destBuf.writeInt32(this.iMatchCount );
		if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			return ret;

		if (0 > iMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (512 < iMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// astMatches can be shorter than the count only when a caller has replaced the array;
		// length 2 with iMatchCount 3 fails here instead of indexing past the end.
		if (astMatches.Length < iMatchCount) {
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		// Only the first iMatchCount entries are written; with iMatchCount 3, entries 3 to 511 are
		// ignored whatever they hold.
		for (int i1 = 0; i1 < iMatchCount; ++i1)
		{
			ret = astMatches[i1].pack(ref destBuf,cutVer);
			if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

		}
		return ret;
	}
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
		ret = srcBuf.readInt32( ref this.iCurrStatus) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readInt32( ref this.iPreNotifyTime) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readInt32( ref this.iMatchCount) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		// The count read from the buffer is range-checked before the array is touched, so -1 or
		// 513 fails with nothing allocated.
		if (0 > iMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (512 < iMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Grows the array to exactly iMatchCount when it is too small, and never shrinks it. With
		// the default 512 slots and a count of 3, entries 0 to 2 are overwritten and entries 3 to
		// 511 keep their previous contents.
		if (astMatches.Length < this.iMatchCount) {
			this.astMatches = new SgzManorRobMatch[this.iMatchCount];
			for (int i2 = 0; i2 < this.iMatchCount; ++i2)
			{
				astMatches[i2] = new SgzManorRobMatch();
			}
		}
		// Each nested unpack consumes its record from the shared srcBuf in order, so a failure
		// partway leaves the earlier entries already updated.
		for (int i1 = 0; i1 < this.iMatchCount; ++i1)
		{
			ret = astMatches[i1].unpack(ref srcBuf,cutVer);
			if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

		}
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
	/// Reads the header and then always 512 records, whatever iMatchCount says, so input for load
	/// must contain all 512 records back to back.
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
		ret = srcBuf.readInt32( ref this.iCurrStatus) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readInt32( ref this.iPreNotifyTime) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		ret = srcBuf.readInt32( ref this.iMatchCount) ;
		if( ret !=   TdrError.ErrorType.TDR_NO_ERROR )
			return ret;

		// At least 512 slots are ensured because the loop below indexes every one of them.
		if (astMatches.Length < 512) {
			this.astMatches = new SgzManorRobMatch[512];
			for (int i2 = 0; i2 < 512; ++i2)
			{
				astMatches[i2] = new SgzManorRobMatch();
			}
		}
		// Each record's load calls disableEndian on the same srcBuf again before reading its
		// fields.
		for (int i1 = 0; i1 < 512; ++i1)
		{
			ret = astMatches[i1].load(ref srcBuf,cutVer);
			if (ret !=  TdrError.ErrorType.TDR_NO_ERROR)
				return ret;

		}
		return ret;
	}
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = this.visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iCurrStatus]","{0:d}", this.iCurrStatus);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iPreNotifyTime]","{0:d}", this.iPreNotifyTime);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iMatchCount]","{0:d}", this.iMatchCount);
		if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
			return ret;
		}
		// The count is range-checked only after it is printed, so an invalid count still appears
		// in the output before the error returns.
		if (0 > iMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (512 < iMatchCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for (int i1 = 0; i1 < iMatchCount; ++i1)
		{
			// Null entries are skipped instead of failing, so the output can list fewer records
			// than iMatchCount.
			if(null ==  astMatches[i1]){
				continue;
			}else{
				ret = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[astMatches]",i1,true);
				if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
					return ret;
				}
				// Nested records print one level deeper; a negative indent is passed through
				// unchanged instead of being incremented.
				if(indent < 0){
					ret = astMatches[i1].visualize(ref destBuf,indent,separator);
				
				}else{
					ret = astMatches[i1].visualize(ref destBuf,indent+1,separator);
				}
				if(ret !=  TdrError.ErrorType.TDR_NO_ERROR){
					return ret;
				}
			}
		}
		return ret;
	}
	/// <summary>
	/// Checks only the lengths; the buffer overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any
	/// input and leaves sizeInfo unchanged.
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
