/*
 * Deserializes fixed-layout binary records into objects with public fields, one class per record
 * layout. Every class follows the same pattern. The byte[] overload of load checks the buffer,
 * wraps it in a TdrReadBuf, hands off to the TdrReadBuf overload, and reports the bytes consumed
 * through usedSize. The TdrReadBuf overload clamps the requested version, then reads fields in
 * declaration order and stops at the first failed read. EquipAddStarRateConf is the only record
 * that nests others: it reads five AddStarMaterial entries back to back from the same reader.
 */
using tsf4g_tdr_csharp;




namespace bralevan
{
	using tsf4g_tdr_csharp = net;
	/// <summary>
	/// The record is 74 bytes long, counting one byte per readUInt8 and four per 32-bit read. It
	/// holds three bytes, then sixteen uint values in four arrays of four, then three more bytes,
	/// then a final uint.
	/// </summary>
	public class EquipComposeRate : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public byte	Color;
		public byte	NumUpper;
		public byte	NumLower;
		/// <summary>
		/// Blue, Yellow, Green and Purple are each read as exactly four uint values, in that order.
		/// load writes by index into the arrays the constructor made, so each array must keep at
		/// least four elements.
		/// </summary>
		public uint[]	Blue;
		public uint[]	Yellow;
		public uint[]	Green;
		public uint[]	Purple;
		public byte	EquipType;
		public byte	ShowColor;
		public byte	ShowQuality;
		/// <summary>
		/// ShowPercent is the only uint outside the arrays and takes the record's last four bytes.
		/// </summary>
		public uint	ShowPercent;
		/// <summary>
		/// Allocates the four arrays up front because load fills them in place and never allocates
		/// them.
		/// </summary>
		public EquipComposeRate()
		{
			Blue = new uint [4];
			Yellow = new uint [4];
			Green = new uint [4];
			Purple = new uint [4];
		}

