/*
 * Declares shared enums, delegates and one message struct for the audio layer, the Apollo voice
 * API and the game's UI and war systems; nothing here has behavior. Several enums are bit masks or
 * hold aliased and explicitly numbered members, so code that stores, compares or combines them
 * depends on their numeric values, not just their names.
 */
using Apollo;
using UnityEngine;

public enum AkActionOnEventType
{
	AkActionOnEventType_Stop,
	AkActionOnEventType_Pause,
	AkActionOnEventType_Resume,
	AkActionOnEventType_Break,
	AkActionOnEventType_ReleaseEnvelope
}

public enum AkAudioAPI
{
	AkAPI_Default = 1,
	AkAPI_Dummy = 4
}

public enum AkAudioOutputType
{
	AkOutput_Dummy = 4,
	AkOutput_MergeToMain = 8,
	AkOutput_Main = 16,
	AkOutput_NumOutputs = 32
}

public enum AkBankContent
{
	AkBankContent_StructureOnly,
	AkBankContent_All
}

public enum AkBusType
{
	AkBusType_Master = 1,
	AkBusType_Primary
}

public enum AkChannelConfigType
{
	AK_ChannelConfigType_Anonymous,
	AK_ChannelConfigType_Standard,
	AK_ChannelConfigType_Ambisonic
}

public enum AkChannelOrdering
{
	ChannelOrdering_Standard,
	ChannelOrdering_RunTime
}

/// <summary>
/// info is typed object, so a receiver has to cast it to the concrete type it expects for the given
/// callback type.
/// </summary>
public struct AkEventCallbackMsg
{
	public AkCallbackType type;
	public GameObject sender;
	public object info;
}

public enum AkGroupType
{
	AkGroupType_Switch,
	AkGroupType_State
}

/// <summary>
/// AkNoAlloc and AkMalloc use bit 0 (mask AkAllocMask = 1) and AkFixedSizeBlocksMode uses bit 3
/// (mask AkBlockMgmtMask = 8), so a combined value is read by ANDing with the matching mask, e.g. 9
/// &amp; 1 = 1 gives AkMalloc and 9 &amp; 8 = 8 gives AkFixedSizeBlocksMode.
/// </summary>
public enum AkMemPoolAttributes
{
	AkNoAlloc = 0,
	AkMalloc = 1,
	AkAllocMask = 1,
	AkFixedSizeBlocksMode = 8,
	AkBlockMgmtMask = 8
}

/// <summary>
/// Each member is a single bit, so members can be ORed together, e.g. Peak | RMS = 5.
/// </summary>
public enum AkMeteringFlags
{
	AK_NoMetering = 0,
	AK_EnableBusMeter_Peak = 1,
	AK_EnableBusMeter_TruePeak = 2,
	AK_EnableBusMeter_RMS = 4,
	AK_EnableBusMeter_KPower = 0x10
}

public enum AkNodeType
{
	AkNodeType_Default,
	AkNodeType_Bus
}

public enum AkPannerType
{
	Ak2D,
	Ak3D
}

public enum AkPanningRule
{
	AkPanningRule_Speakers,
	AkPanningRule_Headphones
}

public enum AkPositionSourceType
{
	AkUserDef,
	AkGameDef
}

/// <summary>
/// AK_CallbackBits is 0xFFFFF, the low 20 bits, and the AK_Enable flags are bits 20 to 22 just
/// above it; AK_AudioInterruption is 0x22000000, so it includes the AK_Monitoring bit (bit 29) plus
/// bit 25.
/// </summary>
public enum AkUnsupportedCallbackType
{
	AK_SpeakerVolumeMatrix = 16,
	AK_MusicSyncAll = 32512,
	AK_CallbackBits = 1048575,
	AK_EnableGetSourcePlayPosition = 1048576,
	AK_EnableGetMusicPlayPosition = 2097152,
	AK_EnableGetSourceStreamBuffering = 4194304,
	AK_Monitoring = 536870912,
	AK_Bank = 1073741824,
	AK_AudioInterruption = 570425344
}

public enum ApolloVoiceMode
{
	REALTIME_VOICE,
	OFFLINE_VOICE = 1,
	STT_VOICE
}

public enum ApolloVoiceRole
{
	ANCHOR = 1,
	AUDIENCE
}

public enum DynamicSequenceType
{
	DynamicSequenceType_SampleAccurate,
	DynamicSequenceType_NormalTransition
}

public enum EnmBagTabType
{
	Bag,
	Attr,
	Title,
	Military,
	Assistant
}

public enum EnmCommunityRP
{
	CustomHelp,
	Forum,
	QQBuluo,
	Weixinquan,
	XinYue,
	GuanWang,
	YLTips
}

public enum EnmHuoDongRP
{
	chengzhangli,
	yugao,
	qitianle,
	xiaoshuangli,
	huiguili,
	xianhuabang,
	xiaofeibang
}

