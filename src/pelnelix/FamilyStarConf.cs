/*
 * Defines two independent fixed-layout records made only of Int32 fields, and each loads itself
 * from a TdrReadBuf. For both, the array-based load rejects a bad buffer, wraps the valid part in
 * a reader and passes it to the reader-based load. It then copies out the reader's used size. The
 * reader-based load clamps cutVer to version 1 and reads every field in declaration order. It
 * returns as soon as any read fails. The two classes share no state, and one can be loaded without
 * the other.
 */
using System;
using tsf4g_tdr_csharp;




namespace pelnelix
{
	//家族精粹消耗配置
	//定义元数据结构
	public class FamilyStarRateConf :tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// The eight Int32 fields make a 32-byte record, and their declaration order is also the
		/// read order in load.
		/// </summary>
		public Int32 CurrStar;
		public Int32 CostHelpValue;
		public Int32 CostMoneyType;
		public Int32 MoneyNum;
		/// <summary>
		/// The three rate fields are read as plain Int32 values and are not checked against each
		/// other or against any range.
		/// </summary>
		public Int32 SuccRate;
		public Int32 StayRate;
		public Int32 DropRate;
		public Int32 Type;

		public FamilyStarRateConf()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			return iRet;
		}


		/// <summary>
		/// The buffer check covers null, zero length and a size past the array end, and returns
		/// before any field changes.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize ,uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			// The used size is taken after the inner load whether it succeeded or not.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Example: a requested cutVer of 2 is lowered to 1, and a cutVer of 0 is raised to 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			// The first failing read returns its error, so fields before it hold new values and
			// fields after it hold old ones.
			iRet = srcBuf.readInt32(ref CurrStar);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref CostHelpValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref CostMoneyType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref MoneyNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref SuccRate);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref StayRate);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref DropRate);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref Type);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			

			return iRet;
		}

	}
	//家族精粹限制
	//定义元数据结构
	public class FamilyStarLImitConf :tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// The five Int32 fields make a 20-byte record, read in this order.
		/// </summary>
		public Int32 MaxOfferHelpTimes;
		public Int32 MaxBeHelpedTimes;
		/// <summary>
		/// The maximum and minimum values are loaded as they appear in the data, and nothing here
		/// checks that the maximum is not below the minimum.
		/// </summary>
		public Int32 MaxHelpValue;
		public Int32 MinHelpValue;
		public Int32 QinMiDu;

		public FamilyStarLImitConf()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			return iRet;
		}


		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize ,uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			// usedSize is written even after a failed inner load.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Any cutVer of 0 or above CURRVERSION is replaced by CURRVERSION before the
			// base-version check.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readInt32(ref MaxOfferHelpTimes);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref MaxBeHelpedTimes);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref MaxHelpValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref MinHelpValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref QinMiDu);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			

			return iRet;
		}

	}
};
