/*
 * Converts one record of scores, award-fetched flags and rank award totals to and from a byte
 * stream, and renders it as labelled text. The twelve fields are handled in one fixed order: pack
 * writes them, unpack and load read them back, and visualize prints them. Every step stops at the
 * first error code and returns it, so a failure can leave output half written or fields half
 * overwritten. The buffer overloads check their arguments, wrap the array in a Tdr buffer and call
 * the overload that does the work.
 */
using System;
namespace net
{
[Serializable]
public class NewSvrActCommData : IPackable, IUnpackable, tsf4g_csharp_interface 
{
	/// <summary>
	/// pack, unpack, load and visualize all walk these twelve fields in declaration order: five
	/// Int32 and seven UInt8 values. Reordering, inserting or retyping a field changes the byte
	/// layout for every reader and writer at once.
	/// </summary>
	public int iActTimeStamp;
	public int iTotalScore;
	/// <summary>
	/// The seven byte fields go through the UInt8 calls and are shown in hex by visualize. Nothing
	/// here limits them to 0 or 1.
	/// </summary>
	public byte b1stRankAwardFetched;
	public byte b2ndRankAwardFetched;
	public byte b3rdRankAwardFetched;
	public byte bBattleChaosAwardFetched;
	public byte b1stRankScoreReced;
	public byte b2ndRankScoreReced;
	public byte b3rdRankScoreReced;
	public int i1stRankAwardTotalScore;
	public int i2ndRankAwardTotalScore;
	public int i3rdRankAwardTotalScore;
	
	public NewSvrActCommData ()
	{
	}
	
	/// <summary>
	/// Both constants are 25, so a cutVer of 0 or of 25 and up is accepted and any nonzero value
	/// below 25 is rejected.
	/// </summary>
	public static readonly uint BASEVERSION = 25;
	public static readonly uint CURRVERSION = 25;
	
	/// <summary>
	/// Returns no error and leaves every field as it is.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

		return _error;
	}
	
