/*
 * Serializes a request made of bCountryID, a count bKingBiaoJuTimeNum and up to three 32-bit
 * values in astKingBiaoJuCarryTime. Byte-array overloads check and wrap the buffer, and the
 * TdrWriteBuf/TdrReadBuf overloads clamp cutVer and then handle the fields in declaration order.
 * pack and unpack treat the array as variable length and move only as many elements as the count
 * says. load always reads three elements, whatever the count. pack, unpack and visualize reject a
 * count above the capacity of 3, and visualize prints only the counted elements.
 */
namespace net
{
public class CSReqSetKingBiaoJuTime : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public CSReqSetKingBiaoJuTime()
    {
        // The array starts at its full capacity of 3. pack's length check therefore passes for
        // every count it accepts, unless the field is later replaced with a shorter array.
        astKingBiaoJuCarryTime = new int[3];
    }
    public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public byte bCountryID;
	/// <summary>
	/// Number of meaningful entries in astKingBiaoJuCarryTime. The valid range 0 to 3 is enforced
	/// by pack, unpack and visualize.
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

        

		iRet = destBuf.writeUInt8(bCountryID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

        

		// The count is written first and validated afterwards. A count above 3 returns
		// TDR_ERR_REFER_SURPASS_COUNT, and an array shorter than the count returns
		// TDR_ERR_VAR_ARRAY_CONFLICT, so the element loop never indexes past the array.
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

		// Only the first bKingBiaoJuTimeNum entries are written, each as a 32-bit integer. For
		// example, a count of 2 with the array {10, 20, 30} writes 10 and 20 and ignores 30.
		for ( byte i1 = 0; i1 < bKingBiaoJuTimeNum; i1++ )
		{
            

			iRet = destBuf.writeInt32(  astKingBiaoJuCarryTime[i1] );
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

        

		iRet = srcBuf.readUInt8(ref bCountryID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

        

		iRet = srcBuf.readUInt8(ref bKingBiaoJuTimeNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// The count byte has already been consumed and stored in bKingBiaoJuTimeNum when this
		// check fails, so the field holds the out-of-range value. No element is read.
		if ( 3 < bKingBiaoJuTimeNum ) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}

        // A received count larger than the current array replaces the array with one of exactly
        // that length. A smaller count reuses the existing array, so the entries past the count
        // keep their earlier values.
        if (astKingBiaoJuCarryTime.Length < bKingBiaoJuTimeNum)
        {
            astKingBiaoJuCarryTime = new int[bKingBiaoJuTimeNum];
        }
		for ( byte i1 = 0; i1 < bKingBiaoJuTimeNum; i1++ )
		{
            

			iRet = srcBuf.readInt32( ref  astKingBiaoJuCarryTime[i1] );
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
		// As in the other load methods, disableEndian is called on the reader before the first
		// field is read.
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

        

		iRet = srcBuf.readUInt8(ref bCountryID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

        

		iRet = srcBuf.readUInt8(ref bKingBiaoJuTimeNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		
        // Unlike unpack, load ignores bKingBiaoJuTimeNum for the element loop and always reads
        // three 32-bit values. The source must therefore hold all three slots even when fewer are
        // counted. The array is reallocated to length 3 only if it is shorter.
        if (astKingBiaoJuCarryTime.Length < 3)
        {
            astKingBiaoJuCarryTime = new int[3];
        }

		for ( byte i1 = 0; i1 < 3; i1++ )
		{
            

			iRet = srcBuf.readInt32( ref  astKingBiaoJuCarryTime[i1] );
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

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "bCountryID" + "]", "0x{0:x2}", bCountryID);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "bKingBiaoJuTimeNum" + "]", "0x{0:x2}", bKingBiaoJuTimeNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		// A count above 3 stops with TDR_ERR_REFER_SURPASS_COUNT after the two byte fields have
		// already been printed into destBuf.
		if ( 3 < bKingBiaoJuTimeNum ) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;	
		}

		iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[" + "astKingBiaoJuCarryTime" + "]", bKingBiaoJuTimeNum );
		if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}		

		// Counted values are printed in decimal, each followed by a space, and then the separator
		// is appended. For example, a count of 2 with {10, 20, 30} adds 10, a space, 20, a space,
		// and then the separator.
		for ( byte i1 = 0; i1 < bKingBiaoJuTimeNum; i1++)
        {
			iRet = destBuf.sprintf("{0:d} ", astKingBiaoJuCarryTime[i1] );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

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
