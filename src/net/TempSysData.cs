/*
 * Holds one payload per system ID and serializes whichever one a caller-supplied selector picks,
 * acting as the body of a tagged union whose tag is stored elsewhere. Each selector maps to one
 * field; select creates that field on demand, and construct, load and visualize all go through
 * select. pack and unpack spell out each case so they can apply per-member version gates. A cutVer
 * argument is clamped to CURRVERSION and compared with each member's VERSION_ constant: below it,
 * pack writes nothing and unpack resets the member instead of reading. Selector 2 and any value
 * outside 1–15 match no member, so select returns null and the other calls do nothing and report
 * success.
 */
using System.Security.Cryptography;

namespace net{
public class TempSysData //C#
{
    /// <summary>
    /// Lowest accepted cutVer. Because 0 is replaced by CURRVERSION before the check and a uint is
    /// never negative, the TDR_ERR_CUTVER_TOO_SMALL branches can be reached only if this constant
    /// is raised above 1.
    /// </summary>
    public  static readonly  uint  BASEVERSION = (uint)1;
    /// <summary>
    /// Newest layout version. A cutVer of 0, or any value above 25, is replaced by this value, so
    /// callers pass 0 to mean the full current layout. It equals the largest VERSION_ constant
    /// below, so at CURRVERSION every member is handled.
    /// </summary>
    public  static readonly  uint  CURRVERSION = (uint)25;
    /// <summary>
    /// Each VERSION_ constant is the lowest cutVer at which that member is present in the stream.
    /// Selectors 1, 3, 4 and 5 have no such constant and are handled at every version. Example:
    /// VERSION_stShenBingBreedActData is 19, so packing selector 9 with cutVer 18 writes nothing
    /// for it.
    /// </summary>
    public  static readonly  uint  VERSION_stLuckyLadyActData = (uint)4;
    public  static readonly  uint  VERSION_stPlayerOperationBossActData = (uint)6;
    public  static readonly  uint  VERSION_stSpringGiftActData = (uint)11;
    public  static readonly  uint  VERSION_stShenBingBreedActData = (uint)19;
    public  static readonly  uint  VERSION_stFamilyBeastActData = (uint)18;
    public  static readonly  uint  VERSION_stPlayerKingTreasureCommData = (uint)20;
    public  static readonly  uint  VERSION_stPlayerKingTreasureAccAward = (uint)20;
    /// <summary>
    /// These three share version 25, the same as CURRVERSION, so their payloads appear only when
    /// cutVer is 25 or is clamped to 25 (0 or above 25).
    /// </summary>
    public  static readonly  uint  VERSION_stNewSvrActScoreRecWarAdd = (uint)25;
    public  static readonly  uint  VERSION_stNewSvrActScoreRecTransCountryDeduct = (uint)25;
    public  static readonly  uint  VERSION_stNewSvrActCommData = (uint)25;

    //构造函数
    public TempSysData()
    {
    }


