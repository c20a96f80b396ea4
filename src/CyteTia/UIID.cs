using UnityEngine;
using CyteTia;

namespace CyteTia
{
	/// <summary>
	/// YLUIWindow._carterUI类型
	/// </summary>
	public enum UIID
	{
		/// <summary>
		/// Values are fixed by number. Changing one makes it name a different screen, so add new
		/// screens with new numbers. Gaps, such as 39 to 43, 172 and 192, are unused numbers.
		/// </summary>
		UIID_CreateActorUI = 1,                     //角色创建界面 default
		/// <summary>
		/// C# accepts two members with the same number. Enum.ToString of a repeated value would
		/// then return only one of the names, so check that each number is unused before adding a
		/// member.
		/// </summary>
		UIID_LoadingWnd = 2,                        //设备读盘 default
		UIID_LoadingPanel = 3,                      //登陆界面，场景 stable
		UIID_PaddleUI = 4,                          //人物摇杆 stable
		UIID_SmallMapUI = 5,                        //小地图 stable
		UIID_FuncListUI = 6,                        //功能列表 stable
		UIID_HeadUI = 7,                            //人物头像 stable
		UIID_ExpUI = 8,                             //人物经验radar图 stable
		UIID_ChatUI = 9,                            //聊天显示和调接口界面 stable
		UIID_TaskUI = 10,                           //对话框文字区域 closed
		UIID_GameTextUI = 11,                       //任务界面 stable
		UIID_CurrencyTipsUI = 12,					//金钱+
																								//5,.5.2(已完成情况下)
		UIID_NewWaysOfPlayingUI = 13,                   //5,.5.2 玩法日程界面
		UIID_NewWaysOfPlayingIcon = 14,                 //5,.5.2 玩法日程ICON（小地图右侧）

		UIID_StrongICON = 15,			//强化的ICON（小地图右侧）由于在小地图右侧，所以后加
		UIID_StrongWindow = 16,			//强化的一系列（强化 升阶 精炼 宝石） 由于在小地图右侧，所以后加
		UIID_PandoraICON = 17,			//神秘宝盒的ICON（小地图右侧）由于在小地图右侧，所以后加
		UIID_PopupManager = 18,				//弹窗管理界面

		UIID_MapUI = 19,                            //地图显示界面
		UIID_WorldMapUI = 20,						//世界地图界面
		UIID_NPCDialog = 21, 						//NPC对话界面

		UIID_CarterUI = 22,                         //召唤界面 stable
		UIID_MallUI = 23,                           //商城 default
		UIID_ShopUI = 24,                           //NPC商店 default
		UIID_SmallShopUI = 25,                      //快捷购买
		UIID_ShopBuyUI = 26,                        //购买物品界面 default
		UIID_ShopCenterUI = 27,                     //商店刷新 default
		UIID_RideUI = 28,                           //坐骑底层界面 default
		UIID_BreedUI = 29,                          //坐骑培养界面 default
		UIID_BreedSelectItemUI = 30,                //坐骑选购界面 default
		UIID_RIDE_TIPS = 31,						//坐骑指导界面
		UIID_SelectHorseUI = 32,                    //坐骑选择道具界面 default
		UIID_SetFamilyTitleUI = 33,                 //福利排位界面，设置头衔 default
		UIID_SetFamilyAnnouncementUI = 34,         //福利排位界面，修改公告 default
		UIID_Hero = 35,                            //5,.5.2英雄 default
		UIID_SkillUI = 36,                         //5,.5.2技能界面 default
		UIID_EquipUpgrade = 37,                     //装备升级界面 stable	
		UIID_FamilyMainUI = 38,                     //帮会主界面

