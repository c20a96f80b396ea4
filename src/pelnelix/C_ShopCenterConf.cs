/*
 * Holds one shop listing and loads it from a binary buffer: category, a 30-byte sub-category
 * C-string, sort order, item, base price, a price range, a float coefficient and a purchase limit.
 * The constructor allocates SubCategoryID at LENGTH_SubCategoryID bytes. The reader overload reads
 * the nine fields in declaration order, re-allocating that buffer if it has become shorter, and
 * returns the first failing read's error. The byte-array load checks its arguments and wraps them
 * in a TdrReadBuf first.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
	 public class C_ShopCenterConf : tsf4g_csharp_interface
	{
		public C_ShopCenterConf()
		{
			SubCategoryID = new byte[30];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public static readonly uint LENGTH_SubCategoryID = 30;

		//一级分类 装备，材料，每个一行
		public int  CategoryID;

		//二级分类 头盔，项链
		public byte[]  SubCategoryID;

		//排序id:5,武器:武器:1，布甲:2，皮甲:3，铠甲:4
		public int  SortID;

		//物品id
		public int  ItemID;

		//商城定价
		public int  BasePrice;

		//定价波动区间的下限值
		public int  LowestPrice;

		//定价波动区间的上限值
		public int  HighestPrice;

		//定价波动系数
		public float  FlowCoef;

		//限购数量
		public int  LimitNum;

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
			// usedSize is set from the reader whether or not the inner load succeeded.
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



			// If SubCategoryID was replaced by an array under 30 bytes, it is re-allocated at 30
			// so it matches the 30-byte limit given to readCString. The string sits between
			// CategoryID and SortID in the stream.
			int LengthSubCategoryID = 30;
			if (SubCategoryID.GetLength(0) < LengthSubCategoryID)
			{
				SubCategoryID = new byte[LENGTH_SubCategoryID];
			}
			iRet = srcBuf.readCString( ref SubCategoryID, LengthSubCategoryID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref SortID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref ItemID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref BasePrice);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref LowestPrice);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref HighestPrice);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			// FlowCoef is the only float in the row and is read between HighestPrice and LimitNum.
			iRet = srcBuf.readFloat( ref FlowCoef);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref LimitNum);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}
	}
}
