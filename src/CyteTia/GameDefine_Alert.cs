/*
 * Declares the shared vocabulary the rest of the game passes around: enums for pay kinds, shops,
 * sharing, ride equipment, Pandora targets and more; delegate signatures for callbacks on scenes,
 * resources, skills, tasks, teams, rides, shops and network messages; and plain data structs. None
 * of these types carries logic or state of its own, so behaviour comes from whatever code raises
 * the delegates or fills the structs. The Report*Event structs keep compile-time key-name
 * constants next to string value fields. Several enums give two names the same number, and some
 * have no zero member, which affects default values and switch statements.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using pelnelix;

namespace CyteTia
{
    /// <summary>
    /// None is 0, the default for a fresh field. All equals U3dObj | NetObj (1 | 2 = 3), so members
    /// can be combined and tested bit by bit, as in (All &amp; NetObj) != 0.
    /// </summary>
    public enum ObjAmbig
    {
        None = 0,
        U3dObj = 1,
        NetObj = 2,
        All = 3
    }

    /// <summary>
    /// The state arrives as a signed byte and the start time as an int; the delegate fixes only
    /// these types, not which state values are valid.
    /// </summary>
    public delegate void OnBreedStateCallback(ulong iRideID, sbyte bRideState, int iBreedStartTime);

    /// <summary>
    /// Each member is a distinct power of two from 1 to 32, so several can be ORed into one int and
    /// tested separately. For example, PAY_CARD_WEEK | PAY_VIP_TYPE_VIP is 2 | 8 = 10, and 10 &amp;
    /// 8 != 0 picks out the VIP bit. No member is 0, so default(PAY_TYPE) names nothing.
    /// </summary>
    public enum PAY_TYPE
    {
        PAY_GOLDCOIN = 1,
        PAY_CARD_WEEK = 2,
        PAY_CARD_MONTH = 4,
        PAY_VIP_TYPE_VIP = 8,
        PAY_VIP_TYPE_SUPER_VIP = 16,
        PAY_VIP_TYPE_XINYUE_VIP = 32
    }

    /// <summary>
    /// No member is 0, so an unset field of this type matches neither platform.
    /// </summary>
    public enum RechargePlatType
    {
        Android = 1,
        IOS = 2
    }
    /// <summary>
    /// The first two members are 0 and 1. PLAY_BOOK_NUM takes the next value, 2, which equals the
    /// count of entries before it, so it can size an array indexed by the other two.
    /// </summary>
    public enum PLAY_BOOK_ENUM
    {
        PLAY_STOLEN_BOOK = 0,
        PLAY_SNATCHED_BOOK = 1,
        PLAY_BOOK_NUM
    }
    /// <summary>
    /// Values are 0, 1 and 2 in listed order, so a default-initialized status reads as
    /// SNATCH_BOOK_UPACCEPT.
    /// </summary>
    public enum SNATCH_BOOK_STATUS
    {
        SNATCH_BOOK_UPACCEPT = 0,
        SNATCH_BOOK_DOING = 1,
        SNATCH_BOOK_FINISH = 2
    }
    public delegate void OnSnatchBookInfoRsp();


    /// <summary>
    /// Three names are 0 (eMall, SHOP_BAOSHI and Offical), and eFastShop and SHOP_XIAOSHANGDIAN are
    /// both 1. Equal values can't be told apart at run time, so a switch may list only one name per
    /// value, since the compiler rejects duplicate case labels, and ToString may print any of them.
    /// SHOP_MAX is 2, the count of the SHOP_ names before it. eUnknown is 0xff = 255.
    /// </summary>
    public enum ShopType
    {
        eMall = 0,
        eFastShop = 1,
        eUnknown = 0xff,
        SHOP_BAOSHI = 0,
        SHOP_XIAOSHANGDIAN = 1,
        SHOP_MAX = 2,
        Offical = 0,
    }

    /// <summary>
    /// Values mostly step by ten from 100 (0x64) to 250. eRideFashion and ePersionFashion are 0xe7
    /// = 231 and 0xe8 = 232, between eFashion at 230 and eStone at 240. No member is 0.
    /// </summary>
    public enum ShopTableType
    {
        eBindSilverSales = 0x64,
        eWageSales = 0x6e,
        ePopularSales = 200,
        eQiangHuaCaiLiao = 210,
        eJinQuanSales = 220,
        eFashion = 230,
        eRideFashion = 0xe7,
        ePersionFashion = 0xe8,
        eStone = 240,
        eCommonSales = 250
    }

    /// <summary>
    /// Values run 1 to 6 as plain numbers, not bits, so they can't be ORed together.
    /// SIF_COUNT_LIMIT | SIF_TIME_LIMIT is 1 | 2 = 3, which reads back as SIF_CU_XIAO. Being
    /// internal, this enum is visible only inside its own assembly.
    /// </summary>
    internal enum ShopItemFlagType
    {
        SIF_COUNT_LIMIT = 1,
        SIF_TIME_LIMIT = 2,
        SIF_CU_XIAO = 3,
        SIF_NEW = 4,
        SIF_HOT = 5,
        SIF_INDIVIDUAL = 6
    }

    public delegate void OnChooseSpaBodyType(UnityEngine.GameObject obj, byte bType);

    /// <summary>
    /// TRANSFORMATION_COUNT is 1, the number of entries before it, so it works as a loop bound or
    /// array length over the real states.
    /// </summary>
    public enum TransformationState
    {
        TRANSFORMATION_GUOZHAN = 0,
        TRANSFORMATION_COUNT = 1
    }

    /// <summary>
    /// CountryWarShare is declared as GuoZhanShare, so both are 0 and a switch can handle only one
    /// of the two names.
    /// </summary>
    public enum ShareType
    {
        GuoZhanShare = 0,
        HuangChengZhanShare = 1,
        WangChengZhanShare = 2,
        AnchorShare = 3,
        CountryWarShare = GuoZhanShare,
    }

    /// <summary>
    /// None is 0 and the default, so a result that was never set reads as None rather than Fail.
    /// </summary>
    public enum ShareToCirclResult
    {
        None = 0,
        Success = 1,
        Fail = 2
    }

    public delegate void OnCheckRedPoint(bool bShow);

    public delegate void OnCheckActivityRedPoint(bool bShow, bool bShowEffect);

    /// <summary>
    /// A bundle of nine int radii with no constructor or checks. A default instance has every
    /// radius at 0, and nothing here keeps any radius larger or smaller than another.
    /// </summary>
    public struct SceneEnableRadius
    {
        public int m_preloadRadius;
        public int m_MaxRadius;
        public int m_enableLOD0Radius;
        public int m_enableLOD1Radius;
        public int m_enableLOD2Radius;
        public int m_enableDynamicRadius;
        public int m_DisableLOD0Radius;
        public int m_DisableLOD1Radius;
        public int m_DisableLOD2Radius;
    }

    public delegate void SetActControlRedPointForLuaDelegate(int id, bool show);

    public delegate void TransActorHandler(int afterTransId, pelnelix.EnmActorStateFlag subTransState);

    /// <summary>
    /// Each bool is marked MarshalAs(UnmanagedType.I1), so when the struct is marshaled to native
    /// code every flag takes one byte instead of the default four-byte BOOL. The native layout has
    /// to match this order: one int followed by seven one-byte flags.
    /// </summary>
    public struct PartCheckInfo
    {
        public int m_Index;
        [MarshalAs(UnmanagedType.I1)]
        public bool m_enableCheckLOD0;
        [MarshalAs(UnmanagedType.I1)]
        public bool m_enableCheckLOD1;
        [MarshalAs(UnmanagedType.I1)]
        public bool m_enableCheckLOD2;
        [MarshalAs(UnmanagedType.I1)]
        public bool m_enableCheckDynamic;
        [MarshalAs(UnmanagedType.I1)]
        public bool m_disableCheckLOD0;
        [MarshalAs(UnmanagedType.I1)]
        public bool m_disableCheckLOD1;
        [MarshalAs(UnmanagedType.I1)]
        public bool m_disableCheckLOD2;
    }

    public delegate void OnSelectPlayer(SceneActor actor, bool bSelected);

    public delegate void SceneLoadingCallback(string sceneName, string error, float fProgress, bool bIsDone);

    public delegate void SceneViewEndCallback();

    public delegate void SceneActorStageEvent(SceneActor actor);

    public delegate void SceneActorTransformEvent(SceneActor actor, int transId);

    public delegate void SceneTeleporterEvent();

    /// <summary>
    /// OneParaDelegate and TimerDelegate share the signature void(object) but are distinct types.
    /// An instance of one can't be assigned to the other without wrapping, though the same method
    /// group converts to either.
    /// </summary>
    public delegate void OneParaDelegate(object para);

    public delegate void TimerDelegate(object para);

    /// <summary>
    /// The customParam argument is typed object, so receivers must cast it back to the concrete
    /// type the requester passed.
    /// </summary>
    public delegate void ResourceLoadedCallback(UnityEngine.Object resource, string error, string resourcePath, object customParam);

    /// <summary>
    /// The fourth parameter is the typed ResourceManager.CheckResourceLoadingStatusParam instead of
    /// object, which is the only difference from ResourceLoadedCallback's signature.
    /// </summary>
    public delegate void OutOfOrderResourceLoadedCallback(UnityEngine.Object resource, string error, string resourcePath, ResourceManager.CheckResourceLoadingStatusParam param);

    public delegate void ReuseInstanceCallback(InstanceObject instanceObject, string error, string resourcePath, object param);

    public delegate void RecycleInstanceCallback(InstanceObject instanceObject, object param);

    public delegate void ResourceRefCallback(UnityEngine.GameObject gameObject, bool bAdd, string prefabPath, object param);

    /// <summary>
    /// Default values on a delegate's parameters apply when it is invoked through the delegate
    /// type. A call with no arguments therefore passes true, true, false, whatever defaults the
    /// handler method itself declares.
    /// </summary>
    public delegate void OnReFreshTitleUIEventHandler(bool bRefreshNewTitleData = true, bool bRefreshSelectData = true, bool bAlocatedType = false);
    public delegate void OnApplied();
    public delegate void OnHomeUIPageChange(int newpage);

    internal struct TipsTypeData
    {
        public int value1;
        public int value2;
    }
    public delegate void SkillActionEventHandler(SceneActor sender, CastSkillEvent castEvent);

    public delegate void OnKnockoutMatch(net.CSResFamilyCupKnockOutInfo items, int round);

    public delegate void OnGetAplliedMember(net.CSResFamilyCupApplyFamilyInfo items);

    public delegate void OnGetKnockoutRank(net.CSResFamilyCupKnockOutRankInfo items);

    public delegate void OnGetGroupRank(net.CSResFamilyCupGroupRankInfo items);

    public delegate void OnGetmyMatch(net.CSResSelfFamilyCupInfo items);

    public delegate void OnNotifyFamilyPkHighLight();

    public delegate void StoryStateChange();

    public delegate void RefreshPayResultEvent(bool bPaySucc, int PayType, int failCode);

    /// <summary>
    /// The count byte and the array are separate fields, so the struct doesn't keep them in step,
    /// and a byte caps the count at 255. Copying the struct copies the array reference, so the
    /// copies share the same elements.
    /// </summary>
    public struct RankingRecord
    {
        public byte m_byRecordPropertyCount;
        public RecordProperty[] m_arrRecordPropertys;
    };

    /// <summary>
    /// Pairs a one-byte type code with a value struct that holds every kind of value slot at once.
    /// </summary>
    public struct RecordProperty
    {
        public byte m_byPropertyType;
        public RecordPropertyValue m_RecordPropertyValue;
    };

    /// <summary>
    /// The five slots are ordinary fields, not overlapping storage, so every instance carries all
    /// of them. The byte array and the nested RoleInfo's byte array are references, so a copy of
    /// this struct shares those buffers with the original.
    /// </summary>
    public struct RecordPropertyValue
    {
        public ulong m_ullValue;
        public byte[] m_szValue;
        public byte m_byValue;
        public RoleInfo m_RoleInfo;
        public int m_nValue;
    };

    /// <summary>
    /// The name is held as raw bytes rather than a string, so it must be decoded with an encoding
    /// before display. Struct copies share the same byte buffer.
    /// </summary>
    public struct RoleInfo
    {
        public ulong m_ullRoleID;
        public byte[] m_szRoleName;
        public uint m_uIconID;
        public byte m_bStartFromGC;
        public uint m_dwSnsVipFlag;
        public uint m_dwXinyueLevel;
    };

    /// <summary>
    /// Both bools default to false, so a new request has neither m_bDontShowHint nor m_Saved set.
    /// </summary>
    public struct PreRideRequest
    {
        public ERideState m_rideState;
        public bool m_bDontShowHint;
        public bool m_Saved;
    };

    public delegate void TaskEvent(TaskData task);

    public delegate void TaskGuideResponseEvent(TaskGuide.GuideArea eGuideArea);

    public delegate void OnActorReviveEvent(SceneActor sender, BirthEvent be);

    /// <summary>
    /// The const strings are compile-time key names belonging to the type, not stored per instance.
    /// Each m_ field holds the value for the key of the same suffix. Every value is a string, so
    /// numbers have to be formatted before they are stored.
    /// </summary>
    public struct ReportLostRateEvent
    {
        public const string m_strLostRate = "LostRate";
        public const string m_strWorldID = "WorldID";
        public const string m_strOpenID = "OpenID";

        public string m_lostRate;
        public string m_WorldID;
        public string m_OpenID;
    }

    /// <summary>
    /// Repeats the three keys and fields of ReportLostRateEvent and adds key names for client IP
    /// and network ping.
    /// </summary>
    public struct ReportAnchorInfoEvent
    {
        public const string m_strLostRate = "LostRate";
        public const string m_strWorldID = "WorldID";
        public const string m_strOpenID = "OpenID";
        public const string m_strClientIP = "ClientIP";
        public const string m_strNetworkPing = "NetworkPing";
        public string m_lostRate;
        public string m_WorldID;
        public string m_OpenID;
    }

    /// <summary>
    /// Uses the same key constant name and text as ReportNetworkTypeEvent, which adds a
    /// power-saving flag. The two are separate struct types and don't convert to each other.
    /// </summary>
    public struct ReportNetworkPingEvent
    {
        public const string m_cstrNetworkTypePropertyName = "NetworkType";
        public string m_strNetworkType;
    }

    public struct ReportNetworkTypeEvent
    {
        public const string m_cstrNetworkTypePropertyName = "NetworkType";
        public const string m_cstrIsPowerSavingPropertyName = "IsPowerSaving";
        public string m_strNetworkType;
        public string m_strIsPowerSaving;
    }

    /// <summary>
    /// The key constants cover network type, platform, open id, scene, world, retry count, status,
    /// and three numbered error code and error info pairs. The fields below hold the values, all as
    /// strings.
    /// </summary>
    public struct ReportNetworkReconnectEvent
    {
        public const string m_strNetworkTypePropertyName = "NetworkType";
        public const string m_strPlatformPropertyName = "Platform";
        public const string m_strOpneIDPropertyName = "OpenID";
        public const string m_strSceneIDPropertyName = "SceneID";
        public const string m_strWorldIDPropertyName = "WorldID";
        public const string m_strRetryNumPropertyName = "RetryNum";
        public const string m_strStatusName = "Status";
        public const string m_strErrorCode1Name = "errcode1";
        public const string m_strErrorCode2Name = "errcode2";
        public const string m_strErrorCode3Name = "errcode3";
        public const string m_strErrorInfo1Name = "errinfo1";
        public const string m_strErrorInfo2Name = "errinfo2";
        public const string m_strErrorInfo3Name = "errinfo3";
        public string m_strNetworkReconnectResult;
        public string m_strNetworkType;
        public string m_strOpenID;
        public string m_strPlatform;
        public string m_strSceneID;
        public string m_strWorldID;
        public string m_strRetryNum;
        public string m_strStatus;
        public string m_strErrorCode1;
        public string m_strErrorCode2;
        public string m_strErrorCode3;
        public string m_strErrorInfo1;
        public string m_strErrorInfo2;
        public string m_strErrorInfo3;
    }

    /// <summary>
    /// Memory, scene id, area X and Y indices and startup time are all stored as strings under the
    /// five key names above.
    /// </summary>
    public struct ReportMemoryEvent
    {
        public const string m_cstrUsedMemoryRangePropertyName = "UsedMemoryRange";
        public const string m_cstrSceneIDPropertyName = "SceneID";
        public const string m_cstrSceneAreaXIndexPropertyName = "SceneAreaXIndex";
        public const string m_cstrSceneAreaYIndexPropertyName = "SceneAreaYIndex";
        public const string m_cstrRealtimeSinceStartupRangePropertyName = "RealtimeSinceStartupRange";
        public string m_strUsedMemoryRange;
        public string m_strSceneID;
        public string m_strSceneAreaXIndex;
        public string m_strSceneAreaYIndex;
        public string m_strRealtimeSinceStartupRange;
    }

    /// <summary>
    /// Holds five numbered protocol slots, each with id, count, size and time keys and matching
    /// fields. A single report carries up to five protocols, and slot n's four fields share the
    /// suffix n.
    /// </summary>
    public struct ReportPackageEvent
    {
        public const string m_strWorldID = "WorldID";
        public const string m_strPlatform = "Platform";
        public const string m_strResVersion = "ResVersion";
        public const string m_strOpenID = "OpenID";
        public const string m_strProtoID1 = "ProtoID1";
        public const string m_strProtoID2 = "ProtoID2";
        public const string m_strProtoID3 = "ProtoID3";
        public const string m_strProtoID4 = "ProtoID4";
        public const string m_strProtoID5 = "ProtoID5";
        public const string m_strProtoID1Cnt = "ProtoID1Cnt";
        public const string m_strProtoID2Cnt = "ProtoID2Cnt";
        public const string m_strProtoID3Cnt = "ProtoID3Cnt";
        public const string m_strProtoID4Cnt = "ProtoID4Cnt";
        public const string m_strProtoID5Cnt = "ProtoID5Cnt";
        public const string m_strProtoID1Size = "ProtoID1Size";
        public const string m_strProtoID2Size = "ProtoID2Size";
        public const string m_strProtoID3Size = "ProtoID3Size";
        public const string m_strProtoID4Size = "ProtoID4Size";
        public const string m_strProtoID5Size = "ProtoID5Size";
        public const string m_strProtoID1Time = "ProtoID1Time";
        public const string m_strProtoID2Time = "ProtoID2Time";
        public const string m_strProtoID3Time = "ProtoID3Time";
        public const string m_strProtoID4Time = "ProtoID4Time";
        public const string m_strProtoID5Time = "ProtoID5Time";
        public string m_WorldID;
        public string m_Platform;
        public string m_ResVersion;
        public string m_OpenID;
        public string m_ProtoID1;
        public string m_ProtoID2;
        public string m_ProtoID3;
        public string m_ProtoID4;
        public string m_ProtoID5;
        public string m_ProtoID1Cnt;
        public string m_ProtoID2Cnt;
        public string m_ProtoID3Cnt;
        public string m_ProtoID4Cnt;
        public string m_ProtoID5Cnt;
        public string m_ProtoID1Size;
        public string m_ProtoID2Size;
        public string m_ProtoID3Size;
        public string m_ProtoID4Size;
        public string m_ProtoID5Size;
        public string m_ProtoID1Time;
        public string m_ProtoID2Time;
        public string m_ProtoID3Time;
        public string m_ProtoID4Time;
        public string m_ProtoID5Time;
    }

    /// <summary>
    /// Four keys and four string fields for update type, result, error code and error type. The
    /// constant prefixes differ (m_cstr versus m_cst), but all four are plain key strings.
    /// </summary>
    public struct ReportVersionUpdateEvent
    {
        public const string m_cstrVersionUpdateTypePropertyName = "VersionUpdateType";
        public const string m_cstrVersionUpdateResultPropertyName = "VersionUpdateResult";
        public const string m_cstVersionUpdateErrorCodePropertyName = "VersionUpdateErrCode";
        public const string m_cstVersionUpdateErrorTypePropertyName = "VersionUpdateErrType";
        public string m_strVersionUpdateType;
        public string m_strVersionUpdateResult;
        public string m_strVersionUpdateErrorCode;
        public string m_strVersionUpdateErrorType;
    }

    /// <summary>
    /// The suffixes 1 to 6 repeat across six grouped fields: scene id, average FPS, average ping,
    /// location, person and effect count. These sit alongside ten single fields such as open id,
    /// world id and game time. Every value is a string.
    /// </summary>
    public struct ReportFPSEvent
    {
        public const string m_cstOpenID = "OpenID";
        public const string m_cstWorldID = "WorldID";
        public const string m_cstRoleID = "RoleID";
        public const string m_cstPlatType = "PlatType";
        public const string m_cstQualify = "Qualify";
        public const string m_cstIfLower = "IfLower";
        public const string m_cstIfLogicSleep = "IfLogicSleep";
        public const string m_cstGameTime = "GameTime";
        public const string m_cstNetWorkType = "NetWorkType";
        public const string m_cstPriorityMode = "PriorityMode";
        public const string m_cstSceneID1 = "SceneID1";
        public const string m_cstSceneID2 = "SceneID2";
        public const string m_cstSceneID3 = "SceneID3";
        public const string m_cstSceneID4 = "SceneID4";
        public const string m_cstSceneID5 = "SceneID5";
        public const string m_cstSceneID6 = "SceneID6";
        public const string m_cstAvgFPS1 = "AvgFPS1";
        public const string m_cstAvgFPS2 = "AvgFPS2";
        public const string m_cstAvgFPS3 = "AvgFPS3";
        public const string m_cstAvgFPS4 = "AvgFPS4";
        public const string m_cstAvgFPS5 = "AvgFPS5";
        public const string m_cstAvgFPS6 = "AvgFPS6";
        public const string m_cstAvgPing1 = "AvgPing1";
        public const string m_cstAvgPing2 = "AvgPing2";
        public const string m_cstAvgPing3 = "AvgPing3";
        public const string m_cstAvgPing4 = "AvgPing4";
        public const string m_cstAvgPing5 = "AvgPing5";
        public const string m_cstAvgPing6 = "AvgPing6";
        public const string m_cstLocation1 = "Location1";
        public const string m_cstLocation2 = "Location2";
        public const string m_cstLocation3 = "Location3";
        public const string m_cstLocation4 = "Location4";
        public const string m_cstLocation5 = "Location5";
        public const string m_cstLocation6 = "Location6";
        public const string m_cstPerson1 = "Person1";
        public const string m_cstPerson2 = "Person2";
        public const string m_cstPerson3 = "Person3";
        public const string m_cstPerson4 = "Person4";
        public const string m_cstPerson5 = "Person5";
        public const string m_cstPerson6 = "Person6";
        public const string m_cstEffectNum1 = "EffectNum1";
        public const string m_cstEffectNum2 = "EffectNum2";
        public const string m_cstEffectNum3 = "EffectNum3";
        public const string m_cstEffectNum4 = "EffectNum4";
        public const string m_cstEffectNum5 = "EffectNum5";
        public const string m_cstEffectNum6 = "EffectNum6";
        public string m_OpenID;
        public string m_WorldID;
        public string m_RoleID;
        public string m_PlatType;
        public string m_Qualify;
        public string m_IfLower;
        public string m_IfLogicSleep;
        public string m_GameTime;
        public string m_NetWorkType;
        public string m_PriorityMode;
        public string m_SceneID1;
        public string m_SceneID2;
        public string m_SceneID3;
        public string m_SceneID4;
        public string m_SceneID5;
        public string m_SceneID6;
        public string m_AvgFPS1;
        public string m_AvgFPS2;
        public string m_AvgFPS3;
        public string m_AvgFPS4;
        public string m_AvgFPS5;
        public string m_AvgFPS6;
        public string m_AvgPing1;
        public string m_AvgPing2;
        public string m_AvgPing3;
        public string m_AvgPing4;
        public string m_AvgPing5;
        public string m_AvgPing6;
        public string m_Location1;
        public string m_Location2;
        public string m_Location3;
        public string m_Location4;
        public string m_Location5;
        public string m_Location6;
        public string m_Person1;
        public string m_Person2;
        public string m_Person3;
        public string m_Person4;
        public string m_Person5;
        public string m_Person6;
        public string m_EffectNum1;
        public string m_EffectNum2;
        public string m_EffectNum3;
        public string m_EffectNum4;
        public string m_EffectNum5;
        public string m_EffectNum6;
    }

    /// <summary>
    /// Ten key names with one string field each, covering FPS, scene position, uptime, actor and
    /// effect counts, and CPU and memory figures.
    /// </summary>
    public struct ReportLowFPSEvent
    {
        public const string m_cstrFPSRangePropertyName = "FPSRange";
        public const string m_cstrSceneIDPropertyName = "SceneID";
        public const string m_cstrSceneAreaXIndexPropertyName = "SceneAreaXIndex";
        public const string m_cstrSceneAreaYIndexPropertyName = "SceneAreaYIndex";
        public const string m_cstrRealtimeSinceStartupRangePropertyName = "RealtimeSinceStartupRange";
        public const string m_cstrActorCountRangePropertyName = "ActorCountRange";
        public const string m_cstrSpecialEffectCountRangePropertyName = "SpecialEffectCountRange";
        public const string m_cstrCPUFrequencyRangePropertyName = "CPUFrequencyRange";
        public const string m_cstrTotalMemoryRangePropertyName = "TotalMemoryRange";
        public const string m_cstrCPUCoreNumberPropertyName = "CPUCoreNumber";
        public string m_strFPSRange;
        public string m_strSceneID;
        public string m_strSceneAreaXIndex;
        public string m_strSceneAreaYIndex;
        public string m_strRealtimeSinceStartupRange;
        public string m_strActorCountRange;
        public string m_strSpecialEffectCountRange;
        public string m_strCPUFrequencyRange;
        public string m_strTotalMemoryRange;
        public string m_strCPUCoreNumber;
    }

    /// <summary>
    /// eTTT_None is 0, so an unset tips type means no time display is chosen. The other five
    /// members are 1 to 5.
    /// </summary>
    public enum TimeTipsType
    {
        eTTT_None = 0,
        eTTT_FixedTime = 1,
        eTTT_LeftTimeCountdown = 2,
        eTTT_StartTimeCountdown = 3,
        eTTT_LeftTime = 4,
        eTTT_TimeCountdown = 5
    }

    public delegate void OnCachedDialogCallBack(NotifyClientDialogCache para);

    public delegate void OnSharedEvent(Apollo.ApolloResult result);

    public delegate void SkillProgressHandler(float fProgress);

    public delegate void SkillShakeCamera();

    public delegate void SkillCooldownTimeUpdate(float fFillAmount, int iSlot);

    public delegate void SkillStateChangeHandler(UnityEngine.GameObject skillCaster, CastSkillEvent e);

    public delegate void SkillStateUpdateHandler(UnityEngine.GameObject skillCaster, SkillDescriptor dscp);

    public delegate void ResExpDataEvent(net.CSNotifyBuyExpData data);

    public delegate void ResExpIconEvent(net.CSResBuyExpIcon data);

    /// <summary>
    /// TISC_NOCONDITION is 0, so a default-initialized condition means no check rather than any
    /// particular test.
    /// </summary>
    public enum TalkItemShowCondition
    {
        TISC_NOCONDITION = 0,
        TISC_COUNTRY = 1,
        TISC_GENDER = 2,
        TISC_LEVEL = 3,
        TISC_FAMILY = 4,
        TISC_TASK = 5,
        TISC_FINISHTASK = 6,
        TISC_ITEM = 7,
        TISC_MONEY = 8
    }

    /// <summary>
    /// 聊天内容筛选类型
    /// </summary>
    public enum TalkItemFilterType
    {
        ChickenFeatherLetter = 0,
        CountryWar = 1,
        JieYi = 2
    }

    /// <summary>
    /// Has no Equals or GetHashCode override, so comparing two keys falls back to ValueType's
    /// field-by-field equality over typeDef and subTypeDef.
    /// </summary>
    public struct ShareConfKey
    {
        public pelnelix.FunctionTypeDef typeDef;
        public pelnelix.SubFunctionTypeDef subTypeDef;
    }

    /// <summary>
    /// Sub-entries take the parent's number with digits appended: Mall 1 has 101 and 102, Fankui 3
    /// has 31 to 33, Fuli 6 has 61 to 66, and XiaoShuan 7 has 71 to 77. The number alone doesn't
    /// reveal a parent, because Activity through GameKit are 10 to 15 and stand on their own; 11 is
    /// XuYuan, not a child of Mall. No member is 0.
    /// </summary>
    public enum PandoraGotoEnum
    {
        Mall = 1,               //商城
        Mall_RenWuShiZhuang = 101,     //人物时装(玩家左侧)
        Mall_ZuoQiShiZhuang = 102,     //坐骑时装
        Recharge = 2,           //充值面板
        Fankui = 3,             //反馈
        FanKui_CangBaoTu = 31,    //藏宝图
        FanKui_MeiRiXianGou = 32,  //每日限购
        FanKui_ZhiZunFengLu = 33,   //至尊风炉
        Fuli = 6,               //福利
        Fuli_NEWEST = 61,       //最新
        Fuli_TIMER = 62,        //计时
        Fuli_DAILY_SIGNIN = 63, //每日签到
        Fuli_TJBD_ACT = 64,     //天机霸典
        Fuli_QiangWangUI = 65,  //强王排行榜
        Fuli_FlowerRankingPanel = 66, //鲜花排行榜
        XiaoShuan = 7,          //消费
        XiaoShuan_ACTIVE = 71,    //活动
        XiaoShuan_FESTIVAL = 72,  //节日
        XiaoShuan_RECHARGE = 73,  //充值
        XiaoShuan_CONSUME = 74,   //消费
        XiaoShuan_GROWTH_FUND = 75,//成长基金
        XiaoShuan_NEW_RECHARGE = 76,//最新充值
        XiaoShuan_TPAY_BUY_GOODS = 77,//一步购买物品
        Activity = 10,          //活动
        XuYuan = 11,            //许愿
        ChengZhangLi = 12,       //成长礼包
        QiTianLe = 13,            //七天乐
        First_Recharge = 14,    //首充有礼
        GameKit = 15                //游戏工具
    }

    ///弹出潘多拉面板的场景
    public enum PandoraPopScene
    {
        EnterHall,              ///< 进入大厅时
        BackHall,               //回到大厅时
        OneMathEnd,             // 一场对战结束
        CountEnd                // 答题总局结束
    }

    //排行榜类型
    public enum RankItemType
    {
        Family = 0,     //家族
        Power = 1,       //角色
        FacmilyHeader = 2,
    }

    ///排行榜数据到账
    public delegate void RankDataEventHandler(net.CSResGetRankData rankListData);

    //QQ会员类型
    public enum QQVIPType
    {
        Normal = 1,
        Blue = 4,
        Super = 16,
        XinYue = 64,
        VipFlag = 1,
        YearVipFlag = 4,
        SuperVipFlag = 16,
        PoorVipFlag = 64,
    }

    /// <summary>
    /// Members take 0, 1 and 2 implicitly, with VoiceStable as the default.
    /// </summary>
    public enum OfflineVoiceEntrance
    {
        Offline_Voice_Entrance_VoiceStable,
        Offline_Voice_Entrance_ChatSystem,
        Offline_Voice_Entrance_FriendSystem
    }

    /// <summary>
    /// Offline_Voice_Play_Unstart aliases Offline_Voice_Idle, so both are 0 and the default. The
    /// other states run 0 to 3 in listed order.
    /// </summary>
    public enum OfflineVoicePlayStata
    {
        Offline_Voice_Idle,
        Offline_Voice_Downloading,
        Offline_Voice_Playing,
        Offline_Voice_PlayFinished,
        Offline_Voice_Play_Unstart = Offline_Voice_Idle,
    }
    //坐骑装备背包的开启方式
    public enum RideEquipUsage
    {
        RideUI = 1,     //坐骑
        Bag = 2,        //背包
        Other = 3,      //其他
        Equipment = 3,  //角色
    }
    //坐骑装备位置
    public enum RideEquipPsition
    {
        INVAILD_GRID = -1,
        Saddle = 0, //鞍
        Stirrup = 1,    //镫
        Hoof = 2,   //蹄
        Whip = 3,   //鞭
        Reins = 4,  //辔
        Fashion = 5,  //时装
        Qiangneng1 = 6,  //强能1
        Qiangneng2 = 7,  //强能2
        Qiangneng3 = 8,  //强能3
        Qiangneng4 = 9,  //强能4
    }

    public delegate void OnChangeMajorRideCallback(ulong rideGID);
    public delegate void OnChangeRideStateCallback(ERideState rideState);

    /// 七日乐值
    public struct QiTianLeHeadInfo
    {
        public DateTime StartTime;
        public DateTime EndTime;
        public int CurrentScore;//当前七天乐积分
        public int TotalScore;//当前七天乐的总积分

        public bool CanGetAward;//是否可以领取整体的奖励
        public DateTime GetAwardTime;//奖励的具体领取时刻
        public List<TotalAwardInfo> TotalAwardInfos;//可以领取的整体奖励
        public int AwardCurrNum;//当前已领取的整体奖励个数
        public int AwardTotalNum;//可以领取的整体奖励上限
    };

    public struct TotalAwardInfo
    {
        public uint AwardItemID;
        public int AwardNum;
    };

    public delegate void QiTianLeActLoadedEvent();

    // 七天乐红点信息
    public delegate void QiTianLeActRedPointEvent();

    // 领取活动奖励
    public delegate void QiTianLeActRewardedEvent(uint actId, bool success);

    // 领取最终五大奖
    public delegate void QiTianLeActFinalRewardedEvent(bool success);

    public delegate void NotifyTaoFaListEvent(List<net.CSTaoFaInfo> list);

    public delegate void OnAccessTokenChangeDelegate(string accessToken);

    public delegate void OnAddWarBattleEventDelegate(WarBtnStatus st);

    public delegate void OnBinLoadedCallback();

    public delegate void OnCanLearnSkillChangeEventHandler(bool bNewSkillToLearn);


    public delegate void OnConsignmentLoaded();

    public delegate void OnDataReady();

    public delegate void OnDeleteWarBattleEventDelegate(int iBattleType);

    public delegate void OnEnterBattleMapDelegate(int iBattleType, uint uiCur, uint uiPre);

    /// <summary>
    /// OnFPSChangedCallback and OnFPSChangedEventHandler have identical signatures but are distinct
    /// delegate types that don't convert to each other.
    /// </summary>
    public delegate void OnFPSChangedCallback(eFPSType fpsType);

    public delegate void OnFPSChangedEventHandler(eFPSType fpsType);


    public delegate void OnGameStartFromChangedEvent();

    public delegate void OnGetSmallHorseEvent();

    public delegate void OnGiftUpdate();

    public delegate void OnGlobalInfoOk();

    public delegate void OnGrayInfoChange(int funID, bool isGray);

    public delegate void OnHeroEnterOrLeaveKuaFuBattleDelegate(byte bOldValue, byte bNewValue);

    public delegate void OnHeroHaveWeddingDelegate(byte bOldValue, byte bNewValue);

    public delegate void OnHeroLevelUpDelegate(int iOldValue, int iNewValue);

    public delegate void OnInOut(bool isIN, int behaviorType);

    public delegate void OnInputDetectedEvent(eInputSenderType senderType);

    public delegate void OnInstallNewSkillEventHandler(uint uiSpellID, int iSlot, bool bLearnSkill);

    public delegate void OnLearnNewSkillEventHandler(bool bSuccess, bool bLearnSkill, uint uiSpellNo, uint uiRunneNo, uint uiLevel);

    public delegate void OnLearnOKCallback(int iCurskillcount);

    public delegate void OnLeaveBattleMapDelegate(int iBattleType, uint uiCur, uint uiPre);

    public delegate void OnLiveStatusChangedDelegate(int iNewStatus);

    public delegate void OnLiveWebViewStatusDelegate(int iNewStatus);

    public delegate void OnLowMemoryStateCallback();

    public delegate void OnMsgEventHandler(CSMsgResult result, net.CSPKG msg);

    public delegate void OnMultiWarBattleRefreshEventDelegate();

    public delegate void OnNanManGuideEvent(GuideEventID eventid, int para1, int para2);

    public delegate void OnNanManStateChangeEvent(net.EnmNanmanStat curnanmanstate);

    /// <summary>
    /// The message is passed by ref, so a handler can edit or replace the caller's variable. In a
    /// multicast invocation each later handler sees what the earlier ones left in it, and the
    /// caller sees the final value.
    /// </summary>
    public delegate void OnNetReqHandler(ref net.CSPKG msg);

    public delegate void OnNotifylingjiang(byte Rewardstatus);

    public delegate void OnPictureLoadedCallback(UnityEngine.Sprite pic);

    public delegate void OnPrefabUIAttachedDelegate(UnityEngine.GameObject prefabInstantObj);

    public delegate void OnPrefabUILoadedDelegate(UnityEngine.GameObject prefabObj);

    public delegate void OnQunYingBuffOccupyChangeDelegate(int iOccupyGroup);

    public delegate void OnRecordChangedCallback(bool bChange);

    public delegate void OnRecvNanManEventCallback(ERecvSAInfoType _ERecvSAInfoType, int para1, int para2);

    public delegate void OnRefineInheritCallback(net.RideAttrData kSrcAttr, net.RideAttrData kDstAttr, bool bSucc);

    public delegate void OnReqChangeMapDelegate();

    public delegate void OnResBuyResult(net.CSResMallBuy item);

    public delegate void OnResChangeMapDelegate(int res);

    public delegate void OnRideBornEvent(bool bRideBorn);

    public delegate void OnRifineOKCallback();

    public delegate void OnRouteChangedEvent(eYlmConnectorType connectorType, ulong uiServerID);

    public delegate void OnSaveOKCallback(bool bsave);

    public delegate void OnSellOKCallback();

    /// <summary>
    /// OnShopPageChanged and OnShopPageDataChanged share a signature but are separate types, so a
    /// handler list of one can't hold the other.
    /// </summary>
    public delegate void OnShopPageChanged(int iTableIndex, int nPage, int nTotalPage, ShopPage mallPage);

    public delegate void OnShopPageDataChanged(int iTableIndex, int nPage, int nTotalPage, ShopPage mallPage);

    public delegate void OnSkillCooldownTimeUpdateEventHandler(uint uiSpellNo, int iSlot, float fFillAmount);

    /// <summary>
    /// The skill list array and iSkillCount arrive as separate arguments, and the signature doesn't
    /// bind the count to the array's length.
    /// </summary>
    public delegate void OnSkillInheritCallback(ulong uSrcRideId, ulong uDstRideId, byte[] iNewSkillLst, byte iSkillCount, bool bSucc);

    public delegate void OnSkillUnlockEventHandler(uint id, int slot);

    public delegate void OnSpriteLoadedCallback(UnityEngine.Sprite sprite, string error, string resourcePath, object customParam);

    public delegate void OnStoneStatusChange(GamePropsEquip equip, bool isInlaid);

    public delegate void OnStoryPrefabLoaded(int iStoryID, bralevan.EnmStoryType eStoryType, UnityEngine.GameObject loadedObj);

    public delegate void OnTaskEscortEvent(int iTaskID, ulong ullNpcGID);

    public delegate void OnTeamMemberLeaveEvent(ulong roldID);

    public delegate void OnTeamMemberLevelChangeEvent(ulong ullRoleID, int iLevel);

    public delegate void OnTeamMemberMapChangeEvent(ulong roldid, byte countryid, int mapid);

    public delegate void OnTeamMemberNameChangeEvent(ulong roldid, string name);

    public delegate void OnTeamMemeberChangeEvent();

    /// <summary>
    /// Takes a MallTableType and a MallPage, whereas the shop-page delegates take an int table
    /// index and a ShopPage.
    /// </summary>
    public delegate void OnUpdateMallPageCallback(MallTableType eTableType, int nPage, int nTotalPage, MallPage mallPage);

    public delegate void OnUpdateRideCountCallback();

    public delegate void OnUpdateRideInfoCallback(List<RideInfo> rideInfos);

    public delegate void OnUpdateSingleRideInfoCallback(RideInfo rideInfos);

    public delegate void OnUpdateWarBattleEventDelegate(WarBtnStatus st);

    public delegate void OnWarSignUpEventDelegate(int iBattleType);

    public delegate void OpenBonusEvent(net.CSRspOpenBonus bonus);

    /// <summary>
    /// Three strings that are null in a default instance.
    /// </summary>
    public struct PlayingNewDetailInfo
    {
        public string szPicName;
        public string szPicSetName;
        public string szUrl;
    }

    /// <summary>
    /// NONE is 0, so an unset preload type reads as NONE; SYNC and ASYNC are 1 and 2.
    /// </summary>
    public enum PreLoadType
    {
        NONE = 0,
        SYNC = 1,
        ASYNC = 2
    }

    public delegate void QunyingAwardStatusHandler(net.CSNotifyQunyingAwardStatus qunyingAwardStatus);

    public delegate void QunyingCanBaiInfoHandler(net.CSNotifyQunyingCanBaiInfo qunyingCanBaiInfo);

    public delegate void QunyingHistoryBattleRecordHandler(net.CSResQunyingHistoryBattleRecord historyBattleRecord);

    public delegate void QunyingSelfScoreInfoHandler(net.CSResQunyingSelfScoreInfo qunyingSelfScoreInfo);

    /// <summary>
    /// In a default instance m_actionEvents is null, so the list must be created before events are
    /// added.
    /// </summary>
    internal struct STActionEle
    {
        public BaseAction m_action;
        public List<BaseActorActionEvent> m_actionEvents;
    }

    /// <summary>
    /// Even values are green and odd values red, and 2 to 3 are the Defence pair. The value is kind
    /// × 2 + colour, with Attack 0, Defence 1, Green 0 and Red 1; for example, Defence_Red = 1 × 2
    /// + 1 = 3.
    /// </summary>
    internal enum SpriteType
    {
        Attack_Green = 0,
        Attack_Red = 1,
        Defence_Green = 2,
        Defence_Red = 3
    }

    public delegate void TabStatusChange(eEquipLianDingTab eTab, bool isOn);

    public delegate void TriggerEventHandler(UnityEngine.Object sender, UnityEngine.Collider col);
}
