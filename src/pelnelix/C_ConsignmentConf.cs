/*
 * Holds one consignment row (sub-category, item, two unit prices, three float ratios and a
 * confirmation flag) and loads it from a binary buffer. The byte-array load checks its arguments,
 * builds a TdrReadBuf from the buffer and size, and passes it to the reader overload. That
 * overload reads the eight fields in declaration order: four int32 values, three floats, then one
 * int32. Any failing read ends the load with that error code.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
	 public class C_ConsignmentConf : tsf4g_csharp_interface
	{

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		//二级分类
		public int  SubCategoryID;

		//物品id
		public int  ItemID;

		//寄卖单价
		public int  PrePrice;

		//求购单价
		public int  AdHocPrice;

		//求购价浮动下限
		public float  MinRatio;

		//求购价浮动上限
		public float  MaxRatio;

		//求购价格浮动增量比例
		public float  FloatRatio;

		//是否弹出二次确认界面
		public int  buyConfirm;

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
			// disableEndian is called before the version check and before any read, so the same
			// setting covers every field read below.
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



			iRet = srcBuf.readInt32( ref SubCategoryID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref ItemID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref PrePrice);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref AdHocPrice);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			// MinRatio, MaxRatio and FloatRatio sit between AdHocPrice and buyConfirm in the
			// stream, and moving any of these reads would shift every field after it.
			iRet = srcBuf.readFloat( ref MinRatio);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readFloat( ref MaxRatio);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readFloat( ref FloatRatio);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref buyConfirm);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}
	}
}
