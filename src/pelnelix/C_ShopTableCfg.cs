/*
 * Holds one shop tab row and loads it from a binary buffer. The reader overload reads, in order,
 * int32 CategoryID and Name, a one-byte Special, int32 ParentCategoryID, a one-byte ShopID and an
 * int32 Tip, so one-byte and four-byte fields are interleaved. The byte-array load checks the
 * buffer and size and wraps them in a TdrReadBuf before delegating.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
	 public class C_ShopTableCfg : tsf4g_csharp_interface
	{

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		//类型id
		public int  CategoryID;

		//文本ID
		public int  Name;

		//是否是特殊的子类型
		public byte  Special;

		//父类型id
		public int  ParentCategoryID;

		//商店界面本地配置
		public byte  ShopID;

		//1级页签的张贴信息
		public int  Tip;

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


			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			iRet = srcBuf.readInt32( ref CategoryID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			// Name is an int32 here, not a string, and is read like the other integers.
			iRet = srcBuf.readInt32( ref Name);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			// Special and ShopID are the two unsigned byte fields. Their reads must stay between
			// the int32 reads around them, or every later field shifts.
			iRet = srcBuf.readUInt8( ref Special);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref ParentCategoryID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt8( ref ShopID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref Tip);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}
	}
}
