/*
 * Holds one row of experience rewards keyed by a level value and fills it from a binary buffer.
 * The byte-array load validates the buffer, wraps it in a TdrReadBuf and delegates to the reader
 * overload. That overload reads level and then pigExpReward0 to pigExpReward4 as six consecutive
 * 32-bit signed integers.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
	 public class ClientStealPigExpReward : tsf4g_csharp_interface
	{

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		//封神任务等级
		public int  level;

		//PigExpReward1
		public int  pigExpReward0;

		//PigExpReward2
		public int  pigExpReward1;

		//PigExpReward3
		public int  pigExpReward2;

		//PigExpReward4
		public int  pigExpReward3;

		//PigExpReward5
		public int  pigExpReward4;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			// usedSize is copied from the reader even when the inner load returns an error, so a
			// caller gets the reader's count on failure too.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			iRet = srcBuf.readInt32( ref level);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			// The field suffixes run one below the column labels in the comments: pigExpReward0
			// holds PigExpReward1 and pigExpReward4 holds PigExpReward5.
			iRet = srcBuf.readInt32( ref pigExpReward0);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			// A failed read returns at once. Fields read before it keep their new values and the
			// rest keep whatever they held.
			iRet = srcBuf.readInt32( ref pigExpReward1);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref pigExpReward2);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref pigExpReward3);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref pigExpReward4);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}
	}
}
