/*
 * Defines fixed-layout records for equipment configuration, and each record fills its public
 * fields from a TdrReadBuf in the order the fields are declared. Every class has two load
 * overloads. One wraps a raw byte array in a new TdrReadBuf, hands it to the other and reports
 * progress through usedSize. The other clamps the requested cut version, then reads one field at a
 * time and stops at the first status other than TDR_NO_ERROR. EquipDataConf and CKuaFuHideUIConf
 * fill fixed-size arrays of child records in their constructors and then load those children
 * through the same reader, so the constructor must run before load.
 */
using System;
using tsf4g_tdr_csharp;

namespace pelnelix
{
	/// <summary>
	/// Flat equipment record holding fourteen 32-bit fields and fourteen single-byte fields, read
	/// alternately in the order declared below.
	/// </summary>
	public class EquipBaseInfo: tsf4g_csharp_interface
	{
		public EquipBaseInfo()
		{
		}

		/// <summary>
		/// All classes here declare both versions as 1, so load accepts only cut version 1 once it
		/// has clamped the request.
		/// </summary>
		public static readonly uint BASEVERSION = ((uint)1);
		public static readonly uint CURRVERSION = ((uint)1);
		/// <summary>
		/// EquipId is uint here but int in EquipDataConf, so code that matches the two records
		/// needs a cast.
		/// </summary>
		public uint EquipId;
		public int EquipName;
		public int ResAtlas;
		public int ResKey;
		public Byte SkeletonType;
		public int ResModel;
		public int SkinPath;
		public int MaterialPath;
		public Byte Gender;
		public int Level;
		public Byte Type;
		public int WearPos;
		public Byte Job;
		public Byte Attribute;
		public Byte BindAttr;
		public Byte LeftTimeType;
		public int LeftTimeValue;
		public int Price;
		public Byte MoneyType;
		/// <summary>
		/// The bCan fields are Byte rather than bool, and load copies whatever byte it reads, so
		/// tests should compare against zero instead of assuming only 0 or 1 can occur.
		/// </summary>
		public Byte bCanDismantle;
		public Byte bCanUpgradeStar;
		public Byte bCanHeCheng;
		public Byte bCanMingJiang;
		public Byte MaxStarNum;
		public Byte MaxDecorateNum;
		public int Describe;
		public int EffectID;
		public int para;

		/// <summary>
		/// Returns TDR_NO_ERROR without touching any field, so fields keep their defaults or
		/// whatever an earlier load left in them.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Convenience entry point that lets callers pass a plain byte array, with size giving how
		/// many bytes of it the reader may use.
		/// </summary>
		public TdrError.ErrorType load(ref Byte[] buffer, int size,ref int usedSize, uint cutVer)
		{        
			// Rejects a null array, an empty array, or a size larger than the array, for example
			// an 8-byte array with size 10, before any reader is built.
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
	        // usedSize is written whether or not the inner load succeeded, and the inner result is
	        // passed back unchanged.
	        usedSize = srcBuf.getUsedSize();
			return ret;     
		}

		/// <summary>
		/// Reads straight from a shared reader, which is how composite records chain their children
		/// onto one stream. On failure the fields read so far keep their new values and later ones
		/// keep their old values.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
			// Called at the start of every load, including each nested child load, so the reader's
			// state is set again before each record's reads.
			srcBuf.disableEndian();
        
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
	    	// Normalises the requested version: 0 becomes 1, 7 becomes 1, and 1 stays 1.
	    	if (cutVer == 0 || CURRVERSION < cutVer)
	    	{
				cutVer = CURRVERSION;
	    	}
    
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}                