	/// <summary>
	/// size may be smaller than the array. On success buffer and usedSize are replaced from the
	/// write buffer; on failure both are left as the caller passed them.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Fails on a null or empty array, or when size is larger than the array, e.g. size 40 with
		// a 27-byte array.
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType _error = pack(ref destBuf,cutVer);
	    if(_error == TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
	    }
	    return _error;
	}
	
	/// <summary>
	/// Writes the fields in order and returns on the first failing write. Bytes already written
	/// stay in destBuf, so callers must check the result before using the output.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
	{
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		
        // Normalises the version: 0 or 30 becomes 25, while 10 stays 10 and fails the next check.
        // cutVer selects no fields here; it is only validated.
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
		_error = destBuf.writeInt32( iActTimeStamp);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;
			
		_error = destBuf.writeInt32( iTotalScore);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;
			
		_error = destBuf.writeUInt8( b1stRankAwardFetched);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;
			
		_error = destBuf.writeUInt8( b2ndRankAwardFetched);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;
			
		_error = destBuf.writeUInt8( b3rdRankAwardFetched);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;
			
		_error = destBuf.writeUInt8( bBattleChaosAwardFetched);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;
			
		_error = destBuf.writeUInt8( b1stRankScoreReced);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;
			
		_error = destBuf.writeUInt8( b2ndRankScoreReced);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;
			
		_error = destBuf.writeUInt8( b3rdRankScoreReced);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;
			
		_error = destBuf.writeInt32( i1stRankAwardTotalScore);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;
			
		_error = destBuf.writeInt32( i2ndRankAwardTotalScore);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;
			
		_error = destBuf.writeInt32( i3rdRankAwardTotalScore);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;
			

		return _error;
	}


	/// <summary>
	/// usedSize is set even when unpacking fails, so it then shows how far reading got before the
	/// error.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType _error = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return _error;
	}
	
	/// <summary>
	/// Each field is overwritten as soon as it is read. If a read fails partway, the earlier fields
	/// hold new values and the later ones keep their old values.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

		_error = srcBuf.readInt32(ref iActTimeStamp);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readInt32(ref iTotalScore);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readUInt8(ref b1stRankAwardFetched);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readUInt8(ref b2ndRankAwardFetched);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readUInt8(ref b3rdRankAwardFetched);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readUInt8(ref bBattleChaosAwardFetched);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readUInt8(ref b1stRankScoreReced);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readUInt8(ref b2ndRankScoreReced);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readUInt8(ref b3rdRankScoreReced);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readInt32(ref i1stRankAwardTotalScore);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readInt32(ref i2ndRankAwardTotalScore);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readInt32(ref i3rdRankAwardTotalScore);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;


		return _error;
	}
	
	/// <summary>
	/// Same checks and flow as the unpack wrapper, but it reads through load.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType _error = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return _error;
	}
	
	/// <summary>
	/// Reads the same twelve fields in the same order as unpack. The only difference is the
	/// disableEndian call on the source buffer.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
	    // This is called before any read, so every read below runs with that setting on srcBuf.
	    // The setting stays on the caller's buffer after this method returns.
	    srcBuf.disableEndian();

		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
		
        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
		_error = srcBuf.readInt32(ref iActTimeStamp);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readInt32(ref iTotalScore);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readUInt8(ref b1stRankAwardFetched);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readUInt8(ref b2ndRankAwardFetched);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readUInt8(ref b3rdRankAwardFetched);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readUInt8(ref bBattleChaosAwardFetched);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readUInt8(ref b1stRankScoreReced);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readUInt8(ref b2ndRankScoreReced);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readUInt8(ref b3rdRankScoreReced);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readInt32(ref i1stRankAwardTotalScore);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readInt32(ref i2ndRankAwardTotalScore);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = srcBuf.readInt32(ref i3rdRankAwardTotalScore);
	    if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;


		return _error;
	}

	/// <summary>
	/// Builds a fresh text buffer, fills it and hands back its contents, including whatever was
	/// printed before an error.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType _error = visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return _error;
	}
	
	/// <summary>
	/// Prints one labelled line per field in declaration order. Int32 fields use decimal and byte
	/// fields use two hex digits.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

		_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,
				"[iActTimeStamp]","{0:d}",iActTimeStamp);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,
				"[iTotalScore]","{0:d}",iTotalScore);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		// {0:x2} pads to two lowercase hex digits, so a value of 1 prints as 0x01 and 255 as 0xff.
		_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,
				"[b1stRankAwardFetched]","0x{0:x2}",b1stRankAwardFetched);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,
				"[b2ndRankAwardFetched]","0x{0:x2}",b2ndRankAwardFetched);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,
				"[b3rdRankAwardFetched]","0x{0:x2}",b3rdRankAwardFetched);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,
				"[bBattleChaosAwardFetched]","0x{0:x2}",bBattleChaosAwardFetched);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,
				"[b1stRankScoreReced]","0x{0:x2}",b1stRankScoreReced);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,
				"[b2ndRankScoreReced]","0x{0:x2}",b2ndRankScoreReced);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,
				"[b3rdRankScoreReced]","0x{0:x2}",b3rdRankScoreReced);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,
				"[i1stRankAwardTotalScore]","{0:d}",i1stRankAwardTotalScore);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,
				"[i2ndRankAwardTotalScore]","{0:d}",i2ndRankAwardTotalScore);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;

		_error = TdrBufUtil.printVariable(ref destBuf,indent,separator,
				"[i3rdRankAwardTotalScore]","{0:d}",i3rdRankAwardTotalScore);
		if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			return _error;


		return _error;
	}
	
	/// <summary>
	/// Checks length and size, then defers to the overload below, which decides the result. A null
	/// buffer is not checked here.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
	{
		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);			
		TdrError.ErrorType _error = getSizeInfo(srcBuf, ref sizeInfo);
		return _error;
	}
	
	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf and without changing
	/// sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;	
	}
}

}
