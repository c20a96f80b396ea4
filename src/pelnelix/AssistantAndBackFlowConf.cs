/*
 * Loads a set of configuration records from binary buffers into classes with public fields, all
 * implementing the same interface and using identical version handling. Each class offers a
 * byte-array load that checks the array, wraps it in a TdrReadBuf and passes it to a stream load.
 * The stream load clamps cutVer, reads the fields in declaration order and returns the first error
 * it meets. Composite records own fixed-size arrays of element records, built in their
 * constructors, and load each element from the same reader, so each element continues where the
 * parent stopped. Fixed-length byte fields are read with readCString into arrays sized by LENGTH_
 * constants.
 */
using tsf4g_tdr_csharp;
namespace pelnelix
{
 using tsf4g_tdr_csharp = net;


 // struct AssistantSkillNode
public class AssistantSkillNode : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    /// <summary>
    /// This is the record's only field, read as an unsigned 32-bit value, so one node takes 4 bytes
    /// of the stream.
    /// </summary>
    public uint AssisntantSkillID;
    public AssistantSkillNode()
    {
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// construct does no work and always reports success, so every field keeps the value left by
    /// the constructor.
    /// </summary>
    public TdrError.ErrorType
    construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    public TdrError.ErrorType
    load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // Rejects a null or empty array and a size larger than the array. A size of 0 on a
        // non-empty array passes this check.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        // usedSize is written after the stream load returns, on failure as well as on success.
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    public TdrError.ErrorType
    load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        // disableEndian is called on the reader before any read. A nested element load calls it
        // again on the same reader.
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // cutVer 0 selects the current version, and any larger request is cut down to it: cutVer 0
        // becomes 1, and cutVer 3 becomes 1.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        // A clamped version below BASEVERSION ends the load with TDR_ERR_CUTVER_TOO_SMALL before
        // anything is read.
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

    //AssisntantSkillID    
    ret = srcBuf.readUInt32(ref this.AssisntantSkillID);
    // A failed read returns its error. AssistantBaseInfoConf checks this result to stop its
    // skill-node loop.
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }

        return ret;
    }
}


 // struct AssistantBaseInfoConf
public class AssistantBaseInfoConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public int AssistantNo;
    public int AssistantName;
    public int IconName;
    public int ResourcesID;
    public int CardDes;
    public int AssistantQuality;
    public int ActiveRoleLevelLimit;
    public int ElementAffinity;
    public int AssistantBaseSpeed;
    public int CarrySoldierNo;
    /// <summary>
    /// The array is fixed at five entries. load indexes 0 to 4 without checking the length, so the
    /// array must keep at least five non-null nodes.
    /// </summary>
    public AssistantSkillNode[ ] AssistantSkillNode = new AssistantSkillNode[5];
    public AssistantBaseInfoConf()
    {
    // Fills every slot so that load can call each node's load. The new expression resolves to the
    // AssistantSkillNode type even though the field shares its name.
    for (int i = 0; i < 5; i++)
    {
    AssistantSkillNode[i] = new AssistantSkillNode();
    }
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType
    construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    public TdrError.ErrorType
    load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // This is the same check as in the other byte-array loads. The nested nodes are loaded
        // through the stream overload, not through this one.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    public TdrError.ErrorType
    load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

    //AssistantNo    
    ret = srcBuf.readInt32(ref this.AssistantNo);
    // Ten 32-bit integers come first (40 bytes), then five 4-byte skill nodes, 60 bytes in all.
    // Any failed read returns at once and leaves the later fields unchanged.
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //AssistantName    
    ret = srcBuf.readInt32(ref this.AssistantName);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //IconName    
    ret = srcBuf.readInt32(ref this.IconName);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //ResourcesID    
    ret = srcBuf.readInt32(ref this.ResourcesID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //CardDes    
    ret = srcBuf.readInt32(ref this.CardDes);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //AssistantQuality    
    ret = srcBuf.readInt32(ref this.AssistantQuality);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //ActiveRoleLevelLimit    
    ret = srcBuf.readInt32(ref this.ActiveRoleLevelLimit);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //ElementAffinity    
    ret = srcBuf.readInt32(ref this.ElementAffinity);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //AssistantBaseSpeed    
    ret = srcBuf.readInt32(ref this.AssistantBaseSpeed);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //CarrySoldierNo    
    ret = srcBuf.readInt32(ref this.CarrySoldierNo);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //AssistantSkillNode    5 counts
    for (int i = 0; i < 5; i++)
    {
    // Each node reads from the same reader with the already clamped cutVer, continuing where
    // CarrySoldierNo ended. A failure at node i leaves the nodes after i with their previous
    // values.
    ret = AssistantSkillNode[i].load(ref srcBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    }
        return ret;
    }
}


 // struct AssistantWarAttr
public class AssistantWarAttr : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    /// <summary>
    /// Six 32-bit integers are read in this order, 24 bytes per record.
    /// </summary>
    public int AssistantNo;
    public int WG;
    public int FG;
    public int WF;
    public int FF;
    public int HP;
    public AssistantWarAttr()
    {
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType
    construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    public TdrError.ErrorType
    load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    public TdrError.ErrorType
    load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

    //AssistantNo    
    ret = srcBuf.readInt32(ref this.AssistantNo);
    // Reads stop at the first error, so on a short buffer the fields up to the failure are updated
    // and the rest keep their values.
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //WG    
    ret = srcBuf.readInt32(ref this.WG);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //FG    
    ret = srcBuf.readInt32(ref this.FG);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //WF    
    ret = srcBuf.readInt32(ref this.WF);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //FF    
    ret = srcBuf.readInt32(ref this.FF);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //HP    
    ret = srcBuf.readInt32(ref this.HP);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
        return ret;
    }
}


 // struct AssistantChooseCardConf
