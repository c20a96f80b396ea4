/*
 * Serializes a response made of two counted groups of 32-bit values: bCarryTimeNum with
 * astCarryTime (capacity 30), then bKingBiaoJuTimeNum with astKingBiaoJuCarryTime (capacity 3).
 * pack and unpack write or read each count followed by only that many elements, so where the
 * second group starts depends on the first count. load reads both arrays at full capacity, which
 * gives a fixed layout. pack, unpack and visualize all check each count against its capacity, and
 * every step returns the first error code it meets.
 */
namespace net
{
public class CSResGetKingBiaoJuTime : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public CSResGetKingBiaoJuTime()
    {
        // Both arrays start at full capacity. pack's VAR_ARRAY_CONFLICT checks can then only fire
        // if a caller swaps in shorter arrays.
        astCarryTime = new int[30];
        astKingBiaoJuCarryTime = new int[3];
    }
    public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Number of meaningful entries in astCarryTime, valid from 0 to 30.
	/// </summary>
	public byte bCarryTimeNum;
	public int[] astCarryTime;

	/// <summary>
	/// Number of meaningful entries in astKingBiaoJuCarryTime, valid from 0 to 3.
	/// </summary>
	public byte bKingBiaoJuTimeNum;
	public int[] astKingBiaoJuCarryTime;
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        

        return iRet;
    }
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( buffer == null || 0 == buffer.GetLength(0) || size> buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if ( TdrError.ErrorType.TDR_NO_ERROR == iRet )
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;

	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ( cutVer == 0 || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		

		

		

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

        

		iRet = destBuf.writeUInt8(bCarryTimeNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The first count is checked only after it has been written. Above 30 it fails with
		// TDR_ERR_REFER_SURPASS_COUNT before any element or the second group is written.
		if ( 30 < bCarryTimeNum ) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}

        if (astCarryTime.Length < bCarryTimeNum)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }

		for ( byte i1 = 0; i1 < bCarryTimeNum; i1++ )
		{
            

			iRet = destBuf.writeInt32(  astCarryTime[i1] );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

        

		// The second group follows right after the counted elements of the first. For example,
		// with bCarryTimeNum = 2, this count comes after one count byte and two 32-bit values.
		iRet = destBuf.writeUInt8(bKingBiaoJuTimeNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if ( 3 < bKingBiaoJuTimeNum ) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}

        if (astKingBiaoJuCarryTime.Length < bKingBiaoJuTimeNum)
        {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }

		// Writes only bKingBiaoJuTimeNum elements. For example, a count of 0 writes the count byte
		// and no values.
		for ( byte i2 = 0; i2 < bKingBiaoJuTimeNum; i2++ )
		{
            

			iRet = destBuf.writeInt32(  astKingBiaoJuCarryTime[i2] );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		



		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
        
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
		return iRet;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ( cutVer == 0 || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}
		

		

		

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

        

		iRet = srcBuf.readUInt8(ref bCarryTimeNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if ( 30 < bCarryTimeNum ) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}

        // As with the other array, a larger received count replaces the array with one of exactly
        // that length. A smaller count leaves stale entries beyond the count in place.
        if (astCarryTime.Length < bCarryTimeNum)
        {
            astCarryTime = new int[bCarryTimeNum];
        }
		for ( byte i1 = 0; i1 < bCarryTimeNum; i1++ )
		{
            

			iRet = srcBuf.readInt32( ref  astCarryTime[i1] );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

        

		// The second count is read from wherever the first group ended, so a wrong bCarryTimeNum
		// shifts every later field.
		iRet = srcBuf.readUInt8(ref bKingBiaoJuTimeNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if ( 3 < bKingBiaoJuTimeNum ) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}

        // The same grow-only rule applies to the second array, limited by the earlier check to at
        // most 3 entries.
        if (astKingBiaoJuCarryTime.Length < bKingBiaoJuTimeNum)
        {
            astKingBiaoJuCarryTime = new int[bKingBiaoJuTimeNum];
        }
		for ( byte i2 = 0; i2 < bKingBiaoJuTimeNum; i2++ )
		{
            

			iRet = srcBuf.readInt32( ref  astKingBiaoJuCarryTime[i2] );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		

		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ( buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
        
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        
		return iRet;
	}
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ( cutVer == 0 || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}

		

		

		if ( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

        

		iRet = srcBuf.readUInt8(ref bCarryTimeNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		
        // load reads all 30 slots of astCarryTime whatever bCarryTimeNum says. In this fixed
        // layout the second count always sits after one count byte and 30 values, unlike unpack,
        // where its position depends on the first count.
        if (astCarryTime.Length < 30)
        {
            astCarryTime = new int[30];
        }

		for ( byte i1 = 0; i1 < 30; i1++ )
		{
            

			iRet = srcBuf.readInt32( ref  astCarryTime[i1] );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

        

		// Read at a fixed position in load, just after the 30 slots of astCarryTime.
		iRet = srcBuf.readUInt8(ref bKingBiaoJuTimeNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		
        if (astKingBiaoJuCarryTime.Length < 3)
        {
            astKingBiaoJuCarryTime = new int[3];
        }

		// All three slots are read regardless of bKingBiaoJuTimeNum, matching the fixed layout
		// used for the first array.
		for ( byte i2 = 0; i2 < 3; i2++ )
		{
            

			iRet = srcBuf.readInt32( ref  astKingBiaoJuCarryTime[i2] );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		

		return iRet;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "bCarryTimeNum" + "]", "0x{0:x2}", bCarryTimeNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// A first count above 30 stops visualization before any element is printed, so the output
		// holds only the count line.
		if ( 30 < bCarryTimeNum ) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}

		iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[" + "astCarryTime" + "]", bCarryTimeNum );
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}		

		for ( byte i1 = 0; i1 < bCarryTimeNum; i1++)
        {
			iRet = destBuf.sprintf("{0:d} ", astCarryTime[i1] );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		// The separator closes the line of astCarryTime values before the second group begins.
		iRet = destBuf.sprintf("{0}", separator );
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "bKingBiaoJuTimeNum" + "]", "0x{0:x2}", bKingBiaoJuTimeNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if ( 3 < bKingBiaoJuTimeNum ) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}

		// The second group is printed in the same style: a hex count, then the counted values in
		// decimal.
		iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[" + "astKingBiaoJuCarryTime" + "]", bKingBiaoJuTimeNum );
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}		

		for ( byte i2 = 0; i2 < bKingBiaoJuTimeNum; i2++)
        {
			iRet = destBuf.sprintf("{0:d} ", astKingBiaoJuCarryTime[i2] );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		// The final separator ends the line of astKingBiaoJuCarryTime values.
		iRet = destBuf.sprintf("{0}", separator );
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if (0 == buffer.GetLength(0) || size> buffer.GetLength(0) )
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    /// <summary>
    /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading and leaves sizeInfo unchanged.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;        
    }     
}

};
