/*
 * Fixed-layout records for skill trees, runes, spell costs, buffs, conjures and targets are read
 * out of a byte buffer, with one class per record type. Each class offers two load entry points.
 * The byte-array form checks its arguments, wraps them in a TdrReadBuf, delegates to the
 * TdrReadBuf form and reports how many bytes were used. The TdrReadBuf form clamps the requested
 * cut version, then reads each field in declaration order and returns the error from the first
 * read that fails. SkillTreeDataConf is the only record that nests others: it reads five
 * SkillRunneDataConf entries from the same buffer, right after its own fields.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
	/// <summary>
	/// One rune entry made of four 32-bit values read back to back (RunneNo, Name, Icon,
	/// RunneDesc), 16 bytes in all; five of these sit inside every SkillTreeDataConf record.
	/// </summary>
	public class SkillRunneDataConf : tsf4g_csharp_interface
	{
		public uint RunneNo;
		public int Name;
		public int Icon;
		public int RunneDesc;

		// meta数据的基础版本号，参见xml的meta定义，如无，则版本号从1开始.取值范围是[0, 65535]
		public static readonly uint BASEVERSION = 1;

		// meta数据的当前版本号，参见xml的meta定义，如无，则基础版本号从1开始.取值范围是[0, 65535]
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Nothing needs initialising, so this returns TDR_NO_ERROR without touching any field.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// Entry point for a raw array holding one record. It rejects a null or empty array and a
		/// size larger than the array, and passes a smaller size through to TdrReadBuf. usedSize is
		/// assigned after the inner load whether or not that load succeeded, so on failure it holds
		/// the buffer's used size at the point where reading stopped.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
			// Called at the start of every TdrReadBuf load, including each nested rune load, so
			// the same buffer setting is applied before any field of any record is read.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means the current version, and any value above CURRVERSION is lowered
			// to it. With CURRVERSION at 1, the inputs 0, 1 and 7 all become 1.
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			// After the clamp, cutVer is at most CURRVERSION, so this rejects a request only when
			// it lies below BASEVERSION. With both constants at 1, every clamped value is 1 and
			// the check passes.
			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The order of these reads is the byte layout of the record, and swapping two of them
			// would shift every later field. A failed read returns at once, leaving the fields
			// already read updated and the rest holding their old values.
			iRet = srcBuf.readUInt32(ref RunneNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref Name);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref Icon);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref RunneDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
	}

	/// <summary>
	/// A skill-tree entry has four 32-bit fields (SpellNo, Career, Pos, ForbidLearn) followed by
	/// five embedded rune records, so a full read takes 16 + 5 × 16 = 96 bytes.
	/// </summary>
	public class SkillTreeDataConf : tsf4g_csharp_interface
	{
		public uint SpellNo;
		public int Career;
		public int Pos;
		public int ForbidLearn;
		public SkillRunneDataConf[] RunneList;

		public SkillTreeDataConf()
		{
			// The slots are filled here so that load can call into each one without a null check.
			// The length of 5 must match the loop bound in load; otherwise load either leaves
			// entries unread or indexes past the end of the array.
			RunneList=new SkillRunneDataConf[5];
			for (int i = 0; i < 5; i++)
			{
				RunneList[i]=new SkillRunneDataConf();
			}
		}

		// meta数据的基础版本号，参见xml的meta定义，如无，则版本号从1开始.取值范围是[0, 65535]
		public static readonly uint BASEVERSION = 1;

		// meta数据的当前版本号，参见xml的meta定义，如无，则基础版本号从1开始.取值范围是[0, 65535]
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// RunneList is not touched here, because its five entries are created by the constructor.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// The argument checks match the other byte-array loads. usedSize also covers the nested
		/// rune records, since they read from the same TdrReadBuf.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

			// The version is clamped before the nested loads run, so each rune record receives the
			// resolved version rather than the caller's raw value.
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt32(ref SpellNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref Career);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref Pos);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref ForbidLearn);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Runes are read in slot order 0 to 4, straight after ForbidLearn. If rune 2 fails,
			// runes 0 and 1 hold new data, rune 2 may be partly updated, and runes 3 and 4 keep
			// their previous contents.
			for (uint RunneListIndex=0;RunneListIndex<5;RunneListIndex++)
			{
				iRet=RunneList[RunneListIndex].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
	}

	/// <summary>
	/// Holds only a spell id, which takes one unsigned 32-bit read of four bytes.
	/// </summary>
	public class SkillCommonConfData : tsf4g_csharp_interface
	{
		public uint SpellID;

		// meta数据的基础版本号，参见xml的meta定义，如无，则版本号从1开始.取值范围是[0, 65535]
		public static readonly uint BASEVERSION = 1;

		// meta数据的当前版本号，参见xml的meta定义，如无，则基础版本号从1开始.取值范围是[0, 65535]
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt32(ref SpellID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
	}

	/// <summary>
	/// Pairs a spell id with a SkillDesc value: SpellID is read first as unsigned, then SkillDesc
	/// as signed, eight bytes in all.
	/// </summary>
	public class SkillDescData : tsf4g_csharp_interface
	{
		public uint SpellID;
		public int SkillDesc;

		// meta数据的基础版本号，参见xml的meta定义，如无，则版本号从1开始.取值范围是[0, 65535]
		public static readonly uint BASEVERSION = 1;

		// meta数据的当前版本号，参见xml的meta定义，如无，则基础版本号从1开始.取值范围是[0, 65535]
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt32(ref SpellID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref SkillDesc);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
	}

	/// <summary>
	/// An item cost made of the item number and then the count, both signed 32-bit, eight bytes in
	/// all.
	/// </summary>
	public class SpellItemCostData : tsf4g_csharp_interface
	{
		public int CostItemNo;
		public int CostItemCount;

		// meta数据的基础版本号，参见xml的meta定义，如无，则版本号从1开始.取值范围是[0, 65535]
		public static readonly uint BASEVERSION = 1;

		// meta数据的当前版本号，参见xml的meta定义，如无，则基础版本号从1开始.取值范围是[0, 65535]
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref CostItemNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref CostItemCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
	}

	/// <summary>
	/// The layout is 4 + 1 + 4 + 4 = 13 bytes, because BuffImpactType is a single signed byte read
	/// between the 32-bit fields with no gap.
	/// </summary>
	public class SpellBuffImapctNode : tsf4g_csharp_interface
	{
		public uint BuffNo;
		public sbyte BuffImpactType;
		public int BuffLastTime;
		public int BuffPercent;

		// meta数据的基础版本号，参见xml的meta定义，如无，则版本号从1开始.取值范围是[0, 65535]
		public static readonly uint BASEVERSION = 1;

		// meta数据的当前版本号，参见xml的meta定义，如无，则基础版本号从1开始.取值范围是[0, 65535]
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt32(ref BuffNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// readInt8 fills an sbyte, so the stored value lies between -128 and 127. It uses one
			// byte, which puts BuffLastTime at offset 5 of the record.
			iRet = srcBuf.readInt8(ref BuffImpactType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref BuffLastTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref BuffPercent);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
	}

	/// <summary>
	/// An unsigned SpellID followed by six signed 32-bit values, 28 bytes in all, read in
	/// declaration order.
	/// </summary>
	public class SpellImpactOtherNode : tsf4g_csharp_interface
	{
		public uint SpellID;
		public int CoolDownTime;
		public int MaxDistance;
		public int AttackNum;
		public int CostMP;
		public int Radius;
		public int Radian;

		// meta数据的基础版本号，参见xml的meta定义，如无，则版本号从1开始.取值范围是[0, 65535]
		public static readonly uint BASEVERSION = 1;

		// meta数据的当前版本号，参见xml的meta定义，如无，则基础版本号从1开始.取值范围是[0, 65535]
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt32(ref SpellID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref CoolDownTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref MaxDistance);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref AttackNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref CostMP);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref Radius);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref Radian);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
	}

	/// <summary>
	/// An unsigned ConjureSkillID followed by four signed 32-bit values, 20 bytes in all, read in
	/// declaration order.
	/// </summary>
	public class SpellConjureNode : tsf4g_csharp_interface
	{
		public uint ConjureSkillID;
		public int ConjureNpcNo;
		public int ConjurePrepareTm;
		public int ConjureCycle;
		public int ConjureTotalTm;

		// meta数据的基础版本号，参见xml的meta定义，如无，则版本号从1开始.取值范围是[0, 65535]
		public static readonly uint BASEVERSION = 1;

		// meta数据的当前版本号，参见xml的meta定义，如无，则基础版本号从1开始.取值范围是[0, 65535]
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt32(ref ConjureSkillID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref ConjureNpcNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref ConjurePrepareTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref ConjureCycle);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref ConjureTotalTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
	}

	/// <summary>
	/// Six signed 32-bit values, 24 bytes in all, with no id field of their own. The layout is
	/// fixed by the read order below.
	/// </summary>
	public class SpellTargetData : tsf4g_csharp_interface
	{
		public int TargetAreaType;
		public int TargetMaxAttackNum;
		public int TargetRadius;
		public int TargetRadian;
		public int TargetType;
		public int TargetObjType;

		// meta数据的基础版本号，参见xml的meta定义，如无，则版本号从1开始.取值范围是[0, 65535]
		public static readonly uint BASEVERSION = 1;

		// meta数据的当前版本号，参见xml的meta定义，如无，则基础版本号从1开始.取值范围是[0, 65535]
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref TargetAreaType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref TargetMaxAttackNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref TargetRadius);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref TargetRadian);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref TargetType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref TargetObjType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// This line is reached only when all six reads succeed, so the value returned here is
			// TDR_NO_ERROR.
			return iRet;
		}
	}
}
