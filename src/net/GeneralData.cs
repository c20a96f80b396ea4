/*
 * Holds one player-state record and converts it to and from bytes. The constructor allocates every
 * nested record and three fixed pools. pack writes all fields in declaration order to a
 * TdrWriteBuf, and unpack reads them back from a TdrReadBuf in the same order. A cut version,
 * clamped into 1..30, decides which later-added fields are present: each VERSION_ constant names
 * the first version that carries its field, and readers reset absent fields to 0 or through
 * construct. load reads a fixed-size variant, visualize prints every field as text, and every step
 * stops at the first error.
 */
using System;

namespace net
{
	/// <summary>
	/// Supplies construct, pack, unpack, load, visualize and getSizeInfo for the three interfaces.
	/// Every field is public and serves as both the live state and its serialized image, so callers
	/// set fields directly and then pack. A new field must be added at the same position in the
	/// constructor, pack, unpack, load and visualize, with its own VERSION_ constant, or the
	/// readers lose step with the writer.
	/// </summary>
	public class GeneralData : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		/// <summary>
		/// The five 32-bit values from here through iTodayOnlineTime have no version constant. They
		/// are the first values written and read, in this order, at every cut version.
		/// </summary>
		public int iLastClearEveryDataTm;
		public int iLoginTime;
		public int iTotalOnlineTime;
		public int iLastLogoutTime;
		public int iTodayOnlineTime;
		/// <summary>
		/// Written as an unsigned 64-bit value only when the cut version is at least 4. unpack and
		/// load set it to 0 when they read an older layout, so no stale sequence survives a read.
		/// </summary>
		public ulong ullSynSeq;
		/// <summary>
		/// Zero-terminated byte string whose capacity is 20 bytes, terminator included, so pack
		/// accepts at most 19 characters. unpack swaps in a new array only when the incoming size
		/// exceeds the current length. load grows the array back to 20 when it is shorter.
		/// </summary>
		public byte[] szCodeVersion;
		/// <summary>
		/// Same layout, limits and version-4 gate as szCodeVersion. It is packed right after
		/// szCodeVersion, each string with its own length prefix.
		/// </summary>
		public byte[] szResVersion;
		public byte bAutoSubSilverNotifyTimes;
		public byte bAutoSubGoldNotifyTimes;
		public int iLastLookInfoTextTime;
		/// <summary>
		/// Number of leading stOperateTimesInfo entries that pack, unpack and visualize process. A
		/// value below 0 or above 100 makes each of those methods fail. load stores the value but
		/// ignores it and processes all 100 slots.
		/// </summary>
		public short shOperateTimeNum;
		/// <summary>
		/// Pool of 100 entries created by the constructor. Only the first shOperateTimeNum are
		/// packed, so entries past the count stay in memory but are never sent.
		/// </summary>
		public OperateTimesData[] stOperateTimesInfo;
		/// <summary>
		/// Count for stCoolDownInfo, under the same 0..100 rules as shOperateTimeNum.
		/// </summary>
		public short shCoolDownNum;
		/// <summary>
		/// Pool of 100 cool-down entries, serialized under exactly the rules that apply to
		/// stOperateTimesInfo.
		/// </summary>
		public CoolDownData[] stCoolDownInfo;
		public PKData stPKData;
		public PKRecordSet stPKRecordSet;
		public RoleFamilyData stFamilyData;
		public PropBagSlotLockData stBagSlotLockData;
		public PWorldRecentEnterData stPWorldRecentEnterData;
		public PWorldBattleRecordData stPWorldBattleRecordData;
		public PWorldCommonData stPWorldCommonData;
		public PlayerWarData stPlayerWarData;
		public PlayerTripodData stPlayerTripodData;
		public PlayerCountryData stPlayerCountryData;
		public AttrData stAttrData;
		public TaskData stTaskData;
		public WarInfo stWarData;
		public TitleData stTitleData;
		public TeamData stTeamData;
		public TransformData stTransformData;
		public byte bDeathStatus;
		public SkillData stSkillData;
		public TempDataList stTempDataList;
		/// <summary>
		/// Always serialized. The two 64-bit values after it enter the layout at versions 11 and
		/// 13.
		/// </summary>
		public long llFightingPower;
		public long llTodayFightingPower;
		public long llMaxFightingPowerNoBuff;
		public BanSpeakData stBanSpeakData;
		public StealPigData stStealPigData;
		public BudokanData stBudokanData;
		public RideData stRideData;
		public PlayerCarryData stPlayerCarryData;
		public PlayerBiaoshiData stPlayerBiaoshiData;
		public MallLimitItemRecord stMallLimitItemRecord;
		/// <summary>
		/// Same type as stMallLimitItemRecord, but it joins the layout only at version 28, the
		/// highest field threshold in this class. Every cut version from 1 to 27 leaves it out
		/// while still carrying the mall record before it.
		/// </summary>
		public MallLimitItemRecord stDressLimitItemRecord;
		public PlayerJiMaoData stJiMaoData;
		public PlayerArmMeritData stArmMeritData;
		public PlayerGuaJiMapData stGuaJiMapData;
		public HurtNpcData stHurtNpcData;
		public PlayerTouJingData stPlayerTouJingData;
		public HuangBangData stHuangBangData;
		/// <summary>
		/// Count of valid stPlayerTickData slots. As an unsigned byte it cannot be negative, so the
		/// code checks only the upper limit of 10.
		/// </summary>
		public byte bTickCnt;
		/// <summary>
		/// Ten-slot pool sized by the constructor. pack, unpack and visualize cover the first
		/// bTickCnt slots, while load always covers all ten.
		/// </summary>
		public PlayerTickData[] stPlayerTickData;
		public PlayerFollowArmyData stFollowArmyData;
		public LiXianExpData stLiXianExpData;
		public SpaData stSpaData;
		public ClientSettingData stClientSettingData;
		public FamilyActData stFamilyActData;
		public DrinkActivityData stDrinkActivityData;
		public PlayerReviveInfo stPlayerReviveInfo;
		public VoipSpeakData stVoipSpeakData;
		public FriendDBData stFriendDBData;
		public TianmingzhiData stTianmingzhiData;
		public AnswerData stAnswerData;
		public PlayerStatuaryCanbaiData stCanbaiData;
		public PlayerStatuaryWishData stWishData;
		public PlayerVoiceRoomData stVoiceRoomData;
		public PlayerBettingData stBettingData;
		public PlayerStatistics stPlayerStatData;
		public LimitExchangeRecord stLimitExchangeRecord;
		public PlayerFamilySkillData stPlayerFamilySkillData;
		public PlayerBingshuData stPlayerBingshuData;
		public LimitFeedbackRecord stLimitFeedbackRecord;
		public BenefitData stBenefitData;
		public XsgiftData stXsgiftData;
		public BenefitTabAttrData stBenefitTabAttrData;
		public BeginnerSigninData stBeginnerSigninData;
		public BackflowActData stBackflowActData;
		public PlayerSnsGroupData stPlayerSnsGroupData;
		public ActivityPointData stActivityPointData;
		public ZhouYouData stZhouYouData;
		public UserGuideRecord stUserGuideRecord;
		public FuncGuideData stFuncGuideData;
		public PlayerDuoShuData stPlayerDuoShuData;
		public int iStarSuiteID;
		public int iColorSuiteID;
		public CommExpData stCommExpData;
		public PlayerSnsData stPlayerSnsData;
		public MixedPayData stMixedPayData;
		public FlyBirdData stFlyBirdData;
		public MilitaryLevelInfo stMilitaryLevelInfo;
		public StoryData stStoryData;
		public RestModeData stRestModeData;
		public BuyExpData stBuyExpData;
		public SaveData stSaveData;
		public PlayerFollowActorData stFollowActorData;
		public PlayerFollowedNpcData stFollowedNpcData;
		public PlayerElephantData stElephantData;
		public PlayerTaoFaData stTaoFaData;
		public XGameBenefitData stXGameBenefitData;
		public FlowerData stFlowerData;
		public DBPlayerAssistantData stDBPlayerAssistantData;
		public PlayerBonusData stBonusData;
		public PlayerMarriageData stMarriageData;
		public DBQunyingHistoryRecord stDBQunyingHistoryRecord;
		public DBQunyingAwardData stDBQunyingAwardData;
		public DBFamilyCupData stDBFamilyCupData;
		public ActivityDoneData stActivityDoneData;
		public InvisibleData stInvisibleData;
		/// <summary>
		/// Unversioned 32-bit value placed between stInvisibleData and stMingJiangAttr in every
		/// layout.
		/// </summary>
		public int iQunYingElo;
		public PlayerMingJiangAttr stMingJiangAttr;
		public BanRankData stBanRankData;
		public BanLoginInfo stBanLoginInfo;
		public QiTianLeScoreInfo stQiTianLeScoreInfo;
		public int iLastChgNameTime;
		public int iFamilyStarHelpNum;
		public CashAwardData stCashAwardData;
		public int iRecvFreeFlowReqTime;
		/// <summary>
		/// Together with stTempBlob, this is the first field of a tail in which every field is
		/// version-gated. Both use version 2, the lowest threshold in the class.
		/// </summary>
		public CommanderLikeData stCommanderLikeData;
		public TempBlob stTempBlob;
		public TotalMultiAwardActData stTotalMultiAwardActData;
		public XueWenBreedData stXueWenBreedData;
		public NanmanData stNanmanData;
		public MusicianTreasureVisitData stMusicianTreasureVisitData;
		public DBHefuActData stHefuActData;
		public BeautyGiftData stBeautyGiftData;
		public TpayBuyGoodsRecord stTpayBuyGoodsRecord;
		public LevelLagAwardData stLevelLagAwardData;
		public GameTargetData stGameTargetData;
		public RoleBattle3v3TeamData stRoleBattle3v3TeamData;
		public Battle3v3RoleStatData stBattle3v3RoleStatData;
		/// <summary>
		/// Single byte added at version 6. Readers of older layouts set it to 0.
		/// </summary>
		public byte bBanConsignment;
		public PlayerDBJieYiData stJieYiData;
		public SuiteStrengthenData stSuiteStrengthenData;
		public BankBagSlotLockData stBankBagSlotLockData;
		public PlayerSuiteStrengthenData stPlayerSuiteStrengthenData;
		/// <summary>
		/// This 32-bit time and the following reminder byte both join the layout at version 8.
		/// Readers zero them for older layouts.
		/// </summary>
		public int iLastMaasUpdateUserInfoTime;
		public byte bIsMaasReminded;
		public ShenBingData stShenBingData;
		public ThanksBackActData stThanksBackActData;
		public PlayerFamilyShilianyinData stFamilyShilianyinData;
		public DengMiData stDengMiData;
		public DoubleExpData stDoubleExpData;
		public DBTogetherSpaData stTogetherSpaData;
		public FightPowerUpgradeActData stFightPowerUpgradeActData;
		/// <summary>
		/// Signed 64-bit value that joins the layout at version 16. It sits between
		/// stFightPowerUpgradeActData and stFamilyYuanZhengData.
		/// </summary>
		public long llMaxFightingPowerForUpgrade;
		public FamilyYuanZhengData stFamilyYuanZhengData;
		public ManorBeautyAwardRecord stManorBeautyAwardRecord;
		/// <summary>
		/// Single byte sharing version 22 with the two records around it.
		/// </summary>
		public byte bIsDailyBossScoreAward;
		public BeautyRoomOnlineData stBeautyRoomOnlineData;
		public GuanDuBattleData stGuanDuBattleData;
		/// <summary>
		/// Last field in the layout, gated at version 25 together with stGuanDuBattleData.
		/// </summary>
		public JunGongTaskData stJunGongTaskData;