		/// <summary>
		/// The values from 39 to 43 are not assigned.
		/// </summary>
		UIID_FamilyActManagerUI = 44,               //家族活动管理界面
		UIID_FamilyActTipsUI = 45,                  //家族活动日程界面
		UIID_FamilyManageFundUI = 46,               //家族资金管理界面
		UIID_CreateFamilyUI = 47,                   //秦朝查看创建帮会界面
		UIID_JoinFamilyUI = 48,                     //秦朝加入帮会界面
		UIID_TaiChangListUI = 49,                   //太常列表
		UIID_PropsTipsUI = 50,

		UIID_AppointMemberUI = 51,                  //玄宗:任命帮众界面

		UIID_MessageBox = 52, 	//YLUIWindow.WindowLayer_MessageBox
		UIID_Reconnecting = 53,  //YLUIWindow.WindowLayer_MessageBox
		UIID_WarBattleInfoUI = 54,                          //战场信息
		UIID_DungeonFinishUI = 55,                          //副本结算界面
		UIID_FakeDungeonFinishUI = 56,						//暂用，临时构造副本结算界面
		UIID_KingUI = 57,                                   //YLUIWindow.WindowLayer_Dynamic
		UIID_OfficialUI = 58,                               //YLUIWindow.WindowLayer_Dynamic
		UIID_CountryUI = 59,                                //YLUIWindow.WindowLayer_Dynamic
		UIID_LauchWarNotifyUI = 60,                     //战争防线已建立提示界面	
		UIID_WarBeginNotifyUI = 61,                     //主战场战争开始提示 
		UIID_WarBattleNpcKillNotifyUI = 62,             //主战场战场信息刷新
		UIID_WarBattleGuide = 63,                       //主战场战局信息界面
		UIID_WarEndNotifyUI = 64,                       //战争结束提示

		UIID_MainBattleFiledSetUI = 65,					//DC 主战场 军团战 
		UIID_AllyUI = 66,                                                       //结盟界面
		UIID_ViewOfficialUI = 67,                                 //查看官职
		UIID_AppointOfficialUI = 68,                         //任命官职
		UIID_AppointOfficlalSubUI = 69,                 //任命按钮：子界面

		UIID_TaskMainUI = 70,                                  //任务主界面
		UIID_WatchOtherPlayerUI = 71,                   //观察用户，关系界面
		UIID_JWWUI = 72,                                        //金五五活动，和大臣赌包子
		UIID_YSDFUI = 73,                                       //玉玺夺魄

		UIID_TeamMainUI = 74,                              //组队面板窗口                                   
		UIID_TeamRecruitUI = 75,                          //招募面板

		UIID_CountryWarResultUI = 76,           //国战结果界面
		UIID_FakeCountryWarResultUI = 77,		//假的国战界面

		UIID_EmigrateUI = 78,                             //移民窗口

		UIID_SystemSettingUI = 79,                 //System 系统设置
		UIID_WelcomePanelUI = 80,                  //welcome 公告

		UIID_SnatchBookGuideUI = 81,             //夺秘籍战场引导界面

		UIID_ChooseOffcialToAppointUI = 82,  //选择任命的官职界面
		UIID_RankingListUI = 83,                       //排行榜
		UIID_CountryConveyButton = 84,             //qc国运按钮
		UIID_CountryConveyUI = 85,                      //qc国运
		UIID_KingEscortAgencyManagerUI = 86,    //帝王镖局
		UIID_TaskGuideUI = 87,                        //任务引导
		UIID_AnnounceUI = 88,							//公告
		UIID_FightValueUpUI = 89,						//战力提升

		UIID_TITLE_VIEW_UI = 90,				//称号查看界面
		UIID_ChatPanelUI = 91,					//聊天UI
		UIID_ChatSettingUI = 92,					//聊天设置界面
		UIID_ChatLinkPanel = 93,					//成就展示界面
		UIID_ChatHornUI = 94,					//聊天喇叭格子UI
		UIID_SelectPKModeUI = 95,					//选择PK模式界面
		UIID_CityWarBidUI = 96,						//国战竞价UI
		UIID_MailBox_UI = 97,						//邮箱UI
		UIID_MailDetail_UI = 98,					//邮件详细信息UI
		UIID_NetWaitingMessageUI = 99,				//网络等待信息框
		UIID_Storty_Dialog_UI = 100,                  //剧情对话UI
		UIID_Multiple_Dungeon_UI = 101,                 //组队确认对话框
		UIID_GuajiMapButton = 102,						//挂机点
		UIID_HeroRevive = 103,                //玩家复活界面
		UIID_CommonTimer = 104,
		UIID_StartEffectUI = 105,                        //开场战报
		UIID_BossEffectUI = 106,							  //boss战报
		UIID_ComboKillUI = 107,							  //连击战报
		UIID_HelpKillUI = 108,							  //助攻战报

