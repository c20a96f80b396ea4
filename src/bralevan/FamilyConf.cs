/*
 * Turns raw bytes into family configuration records, with one class per record shape and a public
 * field for each value. Each class has two load overloads. The byte-array overload checks its
 * arguments, wraps them in a TdrReadBuf, hands off to the buffer overload and then reports how
 * many bytes were consumed. The buffer overload clamps the requested version, then reads the
 * fields strictly in declaration order and stops at the first read that does not return
 * TDR_NO_ERROR. The classes share no state, and construct() changes nothing, so calling it before
 * or after load makes no difference.
 */
using System;
using tsf4g_tdr_csharp;
namespace bralevan
{
/// <summary>
/// Six 32-bit integers read back to back, 4*6 = 24 bytes. The sz-prefixed fields are declared and
/// read as int like the others.
/// </summary>
public class FamilyWelfareUIConf : tsf4g_csharp_interface
{
    public  int iWelfareID;
    public  int szWelfareName;
    public  int szIconName;
    public  int szBriefDesc;
    public  int szWelfareDesc;
    public  int iOpenLevel;
    public FamilyWelfareUIConf()
    {
    }
    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cutVer that load accepts. With both at 1, load reads
    /// the same fields for every accepted cutVer.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;

    /// <summary>
    /// Does no initialization and returns TDR_NO_ERROR unconditionally. Fields keep their C#
    /// default of zero until load fills them.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        return ret;
    }

    /// <summary>
    /// size is how many leading bytes of buffer may be read. A null or empty array is rejected
    /// before any TdrReadBuf is made, as is a size larger than the array (for example size 30 on a
    /// 24-byte array). usedSize is then left unchanged. A size of 0 on a non-empty array passes
    /// this check.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        // usedSize is assigned whether or not the inner load succeeded, so after an error it holds
        // the buffer's used size at the point reading stopped.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Reads into this existing instance. If a read fails midway, the fields already read hold new
    /// values and the rest keep their old ones; nothing is rolled back.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // cutVer 0, or any value above CURRVERSION, becomes CURRVERSION. With both constants at 1,
        // inputs 0, 1 and 7 all end as 1, so the check below cannot return while BASEVERSION is 1.
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        // Each status is checked at once and the first failure is returned as is. The order of
        // these reads fixes the byte layout, so swapping two of them would put each value into the
        // wrong field.
        ret = srcBuf.readInt32(ref this.iWelfareID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.szWelfareName);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.szIconName);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.szBriefDesc);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.szWelfareDesc);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.iOpenLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }
}
}


namespace bralevan
{

/// <summary>
/// Same six-int32, 24-byte layout as FamilyWelfareUIConf under its own field names. The two classes
/// share no code, so a layout change must be made in each separately.
/// </summary>
public class FamilyBattleUIConf : tsf4g_csharp_interface
{
    public  int iBattleID;
    public  int szBattleName;
    public  int szIconName;
    public  int szBriefDesc;
    public  int szBattleDesc;
    public  int iOpenLevel;
    public FamilyBattleUIConf()
    {
    }
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// The final return passes through the status of the last read, so TDR_NO_ERROR comes back only
    /// after all six fields have been read.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        // If this first read fails, it returns before any field of the instance has changed.
        ret = srcBuf.readInt32(ref this.iBattleID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.szBattleName);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.szIconName);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.szBriefDesc);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.szBattleDesc);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.iOpenLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }
}
}


namespace bralevan
{

/// <summary>
/// Mixed-width record: two unsigned bytes, then three int32 values, 1+1+4+4+4 = 14 bytes when every
/// read succeeds.
/// </summary>
public class CreateFamilyConf : tsf4g_csharp_interface
{
    public  byte bFamilyLevel;
    public  byte bCostMoneyType;
    public  int iCostMoneyNum;
    public  int iInitialFund;
    public  int szExtraText;
    public CreateFamilyConf()
    {
    }
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        // bFamilyLevel and bCostMoneyType are read with readUInt8, one byte each, which limits
        // them to 0 through 255. Reading either as int32 would shift every later field by three
        // bytes.
        ret = srcBuf.readUInt8(ref this.bFamilyLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt8(ref this.bCostMoneyType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.iCostMoneyNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // iInitialFund is read only after iCostMoneyNum has succeeded. A failure here leaves both
        // bytes and iCostMoneyNum updated and the last two ints untouched.
        ret = srcBuf.readInt32(ref this.iInitialFund);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.szExtraText);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }
}
}


