
/*
 * Reads a record from a TDR read buffer. The record holds an unsigned ID, three integer text and
 * award IDs, five integers into KillMonsterInfo and three FamilyPworldBossConf entries. The
 * constructor allocates the fixed-size arrays and every boss element, because load writes into
 * them in place and never allocates them. The buffer load reads the scalars, then the five
 * integers, then calls each boss's own load on the same reader. Any failing read or nested load
 * ends the whole load with that error.
 */
namespace pelnelix
{
	using tsf4g_tdr_csharp = net;
	public class FamilyPWorldConfData : tsf4g_tdr_csharp.tsf4g_csharp_interface 
	{
		/// <summary>
		/// Array sizes 5 and 3 must match the loop bounds in load. A null element in BossInfo would
		/// make the nested load throw.
		/// </summary>
		public FamilyPWorldConfData ()
		{
			KillMonsterInfo = new int[5];
			BossInfo = new FamilyPworldBossConf[3];
			for (int i = 0; i < 3; ++i)
			{
				BossInfo[i] = new FamilyPworldBossConf();
			}
		}
	
		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;
		
		 public uint PWorldID;
		 public int DesciptTextID;
		 public int EntryTextID;
		 public int OpenAwardID;
		 public int[] KillMonsterInfo;
		 public FamilyPworldBossConf[] BossInfo;
		
		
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

			iRet = srcBuf.readUInt32(ref PWorldID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref DesciptTextID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref EntryTextID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref OpenAwardID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}
			// KillMonsterInfo is read as exactly five consecutive 32-bit integers, whatever its
			// array length.
			for (int i = 0; i < 5; i++)
			 {
				iRet = srcBuf.readInt32(ref KillMonsterInfo[i]);
				if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
			 }
			// Each boss load receives the already clamped cutVer and the shared reader, so its
			// three integers follow directly after the previous bytes.
			for (int i = 0; i < 3; i++)
			 {
			 iRet = BossInfo[i].load(ref srcBuf, cutVer);
			 if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			 {
			 return iRet;
			 }
			 }
			return iRet;
		}
	};
}