    /// <summary>
    /// One field per selector, as given by the SID comments; no field exists for SID 2. Every
    /// method here touches only the field for the current selector, so the other fields keep
    /// whatever earlier calls left in them.
    /// </summary>
    public QiTianLeActRecord  stQiTianLeActInfo;   //SID=1
    public UpdateCompensationActData  stUpdateCompensationActData;   //SID=3
    public LimitFlowerActData  stLimitFlowerActData;   //SID=4
    public TjbdLimitItemNode  stTjbdLimitItemNode;   //SID=5
    public LuckyLadyActData  stLuckyLadyActData;   //SID=6
    public PlayerOperationBossActData  stPlayerOperationBossActData;   //SID=7
    public SpringGiftActData  stSpringGiftActData;   //SID=8
    public ShenBingBreedActData  stShenBingBreedActData;   //SID=9
    public PlayerFamilyBeastActData  stFamilyBeastActData;   //SID=10
    public PlayerKingTreasureCommData  stPlayerKingTreasureCommData;   //SID=11
    public PlayerKingTreasureAccAward  stPlayerKingTreasureAccAward;   //SID=12
    public NewSvrActScoreRecWarAdd  stNewSvrActScoreRecWarAdd;   //SID=13
    public NewSvrActScoreRecTransCountryDeduct  stNewSvrActScoreRecTransCountryDeduct;   //SID=14
    public NewSvrActCommData  stNewSvrActCommData;   //SID=15

//select接口 
public tsf4g_csharp_interface select(long selector)
{
    // Returns the field for the selector, creating it with its parameterless constructor when it
    // is still null. The result is therefore non-null for every known selector, and repeated calls
    // return the same instance. An existing field is returned as is, not reset.
    if (selector == 1)
    {
        if(stQiTianLeActInfo == null) stQiTianLeActInfo = new QiTianLeActRecord();
        return stQiTianLeActInfo;
    }
    if (selector == 3)
    {
        if(stUpdateCompensationActData == null) stUpdateCompensationActData = new UpdateCompensationActData();
        return stUpdateCompensationActData;
    }
    if (selector == 4)
    {
        if(stLimitFlowerActData == null) stLimitFlowerActData = new LimitFlowerActData();
        return stLimitFlowerActData;
    }
    if (selector == 5)
    {
        if(stTjbdLimitItemNode == null) stTjbdLimitItemNode = new TjbdLimitItemNode();
        return stTjbdLimitItemNode;
    }
    if (selector == 6)
    {
        if(stLuckyLadyActData == null) stLuckyLadyActData = new LuckyLadyActData();
        return stLuckyLadyActData;
    }
    if (selector == 7)
    {
        if(stPlayerOperationBossActData == null) stPlayerOperationBossActData = new PlayerOperationBossActData();
        return stPlayerOperationBossActData;
    }
    if (selector == 8)
    {
        if(stSpringGiftActData == null) stSpringGiftActData = new SpringGiftActData();
        return stSpringGiftActData;
    }
    if (selector == 9)
    {
        if(stShenBingBreedActData == null) stShenBingBreedActData = new ShenBingBreedActData();
        return stShenBingBreedActData;
    }
    if (selector == 10)
    {
        if(stFamilyBeastActData == null) stFamilyBeastActData = new PlayerFamilyBeastActData();
        return stFamilyBeastActData;
    }
    if (selector == 11)
    {
        if(stPlayerKingTreasureCommData == null) stPlayerKingTreasureCommData = new PlayerKingTreasureCommData();
        return stPlayerKingTreasureCommData;
    }
    if (selector == 12)
    {
        if(stPlayerKingTreasureAccAward == null) stPlayerKingTreasureAccAward = new PlayerKingTreasureAccAward();
        return stPlayerKingTreasureAccAward;
    }
    if (selector == 13)
    {
        if(stNewSvrActScoreRecWarAdd == null) stNewSvrActScoreRecWarAdd = new NewSvrActScoreRecWarAdd();
        return stNewSvrActScoreRecWarAdd;
    }
    if (selector == 14)
    {
        if(stNewSvrActScoreRecTransCountryDeduct == null) stNewSvrActScoreRecTransCountryDeduct = new NewSvrActScoreRecTransCountryDeduct();
        return stNewSvrActScoreRecTransCountryDeduct;
    }
    if (selector == 15)
    {
        if(stNewSvrActCommData == null) stNewSvrActCommData = new NewSvrActCommData();
        return stNewSvrActCommData;
    }
    // Selector 2, 0, negatives and values above 15 fall through to null. construct, load and
    // visualize treat that null as nothing to do and return success.
    return null;
}

//构造函数 
public TdrError.ErrorType construct(long selector) 
{  
    // Default result for unknown selectors, so construct(2) succeeds without touching any field.
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
    // select creates the member if it is missing, so a known member is always non-null before its
    // own construct runs. That member's result is returned directly.
    tsf4g_csharp_interface sel = select(selector);
    if (null != sel)
    {
        return sel.construct();
    }
    return ret;
}

//打包函数，将内存转换成二进制流，供传输和存储
public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
{
    // Rejects an empty array or a size larger than the array. size bounds how many bytes the write
    // buffer may use.
    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
    // The selector is passed through unchanged. This overload only chooses the member to write; it
    // writes no tag of its own.
    TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer);
    // buffer and usedSize are updated only on success. On any error they keep the values the
    // caller passed in.
    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
    {
        buffer = destBuf.getBeginPtr() ;
        usedSize = destBuf.getUsedSize() ;
    }

