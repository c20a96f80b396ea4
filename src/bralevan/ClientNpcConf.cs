/*
 * Decodes a set of NPC-related client records from raw bytes, with one class per record layout.
 * Each class has two load overloads. The byte-array overload checks its arguments, wraps them in a
 * TdrReadBuf and hands off to the buffer overload. The buffer overload reads every field in
 * declaration order and stops at the first read that does not return TDR_NO_ERROR.
 * ClientNpcBubbleMsgInfo holds ten ClientBubbleMsgInfo records and calls their buffer overload on
 * its own buffer, so their bytes follow its NPC number directly. Every class uses 1 as both base
 * and current version, and construct only reports success.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
	/// <summary>
	/// Holds one gather record. If each read consumes its type's width, a full record is 57 bytes:
	/// five 4-byte values, three task ids, two more ints, one byte, then four ints (20 + 12 + 8 + 1
	/// + 16).
	/// </summary>
	public class ClientNpcGatherInfo : tsf4g_csharp_interface{
		public uint	NpcNO;
		public uint	GatherTime;
		public int	GatherBtnText;
		public int	GatherProgressText;
		public int	GatherBtnId;
		/// <summary>
		/// The constructor fixes this at three entries. Load writes into the existing slots by
		/// index and never reallocates, so the array must stay at least three long or the read loop
		/// will go out of range.
		/// </summary>
		public int[]	GatherTaskId;
		public int	CountryType;
		public int	CanBeInterrupted;
		public byte	PlayEffect;
		public int	EffectId;
		public int	LimitedLowerLevel;
		public int	SceneEffectId;
		public int	SceneEffectDuration;
    	/// <summary>
    	/// Only the task id array needs allocating here, because every other field is a value type.
    	/// </summary>
    	public ClientNpcGatherInfo()
		{
			GatherTaskId = new int[3];
		}

		/// <summary>
		/// Both version constants are 1, so after normalisation the check in load accepts exactly
		/// one version value.
		/// </summary>
		public static readonly uint	BASEVERSION	= 1;
		public static readonly uint	CURRVERSION	= 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Rejects a null array, an empty array, and a size larger than the array, all before
		/// anything is read. The read buffer only sees the first size bytes of the array.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (( buffer == null ) || ( buffer.GetLength(0) == 0 ) || ( size > buffer.GetLength(0) ))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			// usedSize is copied from the read buffer after the inner load returns, whether or not
			// it succeeded, so the caller can see how far decoding got.
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Reads straight into this object's fields. A failure partway leaves the earlier fields
		/// with new values and the later ones with whatever they held before.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
            // disableEndian is called on the buffer before the first read of each record,
            // including on a buffer another record has already used.
            srcBuf.disableEndian();
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Normalises the requested version: 0 and anything above CURRVERSION both become
			// CURRVERSION, so a request for 0 or for 7 ends up as 1.
			if ((cutVer == 0)||(cutVer > CURRVERSION))
			{
				cutVer = CURRVERSION;
			}

			// This return happens before any byte is consumed, so the object and the buffer
			// position stay untouched.
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			{
				ret = srcBuf.readUInt32 (ref this.NpcNO);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.GatherTime);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.GatherBtnText);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.GatherProgressText);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.GatherBtnId);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			// The three task ids are read back-to-back as signed 32-bit integers, filling slots 0,
			// 1 and 2 in that order.
			for (int i0 = 0; i0 < 3; ++i0)
			{
			{
				ret = srcBuf.readInt32 (ref this.GatherTaskId[i0]);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			}

			{
				ret = srcBuf.readInt32 (ref this.CountryType);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.CanBeInterrupted);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				// PlayEffect is a single unsigned byte, so the field after it starts one byte
				// later than a 4-byte read would leave it.
				ret = srcBuf.readUInt8(ref this.PlayEffect);
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.EffectId);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.LimitedLowerLevel);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.SceneEffectId);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.SceneEffectDuration);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			return ret;
		}
	}

    /// <summary>
    /// Holds one NPC property record. If each read consumes its type's width, the record is 100
    /// bytes. Because it mixes 1-, 2-, 4- and 8-byte fields, the order of reads below must match
    /// the byte layout exactly or every later field shifts.
    /// </summary>
    public class ClientNpcPropertyInfo : tsf4g_csharp_interface{
		public uint	NpcNO;
		public int	RoleName;
		public int	ResID;
		public uint	NpcType;
		public uint	SubType;
		public ushort	BirthAnimationTime;
		public int	ConversationRadius;
		public int	HintType;
		public sbyte	NpcQuility;
		public uint	NpcMaxHp;
		public uint	NpcLevel;
		public uint	NpcPhyAtk;
		public uint	NpcMagAtk;
		public uint	NpcPhyDef;
		public uint	NpcMagDef;
		public int	PartyID;
		public byte	AttackPlayerCountry;
		public byte	AttackPlayerFamily;
		public byte	AttackPlayerTeam;
		public byte	AttackPlayerRYWGStatus;
		public byte	AttackPlayerWorld;
		public byte	AttackPlayerWorldCrossReasonFlag;
		public int	DynBlockIndex;
		public long	FunctionValue;
		public int	AntiLache;
		public int	RotateWhenInteract;
		public int	RotateWhenBeAttacked;
		public int	RotateWhenAttack;
		public byte	NoEffectWhenSelected;
		public int	NpcTalk;
		public byte	FarDistanceTag;
		public byte	BubbleTipsType;
		public ClientNpcPropertyInfo()
		{
			
		}

		public static readonly uint	BASEVERSION	= 1;
		public static readonly uint	CURRVERSION	= 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;




			return ret;
		}

		/// <summary>
		/// Uses the same argument checks and usedSize reporting as the gather record. size may be
		/// smaller than the array, and bytes past it are never read.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (( buffer == null ) || ( buffer.GetLength(0) == 0 ) || ( size > buffer.GetLength(0) ))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Reads all 32 fields in declaration order and returns the first failing result unchanged.
		/// No field value is checked or clamped after reading.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
            srcBuf.disableEndian();
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Normalises the version the same way as the other records: 0 or a value above 1
			// becomes 1.
			if ((cutVer == 0)||(cutVer > CURRVERSION))
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			{
				ret = srcBuf.readUInt32 (ref this.NpcNO);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.RoleName);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.ResID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.NpcType);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.SubType);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				// BirthAnimationTime is the only 16-bit field in the record. It is read unsigned,
				// so its values run from 0 to 65535.
				ret = srcBuf.readUInt16(ref this.BirthAnimationTime);
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.ConversationRadius);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.HintType);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				// NpcQuility is read as a signed byte with range -128 to 127, unlike the unsigned
				// byte fields later in the record.
				ret = srcBuf.readInt8(ref this.NpcQuility);
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			{
				// Six unsigned 32-bit values follow in a row, 24 bytes in all, ending with
				// NpcMagDef.
				ret = srcBuf.readUInt32 (ref this.NpcMaxHp);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.NpcLevel);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.NpcPhyAtk);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.NpcMagAtk);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.NpcPhyDef);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.NpcMagDef);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.PartyID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				// Six single-byte values are read in a row from here through
				// AttackPlayerWorldCrossReasonFlag, taking 6 bytes together.
				ret = srcBuf.readUInt8(ref this.AttackPlayerCountry);
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt8(ref this.AttackPlayerFamily);
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt8(ref this.AttackPlayerTeam);
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt8(ref this.AttackPlayerRYWGStatus);
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt8(ref this.AttackPlayerWorld);
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt8(ref this.AttackPlayerWorldCrossReasonFlag);
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.DynBlockIndex);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				// FunctionValue is the only 64-bit read in this record and is read signed, taking
				// 8 bytes.
				ret = srcBuf.readInt64 (ref this.FunctionValue);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.AntiLache);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.RotateWhenInteract);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.RotateWhenBeAttacked);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.RotateWhenAttack);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				// NoEffectWhenSelected, FarDistanceTag and BubbleTipsType are single bytes placed
				// among 4-byte reads. Their positions fix the last four fields at 1 + 4 + 1 + 1
				// bytes.
				ret = srcBuf.readUInt8(ref this.NoEffectWhenSelected);
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.NpcTalk);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt8(ref this.FarDistanceTag);
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt8(ref this.BubbleTipsType);
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			return ret;
		}
	}

    /// <summary>
    /// Holds ten signed or unsigned 32-bit values, a 40-byte record if each read takes four bytes.
    /// The sz-prefixed fields are plain integers and are read exactly like the others.
    /// </summary>
    public class ClientNpcDistributionInfo : tsf4g_csharp_interface{
		public uint	uiNpcNumber;
		public int	iMapID;
		public int	iBirthPosX;
		public int	iBirthPosY;
		public int	iBirthPosZ;
		public int	iAngle;
		public int	szFindPathPriority;
		public int	szFindPathType;
		public int	iLocalNpc;
		public int	szBirthCountry;
		public ClientNpcDistributionInfo()
		{
			
		}

		public static readonly uint	BASEVERSION	= 1;
		public static readonly uint	CURRVERSION	= 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;









			return ret;
		}

		/// <summary>
		/// Uses the same argument checks as the other byte-array overloads. On any error from the
		/// inner load, usedSize still reflects the buffer's position.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (( buffer == null ) || ( buffer.GetLength(0) == 0 ) || ( size > buffer.GetLength(0) ))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// cutVer is checked and normalised, but no field here is read conditionally on it.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
            srcBuf.disableEndian();
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0)||(cutVer > CURRVERSION))
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			{
				ret = srcBuf.readUInt32 (ref this.uiNpcNumber);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.iMapID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				// The three birth coordinates are read as signed 32-bit integers in X, Y, Z order,
				// followed by iAngle.
				ret = srcBuf.readInt32 (ref this.iBirthPosX);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.iBirthPosY);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.iBirthPosZ);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.iAngle);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				// szFindPathPriority and szFindPathType are read as signed 32-bit integers, not as
				// text.
				ret = srcBuf.readInt32 (ref this.szFindPathPriority);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.szFindPathType);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.iLocalNpc);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.szBirthCountry);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			return ret;
		}
	}

    /// <summary>
    /// Holds five 4-byte fields, 20 bytes in all, read in declaration order.
    /// </summary>
    public class ClientNpcFunctionInfo : tsf4g_csharp_interface{
		public uint	uiNpcNumber;
		public int	szDescription;
		public uint	uiFuctionType;
		public uint	uiIntroductionCount;
		public int	szIntroductionContent;
		public ClientNpcFunctionInfo()
		{
			
		}

		public static readonly uint	BASEVERSION	= 1;
		public static readonly uint	CURRVERSION	= 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;






			return ret;
		}

		/// <summary>
		/// Rejects the same null, empty and oversized inputs before creating the read buffer.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (( buffer == null ) || ( buffer.GetLength(0) == 0 ) || ( size > buffer.GetLength(0) ))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
            srcBuf.disableEndian();
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0)||(cutVer > CURRVERSION))
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			{
				ret = srcBuf.readUInt32 (ref this.uiNpcNumber);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.szDescription);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiFuctionType);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				// uiIntroductionCount is read as a plain value. No array is sized from it, and
				// exactly one szIntroductionContent integer follows whatever its value.
				ret = srcBuf.readUInt32 (ref this.uiIntroductionCount);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.szIntroductionContent);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			return ret;
		}
	}

    /// <summary>
    /// Holds four 4-byte fields, 16 bytes in all: three unsigned values and one signed integer.
    /// </summary>
    public class ClientFunctionInfo : tsf4g_csharp_interface{
		public uint	uiFunctionID;
		public uint	uiFunctionPriority;
		public uint	uiFuncIconType;
		public int	szFuncHyperLinkName;
		public ClientFunctionInfo()
		{
			
		}

		public static readonly uint	BASEVERSION	= 1;
		public static readonly uint	CURRVERSION	= 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;





			return ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (( buffer == null ) || ( buffer.GetLength(0) == 0 ) || ( size > buffer.GetLength(0) ))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// The reads run in declaration order, and the first failure returns at once without
		/// reading later fields.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
            srcBuf.disableEndian();
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0)||(cutVer > CURRVERSION))
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			{
				ret = srcBuf.readUInt32 (ref this.uiFunctionID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiFunctionPriority);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiFuncIconType);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.szFuncHyperLinkName);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			return ret;
		}
	}

    /// <summary>
    /// Holds 24 fields: an id, a conversation value, one byte, four condition groups of three
    /// values, a sort id, and four event pairs. That is 4 + 4 + 1 + 48 + 4 + 32 = 93 bytes if each
    /// read takes its type's width.
    /// </summary>
    public class ClientNpcTalkTreeType : tsf4g_csharp_interface{
		public uint	uiTypeID;
		public int	szConversation;
		public byte	InteractPlayerWorld;
		public uint	uiShowCondition1;
		public uint	uiCondition1_Param1;
		public uint	uiCondition1_Param2;
		public uint	uiShowCondition2;
		public uint	uiCondition2_Param1;
		public uint	uiCondition2_Param2;
		public uint	uiShowCondition3;
		public uint	uiCondition3_Param1;
		public uint	uiCondition3_Param2;
		public uint	uiShowCondition4;
		public uint	uiCondition4_Param1;
		public uint	uiCondition4_Param2;
		public uint	uiSortID;
		public uint	uiEvent1;
		public int	szEventValue1;
		public uint	uiEvent2;
		public int	szEventValue2;
		public uint	uiEvent3;
		public int	szEventValue3;
		public uint	uiEvent4;
		public int	szEventValue4;
		public ClientNpcTalkTreeType()
		{
			
		}

		public static readonly uint	BASEVERSION	= 1;
		public static readonly uint	CURRVERSION	= 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;




















			return ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (( buffer == null ) || ( buffer.GetLength(0) == 0 ) || ( size > buffer.GetLength(0) ))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Field order here is the byte layout. Moving a read, such as the single-byte
		/// InteractPlayerWorld, shifts every value after it.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
            srcBuf.disableEndian();
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0)||(cutVer > CURRVERSION))
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			{
				ret = srcBuf.readUInt32 (ref this.uiTypeID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.szConversation);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				// This single byte sits between szConversation and the first condition, so
				// everything after it starts 9 bytes into the record rather than 8.
				ret = srcBuf.readUInt8(ref this.InteractPlayerWorld);
				if ( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}

			{
				// Four condition groups follow. Each is an unsigned condition value then two
				// unsigned parameters, 12 bytes per group and 48 bytes for all four.
				ret = srcBuf.readUInt32 (ref this.uiShowCondition1);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiCondition1_Param1);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiCondition1_Param2);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiShowCondition2);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiCondition2_Param1);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiCondition2_Param2);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiShowCondition3);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiCondition3_Param1);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiCondition3_Param2);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiShowCondition4);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiCondition4_Param1);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiCondition4_Param2);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				// uiSortID comes after all four condition groups and before the first event, at
				// byte offset 57 of the record.
				ret = srcBuf.readUInt32 (ref this.uiSortID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				// Four event pairs follow. Each is an unsigned event then a signed value, 8 bytes
				// per pair and 32 bytes in all.
				ret = srcBuf.readUInt32 (ref this.uiEvent1);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.szEventValue1);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiEvent2);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.szEventValue2);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiEvent3);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.szEventValue3);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiEvent4);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readInt32 (ref this.szEventValue4);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			return ret;
		}
	}

    /// <summary>
    /// Holds four 4-byte fields, 16 bytes per record. ClientNpcBubbleMsgInfo reads ten of these in
    /// sequence from one buffer.
    /// </summary>
    public class ClientBubbleMsgInfo : tsf4g_csharp_interface{
		public int	szContent;
		public uint	uiProbability;
		public uint	uiCondition;
		public uint	uiConditionParam;
		public ClientBubbleMsgInfo()
		{
			
		}

		public static readonly uint	BASEVERSION	= 1;
		public static readonly uint	CURRVERSION	= 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;





			return ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (( buffer == null ) || ( buffer.GetLength(0) == 0 ) || ( size > buffer.GetLength(0) ))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Can be called on its own or from ClientNpcBubbleMsgInfo's loop. In the second case
		/// cutVer arrives already normalised and the buffer is already past the NPC number.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
            srcBuf.disableEndian();
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0)||(cutVer > CURRVERSION))
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			{
				ret = srcBuf.readInt32 (ref this.szContent);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiProbability);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiCondition);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				ret = srcBuf.readUInt32 (ref this.uiConditionParam);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			return ret;
		}
	}

    /// <summary>
    /// Holds an NPC number followed by exactly ten bubble records, 4 + 10 × 16 = 164 bytes if each
    /// read takes its type's width.
    /// </summary>
    public class ClientNpcBubbleMsgInfo : tsf4g_csharp_interface{
		public uint	uiNpcNumber;
		public ClientBubbleMsgInfo[]	stBubbleMsgInfo;
		public ClientNpcBubbleMsgInfo()
		{
			// All ten slots are allocated and filled up front because load calls load on each
			// element in place and never creates them. A null slot would throw a
			// NullReferenceException when load reaches it.
			stBubbleMsgInfo = new ClientBubbleMsgInfo[10];
			for(int i=0; i<10; ++i)
				stBubbleMsgInfo[i] = new ClientBubbleMsgInfo();
		}

		public static readonly uint	BASEVERSION	= 1;
		public static readonly uint	CURRVERSION	= 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;




			return ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (( buffer == null ) || ( buffer.GetLength(0) == 0 ) || ( size > buffer.GetLength(0) ))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Reads the NPC number first, then delegates each of the ten elements to its own buffer
		/// overload on the same buffer.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
            srcBuf.disableEndian();
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0)||(cutVer > CURRVERSION))
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			{
				ret = srcBuf.readUInt32 (ref this.uiNpcNumber);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			// Each element reads from the shared buffer, so element 0 starts right after
			// uiNpcNumber and element 9 follows the nine before it. The normalised cutVer is
			// passed down, and each element calls disableEndian on the shared buffer again. A
			// failure in element k returns at once, leaving elements after k with their earlier
			// values.
			for (int i0 = 0; i0 < 10; ++i0)
			{
			{
				ret = stBubbleMsgInfo[i0].load(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			}

			return ret;
		}
	}

    /// <summary>
    /// Holds an NPC number plus one signed 32-bit sound value, 8 bytes in all.
    /// </summary>
    public class ClientNpcSoundInfo : tsf4g_csharp_interface{
		public uint	uiNpcNumber;
		public int	szSoundID;
		public ClientNpcSoundInfo()
		{
			
		}

		public static readonly uint	BASEVERSION	= 1;
		public static readonly uint	CURRVERSION	= 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;




			return ret;
		}

		/// <summary>
		/// Follows the same pattern as the other byte-array overloads: argument checks, one read
		/// buffer over size bytes, then the buffer overload.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (( buffer == null ) || ( buffer.GetLength(0) == 0 ) || ( size > buffer.GetLength(0) ))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
            srcBuf.disableEndian();
			TdrError.ErrorType	ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0)||(cutVer > CURRVERSION))
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			{
				ret = srcBuf.readUInt32 (ref this.uiNpcNumber);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			{
				// szSoundID is read as a signed 32-bit integer, not as text. A failure here still
				// leaves uiNpcNumber holding its newly read value.
				ret = srcBuf.readInt32 (ref this.szSoundID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			return ret;
		}
	}

}
