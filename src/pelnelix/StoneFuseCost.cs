/*
 * Holds one gem-fusion cost row and loads it from a binary buffer. The byte-array load validates
 * its arguments and wraps them in a TdrReadBuf. The reader overload then reads a one-byte
 * StoneLevel, a one-byte MoneyType and an int32 MoneyCount in that order, returning the first read
 * error.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
	 public class StoneFuseCost : tsf4g_csharp_interface
	{

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		//宝石等级
		public byte  StoneLevel;

		//消耗货币类型
		public byte  MoneyType;

		//消耗货币数量
		public int  MoneyCount;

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
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			// cutVer is clamped before the too-small check, so 0 or anything over 1 becomes 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			iRet = srcBuf.readUInt8( ref StoneLevel);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt8( ref MoneyType);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			// MoneyCount is a signed int32, so it can hold values up to 2147483647 and negative
			// values as well.
			iRet = srcBuf.readInt32( ref MoneyCount);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}
	}
}
