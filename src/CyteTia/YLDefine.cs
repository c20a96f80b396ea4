/*
 * Holds the shared type definitions of the game client: the UI layer numbers, callback delegates,
 * and many state, result and category enums. Several enums give a second name to an existing
 * value, so two names compare equal. Others end with a Max, Count or END member whose value equals
 * the number of members before it, so it can size arrays or bound loops. A few enums split device
 * and runtime measurements into numbered ranges.
 */
using UnityEngine;

namespace CyteTia
{
	/// <summary>
	/// 面板类型
	/// </summary>
	public enum UILayer
	{
		/// <summary>
		/// UIResourceManager reads this value to pick the sub-layer root under which new windows
		/// are parented; 0 is its default.
		/// </summary>
		UILayer_UnderStable = 0,
		UILayer_Stable = 1,
		UILayer_Dynamic = 2,
		UILayer_MessageBox = 3,
		UILayer_Guide = 4,
		UILayer_Juhua = 5,
		UILayer_Illegal = 6,
		UILayer_Pandora = 7,
		/// <summary>
		/// An alias, so it equals UILayer_UnderStable (0) and does not add a layer.
		/// </summary>
		UILayer_Under_StableUI = UILayer_UnderStable,
	}

	/// <summary>
	/// UIResourceManager calls this with the caller's parameter passed through unchanged and the
	/// newly created or cached window.
	/// </summary>
	public delegate void UILoadOKDelegate(object para, GameObject go);
	public delegate void UIReady(CarterUI ui);
	public delegate void UIStarted();
	public delegate void UnInstallSkillEventHandler(int iSlot);
	public delegate void UpdateBackFlowActInfo(net.EnmBackflowActNo actType);
	public delegate void UpdateExpUI();
	public delegate void UpdateWarEventUI();
	public delegate void ViewBonusEvent(net.CSRspGetBonusInfo bonus);
	public delegate void WaitingUILoadedCallback(object param);

	/// <summary>
	/// Default is 0, and the members that follow are numbered 1 and 2.
	/// </summary>
	public enum UnloadGameObjectType
	{
		Default = 0,
		Model,
		Effect,
	}

	public enum UnloadableAssetType
	{
		Texture = 0,
		Material,
		Mesh,
		AnimatorController,
		AnimationClip,
		Avatar,
		Particle,
		/// <summary>
		/// Equals 7, the number of asset kinds listed before it.
		/// </summary>
		Max,
	}

	public enum UnloadableComponentType
	{
		MeshFilter = 0,
		MeshRenderer,
		SkinnedMeshRenderer,
		Animator,
		Projector,
		Image,
		ParticleSystem,
		/// <summary>
		/// Equals 7, the number of component kinds listed before it.
		/// </summary>
		Max,
	}

	public enum VoiceMode
	{
		Voice_Realtime = 0,
		Voice_Offline,
		Voice_Offline_Translate,
	}

	/// <summary>
	/// A value type, so copies are independent; in a default instance, tipTxt is null.
	/// </summary>
	public struct WarTipInfo
	{
		public ENMCityWarType warType;
		public string tipTxt;
		public WarShareInfo shareInfo;
	}

	public enum YLDataType
	{
		ROLE_DATA = 0,
		SKILL_DATA,
	}

	/// <summary>
	/// Exposes only Reset, which lets holders of parameter objects restore them without knowing
	/// their concrete type.
	/// </summary>
	public interface _ParamInterface
	{
		void Reset();
	}

	public enum eAIAgentMoveStatus
	{
		SUCCESS = 0,
		FAILURE,
		MOVING,
	}

	public enum eActivityType
	{
		CountryConvey = 1,
		Guaji,
		spa,
		drink,
		TengShe,
		TaoNi,
		ShuoGuo,
		Answer,
		JiaRen,
		XingXiu,
		DongZhuo,
		MingJiang,
		TianMing,
		ShiHua,
		ZhuiBeiDungeon,
	}

