/*
 * Holds a counted list of up to 50 history records and converts it to and from TDR byte buffers or
 * a text dump. pack and unpack write or read a 16-bit count, nCnt, followed by exactly nCnt
 * records, each handled by the record's own method. load reads the count and then always reads 50
 * records. The byte[] overloads validate the buffer and delegate to the buffer-object overloads,
 * and every method stops at the first error returned to it.
 */
namespace net
{
public class CSResGetSgzKingHist : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public CSResGetSgzKingHist()
	{
		// The array starts with 50 non-null records, so pack, load and visualize can index up to
		// 50 entries without allocating.
		astRecList = new ClientSgzKingHistRec[50];
		for(int i=0; i<50; ++i)
		{
		    astRecList[i] = new ClientSgzKingHistRec();
		}
	}

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;

		return terr;
	}
	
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

		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		
		// The count is written before it is checked, so when nCnt is 60 the method returns
		// TDR_ERR_REFER_SURPASS_COUNT with those two bytes already in destBuf.
		terr = destBuf.writeUInt16(nCnt);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		if(nCnt > 50)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Unlike unpack, pack does not grow a short array: if astRecList has been replaced by one
		// with fewer than nCnt entries, pack fails with TDR_ERR_VAR_ARRAY_CONFLICT.
		if(astRecList.Length < nCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		// Only the first nCnt records are written and the entries past nCnt are ignored, so an
		// nCnt of 0 writes just the count.
		for (int i = 0; i < nCnt; ++i)
		{
			terr = astRecList[i].pack(ref destBuf, cutVer);
		
			if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
  			{
    			return terr;
  			}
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
		
		
		terr = srcBuf.readUInt16(ref nCnt);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}

		// A count above 50 is rejected before any record is read, which also caps the array growth
		// below at 50 entries.
		if(nCnt > 50)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// The existing array is reused when it holds at least nCnt entries, so records from index
		// nCnt upward keep whatever they held before. Only a shorter array is replaced, by one
		// holding exactly nCnt fresh records.
		if(astRecList.Length < nCnt)
		{
			astRecList = new ClientSgzKingHistRec[nCnt];
			for(int i=0; i<nCnt; ++i)
		    {
		        astRecList[i] = new ClientSgzKingHistRec();
		    }
		}
		for (int i = 0; i < nCnt; ++i)
		{
			terr = astRecList[i].unpack(ref srcBuf, cutVer);
		
			if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
  			{
    			return terr;
  			}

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

		
		terr = srcBuf.readUInt16(ref nCnt);
		if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}

		
		// load does not use nCnt to size anything: it reads all 50 records and grows the array to
		// 50 if it is shorter, so the input must hold 50 records whatever the count says.
		if(astRecList.Length < 50)
		{
			astRecList = new ClientSgzKingHistRec[50];
			for(int i=0; i<50; ++i)
		    {
		        astRecList[i] = new ClientSgzKingHistRec();
		    }
		}
		for (int i = 0; i < 50; ++i)
		{
			terr = astRecList[i].load(ref srcBuf, cutVer);
		
			if (terr !=  TdrError.ErrorType.TDR_NO_ERROR)
  			{
    			return terr;
  			}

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

		
		terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[nCnt]","{0:d}", nCnt);
		if(terr != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terr;
		}
		// The count is printed first and then a value above 50 is refused. Among the first nCnt
		// entries, null ones are skipped and each other entry prints under an indexed header one
		// level deeper, unless indent is negative.
		if(nCnt > 50)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
 	  	for (int i = 0; i < nCnt; ++i)
  		{
			if(null != astRecList[i])
			{
  			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRecList]", i, true);
			if(terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			
			if (0 > indent )
			{
				terr = astRecList[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				terr = astRecList[i].visualize(ref destBuf, indent+1, separator);
			}
			if(terr != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return terr;
			}
			}
		}
		return terr;
	}
	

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
	
	/// <summary>
	/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call and never sets sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	/// <summary>
	/// nCnt is the number of live entries in astRecList for pack, unpack and visualize; load reads
	/// it but does not use it to limit the records it reads.
	/// </summary>
	public ushort nCnt;
	public ClientSgzKingHistRec[]/*[nCnt]*/ astRecList;

}
}
