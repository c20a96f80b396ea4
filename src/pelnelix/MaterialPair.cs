
/*
 * Reads a material entry from a TDR read buffer: an unsigned config ID followed by five signed
 * 32-bit integers. PropMaterialMeta holds four of these entries and loads each one through the
 * buffer load on a reader it shares. The byte-array load wraps a raw buffer for standalone use and
 * reports how many bytes were consumed.
 */
namespace pelnelix
{
	using tsf4g_tdr_csharp = net;
	public class MaterialPair : tsf4g_tdr_csharp.tsf4g_csharp_interface 
	{
		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;
		
		 /// <summary>
		 /// CfgId is unsigned and read with readUInt32; the remaining five fields are signed and
		 /// read with readInt32.
		 /// </summary>
		 public uint CfgId;
		 public int Num;
		 public int Min;
		 public int Max;
		 public int Cost;
		 public int BaoJi;

		
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
        }

		 /// <summary>
		 /// Validation rejects a null or empty buffer and a size beyond the buffer's length. After
		 /// that, usedSize always reflects the reader, even on a failed field read.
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

			// cutVer 0 or above CURRVERSION is set to CURRVERSION; below BASEVERSION returns
			// TDR_ERR_CUTVER_TOO_SMALL.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
			  cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
			  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt32(ref CfgId);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref Num);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref Min);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref Max);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref Cost);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			// BaoJi is the sixth and last field, so a complete entry consumes six 4-byte reads.
			iRet = srcBuf.readInt32(ref BaoJi);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			return iRet;
		}
	};
}