public class AssistantChooseCardConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    /// <summary>
    /// Twelve 32-bit integers are read in declaration order, 48 bytes per record.
    /// </summary>
    public int CardType;
    public int EveryDayFreeTimes;
    public int IntervalMins;
    public int EverydayMaxChooseTimes;
    public int CostMoneyType;
    public int ConstMoneyCnt;
    public int CostItemNo;
    public int CostItemCnt;
    public int PurpleCardChooseTimes;
    public int FirstChooseCardPoolID;
    public int BaseChooseCardPoolID;
    public int AdvancedChooseCardPoolID;
    public AssistantChooseCardConf()
    {
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType
    construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    public TdrError.ErrorType
    load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    public TdrError.ErrorType
    load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

    //CardType    
    ret = srcBuf.readInt32(ref this.CardType);
    // The order of these reads is the order in the stream. Moving a read would shift every field
    // after it onto the wrong bytes, while moving only a field declaration changes nothing in
    // parsing.
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //EveryDayFreeTimes    
    ret = srcBuf.readInt32(ref this.EveryDayFreeTimes);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //IntervalMins    
    ret = srcBuf.readInt32(ref this.IntervalMins);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //EverydayMaxChooseTimes    
    ret = srcBuf.readInt32(ref this.EverydayMaxChooseTimes);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //CostMoneyType    
    ret = srcBuf.readInt32(ref this.CostMoneyType);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //ConstMoneyCnt    
    ret = srcBuf.readInt32(ref this.ConstMoneyCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //CostItemNo    
    ret = srcBuf.readInt32(ref this.CostItemNo);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //CostItemCnt    
    ret = srcBuf.readInt32(ref this.CostItemCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //PurpleCardChooseTimes    
    ret = srcBuf.readInt32(ref this.PurpleCardChooseTimes);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //FirstChooseCardPoolID    
    ret = srcBuf.readInt32(ref this.FirstChooseCardPoolID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //BaseChooseCardPoolID    
    ret = srcBuf.readInt32(ref this.BaseChooseCardPoolID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //AdvancedChooseCardPoolID    
    ret = srcBuf.readInt32(ref this.AdvancedChooseCardPoolID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
        return ret;
    }
}


 // struct AssistantCardPoolConf
public class AssistantCardPoolConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    /// <summary>
    /// Four 32-bit integers, 16 bytes per record.
    /// </summary>
    public int PoolID;
    public int ItemNO;
    public int MinLev;
    public int MaxLev;
    public AssistantCardPoolConf()
    {
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType
    construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    public TdrError.ErrorType
    load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    public TdrError.ErrorType
    load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

    //PoolID    
    ret = srcBuf.readInt32(ref this.PoolID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //ItemNO    
    ret = srcBuf.readInt32(ref this.ItemNO);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //MinLev    
    ret = srcBuf.readInt32(ref this.MinLev);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //MaxLev    
    ret = srcBuf.readInt32(ref this.MaxLev);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
        return ret;
    }
}


 // struct C_BackFlowActiveAwardConf
public class C_BackFlowActiveAwardConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public int ID;
    /// <summary>
    /// Read with readUInt8 as one byte between two 32-bit fields. The reads are sequential, and no
    /// bytes are skipped around it.
    /// </summary>
    public byte ActivityType;
    public int TargetAmount;
    /// <summary>
    /// Preallocated at 256 bytes, so load reads into it without allocating. LENGTH_ActivityName
    /// holds the same size.
    /// </summary>
    public byte[] ActivityName = new byte[256];     // LENGTH=256 字节
    public byte[] ActivityTip = new byte[1024];     // LENGTH=1024 字节
    /// <summary>
    /// Two AwardItem elements are built in the constructor, and load indexes both without a length
    /// check.
    /// </summary>
    public AwardItem[ ] Award = new AwardItem[2];
    public C_BackFlowActiveAwardConf()
    {
    for (int i = 0; i < 2; i++)
    {
    // Every award slot is filled here because load calls Award[i].load with no null check.
    Award[i] = new AwardItem();
    }
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// In load, this value is used only to size a replacement array when the field holds one
    /// shorter than 256 bytes.
    /// </summary>
    public static readonly uint LENGTH_ActivityName = 256;
    public static readonly uint LENGTH_ActivityTip = 1024;
    public TdrError.ErrorType
    construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    public TdrError.ErrorType
    load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    public TdrError.ErrorType
    load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

    //ID    
    ret = srcBuf.readInt32(ref this.ID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //ActivityType    
    ret = srcBuf.readUInt8(ref this.ActivityType);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //TargetAmount    
    ret = srcBuf.readInt32(ref this.TargetAmount);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //ActivityName
    {
        // The read length is fixed at 256 whatever the array's current length. A shorter array,
        // such as a 10-byte one assigned by a caller, is swapped for a new 256-byte array, while a
        // longer one is kept.
        int iLen = 256;
        if (ActivityName.GetLength(0) < iLen)
        {
            ActivityName = new byte[(int)LENGTH_ActivityName];
        }

        // The field is passed by ref with the 256 length. A failed read returns its error and
        // skips ActivityTip and Award.
        ret = srcBuf.readCString(ref this.ActivityName, iLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    }
    //ActivityTip
    {
        // Same rule as ActivityName with 1024: a shorter array is replaced by one sized
        // LENGTH_ActivityTip before reading.
        int iLen = 1024;
        if (ActivityTip.GetLength(0) < iLen)
        {
            ActivityTip = new byte[(int)LENGTH_ActivityTip];
        }

        ret = srcBuf.readCString(ref this.ActivityTip, iLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    }
    //Award    2 counts
    for (int i = 0; i < 2; i++)
    {
    // Award items are read after both strings from the same reader, each taking 7 bytes (4 + 2 +
    // 1) when all its reads succeed.
    ret = Award[i].load(ref srcBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    }
        return ret;
    }
}


 // struct C_BackFlowDailyAwardConf
public class C_BackFlowDailyAwardConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    /// <summary>
    /// Four 32-bit integers, 16 bytes per record.
    /// </summary>
    public int ID;
    public int RewardID;
    public int RewardNum;
    public int RewardBindType;
    public C_BackFlowDailyAwardConf()
    {
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType
    construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    public TdrError.ErrorType
    load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    public TdrError.ErrorType
    load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

    //ID    
    ret = srcBuf.readInt32(ref this.ID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //RewardID    
    ret = srcBuf.readInt32(ref this.RewardID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //RewardNum    
    ret = srcBuf.readInt32(ref this.RewardNum);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //RewardBindType    
    ret = srcBuf.readInt32(ref this.RewardBindType);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
        return ret;
    }
}


 // struct AwardItem
public class AwardItem : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    /// <summary>
    /// The layout is a 32-bit ItemNo, a signed 16-bit ItemCnt and an unsigned byte BindAttr, 7
    /// bytes read back to back. This is the element type of the Award arrays in both award records.
    /// </summary>
    public int ItemNo;
    public short ItemCnt;
    public byte BindAttr;
    public AwardItem()
    {
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType
    construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    public TdrError.ErrorType
    load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    public TdrError.ErrorType
    load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

    //ItemNo    
    ret = srcBuf.readInt32(ref this.ItemNo);
    // ItemCnt is read as a signed 16-bit value, so a stored count ranges from -32768 to 32767.
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //ItemCnt    
    ret = srcBuf.readInt16(ref this.ItemCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //BindAttr    
    ret = srcBuf.readUInt8(ref this.BindAttr);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
        return ret;
    }
}


 // struct C_BackFlowNewServerConf
public class C_BackFlowNewServerConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    /// <summary>
    /// Same field types as AwardItem, preceded by a 32-bit ID: 4 + 4 + 2 + 1 = 11 bytes per record.
    /// The fields are read directly, not through an AwardItem.
    /// </summary>
    public int ID;
    public int ItemNo;
    public short ItemCnt;
    public byte BindAttr;
    public C_BackFlowNewServerConf()
    {
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType
    construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    public TdrError.ErrorType
    load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    public TdrError.ErrorType
    load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

    //ID    
    ret = srcBuf.readInt32(ref this.ID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //ItemNo    
    ret = srcBuf.readInt32(ref this.ItemNo);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //ItemCnt    
    ret = srcBuf.readInt16(ref this.ItemCnt);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //BindAttr    
    ret = srcBuf.readUInt8(ref this.BindAttr);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
        return ret;
    }
}


 // struct C_BackFlowRechargeAwardConf
public class C_BackFlowRechargeAwardConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public int ID;
    /// <summary>
    /// Unlike C_BackFlowActiveAwardConf, this record places the 256-byte name between ID and
    /// TargetNum, so TargetNum is read only after the string.
    /// </summary>
    public byte[] ActivityName = new byte[256];     // LENGTH=256 字节
    public int TargetNum;
    /// <summary>
    /// Three AwardItem entries here against two in C_BackFlowActiveAwardConf. load reads exactly
    /// three.
    /// </summary>
    public AwardItem[ ] Award = new AwardItem[3];
    public C_BackFlowRechargeAwardConf()
    {
    for (int i = 0; i < 3; i++)
    {
    Award[i] = new AwardItem();
    }
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public static readonly uint LENGTH_ActivityName = 256;
    public TdrError.ErrorType
    construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }

    public TdrError.ErrorType
    load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return ret;
    }

    public TdrError.ErrorType
    load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // The awards below receive this clamped cutVer, not the caller's original value.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

    //ID    
    ret = srcBuf.readInt32(ref this.ID);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //ActivityName
    {
        // A name array shorter than 256 bytes is replaced before reading, and the read always asks
        // for 256.
        int iLen = 256;
        if (ActivityName.GetLength(0) < iLen)
        {
            ActivityName = new byte[(int)LENGTH_ActivityName];
        }

        ret = srcBuf.readCString(ref this.ActivityName, iLen);
        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
        {
            return ret;
        }
    }
    //TargetNum    
    ret = srcBuf.readInt32(ref this.TargetNum);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    //Award    3 counts
    for (int i = 0; i < 3; i++)
    {
    // The three awards follow TargetNum on the same reader. A failure in award i returns at once
    // and leaves the later awards with their old values.
    ret = Award[i].load(ref srcBuf, cutVer);
    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    {
        return ret;
    }
    }
        // Reaching this line means every read returned TDR_NO_ERROR, so ret holds that value.
        return ret;
    }
}

}