		UIID_TimerUI = 109,				//count down

		UIID_ActivateTitleUI = 110,                         //称号激活界面
		UIID_TitlePropertyUI = 111,					//称号属性
		UIID_EmperorTaskUI = 112,					// 皇帝任务

		UIID_TaoFaLingUI = 113,                     //讨伐令界面
		UIID_SelectTaoFaUI = 114,					// 选择讨伐令目标
		UIID_StealPig_Notify_UI = 115,				//偷猪战通知界面
		UIID_Gather_UI = 116,						//采集
		UIID_PrepareFly_UI = 117,					// 准备飞行
		UIID_GUIDE_PROP_WEAR = 118,					// 穿戴引导界面
		UIID_GUIDE_PROP_COMPOSE = 119,				// 合成引导界面
		UIID_GUIDE_PROP_USE_ITEM = 120,				// 使用道具引导
		UIID_EPIC_BOSS = 121,						//史诗Boss
		UIID_EQUIP_SUITE_TIP = 122,					//装备套装飘窗
		UIID_COUNTRY_OFFICIAL_MAIN_UI = 123,			// 国家官员界面
		UIID_COUNTRY_VIEWRANK_TO_APPOINT = 124,		// 选择官职界面
		UIID_EMPEROR_BOARD = 125,					// 皇帝挂榜
		UIID_EMPEROR_BID = 126,						// 竞标界面
		UIID_EMPEROR_CROWNED = 127,					// 登基仪式
		UIID_EMPEROR_SETYUXI = 128,					// 设置玉玺
		UIID_EMPEROR_BATTLE_STATUS = 129,			// 皇帝争夺状态

		UIID_SocietyMainUI = 130,
		UIID_RealtimeVoice_Stable = 131,			// 实时语音界面
		UIID_OfflineVoice_Stable = 132,				// 离线语音界面
		UIID_RealtimeVoice_Console = 133,			// 实时语音界面(组队界面使用)

		UIID_BeautyMsg = 134,					// 系统美化提示

		UIID_BeautyOperation = 135,				// 美化操作界面
		UIID_ConsignmentTips_UI = 136,		// 寄售元宝规则提示
		UIID_Privilege_UI = 137, // 新服特权界面
		UIID_NumInput = 138,				//号码输入界面
		UIID_TextTips = 139,					//文本提示界面

		UIID_FamilyBuilding_UI = 140,		//帮会建筑界面
		UIID_LevelUpgrade = 141,				// 升级界面
		UIID_UIScreenEffect = 142,			// 画面屏幕效果

		UIID_AssistantAttrWindows = 143,			//守护属性界面


		UIID_NPCHintUI = 144,			// 副本npc界面

		UIID_SysTime = 145,			// 这个UI是系统界面，显示各种时间，具体显示局域时间，服务器时间，刷新服务器时间等
		UIID_MapNameUI = 146,
		UIID_AnswerQuestionsUI = 147,			//答题UI
		UIID_AnswerQuestionsHelpUI = 148,			//答题帮助UI

