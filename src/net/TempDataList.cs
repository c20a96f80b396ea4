/*
 * Holds a counted list of TempSysUnion entries, with iDataCnt giving how many are in use, and
 * moves it to and from a TDR byte stream or text. pack and unpack handle the count first, check it
 * against 0..100, then delegate to each of the first iDataCnt entries with the clamped cutver.
 * load instead reads the count and then always loads 100 entries. visualize prints the count and
 * then each used, non-null entry. Versions run from 1 to 25, so cutver 0 or anything above 25
 * becomes 25.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;

namespace net
{
   public class TempDataList : IPackable , IUnpackable , tsf4g_csharp_interface 
   {
		/// <summary>
		/// Fills all 100 slots with new objects, because pack, unpack and load call methods on
		/// entries without null checks.
		/// </summary>
		public TempDataList()
		{
			  astTempData = new TempSysUnion[100];  	
			  for( int i = 0; i < 100; ++i )
			  {
				  astTempData[i] = new TempSysUnion();  
			  }
		}

	public Int32 iDataCnt;  /* [ 0 .. 100] */
	public TempSysUnion[] astTempData;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 25;

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize, uint cutver)
	{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType  iRet = pack(ref destBuf, cutver);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
	}

	/// <summary>
	/// The count is written before it is validated. A negative or over-100 iDataCnt therefore
	/// returns an error after the count has already gone to destBuf. The clamped cutver is then
	/// forwarded unchanged to every entry.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutver)
	{ 
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		
		if ((cutver == 0) || (cutver > CURRVERSION))
		{
			cutver = CURRVERSION;
		}

		if (cutver < BASEVERSION) 
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;       
		}

		iRet = destBuf.writeInt32(     iDataCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (iDataCnt < 0)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 
		}

		if (iDataCnt > 100)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
		}

		if (astTempData.Length < iDataCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		for (int i=0; i<iDataCnt; i++)
		{
			iRet = astTempData[i].pack(ref destBuf, cutver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize, uint cutver)
	{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutver); 
			usedSize = srcBuf.getUsedSize();
  
			return iRet;
	}
  
	/// <summary>
	/// Grows the array only when it is shorter than the count read, and a longer array is kept as
	/// is. For example, with a 100-slot array and a count of 3, slots 0 to 2 are read and slots 3
	/// to 99 keep their earlier contents.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutver)
	{ 
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
     
		if ((cutver == 0) || (cutver > CURRVERSION))
		{
			cutver = CURRVERSION;
		}

		if (cutver < BASEVERSION) 
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;       
		}


		iRet = srcBuf.readInt32(ref     iDataCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (iDataCnt < 0)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 
		}

		if (iDataCnt > 100)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
		}

		if (astTempData.Length < iDataCnt)
		{
			astTempData = new TempSysUnion[iDataCnt];  
			for( int i = 0; i < iDataCnt; ++i )
			{
				astTempData[i] = new TempSysUnion();  
			}
		}

		for (int i=0; i<iDataCnt; i++)
		{
			iRet = astTempData[i].unpack(ref srcBuf, cutver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}


	public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize, uint cutver)
	{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutver); 
			usedSize = srcBuf.getUsedSize();
  
			return iRet;
	}
  
	/// <summary>
	/// The number of entries read does not depend on iDataCnt: after the count, all 100 slots are
	/// loaded, so a count of 3 still consumes 100 entries from srcBuf. The count is not
	/// range-checked here, and the array is replaced only if it holds fewer than 100 slots.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutver)
	{ 
		srcBuf.disableEndian();

		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
     
		if ((cutver == 0) || (cutver > CURRVERSION))
		{
			cutver = CURRVERSION;
		}

		if (cutver < BASEVERSION) 
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;       
		}


		iRet = srcBuf.readInt32(ref     iDataCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}


		if (astTempData.Length < 100)
		{
			astTempData = new TempSysUnion[100];  
			for( int i = 0; i < 100; ++i )
			{
				astTempData[i] = new TempSysUnion();  
			}
		}
	
		for (int i=0; i<100; i++)
		{
			iRet = astTempData[i].load(ref srcBuf, cutver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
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

        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDataCnt]", "{0:d}", new object[]{iDataCnt});
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (iDataCnt < 0)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE; 
		}

		if (iDataCnt > 100)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
		}


		for (int i=0; i<iDataCnt; i++)
		{
			// Null slots are skipped without a header, so the printed list can be shorter than
			// iDataCnt.
			if (null != astTempData[i])
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTempData]", i,  true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}

				// A negative indent is passed on unchanged; otherwise each entry is printed one
				// level deeper than its header.
				if (indent < 0) 
				{
					iRet = astTempData[i].visualize(ref destBuf, indent, separator);
				} 
				else
				{
					iRet = astTempData[i].visualize(ref destBuf, indent+1, separator); 
				}
		
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{ 
					return  iRet;
				}
	  
			}
		}

		return iRet; 
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
	{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo); 
			return iRet;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving sizeInfo untouched.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

   }
}
