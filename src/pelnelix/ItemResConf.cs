/*
 * Defines an item base record that nests three parameter blocks, and each block holds an ID plus
 * five Int32 values. Everything is read from one TdrReadBuf. The array-based load on the outer
 * record builds the reader, and the reader-based load reads the leading fields, then calls each
 * parameter block's load with the same reader and then reads the trailing two bytes. Single-byte
 * and four-byte fields are interleaved, so the layout depends on using readUInt8, readUInt32 or
 * readInt32 exactly as the fields are typed. Any error stops loading at once and is returned to
 * the caller.
 */
using System;
using tsf4g_tdr_csharp;




namespace pelnelix
{
	//物品功能参数
	//定义元数据结构
	public class FuncParam :tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// FauncID is read first, followed by the five entries of value, giving 24 bytes per block.
		/// </summary>
		public Int32 FauncID;
		public Int32[] value;

		public FuncParam()
		{
			// The array length of 5 must match the loop bound in load, which writes value[0]
			// through value[4] in place.
			value = new Int32[5];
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

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// When called from the enclosing item load, cutVer has already been clamped to 1, and the
		/// reader continues from where the previous field ended.
		/// </summary>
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


			iRet = srcBuf.readInt32(ref FauncID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			// The values are read one at a time, and a failure at index 2 leaves indexes 0 and 1
			// updated and 3 and 4 unchanged.
			for (int i=0;i<5;i++)
			{
				iRet = srcBuf.readInt32(ref value[i]);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			

			return iRet;
		}

	}
	//物品基础配置
	//定义元数据结构
	public class GoodsBaseInfo :tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public UInt32 ItemId;
		public Int32 ItemName;
		public Int32 ResAtlas;
		public Int32 ResKey;
		/// <summary>
		/// Type is a single byte, while SubType after it is an Int32, so the two are read with
		/// different widths.
		/// </summary>
		public byte Type;
		public Int32 SubType;
		public Int32 Channel;
		public byte Job;
		public byte Color;
		public byte MinLevel;
		public byte MaxLevel;
		public byte BindAttr;
		public Int32 MaxStack;
		public byte BatchUse;
		public byte ComposeFlag;
		public byte FastUse;
		public byte ValidTimeType;
		/// <summary>
		/// ValidTimeValue is the only unsigned four-byte field after the ID and is read with
		/// readUInt32 between two single-byte fields.
		/// </summary>
		public UInt32 ValidTimeValue;
		public byte ValidTimeStack;
		public Int32 Describe;
		public Int32 OfficeLimit;
		public Int32 UseType;
		public Int32 UseLimitType;
		public Int32 CoolDownType;
		public Int32 CoolDownTime;
		public Int32 Price;
		public byte MoneyType;
		/// <summary>
		/// The array length is fixed at 3 to match the load loop, and each element is a 24-byte
		/// parameter block.
		/// </summary>
		public FuncParam[] FuncParams;
		public byte ConsignmentType;
		public byte bIsImport;

		public GoodsBaseInfo()
		{
			// The blocks are created up front because load calls each block's load directly.
			// Replacing this array with a shorter one or with null entries would throw during
			// load.
			FuncParams = new FuncParam[3];
			for (int i=0;i<3;i++)
			{
				FuncParams[i] = new FuncParam();
			}
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			return iRet;
		}


		/// <summary>
		/// A null or empty array, or a size beyond its length, is refused with the invalid-buffer
		/// error before any field is read.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize ,uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			// usedSize is copied from the reader even when the inner load returned an error, and
			// on success a complete record accounts for 146 bytes.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Example: cutVer 0 and cutVer 9 both become 1, and that value of 1 is then passed on
			// to every parameter block.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			// The leading section is 72 bytes: 4-byte fields and single-byte fields in exactly
			// this order, ending with MoneyType.
			iRet = srcBuf.readUInt32(ref ItemId);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref ItemName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref ResAtlas);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref ResKey);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			// From here on, single-byte fields are interleaved with Int32 fields, so each read
			// call must keep the width of its field. Swapping readUInt8 for readInt32 would
			// misalign every field after it.
			iRet = srcBuf.readUInt8(ref Type);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref SubType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref Channel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref Job);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref Color);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			// MinLevel and MaxLevel are each one unsigned byte, so each holds 0 to 255, and
			// nothing here checks their order.
			iRet = srcBuf.readUInt8(ref MinLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref MaxLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref BindAttr);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref MaxStack);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref BatchUse);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref ComposeFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref FastUse);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref ValidTimeType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt32(ref ValidTimeValue);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref ValidTimeStack);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref Describe);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref OfficeLimit);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref UseType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref UseLimitType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref CoolDownType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref CoolDownTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref Price);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref MoneyType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			// The three blocks are read with the shared reader and use 72 bytes together. The
			// first block that fails stops the load before the trailing byte fields are read.
			for (int i=0;i<3;i++)
			{
				iRet = FuncParams[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			
			// The last two fields are single bytes read after all three parameter blocks.
			iRet = srcBuf.readUInt8(ref ConsignmentType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref bIsImport);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			

			return iRet;
		}

	}
};
