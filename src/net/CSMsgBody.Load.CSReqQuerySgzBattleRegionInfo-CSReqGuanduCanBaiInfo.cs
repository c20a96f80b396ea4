/*
 * Reads the body part of a network message from a TDR read buffer into one member of a CSMsgBody,
 * with one static loader per member. These cover request, response and notify bodies named for
 * Sgz, plus two Guandu requests. Every loader has the same shape. It takes the target body, the
 * buffer by ref and the version cutVer. It creates its member only while that member is null,
 * hands the buffer and version to that member's own load, and returns that call's error code
 * unchanged. The loaders share no state but the CSMsgBody passed in, and none calls another, so
 * which one runs for a message and in what order is up to the caller.
 */
namespace net
{
public partial class CSMsgBody
{
    //查询三国战机信息-stCSReqQuerySgzBattleRegionInfo
    private static TdrError.ErrorType load_stCSReqQuerySgzBattleRegionInfo( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        // ret starts at TDR_NO_ERROR, and that is also what comes back when the nested load
        // succeeds, since nothing else here sets it.
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        // Because the member is created only when null, a CSMsgBody used for several messages
        // keeps the same CSReqQuerySgzBattleRegionInfo object, and each later load reads into it
        // again instead of into a fresh one.
        if ( obj.stCSReqQuerySgzBattleRegionInfo == null )
        {
            obj.stCSReqQuerySgzBattleRegionInfo = new CSReqQuerySgzBattleRegionInfo();
        }
        // srcBuf is passed on by ref, so whatever the nested load does to the buffer, such as
        // moving its read position, reaches the caller after this returns. cutVer goes through
        // untouched for the nested load to use.
        ret = obj.stCSReqQuerySgzBattleRegionInfo.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            // On any code other than TDR_NO_ERROR, the nested error is returned as is. The member
            // stays set on obj, so after a failure obj can hold a partly read instance.
            return ret;
        }
    