public enum EnmSkillTabType
{
	Skill,
	Destiny
}

public enum EnmWishRP
{
	King,
	ViceGeneral,
	ExpWish
}

/// <summary>
/// ErrorLevel_All equals Message | Error, since 1 | 2 = 3.
/// </summary>
public enum ErrorLevel
{
	ErrorLevel_Message = 1,
	ErrorLevel_Error,
	ErrorLevel_All = 3
}

public delegate void GameEventHandler(int eventid, int param1, int param2);

public delegate void LogCallbackDelegate(LogLevel logLevel, string log);

public enum LogLevel
{
	Debug,
	Warn,
	Error
}

public enum MultiPositionType
{
	MultiPositionType_SingleSource,
	MultiPositionType_MultiSources,
	MultiPositionType_MultiDirections
}

public enum MultiPositionTypeLabel
{
	Simple_Mode,
	Large_Mode,
	MultiPosition_Mode
}

public delegate void OnUpdateHuoDongReqPointForLuaByIndexDelegate(int index, bool bShow);

public delegate void OnUpdateHuoDongReqPointForLuaDelegate(GameObject goTarget, int index, bool bShow);

public delegate bool OnWarBattleBtnCanShowDelegate(int iType);

public delegate void OnWarBtnClickDelegate(object param);

public enum PreparationType
{
	Preparation_Load,
	Preparation_Unload
}

public enum RealLayer
{
	NameLabel,
	CombatPopup = 10,
	UnderStable = 15,
	Stable = 20,
	Dynamic = 50,
	Pandora = 100,
	Message = 110,
	Guide = 120,
	Juhua = 130
}

internal delegate void RingEffect(byte pos);

internal enum STATPAGE
{
	waitOpen,
	Open,
	Myself
}

public enum RTPCValue_type
{
	RTPCValue_Default,
	RTPCValue_Global,
	RTPCValue_GameObject,
	RTPCValue_Unavailable
}

public enum eActivityBtnRedPointType
{
	eActivityRedPoint = 1,
	eLiXianRedPoint,
	eXiaoshuangRedPoint,
	eClimbTowerRedPoint
}

public enum eOfflineMicroPhoneType
{
	Country,
	Family,
	Team,
	NearBy,
	/// <summary>
	/// Count is 4, the number of members declared before it.
	/// </summary>
	Count
}

public enum eOpenType
{
	eNull,
	eOpenDonateGoodsUI = 1
}

public enum ePageContent
{
	eInvalid,
	eEmperwar,
	eCountryWar,
	eCityWar,
	eFamilyBuilding,
	eSnatchBook,
	eFakeCountryWar,
	eFamilyPKWar,
	eSAWar,
	eCutFlagAttack,
	eCutFlagDefense,
	/// <summary>
	/// eEnd is 11, one past the last real entry, and eInvalid is 0.
	/// </summary>
	eEnd
}

/// <summary>
/// eAssetManager and eGameObject share values with eUpdate (1) and eMax (3); for such shared values
/// Enum.ToString may return either name.
/// </summary>
public enum eServiceLevel
{
	eNone,
	eUpdate,
	eLogin,
	eMax,
	eAssetManager = eUpdate,
	eGameObject = eMax
}

public enum eWarBattleStatus
{
	eNone,
	eInitial,
	eSignUpOff,
	eSignUpOn,
	eFightReady,
	eFighting,
	eForcast = 6,
	eApplyEnd = 7,
	eGoBattleTime = 8,
	eMakingUpTime = 9,
	/// <summary>
	/// eBattle is an alias of eFighting, value 5.
	/// </summary>
	eBattle = eFighting,
}

/// <summary>
/// A member without a value continues from the one before, so eFamilyPkGroupWar = 6 makes the three
/// rank rounds 7, 8 and 9, and eCutFlagDefense becomes 12 after 11; reordering members would
/// renumber them. Both trailing aliases equal eEmperorWar (3).
/// </summary>
public enum eWarBattleType
{
	None,
	eCountryWar,
	eAllyCountryWar,
	eEmperorWar,
	eCityWar,
	eManorWar,
	eSAWar = 10,
	eFamilyPkGroupWar = 6,
	eFamilyPkRankRound1,
	eFamilyPkRankRound2,
	eFamilyPkRankRound3,
	eCutFlagAttack = 11,
	eCutFlagDefense,
	eWarLuaBeg = 0x63,
	eQunYingWar = 100,
	eSGZ = 130,
	eEmperoeBattleType = eEmperorWar,
	eWarBattleType_ImperialWar = eEmperorWar,
}

public enum ESAWarBattleMapID
{
	TONGQUETAI_MAPID = 30,
	LUOYANGCHENGJIAO_MAPID = 19,
	BIANJING_MAPID = 9
}