    return iRet;
}

//打包函数，将内存转换成二进制流，供传输和存储
public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
{
    // A cutVer of 0 means the current version, and a newer one is capped. For example, cutVer 30
    // becomes 25 and cutVer 0 becomes 25, while cutVer 12 is kept.
    if (0 == cutVer || CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    // Selectors 1, 3, 4 and 5 are packed at every version. A null member is an error rather than
    // an empty payload, so callers must fill or construct the chosen member before packing.
    if (1 == selector)
    {
        if(null == stQiTianLeActInfo)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = stQiTianLeActInfo.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
    }
    else if (3 == selector)
    {
        if(null == stUpdateCompensationActData)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = stUpdateCompensationActData.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
    }
    else if (4 == selector)
    {
        if(null == stLimitFlowerActData)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = stLimitFlowerActData.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
    }
    else if (5 == selector)
    {
        if(null == stTjbdLimitItemNode)
        {
            return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
        }
        iRet = stTjbdLimitItemNode.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
    }
    else if (6 == selector)
    {
        // Gated selectors skip the member entirely when cutVer is older than it, returning success
        // with nothing written. The null check sits inside the gate, so a null member is an error
        // only when it would actually be written. Example: selector 6 with cutVer 3 writes nothing
        // even if stLuckyLadyActData is null; with cutVer 4 it must be set.
        if(VERSION_stLuckyLadyActData <= cutVer)
        {
            if(null == stLuckyLadyActData)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            iRet = stLuckyLadyActData.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    }
    else if (7 == selector)
    {
        if(VERSION_stPlayerOperationBossActData <= cutVer)
        {
            if(null == stPlayerOperationBossActData)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            iRet = stPlayerOperationBossActData.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    }
    else if (8 == selector)
    {
        if(VERSION_stSpringGiftActData <= cutVer)
        {
            if(null == stSpringGiftActData)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            iRet = stSpringGiftActData.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    }
    else if (9 == selector)
    {
        if(VERSION_stShenBingBreedActData <= cutVer)
        {
            if(null == stShenBingBreedActData)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            iRet = stShenBingBreedActData.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    }
    else if (10 == selector)
    {
        if(VERSION_stFamilyBeastActData <= cutVer)
        {
            if(null == stFamilyBeastActData)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            iRet = stFamilyBeastActData.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    }
    else if (11 == selector)
    {
        if(VERSION_stPlayerKingTreasureCommData <= cutVer)
        {
            if(null == stPlayerKingTreasureCommData)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            iRet = stPlayerKingTreasureCommData.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    }
    else if (12 == selector)
    {
        // Selectors 11 and 12 both need cutVer 20, so with cutVer 19 either payload is dropped.
        if(VERSION_stPlayerKingTreasureAccAward <= cutVer)
        {
            if(null == stPlayerKingTreasureAccAward)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            iRet = stPlayerKingTreasureAccAward.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    }
    else if (13 == selector)
    {
        if(VERSION_stNewSvrActScoreRecWarAdd <= cutVer)
        {
            if(null == stNewSvrActScoreRecWarAdd)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            iRet = stNewSvrActScoreRecWarAdd.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    }
    else if (14 == selector)
    {
        if(VERSION_stNewSvrActScoreRecTransCountryDeduct <= cutVer)
        {
            if(null == stNewSvrActScoreRecTransCountryDeduct)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            iRet = stNewSvrActScoreRecTransCountryDeduct.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    }
    else if (15 == selector)
    {
        if(VERSION_stNewSvrActCommData <= cutVer)
        {
            if(null == stNewSvrActCommData)
            {
                return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
            }
            iRet = stNewSvrActCommData.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }
    }

    // Also reached with success for selector 2 or any unknown selector, which write nothing here.
    return iRet;
}

//解包函数，将二进制流转换成内存结构
public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
{
    // Same buffer checks as the byte-array pack. size limits how many bytes the read buffer may
    // consume.
    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
        return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = unpack(selector, ref srcBuf, cutVer);
    // usedSize is set even when unpacking fails, reporting how far reading got. The byte-array
    // pack, by contrast, leaves usedSize alone on error.
    usedSize = srcBuf.getUsedSize();
    return iRet;
}

//解包函数，将二进制流转换成内存结构
public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
{
    // Same clamping as pack, so pack and unpack called with the same cutVer agree on which members
    // are present.
    if (0 == cutVer || CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
        return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

    // An ungated member is created if it is null, then handed to its own unpack. An existing
    // instance is reused rather than replaced.
    if (1 == selector)
    {
        if(null == stQiTianLeActInfo)
        {
            stQiTianLeActInfo = new QiTianLeActRecord();
        }
        iRet = stQiTianLeActInfo.unpack(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

    }
    else if (3 == selector)
    {
        if(null == stUpdateCompensationActData)
        {
            stUpdateCompensationActData = new UpdateCompensationActData();
        }
        iRet = stUpdateCompensationActData.unpack(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

    }
    else if (4 == selector)
    {
        if(null == stLimitFlowerActData)
        {
            stLimitFlowerActData = new LimitFlowerActData();
        }
        iRet = stLimitFlowerActData.unpack(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

    }
    else if (5 == selector)
    {
        if(null == stTjbdLimitItemNode)
        {
            stTjbdLimitItemNode = new TjbdLimitItemNode();
        }
        iRet = stTjbdLimitItemNode.unpack(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

    }
    else if (6 == selector)
    {
        // Mirror of pack's gate. At a cutVer below the member's version the stream holds no bytes
        // for it, so construct(selector) is called instead of reading, and nothing is consumed
        // from srcBuf.
        if(VERSION_stLuckyLadyActData <= cutVer)
        {
            if(null == stLuckyLadyActData)
            {
                stLuckyLadyActData = new LuckyLadyActData();
            }
            iRet = stLuckyLadyActData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            // Creates the member on demand (select) and resets it to defaults.
            iRet = construct(selector);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
    }
    else if (7 == selector)
    {
        if(VERSION_stPlayerOperationBossActData <= cutVer)
        {
            if(null == stPlayerOperationBossActData)
            {
                stPlayerOperationBossActData = new PlayerOperationBossActData();
            }
            iRet = stPlayerOperationBossActData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            // Because construct goes through select, this also creates the member if it was null.
            // After a successful unpack of any known selector, the selected member is non-null.
            iRet = construct(selector);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
    }
    else if (8 == selector)
    {
        if(VERSION_stSpringGiftActData <= cutVer)
        {
            if(null == stSpringGiftActData)
            {
                stSpringGiftActData = new SpringGiftActData();
            }
            iRet = stSpringGiftActData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            iRet = construct(selector);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
    }
    else if (9 == selector)
    {
        if(VERSION_stShenBingBreedActData <= cutVer)
        {
            if(null == stShenBingBreedActData)
            {
                stShenBingBreedActData = new ShenBingBreedActData();
            }
            iRet = stShenBingBreedActData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            iRet = construct(selector);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
    }
    else if (10 == selector)
    {
        if(VERSION_stFamilyBeastActData <= cutVer)
        {
            if(null == stFamilyBeastActData)
            {
                stFamilyBeastActData = new PlayerFamilyBeastActData();
            }
            iRet = stFamilyBeastActData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            iRet = construct(selector);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
    }
    else if (11 == selector)
    {
        if(VERSION_stPlayerKingTreasureCommData <= cutVer)
        {
            if(null == stPlayerKingTreasureCommData)
            {
                stPlayerKingTreasureCommData = new PlayerKingTreasureCommData();
            }
            iRet = stPlayerKingTreasureCommData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            iRet = construct(selector);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
    }
    else if (12 == selector)
    {
        if(VERSION_stPlayerKingTreasureAccAward <= cutVer)
        {
            if(null == stPlayerKingTreasureAccAward)
            {
                stPlayerKingTreasureAccAward = new PlayerKingTreasureAccAward();
            }
            iRet = stPlayerKingTreasureAccAward.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            iRet = construct(selector);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
    }
    else if (13 == selector)
    {
        if(VERSION_stNewSvrActScoreRecWarAdd <= cutVer)
        {
            if(null == stNewSvrActScoreRecWarAdd)
            {
                stNewSvrActScoreRecWarAdd = new NewSvrActScoreRecWarAdd();
            }
            iRet = stNewSvrActScoreRecWarAdd.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            iRet = construct(selector);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
    }
    else if (14 == selector)
    {
        if(VERSION_stNewSvrActScoreRecTransCountryDeduct <= cutVer)
        {
            if(null == stNewSvrActScoreRecTransCountryDeduct)
            {
                stNewSvrActScoreRecTransCountryDeduct = new NewSvrActScoreRecTransCountryDeduct();
            }
            iRet = stNewSvrActScoreRecTransCountryDeduct.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            iRet = construct(selector);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
    }
    else if (15 == selector)
    {
        if(VERSION_stNewSvrActCommData <= cutVer)
        {
            if(null == stNewSvrActCommData)
            {
                stNewSvrActCommData = new NewSvrActCommData();
            }
            iRet = stNewSvrActCommData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
        else
        {
            iRet = construct(selector);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }
    }

    // Unknown selectors read nothing and return success, leaving srcBuf where the caller left it.
    return iRet;
}

//解包函数，将二进制流转换成内存结构
public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int  usedSize, uint cutVer)
{
    // Same buffer checks as the byte-array unpack. usedSize is likewise reported even on failure.
    if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
    {
        return  TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
    }

    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
    TdrError.ErrorType iRet = load(selector, ref srcBuf, cutVer);
    usedSize = srcBuf.getUsedSize();
    return iRet;
}

//解包函数，将二进制流转换成内存结构
public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
{
    // Called on the shared read buffer before anything else. The member's load therefore runs with
    // this setting, and it is not restored before returning.
    srcBuf.disableEndian();

    if (0 == cutVer || CURRVERSION < cutVer)
    {
        cutVer = CURRVERSION;
    }

    if (BASEVERSION > cutVer)
    {
        return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
    }

    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    // Unlike unpack, load has no per-member version gate here. It creates the member through
    // select and always calls that member's load with the clamped cutVer, so version handling is
    // left to the member.
    tsf4g_csharp_interface sel = select(selector);
    if (null != sel)
    {
        return sel.load(ref srcBuf, cutVer);
    }
    return iRet;
}



//可视化，将内存转换为可阅读的字符串
public TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
{
    // A fresh visual buffer is used for each call. buffer receives its text even when visualize
    // fails, so a partial dump can come back together with an error code.
    TdrVisualBuf destBuf = new TdrVisualBuf();
    TdrError.ErrorType iRet = visualize(selector, ref destBuf, indent, separator);
    buffer = destBuf.getVisualBuf() ;
    return iRet;
}

//可视化，将内存转换为可阅读的字符串
public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
{
    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
    // select creates a missing member, so visualizing a selector whose field is null leaves a new
    // instance behind in this object. No version gate applies here: every known member is printed.
    tsf4g_csharp_interface sel = select(selector);
    if (null != sel)
    {
        return sel.visualize(ref destBuf, indent, separator);
    }
    return iRet;
}



}//class TempSysData
}
