/*
 * Carries a legion ID, a city ID and two nested records, and converts them to and from TDR byte
 * buffers or a readable text dump. Each byte[] entry point checks the buffer, wraps it in a
 * TdrReadBuf or TdrWriteBuf and calls the overload of the same name. That overload clamps the
 * version and then handles the four fields in one fixed order: ullLegionID, iCityID,
 * stBuildingInfo, stBossData. pack and unpack must keep that order in step, and load reads the
 * same order after calling disableEndian on the reader. Every step returns the first non-success
 * error it meets and leaves the later fields untouched.
 */
namespace net
{
public class CSNotifySgzBuildingInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public CSNotifySgzBuildingInfo()
	{
		// pack, unpack, load and visualize call methods on both nested records directly, so both
		// records must exist before any of those methods runs.
		stBuildingInfo = new SgzBuildingInfo();
		stBossData = new CSSgzCityBossBrief();
	}
	
	/// <summary>
	/// Both versions are 1, so the clamp in pack, unpack and load turns every cutVer into 1: 0
	/// becomes 1, 7 becomes 1, and 1 stays 1.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		return terr;
	}
	
	/// <summary>
	/// buffer and usedSize are replaced with the write buffer's start and byte count only on
	/// success; on failure both keep the caller's values. A null or empty array, or a size larger
	/// than the array, is rejected before anything is written.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);


		TdrError.ErrorType terr = pack(ref destBuf, cutVer);

		if(terr == TdrError.ErrorType.TDR_NO_ERROR)
		{
     		buffer = destBuf.getBeginPtr();
   			usedSize = destBuf.getUsedSize();
		}
		
		return terr;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0, or one above CURRVERSION, means the current version; the check below then
		// rejects anything under BASEVERSION.
		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		// The wire order is an 8-byte legion ID, a 4-byte city ID, then each nested record's own
		// encoding. unpack and load read in this same order, so reordering fields here breaks both
		// of them.
		terr = destBuf.writeUInt64(ullLegionID);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		terr = destBuf.writeInt32(iCityID);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		terr = stBuildingInfo.pack(ref destBuf, cutVer);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
  		{
    		return terr;
  		}

		terr = stBossData.pack(ref destBuf, cutVer);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
  		{
    		return terr;
  		}

		
		return terr;
	}
	
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);
		// usedSize is set even when unpacking fails, so on failure it reports how far the reader
		// got before the error.
		usedSize = srcBuf.getUsedSize();

		return terr;
	}
	

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		terr = srcBuf.readUInt64(ref ullLegionID);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		
		terr = srcBuf.readInt32(ref iCityID);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}

		terr = stBuildingInfo.unpack(ref srcBuf, cutVer);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
  		{
    		return terr;
  		}
		terr = stBossData.unpack(ref srcBuf, cutVer);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
  		{
    		return terr;
  		}

		
		return terr;
	}
	
	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType terr = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return terr;
	}
	

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// disableEndian is called before any field is read, on the same reader that the nested
		// load calls below receive.
		srcBuf.disableEndian();
		
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
	
		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		
		terr = srcBuf.readUInt64(ref ullLegionID);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}

		
		terr = srcBuf.readInt32(ref iCityID);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}

		
		terr = stBuildingInfo.load(ref srcBuf, cutVer);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
  		{
    		return terr;
  		}

		
		terr = stBossData.load(ref srcBuf, cutVer);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
  		{
    		return terr;
  		}

		
		return terr;
	}
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType terr = visualize(ref destBuf, indent, separator);
		
		buffer = destBuf.getVisualBuf();
		
		return terr;
	}
	
  
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		
		terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullLegionID]","{0:d}", ullLegionID);
		if(terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}

		
		terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCityID]","{0:d}", iCityID);
		if(terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
 
		
		// Each nested record gets a header line and then prints one indent level deeper; a
		// negative indent is passed down unchanged instead of being incremented.
		terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBuildingInfo]", true);
		if(terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;;
		}
			
		if (0 > indent )
		{
			terr = stBuildingInfo.visualize(ref destBuf, indent, separator);
		}
		else
		{
			terr = stBuildingInfo.visualize(ref destBuf, indent+1, separator);
		}
		if(terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}

		
		terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBossData]", true);
		if(terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;;
		}
			
		if (0 > indent )
		{
			terr = stBossData.visualize(ref destBuf, indent, separator);
		}
		else
		{
			terr = stBossData.visualize(ref destBuf, indent+1, separator);
		}
		if(terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}

		return terr;
	}
	

	/// <summary>
	/// The overload this calls returns TDR_ERR_HAVE_NOT_SET_SIZEINFO every time, so even a valid
	/// buffer yields that error and sizeInfo is left as it was.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
		TdrError.ErrorType terr = getSizeInfo(srcBuf, ref sizeInfo);
	
		return terr;
	}
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

    public ulong ullLegionID;
	public int iCityID;
	public SgzBuildingInfo stBuildingInfo;
	public CSSgzCityBossBrief stBossData;

}
}