		/// <summary>
		/// Allocates every reference field so that pack, unpack, load and visualize can call
		/// members without null checks. The three pools are filled to full capacity (100, 100 and
		/// 10) with fresh elements. Scalars keep their default of 0, so a new object packs zero
		/// counts and writes no pool entries.
		/// </summary>
		public GeneralData()
		{
			// Both strings start as 20-byte arrays, matching LENGTH_szCodeVersion and
			// LENGTH_szResVersion. load therefore finds them at full capacity, and unpack never
			// needs to grow them for a legal size.
			szCodeVersion = new byte[20];
			szResVersion = new byte[20];
			// Every slot is filled, not only the first shOperateTimeNum. load calls load on all
			// 100 entries, and pack and unpack call members on each counted entry without testing
			// for null.
			stOperateTimesInfo = new OperateTimesData[100];
			for ( int i = 0; i < 100; i++ )
			{
				stOperateTimesInfo[i] = new OperateTimesData();
			}
			// The cool-down pool is built the same way, with 100 live entries, for the same
			// reasons.
			stCoolDownInfo = new CoolDownData[100];
			for ( int i = 0; i < 100; i++ )
			{
				stCoolDownInfo[i] = new CoolDownData();
			}
			stPKData = new PKData();
			stPKRecordSet = new PKRecordSet();
			stFamilyData = new RoleFamilyData();
			stBagSlotLockData = new PropBagSlotLockData();
			stPWorldRecentEnterData = new PWorldRecentEnterData();
			stPWorldBattleRecordData = new PWorldBattleRecordData();
			stPWorldCommonData = new PWorldCommonData();
			stPlayerWarData = new PlayerWarData();
			stPlayerTripodData = new PlayerTripodData();
			stPlayerCountryData = new PlayerCountryData();
			stAttrData = new AttrData();
			stTaskData = new TaskData();
			stWarData = new WarInfo();
			stTitleData = new TitleData();
			stTeamData = new TeamData();
			stTransformData = new TransformData();
			stSkillData = new SkillData();
			stTempDataList = new TempDataList();
			stBanSpeakData = new BanSpeakData();
			stStealPigData = new StealPigData();
			stBudokanData = new BudokanData();
			stRideData = new RideData();
			stPlayerCarryData = new PlayerCarryData();
			stPlayerBiaoshiData = new PlayerBiaoshiData();
			stMallLimitItemRecord = new MallLimitItemRecord();
			stDressLimitItemRecord = new MallLimitItemRecord();
			stJiMaoData = new PlayerJiMaoData();
			stArmMeritData = new PlayerArmMeritData();
			stGuaJiMapData = new PlayerGuaJiMapData();
			stHurtNpcData = new HurtNpcData();
			stPlayerTouJingData = new PlayerTouJingData();
			stHuangBangData = new HuangBangData();
			// Ten tick slots, matching the limit of 10 that pack, unpack and visualize apply to
			// bTickCnt and the fixed count that load reads.
			stPlayerTickData = new PlayerTickData[10];
			for ( int i = 0; i < 10; i++ )
			{
				stPlayerTickData[i] = new PlayerTickData();
			}
			stFollowArmyData = new PlayerFollowArmyData();
			stLiXianExpData = new LiXianExpData();
			stSpaData = new SpaData();
			stClientSettingData = new ClientSettingData();
			stFamilyActData = new FamilyActData();
			stDrinkActivityData = new DrinkActivityData();
			stPlayerReviveInfo = new PlayerReviveInfo();
			stVoipSpeakData = new VoipSpeakData();
			stFriendDBData = new FriendDBData();
			stTianmingzhiData = new TianmingzhiData();
			stAnswerData = new AnswerData();
			stCanbaiData = new PlayerStatuaryCanbaiData();
			stWishData = new PlayerStatuaryWishData();
			stVoiceRoomData = new PlayerVoiceRoomData();
			stBettingData = new PlayerBettingData();
			stPlayerStatData = new PlayerStatistics();
			stLimitExchangeRecord = new LimitExchangeRecord();
			stPlayerFamilySkillData = new PlayerFamilySkillData();
			stPlayerBingshuData = new PlayerBingshuData();
			stLimitFeedbackRecord = new LimitFeedbackRecord();
			stBenefitData = new BenefitData();
			stXsgiftData = new XsgiftData();
			stBenefitTabAttrData = new BenefitTabAttrData();
			stBeginnerSigninData = new BeginnerSigninData();
			stBackflowActData = new BackflowActData();
			stPlayerSnsGroupData = new PlayerSnsGroupData();
			stActivityPointData = new ActivityPointData();
			stZhouYouData = new ZhouYouData();
			stUserGuideRecord = new UserGuideRecord();
			stFuncGuideData = new FuncGuideData();
			stPlayerDuoShuData = new PlayerDuoShuData();
			stCommExpData = new CommExpData();
			stPlayerSnsData = new PlayerSnsData();
			stMixedPayData = new MixedPayData();
			stFlyBirdData = new FlyBirdData();
			stMilitaryLevelInfo = new MilitaryLevelInfo();
			stStoryData = new StoryData();
			stRestModeData = new RestModeData();
			stBuyExpData = new BuyExpData();
			stSaveData = new SaveData();
			stFollowActorData = new PlayerFollowActorData();
			stFollowedNpcData = new PlayerFollowedNpcData();
			stElephantData = new PlayerElephantData();
			stTaoFaData = new PlayerTaoFaData();
			stXGameBenefitData = new XGameBenefitData();
			stFlowerData = new FlowerData();
			stDBPlayerAssistantData = new DBPlayerAssistantData();
			stBonusData = new PlayerBonusData();
			stMarriageData = new PlayerMarriageData();
			stDBQunyingHistoryRecord = new DBQunyingHistoryRecord();
			stDBQunyingAwardData = new DBQunyingAwardData();
			stDBFamilyCupData = new DBFamilyCupData();
			stActivityDoneData = new ActivityDoneData();
			stInvisibleData = new InvisibleData();
			stMingJiangAttr = new PlayerMingJiangAttr();
			stBanRankData = new BanRankData();
			stBanLoginInfo = new BanLoginInfo();
			stQiTianLeScoreInfo = new QiTianLeScoreInfo();
			stCashAwardData = new CashAwardData();
			stCommanderLikeData = new CommanderLikeData();
			stTempBlob = new TempBlob();
			stTotalMultiAwardActData = new TotalMultiAwardActData();
			stXueWenBreedData = new XueWenBreedData();
			stNanmanData = new NanmanData();
			stMusicianTreasureVisitData = new MusicianTreasureVisitData();
			stHefuActData = new DBHefuActData();
			stBeautyGiftData = new BeautyGiftData();
			stTpayBuyGoodsRecord = new TpayBuyGoodsRecord();
			stLevelLagAwardData = new LevelLagAwardData();
			stGameTargetData = new GameTargetData();
			stRoleBattle3v3TeamData = new RoleBattle3v3TeamData();
			stBattle3v3RoleStatData = new Battle3v3RoleStatData();
			stJieYiData = new PlayerDBJieYiData();
			stSuiteStrengthenData = new SuiteStrengthenData();
			stBankBagSlotLockData = new BankBagSlotLockData();
			stPlayerSuiteStrengthenData = new PlayerSuiteStrengthenData();
			stShenBingData = new ShenBingData();
			stThanksBackActData = new ThanksBackActData();
			stFamilyShilianyinData = new PlayerFamilyShilianyinData();
			stDengMiData = new DengMiData();
			stDoubleExpData = new DoubleExpData();
			stTogetherSpaData = new DBTogetherSpaData();
			stFightPowerUpgradeActData = new FightPowerUpgradeActData();
			stFamilyYuanZhengData = new FamilyYuanZhengData();
			stManorBeautyAwardRecord = new ManorBeautyAwardRecord();
			stBeautyRoomOnlineData = new BeautyRoomOnlineData();
			stGuanDuBattleData = new GuanDuBattleData();
			stJunGongTaskData = new JunGongTaskData();
		}
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cut version. pack, unpack and load turn 0, or
		/// anything above 30, into 30, and return TDR_ERR_CUTVER_TOO_SMALL for anything below 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 30;
		/// <summary>
		/// Each VERSION_ constant is the lowest cut version whose layout includes that field; the
		/// field is processed when the constant is less than or equal to cutVer. For example, with
		/// cutVer 11, ullSynSeq (4) and llTodayFightingPower (11) are included, while
		/// llMaxFightingPowerNoBuff (13) and stPlayerTripodData (14) are skipped.
		/// </summary>
		public static readonly uint VERSION_ullSynSeq = 4;
		public static readonly uint VERSION_szCodeVersion = 4;
		public static readonly uint VERSION_szResVersion = 4;
		/// <summary>
		/// The tripod record sits early in the stream but needs version 14. Layouts below 14
		/// therefore place the country data directly after the war data.
		/// </summary>
		public static readonly uint VERSION_stPlayerTripodData = 14;
		public static readonly uint VERSION_llTodayFightingPower = 11;
		public static readonly uint VERSION_llMaxFightingPowerNoBuff = 13;
		/// <summary>
		/// At 28, this is the highest threshold in the class, so only cut versions 28 to 30 carry
		/// the dress record.
		/// </summary>
		public static readonly uint VERSION_stDressLimitItemRecord = 28;
		public static readonly uint VERSION_stBenefitTabAttrData = 5;
		public static readonly uint VERSION_stFollowedNpcData = 8;
		public static readonly uint VERSION_stElephantData = 8;
		public static readonly uint VERSION_stMarriageData = 4;
		public static readonly uint VERSION_stDBFamilyCupData = 4;
		/// <summary>
		/// From here to the end of the list, the constants follow the field order of the gated
		/// tail, and their values never decrease: 2, 2, then nine 4s, three 6s, seven 8s, 10, 11,
		/// 11, three 14s, 16, three 22s, 23, 25, 25.
		/// </summary>
		public static readonly uint VERSION_stCommanderLikeData = 2;
		public static readonly uint VERSION_stTempBlob = 2;
		public static readonly uint VERSION_stTotalMultiAwardActData = 4;
		public static readonly uint VERSION_stXueWenBreedData = 4;
		public static readonly uint VERSION_stNanmanData = 4;
		public static readonly uint VERSION_stMusicianTreasureVisitData = 4;
		public static readonly uint VERSION_stHefuActData = 4;
		public static readonly uint VERSION_stBeautyGiftData = 4;
		public static readonly uint VERSION_stTpayBuyGoodsRecord = 4;
		public static readonly uint VERSION_stLevelLagAwardData = 4;
		public static readonly uint VERSION_stGameTargetData = 4;
		public static readonly uint VERSION_stRoleBattle3v3TeamData = 6;
		public static readonly uint VERSION_stBattle3v3RoleStatData = 6;
		public static readonly uint VERSION_bBanConsignment = 6;
		/// <summary>
		/// Version 8 covers seven consecutive fields, from stJieYiData to stShenBingData.
		/// stFollowedNpcData and stElephantData, earlier in the stream, also use 8.
		/// </summary>
		public static readonly uint VERSION_stJieYiData = 8;
		public static readonly uint VERSION_stSuiteStrengthenData = 8;
		public static readonly uint VERSION_stBankBagSlotLockData = 8;
		public static readonly uint VERSION_stPlayerSuiteStrengthenData = 8;
		public static readonly uint VERSION_iLastMaasUpdateUserInfoTime = 8;
		public static readonly uint VERSION_bIsMaasReminded = 8;
		public static readonly uint VERSION_stShenBingData = 8;
		public static readonly uint VERSION_stThanksBackActData = 10;
		public static readonly uint VERSION_stFamilyShilianyinData = 11;
		public static readonly uint VERSION_stDengMiData = 11;
		public static readonly uint VERSION_stDoubleExpData = 14;
		public static readonly uint VERSION_stTogetherSpaData = 14;
		public static readonly uint VERSION_stFightPowerUpgradeActData = 14;
		public static readonly uint VERSION_llMaxFightingPowerForUpgrade = 16;
		public static readonly uint VERSION_stFamilyYuanZhengData = 22;
		public static readonly uint VERSION_stManorBeautyAwardRecord = 22;
		public static readonly uint VERSION_bIsDailyBossScoreAward = 22;
		public static readonly uint VERSION_stBeautyRoomOnlineData = 23;
		public static readonly uint VERSION_stGuanDuBattleData = 25;
		public static readonly uint VERSION_stJunGongTaskData = 25;
		/// <summary>
		/// Capacity in bytes of each version string, terminator included. unpack rejects any
		/// incoming size above it, and load reads exactly this many bytes.
		/// </summary>
		public static readonly uint LENGTH_szCodeVersion =20;
		public static readonly uint LENGTH_szResVersion =20;