	public enum eActorActionType
	{
		/// <summary>
		/// Starting at -1 makes eActionSkill 0, so eActionMax comes out as 8, the count of the real
		/// action kinds, and eActionMaxType is the same value.
		/// </summary>
		eActionBase = -1,
		eActionSkill,
		eActionDamage,
		eActionDie,
		eActionRevive,
		eActionMove,
		eActionGather,
		eActionDrink,
		eActionDance,
		eActionMax,
		eActionMaxType = eActionMax,
	}

	public enum eActorActivityType
	{
		/// <summary>
		/// Like the action enum, the base is -1, so eActivityDink is 0 and eActivityMax is 4.
		/// </summary>
		eActivityBase = -1,
		eActivityDink,
		eActivitySpa,
		eActivityDance,
		eActivityXiyanDrink,
		eActivityMax,
		eActivityMaxType = eActivityMax,
	}

	public enum eActorCmdUpdateResult
	{
		eCmdProcessing = 0,
		eCmdSuccess,
		eCmdFail,
	}

	public enum eActorComponentType
	{
		eUnknown = 0,
		eCmdQueue,
		eVirtualActor,
		eActorState,
		eActorEvent,
		eAssistActor,
		eTempleEffect,
		eEquipSuiteActor,
		eIsFightingActor,
		eFollowActor,
		eGatherNpcActor,
		eGatherPlayerActor,
		eAutoRecoverActor,
		eActorAction,
		eActorActivity,
		eActorEffect,
		eBuffActor,
		eMoveAreaActor,
		eFlyActor,
		eEnmityActor,
		eStealPigActor,
		eTransActor,
		eWeddingBehavior,
		eSilverCarActor,
		/// <summary>
		/// Equals 24, one past eSilverCarActor, so it can size a per-component table that includes
		/// slot 0 for eUnknown.
		/// </summary>
		eMax,
	}

	public enum eActorCount
	{
		/// <summary>
		/// Eight five-wide ranges numbered 0 to 7, then an open-ended last range, 8.
		/// </summary>
		ActorCount_0_to_5 = 0,
		ActorCount_5_to_10,
		ActorCount_10_to_15,
		ActorCount_15_to_20,
		ActorCount_20_to_25,
		ActorCount_25_to_30,
		ActorCount_30_to_35,
		ActorCount_35_to_40,
		ActorCount_40_plus,
	}

	public enum eActorLogicState
	{
		eNA = 0,
		eProcessing,
		eEnd,
		eEndByStateEventDone,
	}

	public enum eActorType
	{
		/// <summary>
		/// eNA is -1, ePlayer 0 and eNPC 1, so eActerTypeCount is 2. Player and eHero are the same
		/// value as ePlayer, and eActor is the same value as eNA.
		/// </summary>
		eNA = -1,
		ePlayer,
		eNPC,
		eActerTypeCount,
		Player = ePlayer,
		eHero = ePlayer,
		eActor = eNA,
	}

	internal enum eAnimatorParamType
	{
		eTypeInt = 0,
		eTypeBool,
		eTypeFloat,
	}

	public enum eAttrCompareResult
	{
		Invalid = 1,
		Same,
		NotMatchDIff,
		MatchDiff,
		ConfError,
	}

	public enum eAutoReviveRet
	{
		SUCCESS = 0,
		AROUND_HUGUOSI,
		AROUND_PIG,
		/// <summary>
		/// OK is another name for SUCCESS, so both are 0.
		/// </summary>
		OK = SUCCESS,
	}

	public enum eBossInfoEntityType
	{
		SELF = 0,
		LOCAL,
		WORLD,
		NOT_REFRESH,
	}

	public enum eBuffOccupySide
	{
		eNone = 0,
		eMySide,
		eOtherSide,
	}

	public enum eCPUFrequency
	{
		/// <summary>
		/// The names give the ranges: four steps up to 2500 followed by an open-ended range,
		/// numbered 0 to 4.
		/// </summary>
		CPUFrequency_0_to_1000 = 0,
		CPUFrequency_1000_to_1500,
		CPUFrequency_1500_to_2000,
		CPUFrequency_2000_to_2500,
		CPUFrequency_2500_plus,
	}