		UIID_ChangePrizeUI = 149,		//information 兑换物品
		UIID_FamilyTreasuryDetailUI = 150,	//帮会金库界面
		UIID_FamilyTreasuryAssignUI = 151,	//帮会分红界面
		UIID_CountryTreasuryDetailUI = 152,	//国家金库界面
		UIID_FamilyTreasuryDivisionUI = 153,	//族长分红界面
		UIID_CountryTreasuryDivisionUI = 154,	//皇帝分红界面
		UIID_FamilyTreasuryInvestUI = 155,	//帮会投资金库界面
		UIID_CountryTreasuryInvestUI = 156,	//国家投资金库界面
		UIID_ManageCountryTreasuryUI = 157,	//管理国家金库界面
		UIID_CountryChangeTaxUI = 158,	//国策调整税率
		UIID_EmperorChangeTaxUI = 159,	//皇帝提高税率
		UIID_CountryTaxDivisionUI = 160,	//国家分配税收

		UIID_FriendUI = 161,	//好友界面

		UIID_WarGambleUI = 162,	//投注
		UIID_TouKaoListUI = 163,	//投考
		UIID_GamblePanelUI = 164,	//投注

		UIID_QunyingBattleRecordUI = 165,	//元戎对战记录

		UIID_AssistantPopUI = 166,	//守护获得详细界面
		UIID_AssistantLevelUpUI = 167,	//守护等级升级界面

		UIID_ItemGiftUI = 168,	//道具礼物界面
		UIID_FlowerPanelUI = 169,	//献花界面
		UIID_ChooseOneGiftUI = 170,	//多选一礼包
		UIID_GiftContentUI = 171,	//礼包内容

		/// <summary>
		/// 172 is skipped.
		/// </summary>
		UIID_GUIDE_PROP_STONE_INLAID = 173,				// 宝石镶嵌引导界面
		UIID_DestinyTipsUI = 174,                       // 命星tips界面
		UIID_RechargeUI = 175,	//充值
		UIID_RechargeFirstRewardUI = 176,	//首冲
		UIID_BuyExpUI = 177,	//购买经验
		UIID_SetLuckyMoneyUI = 178,	//设置红包
		UIID_ShowLuckyMoneyUI = 179,	//显示红包
		UIID_LittleLuckyMoneyUI = 180,	//红包概览
		UIID_GetLuckyMoneyUI = 181,	//领取红包
		UIID_GetItemTweenUI = 182,	//道具飞入效果界面
		UIID_YingXiongShiHuaUI = 183,	//英雄实话
		UIID_PWorldCommonEnterUI = 184,	//通用副本挑战入口
		UIID_BossChallengeEnterUI = 185,	//boss挑战入口
		UIID_ClimbTowerEnterUI = 186,	//爬塔挑战入口

		UIID_StatuaryWishUI = 187,	//雕像许愿界面
		/// <summary>
		/// Spelled with a capital T in STatuary. Enum.Parse matches names case-sensitively by
		/// default, so lookups by name must use this exact spelling.
		/// </summary>
		UIID_STatuaryRespectUI = 188,	//雕像膜拜界面

		UIID_FunctionUnlock = 189,		//功能解锁飘窗
		UIID_ExchangeUI = 190,	//兑换界面

		UIID_SLIDEMESSAGE = 191,            //飘窗
																							//帮会星殿
		UIID_FamilyStarMainUI = 193,
		UIID_FamilyMyEquip = 194,
		UIID_FamilyHelpMem = 195,
		UIID_FamilyBuildingGuideUI = 196,	//帮会建筑
																		//活动预告表现
		UIID_ACTIVITYUI = 197,
		UIID_KILLACTIVITYBOX = 198,
		UIID_ACTIVITYTIP = 199,

		UIID_SetupSkillUI = 200,	//技能安装界面

		UIID_TransIcon = 201,

		UIID_NewGuideMask = 202,

		UIID_HelpUI = 203,

		UIID_TravelTaskUI = 204,	//跑环任务(周常)

		UIID_AchieveChannel = 205,	//成就途径

		UIID_HEADINTERACTIONUI = 206,	//头像操作界面

		UIID_KillMonsterProgressUI = 207,	//杀怪进度界面

		UIID_FuliPanel = 208,	//福利