		 /// <summary>
		 /// Both version bounds are 1, so the clamp in load turns every cutVer into 1.
		 /// </summary>
		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Sets nothing and always reports success. Field defaults and the constructor's arrays are
		/// the only initial state.
		/// </summary>
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		/// <summary>
		/// Entry point for a raw buffer. A null or empty array, or a size larger than the array, is
		/// rejected before any read, and usedSize is then left as the caller passed it. Otherwise
		/// usedSize is set even when reading fails, giving the bytes consumed up to the failure.
		/// </summary>
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called before any field is read so the reader is in the mode named by disableEndian
			// for this record. Nested loads call it again on the same reader.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 means the current version, and a cutVer above CURRVERSION is lowered
			// to it. For example, cutVer 0 or 7 becomes 1, and cutVer 1 stays 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			
			// Rejects versions older than the oldest layout this class reads. With both constants
			// at 1, the clamp above already leaves cutVer at 1, so this return is reached only if
			// BASEVERSION is raised.
			if (BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The do-while(false) runs once and lets each failed read break out to the single
			// return. Fields read before the failure keep their new values, and later fields keep
			// their old ones.
			do{
				ret = srcBuf.readUInt8(ref this.Color);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.NumUpper);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.NumLower);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				
				// A break inside this for loop leaves only the loop, so the check after it repeats
				// the test to leave the whole block. The same pairing follows each array loop
				// below.
				for (int i0 = 0; i0 < 4; i0++)
				{
					ret = srcBuf.readUInt32(ref this.Blue[i0]);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				
				for (int i0 = 0; i0 < 4; i0++)
				{
					ret = srcBuf.readUInt32(ref this.Yellow[i0]);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				
				for (int i0 = 0; i0 < 4; i0++)
				{
					ret = srcBuf.readUInt32(ref this.Green[i0]);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				
				for (int i0 = 0; i0 < 4; i0++)
				{
					ret = srcBuf.readUInt32(ref this.Purple[i0]);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.EquipType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.ShowColor);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.ShowQuality);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				// Last field. A record that ends early fails here with every earlier field already
				// filled.
				ret = srcBuf.readUInt32(ref this.ShowPercent);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			}while (false);

			return ret;
		}

	}
	
	/// <summary>
	/// Two-byte record read as EquipPreName then Num. It uses the same load pattern as
	/// EquipComposeRate but holds no arrays, so its constructor and construct do nothing.
	/// </summary>
	public class EquipComposePrefixNum : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public byte	EquipPreName;
		public byte	Num;
		public EquipComposePrefixNum()
		{
		}

		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		/// <summary>
		/// Same buffer guard and usedSize reporting as the other buffer overloads in this file.
		/// </summary>
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			do{
				ret = srcBuf.readUInt8(ref this.EquipPreName);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				// A buffer holding a single byte fails here with EquipPreName set and Num
				// unchanged.
				ret = srcBuf.readUInt8(ref this.Num);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			}while (false);

			return ret;
		}

	}
	
	/// <summary>
	/// Eight-byte record of two signed 32-bit values, EquipId then PosId.
	/// </summary>
	public class EquipComposeSort : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public int	EquipId;
		public int	PosId;
		public EquipComposeSort()
		{
		}

		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Same version clamp as the other records; cutVer does not change which fields are
			// read here.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			do{
				ret = srcBuf.readInt32(ref this.EquipId);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.PosId);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			}while (false);

			return ret;
		}

	}
	
	/// <summary>
	/// Twelve-byte record of mixed widths: EquipLevelSec and Color as bytes, Rate as uint,
	/// MoneyType as byte, Price as uint, and EquipType as byte. The read order below is the wire
	/// order, so reordering fields or reads shifts every later value.
	/// </summary>
	public class EquipComposeRateAndPrice : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public byte	EquipLevelSec;
		public byte	Color;
		public uint	Rate;
		public byte	MoneyType;
		public uint	Price;
		public byte	EquipType;
		public EquipComposeRateAndPrice()
		{
		}

		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			do{
				ret = srcBuf.readUInt8(ref this.EquipLevelSec);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.Color);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				// Rate comes after two single-byte fields, so its four bytes start at offset 2 of
				// the record.
				ret = srcBuf.readUInt32(ref this.Rate);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.MoneyType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				// Price starts at offset 7: two bytes, plus four for Rate, plus one for MoneyType.
				ret = srcBuf.readUInt32(ref this.Price);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.EquipType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			}while (false);

			return ret;
		}

	}
	
	/// <summary>
	/// 37-byte record: four one-byte fields, then three material ID and count pairs as uint, then
	/// Rate, a one-byte MoneyType, and Price.
	/// </summary>
	public class HighEquipComposeData : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public byte	Color;
		public byte	EquipPreName;
		public byte	TargetColor;
		public byte	TargetPreName;
		public uint	Material_1_ID;
		public uint	Material_1_Num;
		public uint	Material_2_ID;
		public uint	Material_2_Num;
		public uint	Material_3_ID;
		public uint	Material_3_Num;
		public uint	Rate;
		public byte	MoneyType;
		public uint	Price;
		public HighEquipComposeData()
		{
		}

		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			do{
				ret = srcBuf.readUInt8(ref this.Color);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.EquipPreName);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.TargetColor);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.TargetPreName);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				// Each material pair is read ID first, then count, for slots 1, 2 and 3 in that
				// order.
				ret = srcBuf.readUInt32(ref this.Material_1_ID);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt32(ref this.Material_1_Num);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt32(ref this.Material_2_ID);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt32(ref this.Material_2_Num);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt32(ref this.Material_3_ID);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt32(ref this.Material_3_Num);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt32(ref this.Rate);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.MoneyType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt32(ref this.Price);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			}while (false);

			return ret;
		}

	}
	
	/// <summary>
	/// Two-byte record. MaxLevel comes before MinLevel on the wire, and load does not compare the
	/// two.
	/// </summary>
	public class EquipComposeLevelLimit : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public byte	MaxLevel;
		public byte	MinLevel;
		public EquipComposeLevelLimit()
		{
		}

		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			do{
				ret = srcBuf.readUInt8(ref this.MaxLevel);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				// A one-byte buffer fails here with MaxLevel set and MinLevel unchanged.
				ret = srcBuf.readUInt8(ref this.MinLevel);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			}while (false);

			return ret;
		}

	}
	
	/// <summary>
	/// 40-byte record of ten signed 32-bit fields with no arrays. It can be loaded on its own, and
	/// it is also read five times in a row as part of EquipAddStarRateConf.
	/// </summary>
	public class AddStarMaterial : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public int	ItemNo;
		public int	ItemCount;
		public int	StayRate;
		public int	SuccessRate;
		public int	DropStarRate;
		public int	Drop2StarRate;
		public int	Property;
		public int	CanUseBaoDi;
		public int	BaoDiMatID;
		public int	BaoDiMatNum;
		public AddStarMaterial()
		{
		}

		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// When called from EquipAddStarRateConf.load, this receives the parent's reader and its
		/// already clamped cutVer, and reads from wherever the parent left off.
		/// </summary>
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			do{
				ret = srcBuf.readInt32(ref this.ItemNo);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.ItemCount);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.StayRate);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.SuccessRate);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.DropStarRate);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.Drop2StarRate);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.Property);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.CanUseBaoDi);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.BaoDiMatID);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.BaoDiMatNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			}while (false);

			return ret;
		}

	}
	
	/// <summary>
	/// 215-byte record and the only one here holding nested records: CurrStar, Coefficient,
	/// MoneyType and Price, then five AddStarMaterial entries, then EquipType and BaseSuccessRate.
	/// The size is 1 + 4 + 1 + 4 + 5 × 40 + 1 + 4 = 215.
	/// </summary>
	public class EquipAddStarRateConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public byte	CurrStar;
		public int	Coefficient;
		public byte	MoneyType;
		public int	Price;
		/// <summary>
		/// Fixed at five entries. load reads exactly five and calls load on each element, so every
		/// slot must hold an instance.
		/// </summary>
		public AddStarMaterial[]	Material;
		public byte	EquipType;
		public int	BaseSuccessRate;
		public EquipAddStarRateConf()
		{
			// Creates all five elements here because load fills existing objects and never
			// allocates them.
			Material = new AddStarMaterial [5];
			for (int i0 = 0; i0 < 5; i0++) { Material[i0] = new AddStarMaterial(); }
		}

		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			do{
				ret = srcBuf.readUInt8(ref this.CurrStar);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.Coefficient);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.MoneyType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.Price);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				
				// Each element's load continues on the same reader, so the elements are laid out
				// back to back. A failure inside element 3 leaves elements 0 to 2 filled and stops
				// before EquipType is read.
				for (int i0 = 0; i0 < 5; i0++)
				{
					// Passing the clamped cutVer keeps each nested record on the same version as
					// its parent.
					ret = this.Material[i0].load(ref srcBuf, cutVer);
					if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					{
						break;
					}
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.EquipType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.BaseSuccessRate);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			}while (false);

			return ret;
		}

	}
	
	/// <summary>
	/// 36-byte record: an EquipType byte, LevelMin and LevelMax as int, a MoneyType byte, MoneyNum
	/// as int, EquipColor and EquipQuality bytes, then two material ID and count pairs as int.
	/// </summary>
	public class EquipDismantleCoefficient : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public byte	EquipType;
		public int	LevelMin;
		public int	LevelMax;
		public byte	MoneyType;
		public int	MoneyNum;
		public byte	EquipColor;
		public byte	EquipQuality;
		public int	PurpleMaterialID;
		public int	PurpleMaterialNum;
		public int	OrangeMaterialID;
		public int	OrangeMaterialNum;
		public EquipDismantleCoefficient()
		{
		}

		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			do{
				ret = srcBuf.readUInt8(ref this.EquipType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				// LevelMin is read before LevelMax, and both are stored as given without a range
				// check.
				ret = srcBuf.readInt32(ref this.LevelMin);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.LevelMax);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.MoneyType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.MoneyNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.EquipColor);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.EquipQuality);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.PurpleMaterialID);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.PurpleMaterialNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.OrangeMaterialID);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				// Last field. A successful load leaves the reader 36 bytes past where this record
				// began.
				ret = srcBuf.readInt32(ref this.OrangeMaterialNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			}while (false);

			return ret;
		}

	}
	
	/// <summary>
	/// Eight-byte record of two ints, MaterialID then BindSilverCost.
	/// </summary>
	public class EquipMingJiangCost : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public int	MaterialID;
		public int	BindSilverCost;
		public EquipMingJiangCost()
		{
		}

		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			do{
				ret = srcBuf.readInt32(ref this.MaterialID);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				// A buffer shorter than eight bytes fails here or at MaterialID, leaving later
				// fields unchanged.
				ret = srcBuf.readInt32(ref this.BindSilverCost);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			}while (false);

			return ret;
		}

	}
	
	/// <summary>
	/// 34-byte record: three bytes, six ints, SuccessRate as a single byte, MoneyNum as int, then
	/// MoneyType and LevelUp bytes.
	/// </summary>
	public class EquipUpgradeConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		public byte	EquipType;
		public byte	EquipColor;
		public byte	EquipPreName;
		public int	MinLevel;
		public int	MaxLevel;
		public int	MaterialID;
		public int	MaterialNum;
		public int	MaterialID1;
		public int	MaterialNum1;
		/// <summary>
		/// SuccessRate is one unsigned byte here, so its range is 0 to 255, unlike the int rate
		/// fields in AddStarMaterial.
		/// </summary>
		public byte	SuccessRate;
		public int	MoneyNum;
		public byte	MoneyType;
		public byte	LevelUp;
		public EquipUpgradeConf()
		{
		}

		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
			    cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			do{
				ret = srcBuf.readUInt8(ref this.EquipType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.EquipColor);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.EquipPreName);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.MinLevel);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.MaxLevel);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.MaterialID);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.MaterialNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.MaterialID1);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32(ref this.MaterialNum1);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.SuccessRate);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				// MoneyNum comes before MoneyType here, the reverse of their order in
				// EquipDismantleCoefficient, so each record must be read with its own class.
				ret = srcBuf.readInt32(ref this.MoneyNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref this.MoneyType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				// Last field. A successful load leaves the reader just past LevelUp, and the
				// buffer overload reports that position as usedSize.
				ret = srcBuf.readUInt8(ref this.LevelUp);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			}while (false);

			return ret;
		}

	}
}