	public enum eCSharFunction
	{
		Invalid = 0,
	}

	public enum eCSharSysEvent
	{
		eInvalid = 0,
		eOnEnterBattleMapCallBack,
		eOnLeaveBattleMapCallBack,
		eOnNtyDlgClickCallBack,
		eOnSvrCountdownTimerEvent,
		eOnTeamMemberLeaveEvent,
		eOnEnterQunYingMapCallback,
		eOnLeaveQunYingMapCallback,
		eOnAssistantInfoRefreshed,
		eOnHeroLevelUpEvent,
		eOnNtyQunYingAwardStatus,
		eOnDestroyUIEvent,
		eOnOpenUIEvent,
		eOnBuyFinishEvent,
		eOnCachedDialogEvent,
		eOnGameStarEvent,
		/// <summary>
		/// None is the same value as eInvalid (0).
		/// </summary>
		None = eInvalid,
	}

	public enum eCharactorHideMode
	{
		HideNone = 0,
		HideNoneAuto,
		HideAlliance,
		HideCar,
		HideAllianceAndCar,
		HidePartner,
		HideTypeMax,
	}

	public enum eComboKillType
	{
		eComboKill = 0,
		eQunYingKill,
	}

	public enum eCompareResult
	{
		Recommend = 1,
		NotRecommend,
		Neutral,
		RecommendDiffAttri,
		RecommendDiffMainWeapon,
		HighLevelRecommendDiffAttri,
		HighLevelRecommendDiffMainWeapon,
		HighLevelRecommend,
		HighLevelNotRecommend,
		HighLevelNeutral,
		HighLevelEquipNotRecommend,
		DiffGender,
		DiffSubweapon,
		InvalidEquip,
	}

	public enum eConfType
	{
		eInvalid = 0,
		eXinYue,
		eWeiXinQuan,
		eQQBuluo,
		eWeiGuanWang,
		eKefuiOS,
		eKefuAndroid,
		eForum,
		eNoCountryConveyPopLevel,
		eKefuInCommunity,
		eHornChatContentMinTime,
		eHornChatContentMaxTime,
		eWeinXinGameCenter,
		eVIP,
		ePrivacyTerms,
		eServerTerms,
		eAllowTerms,
		eFBShareUrl,
		eFBSharePic,
		eAnnoucement,
		eKFHelp_IOS,
		eKFHelp_ANDROID,
		eChatDianZan,
		eHeFuRule,
		eYuHuaYuanUrl,
		eOrangeEquipMinActorLevel,
		eOrangeEquipMinEquipLevel,
		/// <summary>
		/// Equals 27, one past the last configuration key.
		/// </summary>
		eMax,
	}

	public enum eConjureSubType
	{
		eTrap = 1,
		eSwamp,
	}

	public enum eCountryRelationType
	{
		Self = 0,
		Ally,
		Enemy,
	}

	public enum eCountryType
	{
		Invalid = 0,
		QingZhou,
		YangZhou,
		JingZhou,
		YiZhou,
		YouZhou,
		/// <summary>
		/// The single entries are numbered 1 to 5, then BeiJunGuo 6, CT_WEI 7 and ZhongLiQu 10. A
		/// separate range starts at 100, where SelfCountry through None take 101 to 106.
		/// </summary>
		ZhongLiQu = 10,
		AllCountry = 100,
		SelfCountry,
		AllianceCountry,
		SelfAndAllianceCountry,
		OtherCountry,
		EnemyCountry,
		None,
		/// <summary>
		/// These aliases point at existing members: eCountryType_None and Null are 106, and
		/// eCountry_all is 100.
		/// </summary>
		eCountryType_None = None,
		Null = None,
		eCountry_all = AllCountry,
		BeiJunGuo = 6,
		CT_WEI = 7,
	}