namespace bralevan
{

/// <summary>
/// Two int32 values, a fixed run of ten int32 attribute values, then three more int32 values: 8 +
/// 40 + 12 = 60 bytes.
/// </summary>
public class FamilySkillEffectConf : tsf4g_csharp_interface
{
    public  int SkillNo;
    public  int szSkillEffect;
    public  int[] attrValue;
    public  int IconAtlas;
    public  int SkillIcon;
    public  int SkillName;
    public FamilySkillEffectConf()
    {
        // load writes into indices 0 through 9 of this existing array and never allocates one, so
        // it must be sized here.
        attrValue = new int[10];
    }
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        ret = srcBuf.readInt32(ref this.SkillNo);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.szSkillEffect);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // The fixed count of 10 matches the constructor's allocation. A failure at i = 4 returns
        // with attrValue[0] to attrValue[3] refreshed and attrValue[4] to attrValue[9] unchanged.
        for( int i=0; i<10; i++ )
        {
            ret = srcBuf.readInt32(ref this.attrValue[i]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

        // These three fields come after the whole array, so any failure inside the loop leaves
        // them untouched.
        ret = srcBuf.readInt32(ref this.IconAtlas);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.SkillIcon);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.SkillName);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }
}
}


namespace bralevan
{

/// <summary>
/// Six int32 fields, 24 bytes, read in declaration order from SkillNo to CostPlayerGongZi, with no
/// range checks on levels or costs.
/// </summary>
public class FamilySkillLearnConf : tsf4g_csharp_interface
{
    public  int SkillNo;
    public  int SkillLevel;
    public  int LimitRoleLevel;
    public  int LimitArmyHallLevel;
    public  int CostFamilyMoney;
    public  int CostPlayerGongZi;
    public FamilySkillLearnConf()
    {
    }
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        ret = srcBuf.readInt32(ref this.SkillNo);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.SkillLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.LimitRoleLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.LimitArmyHallLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.CostFamilyMoney);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.CostPlayerGongZi);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }
}
}


namespace bralevan
{

/// <summary>
/// One byte for bCostMoneyType, then three int32 values, 1+4+4+4 = 13 bytes. Unlike
/// CreateFamilyConf, there is no level byte before the cost type.
/// </summary>
public class BuyFamilyFundConf : tsf4g_csharp_interface
{
    public  byte bCostMoneyType;
    public  int iCostMoneyNum;
    public  int iGetFamilyFund;
    public  int iGetPersonalSalary;
    public BuyFamilyFundConf()
    {
    }
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        return ret;
    }

    /// <summary>
    /// The check compares size with the array length, not with the 13 bytes this record occupies.
    /// Whether enough bytes remain is left to the individual reads below.
    /// </summary>
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        ret = srcBuf.readUInt8(ref this.bCostMoneyType);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.iCostMoneyNum);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.iGetFamilyFund);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.iGetPersonalSalary);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }
}
}


namespace bralevan
{

/// <summary>
/// An int32, two unsigned bytes, then two int32 values: 4+1+1+4+4 = 14 bytes. The byte pair sits
/// between int32 fields, so iAddSalary starts at offset 6.
/// </summary>
public class DonateFamilyItemConf : tsf4g_csharp_interface
{
    public  int iItemID;
    public  byte bItemLevel;
    public  byte bDailyMax;
    public  int iAddSalary;
    public  int iAddFamilyFund;
    public DonateFamilyItemConf()
    {
    }
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;

    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
    {
        srcBuf.disableEndian();
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if(0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        
        ret = srcBuf.readInt32(ref this.iItemID);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // bItemLevel and bDailyMax are one unsigned byte each, so neither can hold more than 255.
        ret = srcBuf.readUInt8(ref this.bItemLevel);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readUInt8(ref this.bDailyMax);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        ret = srcBuf.readInt32(ref this.iAddSalary);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        // When every read succeeds, this status becomes the method's result, and usedSize in the
        // array overload then reports 14.
        ret = srcBuf.readInt32(ref this.iAddFamilyFund);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }

        return ret;
    }
}
}
