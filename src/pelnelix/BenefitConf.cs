/*
 * Defines fixed-layout records that read themselves from a TDR read buffer: tab names and
 * priorities, festival time windows, benefit items and awards, award variants keyed by sign-in
 * round and day, online time, role level, family level, world seal level or seal level, and a
 * time-limited survey entry with a string field. Every type has a byte-array load that wraps the
 * array in a TdrReadBuf and hands it to the buffer load. The buffer load clamps the requested
 * version and then reads each field in declaration order. Composite records pass the same buffer
 * and version to their children, so nested bytes sit inline at the current read position. A read
 * stops at the first failed field and returns its error, leaving fields read before it already
 * filled.
 */
using tsf4g_tdr_csharp;
namespace pelnelix
{
	/// <summary>
	/// Two 32-bit integers read back to back, 8 bytes in all.
	/// </summary>
	public class BenefitTabName : tsf4g_csharp_interface
	{
		public int TabType;
		public int TabShowName;
		/// <summary>
		/// Oldest and newest layout versions this reader accepts; both are 1, so only one layout
		/// exists for every record in this file.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Does no setup and always reports success; the fields keep their default values until
		/// load runs.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		//load from memory
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, before any byte is
			// read; usedSize is left unchanged on this path.
			if((null == buffer) ||  (0 == buffer.GetLength(0)) ||  (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			// The reader is created over the caller's array with size as its limit, and the buffer
			// overload below does the actual parsing.
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			// usedSize is set even when the buffer load returned an error, so the caller still
			// learns how much the reader reports as consumed.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		//load from buf
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
		
			// Called at the start of every buffer load, including each nested load on the same
			// reader.
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Normalises the version: 0 means the newest, and anything above CURRVERSION is
			// clamped down to it, e.g. 0 becomes 1 and 7 becomes 1.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			// With BASEVERSION and CURRVERSION both 1, every cutVer reaching this check is 1, so
			// the branch can only fire once BASEVERSION is raised.
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The order of these reads is the byte layout; swapping them changes which bytes land
			// in which field.
			iRet = srcBuf.readInt32(ref TabType);
			// Returning at once on failure leaves TabShowName with whatever value it held before.
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref TabShowName);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

	
	}
	/// <summary>
	/// Festival entry of 25 bytes: one unsigned byte, two unsigned 64-bit times and two 32-bit
	/// integers, in that order.
	/// </summary>
	public class XsgiftFestivalInfo : tsf4g_csharp_interface
	{
		public byte FestivalNo;
		public ulong BeginTime;
		public ulong EndTime;
		public int ActTitle;
		public int ActDesc;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		//load from memory
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) ||  (0 == buffer.GetLength(0)) ||  (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			// Same wrapper as every record here: validation, a reader over the first size bytes,
			// then the buffer load.
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		//load from buf
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
		
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Same clamping as the other records: 0 or anything above 1 becomes 1.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// One unsigned byte, so FestivalNo ranges from 0 to 255.
			iRet = srcBuf.readUInt8(ref FestivalNo);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Both times are read as raw unsigned 64-bit values; nothing here checks that EndTime
			// is not before BeginTime.
			iRet = srcBuf.readUInt64(ref BeginTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt64(ref EndTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// A failure here leaves FestivalNo and both times already updated, with ActTitle and
			// ActDesc untouched.
			iRet = srcBuf.readInt32(ref ActTitle);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref ActDesc);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

	
	}
	/// <summary>
	/// Priority record of 6 bytes: a 32-bit priority followed by two single bytes.
	/// </summary>
	public class BenefitTabPrior : tsf4g_csharp_interface
	{
		public int TabPrior;
		public byte TabType;
		public byte TabShowType;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		//load from memory
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) ||  (0 == buffer.GetLength(0)) ||  (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		//load from buf
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
		
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Clamped to 1 exactly as in the other records.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32(ref TabPrior);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// TabType here is one byte, whereas BenefitTabName reads its TabType as 32 bits, so
			// the two layouts are not interchangeable.
			iRet = srcBuf.readUInt8(ref TabType);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref TabShowType);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

	
	}
	/// <summary>
	/// Item entry of 7 bytes: a 32-bit number, a signed 16-bit count and one attribute byte.
	/// </summary>
	public class BenefitItem : tsf4g_csharp_interface
	{
		public int ItemNo;
		public short ItemCnt;
		public byte BindAttr;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		//load from memory
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) ||  (0 == buffer.GetLength(0)) ||  (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			// This overload is used when an item stands alone; BenefitAward instead calls the
			// buffer overload so the item is read inline.
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		//load from buf
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
		
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32(ref ItemNo);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// ItemCnt is signed 16-bit, so a count must lie between -32768 and 32767.
			iRet = srcBuf.readInt16(ref ItemCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// BindAttr is the last byte of the item; a record embedding it continues right after
			// this read.
			iRet = srcBuf.readUInt8(ref BindAttr);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

	
	}
	/// <summary>
	/// Award record embedding a BenefitItem and a fixed pair of 32-bit plan IDs; its layout is 1 +
	/// 7 + 2 × 4 + 4 = 20 bytes.
	/// </summary>
	public class BenefitAward : tsf4g_csharp_interface
	{
		/// <summary>
		/// Creates the nested item and the two-slot array up front because load writes into them in
		/// place and never creates them.
		/// </summary>
		public BenefitAward()
		{
			Item = new BenefitItem();
			GiftPlanID= new int[2];
		}
		public byte SendType;
		public BenefitItem Item;
		public int[] GiftPlanID;
		public int GiftShowID;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		//load from memory
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) ||  (0 == buffer.GetLength(0)) ||  (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		//load from buf
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
		
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The already clamped value is what gets passed on to Item below.
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readUInt8(ref SendType);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The item reads from the same buffer with the same version, so its 7 bytes follow
			// SendType directly; its error is returned unchanged.
			iRet = Item.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Reads exactly two entries whatever GiftPlanID's length is, so the array must keep at
			// least two slots; if the second read fails the first is already updated.
			for( int i1 = 0; i1 < 2; ++i1 )
			{
			
				iRet = srcBuf.readInt32(ref GiftPlanID[i1]);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			// GiftShowID comes after both plan IDs, at byte offset 16 of the 20-byte award.
			iRet = srcBuf.readInt32(ref GiftShowID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

	
	}
	/// <summary>
	/// Sign-in award of 24 bytes: two signed 16-bit values, Round then Day, followed by a full
	/// 20-byte BenefitAward.
	/// </summary>
	public class BenefitAwardSignIn : tsf4g_csharp_interface
	{
		/// <summary>
		/// The nested award, and through it its item and plan-ID array, exist from construction so
		/// load can fill them in place.
		/// </summary>
		public BenefitAwardSignIn()
		{
			Award = new BenefitAward();
		}
		public short Round;
		public short Day;
		public BenefitAward Award;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		//load from memory
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) ||  (0 == buffer.GetLength(0)) ||  (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		//load from buf
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
		
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Round and Day are signed 16-bit, each limited to -32768 through 32767.
			iRet = srcBuf.readInt16(ref Round);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt16(ref Day);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The award is read last; its own load repeats the version check with the clamped
			// cutVer and then reads its item the same way.
			iRet = Award.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

	
	}
	/// <summary>
	/// A 32-bit value followed by a 20-byte BenefitAward, 24 bytes in all; the Level, FamilyGame,
	/// JoinWar and LevelSeal award types below share this shape and differ only in the leading
	/// integer's name.
	/// </summary>
	public class BenefitAwardOnline : tsf4g_csharp_interface
	{
		public BenefitAwardOnline()
		{
			Award = new BenefitAward();
		}
		public int OnlineTime;
		public BenefitAward Award;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		//load from memory
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) ||  (0 == buffer.GetLength(0)) ||  (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			// usedSize covers the leading integer and the whole nested award together.
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		//load from buf
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
		
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// OnlineTime is read before the award, so a failure here leaves the award's fields as
			// they were.
			iRet = srcBuf.readInt32(ref OnlineTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = Award.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

	
	}
	/// <summary>
	/// Same 24-byte shape as BenefitAwardOnline, led by RoleLevel.
	/// </summary>
	public class BenefitAwardLevel : tsf4g_csharp_interface
	{
		public BenefitAwardLevel()
		{
			Award = new BenefitAward();
		}
		public int RoleLevel;
		public BenefitAward Award;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		//load from memory
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) ||  (0 == buffer.GetLength(0)) ||  (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		//load from buf
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
		
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32(ref RoleLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Delegates to BenefitAward on the shared reader, continuing right after RoleLevel.
			iRet = Award.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

	
	}
	/// <summary>
	/// Same 24-byte shape, led by FamilyLevel.
	/// </summary>
	public class BenefitAwardFamilyGame : tsf4g_csharp_interface
	{
		public BenefitAwardFamilyGame()
		{
			Award = new BenefitAward();
		}
		public int FamilyLevel;
		public BenefitAward Award;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		//load from memory
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) ||  (0 == buffer.GetLength(0)) ||  (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		//load from buf
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
		
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32(ref FamilyLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The nested award starts 4 bytes into this record.
			iRet = Award.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

	
	}
	/// <summary>
	/// Same 24-byte shape, led by WorldSealLevel.
	/// </summary>
	public class BenefitAwardJoinWar : tsf4g_csharp_interface
	{
		public BenefitAwardJoinWar()
		{
			Award = new BenefitAward();
		}
		public int WorldSealLevel;
		public BenefitAward Award;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		//load from memory
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) ||  (0 == buffer.GetLength(0)) ||  (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		//load from buf
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
		
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32(ref WorldSealLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Any error from the nested award or its item comes back through here unchanged.
			iRet = Award.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

	
	}
	/// <summary>
	/// Same 24-byte shape, led by SealLevel.
	/// </summary>
	public class BenefitAwardLevelSeal : tsf4g_csharp_interface
	{
		public BenefitAwardLevelSeal()
		{
			Award = new BenefitAward();
		}
		public int SealLevel;
		public BenefitAward Award;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		//load from memory
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) ||  (0 == buffer.GetLength(0)) ||  (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		//load from buf
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
		
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32(ref SealLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Reads the award inline after SealLevel, like the other level-keyed award records.
			iRet = Award.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

	
	}
	/// <summary>
	/// Survey entry: a 32-bit world ID, two unsigned 64-bit times and a C string read into a byte
	/// array of LENGTH_Url bytes.
	/// </summary>
	public class WebSurveyTimeLimit : tsf4g_csharp_interface
	{
		/// <summary>
		/// Url is sized to LENGTH_Url so load can normally read into it without reallocating.
		/// </summary>
		public WebSurveyTimeLimit()
		{
			Url= new byte[256];
		}
		public static readonly uint LENGTH_Url = 256;
		public int WorldID;
		public ulong BeginTime;
		public ulong EndTime;
		public byte[] Url;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		//load from memory
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((null == buffer) ||  (0 == buffer.GetLength(0)) ||  (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		//load from buf
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
		
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32(ref WorldID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Times are read as unsigned 64-bit values with no ordering check between them.
			iRet = srcBuf.readUInt64(ref BeginTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt64(ref EndTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			{
			// 256 is the most bytes the string read may write, equal to LENGTH_Url.
			uint i2 = 256;
			// If the caller replaced Url with a shorter array, a new 256-byte array is allocated
			// so the read has room; a longer array is kept as it is.
			if(Url.GetLength(0) < i2)
			{
				Url = new byte[LENGTH_Url];
			}
			// The string is written into Url in place, limited to i2 bytes; the reader decides how
			// many input bytes the string takes, so usedSize is where to see the record's end.
			iRet = srcBuf.readCString(ref Url, (int)i2 );  
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}

			return iRet;
		}

	
	}
}