        return ret;
    }
    
    
    //查询三国战地图信息-stCSResQuerySgzBattleRegionInfo
    private static TdrError.ErrorType load_stCSResQuerySgzBattleRegionInfo( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        // A null obj throws a NullReferenceException at this field access, before any byte is
        // read, because no loader in this file checks obj.
        if ( obj.stCSResQuerySgzBattleRegionInfo == null )
        {
            obj.stCSResQuerySgzBattleRegionInfo = new CSResQuerySgzBattleRegionInfo();
        }
        // On a new CSMsgBody the field is null, so one CSResQuerySgzBattleRegionInfo is made just
        // above and this call fills it.
        ret = obj.stCSResQuerySgzBattleRegionInfo.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //领地竞拍-stCSReqAuctionSgzCity
    private static TdrError.ErrorType load_stCSReqAuctionSgzCity( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqAuctionSgzCity == null )
        {
            obj.stCSReqAuctionSgzCity = new CSReqAuctionSgzCity();
        }
        // The loader looks only at the return code and never into the CSReqAuctionSgzCity
        // contents, so any value or range checks on the auction fields are left to that type's
        // load or to later code.
        ret = obj.stCSReqAuctionSgzCity.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //玩家准备三国战-stCSReqReadinessSgzCity
    private static TdrError.ErrorType load_stCSReqReadinessSgzCity( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        // The instance made here stays attached to obj whether or not the load below succeeds, and
        // a later call on the same obj reuses it.
        if ( obj.stCSReqReadinessSgzCity == null )
        {
            obj.stCSReqReadinessSgzCity = new CSReqReadinessSgzCity();
        }
        ret = obj.stCSReqReadinessSgzCity.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //玩家准备三国战-stCSResReadinessSgzCity
    private static TdrError.ErrorType load_stCSResReadinessSgzCity( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResReadinessSgzCity == null )
        {
            obj.stCSResReadinessSgzCity = new CSResReadinessSgzCity();
        }
        // cutVer is handed on unchanged. The loader itself makes no choice on the version, so any
        // difference between message versions is settled inside CSResReadinessSgzCity.load.
        ret = obj.stCSResReadinessSgzCity.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //玩家预准备信息请求-stCSCSReqSgzReadinessInfo
    private static TdrError.ErrorType load_stCSCSReqSgzReadinessInfo( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        // The field stCSCSReqSgzReadinessInfo holds a CSReqSgzReadinessInfo, so the field and type
        // names differ by the extra CS. Search by the field name when tracing where this body is
        // read.
        if ( obj.stCSCSReqSgzReadinessInfo == null )
        {
            obj.stCSCSReqSgzReadinessInfo = new CSReqSgzReadinessInfo();
        }
        ret = obj.stCSCSReqSgzReadinessInfo.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //玩家预准备信息响应-stCSCSResSgzReadinessInfo
    private static TdrError.ErrorType load_stCSCSResSgzReadinessInfo( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSCSResSgzReadinessInfo == null )
        {
            // Likewise stCSCSResSgzReadinessInfo is typed CSResSgzReadinessInfo, and the load
            // below is that type's own.
            obj.stCSCSResSgzReadinessInfo = new CSResSgzReadinessInfo();
        }
        // Example: for a body that already holds a CSResSgzReadinessInfo, the null test is false,
        // nothing is allocated, and this call reads into the existing object.
        ret = obj.stCSCSResSgzReadinessInfo.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //建筑事件通知-stCSNotifySgzBuildingInfo
    private static TdrError.ErrorType load_stCSNotifySgzBuildingInfo( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSNotifySgzBuildingInfo == null )
        {
            // Notify bodies take the same path as requests and responses. Nothing here tells them
            // apart; only the member and its type differ.
            obj.stCSNotifySgzBuildingInfo = new CSNotifySgzBuildingInfo();
        }
        ret = obj.stCSNotifySgzBuildingInfo.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //建筑升级-stCSReqSgzBuildingUpgrade
    private static TdrError.ErrorType load_stCSReqSgzBuildingUpgrade( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqSgzBuildingUpgrade == null )
        {
            obj.stCSReqSgzBuildingUpgrade = new CSReqSgzBuildingUpgrade();
        }
        // The nested result replaces the initial TDR_NO_ERROR in ret, so ret now holds exactly
        // what CSReqSgzBuildingUpgrade.load reported.
        ret = obj.stCSReqSgzBuildingUpgrade.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //建筑升级-stCSResSgzBuildingUpgrade
    private static TdrError.ErrorType load_stCSResSgzBuildingUpgrade( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResSgzBuildingUpgrade == null )
        {
            obj.stCSResSgzBuildingUpgrade = new CSResSgzBuildingUpgrade();
        }
        ret = obj.stCSResSgzBuildingUpgrade.load(ref srcBuf, cutVer);
        // The early return and the final return both hand back ret, so the caller sees the same
        // code whichever runs: TDR_NO_ERROR on success, the nested code otherwise.
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //进出建筑场景地图-stCSReqLeaveSgzBuildingPWorld
    private static TdrError.ErrorType load_stCSReqLeaveSgzBuildingPWorld( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        // This loader fills stCSReqLeaveSgzBuildingPWorld, and the next one fills
        // stCSResEnterSgzBuildingPWorld. They are separate members, and neither loader touches the
        // other.
        if ( obj.stCSReqLeaveSgzBuildingPWorld == null )
        {
            obj.stCSReqLeaveSgzBuildingPWorld = new CSReqLeaveSgzBuildingPWorld();
        }
        ret = obj.stCSReqLeaveSgzBuildingPWorld.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //进出建筑场景地图-stCSResEnterSgzBuildingPWorld
    private static TdrError.ErrorType load_stCSResEnterSgzBuildingPWorld( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResEnterSgzBuildingPWorld == null )
        {
            obj.stCSResEnterSgzBuildingPWorld = new CSResEnterSgzBuildingPWorld();
        }
        // Only the response member is filled here, so a leave request read earlier into the same
        // obj stays as it was.
        ret = obj.stCSResEnterSgzBuildingPWorld.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //三国战建筑招募-stCSReqRecruitMingJiang
    private static TdrError.ErrorType load_stCSReqRecruitMingJiang( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        // Null is the only test. A member left from an earlier message of another kind is not
        // cleared, so obj may carry several filled members at once.
        if ( obj.stCSReqRecruitMingJiang == null )
        {
            obj.stCSReqRecruitMingJiang = new CSReqRecruitMingJiang();
        }
        ret = obj.stCSReqRecruitMingJiang.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //三国战建筑招募-stCSResRecruitMingJiang
    private static TdrError.ErrorType load_stCSResRecruitMingJiang( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResRecruitMingJiang == null )
        {
            obj.stCSResRecruitMingJiang = new CSResRecruitMingJiang();
        }
        // Errors from CSResRecruitMingJiang.load pass out with nothing added, not even which
        // member failed. A caller that needs that must know which loader it called.
        ret = obj.stCSResRecruitMingJiang.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //领地状态通知-stCSNotifySgzCityStatus
    private static TdrError.ErrorType load_stCSNotifySgzCityStatus( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSNotifySgzCityStatus == null )
        {
            // A CSNotifySgzCityStatus is made at most once per obj, so later notifies of this kind
            // into the same obj skip the allocation.
            obj.stCSNotifySgzCityStatus = new CSNotifySgzCityStatus();
        }
        ret = obj.stCSNotifySgzCityStatus.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //请求领地状态-stCSReqQuerySgzCityStatus
    private static TdrError.ErrorType load_stCSReqQuerySgzCityStatus( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqQuerySgzCityStatus == null )
        {
            obj.stCSReqQuerySgzCityStatus = new CSReqQuerySgzCityStatus();
        }
        // The nested load gets only srcBuf and cutVer besides its own object. Nothing else from
        // obj is passed in.
        ret = obj.stCSReqQuerySgzCityStatus.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //领地状态清除通知-stCSNotifyClearSgzCityStatus
    private static TdrError.ErrorType load_stCSNotifyClearSgzCityStatus( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSNotifyClearSgzCityStatus == null )
        {
            // The clear notify goes into its own member, apart from stCSNotifySgzCityStatus filled
            // two loaders above, so reading one leaves the other unchanged.
            obj.stCSNotifyClearSgzCityStatus = new CSNotifyClearSgzCityStatus();
        }
        ret = obj.stCSNotifyClearSgzCityStatus.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //进入三国战领地-stCSReqEnterSgzCity
    private static TdrError.ErrorType load_stCSReqEnterSgzCity( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqEnterSgzCity == null )
        {
            obj.stCSReqEnterSgzCity = new CSReqEnterSgzCity();
        }
        // Trace on a fresh body: the null test is true, a CSReqEnterSgzCity is created, this load
        // fills it, and TDR_NO_ERROR comes back. A second call with the same obj skips the
        // creation step.
        ret = obj.stCSReqEnterSgzCity.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //进入三国战战场-stCSResEnterSgzCityBattle
    private static TdrError.ErrorType load_stCSResEnterSgzCityBattle( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        // The request above goes to stCSReqEnterSgzCity and this response goes to
        // stCSResEnterSgzCityBattle. Their names differ by the Battle suffix, and each loader sets
        // only its own member.
        if ( obj.stCSResEnterSgzCityBattle == null )
        {
            obj.stCSResEnterSgzCityBattle = new CSResEnterSgzCityBattle();
        }
        ret = obj.stCSResEnterSgzCityBattle.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //申请三国战战车-stCSReqSgzGetSQC
    private static TdrError.ErrorType load_stCSReqSgzGetSQC( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        // The SQC request and response use two members, so reading a response does not replace a
        // request already held in obj.
        if ( obj.stCSReqSgzGetSQC == null )
        {
            obj.stCSReqSgzGetSQC = new CSReqSgzGetSQC();
        }
        ret = obj.stCSReqSgzGetSQC.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //申请三国战战车响应-stCSResSgzGetSQC
    private static TdrError.ErrorType load_stCSResSgzGetSQC( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResSgzGetSQC == null )
        {
            obj.stCSResSgzGetSQC = new CSResSgzGetSQC();
        }
        // As in every loader here, success means exactly TDR_NO_ERROR, and any other value from
        // CSResSgzGetSQC.load is passed up unchanged.
        ret = obj.stCSResSgzGetSQC.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //释放战车-stCSReqSgzUnsetSQC
    private static TdrError.ErrorType load_stCSReqSgzUnsetSQC( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        // The Unset pair mirrors the Get pair above, with its own request and response members and
        // the same create-then-load order.
        if ( obj.stCSReqSgzUnsetSQC == null )
        {
            obj.stCSReqSgzUnsetSQC = new CSReqSgzUnsetSQC();
        }
        // Creation has to come first, because load is called on the member itself and would throw
        // on a null reference.
        ret = obj.stCSReqSgzUnsetSQC.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //释放战车-stCSResSgzUnsetSQC
    private static TdrError.ErrorType load_stCSResSgzUnsetSQC( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResSgzUnsetSQC == null )
        {
            obj.stCSResSgzUnsetSQC = new CSResSgzUnsetSQC();
        }
        // The loader saves no buffer position and restores none, so after a failure srcBuf is as
        // the nested load left it.
        ret = obj.stCSResSgzUnsetSQC.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //人物战车信息变化-stCSNotifySgzBattleInfo
    private static TdrError.ErrorType load_stCSNotifySgzBattleInfo( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        // The battle info notify and the battle result notify below fill different members, so
        // both can be present on one obj.
        if ( obj.stCSNotifySgzBattleInfo == null )
        {
            obj.stCSNotifySgzBattleInfo = new CSNotifySgzBattleInfo();
        }
        ret = obj.stCSNotifySgzBattleInfo.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //三国战战场战斗结果-stCSNotifySgzBattleResult
    private static TdrError.ErrorType load_stCSNotifySgzBattleResult( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSNotifySgzBattleResult == null )
        {
            obj.stCSNotifySgzBattleResult = new CSNotifySgzBattleResult();
        }
        // No further reading follows this call in the loader, so the buffer position on return is
        // the one CSNotifySgzBattleResult.load left.
        ret = obj.stCSNotifySgzBattleResult.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //取出攻城车-stCSReqSgzGetGongchengche
    private static TdrError.ErrorType load_stCSReqSgzGetGongchengche( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        // The three take-out kinds, Gongchengche, Jianta and FeiNiao, each have their own request
        // and response members with loaders of this same shape, differing only in member and type.
        if ( obj.stCSReqSgzGetGongchengche == null )
        {
            obj.stCSReqSgzGetGongchengche = new CSReqSgzGetGongchengche();
        }
        ret = obj.stCSReqSgzGetGongchengche.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //取出攻城车-stCSResSgzGetGongchengche
    private static TdrError.ErrorType load_stCSResSgzGetGongchengche( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResSgzGetGongchengche == null )
        {
            obj.stCSResSgzGetGongchengche = new CSResSgzGetGongchengche();
        }
        // The response for Gongchengche is read into stCSResSgzGetGongchengche, separate from the
        // request member filled by the loader above.
        ret = obj.stCSResSgzGetGongchengche.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //取出箭塔-stCSReqSgzGetJianta
    private static TdrError.ErrorType load_stCSReqSgzGetJianta( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqSgzGetJianta == null )
        {
            obj.stCSReqSgzGetJianta = new CSReqSgzGetJianta();
        }
        // The Jianta request reuses an existing stCSReqSgzGetJianta if one is set, and creates it
        // otherwise.
        ret = obj.stCSReqSgzGetJianta.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //取出箭塔-stCSResSgzGetJianta
    private static TdrError.ErrorType load_stCSResSgzGetJianta( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResSgzGetJianta == null )
        {
            obj.stCSResSgzGetJianta = new CSResSgzGetJianta();
        }
        // Whatever CSResSgzGetJianta.load returns becomes this loader's result, with no mapping of
        // error codes.
        ret = obj.stCSResSgzGetJianta.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //取出飞鸟-stCSReqSgzGetFeiNiao
    private static TdrError.ErrorType load_stCSReqSgzGetFeiNiao( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqSgzGetFeiNiao == null )
        {
            obj.stCSReqSgzGetFeiNiao = new CSReqSgzGetFeiNiao();
        }
        // The FeiNiao request goes through the same create-if-null step, and cutVer reaches
        // CSReqSgzGetFeiNiao.load as given.
        ret = obj.stCSReqSgzGetFeiNiao.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //取出飞鸟-stCSResSgzGetFeiNiao
    private static TdrError.ErrorType load_stCSResSgzGetFeiNiao( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResSgzGetFeiNiao == null )
        {
            obj.stCSResSgzGetFeiNiao = new CSResSgzGetFeiNiao();
        }
        // If this load fails, stCSResSgzGetFeiNiao keeps the instance created above rather than
        // going back to null.
        ret = obj.stCSResSgzGetFeiNiao.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //输送战车请求-stCSReqSgzTransfer
    private static TdrError.ErrorType load_stCSReqSgzTransfer( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqSgzTransfer == null )
        {
            obj.stCSReqSgzTransfer = new CSReqSgzTransfer();
        }
        // Transfer request and response use distinct members, and this call touches only
        // stCSReqSgzTransfer.
        ret = obj.stCSReqSgzTransfer.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //输送战车响应-stCSResSgzTransfer
    private static TdrError.ErrorType load_stCSResSgzTransfer( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResSgzTransfer == null )
        {
            obj.stCSResSgzTransfer = new CSResSgzTransfer();
        }
        // ret here is only ever TDR_NO_ERROR or the code from CSResSgzTransfer.load; the loader
        // has no other source of errors.
        ret = obj.stCSResSgzTransfer.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //三国战庄园领奖请求-stCSReqSgzManorRobInfo
    private static TdrError.ErrorType load_stCSReqSgzManorRobInfo( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqSgzManorRobInfo == null )
        {
            obj.stCSReqSgzManorRobInfo = new CSReqSgzManorRobInfo();
        }
        // The manor request member is created on first use. On a reused obj it is read into again
        // in place.
        ret = obj.stCSReqSgzManorRobInfo.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //三国战庄园领奖通知-stCSNotifySgzManorRobInfo
    private static TdrError.ErrorType load_stCSNotifySgzManorRobInfo( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSNotifySgzManorRobInfo == null )
        {
            obj.stCSNotifySgzManorRobInfo = new CSNotifySgzManorRobInfo();
        }
        // This notify is read into stCSNotifySgzManorRobInfo, kept apart from the request member
        // above, so one obj can carry both.
        ret = obj.stCSNotifySgzManorRobInfo.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //申请抢占三国战庄园-stCSReqApplySgzManorRob
    private static TdrError.ErrorType load_stCSReqApplySgzManorRob( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqApplySgzManorRob == null )
        {
            obj.stCSReqApplySgzManorRob = new CSReqApplySgzManorRob();
        }
        // Like each loader in this file, this one reads nothing itself; all decoding of the apply
        // request happens in CSReqApplySgzManorRob.load.
        ret = obj.stCSReqApplySgzManorRob.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //三国战领地抢夺-stCSReqEnterSgzManorRob
    private static TdrError.ErrorType load_stCSReqEnterSgzManorRob( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqEnterSgzManorRob == null )
        {
            obj.stCSReqEnterSgzManorRob = new CSReqEnterSgzManorRob();
        }
        // The enter request has its own member, so reading it leaves any stCSReqApplySgzManorRob
        // already on obj unchanged.
        ret = obj.stCSReqEnterSgzManorRob.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //庄园掠夺状态通知-stCSNotifyManorRobStatus
    private static TdrError.ErrorType load_stCSNotifyManorRobStatus( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSNotifyManorRobStatus == null )
        {
            obj.stCSNotifyManorRobStatus = new CSNotifyManorRobStatus();
        }
        // Status notifies for the manor fill stCSNotifyManorRobStatus, which is separate from the
        // city status members filled earlier in this file.
        ret = obj.stCSNotifyManorRobStatus.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //请求所有城市信息-stCSReqQueryAllSgzCityInfo
    private static TdrError.ErrorType load_stCSReqQueryAllSgzCityInfo( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqQueryAllSgzCityInfo == null )
        {
            obj.stCSReqQueryAllSgzCityInfo = new CSReqQueryAllSgzCityInfo();
        }
        // The query-all request is read like the single-city query: the member is created when
        // absent, then its load is given the shared buffer.
        ret = obj.stCSReqQueryAllSgzCityInfo.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //请求所有城市信息-stCSResQueryAllSgzCityInfo
    private static TdrError.ErrorType load_stCSResQueryAllSgzCityInfo( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResQueryAllSgzCityInfo == null )
        {
            obj.stCSResQueryAllSgzCityInfo = new CSResQueryAllSgzCityInfo();
        }
        // The response for all cities goes into its own member. How many entries it holds, and
        // what happens when there are none, is decided inside CSResQueryAllSgzCityInfo.load.
        ret = obj.stCSResQueryAllSgzCityInfo.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //领主修改税率-stCSReqSetCityTaxRate
    private static TdrError.ErrorType load_stCSReqSetCityTaxRate( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqSetCityTaxRate == null )
        {
            obj.stCSReqSetCityTaxRate = new CSReqSetCityTaxRate();
        }
        // The tax rate request is passed through without any check on its value here;
        // CSReqSetCityTaxRate.load and later code decide what is accepted.
        ret = obj.stCSReqSetCityTaxRate.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //领主修改税率响应-stCSResSetCityTaxRate
    private static TdrError.ErrorType load_stCSResSetCityTaxRate( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResSetCityTaxRate == null )
        {
            obj.stCSResSetCityTaxRate = new CSResSetCityTaxRate();
        }
        // An error from the tax rate response load returns at once, and no further steps follow in
        // this loader in either case.
        ret = obj.stCSResSetCityTaxRate.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //领主雇佣军列表请求-stCSReqGetForceLegionList
    private static TdrError.ErrorType load_stCSReqGetForceLegionList( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqGetForceLegionList == null )
        {
            obj.stCSReqGetForceLegionList = new CSReqGetForceLegionList();
        }
        // The legion list request member is created only if absent, and cutVer reaches the nested
        // load unchanged.
        ret = obj.stCSReqGetForceLegionList.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //领主雇佣军列表响应-stCSResGetForceLegionList
    private static TdrError.ErrorType load_stCSResGetForceLegionList( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResGetForceLegionList == null )
        {
            obj.stCSResGetForceLegionList = new CSResGetForceLegionList();
        }
        // The list response is read entirely by CSResGetForceLegionList.load; this loader neither
        // counts nor limits its entries.
        ret = obj.stCSResGetForceLegionList.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //领主请求部署军队-stCSReqSetCityStationLegion
    private static TdrError.ErrorType load_stCSReqSetCityStationLegion( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqSetCityStationLegion == null )
        {
            obj.stCSReqSetCityStationLegion = new CSReqSetCityStationLegion();
        }
        // The station request fills stCSReqSetCityStationLegion and leaves the legion list members
        // above as they are.
        ret = obj.stCSReqSetCityStationLegion.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //领主请求部署军队-stCSResSetCityStationLegion
    private static TdrError.ErrorType load_stCSResSetCityStationLegion( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResSetCityStationLegion == null )
        {
            obj.stCSResSetCityStationLegion = new CSResSetCityStationLegion();
        }
        // The same create-then-load order holds here, and the member stays on obj even if this
        // call fails.
        ret = obj.stCSResSetCityStationLegion.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //更换城市防守主将-stCSReqReplaceCityDefender
    private static TdrError.ErrorType load_stCSReqReplaceCityDefender( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqReplaceCityDefender == null )
        {
            obj.stCSReqReplaceCityDefender = new CSReqReplaceCityDefender();
        }
        // The defender replacement request is read into its own member, and any value checks on it
        // are up to the nested load or later code.
        ret = obj.stCSReqReplaceCityDefender.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //更换城市防守主将-stCSResReplaceCityDefender
    private static TdrError.ErrorType load_stCSResReplaceCityDefender( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResReplaceCityDefender == null )
        {
            obj.stCSResReplaceCityDefender = new CSResReplaceCityDefender();
        }
        // Whatever code CSResReplaceCityDefender.load returns is handed back to the caller
        // unchanged.
        ret = obj.stCSResReplaceCityDefender.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //查看产量列表请求-stCSReqGetCityOutputList
    private static TdrError.ErrorType load_stCSReqGetCityOutputList( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqGetCityOutputList == null )
        {
            obj.stCSReqGetCityOutputList = new CSReqGetCityOutputList();
        }
        // The output list request and the output claim request further on are different members
        // and types, so one does not stand in for the other.
        ret = obj.stCSReqGetCityOutputList.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //查看产量列表响应-stCSResGetCityOutputList
    private static TdrError.ErrorType load_stCSResGetCityOutputList( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResGetCityOutputList == null )
        {
            obj.stCSResGetCityOutputList = new CSResGetCityOutputList();
        }
        // The output list response is read by its own load, and this loader adds no step after it.
        ret = obj.stCSResGetCityOutputList.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //领主领取产出请求-stCSReqGetCityOutput
    private static TdrError.ErrorType load_stCSReqGetCityOutput( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqGetCityOutput == null )
        {
            obj.stCSReqGetCityOutput = new CSReqGetCityOutput();
        }
        // The claim request member is created on first use and reused on later calls with the same
        // obj.
        ret = obj.stCSReqGetCityOutput.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //领主领取产出响应-stCSResGetCityOutput
    private static TdrError.ErrorType load_stCSResGetCityOutput( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResGetCityOutput == null )
        {
            obj.stCSResGetCityOutput = new CSResGetCityOutput();
        }
        // For the claim response, success again means exactly TDR_NO_ERROR coming back from the
        // nested load.
        ret = obj.stCSResGetCityOutput.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //三国战称帝记录请求-stCSReqGetSgzKingHist
    private static TdrError.ErrorType load_stCSReqGetSgzKingHist( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqGetSgzKingHist == null )
        {
            obj.stCSReqGetSgzKingHist = new CSReqGetSgzKingHist();
        }
        // The history request fills stCSReqGetSgzKingHist through the same create-if-null and load
        // steps.
        ret = obj.stCSReqGetSgzKingHist.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //三国战称帝记录响应-stCSResGetSgzKingHist
    private static TdrError.ErrorType load_stCSResGetSgzKingHist( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSResGetSgzKingHist == null )
        {
            obj.stCSResGetSgzKingHist = new CSResGetSgzKingHist();
        }
        // The history response is read by CSResGetSgzKingHist.load, and any list length or empty
        // case is handled there, not here.
        ret = obj.stCSResGetSgzKingHist.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //可拜祭列表请求-stCSReqCanBaiGuandu
    private static TdrError.ErrorType load_stCSReqCanBaiGuandu( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqCanBaiGuandu == null )
        {
            obj.stCSReqCanBaiGuandu = new CSReqCanBaiGuandu();
        }
        // The two Guandu loaders at the end follow the same path as the Sgz ones: create the
        // member if null, then load it from the shared buffer.
        ret = obj.stCSReqCanBaiGuandu.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
    //单个可拜祭对象详细请求-stCSReqGuanduCanBaiInfo
    private static TdrError.ErrorType load_stCSReqGuanduCanBaiInfo( CSMsgBody obj,   ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ( obj.stCSReqGuanduCanBaiInfo == null )
        {
            obj.stCSReqGuanduCanBaiInfo = new CSReqGuanduCanBaiInfo();
        }
        // As with the rest, ret is returned whether or not the early return fires, so the caller
        // always sees the nested load's code.
        ret = obj.stCSReqGuanduCanBaiInfo.load(ref srcBuf, cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
        {
            return ret;
        }
    
        return ret;
    }
    
    
}
}