		UIID_StoryChaText = 209,	//看图讲故事文本

		UIID_EquipJobDisplay = 210,	//装备升级无兵刃显示界面

		UIID_FakeWarBattleGuide = 211,              //副本战局信息界面
																								//Apollo推出模式提示Popmessage
		UUID_Apollo_TesterUI = 212,	//2015.7.4苹果官方要求点击提示页面，apollo测试

		UIID_LoginRewardUI = 213,	//登录红包

		UIID_RestModProgressUI = 214,	//归来活动倒计时
		UIID_RestModMainUI = 215,	//归来活动主界面
		UIID_RestModMessageBox = 216,	//归来活动消息弹窗
		UIID_DeletePlayerMessageBox = 217,	//再次确认删除角色弹窗

		UIID_GuideSnsGroupMessageBox = 218,	//活动系统引导加入社交窗口界面

		UIID_BackFlowMainUI = 219,	//回流系统主界面

		UIID_WarBattleEnteryUI = 220,	//战场入口界面

		UIID_ShareMessage = 221, //分享Tip界面

		UIID_WarShare = 222,	//战报分享界面

		UIID_SkillTree = 223,	//技能树界面

		UIID_QunYingAssistantTipsUI = 224,	//epiccampaign helper tips

		UIID_QunYingLeaveTip = 225,	//epiccampaign leave tips window;

		UIID_Tjbdmsg = 226,	//跳级被弹出

		UIID_QiTianLePanel = 227,	//七天乐活动界面

		UIID_ChooseAssistant = 228,	//选择守护界面

		UIID_ChooseAssistantShow = 229,	//选择守护显示界面

		UIID_FlyBirdGuide = 230,

		UIID_ReName = 231,	//rename

		UIID_ChatHornContentUI = 232,//喇叭内容界面

		UIID_ImportantPopUI = 233,	//重要物品提示界面

		UIID_ImportantItemShowUI = 234,	//重要物品展示界面

		UIID_FamilyBattleMain = 235,	//家族战首界面

		UIID_ChooseBW = 236,	//守日晷与战争日晷选择界面

		/// <summary>
		/// 238 is not assigned. The next number belongs to the UIID_CONTROLBEGIN marker.
		/// </summary>
		UIID_BloodWen = 237,	//挑战弑血战

		/// <summary>
		/// Marker value. The screens numbered strictly between CONTROLBEGIN (239) and CONTROLEND
		/// (245) form one block: 240 to 244.
		/// </summary>
		UIID_CONTROLBEGIN = 239,

		/// <summary>
		/// The two implicit members below count from this number. Setting it to 241 would push them
		/// to 242 and 243, and 243 would then clash with UIID_KINGSIGNUPSAVAGEASSAULTWAR.
		/// </summary>
		UIID_FightInfSavageAssaultWar = 240,	//弑血肆虐战UI

		/// <summary>
		/// No explicit value, so this is 241, one after 240.
		/// </summary>
		UIID_SA_FinishUI_AttackSide,	//弑血肆虐战胜利界面

		/// <summary>
		/// Implicitly 242. The next member's explicit 243 follows straight on, so inserting a
		/// member above would make two members share 243.
		/// </summary>
		UIID_SA_FinishUI_DefendSide,	//弑血肆虐战失败界面



		UIID_KINGSIGNUPSAVAGEASSAULTWAR = 243,   //帝王报名页面

		/// <summary>
		/// This block is full. 245 is the end marker and 246 and 247 are taken right after it, so
		/// the block cannot grow upward without renumbering.
		/// </summary>
		UIID_SAVAGEASSULTCHOOSEZONE = 244,



		/// <summary>
		/// Closing marker of the 239 to 245 block. Keep new members of that block below 245.
		/// </summary>
		UIID_CONTROLEND = 245,

		/// <summary>
		/// 248 and 249 are unused.
		/// </summary>
		UIID_SAVAGE_CLOTHES = 246,	//弑血服装界面

