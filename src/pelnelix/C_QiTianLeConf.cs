
/*
 * Reads one record from a TDR read buffer into public fields. The record holds integer and byte
 * settings, four fixed-width C strings, reward integers, a reward-info string and a reward point.
 * The byte-array load checks its arguments, wraps them in a TdrReadBuf, runs the buffer load and
 * reports how many bytes the reader consumed. The buffer load reads every field in a fixed order
 * and stops at the first failed read. The constructor preallocates each string array to its
 * LENGTH_ size so readCString can fill it in place.
 */
namespace pelnelix
{
	using tsf4g_tdr_csharp = net;
	public class C_QiTianLeConf : tsf4g_tdr_csharp.tsf4g_csharp_interface 
	{
		/// <summary>
		/// Each byte array is sized from its LENGTH_ constant, so a fresh object already holds
		/// arrays as long as the lengths load passes to readCString.
		/// </summary>
		public C_QiTianLeConf ()
		{
			Param1 = new byte[(long)(LENGTH_Param1)];
			Param2 = new byte[(long)(LENGTH_Param2)];
			ActivityName = new byte[(long)(LENGTH_ActivityName)];
			ActivityTip = new byte[(long)(LENGTH_ActivityTip)];
			RewardInfo = new byte[(long)(LENGTH_RewardInfo)];
		}
	
		 /// <summary>
		 /// BASEVERSION and CURRVERSION bound the cut version that load accepts; both are 1 here.
		 /// </summary>
		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;
		 /// <summary>
		 /// These lengths must match the fixed sizes used in load (128, 128, 256, 1024, 1024);
		 /// changing one without the other makes the array and the read length disagree.
		 /// </summary>
		 public static readonly uint LENGTH_Param1 = 128;
		 public static readonly uint LENGTH_Param2 = 128;
		 public static readonly uint LENGTH_ActivityName = 256;
		 public static readonly uint LENGTH_ActivityTip = 1024;
		 public static readonly uint LENGTH_RewardInfo = 1024;
		
		 public int ID;
		 public byte OpenDay;
		 public byte ActivityType;
		 public int TargetAmount;
		 public byte[] Param1;
		 public byte[] Param2;
		 public byte[] ActivityName;
		 public byte[] ActivityTip;
		 public int RewardID;
		 public int RewardNum;
		 public int RewardBindType;
		 public byte[] RewardInfo;
		 public int RewardPoint;

		
		/// <summary>
		/// construct does no work and returns TDR_NO_ERROR; the fields keep the values they already
		/// hold.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
        }

		 /// <summary>
		 /// A null buffer, an empty buffer, or a size larger than the buffer returns
		 /// TDR_ERR_INVALID_BUFFER_PARAMETER before usedSize is written. Past that check, usedSize
		 /// is taken from the reader even when a field read fails, so it shows how far the load
		 /// got.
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

			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION. For example, 0 becomes 1 and
			// 7 becomes 1, so with both constants at 1 every call continues with cutVer 1.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
			  cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
			  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The reads follow the record's byte layout exactly, so reordering, adding or removing
			// one shifts every field after it.
			iRet = srcBuf.readInt32(ref ID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readUInt8(ref OpenDay);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readUInt8(ref ActivityType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref TargetAmount);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			// If Param1 was replaced by an array shorter than the 128 bytes about to be read, it
			// is reallocated at LENGTH_Param1 before the read. A longer array is kept as it is.
			int iCStrLen = 128;

			if (Param1.GetLength(0) < iCStrLen)
			{
				Param1 = new byte[(long)(LENGTH_Param1)];
			}

			iRet = srcBuf.readCString(ref Param1, iCStrLen);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			int iCStrLen_1 = 128;

			if (Param2.GetLength(0) < iCStrLen_1)
			{
				Param2 = new byte[(long)(LENGTH_Param2)];
			}

			iRet = srcBuf.readCString(ref Param2, iCStrLen_1);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			int iCStrLen_2 = 256;

			if (ActivityName.GetLength(0) < iCStrLen_2)
			{
				ActivityName = new byte[(long)(LENGTH_ActivityName)];
			}

			iRet = srcBuf.readCString(ref ActivityName, iCStrLen_2);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			// ActivityTip uses the same guard with 1024, the largest string slot in the record,
			// equal to LENGTH_ActivityTip.
			int iCStrLen_3 = 1024;

			if (ActivityTip.GetLength(0) < iCStrLen_3)
			{
				ActivityTip = new byte[(long)(LENGTH_ActivityTip)];
			}

			iRet = srcBuf.readCString(ref ActivityTip, iCStrLen_3);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref RewardID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref RewardNum);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref RewardBindType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			// RewardInfo is checked against 1024 and read the same way, between RewardBindType and
			// the final RewardPoint.
			int iCStrLen_4 = 1024;

			if (RewardInfo.GetLength(0) < iCStrLen_4)
			{
				RewardInfo = new byte[(long)(LENGTH_RewardInfo)];
			}

			iRet = srcBuf.readCString(ref RewardInfo, iCStrLen_4);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref RewardPoint);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			return iRet;
		}
	};
}