		/// <summary>
		/// Returns TDR_NO_ERROR and changes nothing. The readers here call construct on nested
		/// members that a cut version leaves out. This type's own construct clears none of its
		/// fields, so it resets nothing when another record embeds it.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Byte-array entry point for pack. It rejects a null or empty array, or a size larger than
		/// the array, with TDR_ERR_INVALID_BUFFER_PARAMETER. It then wraps the first size bytes in
		/// a TdrWriteBuf and delegates to the buffer overload with the same cut version.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			// buffer and usedSize are assigned only on success. After an error, the caller's
			// usedSize keeps whatever it held before and does not describe the partial write.
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer is reassigned from the writer's begin pointer, so callers should read the
				// packed bytes through the returned reference rather than an older copy of it.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}

		/// <summary>
		/// Writes every field in declaration order. Later-added fields are gated by their VERSION_
		/// constant, and cutVer is passed unchanged to each nested pack, so nested records apply
		/// the same cutoff. Nothing here records cutVer in the stream, so the reader must be given
		/// the same value. The first failing write ends the method with that error, leaving the
		/// bytes already written in destBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Clamp: 0 asks for the current layout, and a request newer than CURRVERSION is
			// capped. So 0 and 45 both become 30, while 8 stays 8 and drops every field whose
			// constant exceeds 8.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			// Rejects a cut version below BASEVERSION before anything is written, so this error
			// never leaves partial output.
			if (BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Header values come first and are written at every cut version. A failed write here
			// leaves at most a few header bytes in destBuf.
			ret = destBuf.writeInt32(iLastClearEveryDataTm);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeInt32(iLoginTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeInt32(iTotalOnlineTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeInt32(iLastLogoutTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeInt32(iTodayOnlineTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The sequence joins the stream at version 4. With cutVer 1 to 3, both this value and
			// the two strings are skipped, and the next byte written is bAutoSubSilverNotifyTimes.
			if (VERSION_ullSynSeq <= cutVer)
			{
				ret = destBuf.writeUInt64(ullSynSeq);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// Each string is packed as a 4-byte length, then its characters, then a zero byte. The
			// length slot is reserved first and filled in at the end, because the byte count is
			// known only after the string has been written.
			if (VERSION_szCodeVersion <= cutVer)
			{
				// Offset of the reserved length slot; the back-fill below writes to this position.
				int iUsedSizePos_szCodeVersion = destBuf.getUsedSize();
				ret = destBuf.reserve(4);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
				// Offset where the string bytes begin. Subtracting it from the final used size
				// gives the stored length.
				int iBeginPos_szCodeVersion = destBuf.getUsedSize();
				int iStrLen_szCodeVersion = TdrTypeUtil.cstrlen(szCodeVersion);
				// A length of 20 or more would leave no room for the terminator in the 20-byte
				// field, so it fails with TDR_ERR_STR_LEN_TOO_BIG, after the 4-byte slot has
				// already been reserved. A 19-character string packs as 19 bytes plus a zero,
				// giving a stored length of 20.
				if (iStrLen_szCodeVersion >= 20)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				ret = destBuf.writeCString(szCodeVersion, iStrLen_szCodeVersion);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)				
				{
					return ret;
				}
				// The terminator is written separately because writeCString is given only the
				// length from cstrlen. unpack's check that the size equals cstrlen plus one
				// depends on this zero byte.
				ret = destBuf.writeUInt8((Byte)'\0');
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)				
				{
					return ret;
				}

				// Bytes written since the string began: characters plus terminator. For example, 5
				// characters give 6. That value is then written as an unsigned 32-bit number into
				// the slot reserved earlier.
				int iCurSize_szCodeVersion = destBuf.getUsedSize() - iBeginPos_szCodeVersion; 
				ret = destBuf.writeUInt32((uint)(iCurSize_szCodeVersion), iUsedSizePos_szCodeVersion);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// Same reserve, write, terminate and back-fill sequence as szCodeVersion, with the
			// same 19-character limit and the same version-4 gate.
			if (VERSION_szResVersion <= cutVer)
			{
				int iUsedSizePos_szResVersion = destBuf.getUsedSize();
				ret = destBuf.reserve(4);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
				int iBeginPos_szResVersion = destBuf.getUsedSize();
				int iStrLen_szResVersion = TdrTypeUtil.cstrlen(szResVersion);
				if (iStrLen_szResVersion >= 20)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				ret = destBuf.writeCString(szResVersion, iStrLen_szResVersion);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)				
				{
					return ret;
				}
				ret = destBuf.writeUInt8((Byte)'\0');
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)				
				{
					return ret;
				}

				int iCurSize_szResVersion = destBuf.getUsedSize() - iBeginPos_szResVersion; 
				ret = destBuf.writeUInt32((uint)(iCurSize_szResVersion), iUsedSizePos_szResVersion);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// The two notify counters are single unversioned bytes, followed by an unversioned
			// 32-bit time.
			ret = destBuf.writeUInt8(bAutoSubSilverNotifyTimes);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeUInt8(bAutoSubGoldNotifyTimes);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeInt32(iLastLookInfoTextTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The count is written before its range is checked. A count below 0 or above 100
			// therefore returns an error with the two count bytes already in destBuf.
			ret = destBuf.writeInt16(shOperateTimeNum);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// A negative count gives TDR_ERR_MINUS_REFER_VALUE, and a count above the 100-entry
			// limit gives TDR_ERR_REFER_SURPASS_COUNT.
			if ( 0 > shOperateTimeNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if ( 100 < shOperateTimeNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Catches an array that was reassigned shorter than the count, returning
			// TDR_ERR_VAR_ARRAY_CONFLICT. The constructor's 100 slots satisfy this for every count
			// from 0 to 100.
			if (stOperateTimesInfo.Length < shOperateTimeNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only the first shOperateTimeNum entries are packed. With a count of 3, slots 0 to 2
			// are written and slots 3 to 99 are ignored; a count of 0 writes nothing after the
			// count.
			for (int i =0; i < shOperateTimeNum; i++)
			{
				ret = stOperateTimesInfo[i].pack(ref destBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// The cool-down list repeats the same steps: write the count, check it against 0 and
			// 100, check capacity, then pack that many entries.
			ret = destBuf.writeInt16(shCoolDownNum);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			if ( 0 > shCoolDownNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if ( 100 < shCoolDownNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (stCoolDownInfo.Length < shCoolDownNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			for (int i =0; i < shCoolDownNum; i++)
			{
				ret = stCoolDownInfo[i].pack(ref destBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// From here, nested records pack themselves with the same cutVer, each after the
			// previous one succeeded, so their byte order in the stream follows the order of these
			// calls.
			ret = stPKData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPKRecordSet.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFamilyData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBagSlotLockData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPWorldRecentEnterData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPWorldBattleRecordData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPWorldCommonData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerWarData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// Written only at cut version 14 or later. Below 14, the stream goes straight from
			// stPlayerWarData to stPlayerCountryData.
			if (VERSION_stPlayerTripodData <= cutVer)
			{
				ret = stPlayerTripodData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stPlayerCountryData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stAttrData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTaskData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stWarData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTitleData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTeamData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTransformData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// A raw byte between the transform and skill records, present at every cut version.
			ret = destBuf.writeUInt8(bDeathStatus);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stSkillData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTempDataList.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The first of three 64-bit fighting power values is always written. The next two
			// appear only from versions 11 and 13, so cutVer 12 writes the first two and skips the
			// third.
			ret = destBuf.writeInt64(llFightingPower);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			if (VERSION_llTodayFightingPower <= cutVer)
			{
				ret = destBuf.writeInt64(llTodayFightingPower);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_llMaxFightingPowerNoBuff <= cutVer)
			{
				ret = destBuf.writeInt64(llMaxFightingPowerNoBuff);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stBanSpeakData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stStealPigData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBudokanData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stRideData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerCarryData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerBiaoshiData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stMallLimitItemRecord.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// Requires cut version 28. Versions 1 to 27 write stMallLimitItemRecord and then go
			// straight to stJiMaoData.
			if (VERSION_stDressLimitItemRecord <= cutVer)
			{
				ret = stDressLimitItemRecord.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stJiMaoData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stArmMeritData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stGuaJiMapData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stHurtNpcData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerTouJingData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stHuangBangData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The tick count is a byte, so only the upper limit of 10 is checked. As with the
			// other counts, it is already in destBuf when the check fails.
			ret = destBuf.writeUInt8(bTickCnt);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			if ( 10 < bTickCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Returns TDR_ERR_VAR_ARRAY_CONFLICT only if the tick array was replaced with one
			// shorter than the count.
			if (stPlayerTickData.Length < bTickCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Packs the first bTickCnt of the ten tick slots. A count of 0 writes nothing beyond
			// the count byte.
			for (int i =0; i < bTickCnt; i++)
			{
				ret = stPlayerTickData[i].pack(ref destBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stFollowArmyData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stLiXianExpData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stSpaData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stClientSettingData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFamilyActData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stDrinkActivityData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerReviveInfo.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stVoipSpeakData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFriendDBData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTianmingzhiData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stAnswerData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stCanbaiData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stWishData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stVoiceRoomData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBettingData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerStatData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stLimitExchangeRecord.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerFamilySkillData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerBingshuData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stLimitFeedbackRecord.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBenefitData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stXsgiftData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The benefit-tab record needs version 5, so cutVer 4 skips it and goes from the gift
			// data straight to the beginner sign-in data.
			if (VERSION_stBenefitTabAttrData <= cutVer)
			{
				ret = stBenefitTabAttrData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stBeginnerSigninData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBackflowActData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerSnsGroupData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stActivityPointData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stZhouYouData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stUserGuideRecord.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFuncGuideData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerDuoShuData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// Two unversioned 32-bit suite IDs sit between the DuoShu record and the common
			// experience record.
			ret = destBuf.writeInt32(iStarSuiteID);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeInt32(iColorSuiteID);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stCommExpData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerSnsData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stMixedPayData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFlyBirdData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stMilitaryLevelInfo.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stStoryData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stRestModeData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBuyExpData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stSaveData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFollowActorData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The followed-NPC and elephant records both need version 8. cutVer 7 skips both and
			// continues with stTaoFaData.
			if (VERSION_stFollowedNpcData <= cutVer)
			{
				ret = stFollowedNpcData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stElephantData <= cutVer)
			{
				ret = stElephantData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stTaoFaData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stXGameBenefitData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFlowerData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stDBPlayerAssistantData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBonusData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The marriage record needs version 4 and is skipped for cut versions 1 to 3.
			if (VERSION_stMarriageData <= cutVer)
			{
				ret = stMarriageData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stDBQunyingHistoryRecord.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stDBQunyingAwardData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The family cup record also needs version 4; it sits between the Qunying award data
			// and the activity-done data.
			if (VERSION_stDBFamilyCupData <= cutVer)
			{
				ret = stDBFamilyCupData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stActivityDoneData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stInvisibleData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeInt32(iQunYingElo);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stMingJiangAttr.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBanRankData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBanLoginInfo.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stQiTianLeScoreInfo.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeInt32(iLastChgNameTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = destBuf.writeInt32(iFamilyStarHelpNum);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stCashAwardData.pack(ref destBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// Last unversioned field. Everything written after it is gated.
			ret = destBuf.writeInt32(iRecvFreeFlowReqTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// Every field from here on is gated, with thresholds that never decrease, so a cut
			// version keeps a prefix of this tail and drops the rest. With cutVer 11,
			// stCommanderLikeData through stDengMiData are written and stDoubleExpData onward is
			// not.
			if (VERSION_stCommanderLikeData <= cutVer)
			{
				ret = stCommanderLikeData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// Shares version 2 with the record before it, the lowest threshold in the class.
			if (VERSION_stTempBlob <= cutVer)
			{
				ret = stTempBlob.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// Nine records, from here through stGameTargetData, share version 4. The 2 to 3 range
			// therefore ends the stream after stTempBlob.
			if (VERSION_stTotalMultiAwardActData <= cutVer)
			{
				ret = stTotalMultiAwardActData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stXueWenBreedData <= cutVer)
			{
				ret = stXueWenBreedData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stNanmanData <= cutVer)
			{
				ret = stNanmanData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stMusicianTreasureVisitData <= cutVer)
			{
				ret = stMusicianTreasureVisitData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stHefuActData <= cutVer)
			{
				ret = stHefuActData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stBeautyGiftData <= cutVer)
			{
				ret = stBeautyGiftData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stTpayBuyGoodsRecord <= cutVer)
			{
				ret = stTpayBuyGoodsRecord.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stLevelLagAwardData <= cutVer)
			{
				ret = stLevelLagAwardData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stGameTargetData <= cutVer)
			{
				ret = stGameTargetData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// The 3v3 team record, the 3v3 stat record and the consignment byte all need version
			// 6.
			if (VERSION_stRoleBattle3v3TeamData <= cutVer)
			{
				ret = stRoleBattle3v3TeamData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stBattle3v3RoleStatData <= cutVer)
			{
				ret = stBattle3v3RoleStatData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// A raw byte, gated like the records around it. Unpack and load zero it for older
			// layouts.
			if (VERSION_bBanConsignment <= cutVer)
			{
				ret = destBuf.writeUInt8(bBanConsignment);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// Version 8 block: seven fields from stJieYiData to stShenBingData, including the
			// 32-bit Maas time and the Maas reminder byte.
			if (VERSION_stJieYiData <= cutVer)
			{
				ret = stJieYiData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stSuiteStrengthenData <= cutVer)
			{
				ret = stSuiteStrengthenData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stBankBagSlotLockData <= cutVer)
			{
				ret = stBankBagSlotLockData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stPlayerSuiteStrengthenData <= cutVer)
			{
				ret = stPlayerSuiteStrengthenData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_iLastMaasUpdateUserInfoTime <= cutVer)
			{
				ret = destBuf.writeInt32(iLastMaasUpdateUserInfoTime);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_bIsMaasReminded <= cutVer)
			{
				ret = destBuf.writeUInt8(bIsMaasReminded);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stShenBingData <= cutVer)
			{
				ret = stShenBingData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// The thanks-back record needs 10. The two records after it need 11, so cutVer 10
			// stops the tail here.
			if (VERSION_stThanksBackActData <= cutVer)
			{
				ret = stThanksBackActData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stFamilyShilianyinData <= cutVer)
			{
				ret = stFamilyShilianyinData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stDengMiData <= cutVer)
			{
				ret = stDengMiData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// Version 14 covers the double-experience, together-spa and fight-power-upgrade
			// records.
			if (VERSION_stDoubleExpData <= cutVer)
			{
				ret = stDoubleExpData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stTogetherSpaData <= cutVer)
			{
				ret = stTogetherSpaData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stFightPowerUpgradeActData <= cutVer)
			{
				ret = stFightPowerUpgradeActData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// The only field at version 16, written as a signed 64-bit value.
			if (VERSION_llMaxFightingPowerForUpgrade <= cutVer)
			{
				ret = destBuf.writeInt64(llMaxFightingPowerForUpgrade);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// Version 22 covers stFamilyYuanZhengData, stManorBeautyAwardRecord and the
			// bIsDailyBossScoreAward byte.
			if (VERSION_stFamilyYuanZhengData <= cutVer)
			{
				ret = stFamilyYuanZhengData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stManorBeautyAwardRecord <= cutVer)
			{
				ret = stManorBeautyAwardRecord.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_bIsDailyBossScoreAward <= cutVer)
			{
				ret = destBuf.writeUInt8(bIsDailyBossScoreAward);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// The only field at version 23.
			if (VERSION_stBeautyRoomOnlineData <= cutVer)
			{
				ret = stBeautyRoomOnlineData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// The final two records need 25, so they are dropped for every cut version from 1 to
			// 24.
			if (VERSION_stGuanDuBattleData <= cutVer)
			{
				ret = stGuanDuBattleData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stJunGongTaskData <= cutVer)
			{
				ret = stJunGongTaskData.pack(ref destBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// Every failure has already returned, so ret here is TDR_NO_ERROR.
			return ret;
		}

		/// <summary>
		/// Byte-array entry point for unpack. It validates the array as the pack wrapper does and
		/// reads through a TdrReadBuf over the first size bytes. It then reports the reader's used
		/// size in usedSize, which is assigned after a failure as well as after success.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// Reads fields in the same order, and under the same version gates, that pack writes them,
		/// so cutVer must match the writer's value. Fields the cut version leaves out are reset
		/// instead of read: scalars to 0, nested records through construct. A failure returns
		/// immediately: fields before it are already overwritten, and later ones keep their
		/// previous values.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Same clamp as pack: 0 or a value above 30 becomes 30, so an unversioned caller reads
			// the full current layout.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			// TDR_ERR_CUTVER_TOO_SMALL is returned before anything is read.
			if (BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The five header values are read unconditionally, in the order pack wrote them.
			ret = srcBuf.readInt32(ref iLastClearEveryDataTm);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iLoginTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iTotalOnlineTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iLastLogoutTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iTodayOnlineTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// Below version 4 the stream holds no sequence value, so it is zeroed rather than left
			// from an earlier read.
			if (VERSION_ullSynSeq <= cutVer)
			{
				ret = srcBuf.readUInt64(ref ullSynSeq);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ullSynSeq = 0;
			}
			// Each version string is read as a 4-byte size followed by that many bytes. There is
			// no else branch here, so below version 4 both strings keep their current contents.
			if (VERSION_szCodeVersion <= cutVer)
			{
				uint  iCurSize_szCodeVersion = 0;
				ret = srcBuf.readUInt32(ref iCurSize_szCodeVersion);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				// The declared size must fit in the bytes the reader has left, or the method
				// returns TDR_ERR_SHORT_BUF_FOR_READ before touching the array.
				if ((int)iCurSize_szCodeVersion > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				// The array grows only when the incoming size exceeds its current length; it is
				// then allocated at exactly that size, up to the 20-byte limit. A larger size
				// fails with TDR_ERR_STR_LEN_TOO_BIG. With the constructor's 20-byte array, this
				// branch is not taken for any size from 0 to 20.
				if ((int)iCurSize_szCodeVersion > szCodeVersion.GetLength(0))
				{
					if (iCurSize_szCodeVersion <= LENGTH_szCodeVersion)
					{
						szCodeVersion = new byte[iCurSize_szCodeVersion];
					}
					else
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}
				// A size of 0 cannot hold even the terminator, so it fails with
				// TDR_ERR_STR_LEN_TOO_SMALL. The 4-byte size has already been consumed at that
				// point.
				if (1 > iCurSize_szCodeVersion)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				// readCString is given the declared size, not the array length.
				ret = srcBuf.readCString(ref szCodeVersion, (int)iCurSize_szCodeVersion);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)					
				{
					return ret;
				}
				// The last byte read must be the terminator. For example, a declared size of 6
				// requires the byte at index 5 to be zero.
				if (szCodeVersion[iCurSize_szCodeVersion - 1] != '\0') 
				{ 
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; 
				}

				// cstrlen of the array plus one for the terminator must equal the declared size;
				// otherwise TDR_ERR_STR_LEN_CONFLICT is returned. The string must therefore end
				// exactly where the writer's length prefix says it does.
				int iCStrCurSize_szCodeVersion = TdrTypeUtil.cstrlen(szCodeVersion) + 1;
				if (iCurSize_szCodeVersion != iCStrCurSize_szCodeVersion) 
				{ 
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; 
				}

			}
			// szResVersion goes through the same size, capacity, empty, terminator and length
			// checks as szCodeVersion.
			if (VERSION_szResVersion <= cutVer)
			{
				uint  iCurSize_szResVersion = 0;
				ret = srcBuf.readUInt32(ref iCurSize_szResVersion);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				if ((int)iCurSize_szResVersion > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				if ((int)iCurSize_szResVersion > szResVersion.GetLength(0))
				{
					if (iCurSize_szResVersion <= LENGTH_szResVersion)
					{
						szResVersion = new byte[iCurSize_szResVersion];
					}
					else
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}
				if (1 > iCurSize_szResVersion)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				ret = srcBuf.readCString(ref szResVersion, (int)iCurSize_szResVersion);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)					
				{
					return ret;
				}
				if (szResVersion[iCurSize_szResVersion - 1] != '\0') 
				{ 
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; 
				}

				int iCStrCurSize_szResVersion = TdrTypeUtil.cstrlen(szResVersion) + 1;
				if (iCurSize_szResVersion != iCStrCurSize_szResVersion) 
				{ 
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; 
				}

			}
			// The notify counters and the info-text time are unversioned.
			ret = srcBuf.readUInt8(ref bAutoSubSilverNotifyTimes);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref bAutoSubGoldNotifyTimes);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iLastLookInfoTextTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The count is range-checked before any element is read, so a bad count stops the read
			// with no entry consumed.
			ret = srcBuf.readInt16(ref shOperateTimeNum);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			if ( 0 > shOperateTimeNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if ( 100 < shOperateTimeNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// A pool shorter than the count is replaced by a new array of exactly count fresh
			// entries; otherwise the existing pool is reused. With the constructor's 100 slots and
			// a count of 3, slots 0 to 2 are overwritten and slots 3 to 99 keep their old
			// contents.
			if (stOperateTimesInfo.Length < shOperateTimeNum)
			{
				stOperateTimesInfo = new OperateTimesData[shOperateTimeNum];
				for ( int i = 0; i < shOperateTimeNum; i++ )
				{
					stOperateTimesInfo[i] = new OperateTimesData();
				}
			}
			// Each counted entry reads itself from srcBuf with the same cutVer. A failing entry
			// stops the read with earlier entries already updated.
			for (int i =0; i < shOperateTimeNum; i++)
			{
				ret = stOperateTimesInfo[i].unpack(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// The cool-down list uses the same range check, growth rule and loop as the
			// operate-times list.
			ret = srcBuf.readInt16(ref shCoolDownNum);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			if ( 0 > shCoolDownNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if ( 100 < shCoolDownNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (stCoolDownInfo.Length < shCoolDownNum)
			{
				stCoolDownInfo = new CoolDownData[shCoolDownNum];
				for ( int i = 0; i < shCoolDownNum; i++ )
				{
					stCoolDownInfo[i] = new CoolDownData();
				}
			}
			for (int i =0; i < shCoolDownNum; i++)
			{
				ret = stCoolDownInfo[i].unpack(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// Nested records read themselves with their own unpack, in the order pack used.
			ret = stPKData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPKRecordSet.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFamilyData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBagSlotLockData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPWorldRecentEnterData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPWorldBattleRecordData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPWorldCommonData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerWarData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// Below version 14 the tripod record is absent from the stream, so construct is called
			// on it instead of reading. An error from construct ends the method as a read error
			// would.
			if (VERSION_stPlayerTripodData <= cutVer)
			{
				ret = stPlayerTripodData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stPlayerTripodData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stPlayerCountryData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stAttrData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTaskData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stWarData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTitleData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTeamData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTransformData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref bDeathStatus);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stSkillData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTempDataList.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt64(ref llFightingPower);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The fighting power values added at versions 11 and 13 are zeroed when reading older
			// layouts. llFightingPower itself is always read.
			if (VERSION_llTodayFightingPower <= cutVer)
			{
				ret = srcBuf.readInt64(ref llTodayFightingPower);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				llTodayFightingPower = 0;
			}
			if (VERSION_llMaxFightingPowerNoBuff <= cutVer)
			{
				ret = srcBuf.readInt64(ref llMaxFightingPowerNoBuff);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				llMaxFightingPowerNoBuff = 0;
			}
			ret = stBanSpeakData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stStealPigData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBudokanData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stRideData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerCarryData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerBiaoshiData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stMallLimitItemRecord.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// Below version 28 the dress record is reset through construct and no bytes are
			// consumed for it.
			if (VERSION_stDressLimitItemRecord <= cutVer)
			{
				ret = stDressLimitItemRecord.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stDressLimitItemRecord.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stJiMaoData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stArmMeritData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stGuaJiMapData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stHurtNpcData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerTouJingData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stHuangBangData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The tick count is checked only against 10, because an unsigned byte cannot be
			// negative.
			ret = srcBuf.readUInt8(ref bTickCnt);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			if ( 10 < bTickCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Same growth rule as the other pools: the array is replaced by an exact-size one only
			// when it is shorter than the count, and reused otherwise.
			if (stPlayerTickData.Length < bTickCnt)
			{
				stPlayerTickData = new PlayerTickData[bTickCnt];
				for ( int i = 0; i < bTickCnt; i++ )
				{
					stPlayerTickData[i] = new PlayerTickData();
				}
			}
			for (int i =0; i < bTickCnt; i++)
			{
				ret = stPlayerTickData[i].unpack(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stFollowArmyData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stLiXianExpData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stSpaData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stClientSettingData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFamilyActData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stDrinkActivityData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerReviveInfo.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stVoipSpeakData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFriendDBData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTianmingzhiData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stAnswerData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stCanbaiData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stWishData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stVoiceRoomData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBettingData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerStatData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stLimitExchangeRecord.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerFamilySkillData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerBingshuData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stLimitFeedbackRecord.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBenefitData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stXsgiftData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// Below version 5 the benefit-tab record is reset rather than read.
			if (VERSION_stBenefitTabAttrData <= cutVer)
			{
				ret = stBenefitTabAttrData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stBenefitTabAttrData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stBeginnerSigninData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBackflowActData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerSnsGroupData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stActivityPointData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stZhouYouData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stUserGuideRecord.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFuncGuideData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerDuoShuData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The two 32-bit suite IDs are read unconditionally between the DuoShu and experience
			// records.
			ret = srcBuf.readInt32(ref iStarSuiteID);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iColorSuiteID);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stCommExpData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerSnsData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stMixedPayData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFlyBirdData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stMilitaryLevelInfo.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stStoryData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stRestModeData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBuyExpData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stSaveData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFollowActorData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The followed-NPC and elephant records are each reset through construct below version
			// 8.
			if (VERSION_stFollowedNpcData <= cutVer)
			{
				ret = stFollowedNpcData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stFollowedNpcData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stElephantData <= cutVer)
			{
				ret = stElephantData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stElephantData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stTaoFaData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stXGameBenefitData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFlowerData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stDBPlayerAssistantData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBonusData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// Below version 4 the marriage record is reset; the family cup record further on
			// follows the same rule.
			if (VERSION_stMarriageData <= cutVer)
			{
				ret = stMarriageData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stMarriageData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stDBQunyingHistoryRecord.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stDBQunyingAwardData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			if (VERSION_stDBFamilyCupData <= cutVer)
			{
				ret = stDBFamilyCupData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stDBFamilyCupData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stActivityDoneData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stInvisibleData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iQunYingElo);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stMingJiangAttr.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBanRankData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBanLoginInfo.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stQiTianLeScoreInfo.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iLastChgNameTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iFamilyStarHelpNum);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stCashAwardData.unpack(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// Last unversioned read. From here every field is either read or reset, depending on
			// cutVer.
			ret = srcBuf.readInt32(ref iRecvFreeFlowReqTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// In the gated tail, every absent field is reset: construct for records, and 0 for
			// bBanConsignment, the Maas time, the Maas byte, llMaxFightingPowerForUpgrade and
			// bIsDailyBossScoreAward. An object reused for an older stream therefore keeps no
			// values from a newer one in these fields.
			if (VERSION_stCommanderLikeData <= cutVer)
			{
				ret = stCommanderLikeData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stCommanderLikeData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// Like the record before it, this one needs version 2, the lowest threshold in the
			// class.
			if (VERSION_stTempBlob <= cutVer)
			{
				ret = stTempBlob.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stTempBlob.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// The nine version-4 records begin here, each reset through construct when cutVer is 2
			// or 3.
			if (VERSION_stTotalMultiAwardActData <= cutVer)
			{
				ret = stTotalMultiAwardActData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stTotalMultiAwardActData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stXueWenBreedData <= cutVer)
			{
				ret = stXueWenBreedData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stXueWenBreedData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stNanmanData <= cutVer)
			{
				ret = stNanmanData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stNanmanData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stMusicianTreasureVisitData <= cutVer)
			{
				ret = stMusicianTreasureVisitData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stMusicianTreasureVisitData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stHefuActData <= cutVer)
			{
				ret = stHefuActData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stHefuActData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stBeautyGiftData <= cutVer)
			{
				ret = stBeautyGiftData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stBeautyGiftData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stTpayBuyGoodsRecord <= cutVer)
			{
				ret = stTpayBuyGoodsRecord.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stTpayBuyGoodsRecord.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stLevelLagAwardData <= cutVer)
			{
				ret = stLevelLagAwardData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stLevelLagAwardData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stGameTargetData <= cutVer)
			{
				ret = stGameTargetData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stGameTargetData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stRoleBattle3v3TeamData <= cutVer)
			{
				ret = stRoleBattle3v3TeamData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stRoleBattle3v3TeamData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stBattle3v3RoleStatData <= cutVer)
			{
				ret = stBattle3v3RoleStatData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stBattle3v3RoleStatData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// The consignment byte defaults to 0 below version 6.
			if (VERSION_bBanConsignment <= cutVer)
			{
				ret = srcBuf.readUInt8(ref bBanConsignment);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				bBanConsignment = 0;
			}
			// The seven version-8 fields start here, five records and two scalars, each reset
			// individually for older layouts.
			if (VERSION_stJieYiData <= cutVer)
			{
				ret = stJieYiData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stJieYiData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stSuiteStrengthenData <= cutVer)
			{
				ret = stSuiteStrengthenData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stSuiteStrengthenData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stBankBagSlotLockData <= cutVer)
			{
				ret = stBankBagSlotLockData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stBankBagSlotLockData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stPlayerSuiteStrengthenData <= cutVer)
			{
				ret = stPlayerSuiteStrengthenData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stPlayerSuiteStrengthenData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// The Maas time and reminder byte both default to 0 below version 8.
			if (VERSION_iLastMaasUpdateUserInfoTime <= cutVer)
			{
				ret = srcBuf.readInt32(ref iLastMaasUpdateUserInfoTime);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				iLastMaasUpdateUserInfoTime = 0;
			}
			if (VERSION_bIsMaasReminded <= cutVer)
			{
				ret = srcBuf.readUInt8(ref bIsMaasReminded);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				bIsMaasReminded = 0;
			}
			if (VERSION_stShenBingData <= cutVer)
			{
				ret = stShenBingData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stShenBingData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// Version 10 here, then 11 for the next two records.
			if (VERSION_stThanksBackActData <= cutVer)
			{
				ret = stThanksBackActData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stThanksBackActData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stFamilyShilianyinData <= cutVer)
			{
				ret = stFamilyShilianyinData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stFamilyShilianyinData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stDengMiData <= cutVer)
			{
				ret = stDengMiData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stDengMiData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// Version 14 block; each of its three records is reset by construct when cutVer is 13
			// or lower.
			if (VERSION_stDoubleExpData <= cutVer)
			{
				ret = stDoubleExpData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stDoubleExpData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stTogetherSpaData <= cutVer)
			{
				ret = stTogetherSpaData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stTogetherSpaData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stFightPowerUpgradeActData <= cutVer)
			{
				ret = stFightPowerUpgradeActData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stFightPowerUpgradeActData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// Defaults to 0 below version 16.
			if (VERSION_llMaxFightingPowerForUpgrade <= cutVer)
			{
				ret = srcBuf.readInt64(ref llMaxFightingPowerForUpgrade);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				llMaxFightingPowerForUpgrade = 0;
			}
			if (VERSION_stFamilyYuanZhengData <= cutVer)
			{
				ret = stFamilyYuanZhengData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stFamilyYuanZhengData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stManorBeautyAwardRecord <= cutVer)
			{
				ret = stManorBeautyAwardRecord.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stManorBeautyAwardRecord.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// The daily-boss byte defaults to 0 below version 22.
			if (VERSION_bIsDailyBossScoreAward <= cutVer)
			{
				ret = srcBuf.readUInt8(ref bIsDailyBossScoreAward);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				bIsDailyBossScoreAward = 0;
			}
			if (VERSION_stBeautyRoomOnlineData <= cutVer)
			{
				ret = stBeautyRoomOnlineData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stBeautyRoomOnlineData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// The last two records need version 25. With cutVer 24 or lower, both are reset and
			// nothing more is read.
			if (VERSION_stGuanDuBattleData <= cutVer)
			{
				ret = stGuanDuBattleData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stGuanDuBattleData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stJunGongTaskData <= cutVer)
			{
				ret = stJunGongTaskData.unpack(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stJunGongTaskData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// Success; usedSize in the wrapper then reflects every byte consumed.
			return ret;
		}

		/// <summary>
		/// Byte-array entry point for load. It checks the array the same way and assigns usedSize
		/// whether or not load succeeds.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || (buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

		/// <summary>
		/// Alternative reader for a fixed-size layout. Each version string is a fixed 20-byte field
		/// with no length prefix, and every pool slot (100, 100 and 10) is read whatever the stored
		/// counts are. Nested members use their own load. Version gates and defaults for absent
		/// fields match unpack, but the stored counts drive no loop, so they are not range-checked
		/// here.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the reader before any read. No other method here calls
			// it, so it takes effect only on the load path.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// Same clamp and lower bound as pack and unpack.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iLastClearEveryDataTm);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iLoginTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iTotalOnlineTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iLastLogoutTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iTodayOnlineTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// As in unpack, the sequence value is zeroed below version 4.
			if (VERSION_ullSynSeq <= cutVer)
			{
				ret = srcBuf.readUInt64(ref ullSynSeq);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ullSynSeq = 0;
			}
			// Reads a 20-byte field straight into szCodeVersion, first growing the array to
			// LENGTH_szCodeVersion when it is shorter. No size prefix is read, and there is no
			// terminator or length check as in unpack.
			if (VERSION_szCodeVersion <= cutVer)
			{		
				int iCStrMaxSize_szCodeVersion = 20;
				if (szCodeVersion.GetLength(0) < iCStrMaxSize_szCodeVersion)
				{
					szCodeVersion = new byte[LENGTH_szCodeVersion];
				}
				
				ret = srcBuf.readCString(ref szCodeVersion, iCStrMaxSize_szCodeVersion);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			// The resource version string is read the same way: a fixed 20-byte field.
			if (VERSION_szResVersion <= cutVer)
			{		
				int iCStrMaxSize_szResVersion = 20;
				if (szResVersion.GetLength(0) < iCStrMaxSize_szResVersion)
				{
					szResVersion = new byte[LENGTH_szResVersion];
				}
				
				ret = srcBuf.readCString(ref szResVersion, iCStrMaxSize_szResVersion);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			ret = srcBuf.readUInt8(ref bAutoSubSilverNotifyTimes);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref bAutoSubGoldNotifyTimes);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iLastLookInfoTextTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The count is stored, but the loop below always loads all 100 slots.
			ret = srcBuf.readInt16(ref shOperateTimeNum);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// A pool shorter than 100 is replaced by 100 fresh entries, so every slot of the fixed
			// layout has an object to load into.
			if (stOperateTimesInfo.Length < 100)
			{
				stOperateTimesInfo = new OperateTimesData[100];
				for ( int i = 0; i < 100; i++ )
				{
					stOperateTimesInfo[i] = new OperateTimesData();
				}
			}
			// With shOperateTimeNum at 3, this still loads 100 entries, so the fixed layout always
			// spans the full pool.
			for (int i =0; i < 100; i++)
			{
				ret = stOperateTimesInfo[i].load(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// The cool-down count is stored the same way, and all 100 cool-down slots are loaded.
			ret = srcBuf.readInt16(ref shCoolDownNum);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			if (stCoolDownInfo.Length < 100)
			{
				stCoolDownInfo = new CoolDownData[100];
				for ( int i = 0; i < 100; i++ )
				{
					stCoolDownInfo[i] = new CoolDownData();
				}
			}
			for (int i =0; i < 100; i++)
			{
				ret = stCoolDownInfo[i].load(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stPKData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPKRecordSet.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFamilyData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBagSlotLockData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPWorldRecentEnterData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPWorldBattleRecordData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPWorldCommonData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerWarData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The tripod record follows the same version-14 rule as in unpack, loaded or reset
			// through construct.
			if (VERSION_stPlayerTripodData <= cutVer)
			{
				ret = stPlayerTripodData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stPlayerTripodData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stPlayerCountryData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stAttrData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTaskData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stWarData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTitleData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTeamData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTransformData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref bDeathStatus);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stSkillData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTempDataList.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt64(ref llFightingPower);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			if (VERSION_llTodayFightingPower <= cutVer)
			{
				ret = srcBuf.readInt64(ref llTodayFightingPower);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				llTodayFightingPower = 0;
			}
			if (VERSION_llMaxFightingPowerNoBuff <= cutVer)
			{
				ret = srcBuf.readInt64(ref llMaxFightingPowerNoBuff);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				llMaxFightingPowerNoBuff = 0;
			}
			ret = stBanSpeakData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stStealPigData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBudokanData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stRideData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerCarryData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerBiaoshiData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stMallLimitItemRecord.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The dress record is loaded only at version 28 and reset otherwise.
			if (VERSION_stDressLimitItemRecord <= cutVer)
			{
				ret = stDressLimitItemRecord.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stDressLimitItemRecord.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stJiMaoData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stArmMeritData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stGuaJiMapData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stHurtNpcData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerTouJingData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stHuangBangData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The tick count is stored without the limit of 10, and all ten tick slots are loaded.
			ret = srcBuf.readUInt8(ref bTickCnt);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The tick pool is rebuilt at ten entries if it is shorter.
			if (stPlayerTickData.Length < 10)
			{
				stPlayerTickData = new PlayerTickData[10];
				for ( int i = 0; i < 10; i++ )
				{
					stPlayerTickData[i] = new PlayerTickData();
				}
			}
			for (int i =0; i < 10; i++)
			{
				ret = stPlayerTickData[i].load(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stFollowArmyData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stLiXianExpData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stSpaData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stClientSettingData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFamilyActData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stDrinkActivityData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerReviveInfo.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stVoipSpeakData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFriendDBData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stTianmingzhiData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stAnswerData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stCanbaiData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stWishData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stVoiceRoomData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBettingData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerStatData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stLimitExchangeRecord.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerFamilySkillData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerBingshuData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stLimitFeedbackRecord.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBenefitData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stXsgiftData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// Below version 5 the benefit-tab record is reset through construct instead of being
			// loaded.
			if (VERSION_stBenefitTabAttrData <= cutVer)
			{
				ret = stBenefitTabAttrData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stBenefitTabAttrData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stBeginnerSigninData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBackflowActData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerSnsGroupData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stActivityPointData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stZhouYouData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stUserGuideRecord.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFuncGuideData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerDuoShuData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iStarSuiteID);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iColorSuiteID);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stCommExpData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stPlayerSnsData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stMixedPayData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFlyBirdData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stMilitaryLevelInfo.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stStoryData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stRestModeData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBuyExpData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stSaveData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFollowActorData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The followed-NPC and elephant records load only from version 8.
			if (VERSION_stFollowedNpcData <= cutVer)
			{
				ret = stFollowedNpcData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stFollowedNpcData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stElephantData <= cutVer)
			{
				ret = stElephantData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stElephantData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stTaoFaData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stXGameBenefitData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stFlowerData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stDBPlayerAssistantData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBonusData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			if (VERSION_stMarriageData <= cutVer)
			{
				ret = stMarriageData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stMarriageData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stDBQunyingHistoryRecord.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stDBQunyingAwardData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			if (VERSION_stDBFamilyCupData <= cutVer)
			{
				ret = stDBFamilyCupData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stDBFamilyCupData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			ret = stActivityDoneData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stInvisibleData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iQunYingElo);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stMingJiangAttr.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBanRankData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stBanLoginInfo.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stQiTianLeScoreInfo.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iLastChgNameTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iFamilyStarHelpNum);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = stCashAwardData.load(ref srcBuf, cutVer);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref iRecvFreeFlowReqTime);
			
			if (ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// From here the gated tail follows the same thresholds and defaults as in unpack,
			// using load for each present record.
			if (VERSION_stCommanderLikeData <= cutVer)
			{
				ret = stCommanderLikeData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stCommanderLikeData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stTempBlob <= cutVer)
			{
				ret = stTempBlob.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stTempBlob.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stTotalMultiAwardActData <= cutVer)
			{
				ret = stTotalMultiAwardActData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stTotalMultiAwardActData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stXueWenBreedData <= cutVer)
			{
				ret = stXueWenBreedData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stXueWenBreedData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stNanmanData <= cutVer)
			{
				ret = stNanmanData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stNanmanData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stMusicianTreasureVisitData <= cutVer)
			{
				ret = stMusicianTreasureVisitData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stMusicianTreasureVisitData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stHefuActData <= cutVer)
			{
				ret = stHefuActData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stHefuActData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stBeautyGiftData <= cutVer)
			{
				ret = stBeautyGiftData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stBeautyGiftData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stTpayBuyGoodsRecord <= cutVer)
			{
				ret = stTpayBuyGoodsRecord.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stTpayBuyGoodsRecord.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stLevelLagAwardData <= cutVer)
			{
				ret = stLevelLagAwardData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stLevelLagAwardData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stGameTargetData <= cutVer)
			{
				ret = stGameTargetData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stGameTargetData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stRoleBattle3v3TeamData <= cutVer)
			{
				ret = stRoleBattle3v3TeamData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stRoleBattle3v3TeamData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stBattle3v3RoleStatData <= cutVer)
			{
				ret = stBattle3v3RoleStatData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stBattle3v3RoleStatData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// The consignment byte is read from version 6 and set to 0 otherwise.
			if (VERSION_bBanConsignment <= cutVer)
			{
				ret = srcBuf.readUInt8(ref bBanConsignment);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				bBanConsignment = 0;
			}
			if (VERSION_stJieYiData <= cutVer)
			{
				ret = stJieYiData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stJieYiData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stSuiteStrengthenData <= cutVer)
			{
				ret = stSuiteStrengthenData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stSuiteStrengthenData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stBankBagSlotLockData <= cutVer)
			{
				ret = stBankBagSlotLockData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stBankBagSlotLockData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stPlayerSuiteStrengthenData <= cutVer)
			{
				ret = stPlayerSuiteStrengthenData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stPlayerSuiteStrengthenData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// The Maas time is read from version 8; the reminder byte after it uses the same gate.
			if (VERSION_iLastMaasUpdateUserInfoTime <= cutVer)
			{
				ret = srcBuf.readInt32(ref iLastMaasUpdateUserInfoTime);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				iLastMaasUpdateUserInfoTime = 0;
			}
			if (VERSION_bIsMaasReminded <= cutVer)
			{
				ret = srcBuf.readUInt8(ref bIsMaasReminded);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				bIsMaasReminded = 0;
			}
			if (VERSION_stShenBingData <= cutVer)
			{
				ret = stShenBingData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stShenBingData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stThanksBackActData <= cutVer)
			{
				ret = stThanksBackActData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stThanksBackActData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stFamilyShilianyinData <= cutVer)
			{
				ret = stFamilyShilianyinData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stFamilyShilianyinData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stDengMiData <= cutVer)
			{
				ret = stDengMiData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stDengMiData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stDoubleExpData <= cutVer)
			{
				ret = stDoubleExpData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stDoubleExpData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stTogetherSpaData <= cutVer)
			{
				ret = stTogetherSpaData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stTogetherSpaData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stFightPowerUpgradeActData <= cutVer)
			{
				ret = stFightPowerUpgradeActData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stFightPowerUpgradeActData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// Read from version 16, zero otherwise.
			if (VERSION_llMaxFightingPowerForUpgrade <= cutVer)
			{
				ret = srcBuf.readInt64(ref llMaxFightingPowerForUpgrade);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				llMaxFightingPowerForUpgrade = 0;
			}
			if (VERSION_stFamilyYuanZhengData <= cutVer)
			{
				ret = stFamilyYuanZhengData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stFamilyYuanZhengData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stManorBeautyAwardRecord <= cutVer)
			{
				ret = stManorBeautyAwardRecord.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stManorBeautyAwardRecord.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_bIsDailyBossScoreAward <= cutVer)
			{
				ret = srcBuf.readUInt8(ref bIsDailyBossScoreAward);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				bIsDailyBossScoreAward = 0;
			}
			if (VERSION_stBeautyRoomOnlineData <= cutVer)
			{
				ret = stBeautyRoomOnlineData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stBeautyRoomOnlineData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			if (VERSION_stGuanDuBattleData <= cutVer)
			{
				ret = stGuanDuBattleData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stGuanDuBattleData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// The last gated load. With cutVer 24 or lower, this record and stGuanDuBattleData are
			// both reset.
			if (VERSION_stJunGongTaskData <= cutVer)
			{
				ret = stJunGongTaskData.load(ref srcBuf, cutVer);
				
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			else
			{
				ret = stJunGongTaskData.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
			// Returns TDR_NO_ERROR once every field has been loaded or reset.
			return ret;
		}

		/// <summary>
		/// Renders the object as text. It builds a TdrVisualBuf, visualizes into it, then hands
		/// back the contents through buffer. buffer is assigned even when an error stopped the
		/// rendering part way, so it may hold partial text.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return ret;
		}

		/// <summary>
		/// Prints every field in declaration order through TdrBufUtil, with no version gating, so
		/// fields a cut version would leave out of a stream are still shown. Scalars use a label
		/// and a format string, strings use printString, and nested records print a labelled header
		/// and then visualize themselves one level deeper.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastClearEveryDataTm]", "{0:d}", iLastClearEveryDataTm);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLoginTime]", "{0:d}", iLoginTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalOnlineTime]", "{0:d}", iTotalOnlineTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastLogoutTime]", "{0:d}", iLastLogoutTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTodayOnlineTime]", "{0:d}", iTodayOnlineTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The unsigned sequence value uses the same decimal format as the signed fields.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSynSeq]", "{0:d}", ullSynSeq);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Strings use printString rather than a format string.
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szCodeVersion]", szCodeVersion);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szResVersion]", szResVersion);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAutoSubSilverNotifyTimes]", "{0:d}", bAutoSubSilverNotifyTimes);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAutoSubGoldNotifyTimes]", "{0:d}", bAutoSubGoldNotifyTimes);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastLookInfoTextTime]", "{0:d}", iLastLookInfoTextTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[shOperateTimeNum]", "{0:d}", shOperateTimeNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The count range is checked here too, so a count outside 0..100 stops the output with
			// the same errors pack uses, after the count itself has been printed.
			if ( 0 > shOperateTimeNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if ( 100 < shOperateTimeNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Null slots are skipped instead of printed. Each present slot gets a header carrying
			// its index, followed by its own fields.
			for (int i =0; i < shOperateTimeNum; i++)
			{
				if (stOperateTimesInfo[i] == null)
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOperateTimesInfo]", i, true);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				// A negative indent is passed to nested calls unchanged, while a non-negative one
				// is increased by one. With indent 2, each entry's fields print at 3; with indent
				// -1, they print at -1.
				if (indent < 0)
				{
					ret = stOperateTimesInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = stOperateTimesInfo[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[shCoolDownNum]", "{0:d}", shCoolDownNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The cool-down list gets the same range check, null skip and indentation as the
			// operate-times list.
			if ( 0 > shCoolDownNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if ( 100 < shCoolDownNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i =0; i < shCoolDownNum; i++)
			{
				if (stCoolDownInfo[i] == null)
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCoolDownInfo]", i, true);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				if (indent < 0)
				{
					ret = stCoolDownInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = stCoolDownInfo[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			// Nested records print a labelled header line, flagged true, before their contents.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPKData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPKData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPKData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPKRecordSet]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPKRecordSet.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPKRecordSet.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamilyData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stFamilyData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFamilyData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBagSlotLockData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stBagSlotLockData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stBagSlotLockData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPWorldRecentEnterData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPWorldRecentEnterData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPWorldRecentEnterData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPWorldBattleRecordData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPWorldBattleRecordData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPWorldBattleRecordData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPWorldCommonData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPWorldCommonData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPWorldCommonData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerWarData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPlayerWarData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPlayerWarData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The tripod record is printed whatever the cut version, even though streams below
			// version 14 lack it.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerTripodData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPlayerTripodData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPlayerTripodData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerCountryData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPlayerCountryData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPlayerCountryData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttrData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stAttrData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stAttrData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTaskData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stTaskData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stTaskData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWarData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stWarData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stWarData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTitleData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stTitleData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stTitleData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTeamData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stTeamData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stTeamData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTransformData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stTransformData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stTransformData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The death status byte prints in decimal.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDeathStatus]", "{0:d}", bDeathStatus);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSkillData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stSkillData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stSkillData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTempDataList]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stTempDataList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stTempDataList.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// All three fighting power values print in decimal, including the two gated at
			// versions 11 and 13.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llFightingPower]", "{0:d}", llFightingPower);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llTodayFightingPower]", "{0:d}", llTodayFightingPower);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llMaxFightingPowerNoBuff]", "{0:d}", llMaxFightingPowerNoBuff);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBanSpeakData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stBanSpeakData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stBanSpeakData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStealPigData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stStealPigData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stStealPigData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBudokanData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stBudokanData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stBudokanData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRideData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stRideData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stRideData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerCarryData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPlayerCarryData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPlayerCarryData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerBiaoshiData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPlayerBiaoshiData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPlayerBiaoshiData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMallLimitItemRecord]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stMallLimitItemRecord.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stMallLimitItemRecord.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDressLimitItemRecord]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stDressLimitItemRecord.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stDressLimitItemRecord.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stJiMaoData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stJiMaoData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stJiMaoData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stArmMeritData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stArmMeritData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stArmMeritData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGuaJiMapData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stGuaJiMapData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stGuaJiMapData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHurtNpcData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stHurtNpcData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stHurtNpcData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerTouJingData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPlayerTouJingData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPlayerTouJingData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHuangBangData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stHuangBangData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stHuangBangData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The tick count is the one count printed in two-digit hexadecimal; a count of 10
			// appears as 0x0a.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTickCnt]", "0x{0:x2}", bTickCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Counts above 10 stop the output with TDR_ERR_REFER_SURPASS_COUNT.
			if ( 10 < bTickCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Prints the first bTickCnt tick slots, skipping null ones.
			for (int i =0; i < bTickCnt; i++)
			{
				if (stPlayerTickData[i] == null)
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerTickData]", i, true);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				if (indent < 0)
				{
					ret = stPlayerTickData[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = stPlayerTickData[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFollowArmyData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stFollowArmyData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFollowArmyData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLiXianExpData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stLiXianExpData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stLiXianExpData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSpaData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stSpaData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stSpaData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stClientSettingData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stClientSettingData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stClientSettingData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamilyActData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stFamilyActData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFamilyActData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDrinkActivityData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stDrinkActivityData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stDrinkActivityData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerReviveInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPlayerReviveInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPlayerReviveInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stVoipSpeakData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stVoipSpeakData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stVoipSpeakData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFriendDBData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stFriendDBData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFriendDBData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTianmingzhiData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stTianmingzhiData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stTianmingzhiData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAnswerData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stAnswerData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stAnswerData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCanbaiData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stCanbaiData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stCanbaiData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWishData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stWishData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stWishData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stVoiceRoomData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stVoiceRoomData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stVoiceRoomData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBettingData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stBettingData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stBettingData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerStatData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPlayerStatData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPlayerStatData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLimitExchangeRecord]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stLimitExchangeRecord.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stLimitExchangeRecord.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerFamilySkillData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPlayerFamilySkillData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPlayerFamilySkillData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerBingshuData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPlayerBingshuData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPlayerBingshuData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLimitFeedbackRecord]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stLimitFeedbackRecord.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stLimitFeedbackRecord.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBenefitData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stBenefitData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stBenefitData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stXsgiftData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stXsgiftData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stXsgiftData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBenefitTabAttrData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stBenefitTabAttrData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stBenefitTabAttrData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBeginnerSigninData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stBeginnerSigninData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stBeginnerSigninData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBackflowActData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stBackflowActData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stBackflowActData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerSnsGroupData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPlayerSnsGroupData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPlayerSnsGroupData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stActivityPointData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stActivityPointData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stActivityPointData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stZhouYouData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stZhouYouData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stZhouYouData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stUserGuideRecord]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stUserGuideRecord.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stUserGuideRecord.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFuncGuideData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stFuncGuideData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFuncGuideData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerDuoShuData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPlayerDuoShuData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPlayerDuoShuData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Both suite IDs print in decimal.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStarSuiteID]", "{0:d}", iStarSuiteID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iColorSuiteID]", "{0:d}", iColorSuiteID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCommExpData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stCommExpData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stCommExpData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerSnsData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPlayerSnsData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPlayerSnsData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMixedPayData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stMixedPayData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stMixedPayData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFlyBirdData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stFlyBirdData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFlyBirdData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMilitaryLevelInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stMilitaryLevelInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stMilitaryLevelInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStoryData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stStoryData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stStoryData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRestModeData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stRestModeData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stRestModeData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBuyExpData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stBuyExpData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stBuyExpData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSaveData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stSaveData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stSaveData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFollowActorData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stFollowActorData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFollowActorData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFollowedNpcData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stFollowedNpcData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFollowedNpcData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stElephantData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stElephantData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stElephantData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTaoFaData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stTaoFaData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stTaoFaData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stXGameBenefitData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stXGameBenefitData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stXGameBenefitData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFlowerData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stFlowerData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFlowerData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDBPlayerAssistantData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stDBPlayerAssistantData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stDBPlayerAssistantData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBonusData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stBonusData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stBonusData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMarriageData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stMarriageData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stMarriageData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDBQunyingHistoryRecord]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stDBQunyingHistoryRecord.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stDBQunyingHistoryRecord.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDBQunyingAwardData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stDBQunyingAwardData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stDBQunyingAwardData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDBFamilyCupData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stDBFamilyCupData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stDBFamilyCupData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stActivityDoneData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stActivityDoneData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stActivityDoneData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stInvisibleData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stInvisibleData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stInvisibleData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQunYingElo]", "{0:d}", iQunYingElo);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMingJiangAttr]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stMingJiangAttr.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stMingJiangAttr.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBanRankData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stBanRankData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stBanRankData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBanLoginInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stBanLoginInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stBanLoginInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stQiTianLeScoreInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stQiTianLeScoreInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stQiTianLeScoreInfo.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastChgNameTime]", "{0:d}", iLastChgNameTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFamilyStarHelpNum]", "{0:d}", iFamilyStarHelpNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCashAwardData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stCashAwardData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stCashAwardData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRecvFreeFlowReqTime]", "{0:d}", iRecvFreeFlowReqTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCommanderLikeData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stCommanderLikeData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stCommanderLikeData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTempBlob]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stTempBlob.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stTempBlob.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTotalMultiAwardActData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stTotalMultiAwardActData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stTotalMultiAwardActData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stXueWenBreedData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stXueWenBreedData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stXueWenBreedData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNanmanData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stNanmanData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stNanmanData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMusicianTreasureVisitData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stMusicianTreasureVisitData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stMusicianTreasureVisitData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHefuActData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stHefuActData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stHefuActData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBeautyGiftData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stBeautyGiftData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stBeautyGiftData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTpayBuyGoodsRecord]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stTpayBuyGoodsRecord.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stTpayBuyGoodsRecord.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLevelLagAwardData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stLevelLagAwardData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stLevelLagAwardData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGameTargetData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stGameTargetData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stGameTargetData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRoleBattle3v3TeamData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stRoleBattle3v3TeamData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stRoleBattle3v3TeamData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBattle3v3RoleStatData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stBattle3v3RoleStatData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stBattle3v3RoleStatData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The consignment byte is printed even though it is only packed from version 6.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBanConsignment]", "{0:d}", bBanConsignment);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stJieYiData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stJieYiData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stJieYiData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSuiteStrengthenData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stSuiteStrengthenData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stSuiteStrengthenData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBankBagSlotLockData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stBankBagSlotLockData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stBankBagSlotLockData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPlayerSuiteStrengthenData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stPlayerSuiteStrengthenData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stPlayerSuiteStrengthenData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The Maas time and reminder byte print in decimal.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastMaasUpdateUserInfoTime]", "{0:d}", iLastMaasUpdateUserInfoTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsMaasReminded]", "{0:d}", bIsMaasReminded);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stShenBingData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stShenBingData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stShenBingData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stThanksBackActData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stThanksBackActData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stThanksBackActData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamilyShilianyinData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stFamilyShilianyinData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFamilyShilianyinData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDengMiData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stDengMiData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stDengMiData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDoubleExpData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stDoubleExpData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stDoubleExpData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTogetherSpaData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stTogetherSpaData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stTogetherSpaData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFightPowerUpgradeActData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stFightPowerUpgradeActData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFightPowerUpgradeActData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Printed in decimal, although it is only in the stream from version 16.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llMaxFightingPowerForUpgrade]", "{0:d}", llMaxFightingPowerForUpgrade);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamilyYuanZhengData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stFamilyYuanZhengData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFamilyYuanZhengData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stManorBeautyAwardRecord]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stManorBeautyAwardRecord.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stManorBeautyAwardRecord.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsDailyBossScoreAward]", "{0:d}", bIsDailyBossScoreAward);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBeautyRoomOnlineData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stBeautyRoomOnlineData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stBeautyRoomOnlineData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGuanDuBattleData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stGuanDuBattleData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stGuanDuBattleData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Last record printed; once its visualize succeeds, the method returns TDR_NO_ERROR.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stJunGongTaskData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (indent < 0)
			{
				ret = stJunGongTaskData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stJunGongTaskData.visualize(ref destBuf, indent + 1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Checks that the array is non-empty and that size fits within it, wraps the first size
		/// bytes in a TdrReadBuf, and passes that to the reader overload. sizeInfo changes only if
		/// that overload changes it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo. Neither
		/// overload gives callers a size value for this type.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	} // GeneralData
} // net
