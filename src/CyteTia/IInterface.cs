/*
 * Declares the delegate types and service interfaces through which the rest of the program reaches
 * its subsystems, including login, actors, pathfinding, audio, chat, activities and city war.
 * Nothing here holds state or code. Each interface fixes method signatures, default argument
 * values and events, and callers depend only on these contracts. Several interfaces are internal
 * and so usable only inside this assembly. Some events are plain C# events, while others are
 * FastEvent objects exposed as get-only properties.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using net;
using Apollo;
using System;
using CyteTia.Framework;
using pelnelix;

namespace CyteTia
{
    public delegate void HandleEngageDel(CSMsgResult result, net.CSPKG msg);

    /// <summary>
    /// dataType is a plain int rather than an enum, so a handler has to interpret it alongside the
    /// CountryBaseAttrValue it arrives with.
    /// </summary>
    public delegate void HeroCountryDataChangedAction(int dataType, net.CountryBaseAttrValue data);

    public delegate void HeroReviveEvent(byte bReviveType);

    #region 模块一

    /// <summary>
    /// The callback parameter of Login and ReLogin has the same Action&lt;bool, string,
    /// CSResAccLogin&gt; type as m_AccountLoginResHandler, so one handler method can serve as
    /// either.
    /// </summary>
    public interface IBaseProtocalSys
    {
        /// <summary>
        /// As with every event in these interfaces, code holding the interface can only add or
        /// remove handlers; raising them is left to the implementing class.
        /// </summary>
        event Action<bool, string, CSResAccLogin> m_AccountLoginResHandler;
        event Action<CSResGetRoleList> m_GetRoleListEventHandler;
        event Action<CSResCreateRole> m_CreateRoleEventHandler;
        event Action m_RoleLoginEventHandler;
        event Action m_PrepareChangeZoneHandler;
        event Action m_FinishChangeZoneHandler;

        /// <summary>
        /// loginState has a public setter, so any holder of this interface can change it, not only
        /// the implementing class.
        /// </summary>
        LoginState loginState
        {
            get;
            set;
        }

        /// <summary>
        /// This is a get-only property that returns the FastEvent object itself. Callers work on
        /// that object directly but cannot replace it through this interface.
        /// </summary>
        FastEvent<OnAccessTokenChangeDelegate> OnAccessTokenChangeEvent
        {
            get;
        }

        void Login(ApolloPlatform platform, string url, uint uiTypeId, Action<bool, string, CSResAccLogin> kAccountLoginResponse);
        /// <summary>
        /// bFirstEnterGame defaults to true, so a call that passes only the callback passes true
        /// for it.
        /// </summary>
        void ReLogin(Action<bool, string, CSResAccLogin> kAccountLoginResponse, bool bFirstEnterGame = true);
        void LogOut();
        void NotifyMidasOperation(net.ENMMidasOperType eType);
        void SetServerID(int serverID);

        string GetAccessToken();

        string GetPayToken();

        int GetServerID();

        /// <summary>
        /// Both arguments are optional, so a bare call passes true and null.
        /// </summary>
        void ReAuthenticateWhenTokenExpired(bool bAutoLogin = true, string strMsg = null);
    }

    public interface IBeautySys
    {
        event Action<List<BeautyMsg>> m_OnReceiveBeautyMsg;
        event Action<List<BeautyAnswer>> m_OnReceiveBeautyAnswer;
        /// <summary>
        /// Only getters are declared, so callers can read these lists and the flag but cannot
        /// assign them through the interface.
        /// </summary>
        List<BeautyMsg> msgOfBeauty
        {
            get;
        }
        List<BeautyAnswer> answerOfBeauty
        {
            get;
        }
        bool isBeauty
        {
            get;
        }
        void ReqTalkToBeauty(string content);
        void CloseBeautySvr();
    }

    #endregion 模块一

    public interface IBigMapSys
    {
        /// <summary>
        /// Three of these lookups take only an int map ID. GetBigMapOneInfo adds a uint NPC number
        /// and returns a single ClientBigMapInfo instead of a list.
        /// </summary>
        List<bralevan.ClientBigMapInfo> GetBigMapInfo(int iMapID);

        bralevan.ClientBigMapInfo GetBigMapOneInfo(int iMapID, uint uiNpcID);

        string GetBigMapStringTable(int iStringID);

        bralevan.ClientBigMapScaleInfo GetBigMapScaleInfo(int iMapID);

        string GetBigMapScaleStringTable(int iStringID);

        //地图传送开始
        void ReqBigMapIconInfo();

        void ReqTranPos(int iBuyTag, int iPosX, int iPosZ);

        Sprite GetIconSpriteByID(short IconID);

        /// <summary>
        /// curMapID defaults to -1, so a call without an argument passes -1.
        /// </summary>
        int GetHomeTransDest(int curMapID = -1);
    }

    public interface IBookSys
    {
        event OnSnatchBookInfoRsp eventRspSnatchBook;

        EffectObject CreateBookEffect(SceneActor actor, int quality, PLAY_BOOK_ENUM type);

        int GetTempleStatus(int countryId);

        bool CanAddedToGatherList(NPCActor actor);

        bool IsHeroHasStolenBook();

        bool IsHeroHasSnatchedBook();

        bool GatherConditionTrue(NPCActor actor);

        void ReqGetBookSnatchInfo();

        SnatchBookInfo GetBookSnatchInfo();

        string snatchBookTimeTips
        {
            get;
        }

        int snatchBookTaskId
        {
            get;
        }

        SNATCH_BOOK_STATUS GetSnatchBookTaskStatus();
    }

    public interface IBuffSys
    {
        event Action<BuffActorComponent> onBuffListChangedCallback;

        BuffDataMgr GetBuffDataMgr();

        /// <summary>
        /// castActor defaults to null, so the owner and the buff list are the only required
        /// arguments.
        /// </summary>
        void ProcessBuff(SceneActor ownerActor, net.BuffList buffList, SceneActor castActor = null);
    }

    /// <summary>
    /// Declared internal, so it can only be named inside this assembly. The same holds for
    /// IAddBloodSys, IActCtrlSys and ICarterManager.
    /// </summary>
    internal interface IBuyExpSys
    {
        event Action<net.CSNotifyLevelLagAwardData> levelPushRes;
        event ResExpDataEvent resExpDataEvent;
        event ResExpIconEvent resExpIconEvent;

        List<pelnelix.C_LevelExpPushConf> GetLevelPushConf();

        net.CSNotifyLevelLagAwardData GetLevelPushData();

        void ReqBuyExpData();

        void ReqReleaseBuyExp(net.EnmBuyExpType type);

        void ReqCompleteBuyExp(net.EnmBuyExpType type, int needPay);

        void ReqExpIcon();

        void ReqLevelPushIcon();

        void ReqLevelPushReward(int actID);

        /// <summary>
        /// Both flags have public setters, so code outside the implementing class can switch them.
        /// </summary>
        bool CanBuyExp
        {
            get;
            set;
        }

        bool NeedOpen
        {
            get;
            set;
        }
    }

    #region 模块二

    internal interface IAddBloodSys
    {
        event AddBloodEvent addBloodEvent;
        void ConsumePill();
        int GetPillsNum();
    }

    #endregion 模块二

    #region 模块三
    /// <summary>
    /// 自动复活策略
    /// 1.英雄复活时显示自动复活按钮，进入自动挂机状态
    /// 2.进入自动挂机状态时显示复活按钮
    /// 3.设置自动挂机状态会自动修改属性中的自动复活选项
    /// 4.策略1，自动挂机状态下每次自动复活选中的方式为点击复活点，选中模式下不需要再点击确认按钮
    /// 5.策略2，选中剩余时间策略，策略1最后一秒开始设置为状态2，状态2为1秒，超过1秒会复活，如果玩家取消复活则关闭策略1，策略2到零时自动复活
    /// </summary>

    public interface IAISys
    {
        /// <summary>
        /// Enabling and querying take an ePlayerAIType, but DisablePlayerAI takes no argument, so
        /// this contract offers no per-type disable.
        /// </summary>
        bool IsPlayerAIEnabled(ePlayerAIType type);
        /// <summary>
        /// priorTargetList is optional and defaults to null, so the type alone is enough for a
        /// call.
        /// </summary>
        void EnablePlayerAI(ePlayerAIType type, List<uint> priorTargetList = null);
        void DisablePlayerAI();
        bool IsAutoCombatEnabled();
        bool IsAutoReviveRunOut();
        void SetDeathTime();
        eAutoReviveRet CanUseAutoRevive();

        AutoCombatAgent autoCombatAgent
        {
            get;
        }
    }

    #endregion 模块三

    public interface IAchieveChannelSys
    {
        BinStringTable clientAchievesStringTable { get; }
        BinStringTable clientAchieveChannelsStringTable { get; }

        pelnelix.ClientAchieveChannel GetClientAchieveChannel(int index);
        void ShowAchieveChannel(int id, int color = 0);
        /// <summary>
        /// cArchieve defaults to null, so the four int arguments are enough for a call.
        /// </summary>
        void CallAchieveChannelAction(int type, int id, int itemId, int goodsID, pelnelix.ClientAchieve cArchieve = null);
    }

    internal interface IActCtrlSys
    {
        /// <summary>
        /// isActActive takes an int activity type, whereas IActivitySystem identifies activities
        /// with uint IDs.
        /// </summary>
        bool isActActive(int actType);

        void InitControlAct();

        void ReqClickXinYue();

        bool XinYueRedPoint
        {
            get;
            set;
        }
    }

    public interface IActivitySystem
    {
        event OnGiftUpdate m_EventGiftUpdate;

        event OnCheckActivityRedPoint m_EventCheckRedpoint;
        #region 乱天下数据
        event Action m_EventActKillUpdate;
        event Action<uint> m_EventActKill;
        #endregion
        #region 多倍活动运营
        event Action m_MultRewardActListUpdate;
        event Action<uint, int> m_GetRewardEvent;
        #endregion

        string GetActCompressedString(int offset);

        CountryConvey GetCountryConvey();


        // 副本散仙挂机, 挂机地图
        GuajiMap GetGuajiMap();
        /// <summary>
        /// 执行相应的活动功能 例如 军都
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="iparam"></param>
        void DoFunctionByActivityType(eActivityType eType, uint iparam = 0);

        /// <summary>
        /// 请求活动点数
        /// </summary>
        void ReqActivityPoint();

        /// <summary>
        /// 请求领取礼包
        /// </summary>
        /// <param name="iVitality">奖励ID</param>
        void ReqGetVitalityGift(uint iVitality);

        void ReqAllActKillInfo();

        /// <summary>
        /// 请求完成某个活动
        /// </summary>
        /// <param name="uActID"></param>
        void ReqFinishOneAct(uint uActID);

        /// <summary>
        /// GetVitalityGift takes the same uint key as ReqGetVitalityGift, so a value passed to one
        /// can be passed to the other.
        /// </summary>
        pelnelix.ActivityPointGift GetVitalityGift(uint iVitality);

        List<uint> GetVitalityForGift();

        uint GetLastVitilityGift();

        uint GetCurrentVitality();

        bool IsTabOpen(byte tabIndex);

        /// <summary>
        /// Follows the try pattern: the bool reports success and the info comes back through the
        /// out parameter. C# requires the implementation to assign that parameter on every path.
        /// The ID here is an int, unlike ReqFinishOneAct and GetActivityDataByID, which take uint.
        /// </summary>
        bool GetActivitystatusInfo(int uActID, out ActivitystatusInfo info);

        List<ActivityItemData> GetActivityList();

        ActivityItemData GetActivityDataByID(uint uActID);

        List<ActivityItemData> GetActKillList();

        ActkillInfo GetActKillInfoByID(uint uActID);

        bool IsLevelTaskBlock();

        bool IsRecommendListDone();

        //Multiple Reward Act

        void ReqGetMultiAward(uint uActID);

        List<ActivityItemData> GetMultiAwardActivityList();

        uint GetActivityRewardItemNo(int iActivityID, int iRewardIndex);

        void RefreshItem(int iAcivityID);
    }

    /// <summary>
    /// 实例化actor,主要是加载模型及相关表现，actor至少有一个默认builder
    /// </summary>
    public interface IActorBuilder
    {
        void Build(SceneActor actor);
    }

    /// <summary>
    /// actor管理器
    /// hero 包含表现（MonoBehaviour）数据 ，npc 只有MonoBehaviour
    /// 
    /// mono:path节点是以玩家为中心的相机指向的坐标及关联的缩放视角,运行时存在
    /// zoom:default  x-camera_target() mid_target() z-初始摄像机目标 y-初始高度
    /// </summary>
    public interface IActorManager
    {
        /// <summary>
        /// Hero initialisation uses a plain C# event, while creation, destruction and assist enter
        /// or leave use FastEvent properties. Subscribing therefore works differently for the two
        /// kinds.
        /// </summary>
        event Action<SceneActor> OnHeroActorInitEvent;

        FastEvent<Action<SceneActor>> OnActorCreatEvent
        {
            get;
        }

        FastEvent<Action<SceneActor>> OnActorDestroyEvent
        {
            get;
        }

        FastEvent<Action<SceneActor>> OnHeroAssistEnterMapEvent
        {
            get;
        }

        FastEvent<Action<SceneActor>> OnHeroAssistLeaveMapEvent
        {
            get;
        }

        SceneActor GetHero();

        PlayerActor GetHeroPlayer();

        /// <summary>
        /// SetBuilder takes an eActorType together with an IActorBuilder, which is how builders are
        /// tied to actor types in this contract.
        /// </summary>
        void SetBuilder(eActorType type, IActorBuilder builder);

        /// <summary>
        /// 为了方便主角分化，这里主角是可以跨场景预创建的(hero.go 根据主角职业不同 生成prefab的不同名部分)
        /// 由派生的场景在构造时决定行为
        /// 新创建(将本文件的引用拷贝, primary body 在原始hero.go再生成)
        /// 旧的走cache
        /// </summary>
        /// <param name="actor"></param>
        void Create(SceneActor actor);

        /// <summary>
        /// There are two Destroy overloads. An int argument picks the player-ID version. A
        /// SceneActor, or a null literal, picks the actor version, because int cannot be null.
        /// </summary>
        void Destroy(int playerID);

        void Destroy(SceneActor sceneActor);

        void Clear(eActorType type);

        void ClearAll();

        /// <summary>
        /// 设置actor是否显示
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sightR"></param>
        void SetPolicy(eActorType type, float prepareR, float instR, float sightR);

        /// <summary>
        /// 读取actor是否显示
        /// </summary>
        /// <param name="type"></param>
        /// <param name="sightR"></param>
        void GetPolicy(eActorType type, out float prepareR, out float instR, out float sightR);

        /// <summary>
        /// 按ID识别actor
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        SceneActor GetActorByID(int id);

        /// <summary>
        /// 按类型获取sceneActor, 唐僧师徒的技能检测秘技需求
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        List<SceneActor> GetSceneActorByType(eActorType type);

        /// <summary>
        /// 按类型拾取actor
        /// </summary>
        /// <param name="type"></param>
        /// <param name="hostPos"></param>
        /// <param name="hostForward"></param>
        /// <param name="radius"></param>
        /// <param name="angle"></param>
        /// <param name="includeHero"></param>
        /// <param name="actors"></param>
        /// <returns></returns>
        bool PickActorByRadiusAndAngle(eActorType type, Vector3 hostPos, Vector3 hostForward, float radius, float angle, bool includeHero, List<SceneActor> actors);

        /// <summary>
        /// 以actor为中心半径和类型选取敌人actor
        /// </summary>
        /// <param name="actor"></param>
        /// <param name="centerPt"></param>
        /// <param name="radius"></param>
        /// <param name="actorType"></param>
        /// <param name="includeInActive"></param>
        /// <returns></returns>
        List<SceneActor> GetEnemiesAround(SceneActor actor, Vector3 centerPt, float radius, eActorType actorType = eActorType.eNA, bool includeInActive = false);

        /// <summary>
        /// 以actor为中心半径和类型选取银车类型actor
        /// </summary>
        /// <param name="actor"></param>
        /// <param name="centerPt"></param>
        /// <param name="radius"></param>
        /// <param name="includeInActive"></param>
        /// <returns></returns>
        List<SceneActor> GetAroundSilverCar(SceneActor actor, Vector3 centerPt, float radius, bool includeInActive = false);

        /// <summary>
        /// 按类型和矩形区域拾取actor
        /// </summary>
        /// <param name="type"></param>
        /// <param name="hostPos"></param>
        /// <param name="hostForward"></param>
        /// <param name="fHeight"></param>
        /// <param name="fWidth"></param>
        /// <param name="includeHero"></param>
        /// <param name="actors"></param>
        /// <returns></returns>
        bool PickActorByRectangle(eActorType type, Vector3 hostPos, Vector3 hostForward, float fHeight, float fWidth, bool includeHero, List<SceneActor> actors);

        /// <summary>
        /// gameObject都是NGUI按钮
        /// </summary>
        /// <param name="gobj"></param>
        /// <param name="actorType"></param>
        /// <returns></returns>
        SceneActor GetActorByGameObject(GameObject gobj, eActorType actorType = eActorType.eNA);

        void DestroyOnlyGameObject(SceneActor actor);

        SceneActor GetActorByRoleId(ulong roleId);

        SceneActor GetNpcActorByNpcNumber(uint NpcNumber);

        /// <summary>
        /// Both list methods return a string and also report through the ref count. Because count
        /// is ref, the caller's variable must be assigned before the call, and the implementation
        /// can overwrite it.
        /// </summary>
        int GetActorActiveInstanceCountInSight();
        string GetCurrentPlayerIdList(ref int count);
        string GetCurrentMonsterIdList(ref int count);

        /// <summary>
        /// The angle here is a short, not a float like the angle parameter of
        /// PickActorByRadiusAndAngle.
        /// </summary>
        SceneActor GetStatuaryActor(CSStatuaryRoleDataInfo statuaryRoleDataInfo, Vector3 pos, short angle);
        void CreateEquipJobDisplayActor(SceneActor actor, int nEquipJobID);

        Dictionary<uint, long> GetLevelUpInfo();

        void DestroyEquipJobDisplayActor(SceneActor actor);

        /// <summary>
        /// Every parameter after actorType is optional: bRide defaults to false, the three
        /// callbacks and param to null, and bSyncLoad to true. A two-argument call therefore passes
        /// bSyncLoad as true.
        /// </summary>
        ActorInstance CreateSimpleActorInstance(string resourcePath, eActorType actorType, bool bRide = false, InitializeInstanceCallback initCallback = null, ReuseInstanceCallback reuseCallback = null, object param = null, bool bSyncLoad = true, ResourceRefCallback resourceRefCallback = null);

        /// <summary>
        /// This is the counterpart of CreateSimpleActorInstance, and its recycleCallback and param
        /// also default to null.
        /// </summary>
        void DestroySimpleActorInstance(ActorInstance instanceObject, RecycleInstanceCallback recycleCallback = null, object param = null);

        void ResetActorRoot(eActorType type);

        void AutoCombatSelActor(SceneActor actor);

        void PickOneActor(SceneActor actor);

        bool CheckCanHide(SceneActor actor);

        /// <summary>
        /// Returns an eNpcMoveRes rather than a bool, so callers can tell the kinds of result
        /// apart.
        /// </summary>
        eNpcMoveRes ReqMoveToPosition(SceneActor actor, Vector3 pos);

        void StopAssistMove(SceneActor actor, bool bNotifyServer);

        void SetActorHide(SceneActor actor, bool bHide);

        void SetOptimizationDistanceWhenFPSChange(eFPSType fpsType);

        EffectObject GetFamilyGrilHeadEffect(uint grilID);
    }

    /// <summary>
    /// Most lookups here are keyed on an int assistant number, and several also take an int level.
    /// </summary>
    public interface IAssistantSys
    {
        string GetAssistantBaseConfStringTable(int iStringID);

        pelnelix.AssistantBaseInfoConf GetAssistantBaseConf(int assistantNO);

        pelnelix.AssistantAttrEffectConf GetAssistantAttrInfo(int iAssistantNO, int iLevel);

        List<pelnelix.AssistantAttrNode> GetAssistantAllAttrList(int iAssistantNO, int iLevel);

        int GetAssistantStarLev(int iAssistantNO, int iLevel);

        int GetAssistantCurStarLev_MaxSubLev(int iAssistantNO, int iLevel);

        int GetAssistantCurStarLev_CurSubLev(int iAssistantNO, int iLevel);

        pelnelix.AssistantWarAttr GetAssistantWarAttrInfo(int iAssistantNO);

        OneAssistantInfo GetOneAssistantInfo(int iAssistantNO);

        //获取助力的元素心法名称

        string GetAssistantElementName(int iAssisstant);

        pelnelix.AssistantCostConf GetAssistantCostConf(int iAssistantNO, int iLevel);

        void ReqUpgradeAssistantLevel(int iAssistantNO);

        void ReqSetFightAssistant(int iAssistantNO);

        /// <summary>
        /// iAssistantNO defaults to 0, so a bare call passes 0.
        /// </summary>
        void ReqAssistantInfo(int iAssistantNO = 0);

        void ReqModifyHaveSeeFlag(int iAssistantNO);

        void ReqModifyHaveShowActiveFlag(int iAssistantNO);

        bool CheckAssistantNeedUpgradeOrActive();

        /// <summary>
        /// bIncludeNotActivy defaults to true, so a bare call passes true.
        /// </summary>
        List<OneAssistantInfo> GetPlayersAssistantList(bool bIncludeNotActivy = true);

        List<OneAssistantInfo> GetNotShowActivityAssistantList();

        void ReqChooseAssistantCard(pelnelix.ENMChooseAssistantCardType type, int MoneyType, int MoneyCnt);

        void ReqChooseAssistantCardInfo();

        ChooseAssistantConf GetChooseAssistConf(pelnelix.ENMChooseAssistantCardType type);

        List<pelnelix.AssistantCardPoolConf> GetAssistantCardPoolConfList(pelnelix.ENMChooseAssistantCardType type);

        bool ExistFreeChooseAssistant();

        net.CSChooseAssistantCardRes GetChooseAssistantCard();
    }

    public interface IAudioManager
    {
        void LoadBinData(OnBinLoadedCallback onBinLoadedCallback);

        void UnloadBinData();

        void LoadBaseSoundBanks();

        void LoadGameSoundBanks();

        void UnloadGameSoundBanks();

        bool LoadBank(string soundBankName);

        void UnloadBank(string soundBankName);

        void UnloadAllBanks();

        void SetRTPC(string RTPCName, float RTPCValue);

        /// <summary>
        /// Both PlayEvent overloads return a uint, and StopEvent takes a uint playing ID. A caller
        /// keeps the returned value to stop that sound later. fFadeOutTime defaults to 0.
        /// </summary>
        uint PlayEvent(string eventName, GameObject playGameObject = null, ENMGender eGender = ENMGender.ENM_GENDER_INVALID, bool bIsThirdPerson = false);

        /// <summary>
        /// A string argument picks the event-name overload, and an int argument picks this sound-ID
        /// overload.
        /// </summary>
        uint PlayEvent(int nSoundID);

        void StopEvent(uint nPlayingID, float fFadeOutTime = 0f);

        void SetState(string stateGroup, string state);

        void StopAll();

        List<pelnelix.SpeBGMusic> GetSpeMusicList(int iSenceID);

        string GetSpeMusicEventName(int iStringID);

        /// <summary>
        /// The three volume setters take plain ints, and their signatures fix no range.
        /// </summary>
        void SetBGMusicVolume(int iValue);

        void SetSoundEffectVolume(int iValue);

        void SetSideChainVolume(int iValue);

        // 设置是否强制播放第一人称的音效
        void ForceToPlayFirstPersonSound(bool bForceFirstPerson);

        void ForceSuspendAudio(bool bForceSuspend);
        void SetMaxSoundPlayCount(eHardwarePerformanceLevel eLev);

        void SetAVoiceRealTimeOn(bool bOn);

        void NotifyCGPlayStart();

        void NotifyCGPlayStopped();

        void NotifyAVoiceBGMStartPlay();

        void NotifyCountyConveyStatus(bool bStarted);
    }

    /// <summary>
    /// 自动寻路系统
    /// 支持多角色自动寻路
    /// </summary>
    public interface IAutoFindPathSys
    {
        event Action<SceneActor, bool> eventOnAutoFindPath;

        /// <summary>
        /// actor defaults to null throughout this interface, so most calls can leave the actor
        /// argument out.
        /// </summary>
        bool IsFindingPath(SceneActor actor = null);

        /// <summary>
        /// epsDistance defaults to 0 here, whereas the combat methods default it to 2 and the NPC
        /// methods to 3, so leaving it out gives a different stop distance per method. With one
        /// argument, AutoFindPathAndCombat resolves to the npcNo overload, because the position
        /// overload needs two ints. A constant such as 5 converts to uint there, but an int
        /// variable does not.
        /// </summary>
        void AutoFindPath(int posX, int posZ, int mapId = -1, eCountryType countryType = eCountryType.SelfCountry, SceneActor actor = null,
                                 Action<SceneActor, object> onFindPathFinished = null, object onFindPathFinishedParams = null, float epsDistance = 0, float minRndRadius = 0, float maxRndRadius = 0);

        /// <summary>
        /// counryType主城需要指定玩家国家，地图不用指定
        /// mapId为-1表示本地图寻路
        /// </summary>
        void AutoFindPathAndCombat(int posX, int posZ, int mapId = -1, eCountryType countryType = eCountryType.SelfCountry, SceneActor actor = null, List<uint> targetList = null, float epsDistance = 2f, float minRndRadius = 0f, float maxRndRadius = 0f);

        /// <summary>
        /// 寻到npcid对应的npc并战斗，在副本的自动挂机地图中请参考该函数
        /// countryType主城需要指定玩家国家，地图不用指定
        /// npcid为-1时直接寻路到宝箱，否则寻到npc并攻击
        /// </summary>
        void AutoFindPathAndCombat(uint npcNo, eCountryType countryType = eCountryType.SelfCountry, SceneActor actor = null, float epsDistance = 2f, float minRndRadius = 0f, float maxRndRadius = 0f);

        /// <summary>
        /// 寻到怪物monsid对应的怪物并战斗
        /// counryType主城需要指定玩家国家，地图不用指定
        /// </summary>
        /// <param name="monsNo"></param>
        /// <param name="countryType"></param>
        void AutoFindMonsterAndCombat(uint monsNo, Int32 mapId,
            eCountryType countryType = eCountryType.SelfCountry, SceneActor actor = null, float epsDistance = 2f,
            float minRndRadius = 0f, float maxRndRadius = 0f);

        /// <summary>
        /// 寻到npc并开启和NPC交互的窗口
        /// </summary>
        /// <param name="npcNo"></param>
        /// <param name="epsDistance"></param>
        /// <param name="minRndRadius"></param>
        /// <param name="maxRndRadius"></param>
        void AutoFindNpcAndOpenNPCDialog(uint npcNo, eCountryType countryType = eCountryType.AllCountry,
            SceneActor actor = null,
            float epsDistance = 3f,
            float minRndRadius = 0f,
            float maxRndRadius = 0f);

        /// <summary>
        /// Takes only the NPC number, so none of the other options can be passed through this
        /// method.
        /// </summary>
        void AutoFindNpcAndOpenNPCDialogSimple(uint npcNo);

        /// <summary>
        /// Shares the defaults of AutoFindNpcAndOpenNPCDialog, including AllCountry rather than the
        /// SelfCountry default used by the position-based methods.
        /// </summary>
        void AutoFindNpc(uint npcNo, eCountryType countryType = eCountryType.AllCountry,
                 SceneActor actor = null,
                 float epsDistance = 3f,
                 float minRndRadius = 0f,
                 float maxRndRadius = 0f);

        /// <summary>
        /// 寻到指定坐标并打开NPC交互窗口,如目标坐标中有多个npcid相同的人，采用就近原则，到选择的那个NPC时自动开启NPC交互窗口
        /// epsDistance为与目标点的距离，结束寻路
        /// </summary>
        void AutoFindPathAndOpenNPCDialog(int posX, int posZ, uint npcNo, int mapId = -1, eCountryType countryType = eCountryType.SelfCountry, SceneActor actor = null, float epsDistance = 3f, float minRndRadius = 0, float maxRndRadius = 0);

        /// <summary>
        /// 寻到指定位置并采集
        /// </summary>
        void AutoFindPathAndGather(int posX, int posZ,int mapId = -1, eCountryType countryType = eCountryType.SelfCountry, SceneActor actor = null, float epsDistance = 0, float minRndRadius = 0, float maxRndRadius = 0);// 该接口无效

        /// <summary>
        /// Optional
        /// </summary>
        void SetFailedCallback(Action onFailedCb, SceneActor actor = null);

        /// <summary>
        /// Optional
        /// </summary>
        void Pause(SceneActor actor = null);

        /// <summary>
        /// Optional
        /// </summary>
        void Resume(SceneActor actor = null);

        /// <summary>
        /// bSendReqStopMove defaults to true for both Cancel and CancelAll.
        /// </summary>
        void Cancel(SceneActor actor = null, bool bSendReqStopMove = true);

        void CancelAll(bool bSendReqStopMove = true);

        /// <summary>
        /// There are two GetDstInfo overloads. One spreads the destination over four out ints, and
        /// the other returns an AutoFindPathInfo. Both return bool, and C# requires the out values
        /// to be assigned even when false is returned.
        /// </summary>
        bool GetDstInfo(out int mapId, out int x, out int y, out int countryid, SceneActor actor = null);

        bool GetDstInfo(out AutoFindPathInfo info, SceneActor actor = null);

        /// <summary>
        /// UpdateDstInfo takes the country type and map ID before the position, unlike
        /// AutoFindPath, which takes the position first.
        /// </summary>
        void UpdateDstInfo(eCountryType countryType, int mapId, int posX, int posZ, SceneActor actor = null);
    }
    #region 模块四

    public interface ICameraManager
    {
        /// <summary>
        /// Register and Unregister, and Active and Deactive, come in matching pairs, each keyed by
        /// CameraGroup.
        /// </summary>
        void RegisterCamera(CameraGroup group, Camera camera);

        void UnregisterCamera(CameraGroup group, Camera camera);

        void ActiveCameraGroup(CameraGroup group);

        void DeactiveCameraGroup(CameraGroup group);
    }

    #endregion 模块四

    #region 模块五
    internal interface ICarterManager
    {
        event Action<int, int> OnCarterTransEnd;

        List<bralevan.CarterData> FindCarterData(uint uiNpcNumber);
        void RequestTransfer(bralevan.CarterData carterData);

        /// <summary>
        /// Both results come back through out parameters, so the implementation must assign both
        /// lists on every path.
        /// </summary>
        void FindAllCaters(int curMapId, int dstMapId, out List<bralevan.ClientNpcDistributionInfo> distributionInfo,
            out List<bralevan.CarterData> caterDataInfo);


        /// <summary>
        /// Takes an NPCActor rather than a SceneActor, so only NPC actors can be passed.
        /// </summary>
        bool IsLocalCarter(NPCActor carter);

    }
    public interface IChangePrizeSys
    {
        /// <summary>
        /// The Req, Send and On methods form parallel sets for JiMao and Car. Both On methods take
        /// an int result and an int colour.
        /// </summary>
        void ReqJiMaoChangeStart(int iType);
        void ReqCarChangeStart();
        void ReqBookEffectWnd(int iColor);
        void SendJiMaoMsg(int iType);
        void OnChangeJiMaoRes(int iResult, int iColor);
        void SendCarMsg();
        void OnChangeCarRes(int iResult, int iColor);
    }
    #endregion 模块五
    #region 模块六

    public interface ICharacterTypeData
    {
        /// <summary>
        /// Every lookup in this interface is keyed by the same int characterId.
        /// </summary>
        string GetHeaderRes(int characterId);

        string GetLoginModel(int characterId);

        string GetDefaultPrefab(int characterId);

        string GetDefaultModel(int characterId);

        string GetDefaultMaterial(int characterId);

        ENMGender GetSexsual(int characterId);

        int GetCreateActorSound(int characterId);

    }

    #endregion 模块六

    #region 模块七

    public interface IChatSys
    {
        event Action<ChatContentInfo> OnNotifyPrivateChatEvent;

        //聊天大于此数字 区域ID id*100+9
        int ShowRegionNum
        {
            get;
        }

        bool bChatSheild
        {
            get;
        }

        /// <summary>
        /// ParseEmoji works through two ref strings and takes the caller's list. Both strings must
        /// therefore be assigned before the call, and either can be changed by it.
        /// </summary>
        void ParseEmoji(ref string strOriText, ref string strRichText, int iSize, List<ChatEmojiInfo> lstImageInfo);

        //游戏内接口
        Dictionary<string, bralevan.ChatEmojiConf> GetChatEmojiConf();

        /// <summary>
        /// GetChatEmojiInfo is overloaded. With no argument it returns the whole dictionary, and
        /// with a string code it returns a single ChatEmojiInfo.
        /// </summary>
        Dictionary<string, ChatEmojiInfo> GetChatEmojiInfo();

        ChatEmojiInfo GetChatEmojiInfo(string strEmojiCode);

        void SetConnectStatus(bool bStatus);

        void OnReqChatSvrLogout();

        /// <summary>
        /// OnSendSpeak takes the target name and content as strings, while OnReqSpeak takes them as
        /// byte arrays. Both default ullTargetRoleID to 0.
        /// </summary>
        void OnSendSpeak(uint dwType, uint dwColor, string strTargetName, string strContent, ulong ullTargetRoleID = 0);

        void OnReqSpeak(uint dwType, uint dwColor, byte[] szTargetName, byte[] szContent, ulong ullTargetRoleID = 0);

        void GenerateChatContent(string strContent);

        ChatContentMgr GetChatContentMgr();

        void UpdateChatContentInfo(ChatContentInfo kInfo);

        void SetCurChannel(EnmChatChannelType iChannel);

        EnmChatChannelType GetCurChannel();

        void OnReqGamePropsLink(ulong ullRoleID, int iBagID, int iSlotID, ulong ullItemGID);

        ///传入私聊的对象的名字，自动切换频道或赋值输入名称
        void SendPrivateContent(string strName);

        ///请求打开界面
        void OnReqOpenUILink(string strUINameUID);

        string GenerateOpenUILinkText(ChatContentInfo kInfo);

        bool FilterEmptyString(string strOriText);

        string GenerateOriText(ChatContentInfo kInfo);

        string GenerateRichText(ChatContentInfo kInfo);

        //输出Bag打开的SlotUI的信息
        void GenerateTextBagLink(ChatContentInfo kInfo, ref int iBagID, ref int iSlotID, ref ulong ullItemGID);

        //输入LinkText收到道具信息
        void GenerateTextTeamLink(ChatContentInfo kInfo, ref ulong ullRoleID);

        /// <summary>
        /// Five ref ints carry the parts of the position. Each must be assigned before the call,
        /// and any of them can be overwritten by it.
        /// </summary>
        void GenerateTextPosLink(ChatContentInfo kInfo, ref int iCountryID, ref int iMapID, ref int iPosX, ref int iPosZ, ref int iDungeonID);

        ///输出道具链接信息，名字与UI显示文本
        void GeneratePropsLink(uint uID, int iBagID, int iSlotID, ulong ullItemGID, ref string strItemName, ref string strInputText);

        string GeneratePropsLinkText(string strPreText, string strLinkText, string strLastText);

        //一键装备回收链接
        void GenerateFamilyRefineHelpLink(ChatContentInfo kInfo, ref string strName);

        /// <summary>
        /// SetAutoPlayVoice and bAutoPlayVoice take the same EnmChatChannelType key.
        /// </summary>
        void SetAutoPlayVoice(EnmChatChannelType eType, bool bPlay);

        bool bAutoPlayVoice(EnmChatChannelType eType);

        int GetSilverNumWorldChannel();

        /// <summary>
        /// GetChannelColor takes an int, while the other channel methods in this interface take
        /// EnmChatChannelType.
        /// </summary>
        Color32 GetChannelColor(int type);

        void ReqResetCommonInput();

        void ReqUpdateCommonInput(List<ChatCommonInput> lstUpdateCommonInput);

        void ForceIgnoreChatting(bool bIgnoreChatting);

        void ShowGameTextInChatArea(string strText, EnmChatChannelType eType);

        void ShowDebugOutput(string strDebugText);

        void SendRefineHelpChat();

        Dictionary<int, List<BeautyGiftConf>> GetBeautyTableData();
        BinStringTable GetBeautyStringTable();

        /// <summary>
        /// 生成并发送位置同享链接协议
        /// </summary>
        /// <param name="eType"></param>
        /// <param name="strPlayerName"></param>
        /// <param name="ullTargetRoleID"></param>
        void GenerateAndSendPosLink(EnmChatChannelType eType, string strPlayerName = "", ulong ullTargetRoleID = 0);

        string GeneratePosLinkText(ChatContentInfo kInfo);

        void UpdateInputHistory(string strText);

        /// <summary>
        /// 应该不存在什么国家id对应多个省份ID
        /// </summary>
        /// <param name="uiCountryID"></param>
        /// <param name="uiProvinceID"></param>
        /// <returns></returns>
        string GetRegionNameByIPAddrType(uint uiCountryID, uint uiProvinceID);
        string GetHeroRegionNameByDefaultIPAddress();

        // 获取赋值控制数值的按位与的结果是否为true
        bool IsShowChatRegion(int iFuncValue);

        int GetCurrRegion();

        string GetCurrRegionName();

        //此接口只应用于获取自己的区域名称，获取其他区域名称使用GetRegionNameByIPAddrType
        string GetRegionNameByRegionID(int iRegionID);

        //话题词有的词调协议，有的词调表
        string GetChatLinkKeywords(EnmChatContentLinkType eLinkType, int iIndex);

        /// <summary>
        /// bSpeakerFace is a byte, so the face value is limited to 0 through 255.
        /// </summary>
        void SendFriendOfflineNotifyMsg(ulong ullSpeakerRoleID, string strRoleName, byte bSpeakerFace);

    }
    #endregion 模块七

    #region 模块八

    /// <summary>
    /// Extends IServerEventHandler, so an implementation must also provide that interface's
    /// members.
    /// </summary>
    public interface ICityWarMgr : IServerEventHandler
    {
        event System.Action<ENMCityWarType> onCityWarStart;

        event System.Action<ENMCityWarType> onCityWarEnd;

        event System.Action<ENMCityWarType> eventOnEnterCityWarMap;

        event System.Action<ENMCityWarType> onCityWarForecastStart;

        event System.Action<ENMCityWarType> onCityWarForecastEnd;

        /// <summary>
        /// The other four events here carry an ENMCityWarType, whereas this one carries a
        /// WarBtnStatus.
        /// </summary>
        event System.Action<WarBtnStatus> m_OnWarBtnStatusChanged;

        /// <summary>
        /// 是否已开战
        /// </summary>
        bool bIsInCityWar
        {
            get;
        }

        /// <summary>
        /// 是否在战场地图里
        /// </summary>
        bool isInCityWarMap
        {
            get;
        }

        CityWarForecastInfo GetCityWarForecastInfoByWarGambleID(ulong ullWarGambleID);

        int mapID
        {
            get;
        }
        /// <summary>
        /// Returns a bool and reports a start time and a map through ref ints, which must be
        /// assigned before the call.
        /// </summary>
        bool IsMyFamilyBiding(ref int startTime, ref int iMap);

        ENMCityWarType cityWarType
        {
            get;
        }
    }

    #endregion 模块八
}