		UIID_SAVAGE_WAITTINGNEXTWARUI = 247,	//等待下一个阶段就绪信息框


		UIID_SA_InvadeCommand = 250,	//军队征驻

		UIID_SA_SavageAssaultWarGuideUI = 251,	//出征页面

		//福利排位赛
		UIID_FamilyPKBeginNotify = 252,	//匹配战开始提示
		UIID_FamilyPKGetSwordNotify = 253,	//取剑战开始提示
		UIID_FamilyPKResultNotify = 254,	//比赛结束，胜利/失败
		/// <summary>
		/// 255 is the last number that fits in a byte. The members from 260 on do not.
		/// </summary>
		UIID_FamilyPKScorePanel = 255,	//积分面板

		/// <summary>
		/// 256 to 259 are unused.
		/// </summary>
		UIID_ZhuBoGift = 260,	//主播礼包

		UIID_QueryTaiChangUI = 261,	//查询太常

		UIID_QiangWangUI = 262,	//qiangWang效果

		UIID_HeFuPanel = 263,   //和服界面


		UIID_EngageUI = 264,	//订婚UI

		UIID_AnchorShare = 265,	//主播分享二维码页面
		UIID_War_Gonglve = 266,		//战争攻略界面
		UIID_LevelPush = 267,		//等级礼包推送界面

		UIID_CutFlagBattlePanelAttack = 268,	//夺的鸡腿界面的进攻UI
		UIID_CutFlagBattlePanelDefense = 269,	//夺的鸡腿界面的防守UI

		UIID_JieYiCreate = 270,		//结义界面
		UIID_JieYiConfirm = 271,//结义确认界面
		UIID_CommonGiftContentUI = 272,//其他礼包内容
		UIID_GuoZhanHongBaoUI = 273,	//国站红包
		UIID_LingHongBao = 274,//领取红包界面
		UIID_FindFollowedNpc = 275,		//寻找npc

		UIID_JieYiModifyNotice = 276,		//结义 改別人的公告
		UIID_JieYiModifyNick = 277,		//结义  改称呼

		/// <summary>
		/// 278 is unused.
		/// </summary>
		UIID_QGameKitUIPanel = 279,		//棋牌

		UIID_EnhanceDetail = 280,		//强化界面(强化的一切都迁移到这了)
		UIID_EnhanceBlock = 281,		//强化检测界面
		UIID_EnhanceConfirm = 282,		//强化确认界面
		UIID_SelectChatRegionUI = 283,	//聊天区频道选择界面
		UIID_LoadingDescription = 284,//加载界面攻略文字
		UIID_FamilyTaiChangeOfficalAppointPanel = 285,//族长任命太常

		UIID_ExceptionShowUI = 286,
		UIID_SGZZCbetUI = 287,
		/// <summary>
		/// The highest number below the lua range. A new C# screen takes a number from 289 up.
		/// </summary>
		UIID_QunyingBattleUI = 288,

		/// <summary>
		/// Start of the lua screen range. Lua entries must fall between 200000 and 400000, and they
		/// need not be listed in numeric order, as 200111 comes before 200034 here.
		/// </summary>
		UIID_LUA_UI_BG = 200000,		// lua 界面 BEGIN
		/// <summary>
		/// The lua numbers exceed 65535, so the enum needs its default int base. A short or ushort
		/// base would not compile.
		/// </summary>
		UIID_LUA_ExpWishUIPanel = 200111,		//许愿界面
		UIID_LUA_FamilyBetElephantUIPanel = 200034,		//竞猜大象
		/// <summary>
		/// The last lua member listed. Lua numbers are picked by hand, so check for repeats before
		/// adding one.
		/// </summary>
		UIID_LUA_FamilyElephantGoldEggPannel = 200047,		//竞猜大象砸金蛋

		/// <summary>
		/// End marker of the lua range. No C# screen number reaches it.
		/// </summary>
		UIID_LUA_UI_END = 400000,		// lua界面 END
	}
}
