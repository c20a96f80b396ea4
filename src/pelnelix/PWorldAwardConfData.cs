
/*
 * Reads an award record from a TDR read buffer: an ID, six nested PWorldAwardItemNode entries,
 * then money, experience and display fields. The constructor creates all six nodes so load can
 * call each node's load without allocating. The buffer load reads AwardID, loads the nodes in
 * order on the same reader, then reads the trailing fields, stopping at the first non-success
 * result.
 */
namespace pelnelix
{
	using tsf4g_tdr_csharp = net;
	public class PWorldAwardConfData : tsf4g_tdr_csharp.tsf4g_csharp_interface 
	{
		/// <summary>
		/// The array length 6 matches the loop bound in load; every slot must be non-null before
		/// load runs.
		/// </summary>
		public PWorldAwardConfData ()
		{
			AwardItem = new PWorldAwardItemNode[6];
			for (int i = 0; i < 6; ++i)
			{
				AwardItem[i] = new PWorldAwardItemNode();
			}
		}
	
		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;
		
		 public int AwardID;
		 public PWorldAwardItemNode[] AwardItem;
		 public int AwardItemShowID;
		 public int AwardMoneyID;
		 public int AwardMoneyShowText;
		 public int AwardExpType;
		 /// <summary>
		 /// AwardExpValue is the one 64-bit field and is read with readInt64, so it takes 8 bytes
		 /// where its neighbours take 4.
		 /// </summary>
		 public long AwardExpValue;
		 public int AwardExpShowText;
		
		
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
        }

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

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
			  cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
			  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref AwardID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			// Each node is loaded from the shared reader with the clamped cutVer, so the bytes for
			// AwardItemShowID start only after all six nodes are consumed.
			for (int i = 0; i < 6; i++)
			 {
			 iRet = AwardItem[i].load(ref srcBuf, cutVer);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
			 return iRet;
			 }
			 }
			 iRet = srcBuf.readInt32(ref AwardItemShowID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref AwardMoneyID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref AwardMoneyShowText);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref AwardExpType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt64(ref AwardExpValue);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref AwardExpShowText);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			return iRet;
		}
	};
}
