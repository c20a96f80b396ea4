
/*
 * Reads a record of three signed 32-bit integers (ID, PageID, SortID) from a TDR read buffer. The
 * byte-array load checks the buffer, wraps it in a TdrReadBuf, runs the buffer load and returns
 * the consumed byte count through usedSize. The buffer load clamps the cut version and reads the
 * three fields in order, returning the first error it meets.
 */
namespace pelnelix
{
	using tsf4g_tdr_csharp = net;
	public class PageLocConf : tsf4g_tdr_csharp.tsf4g_csharp_interface 
	{
		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;
		
		 public int ID;
		 public int PageID;
		 public int SortID;

		
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
        }

		 /// <summary>
		 /// A size larger than the buffer returns TDR_ERR_INVALID_BUFFER_PARAMETER instead of
		 /// reading past the array.
		 /// </summary>
		 public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		 {
		 	if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
        }

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf  srcBuf, uint cutVer)
		{
		    srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer 0 or any value above CURRVERSION is treated as CURRVERSION, which is 1 here.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
			  cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
			  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref ID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref PageID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref SortID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			return iRet;
		}
	};
}