			// The read sequence is the wire layout, so inserting, removing or reordering a read
			// shifts every later field onto the wrong bytes.
			ret = srcBuf.readUInt32(ref this.EquipId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.EquipName);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.ResAtlas);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.ResKey);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			// Each read method must match the field's width, readUInt8 for Byte and readInt32 or
			// readUInt32 for the 32-bit fields, because one-byte and four-byte fields are mixed in
			// the layout.
			ret = srcBuf.readUInt8(ref this.SkeletonType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.ResModel);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.SkinPath);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.MaterialPath);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.Gender);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.Level);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.Type);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.WearPos);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.Job);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.Attribute);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.BindAttr);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.LeftTimeType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.LeftTimeValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.Price);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.MoneyType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.bCanDismantle);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.bCanUpgradeStar);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.bCanHeCheng);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.bCanMingJiang);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.MaxStarNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.MaxDecorateNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.Describe);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.EffectID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.para);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			// Always TDR_NO_ERROR at this point, because every failed read has already returned.
			return ret;
		}

	}

	/// <summary>
	/// Pair of unsigned 32-bit type values, read as MainEquipType first and then SubEquipType.
	/// </summary>
	public class MainSubEquipMap: tsf4g_csharp_interface
	{
		public MainSubEquipMap()
		{
		}

		public static readonly uint BASEVERSION = ((uint)1);
		public static readonly uint CURRVERSION = ((uint)1);
		public uint MainEquipType;
		public uint SubEquipType;

		/// <summary>
		/// Does nothing and reports success, as in every class here.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType load(ref Byte[] buffer, int size,ref int usedSize, uint cutVer)
		{        
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
			return ret;     
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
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

			// Uses readUInt32 to match the uint fields. A signed read would not match these
			// declarations.
			ret = srcBuf.readUInt32(ref this.MainEquipType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt32(ref this.SubEquipType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			return ret;
		}

	}

	/// <summary>
	/// Single attribute ID and value pair. EquipDataConf holds eleven of these and loads them one
	/// after another.
	/// </summary>
	public class EquipResAttrPair: tsf4g_csharp_interface
	{
		public EquipResAttrPair()
		{
		}

		public static readonly uint BASEVERSION = ((uint)1);
		public static readonly uint CURRVERSION = ((uint)1);
		public int AttrID;
		public int AttrValue;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType load(ref Byte[] buffer, int size,ref int usedSize, uint cutVer)
		{        
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
			return ret;     
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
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

			// The ID comes before the value in the stream.
			ret = srcBuf.readInt32(ref this.AttrID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.AttrValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			return ret;
		}

	}

	/// <summary>
	/// Attribute ID with a lower and upper value. EquipDataConf holds three of these after its
	/// eleven fixed pairs.
	/// </summary>
	public class EquipResRandAttrPair: tsf4g_csharp_interface
	{
		public EquipResRandAttrPair()
		{
		}

		public static readonly uint BASEVERSION = ((uint)1);
		public static readonly uint CURRVERSION = ((uint)1);
		public int AttrID;
		public int MinAttrValue;
		public int MaxAttrValue;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType load(ref Byte[] buffer, int size,ref int usedSize, uint cutVer)
		{        
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
			return ret;     
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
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

			ret = srcBuf.readInt32(ref this.AttrID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			// Min is read before Max, and load does not compare them, so a record whose minimum is
			// larger than its maximum is stored as read.
			ret = srcBuf.readInt32(ref this.MinAttrValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.MaxAttrValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			return ret;
		}

	}

	/// <summary>
	/// Composite record: four header fields followed by eleven EquipResAttrPair and three
	/// EquipResRandAttrPair children, all read through one reader.
	/// </summary>
	public class EquipDataConf: tsf4g_csharp_interface
	{
		public EquipDataConf()
		{
			// Fills all eleven slots with fresh instances because load calls load on each element
			// in place. An empty slot would throw NullReferenceException there.
			EquipAttr = new EquipResAttrPair[(long)uint.Parse("11")];
			for (int i = 0; i < (long)uint.Parse("11"); i++)
			{
				EquipAttr[i] = new EquipResAttrPair();
			}
			            
			// Same for the three random-attribute slots. load reuses these objects rather than
			// allocating new ones.
			EquipRandAttr = new EquipResRandAttrPair[(long)uint.Parse("3")];
			for (int i = 0; i < (long)uint.Parse("3"); i++)
			{
				EquipRandAttr[i] = new EquipResRandAttrPair();
			}
			            
		}

		public static readonly uint BASEVERSION = ((uint)1);
		public static readonly uint CURRVERSION = ((uint)1);
		public int EquipId;
		public Byte LevelSec;
		public Byte Color;
		public Byte Prefix;
		/// <summary>
		/// load walks a fixed count of eleven, so replacing this array with a shorter one makes
		/// load throw IndexOutOfRangeException, and extra elements are ignored.
		/// </summary>
		public EquipResAttrPair[] EquipAttr;
		public EquipResRandAttrPair[] EquipRandAttr;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType load(ref Byte[] buffer, int size,ref int usedSize, uint cutVer)
		{        
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
			return ret;     
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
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

			// Header layout is one Int32 and then three bytes (LevelSec, Color, Prefix) before the
			// child records start.
			ret = srcBuf.readInt32(ref this.EquipId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.LevelSec);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.Color);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.Prefix);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			// Reads the eleven pairs in index order. Each pair has two Int32 values, so this part
			// covers 22 of them, and the three random entries after it cover 9 more.
			for (int i = 0; i < (long)uint.Parse("11"); i++)
			{
				// Passes the already clamped cutVer and the same reader, so the child continues
				// where the header stopped. The child's own clamp then leaves the value unchanged.
				ret = this.EquipAttr[i].load(ref srcBuf, cutVer);
				// A failing child stops the whole record at once. Earlier children keep their
				// newly loaded values.
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				    return ret;
			}
			            
			for (int i = 0; i < (long)uint.Parse("3"); i++)
			{
				// Random-attribute entries come only after all eleven fixed pairs, and each takes
				// three Int32 values.
				ret = this.EquipRandAttr[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				    return ret;
			}
			            
			// Reached only when the header and all fourteen children loaded without error.
			return ret;
		}

	}

	/// <summary>
	/// Ten Int32 values, from PoolId through HP, read in the order declared.
	/// </summary>
	public class RandAttrPoolInfo: tsf4g_csharp_interface
	{
		public RandAttrPoolInfo()
		{
		}

		public static readonly uint BASEVERSION = ((uint)1);
		public static readonly uint CURRVERSION = ((uint)1);
		public int PoolId;
		public int AttrType;
		public int AttrValue;
		public int MinPhyAttack;
		public int MaxPhyAttack;
		public int MinMagAttack;
		public int MaxMagAttack;
		public int PhyDefense;
		public int MagDefense;
		public int HP;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType load(ref Byte[] buffer, int size,ref int usedSize, uint cutVer)
		{        
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
			return ret;     
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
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

			// PoolId is the first value in the stream, and every following value depends on this
			// order staying unchanged.
			ret = srcBuf.readInt32(ref this.PoolId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.AttrType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.AttrValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			// The Min and Max attack values are read as separate fields and never checked against
			// each other.
			ret = srcBuf.readInt32(ref this.MinPhyAttack);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.MaxPhyAttack);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.MinMagAttack);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.MaxMagAttack);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.PhyDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.MagDefense);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.HP);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			return ret;
		}

	}

	/// <summary>
	/// Record made of an Int32 ID followed by a fixed 30-byte name field.
	/// </summary>
	public class MingJiangPoolInfo: tsf4g_csharp_interface
	{
		public MingJiangPoolInfo()
		{
			// Sized to 30 to match LENGTH_MingJiangName, which load also relies on when it checks
			// the array.
			MingJiangName = new Byte[(long)uint.Parse("30")];
		}

		public static readonly uint BASEVERSION =  ((uint)1);
		public static readonly uint CURRVERSION =  ((uint)1);
		/// <summary>
		/// Capacity of the name buffer. Changing it without changing the literal 30 in the
		/// constructor and in load leaves the three out of step.
		/// </summary>
		public static readonly uint LENGTH_MingJiangName = ((uint)30);
		public int MingJiangId;
		public Byte[] MingJiangName;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType load(ref Byte[] buffer, int size,ref int usedSize, uint cutVer)
		{        
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
			return ret;     
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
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

			// The ID comes before the name in the stream.
			ret = srcBuf.readInt32(ref this.MingJiangId);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			// Read limit for the name, 30, taken from a parsed literal rather than from
			// LENGTH_MingJiangName.
			int l = (int)uint.Parse("30");
			// Only grows the buffer: a null field would throw here, and an array longer than 30
			// set by a caller is kept, while the read limit stays 30.
			if (this.MingJiangName.GetLength(0) < l)
			{
				this.MingJiangName = new Byte[(long)MingJiangPoolInfo.LENGTH_MingJiangName];
			}
            
			// The array is passed by ref, so after the call the field may refer to a different
			// array than before.
			ret = srcBuf.readCString(ref this.MingJiangName, l);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			return ret;
		}

	}

	/// <summary>
	/// Two unsigned IDs, two single-byte values and a signed Int32 count, read in the order
	/// declared.
	/// </summary>
	public class VirtualItemInfo: tsf4g_csharp_interface
	{
		public VirtualItemInfo()
		{
		}

		public static readonly uint BASEVERSION = ((uint)1);
		public static readonly uint CURRVERSION = ((uint)1);
		public uint VirtualItemID;
		public uint ItemID;
		public Byte Color;
		public Byte Prefix;
		public int Num;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType load(ref Byte[] buffer, int size,ref int usedSize, uint cutVer)
		{        
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
			return ret;     
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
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

			// VirtualItemID and ItemID are both read as unsigned 32-bit values.
			ret = srcBuf.readUInt32(ref this.VirtualItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt32(ref this.ItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.Color);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.Prefix);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			// Num is signed, unlike the two IDs before it.
			ret = srcBuf.readInt32(ref this.Num);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			return ret;
		}

	}
    
	/// <summary>
	/// Quality and Color are single bytes followed by a signed Int32 CorrValue.
	/// </summary>
	public class QualityCorrection : tsf4g_csharp_interface
	{
		public QualityCorrection()
		{
		}

		public static readonly uint BASEVERSION = ((uint)1);
		public static readonly uint CURRVERSION = ((uint)1);
		public Byte Quality;
		public Byte Color;
		public int CorrValue;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType load(ref Byte[] buffer, int size,ref int usedSize, uint cutVer)
		{        
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
			return ret;     
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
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

			// Both one-byte fields come before the four-byte value, so widening either one would
			// move CorrValue.
			ret = srcBuf.readUInt8(ref this.Quality);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readUInt8(ref this.Color);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			ret = srcBuf.readInt32(ref this.CorrValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    return ret;
    
			return ret;
		}

	}
    
	/// <summary>
	/// Two signed Int32 values. CKuaFuHideUIConf holds ten of these in a row.
	/// </summary>
	public class CWarBattleUIMode : tsf4g_csharp_interface
	{
		public CWarBattleUIMode()
		{
		}

		/// <summary>
		/// Declared without the uint cast used in other classes, but the value is still 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int warType;
		public int UIMode;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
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

			// warType is read before UIMode.
			ret = srcBuf.readInt32(ref this.warType);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = srcBuf.readInt32(ref this.UIMode);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			return ret;
		}

	}
    
	/// <summary>
	/// Composite record: two Int32 header values followed by ten CWarBattleUIMode entries, which
	/// gives twenty-two Int32 values in all.
	/// </summary>
	public class CKuaFuHideUIConf : tsf4g_csharp_interface
	{
		public CKuaFuHideUIConf()
		{
			// The count 10 is a bare literal repeated in the load loop, so both must change
			// together. Every slot is filled because load calls load on each element in place.
			WarBattlies = new CWarBattleUIMode[10];
			for(int i = 0; i < 10; ++i)
			{
				WarBattlies[i] = new CWarBattleUIMode();
			}
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int uiid;
		public int KuaFuUIMode;
		/// <summary>
		/// Replacing this array with fewer than ten elements makes load throw
		/// IndexOutOfRangeException.
		/// </summary>
		public CWarBattleUIMode[] WarBattlies;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((null == buffer) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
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

			// uiid comes first, then KuaFuUIMode, and only then the ten entries.
			ret = srcBuf.readInt32(ref this.uiid);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			ret = srcBuf.readInt32(ref this.KuaFuUIMode);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				return ret;

			// Loads entries 0 through 9 in order, each taking two Int32 values from the same
			// reader.
			for (int i = 0; i < 10; i++)
			{
				// Each entry gets the clamped cutVer and continues where the previous entry
				// stopped.
				ret = this.WarBattlies[i].load(ref srcBuf, cutVer);
				// Stops at the first failing entry. Entries already read keep their new values.
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
					return ret;
			}

			// Returns TDR_NO_ERROR only after the header and all ten entries have loaded.
			return ret;
		}

	}
}