	public enum eDateSrcType
	{
		enmDateSrcType_None = 0,
		DateSrcType_War,
		DateSrcType_Activity,
	}

	public enum eDebugInfoContentList
	{
		DCL_NONE = 0,
		DCL_FPS,
		DCL_DEBUGINFO,
		DCL_STABLE_UI_TOGGLE,
		DCL_BOTH,
		DCL_MAX,
		/// <summary>
		/// DCL_SIZE is the same value as DCL_MAX, which is 5.
		/// </summary>
		DCL_SIZE = DCL_MAX,
	}

	// 骨骼结构 
	public enum eDummyPoint
	{
		DM_Light = 0,
		DM_R_Hand,
		DM_ROOT,
		DM_ROOT_MAN,
		DM_L_Hand,
		DM_M_Pelvis,
		DM_Head,
		DM_Breast,
		DM_Back,
		DM_Backup_L,
		DM_Backup_R,
		DM_wp_TL,
		DM_wp_TR,
		DM_wpPelvis_TL,
		DM_wpPelvis_TR,
		DM_Backup_Bow,
		DM_M_Backup_Bow,
		DM_L_Clavicle,
		DM_R_Clavicle,
		d_ridepos0,
		DM_Q_L_Foot,
		DM_Q_R_Foot,
		DM_H_L_Foot,
		DM_H_R_Foot,
		DM_None
	}

	public enum eDynamicSceneLayerDef
	{
		YUANJING = 0,
		DIXING,
		Dynamic,
		LOD0,
		LOD1,
		LOD2,
		END,
		/// <summary>
		/// COUNT is the same value as END, which is 6, the number of scene layers before it.
		/// </summary>
		COUNT = END,
	}

	public enum eEmperorAtkOrDef
	{
		Atk = 0,
		Def,
		Neutral,
	}

	public enum eEquipHeChengShowType
	{
		HeCheng_None = 0,
		HeCheng_HighEquip,
		HeCheng_LowEquip,
	}

	public enum eEquipLianDingTab
	{
		eMin = 0,
		eHeCheng,
		eDazhao,
		eStar,
		eMingJiang,
		eDismantle,
		eRefine,
		eInlaid,
		eTansfer,
		eItemHC,
		eEquipUprade,
		/// <summary>
		/// eMin (0) and eMax (11) bracket the tabs, so the real tabs run from 1 to 10.
		/// </summary>
		eMax,
	}

	public enum eEquipSuiteType
	{
		Invalid = 0,
		Color,
		Star,
		RideColor,
		RideStar,
		Stone,
		eEuipSuitType_SkillStar = 6,
	}

	public enum eFPS
	{
		FPS_0_to_10 = 0,
		FPS_10_to_15,
		FPS_15_plus,
	}

	public enum eFPSType
	{
		Normal = 0,
		Low,
		VeryLow,
		/// <summary>
		/// Length is 3 and counts Normal, Low and VeryLow. High is set explicitly to 4, so it lies
		/// past Length and outside that count.
		/// </summary>
		Length,
		normal = Normal,
		High = 4,
	}

	public enum eFamilyPKStage
	{
		None = 0,
		Preparing,
		Start,
		End,
		Wait = 4,
	}

	public enum eFindPathType
	{
		Area = 0,
		NPC,
	}

	public enum eFollowStage
	{
		NONE = 0,
		AutoFindPath,
		Follow,
	}

	public enum eFollowType
	{
		PlayerActor = 0,
		NpcActor,
		FOLLOW_TYPE_PLAYER = PlayerActor,
		FOLLOW_TYPE_NPC = NpcActor,
	}

	public enum eFuncID
	{
		eFunID_Goods_Can_Dispart = 70,
	}

