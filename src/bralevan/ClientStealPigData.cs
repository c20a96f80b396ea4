/*
 * Holds four numeric fields for one pig entry (an unsigned type, an unsigned picture number, a
 * signed reward and a signed resource value) and fills them from a binary buffer. The byte-array
 * load checks the buffer, wraps it in a TdrReadBuf and hands off to the reader overload. That
 * overload reads pigType, pigNpcNo, goldReward and prefabPath in that order and stops at the first
 * read that fails.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
	 public class ClientStealPigData : tsf4g_csharp_interface
	{

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		//猪类型
		public uint  pigType;

		//猪的头像
		public uint  pigNpcNo;

		//打死猪奖励银两，动态配置
		public int  goldReward;

		//猪资源路径
		public int  prefabPath;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, before any reading, and
		/// in that case usedSize keeps the value the caller passed in.
		/// </summary>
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


			// A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION, so 0 and 7 both
			// become 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			iRet = srcBuf.readUInt32( ref pigType);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt32( ref pigNpcNo);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref goldReward);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref prefabPath);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}
	}
}