	public enum eGameTextColor
	{
		Aqua = 1,
		Black,
		Blue,
		Brown,
		DarkBlue,
		Fuchsia,
		Green,
		Grey,
		LightBlue,
		Lime,
		Maroon,
		Navy,
		Olive,
		Orange,
		Purple,
		Red,
		Silver,
		Teal,
		White,
		Yellow,
		Custom_Yellow,
		TitleGreen,
		TitleYellow,
		TitlePurple,
		TitleBlue,
		AllianceBlue,
		LightCoral,
		GAYPurple,
		/// <summary>
		/// Set explicitly to 29, which is the value it would have received anyway. The list starts
		/// at 1, so 0 is not a named color.
		/// </summary>
		Effect_1 = 29,
	}

	public enum eGraphicQualityLevel
	{
		VeryHigh = 0,
		High,
		Medium,
		Low,
		VeryLow,
		Count,
		/// <summary>
		/// Count is 5, ordered from best quality at 0 down to the lowest, and the max alias shares
		/// that value.
		/// </summary>
		eGraphicQualityLevel_Max = Count,
	}

	public enum eGraphicQualityMode
	{
		AutoOptimization = 0,
		BestQuality,
		BestPerformance,
	}

	public enum eGroundType
	{
		Sand = 1,
		Rock,
		Soil,
		Snow,
		Grass,
	}

	public enum eHardwarePerformanceLevel
	{
		/// <summary>
		/// Ordered from best at 0 to worst, with Count equal to 3.
		/// </summary>
		High = 0,
		Medium,
		Low,
		Count,
	}

	public enum eInputSenderType
	{
		GamePaddle = 0,
		SkillButton,
		ScreenClick,
		GuajiButton,
		Activity,
		MapClick,
		TaskClick,
		EnterSpaClick,
		RestBtnClick,
		FamilyAct,
	}

	public enum eLoadDataType
	{
		MESH = 0,
		TEXTURE,
		END,
	}

	public enum eLoadFlag
	{
		NOT_YET = 0,
		PROCESSING,
		FINISH,
	}

	public enum eLoginType
	{
		eLoginNormal = 0,
		eLoginReconnect,
		eLoginDirect,
	}

	public enum eMemSizeLevel
	{
		VeryHight = 0,
		High,
		Medium,
		Low,
		VeryLow,
		Count,
	}

	public enum eMusicState
	{
		FileNotExist = 0,
		UrlFetching,
		UrlReady,
		Downloading,
		DownloadFailed,
		FileReady,
		Playing,
		Pause,
	}

	public enum eNetworkType
	{
		NetworkType_NotReachable = 0,
		NetworkType_WWAN,
		NetworkType_WiFi,
		NetworkType_Others,
	}

	public enum eNpcMoveRes
	{
		SUCCESS = 0,
		NOT_REACHABLE,
		OTHER_FAIL_REASON,
	}

	public enum ePeekMoveResType
	{
		SUCCESS = 0,
		PeekPtError,
		PeekPtUnReachable,
		CannotMove,
		/// <summary>
		/// Set explicitly to 4, which follows CannotMove (3) anyway.
		/// </summary>
		MoveToPeekPt = 4,
	}

	public enum ePermanentAtlasType
	{
		Common = 0,
		MainUI,
	}

	public enum ePlayerAIType
	{
		AutoCombat = 0,
		AutoGather,
		DungeonAutoCombat,
		OperationAssist,
	}

	public enum ePlayerTargetGroup
	{
		HeroPlayer,
		Player,
		AIPlayer,
		AIPartner
	}

	public enum ePopType
	{
		eGetNew = 0,
		eActive,
		eGet = eGetNew,
	}

	public enum eRealtimeSinceStartup
	{
		/// <summary>
		/// Twelve twenty-wide ranges numbered 0 to 11, then an open-ended range, 12.
		/// </summary>
		Realtime_0_to_20 = 0,
		Realtime_20_to_40,
		Realtime_40_to_60,
		Realtime_60_to_80,
		Realtime_80_to_100,
		Realtime_100_to_120,
		Realtime_120_to_140,
		Realtime_140_to_160,
		Realtime_160_to_180,
		Realtime_180_to_200,
		Realtime_200_to_220,
		Realtime_220_to_240,
		Realtime_240_plus,
	}
}
