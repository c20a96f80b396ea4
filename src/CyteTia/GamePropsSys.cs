#define CALRINOR_LOG_ERROR_ON
#if CALRINOR_LOG_ERROR_ON
#define CALRINOR_LOG_ERROR
#endif
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using net;
using CyteTia.Framework;
using CyteTia.LuaInterface;
using pelnelix;
using bralevan;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    public class GamePropsSys : Singleton<GamePropsSys>, IInitializeable , IGamePropsSys
    {
        #region 成员变量
        //bin文件数据缓存表
        //物品的基本属性缓存表
        Dictionary<uint, ClientGoodsBaseInfo> m_kGoodsBaseInfoTable = new Dictionary<uint, ClientGoodsBaseInfo>();
        Dictionary<uint, ClientEquipBaseInfo> m_kEquipBaseInfoTable = new Dictionary<uint, ClientEquipBaseInfo>();
        Dictionary<int, C_MingJiangSuiteAttrValue> m_dicMingJiangValue = new Dictionary<int, C_MingJiangSuiteAttrValue>();
        List<C_MingJiangLevelSecDefine> m_lstMingJiangLevel = new List<C_MingJiangLevelSecDefine>();
        Dictionary<int, C_MingJiangSuiteDefine> m_dicMingJiangConf = new Dictionary<int, C_MingJiangSuiteDefine>();
        List<EquipDataConf> m_lstEquipDataInfo = new List<EquipDataConf>();
        List<MainSubEquipMap> m_lstMainSubEquipMap = new List<MainSubEquipMap>();

        //虚拟物品信息表
        Dictionary<uint, VirtualItemInfo> m_kVirtualItemInfoTable = new Dictionary<uint, VirtualItemInfo>();

        //ClientCooldownInfo表
        Dictionary<int, ClientCooldownInfo> m_kClientCooldownInfo = new Dictionary<int, ClientCooldownInfo>();

        //宝石
        Dictionary<uint, C_StoneAttr> m_dicStoneAttr = new Dictionary<uint, C_StoneAttr>();
        List<C_StoneTypeStrDef> m_lstStoneTypes = new List<C_StoneTypeStrDef>();
        List<C_BankSlotOpenConf> m_lstBankConf = new List<C_BankSlotOpenConf>(); 

        //玩家属性状态
        Dictionary<EnmResActorAttrType, int> m_kDicKeyWords = new Dictionary<EnmResActorAttrType, int>();
        #endregion

        GamePropsMgr m_kGamePropsMgr;

        List<uint> m_lstEquipBaseID = new List<uint>(); 

        int WarehouseSlotNum = 0;
        List<CSItemDetail> m_lstGiftItem = null;

        List<SelectGiftInfo> m_lstChooseItem = null;
        CSNotifyBreedXueWenAttr m_BloodWenInfo = null;

        CSNotifyMingJiangSuite m_MingjiangInfo = new CSNotifyMingJiangSuite();
        public CSEquipMaxOpTimes m_EquipMaxOpTimes = new CSEquipMaxOpTimes();

        public event System.Action<EnmBagType, int, bool> OnBagSlotLockState;
        public event System.Action<GameProps, EnmBagType, int> OnPropsUse;
        public event System.Action OnRefreshBag;
        public event System.Action<EnmBagType> OnBagShowPageChange;

        FastEvent<System.Action<EnmBagType, int>> m_OnPropsChange = new FastEvent<System.Action<EnmBagType, int>>();
        public FastEvent<System.Action<EnmBagType, int>> OnPropsChange
        {
            get
            {
                return m_OnPropsChange;
            }
        }

        FastEvent<System.Action<GameProps, EnmBagType, int>> m_OnAddPropsToBagLua = new FastEvent<System.Action<GameProps, EnmBagType, int>>();
        public FastEvent<System.Action<GameProps, EnmBagType, int>> OnAddPropsToBagLua
        {
            get
            {
                return m_OnAddPropsToBagLua;
            }
        }


        // 尖兵显示注灵器时，用此事件刷新tips
        public event System.Action<GameProps, EnmBagType, int> OnAddPropsToBag;
        public event System.Action<EnmBagType, int, EnmBagType, int> OnEquipMoveEvent;

        public event System.Action<CSResMoveItemOfBank> OnWarehouseMove;

        public event System.Action<MingJiangSuiteInfo> OnMingjiangSuitEvent;

        FastEvent<OnStoneStatusChange> m_EventOnStoneStatusChange = new FastEvent<OnStoneStatusChange>();
        public FastEvent<OnStoneStatusChange> EventOnStoneStatusChange
        {
            get
            {
                return m_EventOnStoneStatusChange;
            }
        }

        public FastEvent<System.Action<int, IconBox, Bag>> EventOnSelectGoodsForDispart = new FastEvent<System.Action<int, IconBox, Bag>>();

        public GamePropsMgr PropsMgr
        {
            get
            {
                return m_kGamePropsMgr;
            }
        }

        //玩家服务器等级////服务器会下发，需要保存国服管穿时候需要这个
        public uint uiServiceLevel { get; set; }

        /*****************************************************IInitializeable********************************************************/
        //载入一系列表
        #region 资源载入回调
        int m_nNumBinToLoad = -1;
        public void Initialize()
        {
            m_nNumBinToLoad = 11;

            m_kGamePropsMgr = new GamePropsMgr();
            m_kGamePropsMgr.Initialize();

            //载入基本属性配置表回调
            BinFileLoader.LoadBinFileData<pelnelix.GoodsBaseInfo>("BinFile/" + "item/" + "c_goods_baseinfo.bytes", OnGoodBaseBinLoaded);
            BinFileLoader.LoadBinFileData<pelnelix.EquipBaseInfo>("BinFile/" + "item/" + "c_equip_baseinfo.bytes", OnEquipBaseBinLoaded);
            BinFileLoader.LoadBinFileData<pelnelix.C_MingJiangSuiteDefine>("BinFile/" + "item/" + "c_equip_mingjiang_suit_conf.bin", OnMingJiangConfBinLoaded);
            BinFileLoader.LoadBinFileData<pelnelix.C_MingJiangSuiteAttrValue>("BinFile/" + "item/" + "c_equip_mingjiang_suit_value.bin", OnMingJiangValueBinLoaded);
            BinFileLoader.LoadBinFileData<pelnelix.C_MingJiangLevelSecDefine>("BinFile/" + "item/" + "c_equip_mingjiang_suit_level.bin", OnMingJiangLevelBinLoaded);
            BinFileLoader.LoadBinFileData<pelnelix.EquipDataConf>("BinFile/" + "item/" + "c_equip_data_conf.bin", OnEquipDataBinLoaded);
            //载入虚拟物品BIN文件
            BinFileLoader.LoadBinFileData<pelnelix.VirtualItemInfo>("BinFile/" + "item/" + "c_virtual_item_info.bytes", OnVirtualItemBinLoaded);
            BinFileLoader.LoadBinFileData<pelnelix.MainSubEquipMap>("BinFile/" + "item/" + "c_main_sub_equip_map.bytes", OnMainSubEquipMapLoaded);
            //载入宝石配置别
            BinFileLoader.LoadBinFileData<pelnelix.C_StoneAttr>("BinFile/" + "item/" + "c_stone_attr_conf.bytes", OnStoneAttrLoaded);
            BinFileLoader.LoadBinFileData<pelnelix.C_StoneTypeStrDef>("BinFile/" + "item/" + "c_stone_type_conf.bytes", OnStoneTypeStrLoaded);

            //仓库
            BinFileLoader.LoadBinFileData<bralevan.C_BankSlotOpenConf>("BinFile/" + "item/" + "c_warehouse_slot_unlock.bin", OnWarehouseBinLoaded);

            NetworkSys netSys = Singleton<NetworkSys>.Instance;
            netSys.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CLIENT_ITEMS, NotifyAllItem);
            netSys.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_USE_ITEM, OnResponseItemUse);
            netSys.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_MOVE_ITEM, OnResponseMoveItem);
            netSys.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_DROP_ITEM, OnResDropItem);
            netSys.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_BAG_SLOT_LOCK_INFO, OnNotifyBagSlotLockInfo);
            netSys.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_UNLOCK_BAG_SLOT, OnResUnlcokBagSlot);
            netSys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_OPEN_BANK_SLOT, OnResUnlockWarehouseSlot);

            netSys.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_BAG_ITEM_CHANGE, OnNotifyBagItemChange);
            netSys.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_COOLDOWN_INFO, OnNotifyCooldownInfo);

            netSys.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_REFRESH_ITEMTIME, OnNotifyRefreshLeftTime);

            netSys.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_MINGJIANG_SUITE, OnNotifyMingjiangSuit);
            netSys.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_BREED_XUEWEN_ATTR, OnNotifyBloodWenInfo);
            //CSNotifyOpenBankSlot 返回仓库已经解锁的格子
            netSys.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_BANK_SLOT_NUM, OnNotifyWarehouseUnlockSlotNum);
            //CSResMoveItemOfBank 移动物品返回
            netSys.RegisterMsgHandler((uint)EnmCmdID.CS_RES_MOVE_ITEM_OF_BANK, OnResWarehouseMove);
            netSys.RegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_EQUIP_MAX_OPTIMES, OnNotifyMaxLeftTime);

            // for warehouse
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.Open_Warehouse, _OnDialogOpenUI);


            netSys.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_GIFT_ITEM, OnNotifyOpenGiftItem);//开宝箱礼包回包（一定 有，2449）
            netSys.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_SELECT_GIFT_INFO, OnResChooseGiftItem);//返回选择物品

            InitPlayerKeyWords();

        } // Initialize

        void InitPlayerKeyWords()
        {
             
            m_kDicKeyWords.Clear();
            REGISTER_ATTR_MAP(26, EnmResActorAttrType.RES_ACTOR_BASE_ATTR_STRENGTH);
            REGISTER_ATTR_MAP(27, EnmResActorAttrType.RES_ACTOR_BASE_ATTR_AGILITY);
            REGISTER_ATTR_MAP(28, EnmResActorAttrType.RES_ACTOR_BASE_ATTR_STAMINA);
            REGISTER_ATTR_MAP(29, EnmResActorAttrType.RES_ACTOR_BASE_ATTR_INTELLECT);
            REGISTER_ATTR_MAP(30, EnmResActorAttrType.RES_ACTOR_BASE_ATTR_SPIRIT);

            REGISTER_ATTR_MAP(33, EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_ATTACK);
            REGISTER_ATTR_MAP(34, EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_ATTACK_MIN);
            REGISTER_ATTR_MAP(35, EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_ATTACK_MAX);
            REGISTER_ATTR_MAP(36, EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_ATTCK);
            REGISTER_ATTR_MAP(37, EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_ATTACK_MIN);
            REGISTER_ATTR_MAP(38, EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_ATTACK_MAX);
            REGISTER_ATTR_MAP(39, EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_DEFENCE);
            REGISTER_ATTR_MAP(40, EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_DEFENCE);
            REGISTER_ATTR_MAP(41, EnmResActorAttrType.RES_ACTOR_ATTR_WIND_ATTACK);
            REGISTER_ATTR_MAP(42, EnmResActorAttrType.RES_ACTOR_ATTR_WIND_DEFENCE);
            REGISTER_ATTR_MAP(43, EnmResActorAttrType.RES_ACTOR_ATTR_FIRE_ATTACK);
            REGISTER_ATTR_MAP(44, EnmResActorAttrType.RES_ACTOR_ATTR_FIRE_DEFENCE);
            REGISTER_ATTR_MAP(45, EnmResActorAttrType.RES_ACTOR_ATTR_WATER_ATTACK);
            REGISTER_ATTR_MAP(46, EnmResActorAttrType.RES_ACTOR_ATTR_WATER_DEFENCE);
            REGISTER_ATTR_MAP(47, EnmResActorAttrType.RES_ACTOR_ATTR_EARTH_ATTACK);
            REGISTER_ATTR_MAP(48, EnmResActorAttrType.RES_ACTOR_ATTR_EARTH_DEFENCE);

        	REGISTER_ATTR_MAP(125, EnmResActorAttrType.RES_ACTOR_ATTR_INT_WUXING_CRIT_RATE);

            REGISTER_ATTR_MAP(49, EnmResActorAttrType.RES_ACTOR_ATTR_BLOW_HIT_RATE);
            REGISTER_ATTR_MAP(50, EnmResActorAttrType.RES_ACTOR_ATTR_CRITICAL_STRIKE_RATE);
            REGISTER_ATTR_MAP(51, EnmResActorAttrType.RES_ACTOR_ATTR_ANTI_BLOW_HIT_DEFENCE_RATE);
            REGISTER_ATTR_MAP(52, EnmResActorAttrType.RES_ACTOR_ATTR_ANTI_CRITICAL_STRIKE_DEFENCE_RETE);
            REGISTER_ATTR_MAP(53, EnmResActorAttrType.RES_ACTOR_ATTR_REFLECT_RATE);
            REGISTER_ATTR_MAP(126, EnmResActorAttrType.RES_ACTOR_ATTR_INT_REFLECT_POINT);
            REGISTER_ATTR_MAP(54, EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_HURT_INCREASE_RATE);
            REGISTER_ATTR_MAP(55, EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_HURT_INCREASE_RATE);
            REGISTER_ATTR_MAP(56, EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_HURT_DECREASE_RATE);
            REGISTER_ATTR_MAP(57, EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_HURT_DECREASE_RATE);

            REGISTER_ATTR_MAP(113, EnmResActorAttrType.RES_ACTOR_ATTR_INT_MELEE_HURT_INCREASE_POINT);
            REGISTER_ATTR_MAP(114, EnmResActorAttrType.RES_ACTOR_ATTR_INT_MAGIC_HURT_INCREASE_POINT);
            REGISTER_ATTR_MAP(115, EnmResActorAttrType.RES_ACTOR_ATTR_INT_MELEE_HURT_DECREASE_POINT);
            REGISTER_ATTR_MAP(116, EnmResActorAttrType.RES_ACTOR_ATTR_INT_MAGIC_HURT_DECREASE_POINT);
            REGISTER_ATTR_MAP(117, EnmResActorAttrType.RES_ACTOR_ATTR_INT_HURT_INCREASE_POINT);
            REGISTER_ATTR_MAP(118, EnmResActorAttrType.RES_ACTOR_ATTR_INT_HURT_DECREASE_POINT);
            REGISTER_ATTR_MAP(119, EnmResActorAttrType.RES_ACTOR_ATTR_INT_HURT_INCREASE_RATE);
            REGISTER_ATTR_MAP(120, EnmResActorAttrType.RES_ACTOR_ATTR_INT_HURT_DECREASE_RATE);
            REGISTER_ATTR_MAP(58, EnmResActorAttrType.RES_ACTOR_ATTR_SUNDER_RATE);
            REGISTER_ATTR_MAP(59, EnmResActorAttrType.RES_ACTOR_ATTR_PARRY_RATE);
            REGISTER_ATTR_MAP(60, EnmResActorAttrType.RES_ACTOR_ATTR_IGNORE_DEFENCE_RATE);
            REGISTER_ATTR_MAP(61, EnmResActorAttrType.RES_ACTOR_ATTR_ABSORB_DAMAGE);
            REGISTER_ATTR_MAP(90, EnmResActorAttrType.RES_ACTOR_ATTR_ABSORB_DAMAGE_PERCENT);
            REGISTER_ATTR_MAP(91, EnmResActorAttrType.RES_ACTOR_ATTR_ABSORB_DAMAGE_TOTAL);
            
            REGISTER_ATTR_MAP(63, EnmResActorAttrType.RES_ACTOR_BASE_ATTR_MAX_HP_PERCENT);
            REGISTER_ATTR_MAP(64, EnmResActorAttrType.RES_ACTOR_BASE_ATTR_MAX_MP_PERCENT);
            REGISTER_ATTR_MAP(65, EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_ATTACK_PERCENT);
            REGISTER_ATTR_MAP(66, EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_ATTCK_PERCENT);
            REGISTER_ATTR_MAP(67, EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_DEFENCE_PERCENT);
            REGISTER_ATTR_MAP(68, EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_DEFENCE_PERCENT);

            
            REGISTER_ATTR_MAP(146, EnmResActorAttrType.RES_ACTOR_ATTR_ATTACK_POINT);
            REGISTER_ATTR_MAP(147, EnmResActorAttrType.RES_ACTOR_ATTR_ATTACK_PERCENT);
            REGISTER_ATTR_MAP(148, EnmResActorAttrType.RES_ACTOR_ATTR_DEFENCE_POINT);
            REGISTER_ATTR_MAP(149, EnmResActorAttrType.RES_ACTOR_ATTR_DEFENCE_PERCENT);

            REGISTER_ATTR_MAP(82, EnmResActorAttrType.RES_ACTOR_ATTR_DODGE_RATE);

            
            REGISTER_ATTR_MAP(901, EnmResActorAttrType.RES_ACTOR_BASE_ATTR_CUR_HP);
            REGISTER_ATTR_MAP(137, EnmResActorAttrType.RES_ACTOR_BASE_ATTR_CUR_HP_PERCENT);

            REGISTER_ATTR_MAP(902, EnmResActorAttrType.RES_ACTOR_BASE_ATTR_MAX_HP);
            REGISTER_ATTR_MAP(904, EnmResActorAttrType.RES_ACTOR_BASE_ATTR_MAX_MP);

            
            REGISTER_ATTR_MAP(92, EnmResActorAttrType.RES_ACTOR_ATTR_SKILL_DISTANCE );
            REGISTER_ATTR_MAP(81, EnmResActorAttrType.RES_ACTOR_ATTR_HIT_RATE);

            
            REGISTER_ATTR_MAP(83, EnmResActorAttrType.RES_ACTOR_ATTR_INT_LONG_ATTACT_IMMUNE_RATE);
            REGISTER_ATTR_MAP(121, EnmResActorAttrType.RES_ACTOR_LONG_ATTACK_IMMUNE_POINT);
            REGISTER_ATTR_MAP(84, EnmResActorAttrType.RES_ACTOR_ATTR_INT_SHORT_ATTACT_IMMUNE_RATE);
            REGISTER_ATTR_MAP(122, EnmResActorAttrType.RES_ACTOR_SHORT_ATTACK_IMMUNE_POINT);
            REGISTER_ATTR_MAP(85, EnmResActorAttrType.RES_ACTOR_ATTR_INT_CRIT_HIT_EXTRA_DAM);
            REGISTER_ATTR_MAP(86, EnmResActorAttrType.RES_ACTOR_ATTR_INT_BLOW_HIT_EXTRA_DAM);
            REGISTER_ATTR_MAP(87, EnmResActorAttrType.RES_ACTOR_ATTR_INT_CRIT_HIT_IMMUNE);
            REGISTER_ATTR_MAP(88, EnmResActorAttrType.RES_ACTOR_ATTR_INT_BLOW_HIT_IMMUNE);

            //速度属性
            REGISTER_ATTR_MAP(102, EnmResActorAttrType.RES_ACTOR_ATTR_SPEED_NORMAL_POINT);
            REGISTER_ATTR_MAP(103, EnmResActorAttrType.RES_ACTOR_ATTR_SPEED_NORMAL_PERCENT);
            REGISTER_ATTR_MAP(104, EnmResActorAttrType.RES_ACTOR_ATTR_SPEED_HORSE_POINT);
            REGISTER_ATTR_MAP(105, EnmResActorAttrType.RES_ACTOR_ATTR_INT_SPEED_HORSE_PERCENT);

            //聚气几率
            REGISTER_ATTR_MAP(107, EnmResActorAttrType.RES_ACTOR_ATTR_INT_FOCUS_HEART_ATTACK_RATE);
            REGISTER_ATTR_MAP(108, EnmResActorAttrType.RES_ACTOR_ATTR_INT_FOCUS_HEART_DEFENCE_RATE);

            //暴击几率
            REGISTER_ATTR_MAP(109, EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_CRIT_RATE);
            REGISTER_ATTR_MAP(110, EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_DEFENCE_CRIT_RATE);

            //重创几率
            REGISTER_ATTR_MAP(111, EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_BLOW_RATE);
            REGISTER_ATTR_MAP(112, EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_DEFENCE_BLOW_RATE);

            //抵抗几率
            REGISTER_ATTR_MAP(129, EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_LACHE_RATE);
            REGISTER_ATTR_MAP(130, EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_JITUI_RATE);
            REGISTER_ATTR_MAP(131, EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_FIXBOY_RATE);
            REGISTER_ATTR_MAP(132, EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_SLOWSPEED_RATE);
            REGISTER_ATTR_MAP(133, EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_VERTIGO_RATE);
            REGISTER_ATTR_MAP(134, EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_ALL_RATE);

            //减伤
            REGISTER_ATTR_MAP(154, EnmResActorAttrType.RES_ACTOR_ATTR_INT_REFLECT_HURT_PRECENT);

           //等级压制
            REGISTER_ATTR_MAP(173, EnmResActorAttrType.RES_ACTOR_ATTR_INT_HIT_LEVEL);
            REGISTER_ATTR_MAP(174, EnmResActorAttrType.RES_ACTOR_ATTR_INT_DODGE_LEVEL);
            REGISTER_ATTR_MAP(175, EnmResActorAttrType.RES_ACTOR_ATTR_INT_BLOW_HIT_LEVEL);
            REGISTER_ATTR_MAP(176, EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_BLOW_HIT_DEFENCE_LEVEL);
            REGISTER_ATTR_MAP(177, EnmResActorAttrType.RES_ACTOR_ATTR_INT_CRITICAL_STRIKE_LEVEL);
            REGISTER_ATTR_MAP(178, EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_CRITICAL_STRIKE_DEFENCE_LEVEL);
            REGISTER_ATTR_MAP(179, EnmResActorAttrType.RES_ACTOR_ATTR_INT_FOCUS_HEART_ATTACK_LEVEL);
            REGISTER_ATTR_MAP(180, EnmResActorAttrType.RES_ACTOR_ATTR_INT_FOCUS_HEART_DEFENCE_LEVEL);
            REGISTER_ATTR_MAP(182, EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_CRIT_LEVEL);
            REGISTER_ATTR_MAP(183, EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_DEFENCE_CRIT_LEVEL);
            REGISTER_ATTR_MAP(184, EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_BLOW_LEVEL);
            REGISTER_ATTR_MAP(185, EnmResActorAttrType.RES_ACTOR_ATTR_INT_EXTRA_DEFENCE_BLOW_LEVEL);
            REGISTER_ATTR_MAP(186, EnmResActorAttrType.RES_ACTOR_ATTR_INT_MELEE_HURT_INCREASE_LEVEL);
            REGISTER_ATTR_MAP(187, EnmResActorAttrType.RES_ACTOR_ATTR_INT_MELEE_HURT_DECREASE_LEVEL);
            REGISTER_ATTR_MAP(188, EnmResActorAttrType.RES_ACTOR_ATTR_INT_MAGIC_HURT_INCREASE_LEVEL);
            REGISTER_ATTR_MAP(189, EnmResActorAttrType.RES_ACTOR_ATTR_INT_MAGIC_HURT_DECREASE_LEVEL);
			REGISTER_ATTR_MAP(190, EnmResActorAttrType.RES_ACTOR_ATTR_INT_WUXING_CRIT_LEVEL);
			REGISTER_ATTR_MAP(191, EnmResActorAttrType.RES_ACTOR_ATTR_INT_ANTI_WUXING_CRIT_RATE);


        }

        void REGISTER_ATTR_MAP(Int32 iServerID, EnmResActorAttrType eConfigID)
        {
            m_kDicKeyWords.Add(eConfigID, iServerID);
        }

        /// <summary>
        /// 客户端写的新状态（新的属性配置）的ID转换为服务器老的ID 
        /// 通过这个函数可以完成将客户端的属性向服务器属性的转换
        /// </summary>
        /// <param name="eConfigID"></param>
        /// <returns></returns>
        public int GetServerAttrIDFromConfAttrID(EnmResActorAttrType eConfigID)
        {
            int ideMagicNumber = -1;
            //如果获取不到客户端属性的话，返回-1，如果返回是负数的话就不显示地图的属性变化图标
            if(m_kDicKeyWords.TryGetValue(eConfigID,out ideMagicNumber))
            {
                return ideMagicNumber;
            }
            return -1;
        }

        void OnGoodBaseBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            m_nNumBinToLoad--;
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
                return;
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                pelnelix.GoodsBaseInfo kGoodsBaseConfigEntry = listLoadedBinData[i] as pelnelix.GoodsBaseInfo;
                if (kGoodsBaseConfigEntry != null)
                {
                    ClientGoodsBaseInfo kClientGoodsBaseInfo = new ClientGoodsBaseInfo();
                    kClientGoodsBaseInfo.FromGoodsBaseInfo(ref kGoodsBaseConfigEntry, binStringTable);
                    m_kGoodsBaseInfoTable.Add(kGoodsBaseConfigEntry.ItemId, kClientGoodsBaseInfo);
                }
            }
        }

        void OnEquipBaseBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            m_nNumBinToLoad--;
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
                return;
            m_lstEquipBaseID.Clear();
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                pelnelix.EquipBaseInfo ket = listLoadedBinData[i] as pelnelix.EquipBaseInfo;
                if (ket != null)
                {
                    ClientEquipBaseInfo kClientEquipBaseInfo = new ClientEquipBaseInfo();
                    kClientEquipBaseInfo.FromEquipBaseInfo(ref ket, binStringTable);
                    m_kEquipBaseInfoTable.Add(ket.EquipId, kClientEquipBaseInfo);
                    m_lstEquipBaseID.Add((uint)ket.EquipId);
                }
            }
        }

        void OnMingJiangConfBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            m_nNumBinToLoad--;
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
                return;
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                pelnelix.C_MingJiangSuiteDefine ket = listLoadedBinData[i] as pelnelix.C_MingJiangSuiteDefine;
                if (ket != null)
                {
                    m_dicMingJiangConf.Add((int)ket.MingJiangID, ket);
                }
            }
        }

        void OnMingJiangValueBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            m_nNumBinToLoad--;
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
                return;
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                pelnelix.C_MingJiangSuiteAttrValue ket = listLoadedBinData[i] as pelnelix.C_MingJiangSuiteAttrValue;
                if (ket != null)
                {
                    m_dicMingJiangValue.Add((int)ket.LevelSec, ket);
                }
            }
        }

        void OnMingJiangLevelBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            m_nNumBinToLoad--;
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
                return;
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                pelnelix.C_MingJiangLevelSecDefine ket = listLoadedBinData[i] as pelnelix.C_MingJiangLevelSecDefine;
                if (ket != null)
                {
                    m_lstMingJiangLevel.Add(ket);
                }
            }
        }

        void OnEquipDataBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            m_nNumBinToLoad--;
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
                return;
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                pelnelix.EquipDataConf ket = listLoadedBinData[i] as pelnelix.EquipDataConf;
                if (ket != null)
                {
                    m_lstEquipDataInfo.Add(ket);
                }
            }
        }

        void OnVirtualItemBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            m_nNumBinToLoad--;
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
                return;
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                pelnelix.VirtualItemInfo ket = listLoadedBinData[i] as pelnelix.VirtualItemInfo;
                if (ket != null)
                {
                    m_kVirtualItemInfoTable.Add(ket.VirtualItemID, ket);
                }
            }
        }
        void OnMainSubEquipMapLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            m_nNumBinToLoad--;
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
                return;
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                pelnelix.MainSubEquipMap ket = listLoadedBinData[i] as pelnelix.MainSubEquipMap;
                if (ket != null)
                {
                    m_lstMainSubEquipMap.Add(ket);
                }
            }
        }
        void OnStoneAttrLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            m_nNumBinToLoad--;
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
                return;
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                pelnelix.C_StoneAttr ket = listLoadedBinData[i] as pelnelix.C_StoneAttr;
                if (ket != null)
                {
                    m_dicStoneAttr.Add(ket.ItemNo, ket);
                }
            }
        }

            void OnWarehouseBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            m_nNumBinToLoad--;
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
                return;
            m_lstBankConf.Clear();
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                C_BankSlotOpenConf ket = listLoadedBinData[i] as C_BankSlotOpenConf;
                if (ket != null)
                {
                    m_lstBankConf.Add(ket);
                }
            }
        }

        void OnStoneTypeStrLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            m_nNumBinToLoad--;
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
                return;
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                pelnelix.C_StoneTypeStrDef ket = listLoadedBinData[i] as pelnelix.C_StoneTypeStrDef;
                if (ket != null)
                {
                    m_lstStoneTypes.Add(ket);
                }
            }
        }
        #endregion

        public void UnInitialize()
        {
            m_kGamePropsMgr.UnInitialize();

            NetworkSys netSys = Singleton<NetworkSys>.Instance;
            netSys.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_CLIENT_ITEMS, NotifyAllItem);
            netSys.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_USE_ITEM, OnResponseItemUse);
            netSys.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_MOVE_ITEM, OnResponseMoveItem);
            netSys.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_DROP_ITEM, OnResDropItem);
            netSys.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_BAG_SLOT_LOCK_INFO, OnNotifyBagSlotLockInfo);
            netSys.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_UNLOCK_BAG_SLOT, OnResUnlcokBagSlot);
            netSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_OPEN_BANK_SLOT, OnResUnlockWarehouseSlot);

            netSys.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_BAG_ITEM_CHANGE, OnNotifyBagItemChange);
            netSys.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_COOLDOWN_INFO, OnNotifyCooldownInfo);

            netSys.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_REFRESH_ITEMTIME, OnNotifyRefreshLeftTime);

            netSys.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_MINGJIANG_SUITE, OnNotifyMingjiangSuit);
            netSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_BREED_XUEWEN_ATTR, OnNotifyBloodWenInfo);
            netSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_BANK_SLOT_NUM, OnNotifyWarehouseUnlockSlotNum);

            netSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_MOVE_ITEM_OF_BANK, OnResWarehouseMove);
            netSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_EQUIP_MAX_OPTIMES, OnNotifyMaxLeftTime);
            // for warehouse
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.Open_Warehouse);

            netSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_NOTIFY_GIFT_ITEM, OnNotifyOpenGiftItem);//开宝箱礼包回包
            netSys.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_SELECT_GIFT_INFO, OnResChooseGiftItem);//返回选择物品

        }//UnInitialize

        public eServiceState GetServiceState()
        {
            if (m_nNumBinToLoad == -1)
                return eServiceState.Shutdown;
            else if (m_nNumBinToLoad == 0 && m_kGamePropsMgr.IsInit)
            {
                return eServiceState.Initialized;
            }
            return eServiceState.Shutdown;
        }//GetServiceState

        /*******************************************************IGamePropsSys***********************************************************/
        //得到道具名称
        /// <summary>
        /// 根据物品的ID 返回物品的名称
        /// </summary>
        /// <param name="uiItemID">物品的ID</param>
        /// <returns>物品的名称</returns>
        public string GetPropsItemNameByItemID(uint uiItemID)
        {
            string strResult = String.Empty;
            var kConfigEntry = GetPropsItemBaseAttrByItemID(uiItemID);
            if (kConfigEntry != null)
                strResult = kConfigEntry.ItemName;
            return strResult;
        }
        /// <summary>
        /// 根据物品的id 返回物品的icon path
        /// </summary>
        /// <param name="uiItemID">ID</param>
        /// <returns>icon path</returns>
        public string GetPropsItemIconRes(uint uiItemID)
        {
            String strRes = String.Empty;
            var kConfigEntry = GetPropsItemBaseAttrByItemID(uiItemID);
            if (kConfigEntry != null)
                strRes = kConfigEntry.ResKey ;
            return strRes;
        }

        /// <summary>
        /// 根据物品的ID 返回物品的基本属性
        /// </summary>
        /// <param name="uiItemID">物品的ID</param>
        /// <returns>物品的属性</returns>
        public ClientGoodsBaseInfo GetPropsItemBaseAttrByItemID(uint uiItemID)
        {
            ClientGoodsBaseInfo outValue = null;
            if (m_kGoodsBaseInfoTable.TryGetValue(uiItemID, out outValue))
            {
                return outValue;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 根据物品的ID 返回物品的基本属性
        /// </summary>
        /// <param name="uiItemID">物品的ID</param>
        /// <returns>物品的属性</returns>
        public ClientEquipBaseInfo GetPropsEquipBaseAttrByItemID(uint uiItemID)
        {
            ClientEquipBaseInfo outValue = null;
            if (m_kEquipBaseInfoTable.TryGetValue(uiItemID, out outValue))
            {
                return outValue;
            }
            else
            {
                return null;
            }
        }

        public pelnelix.EquipDataConf GetPropsEquipData(uint uiItemID, int iColor, int iQuality)
        {
            for (int i = 0; i < m_lstEquipDataInfo.Count; i++)
            {
                pelnelix.EquipDataConf ket = m_lstEquipDataInfo[i];
                if (ket.EquipId == uiItemID && ket.Color == iColor && ket.Prefix == iQuality)
                {
                    return ket;
                }
            }
            return null;
        }

        public byte GetRideClothSkeletonType(uint uiItemID)
        {
            ClientEquipBaseInfo outValue = null;
            if (m_kEquipBaseInfoTable.TryGetValue(uiItemID, out outValue))
            {
                return outValue.SkeletonType;
            }
            else
            {
                return 0;
            }
        }

        public List<CSItemDetail> GetPropsItemGift()
        {   
            return m_lstGiftItem;
        }

        public List<SelectGiftInfo> GetChooseGiftItems()
        {
            return m_lstChooseItem;
        }


        public eCompareResult CompareWithCurRideEquip(GamePropsEquip equip)
        {
            if(equip == null)  return eCompareResult.InvalidEquip;

            if(!equip.IsRideEquip) return eCompareResult.InvalidEquip;

            GamePropsEquip curEquip = GetProps(EnmBagType.BAG_TYPE_RIDE, (int)GetEquipRideSlot(equip)) as GamePropsEquip;

            IActorManager actorMgr = CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;

            SceneActor actor = actorMgr.GetHero();
            if(null == actor )return eCompareResult.Neutral;

            int heroLevel = actor.Attribute.GetIntAttribute((int)EnmResActorAttrType.RES_ACTOR_BASE_ATTR_LEVEL);

            IRideSystem rideSystem = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;

            RideInfo rideInfo = null ;
            if (rideSystem != null)
                rideInfo = rideSystem.GetMajorRideInfo();

            if (rideInfo == null)
            {
                return eCompareResult.InvalidEquip;
            }
            else
            {
                if (heroLevel < equip.PropsUseLevel)
                {
                    //等级对比
                    if( null != curEquip)
                    {
                        if (equip.FightPower >  curEquip.FightPower)
                        {
                            if( (curEquip.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_PHY && equip.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_MAGIC) 
                                || ( curEquip.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_MAGIC && equip.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_PHY) )
                            {
                                return eCompareResult. HighLevelRecommendDiffAttri;
                            }
                            else
                            {
                                return eCompareResult.HighLevelRecommend;
                            }
                        }
                        else if( equip.FightPower < curEquip.FightPower)
                        {
                            if( equip.PropsUseLevel > curEquip.PropsUseLevel )
                                return eCompareResult.HighLevelEquipNotRecommend;
                            else
                                return eCompareResult.HighLevelNotRecommend;
                        }
                        else
                        {
                            return eCompareResult.HighLevelNeutral;
                        }
                    }
                    else
                    {
                        return eCompareResult.HighLevelRecommend;
                    }
                }
                else
                {
                    //战斗力对比
                    if (null != curEquip)
                    {
                        eAttrCompareResult attrCompareResult = CompareEquipsAttrs(equip, curEquip);
                        if (attrCompareResult == eAttrCompareResult.ConfError || attrCompareResult == eAttrCompareResult.NotMatchDIff)
                        {
                            Debug.Error("属性不配对！！ 无法比较！！！ Id0:{0}  ID1:{1}", equip.ItemConfigID, curEquip.ItemConfigID);
                        }

                        if (CalBaseAttrFightPower(equip) > CalBaseAttrFightPower(curEquip))
                        {
                            if ((curEquip.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_PHY && equip.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_MAGIC)
                                || (curEquip.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_MAGIC && equip.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_PHY))
                            {
                                return eCompareResult.RecommendDiffAttri;
                            }
                            else
                            {
                                return eCompareResult.Recommend;
                            }
                        }
                        else if (CalBaseAttrFightPower(equip) < CalBaseAttrFightPower(curEquip))
                        {
                            if( equip.PropsUseLevel >curEquip.PropsUseLevel )
                                return eCompareResult.HighLevelEquipNotRecommend;
                            else
                                return eCompareResult.NotRecommend;
                        }
                        else
                        {
                            return eCompareResult.Neutral;
                        }
                    }
                    else
                    {
                        return eCompareResult.Recommend;
                    }
                }//比较
            }
        }

        public eCompareResult CompareWithCurEquip(GamePropsEquip equip)
        {
            if (equip == null) return eCompareResult.InvalidEquip;
            if (equip.IsRideEquip) return eCompareResult.InvalidEquip;
            GamePropsEquip curEquip = GetProps(EnmBagType.BAG_TYPE_EQUIP, (int)GetEquipBagSlot(equip)) as GamePropsEquip;
            GamePropsEquip curWeapon = GetProps(EnmBagType.BAG_TYPE_EQUIP, (int)EnmEquipBagSlot.WEAPON_GRID) as GamePropsEquip ;
            IActorManager actorMgr = CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;

            SceneActor actor = actorMgr.GetHero();
            if (null == actor) 
                return eCompareResult.Neutral;

            byte iLocalPlayerGender = actor.Attribute.GetByteAttribute((int)EnmResActorAttrType.RES_ACTOR_BASE_ATTR_GENDER);
            int heroLevel = actor.Attribute.GetIntAttribute((int)EnmResActorAttrType.RES_ACTOR_BASE_ATTR_LEVEL);

            if (equip.m_kEquipBaseInfo.Gender != iLocalPlayerGender
                && equip.m_kEquipBaseInfo.Gender != 3 )
                return eCompareResult.DiffGender;
            
            //副武器类型判断
			if ( GetEquipBagSlot(equip) == EnmEquipBagSlot.SUBWEAPON_GRID 
                && curEquip != null 
                && equip.EquipType != curEquip.EquipType )
                return eCompareResult.DiffSubweapon;


            //空的副武器且主武器与当前穿的副手不匹配（穿副手的时候提示）
            if (GetEquipBagSlot(equip) == EnmEquipBagSlot.SUBWEAPON_GRID && curEquip == null)
            {
                GamePropsEquip weapon = GetProps(EnmBagType.BAG_TYPE_EQUIP, (int)EnmEquipBagSlot.WEAPON_GRID) as GamePropsEquip;
                if (weapon != null && !IsMainSubEquipMatch(weapon.EquipType, equip.EquipType) )
                    return eCompareResult.DiffSubweapon;
            }

            
            if (curEquip == null)
            {
                if (equip.PropsUseLevel > heroLevel)
                {
                    if (curWeapon != null)
                    {
                        if ((curWeapon.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_PHY && equip.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_MAGIC)
                            || (curWeapon.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_MAGIC && equip.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_PHY))
                        {
                            return eCompareResult.HighLevelRecommendDiffAttri;
                        }
                    }
                    if (curWeapon != null && GetEquipBagSlot(curWeapon) == GetEquipBagSlot(equip) 
                        && curWeapon.m_kEquipBaseInfo.Job != equip.m_kEquipBaseInfo.Job)
                    {
                        return eCompareResult.HighLevelRecommendDiffMainWeapon;
                    }
                    return eCompareResult.HighLevelRecommend;
                }
                else
                {
                    if (curWeapon != null)
                    {
                        if ((curWeapon.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_PHY && equip.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_MAGIC)
                            || (curWeapon.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_MAGIC && equip.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_PHY))
                        {
                            return eCompareResult.RecommendDiffAttri;
                        }
                    }
                    if (curWeapon != null && GetEquipBagSlot(curWeapon) == GetEquipBagSlot(equip) 
                        && curWeapon.m_kEquipBaseInfo.Job != equip.m_kEquipBaseInfo.Job)
                    {
                        return eCompareResult.RecommendDiffMainWeapon;
                    }
                    return eCompareResult.Recommend;
                }
            }
            else
            {//易道装备：如果无属性或战斗力后面gameProps要提供，判定为推荐
                if (equip.PropsUseLevel > heroLevel )
                {
                    if (equip.m_iFightPower > curEquip.m_iFightPower)
                    {
                        if (curWeapon != null)
                        {
                            if ((curWeapon.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_PHY && equip.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_MAGIC)
                                || (curWeapon.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_MAGIC && equip.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_PHY))
                            {
                                return eCompareResult.HighLevelRecommendDiffAttri;
                            }
                        }
                        if (curWeapon != null && GetEquipBagSlot(curWeapon) == GetEquipBagSlot(equip)
                            && curWeapon.m_kEquipBaseInfo.Job != equip.m_kEquipBaseInfo.Job)
                        {
                            return eCompareResult.HighLevelRecommendDiffMainWeapon;
                        }
                        return eCompareResult.HighLevelRecommend;
                    }
                    else if (equip.m_iFightPower < curEquip.m_iFightPower)
                    {
                        if (equip.PropsUseLevel > curEquip.PropsUseLevel)
                            return eCompareResult.HighLevelEquipNotRecommend;
                        else
                            return eCompareResult.HighLevelNotRecommend;
                    }
                    else
                    {
                        return eCompareResult.HighLevelNeutral;
                    }
                }//等级对比
                else
                {
                    eAttrCompareResult attrCompareResult = CompareEquipsAttrs(equip, curEquip);
                    if (attrCompareResult == eAttrCompareResult.ConfError || attrCompareResult == eAttrCompareResult.NotMatchDIff)
                    {
                        Debug.Error("属性不配对！！ 无法比较！！！ Id0:{0}  ID1:{1}", equip.ItemConfigID, curEquip.ItemConfigID);
                    }

                    if (CalBaseAttrFightPower(equip) > CalBaseAttrFightPower(curEquip))
                    {
                        if (curWeapon != null)
                        {
                            if ((curWeapon.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_PHY && equip.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_MAGIC)
                                || (curWeapon.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_MAGIC && equip.m_kEquipBaseInfo.Attribute == (byte)enEquipAttrType.EQUIP_ATTR_PHY))
                            {
                                return eCompareResult.RecommendDiffAttri;
                            }
                        }
                        if (curWeapon != null && GetEquipBagSlot(curWeapon) == GetEquipBagSlot(equip)
                            && curWeapon.m_kEquipBaseInfo.Job != equip.m_kEquipBaseInfo.Job)
                        {
                            return eCompareResult.RecommendDiffMainWeapon;
                        }
                        return eCompareResult.Recommend;
                    }
                    else if (CalBaseAttrFightPower(equip) < CalBaseAttrFightPower(curEquip))
                    {
                        if (equip.PropsUseLevel > curEquip.PropsUseLevel)
                            return eCompareResult.HighLevelEquipNotRecommend;
                        else
                            return eCompareResult.NotRecommend;
                    }
                    else
                    {
                        return eCompareResult.Neutral;
                    }
                }//比较
            }
        }

        /** 
        * @brief 根据属性id查询该装备的属性值
        * @param id 属性id
        * @param equip 查询的装备
        */
        public int GetEquipAttrById(int id, GamePropsEquip equip)
        {
            int val = 0;
            if (equip != null && equip.m_kEquipBaseAttr != null && equip.m_kEquipBaseAttr.bAttrNum > 0)
            {
                for (int i = 0; i < equip.m_kEquipBaseAttr.bAttrNum; i++)
                {
                    if (equip.m_kEquipBaseAttr.astAttr[i].iAttrId == id)
                    {
                        val = equip.m_kEquipBaseAttr.astAttr[i].iValue;
                    }
                }
            }
            return val;        
        }

        /** 
        * @brief 收到属性id计算装备战斗力
        * @param equip 查询的装备
        */
        int CalBaseAttrFightPower(GamePropsEquip equip = null)
        {
            int val = 0;
            if (equip != null && equip.m_kEquipBaseInfo != null)
            {
                byte Attribute = equip.m_kEquipBaseInfo.Attribute;
                switch (Attribute)
                {
                    case (byte)enEquipAttrType.EQUIP_ATTR_PHY:
                        val = (int)(equip.MinPhysicAttack);
                        break;

                    case (byte)enEquipAttrType.EQUIP_ATTR_MAGIC:
                        val = (int)(equip.MinMagicAttack);
                        break;

                    case (byte)enEquipAttrType.EQUIP_ATTR_PHY_DEFENCE:
                        val = GetEquipAttrById(39, equip) + GetEquipAttrById(40, equip);
                        break;

                    case (byte)enEquipAttrType.EQUIP_ATTR_MAGIC_DEFENCE:
                        val = GetEquipAttrById(39, equip) + GetEquipAttrById(40, equip);
                        break;

                    case (byte)enEquipAttrType.EQUIP_ATTR_PHY_PERCENT:
                        val = (int)((equip.MinPhysicAttack)) + GetEquipAttrById(902, equip);
                        break;

                    case (byte)enEquipAttrType.EQUIP_ATTR_MAGIC_PERCENT:
                        val = (int)((equip.MinMagicAttack)) + GetEquipAttrById(902, equip);
                        break;

                    case (byte)enEquipAttrType.EQUIP_ATTR_PHY_DEFENCE_PERCENT:
                        val = GetEquipAttrById(39, equip) + GetEquipAttrById(902, equip);
                        break;

                    case (byte)enEquipAttrType.EQUIP_ATTR_MAGIC_DEFENCE_PERCENT:
                        val = GetEquipAttrById(40, equip) + GetEquipAttrById(902, equip);
                        break;

                    default:
                        break;
                }
            }
            return val;
        }

        public eAttrCompareResult CompareEquipsAttrs(GamePropsEquip A, GamePropsEquip B)
        {
            eAttrCompareResult result = eAttrCompareResult.Invalid;
            if (A == null || B == null ||
                A.m_kEquipBaseInfo == null || B.m_kEquipBaseInfo == null)
            {
                return result;
            }
            
            byte AttributeA = A.m_kEquipBaseInfo.Attribute;
            byte AttributeB = B.m_kEquipBaseInfo.Attribute;
            if (AttributeA == AttributeB)
            {
                result = eAttrCompareResult.Same;
            }
            else if (Math.Abs(AttributeA - AttributeB) == 1 &&
                Math.Min(AttributeA, AttributeB) % 2 != 0)
            {
                result = eAttrCompareResult.MatchDiff;
            }
            else if (Math.Abs(AttributeA - AttributeB) == 1 &&
                Math.Min(AttributeA, AttributeB) % 2 == 0)
            {
                result = eAttrCompareResult.ConfError;
                Debug.Error("sam: 出现不配对的属性！！ A {0} B {1}", AttributeA, AttributeB);
            }
            else
            {
                result = eAttrCompareResult.NotMatchDIff;
            }
            return result;
        }

        public bool IsMainSubEquipMatch(uint mainEquipType, uint subEquipType)
        {
            if (m_lstMainSubEquipMap == null || m_lstMainSubEquipMap.Count == 0)
            {
                Debug.Error("未配置主副手关系对应表！");
                return false;
            }
            for (int i = 0; i < m_lstMainSubEquipMap.Count; i++)
            {
                if (mainEquipType == m_lstMainSubEquipMap[i].MainEquipType &&
                    subEquipType == m_lstMainSubEquipMap[i].SubEquipType)
                {
                    return true;
                }
            }
            return false;
        }

        public C_StoneAttr GetStoneAttrById(UInt32 itemId)
        {
            C_StoneAttr attr = null;
            if (m_dicStoneAttr.TryGetValue(itemId, out attr))
            {
                return attr;
            }
            else
            {
                if (null == attr)
                {
                    Debug.Error("找不到宝石属性配置！ itemId:{0}", itemId);
                }
                return attr;
            }
        }

        public String GetStoneTypeStrDef(C_StoneAttr attr)
        {
            if (null != attr)
            {
                if (m_lstStoneTypes[0] != null)
                {
                    EnumEquipSide eStoneSide = EquipInlaidUI.GetStoneInlaidSide(attr);
                    if (eStoneSide == EnumEquipSide.eLeft)
                    {
                        if (attr.HoleNo <= m_lstStoneTypes[0].LeftTypeStr.Length && attr.HoleNo > 0)
                            return StringUtility.UTF8BytesToString(ref m_lstStoneTypes[0].LeftTypeStr[attr.HoleNo - 1]);
                    }
                    else if (eStoneSide == EnumEquipSide.eRight)
                    {
                        if (attr.HoleNo <= m_lstStoneTypes[0].RightTypeStr.Length && attr.HoleNo > 0)
                            return StringUtility.UTF8BytesToString(ref m_lstStoneTypes[0].RightTypeStr[attr.HoleNo - 1]);
                    }
                    else
                    {
                        Debug.Error("宝石配置错误!!! {0}", attr.ItemNo);
                    }
                }
            }
            return string.Empty;

        }

        /// <summary>
        /// 返回可镶嵌该孔的宝石 孔Index 0开始
        /// </summary>
        /// <param name="attr"></param>
        /// <returns></returns>
        public List<C_StoneAttr> GetStoneForInlaind(int holeIndex, int Quality=-1)
        {
            List<C_StoneAttr> list = new List<C_StoneAttr>();
            Dictionary<uint, C_StoneAttr>.Enumerator iter = m_dicStoneAttr.GetEnumerator();
            while(iter.MoveNext())
            {
                C_StoneAttr attr = iter.Current.Value;
                if(attr != null)
                {
                    if (attr.HoleNo - 1 == holeIndex)
                    {
                        if (Quality != -1)
                        {
                            if (Quality == attr.ItemQuality) // 找品阶相同的
                            {
                                list.Add(attr);
                            }
                        }
                        else
                            list.Add(attr);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// 根据装备和孔index返回 新手指南到 宝石镶嵌界面 要用IconBox的宝石
        /// </summary>
        /// <param name="holeIndex"></param>
        /// <returns></returns>
        public GameProps GetGuideStoneForEquipInlaid(GamePropsEquip equip,int holeIndex)
        {
            GameProps resultStone = null;

            PackBase bag = GetPack(net.EnmBagType.BAG_TYPE_PROP);
            if (bag != null)
            {
                //香岛街-主线2，武器为刀/剑(20)，第一个孔生命石                                                                              
                //武器为尖弓/刺枪(25)，第二个孔生命石
                //宝石要选品阶相同，等级最高

                List<GameProps> targetList = new List<GameProps>();
                int iTargetQuality = 0;
                #region 寻找符合镶嵌的宝石
                int bagSize = bag.GetPackSize();
                for (int i = 0; i < bagSize; ++i)
                {
                    GameProps prop = bag.GetProps(i);
                    if (prop != null)
                    {
                        if (IsStone(prop))
                        {
                            pelnelix.C_StoneAttr attr = GetStoneAttrById(prop.ItemConfigID);
                            if (attr != null)
                            {
                                if (ActorUtility.GetHeroLevel() < attr.InlaidLevel) continue;
                                if (attr.HoleNo - 1 == holeIndex) 
                                {
                                    IGamePropsSys propsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
                                    if (EquipInlaidUI.CanStoneBeInlaidOnEquip(attr, equip, propsSys))
                                    {
                                        targetList.Add(prop);
                                        if(attr.ItemQuality >= iTargetQuality)
                                        {
                                            iTargetQuality = attr.ItemQuality;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion

                #region 选择宝石
                List<GameProps> bestStoneList = new List<GameProps>();  
                if(iTargetQuality > 0)
                {
                    for (int i = 0; i < targetList.Count; ++i)
                    {
                        pelnelix.C_StoneAttr attr = GetStoneAttrById(targetList[i].ItemConfigID);
                        if(attr != null)
                        {
                            if (attr.ItemQuality == iTargetQuality) // 找品阶相同的
                            {
                                bestStoneList.Add(targetList[i]);
                            }
                        }
                        
                    }
                }
                if(bestStoneList != null )
                {
                    if(bestStoneList.Count == 0)
                    {
                        return resultStone;
                    }
                    else if (bestStoneList.Count == 1)
                    {
                        resultStone = bestStoneList[0];
                        return resultStone;
                    }
                    else if(bestStoneList.Count > 1)
                    {//找主副手，有匹配的
                        EnumEquipSide enumEquipSide = EquipInlaidUI.GetEquipSide(equip);
                        if(enumEquipSide == EnumEquipSide.eLeft)
                        {
                            int iRuneType = -1;// 取符文类型，1刀剑 物攻 2尖弓 法攻
                            switch(ActorUtility.GetHeroJobTypeByWeapon())
                            {
                                case net.EnmActorJobType.ENM_ACTOR_JOB_TYPE_DADAO:
                                case net.EnmActorJobType.ENM_ACTOR_JOB_TYPE_GONGJIAN:
                                case net.EnmActorJobType.ENM_ACTOR_JOB_TYPE_NONE:
                                case net.EnmActorJobType.ENM_ACTOR_JOB_TYPE_YINQIANG:
                                    iRuneType = 1;
                                    break;
                                case net.EnmActorJobType.ENM_ACTOR_JOB_TYPE_SHANZI:
                                case net.EnmActorJobType.ENM_ACTOR_JOB_TYPE_ZHONGJIAN:
                                    iRuneType = 2;
                                    break;
                            }
                            switch (holeIndex)
                            {
                                case 0:
                                    {
                                        if(iRuneType == 1)
                                        {
                                            for(int i = 0; i< bestStoneList.Count ; i++)
                                            {
                                                pelnelix.C_StoneAttr attr = GetStoneAttrById(bestStoneList[i].ItemConfigID);
                                                if (attr != null)
                                                {
                                                    if(attr.AttrID1 == (int)net.EnmPlayerAttr.enm_actor_attr_melee_attack)
                                                    {//物攻石
                                                        resultStone = bestStoneList[i];
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        else if(iRuneType == 2)
                                        {
                                            for (int i = 0; i < bestStoneList.Count; i++)
                                            {
                                                pelnelix.C_StoneAttr attr = GetStoneAttrById(bestStoneList[i].ItemConfigID);
                                                if (attr != null)
                                                {
                                                    if (attr.AttrID1 == (int)net.EnmPlayerAttr.enm_actor_attr_magic_attck)
                                                    {//法攻
                                                        resultStone = bestStoneList[i];
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case 1: 
                                    {
                                        if (iRuneType == 1)
                                        {
                                            for (int i = 0; i < bestStoneList.Count; i++)
                                            {
                                                pelnelix.C_StoneAttr attr = GetStoneAttrById(bestStoneList[i].ItemConfigID);
                                                if (attr != null)
                                                {
                                                    if (attr.AttrID1 == (int)net.EnmPlayerAttr.enm_actor_attr_melee_defence)
                                                    {//物防石
                                                        resultStone = bestStoneList[i];
                                                    }
                                                }
                                            }
                                        }
                                        else if (iRuneType == 2)
                                        {
                                            for (int i = 0; i < bestStoneList.Count; i++)
                                            {
                                                pelnelix.C_StoneAttr attr = GetStoneAttrById(bestStoneList[i].ItemConfigID);
                                                if (attr != null)
                                                {
                                                    if (attr.AttrID1 == (int)net.EnmPlayerAttr.enm_actor_attr_magic_defence)
                                                    {//法防石
                                                        resultStone = bestStoneList[i];
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case 2:// 生命石 防御石随机
                                    {
                                        int iRandem = UnityEngine.Random.Range(0,bestStoneList.Count) ;// Random.min 包含 max 不
                                        resultStone = bestStoneList[iRandem];
                                    }
                                    break;
                                default:
                                    break;
                            }

                        }else if(enumEquipSide == EnumEquipSide.eRight)
                        {
                            int iRandem = UnityEngine.Random.Range(0, bestStoneList.Count);
                            resultStone = bestStoneList[iRandem];
                        }
                    }
                }else
                {
                    return resultStone;
                }
                #endregion
            }

            return resultStone;
        }

        /// <summary>
        /// 返回穿上等级
        /// </summary>
        /// <returns></returns>
        public byte GetStoneLevelById(UInt32 itemId)
        {
            C_StoneAttr attr = GetStoneAttrById(itemId);
            if (null != attr)
            {
                return attr.ItemQuality;
            }
            else
            {
                return 0;
            }

        }

        /// <summary>
        /// 是否宝石
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool IsStone(GameProps item)
        {
            if (item == null || item.PropsType != EnmItemType.ITEM_TYPE_GOODS)
                return false;
            GamePropsItem kProps = item as GamePropsItem;
            if ((kProps.m_kGoodsBaseInfo.SubType > (byte)EnmPropsItemSubType.eItemPropsSubtypeStoneStart   //宝石
                  && kProps.m_kGoodsBaseInfo.SubType <= (byte)EnmPropsItemSubType.eItemPropsSubtypeStoneEnd)
                  || (kProps.m_kGoodsBaseInfo.SubType >= (byte)EnmPropsItemSubType.eItemPropsSubtypeMingjiangNormalStart
                  && kProps.m_kGoodsBaseInfo.SubType <= (byte)EnmPropsItemSubType.eItemPropsSubtypeMingjiangNormalEnd)) //明将注灵器/统御符
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 是否符文
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public bool IsRunne(GameProps item)
        {
            if (item == null || item.PropsType != EnmItemType.ITEM_TYPE_GOODS)
                return false;
            GamePropsItem kProps = item as GamePropsItem;
            if (kProps.m_kGoodsBaseInfo.SubType == (byte)EnmPropsItemSubType.eItemPropsSubtypeRuneStone)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 返回宝石镶嵌等级需求
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public byte GetStoneInlaidLevel(UInt32 itemId)
        {
            C_StoneAttr attr = GetStoneAttrById(itemId);
            if (null != attr)
            {
                return attr.InlaidLevel;
            }
            else
            {
                return 1;
            }
        }
        /// <summary>
        /// 根据CSItemInfo 创建GameProps
        /// </summary>
        /// <param name="kCSItemInfo"></param>
        /// <returns></returns>
        public GameProps BuildGameProps(CSItemInfo kCSItemInfo)
        {
            GameProps kGameProps = null;
            if (kCSItemInfo != null)
            {
                if (kCSItemInfo.chSelectType == 1)
                {
                    kGameProps = new GamePropsItem();
                }
                else if (kCSItemInfo.chSelectType == 2)
                {
                    kGameProps = new GamePropsEquip();
                }

                if (kGameProps != null)
                {
                    kGameProps.BuildGameProps(kCSItemInfo);
                }
            }
            return kGameProps;
        }

        /// <summary>
        /// 使用道具ID创建GameProps
        /// </summary>
        /// <param name="uiPropsID"></param>
        /// <returns></returns>
        public GameProps BuildGameProps(uint uiPropsID)
        {
            ClientGoodsBaseInfo kGoodsInfo = GetPropsItemBaseAttrByItemID(uiPropsID);
            if (kGoodsInfo != null)
            {
                GamePropsItem kGoodsProps = new GamePropsItem();
                kGoodsProps.m_kGoodsBaseInfo = kGoodsInfo;
                kGoodsProps.ItemConfigID = uiPropsID;
                kGoodsProps.Color = kGoodsInfo.Color;
                kGoodsProps.SetBindAttr(kGoodsInfo.BindAttr);
                return kGoodsProps;
            }
            else
            {
                ClientEquipBaseInfo kEquipInfo = GetPropsEquipBaseAttrByItemID(uiPropsID);
                if (kEquipInfo != null)
                {
                    GamePropsEquip kEquipProps = new GamePropsEquip();
                    kEquipProps.ItemConfigID = uiPropsID;
                    kEquipProps.m_kEquipBaseInfo = kEquipInfo;
                    kEquipProps.SetBindAttr(kEquipInfo.BindAttr);
                    return kEquipProps;
                }
            }
            return null;
        }
        /// <summary>
        /// 根据虚拟道具ID创建GameProps
        /// </summary>
        /// <param name="uiVPropsID"></param>
        /// <returns></returns>
        public GameProps BuildGamePropsByVID(uint uiVPropsID)
        {
            GameProps kGameProps = null;
            pelnelix.VirtualItemInfo kVItemInfo = null;
            if (m_kVirtualItemInfoTable.TryGetValue(uiVPropsID, out kVItemInfo))
            {
                ClientGoodsBaseInfo kGoodsInfo;
                ClientEquipBaseInfo kEquipInfo;
                if (m_kGoodsBaseInfoTable.TryGetValue(kVItemInfo.ItemID, out kGoodsInfo))
                {
                    GamePropsItem kGoodsProps = new GamePropsItem();
                    kGoodsProps.m_kGoodsBaseInfo = kGoodsInfo;
                    kGameProps = kGoodsProps;
                }
                else if (m_kEquipBaseInfoTable.TryGetValue(kVItemInfo.ItemID, out kEquipInfo))
                {
                    GamePropsEquip kEquipProps = BuildGameEquip(kVItemInfo.ItemID, kVItemInfo.Color, kVItemInfo.Prefix);
                    kGameProps = kEquipProps;
                }
            }
            return kGameProps;
        }

        /// <summary>
        /// 使用道具ID创建GameEquip（带属性）
        /// </summary>
        /// <param name="uiPropsID"></param>
        /// <returns></returns>
        public GamePropsEquip BuildGameEquip(uint uiPropsID, int iColor, int iQuality)
        {
            List<CSAttrPairInfo> attrList = new List<CSAttrPairInfo>();
            EquipDataConf kEquipData = GetPropsEquipData(uiPropsID, iColor, iQuality);
            if (kEquipData == null)
            {
                
                return null;
            }
            for (int i = 0; i < kEquipData.EquipAttr.Length; i++)
            {
                var eq = kEquipData.EquipAttr[i];
                if (eq.AttrValue > 0)
                {
                    CSAttrPairInfo infoPair = new CSAttrPairInfo();
                    infoPair.iAttrId = GetServerAttrIDFromConfAttrID((EnmResActorAttrType)eq.AttrID);
                    infoPair.iValue = eq.AttrValue;
                    attrList.Add(infoPair);
                }
            }
            
            CSEquipBaseAttr kAttr = new CSEquipBaseAttr();
            kAttr.bAttrNum = (byte)attrList.Count;
            kAttr.astAttr = new CSAttrPairInfo[attrList.Count];
            for (int i = 0; i < attrList.Count; i++) 
            {
                kAttr.astAttr[i] = attrList[i];
            }
            CSItemInfo stItemInfo = new CSItemInfo();
            stItemInfo.chSelectType = 2;
            stItemInfo.dwItemNo = uiPropsID;
            stItemInfo.bColor = (byte)iColor;
            stItemInfo.bQuality = (byte)iQuality;
            stItemInfo.stDataDetail = new CSItemDataDetail();
            stItemInfo.stDataDetail.stEquipDataDetail = new CSEquipDetail();
            stItemInfo.stDataDetail.stEquipDataDetail.stBaseAttr = kAttr;
            stItemInfo.stDataDetail.stEquipDataDetail.dwFightPower = -1;//这里本身GameEquip填了，之前写死了0 现在传-1 
            GamePropsEquip gamePropsEquip = BuildGameProps(stItemInfo) as GamePropsEquip;
            if (gamePropsEquip != null && gamePropsEquip.IsBloodWen)
            {
                EquipmentSys equipmentSys = Singleton<EquipmentSys>.Instance;
                if (equipmentSys != null )
                {
                    C_BloodWenItemConf itemConf = Singleton<EquipmentSys>.Instance.GetBloodWenItemByID((int)gamePropsEquip.ItemConfigID);
                    if (null != itemConf)
                    {
                        gamePropsEquip.Color = (byte)itemConf.Color;
                    }
                }
                
            }
            return gamePropsEquip;
        }

        public GameProps BuildGamePropsForMallUI(uint uiPropsID)
        {
            GameProps retunProps = BuildGamePropsByVID(uiPropsID);
            if(retunProps == null)
            {
                retunProps = BuildGameProps(uiPropsID);
                if (retunProps == null)
                {
                    Debug.Error("物品配置为空:" + uiPropsID);
                    return null;
                }
                if (retunProps.PropsType == EnmItemType.ITEM_TYPE_EQUIP)
                {
                    GamePropsEquip kEquipProps = BuildGameEquip(uiPropsID, 1, 1);
                    if (kEquipProps != null)
                        retunProps = kEquipProps;
                    ClientEquipBaseInfo kEquipInfo = GetPropsEquipBaseAttrByItemID(uiPropsID);
                    if (kEquipInfo != null)
                    {
                        retunProps.LeftTimeType = kEquipInfo.LeftTimeType;
                        retunProps.LeftTime = kEquipInfo.LeftTimeValue * 3600;
                    }
                }
            }
            return retunProps;
        }

        /// <summary>
        /// 获取物品
        /// </summary>
        /// <param name="enmBagType"></param>
        /// <param name="iGrid"></param>
        /// <returns></returns>
        public GameProps GetProps(EnmBagType enmBagType, int iGrid)
        {
            return m_kGamePropsMgr.GetProps(enmBagType, iGrid);
        }

        /// <summary>
        /// 根据装备类型得到马装备槽位置
        /// </summary>
        /// <param name="enmBagType"></param>
        /// <param name="iGrid"></param>
        public RideEquipPsition GetEquipRideSlot(GamePropsEquip kGamePropsEquip)
        {
            RideEquipPsition slot =RideEquipPsition.INVAILD_GRID;
            switch (kGamePropsEquip.m_kEquipBaseInfo.WearPos)
            {
                //马鞍
                case  30:
                    slot = RideEquipPsition.Saddle;
                    break;

                    //马镫
                case  31:
                    slot = RideEquipPsition.Stirrup;
                    break;

                    //马蹄
                case  32:
                    slot = RideEquipPsition.Hoof;
                    break;

                    //马鞭
                case  33:
                    slot = RideEquipPsition.Whip;
                    break;

                    //缰绳
                case  34:
                    slot = RideEquipPsition.Reins;
                    break;

                    //马时装
                case 35:
                    slot = RideEquipPsition.Fashion;
                    break;
                //马强能时装
                case 36:
                    slot = RideEquipPsition.Qiangneng1;
                    break;
                case 37:
                    slot = RideEquipPsition.Qiangneng2;
                    break;
                case 38:
                    slot = RideEquipPsition.Qiangneng3;
                    break;
                case 39:
                    slot = RideEquipPsition.Qiangneng4;
                    break;
                default:
                    slot = RideEquipPsition.INVAILD_GRID;
                    Debug.Error(kGamePropsEquip.m_kEquipBaseInfo.WearPos +  "非法马屁装备位，请策划检查 装备配置表.xls-装备基本信息 装备位置值，只能是30-39");
                    break;
            }
            return slot;
        }
        /// <summary>
        /// 根据客户端孔位号返回服务器用的孔位号
        /// </summary>
        /// <param name="clientSlot"></param>
        /// <returns></returns>
        public EnmEquipBagSlot GetServerSlot(int clientSlot)
        {
            EnmEquipBagSlot slot = EnmEquipBagSlot.INVAILD_GRID;

            switch (clientSlot)
            {
                //武器
                case 1:
                     slot = (EnmEquipBagSlot)(clientSlot-1);
                    break;
                    //副武器
                case 2:
                    slot = (EnmEquipBagSlot)(clientSlot-1);;
                    break;
                    //戒指
                case  3:
                    {
                        GameProps kRing1 = GetProps(EnmBagType.BAG_TYPE_EQUIP, (int)EnmEquipBagSlot.RING_GRID_1);
                        if (kRing1 == null)
                        {
                            slot = EnmEquipBagSlot.RING_GRID_1;
                        }
                        else
                        {
                            GameProps kRing2 = GetProps(EnmBagType.BAG_TYPE_EQUIP, (int)EnmEquipBagSlot.RING_GRID_2);
                            if (kRing2 == null)
                            {
                                slot = EnmEquipBagSlot.RING_GRID_2;
                            }
                            else
                            {
                                int fightPower1 =( kRing1 as GamePropsEquip).FightPower;
                                int fightPower2 =( kRing2 as GamePropsEquip).FightPower;
                                if (fightPower1 <= fightPower2)
                                {//战斗力相等戴入戒指1位置
                                    slot = EnmEquipBagSlot.RING_GRID_1;
                                }
                                else
                                {
                                    slot = EnmEquipBagSlot.RING_GRID_2;
                                }
                            }
                        }                              
                    }
                    break;
                case 4:
                    slot = EnmEquipBagSlot.GLOVES_GRID;
                    break;
                case 5:
                    slot = EnmEquipBagSlot.HELMET_GRID;
                    break;
                case 6:
                    slot = EnmEquipBagSlot.SUBWEAPON_GRID;
                    break;
                case 7:
                    slot = EnmEquipBagSlot.ARMOR_GRID;
                    break;
                case 8:
                    slot = EnmEquipBagSlot.PANTS_GRID;
                    break;
                case 9:
                    slot = EnmEquipBagSlot.SHOE_GRID;
                    break;
                case 10:
                    slot = EnmEquipBagSlot.FASHION_GRID;
                    break;
                case 11:
                    slot = EnmEquipBagSlot.BLOODWOVEN_GRID;
                    break;
                case 12:
                    slot = EnmEquipBagSlot.JADE_GRID;
                    break;
                default:
                    slot = EnmEquipBagSlot.INVAILD_GRID;
                    Debug.Error(clientSlot + "非法装备位，请策划检查 装备配置表.xls-装备基本信息 装备位置值，只能是1-12");
                    break;
            }
            return slot;
        }

        /// <summary>
        /// 根据装备类型得到装备槽位置
        /// </summary>
        /// <param name="enmBagType"></param>
        /// <param name="iGrid"></param>
        public EnmEquipBagSlot GetEquipBagSlot(GamePropsEquip kGamePropsEquip)
        {
            if (kGamePropsEquip == null)
            {
                return EnmEquipBagSlot.INVAILD_GRID;
            }
            if (kGamePropsEquip.m_kEquipBaseInfo == null)
            {
                return EnmEquipBagSlot.INVAILD_GRID;
            }
            EnmEquipBagSlot slot = GetServerSlot(kGamePropsEquip.m_kEquipBaseInfo.WearPos);
            return slot;
        }
        /// <summary>
        /// 获取道具列表
        /// </summary>
        /// <param name="enmBagType"></param>
        /// <returns></returns>
        public PackBase GetPack(EnmBagType enmBagType)
        {
            return m_kGamePropsMgr.GetPack(enmBagType);
        }

        /// <summary>
        /// 获取padk
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="enmBagType"></param>
        /// <returns></returns>
        public T GetPack<T>(EnmBagType enmBagType) where T : PackBase
        {
            PackBase kPackBase = GetPack(enmBagType);
            if (kPackBase == null) return null;
            return kPackBase as T;
        }
        /// <summary>
        /// 根据物品的ID 返回物品的类型
        /// </summary>
        /// <param name="uiItemID">物品的ID</param>
        /// <returns>物品的类型</returns>
        public EnmItemType GetItemTypeFromItemID(uint uiItemID)
        {
            //****************这里将十万作为物品与装备的划分界限******************
            EnmItemType emItemType = EnmItemType.ITEM_TYPE_GOODS;
            uint uiItemFirstTag = uiItemID / 100000;
            if ((uint)1 != uiItemFirstTag)
            {
                emItemType = EnmItemType.ITEM_TYPE_EQUIP;
            }
            return emItemType;
        }

        public string GetMingJiangNameByID(int iMingJiangID)
        {
            string strName = string.Empty;
            C_MingJiangSuiteDefine outValue = null;
            if (m_dicMingJiangConf.TryGetValue(iMingJiangID, out outValue)
                && outValue.MingJiangName != null)
            {
                return StringUtility.UTF8BytesToString(ref outValue.MingJiangName);
            }
            return strName;
        }

        public int GetMingJiangSuitNum(int suitID, EnmEquipBagSlot ignoreSlot = EnmEquipBagSlot.INVAILD_GRID, bool hasSelf = false)
        {
            int Num = 0;
            for (int i = 0; i < 10; ++i)
            {
                if (i == (int)ignoreSlot) continue;
                GameProps equip = GetProps(EnmBagType.BAG_TYPE_EQUIP, i);
                if (equip != null)
                {
                    GamePropsEquip gPropsEquip = equip as GamePropsEquip;
                    if (gPropsEquip != null && gPropsEquip.m_kEquipMingJiangAttr != null)
                    {
                        if (gPropsEquip.m_kEquipMingJiangAttr.bMingJiangID == suitID)
                        {
                            ++Num;
                        }
                    }
                }
            }
            if(hasSelf)
            {
                ++Num;
            }

            return Num;
        }

        public string GetMingJiangSuitNumString(int suitID, EnmEquipBagSlot ignoreSlot = EnmEquipBagSlot.INVAILD_GRID, bool hasSelf = false)
        {
            string str = string.Empty;

            int iNum = GetMingJiangSuitNum(suitID, ignoreSlot, hasSelf);
            if (iNum >= 8)
            {
                str = iNum + "" + "/" + "10";
            }
            else if(iNum >= 4)
            {
                str = iNum + "" + "/" + "8";
            }
            else
            {
                str = iNum + "" + "/" + "4";
            } 
            
            return str;
        }

        public int[] GetMingJiangSuitKeys(int suitID)
        {
            int[] values = new int[3] {0,0,0};
            C_MingJiangSuiteDefine conf = null;
            if (m_dicMingJiangConf.TryGetValue(suitID, out conf))
            {
                for (var i = 0; i < conf.Attrs.Length; ++i)
                {
                    if (conf.Attrs[i].Value != 0)
                    {
                        values[i / 4] = conf.Attrs[i].ID;
                    }
                }
            }
            return values;
        }

        public int GetMingJiangSuitKey(int suitID, int index)
        {
            int key = 0;
            if (index < GetMingJiangSuitKeys(suitID).Length)
            {
                key = GetMingJiangSuitKeys(suitID)[index];
            }
            return key;
        }

        public int GetMingJiangSuitValue(int suitID, int LevelID, EnmMingJiangSuiteType suitType, int index)
        {
            int Value = 0;
            if (index < GetMingJiangSuitValues(suitID, LevelID, suitType).Length)
            {
                Value = GetMingJiangSuitValues(suitID, LevelID, suitType)[index];
            }
            return Value;
        }

        public int[] GetMingJiangSuitValues(int suitID, int LevelID, EnmMingJiangSuiteType suitType)
        {
            int[] values = new int[3] { 0, 0, 0 };
			C_MingJiangSuiteDefine conf = null;
            C_MingJiangSuiteAttrValue kMJAttr = null;
            if (!m_dicMingJiangValue.TryGetValue(LevelID, out kMJAttr))
            {
                return values;
            }

            switch (suitType)
            {
                case EnmMingJiangSuiteType.MING_JIANG_SUITE_TYPE_8:
                    values[0] = kMJAttr.EightSuiteValue1;
                    values[1] = kMJAttr.EightSuiteValue2;
                    values[2] = kMJAttr.EightSuiteValue3;
                    break;
                case EnmMingJiangSuiteType.MING_JIANG_SUITE_TYPE_10:
                    values[0] = kMJAttr.TenSuiteValue1;
                    values[1] = kMJAttr.TenSuiteValue2;
                    values[2] = kMJAttr.TenSuiteValue3;
                    break;
                case EnmMingJiangSuiteType.MING_JIANG_SUITE_TYPE_4:
                    values[0] = kMJAttr.FourSuiteValue1;
                    values[1] = kMJAttr.FourSuiteValue2;
                    values[2] = kMJAttr.FourSuiteValue3;
                    break;
                default:
                    break;
            }

            if (m_dicMingJiangConf.TryGetValue(suitID, out conf))
            {
                for (var i = 0; i < conf.Attrs.Length; ++i)
                {
                    if (conf.Attrs[i].Value != 0)
                    {
                        values[i / 4] = (int)(1.0f * values[i / 4] * conf.Attrs[i].Value / 100.0f);
                    }
                }
            }

            return values;
        }

        public CSNotifyMingJiangSuite GetMingjiangInfo()
        {
            return m_MingjiangInfo;
        }

        public MingJiangSuiteInfo GetMingJiangSuitInfoByID(int ID)
        {
            MingJiangSuiteInfo info = new MingJiangSuiteInfo();
            if (m_MingjiangInfo != null)
            {
                for (var i = 0; i < m_MingjiangInfo.bSuiteNum; ++i)
                {
                    if (m_MingjiangInfo.astMingJiangSuite[i].iMingJiangID == ID)
                    {
                        info.bEquipLevel = m_MingjiangInfo.astMingJiangSuite[i].bEquipLevel;
                        info.bEquipNum = m_MingjiangInfo.astMingJiangSuite[i].bEquipNum;
                        info.iMingJiangID = m_MingjiangInfo.astMingJiangSuite[i].iMingJiangID;
                        break;
                    }
                }
            }
            return info;
        }

        public int GetMingJiangLevelSec(int level)
        {
            int sec = 0;
            for (var i = 0; i < m_lstMingJiangLevel.Count; ++i)
            {
                if (level <= m_lstMingJiangLevel[i].MaxLevel && level >= m_lstMingJiangLevel[i].MinLevel)
                {
                    sec = m_lstMingJiangLevel[i].LevelSec;
                    break;
                }
            }
            return sec;
        }

        public VirtualItemInfo GetVirtualItemInfo(uint uiVItemID)
        {
            VirtualItemInfo kVirtualInfo = null;
            m_kVirtualItemInfoTable.TryGetValue(uiVItemID, out kVirtualInfo);
            return kVirtualInfo;
        }
        public float GetCooldownInfoByType(int iCdType)
        {
            float fRemainTimePercent = 0;

            int iCoolDownTimeSlot = 0;
            uint uiStartClientTime = 0;

            if (m_kClientCooldownInfo != null)
            {
                ClientCooldownInfo kClientCooldownInfo = null;
                m_kClientCooldownInfo.TryGetValue(iCdType, out kClientCooldownInfo);
                if (kClientCooldownInfo != null)
                {
                    iCoolDownTimeSlot = kClientCooldownInfo.iLastTime;
                    uiStartClientTime = kClientCooldownInfo.iStartClientTime;
                }
            }

            //根据当前时间被冷却要求来判定相应技能和物品的冷却是否已经到期
            if (iCoolDownTimeSlot != 0 && uiStartClientTime != 0)
            {
                int iPassedTimeMS = (int)(TimeUtility.GetStampTime() - uiStartClientTime);
                float fTimePercent = (float)iPassedTimeMS / (float)iCoolDownTimeSlot;
                fRemainTimePercent = 1.0f - Mathf.Min(1.0f, fTimePercent);
            }
            return fRemainTimePercent;
        }

        public int GetItemNumInPack(uint uiConfigID, byte bindStatus)
        {
            PackBag kBagPack = m_kGamePropsMgr.GetPack(EnmBagType.BAG_TYPE_PROP) as PackBag;
            if (kBagPack == null) return 0;
            return kBagPack.GetPropsNumByConfigID(uiConfigID, bindStatus);
        }

        public int GetItemNum(uint uiConfigId)
        {
            PackBag kBagPack = m_kGamePropsMgr.GetPack(EnmBagType.BAG_TYPE_PROP) as PackBag;
            if (kBagPack == null) return 0;
            return kBagPack.GetPropsNumByPropsID(uiConfigId);
        }
        /// <summary>
        /// 解锁背包栏位
        /// </summary>
        /// <param name="enmBagType"></param>
        /// <param name="iGrid"></param>
        public void OnReqUnlockBagSlot(EnmBagType enmBagType, Int16 iSlot)
        {
            CSPKG kPKG = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_UNLOCK_BAG_SLOT, 0);

            kPKG.stBody.stCSReqUnlockBagSlot.iBag = (Int16)enmBagType;
            kPKG.stBody.stCSReqUnlockBagSlot.iSlot = iSlot;

            //安全带入GameSvr栈空间拷贝数据进行发送
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kPKG, eYlmConnectorType.GameSvr, false, false, 0, 0.0f);
        }

        public void OnReqUnlockWarehouseSlot()
        {
            CSPKG kPKG = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_OPEN_BANK_SLOT, 0);
            //安全带入GameSvr栈空间拷贝数据进行发送
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kPKG, eYlmConnectorType.GameSvr, false, false, 0, 0.0f);
        }

        /// <summary>
        /// 使用物品
        /// </summary>
        /// <param name="enmBagType"></param>
        /// <param name="iGrid"></param>
        public void OnReqUseItem(EnmBagType enmBagType, Int16 iSlot,byte bExtraExist = 0,  UseItemExtraInfo  stExtraInfo = null)
        {
            GameProps kGameProps = m_kGamePropsMgr.GetProps(enmBagType, iSlot);
            if (kGameProps != null)
            {
                CSPKG kPKG = ProtocolUtility.BuildCSMsg((uint)(EnmCmdID.CS_REQ_USE_ITEM), 0);

                kPKG.stBody.stCSReqUseItem.iBagID = (Int16)enmBagType;
                kPKG.stBody.stCSReqUseItem.iSlotID = iSlot;
                //对物品标识字段赋值
                kPKG.stBody.stCSReqUseItem.ullItemGID = kGameProps.PropsID;
                kPKG.stBody.stCSReqUseItem.bExtraExist = bExtraExist;
                if (bExtraExist != 0 && stExtraInfo != null)
                {
                    kPKG.stBody.stCSReqUseItem.stExtraInfo = stExtraInfo;
                }

                //安全带入GameSvr栈空间拷贝数据进行发送
                Singleton<NetworkSys>.Instance.SendCSMsg(ref kPKG, eYlmConnectorType.GameSvr, false, false, 0, 0.0f);
            }

        }

        public void OnReqBatchUseItem(EnmBagType enmBagType, Int16 iSlot, int iUseItem)
        {
            GameProps kGameProps = m_kGamePropsMgr.GetProps(enmBagType, iSlot);
            if (kGameProps != null)
            {
                CSPKG kPKG = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_BATCH_USE_ITEM, 0);

                kPKG.stBody.stCSReqBatchUseItem.dwItemNo = kGameProps.ItemConfigID;
                kPKG.stBody.stCSReqBatchUseItem.bBindStatus = kGameProps.BindStatus;
                kPKG.stBody.stCSReqBatchUseItem.iUseNum = iUseItem;

                //安全带入GameSvr栈空间拷贝数据进行发送
                Singleton<NetworkSys>.Instance.SendCSMsg(ref kPKG, eYlmConnectorType.GameSvr, false, false, 0, 0.0f);
            }

        }

        /// <summary>
        /// 丢弃物品
        /// </summary>
        /// <param name="enmBagType"></param>
        /// <param name="iGrid"></param>
        public void OnReqDropItem(EnmBagType enmBagType, Int16 iSlot)
        {
            GameProps kGameProps = m_kGamePropsMgr.GetProps(enmBagType, iSlot);
            if (kGameProps != null)
            {
                CSPKG kPKG = ProtocolUtility.BuildCSMsg((uint)(EnmCmdID.CS_REQ_DROP_ITEM), 0);

                kPKG.stBody.stCSReqDropItem.iBag = (Int16)enmBagType;
                kPKG.stBody.stCSReqDropItem.iSlot = iSlot;
                //对物品标识字段赋值
                kPKG.stBody.stCSReqDropItem.ullItemGID = kGameProps.PropsID;

                //安全带入GameSvr栈空间拷贝数据进行发送
                Singleton<NetworkSys>.Instance.SendCSMsg(ref kPKG, eYlmConnectorType.GameSvr, false, false, 0, 0.0f);
            }

        }

        /// <summary>
        /// 移动物品
        /// </summary>
        /// <param name="enmSrcBagType"></param>
        /// <param name="iSrcGrid"></param>
        /// <param name="enmDesBagType"></param>
        /// <param name="iDesGrid"></param>
        public void OnReqMoveItem(EnmBagType enmSrcBagType, short iSrcSlot, EnmBagType enmDesBagType, short iDesSlot)
        {
            //装备升星的时候不允许操作道具和装备
            if (CyteTia.Framework.Singleton<UISys>.Instance.GetUI(UIID.UIID_EquipUpgrade) !=null)
                return;

            GameProps kGameProps = m_kGamePropsMgr.GetProps(enmSrcBagType, iSrcSlot);
            if (kGameProps == null)
            {
                return;
            }
            
            CSPKG kPKG = ProtocolUtility.BuildCSMsg((uint)(EnmCmdID.CS_REQ_MOVE_ITEM), 0);

            kPKG.stBody.stCSReqMoveItem.iSrcBag = (Int16)enmSrcBagType;
            kPKG.stBody.stCSReqMoveItem.iSrcSlot = iSrcSlot;
            kPKG.stBody.stCSReqMoveItem.iMoveNum = kGameProps.Count;
            kPKG.stBody.stCSReqMoveItem.iDestBag = (Int16)enmDesBagType;
            kPKG.stBody.stCSReqMoveItem.iDestSlot = iDesSlot;
            

            //安全带入GameSvr栈空间拷贝数据进行发送
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kPKG, eYlmConnectorType.GameSvr, false, false, 0, 0.0f);

        }

        /// <summary>
        /// 仓库物品移动，为warehouse定制，不判断src和dest 背包
        /// </summary>
        /// <param name="enmSrcBagType"></param>
        /// <param name="iSrcSlot"></param>
        /// <param name="enmDesBagType"></param>
        /// <param name="gid"></param>
        public void OnReqMoveWarehouseItem(EnmBagType enmSrcBagType, Int16 iSrcSlot, EnmBagType enmDesBagType, UInt64 gid)
        {
            GameProps kGameProps = m_kGamePropsMgr.GetProps(enmSrcBagType, iSrcSlot);
            if ( kGameProps != null && kGameProps.PropsID == gid)
            {
                Warehouse.ls_gid.Clear(); // 之前选中记录清空
                Warehouse.Choose_itemName = kGameProps.PropsName;
                if (enmSrcBagType == EnmBagType.BAG_TYPE_PROP)
                {
                    Warehouse.Choose_clickType = EnmuIconClickEventType.IconClick_Warehouse_Bag;
                }
                else
                {
                    Warehouse.Choose_clickType = EnmuIconClickEventType.IconClick_Warehouse_House;
                }

                CSPKG kPKG = ProtocolUtility.BuildCSMsg((uint)(EnmCmdID.CS_REQ_MOVE_ITEM_OF_BANK), 0);

                kPKG.stBody.stCSReqMoveItemOfBank.iSrcBag = (Int16)enmSrcBagType;
                kPKG.stBody.stCSReqMoveItemOfBank.iSrcSlot = iSrcSlot;
                kPKG.stBody.stCSReqMoveItemOfBank.iMoveNum = kGameProps.Count;
                kPKG.stBody.stCSReqMoveItemOfBank.iDestBag = (Int16)enmDesBagType;
                kPKG.stBody.stCSReqMoveItemOfBank.ullItemGID = gid;
                //安全带入GameSvr栈空间拷贝数据进行发送
                Singleton<NetworkSys>.Instance.SendCSMsg(ref kPKG, eYlmConnectorType.GameSvr, false, false, 0, 0.0f);
            }//错误的时候的发个没有id信息的移动给服务器解锁锁定
            else
            {
                CSPKG kPKG = ProtocolUtility.BuildCSMsg((uint)(EnmCmdID.CS_REQ_MOVE_ITEM_OF_BANK), 0);

                kPKG.stBody.stCSReqMoveItemOfBank.iSrcBag = (Int16)enmSrcBagType;
                kPKG.stBody.stCSReqMoveItemOfBank.iSrcSlot = iSrcSlot;
                kPKG.stBody.stCSReqMoveItemOfBank.iDestBag = (Int16)enmDesBagType;
                kPKG.stBody.stCSReqMoveItemOfBank.iMoveNum = 1;
                kPKG.stBody.stCSReqMoveItemOfBank.ullItemGID = 0;
                //安全带入GameSvr栈空间拷贝数据进行发送
                Singleton<NetworkSys>.Instance.SendCSMsg(ref kPKG, eYlmConnectorType.GameSvr, false, false, 0, 0.0f);
            }
        }

        public void OnReqSortBag(EnmBagType enmBagType)
        {
            CSPKG kPKG = ProtocolUtility.BuildCSMsg((uint)(EnmCmdID.CS_REQ_SORT_BAG), 0);

            kPKG.stBody.stCSReqSortBag.iBag = (int)enmBagType;

            //安全带入GameSvr栈空间拷贝数据进行发送
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kPKG, eYlmConnectorType.GameSvr, false, false, 0, 0.0f);
        }

        /*******************************************************网络消息回调***********************************************************/

        /// <summary>
        /// 道具通知
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        void NotifyAllItem(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;
            CSNotifyItems kNotifyItems = msg.stBody.stCSNotifyItems;
            if (kNotifyItems == null) return;
            m_kGamePropsMgr.Clear();
            for (int i = 0; i < kNotifyItems.stItemList.iNum; i++)
            {
                CSItemDetail kCSItemDetail = kNotifyItems.stItemList.astItemDetail[i];
                if (kCSItemDetail != null)
                {
                    GameProps kGameProps = BuildGameProps(kCSItemDetail.stBaseAttr);
                    this.m_kGamePropsMgr.AddProps((EnmBagType)kCSItemDetail.wBagType, kCSItemDetail.bGrid, kGameProps);
                }
            }
            if (OnRefreshBag != null)
                OnRefreshBag();
        }
        /// <summary>
        /// 使用物品处理
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        void OnResponseItemUse(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;
            CSResUseItem kResUseItem = msg.stBody.stCSResUseItem;
            if (kResUseItem == null)
                return;
            if (kResUseItem.iResult == (Int32)ENMGameTextID.TEXTID_SUCCEED)
            {
                GameProps kGameProps = BuildGameProps(kResUseItem.stItemDetail.stBaseAttr);
                this.m_kGamePropsMgr.ReplaceProps((EnmBagType)kResUseItem.stItemDetail.wBagType, kResUseItem.stItemDetail.bGrid, kGameProps);
                if (OnPropsChange != null)
                    OnPropsChange.Invoke(new object[] { (EnmBagType)kResUseItem.stItemDetail.wBagType, kResUseItem.stItemDetail.bGrid });
                if (OnPropsUse != null&& kGameProps!=null)
                    OnPropsUse(kGameProps, (EnmBagType)kResUseItem.stItemDetail.wBagType, (int)kResUseItem.stItemDetail.bGrid);
                if (OnRefreshBag != null)
                    OnRefreshBag();
            }
            else
            {
                IGameTextManager kGameTextManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                if (kGameTextManager != null)
                    kGameTextManager.ShowGameText((ENMGameTextID)kResUseItem.iResult);
            }
        }
        /// <summary>
        /// 移动物品处理
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        void OnResponseMoveItem(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;
            CSResMoveItem kResMoveItem = msg.stBody.stCSResMoveItem;
            if (kResMoveItem == null)
                return;
            if (kResMoveItem.iResult == (Int32)ENMGameTextID.TEXTID_SUCCEED)
            {
                EnmBagType enmSrcBagType = (EnmBagType)(int)kResMoveItem.stSrcItemDetail.wBagType;
                int iSrcGrid = (int)kResMoveItem.stSrcItemDetail.bGrid;
                EnmBagType enmDestBagType = (EnmBagType)(int)kResMoveItem.stDestItemDetail.wBagType;
                int iDestGrid = (int)kResMoveItem.stDestItemDetail.bGrid;
                GameProps kSrcGameProps = m_kGamePropsMgr.GetProps(enmSrcBagType, iSrcGrid);
                GameProps kDestGameProps = m_kGamePropsMgr.GetProps(enmDestBagType, iDestGrid);
                if (kSrcGameProps != null)
                    kSrcGameProps.BuildGameProps(kResMoveItem.stDestItemDetail.stBaseAttr);
                if (kDestGameProps != null)
                    kDestGameProps.BuildGameProps(kResMoveItem.stSrcItemDetail.stBaseAttr);
                m_kGamePropsMgr.ReplaceProps(enmSrcBagType, iSrcGrid, kDestGameProps);
                m_kGamePropsMgr.ReplaceProps(enmDestBagType, iDestGrid, kSrcGameProps);
                if (OnPropsChange != null)
                {
                    OnPropsChange.Invoke(new object[] { enmSrcBagType, iSrcGrid });
                    OnPropsChange.Invoke(new object[] { enmDestBagType, iDestGrid });
                }
                if (OnEquipMoveEvent != null)
                    OnEquipMoveEvent(enmSrcBagType, iSrcGrid, enmDestBagType, iDestGrid);
                if (OnRefreshBag != null)
                    OnRefreshBag();
            }
            else
            {
                Singleton<GameTextManager>.Instance.ShowGameText((ENMGameTextID)(Int32)kResMoveItem.iResult);
            }
        }

        void OnResDropItem(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;
            CSResDropItem kResDropItem = msg.stBody.stCSResDropItem;
            if (kResDropItem == null)
                return;
            if (kResDropItem.iResult == (Int32)ENMGameTextID.TEXTID_SUCCEED)
            {
                this.m_kGamePropsMgr.RemoveProps((EnmBagType)kResDropItem.iBag, kResDropItem.iSlot);
                if (OnPropsChange != null)
                    OnPropsChange.Invoke(new object[] { (EnmBagType)kResDropItem.iBag, kResDropItem.iSlot });
                if (OnRefreshBag != null)
                    OnRefreshBag();
            }
        }

        void OnNotifyBagSlotLockInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;
            CSNotifyBagSlotLockInfo kNotifyLockInfo = msg.stBody.stCSNotifyBagSlotLockInfo;
            if (kNotifyLockInfo == null)
                return;
            for (int i = 0; i < kNotifyLockInfo.iLockSlotNum; i++)
            {
                bool bLockState = kNotifyLockInfo.aiLockSlot[i] != 0 ? true : false;
                m_kGamePropsMgr.SetBagSlotLockState((EnmBagType)kNotifyLockInfo.iBag, i, bLockState);
                if (OnBagSlotLockState != null)
                    OnBagSlotLockState((EnmBagType)(int)kNotifyLockInfo.iBag, i, bLockState);
            }
            if (OnBagShowPageChange != null)
                OnBagShowPageChange((EnmBagType)(int)kNotifyLockInfo.iBag);
            if (OnRefreshBag != null)
                OnRefreshBag();
        }

        void OnResUnlcokBagSlot(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg==null)
                return;
            CSResUnlockBagSlot kResUnlockBagSlot = msg.stBody.stCSResUnlockBagSlot;
            if (kResUnlockBagSlot == null)
                return;
            if (kResUnlockBagSlot.iResult == 0)
            {
                this.m_kGamePropsMgr.SetBagSlotLockState((EnmBagType)kResUnlockBagSlot.iBag, kResUnlockBagSlot.iSlot, false);
                if (OnBagSlotLockState != null)
                    OnBagSlotLockState((EnmBagType)kResUnlockBagSlot.iBag, kResUnlockBagSlot.iSlot, false);
                if (OnBagShowPageChange != null)
                    OnBagShowPageChange((EnmBagType)kResUnlockBagSlot.iBag);
                if (OnRefreshBag != null)
                    OnRefreshBag();
            }
        }

        void OnResUnlockWarehouseSlot(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;
            CSResOpenBankSlot kResUnlockBagSlot = msg.stBody.stCSResOpenBankSlot;
            if (kResUnlockBagSlot == null)
                return;
            if (kResUnlockBagSlot.iRetCode == 0)
            {
                //属性服务器下发告诉客户端已经解锁的（重新登录的时候不严谨，如果之后只走OnNotifyWarehouseUnlockSlotNum只下发原来的数量，根据开启协议来查询为准确）
                for (int i = 0; i < kResUnlockBagSlot.iTotalOpenNum; ++i)
                {
                    m_kGamePropsMgr.SetBagSlotLockState((EnmBagType)EnmBagType.BAG_TYPE_BANK, i, false);
                }
                WarehouseSlotNum = kResUnlockBagSlot.iTotalOpenNum;

                if (OnBagSlotLockState != null)
                    OnBagSlotLockState((EnmBagType)EnmBagType.BAG_TYPE_BANK, kResUnlockBagSlot.iTotalOpenNum, false);
                if (OnBagShowPageChange != null)
                {
                    OnBagShowPageChange((EnmBagType)EnmBagType.BAG_TYPE_BANK);
                }      
                if (OnRefreshBag != null)
                    OnRefreshBag();
            }
            else
            {
                Singleton<GameTextManager>.Instance.ShowGameText((ENMGameTextID)kResUnlockBagSlot.iRetCode);
            }
        }


        void OnNotifyBagItemChange(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;
            CSNotifyBagItemChange stNotifyBagItemChange = msg.stBody.stCSNotifyBagItemChange;
            if (stNotifyBagItemChange == null)
                return;

            if (stNotifyBagItemChange.iType == (int)enmBankChangeNotifyType.enmBankChangeNotifyMove)
            {
                Warehouse.ls_gid.Clear();
            }


            int notifyItemIndex = 0;
            while (notifyItemIndex < stNotifyBagItemChange.iNum)
            {
                CSItemDetail kCSItemDetail = stNotifyBagItemChange.astItemDetail[notifyItemIndex];
                if (kCSItemDetail != null)
                {
                    GameProps kGameProps = null;
                    if (kCSItemDetail.stBaseAttr.iCount == 0)
                    {
                        this.m_kGamePropsMgr.RemoveProps((EnmBagType)kCSItemDetail.wBagType, kCSItemDetail.bGrid);
                    }
                    else
                    {
                        bool isAdd = false;
                        int iAddNum = 0;
                        GameProps kTempGameProps = m_kGamePropsMgr.GetProps((EnmBagType)kCSItemDetail.wBagType, (int)kCSItemDetail.bGrid);
                        kGameProps = BuildGameProps(kCSItemDetail.stBaseAttr);
                        if (kTempGameProps == null)
                        {
                            isAdd = true;
                            iAddNum = kGameProps.Count;
                        }
                        else
                        {
                            if (kTempGameProps.ItemConfigID != kGameProps.ItemConfigID)
                            {
                                isAdd = true;
                                iAddNum = kGameProps.Count;
                            }
                            else
                            {
                                iAddNum = kGameProps.Count - kTempGameProps.Count;
                                if (iAddNum > 0)
                                    isAdd = true;
                            }
                        }
                        this.m_kGamePropsMgr.ReplaceProps((EnmBagType)kCSItemDetail.wBagType, kCSItemDetail.bGrid, kGameProps);
                        if (isAdd && iAddNum > 0)        // 加所有物品，去掉装备条件，即装备增加 的 + icon，让他先显示着
                        {
                            kCSItemDetail.stBaseAttr.iCount = iAddNum;
                            GameProps kAddGameProps = BuildGameProps(kCSItemDetail.stBaseAttr);

                            if(kCSItemDetail.wBagType == (int)EnmBagType.BAG_TYPE_PROP)
                            {
                                IUISys kUISystem = GameKernel.Get(EServiceType.UISys) as IUISys;
                                if (kUISystem != null)
                                {
                                    //判断是否加载了useitemui
                                    //没有加载的话动态加载
                                    GameObject kUISkillCollect = kUISystem.GetUI(UIID.UIID_GetItemTweenUI);
                                    if (kUISkillCollect == null)
                                    {
                                        kUISystem.ReqLoadUI(UIID.UIID_GetItemTweenUI, null, null, UILayer.UILayer_Illegal);
                                    }
                                }
                            }

                            if (this.OnAddPropsToBag != null )
                                OnAddPropsToBag(kAddGameProps, (EnmBagType)kCSItemDetail.wBagType, (int)kCSItemDetail.bGrid);

                            //委托ui
                            if (OnAddPropsToBagLua != null)
                                OnAddPropsToBagLua.Invoke(new object[] { kAddGameProps, (EnmBagType)kCSItemDetail.wBagType, kCSItemDetail.bGrid });
                        }

                        if (stNotifyBagItemChange.iType == (int)enmBankChangeNotifyType.enmBankChangeNotifyMove)
                        {
                            Warehouse.ls_gid.Add(kGameProps.PropsID);
                        }
                    }
                    if (OnPropsChange != null)
                        OnPropsChange.Invoke(new object[] { (EnmBagType)kCSItemDetail.wBagType, kCSItemDetail.bGrid }); 
                }
                notifyItemIndex++;
            }
            if (OnRefreshBag != null)
                OnRefreshBag();
        }

        
        void OnNotifyCooldownInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;
            CSNotifyCoolDownInfo kNotifyCoolDownInfo = msg.stBody.stCSNotifyCoolDownInfo;
            if (kNotifyCoolDownInfo != null && kNotifyCoolDownInfo.astCoolDownList != null)
            {
                for (int i = 0; i < kNotifyCoolDownInfo.iNum; i++)
                {
                    int passedMillisecond = kNotifyCoolDownInfo.astCoolDownList[i].iLastTime - kNotifyCoolDownInfo.astCoolDownList[i].iLeftTime;
                    m_kClientCooldownInfo[kNotifyCoolDownInfo.astCoolDownList[i].iType] = new ClientCooldownInfo(kNotifyCoolDownInfo.astCoolDownList[i].iType, (TimeUtility.GetStampTime() - (uint)passedMillisecond), kNotifyCoolDownInfo.astCoolDownList[i].iLastTime);
                }
            }
        }

        void OnNotifyMingjiangSuit(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;
            m_MingjiangInfo = SysUtl.Clone<CSNotifyMingJiangSuite>(ref msg.stBody.stCSNotifyMingJiangSuite, CSNotifyMingJiangSuite.CURRVERSION);
        }

        void OnNotifyWarehouseUnlockSlotNum(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;
            WarehouseSlotNum = msg.stBody.stCSNotifyOpenBankSlot.iTotalOpenNum;

            //已经开启的仓库栏位的锁去掉
            for (int iIndex = 0; iIndex < WarehouseSlotNum; ++iIndex)
            {
                m_kGamePropsMgr.SetBagSlotLockState((EnmBagType)EnmBagType.BAG_TYPE_BANK, iIndex, false);
            }
        }


        void OnResWarehouseMove(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;
            if(OnWarehouseMove != null)
            {
                OnWarehouseMove(msg.stBody.stCSResMoveItemOfBank);
            }
        }

        /// <summary>
        /// 用于仓库的通用的NPC对话
        /// </summary>
        /// <param name="npcActor"></param>
        /// <param name="nEventID1"></param>
        /// <param name="strEventValue1"></param>
        /// <param name="nEventID2"></param>
        /// <param name="strEventValue2"></param>
        /// <param name="nEventID3"></param>
        /// <param name="strEventValue3"></param>
        /// <param name="nEventID4"></param>
        /// <param name="strEventValue4"></param>
        void _OnDialogOpenUI(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            switch (nEventID1)
            {
                case (uint)eTalkEventType.Open_Warehouse:
                    {
                        IActorManager kActorManager = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                        SceneActor hero = kActorManager.GetHero();
                        if (hero != null)
                        {
                            int heroLv = hero.Attribute.GetIntAttribute((int)EnmPlayerAttr.enm_actor_attr_level);

                            if (hero.Attribute.GetByteAttribute((int)EnmPlayerAttr.enm_actor_attr_vip_lev) == 1 || heroLv >= 70)
                            {
                                IUISys kUiSystem = GameKernel.Get(EServiceType.UISys) as IUISys;

                                if (kUiSystem != null)
                                {
                                    // 已经有界面打开则提到最上层显示
                                    Hero UIScript = kUiSystem.GetUI<Hero>(UIID.UIID_Hero);
                                    if (UIScript != null)
                                    {
                                        UIScript.gameObject.SetActive(true);
                                        kUiSystem.SetUILayer(UIID.UIID_Hero, UILayer.UILayer_Dynamic);
                                        UIScript.ToggleBagType(EnmBagTabType.Bag);
                                        if (UIScript.m_bagScript != null)
                                            UIScript.m_bagScript.OnWarehouseBtn();
                                    }
                                    else
                                    {//没有打开则启动
                                        kUiSystem.ReqLoadUI(UIID.UIID_Hero, delegate(object para, GameObject go)
                                        {
                                            if (go == null)
                                            {
                                                return;
                                            }

                                            UIScript = go.GetComponent<Hero>();
                                            if (UIScript != null)
                                            {
                                                UIScript.ToggleBagType(EnmBagTabType.Bag);
                                                if (UIScript.m_bagScript != null)
                                                    UIScript.m_bagScript.OnWarehouseBtn();
                                            }
                                        }, null, UILayer.UILayer_Illegal);
                                    }
                                }
                            }
                            else
                            {
                                //70级以下客户端弹板子
                                string strLimited = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.WAREHOUSE_LIMITED);
                                MessageBoxUI kBoxUI = new MessageBoxUI();
                                kBoxUI.notification = strLimited;
                                kBoxUI.CancelText = "前往充值";
                                kBoxUI.msgboxType = ENMMessageBoxType.OK_CANCEL;

                                kBoxUI.CancelCallBack = OnWareHouseOK;
                                //提示你目前仓库开启条件为等级需达到 70级 成为VIP 立即充值下载即可开启您的仓库功能。
                                Singleton<UISys>.Instance.NotifyMessage(kBoxUI);
                            }
                        }

                        //关闭GameUI
                        NPCDialog dialog = NPCDialog.GetNpcDialog();
                        if (dialog != null)
                            dialog.CloseDlg();
                        break;
                    }
            }
        }


        void OnWareHouseOK(System.Object o)
        {
            UISys kUiSystem = Singleton<UISys>.Instance;
            if (kUiSystem != null)
            {
                kUiSystem.ReqLoadUI(UIID.UIID_RechargeUI, null, null, UILayer.UILayer_Illegal);
            }
        }
         
        public int GetWarehouseSlotNum()
        {
           return WarehouseSlotNum;
        }



        void OnNotifyBloodWenInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;
            m_BloodWenInfo = SysUtl.Clone<CSNotifyBreedXueWenAttr>(ref msg.stBody.stCSNotifyBreedXueWenAttr, CSNotifyBreedXueWenAttr.CURRVERSION);
        }

        public C_BankSlotOpenConf GetWarehouseUnlockCost()
        {
            C_BankSlotOpenConf retConf = null;
            
            for (int i = 0; i < m_lstBankConf.Count; ++i )
            {
                if (m_lstBankConf[i].SlotIdx > WarehouseSlotNum)
                    return m_lstBankConf[i];
            }
            return retConf;
        }

        //获取现在还可以开启的数量
        public int GetWarehouseCanUnlockCellNum()
        {
            int iRetNum = 0;
            for (int i = 0; i < m_lstBankConf.Count; ++i)
            {
                if (m_lstBankConf[i].SlotIdx > WarehouseSlotNum)
                    return m_lstBankConf[i].SlotIdx - WarehouseSlotNum;
            }
            return iRetNum;
        }

        //开始孵化，卡培第一次查询，需要做缺省值
        public CSNotifyBreedXueWenAttr GetBloodWenFosterInfo()
        {
            if (m_BloodWenInfo == null || m_BloodWenInfo.stBreedAttr.bAttrNum == 0)
            {
                return null;
            }
            return m_BloodWenInfo;
        }

        //返回处理量
        public int CanFosterBloodWen()
        {
            int iCharge = 0;
            GameProps BloodWenProps = BloodWen.GetMyBloodWen();
            if (BloodWenProps == null)
                return 0;
            if (BloodWen.IsMyBloodWenMax())
                return 0;
            C_BloodWenFosterConf kConf = Singleton<EquipmentSys>.Instance.GetBloodWenFosterConf();
            if (kConf == null)
                return iCharge;
            int iItemNum = GetItemNum((UInt32)kConf.FosterItemID);
            if (iItemNum >= kConf.FosterNum * 5)
                iCharge = 5;
            else if (iItemNum >= kConf.FosterNum)
                iCharge = 1;
            return iCharge;

        }

        //能否兑换血纹 只有推荐等级血纹才有可能兑换
        public bool CanExchangeBloodWen()
        {
            bool bRet = false;
            GameProps BloodWenProps = BloodWen.GetMyBloodWen();
            int iBloodLevel = 0;
            if (BloodWenProps != null)
                iBloodLevel = BloodWenProps.PropsUseLevel;

            int iRecommendlevel = Singleton<EquipmentSys>.Instance.GetRecommendBloodWenLevel(false);
            if (iRecommendlevel == 0)
                bRet = false;
            else if (iBloodLevel < iRecommendlevel)// 推荐
            {
                bRet = true;
            }
            return bRet;
        }

        public void SetBloodWenFosterInfo(CSNotifyBreedXueWenAttr info)
        {
            m_BloodWenInfo = SysUtl.Clone<CSNotifyBreedXueWenAttr>(ref info, CSNotifyBreedXueWenAttr.CURRVERSION);
        }

        void OnNotifyMaxLeftTime(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;
            if (msg.stBody.stCSEquipMaxOpTimes != null)
            {
                m_EquipMaxOpTimes.iMaxStarTimes = msg.stBody.stCSEquipMaxOpTimes.iMaxStarTimes;
                m_EquipMaxOpTimes.iMaxOpTimes = msg.stBody.stCSEquipMaxOpTimes.iMaxOpTimes;
                m_EquipMaxOpTimes.iMaxComposeTimes = msg.stBody.stCSEquipMaxOpTimes.iMaxComposeTimes;
                m_EquipMaxOpTimes.iMaxUpgradeTimes = msg.stBody.stCSEquipMaxOpTimes.iMaxUpgradeTimes;
                m_EquipMaxOpTimes.iMaxMJRefreshTimes = msg.stBody.stCSEquipMaxOpTimes.iMaxMJRefreshTimes;
            }
            else
            {
                m_EquipMaxOpTimes.iMaxStarTimes = 0;
                m_EquipMaxOpTimes.iMaxOpTimes = 0;
                m_EquipMaxOpTimes.iMaxComposeTimes = 0;
                m_EquipMaxOpTimes.iMaxUpgradeTimes = 0;
                m_EquipMaxOpTimes.iMaxMJRefreshTimes = 0;
            }
        }

        void OnNotifyRefreshLeftTime(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;
            CSNotifyRefreshItemTime kData = msg.stBody.stCSNotifyRefreshItemTime;
            if (kData != null
                && kData.shItemNum > 0
                && kData.astItemList.Length > 0)
            {
                for (int i = 0; i < kData.shItemNum && i < kData.astItemList.Length; i++)
                {
                    ItemValidTimeInfo ItemInfo = kData.astItemList[i];
                    GameProps prop = m_kGamePropsMgr.GetProps((EnmBagType)ItemInfo.stItemPos.iBag, ItemInfo.stItemPos.iSlot);
                    if (prop != null && prop.PropsID == ItemInfo.ullItemGID)
                    {
                        prop.LeftTime = ItemInfo.iValidSec;
                    }
                    else
                    {
                        Debug.Error("/* 通知客户端刷新物品的时效 */ 客户端本地找不到下发的物品" + ItemInfo.stItemPos.iBag.ToString() + " " + ItemInfo.stItemPos.iSlot.ToString() + " " + ItemInfo.iValidSec);
                    }
                }
            }
        }

        //任意通知砸开礼包
        void OnNotifyOpenGiftItem(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;

            CSNotifyGiftItem kData = SysUtl.Clone<CSNotifyGiftItem>(ref msg.stBody.stCSNotifyGiftItem, CSNotifyGiftItem.CURRVERSION);
            GameProps GiftItem = null;
            GamePropsItem item = null;
            if (kData != null)
            {
                IGamePropsSys propsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
                GiftItem = propsSys.BuildGameProps((uint)kData.iItemNo);
                if (GiftItem != null)
                {
                    item = GiftItem as GamePropsItem;
                }
            }
            if (kData != null 
                && kData.bItemNum > 0              
                && GiftItem != null
                && item != null)
            {
                if (m_lstGiftItem == null)
                {
                    m_lstGiftItem = new List<CSItemDetail>();
                }
                m_lstGiftItem.Clear();
                for (int i = 0; i < kData.bItemNum; i++)
                {
                    m_lstGiftItem.Add(kData.astGiftDetail[i]);
                }
                IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                if (null != item && null != uiSys)
                {
                    switch (item.PropsSubType)
                    {
                        //判断不同礼包类型
                        case EnmPropsItemSubType.eItemPropsGiftContent:       //可选择一定数量物品(礼包-可选物品)	
                            uiSys.ReqLoadUI(UIID.UIID_GiftContentUI, new UILoadOKDelegate(OnOpenGiftUILoaded), (uint)kData.iItemNo, UILayer.UILayer_Illegal);
                            break;
                        case EnmPropsItemSubType.eItemPropsGiftItemEffect:    //物品获取时候击中出现一组物品(礼包-物品激发)
                            uiSys.ReqLoadUI(UIID.UIID_ItemGiftUI, new UILoadOKDelegate(OnOpenGiftUILoaded), (uint)kData.iItemNo, UILayer.UILayer_Illegal);
                            break;
                    }                   
                }
            }
            
        }
        //点击礼包弹出界面回包
        void OnResChooseGiftItem(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;

            CSResSelectGiftInfo kData = SysUtl.Clone<CSResSelectGiftInfo>(ref msg.stBody.stCSResSelectGiftInfo, CSResSelectGiftInfo.CURRVERSION);
            if (kData != null)
            {
                if (kData.iResult == (int)ENMGameTextID.TEXTID_SUCCEED)
                {
                    if (kData.bItemNum > 0)
                    {
                        if (m_lstChooseItem == null)
                        {
                            m_lstChooseItem = new List<SelectGiftInfo>();
                        }
                        m_lstChooseItem.Clear();
                        for (int i = 0; i < kData.bItemNum; i++)
                        {
                            m_lstChooseItem.Add(kData.astGiftInfo[i]);
                        }
                        ChooseGiftInfo info = new ChooseGiftInfo();
                        info.iBagType = kData.stGiftPos.iBag;
                        info.iSlot = kData.stGiftPos.iSlot;
                        info.ulGiftId = kData.ullGiftGID;
                        (GameKernel.Get(EServiceType.UISys) as IUISys).ReqLoadUI(UIID.UIID_ChooseOneGiftUI, new UILoadOKDelegate(OnChooseGiftUILoaded), info, UILayer.UILayer_Illegal);
                    }
                }
                else
                {
                    Singleton<GameTextManager>.Instance.ShowGameText((ENMGameTextID)kData.iResult);
                }
            }            
        }
        void OnOpenGiftUILoaded(object para, GameObject go)
        {
            if (go == null || para == null)
            {
                return;
            }
            if(go.GetComponent<GiftContentUI>() != null)
            {
                go.GetComponent<GiftContentUI>().m_iGiftID = (uint)para;
            }
        }
        void OnChooseGiftUILoaded(object para, GameObject go)
        {
            if (go == null || para == null)
            {
                return;
            }
            ChooseOneGiftUI ChooseGiftUI = go.GetComponent<ChooseOneGiftUI>();
            if (ChooseGiftUI != null)
            {
                ChooseGiftInfo info = para as ChooseGiftInfo;
                if (null != info)
                {
                    ChooseGiftUI.ulGiftId = info.ulGiftId;
                    ChooseGiftUI.m_iBagType = info.iBagType;
                    ChooseGiftUI.m_iSlotId = info.iSlot;
                }
            }
        }
        #region 请求装备
        public void ReqWearEquip(short iBagSlot)
        {
            /// equip exist begin
            GamePropsEquip kGamePropsEquip = GetProps(EnmBagType.BAG_TYPE_PROP, iBagSlot) as GamePropsEquip;
            if (kGamePropsEquip == null)
            {
                Debug.Error("Equip in iBagSlot: " + iBagSlot + "is null");
                return;
            }

            if (!kGamePropsEquip.IsRideEquip)
            {
                //判定武器和副武器能匹配
                //CSGrid.CSGrid_Player_WeaponRight 主手
                if (GetEquipBagSlot(kGamePropsEquip) == EnmEquipBagSlot.WEAPON_GRID)
                {
                    GamePropsEquip fushouweapon = GetProps(EnmBagType.BAG_TYPE_EQUIP, (int)EnmEquipBagSlot.SUBWEAPON_GRID) as GamePropsEquip;
                    if (fushouweapon != null)
                    {
                        uint equipType = kGamePropsEquip.EquipType;
                        uint subEquipType = fushouweapon.EquipType;
                        if (!IsMainSubEquipMatch(equipType, subEquipType))
                        {
                            int textId3 = 330025;//主手无法使用副手搭配
                            ((IUISys)GameKernel.Get(EServiceType.UISys)).NotifyMessage(ENMMessageBoxType.OK,
                                          ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText((ENMGameTextID)textId3),
                                          true, null, null, null, null, false, true, 30);
                            return;
                        }
                    }

                }//判定副手武器能匹配
                else if (GetEquipBagSlot(kGamePropsEquip) == EnmEquipBagSlot.SUBWEAPON_GRID)
                {
                    GamePropsEquip mainWeapon = GetProps(EnmBagType.BAG_TYPE_EQUIP, (int)EnmEquipBagSlot.WEAPON_GRID) as GamePropsEquip;
                    if (mainWeapon != null)
                    {
                        uint equipType = mainWeapon.EquipType;
                        uint subEquipType = kGamePropsEquip.EquipType;
                        if (!IsMainSubEquipMatch(equipType, subEquipType))
                        {
                            int textId3 = 330026;//副手无法搭配当前使用主手
                            ((IUISys)GameKernel.Get(EServiceType.UISys)).NotifyMessage(ENMMessageBoxType.OK,
                                          ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText((ENMGameTextID)textId3),
                                          true, null, null, null, null, false, true, 30);
                            return;
                        }
                    }

                }

                //时装是特殊控制的，特殊判断
                //穿戴之前，由于时装和正常装备能重合，所以确定穿戴的是时装后，如果该时装没有激活属性，
                //那么弹出提示窗口，确认后再进行穿戴时装的流程。如果弹出框确认穿戴，那么应该跳过所有其他的
                //对于穿戴的检测，即不管装备是否绑定，和副手是否配对等。
                if (GetEquipBagSlot(kGamePropsEquip) == EnmEquipBagSlot.FASHION_GRID)
                {
                    if (!kGamePropsEquip.IsAlreadyActive)
                    {
                        CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                            (ENMGameTextID)330075, true, OkToUseEquip, iBagSlot);
                        return;
                    }
                }
            }//
            else//判断马时装
            {
                if (GetEquipRideSlot(kGamePropsEquip) == RideEquipPsition.Fashion)
                {
                    if (!kGamePropsEquip.IsAlreadyActive)
                    {
                        CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                            (ENMGameTextID)330075, true, OkToUseEquip, iBagSlot);
                        return;
                    }
                }
            }
            
            //判断易道
            GamePropsEquip equip1 = GetProps(EnmBagType.BAG_TYPE_EQUIP, (int)EnmEquipBagSlot.WEAPON_GRID) as GamePropsEquip;
            if (equip1 != null && kGamePropsEquip != null)
            {
                //武器穿飞翼直接过
                if (equip1.m_kEquipBaseInfo.Attribute != kGamePropsEquip.m_kEquipBaseInfo.Attribute)
                {
                    int iTextId = 0;
                    //当前主武器是飞翼
                    if (equip1.m_kEquipBaseInfo.Attribute == (Int32)enEquipAttrType.EQUIP_ATTR_PHY
                        && kGamePropsEquip.m_kEquipBaseInfo.Attribute == (Int32)enEquipAttrType.EQUIP_ATTR_MAGIC)
                    {
                        iTextId = 330046;
                    }
                    else if (equip1.m_kEquipBaseInfo.Attribute == (Int32)enEquipAttrType.EQUIP_ATTR_MAGIC
                        && kGamePropsEquip.m_kEquipBaseInfo.Attribute == (Int32)enEquipAttrType.EQUIP_ATTR_PHY)
                    {
                        iTextId = 330047;
                    }
                    if (iTextId != 0)
                    {
                        CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                        CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText((ENMGameTextID)iTextId), true
                         , OkToUseEquip, iBagSlot);
                        return;
                    }
                }

            }//

            OkToUseEquip(iBagSlot);
        }


        void OkToUseEquip(System.Object para)
        {
            short iBagSlot = (short)para;
            GamePropsEquip kGamePropsEquip = GetProps(EnmBagType.BAG_TYPE_PROP, iBagSlot) as GamePropsEquip;

            if (kGamePropsEquip != null)
            {
                if (kGamePropsEquip.IsRideEquip)
                {
                    short iEquipSlot = (short)GetEquipRideSlot(kGamePropsEquip);
                    OnReqMoveItem(EnmBagType.BAG_TYPE_PROP, iBagSlot, EnmBagType.BAG_TYPE_RIDE, iEquipSlot);
                }
                else
                {
                    short iEquipSlot = (short)GetEquipBagSlot(kGamePropsEquip);
                    if (iEquipSlot == (short)EnmEquipBagSlot.WEAPON_GRID)
                    {
                        IActorManager pActorMgr = (IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager);
                        if (null != pActorMgr)
                        {
                            ChangeWeaponEvent cmdEvent = new ChangeWeaponEvent();
                            cmdEvent.m_siBagSlot = iBagSlot;
                            cmdEvent.m_iServerSlot = iEquipSlot;
                            pActorMgr.GetHero().DoCmd(cmdEvent);
                        }
                    }
                    else
                    {
                        OnReqMoveItem(EnmBagType.BAG_TYPE_PROP, iBagSlot, EnmBagType.BAG_TYPE_EQUIP, iEquipSlot);
                    }
                }

            }
            else
            {
                Debug.Error("试图穿上无效的装备！");
            }
        }
        #endregion //end of 请求装备

        #region 使用物品
        public bool ItemCanUse(GamePropsItem itemProps)
        {
            if (itemProps == null)
            {
                return false;
            }
            if (!itemProps.CanUseProps)
            {
                return false;
            }
            if (itemProps.IsCoolingdown(itemProps.CooldownType))
            {
                return false;
            }
            PlayerActor kHero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHeroPlayer();
            if (kHero != null)
            {
                int iHeroLevel = kHero.Attribute.GetIntAttribute((int)EnmResActorAttrType.RES_ACTOR_BASE_ATTR_LEVEL);

                if (iHeroLevel < itemProps.m_kGoodsBaseInfo.MinLevel || iHeroLevel > itemProps.m_kGoodsBaseInfo.MaxLevel)
                {
                    return false;
                }
                if (itemProps.m_kGoodsBaseInfo.Job != 0 && itemProps.m_kGoodsBaseInfo.Job != kHero.Attribute.GetIntAttribute((int)net.EnmPlayerAttr.enm_actor_attr_job)) //0表示无限制
                {
                    return false;
                }
            }
            return true;
        }


        public uint GetTenLevelUpItemID(GamePropsEquip itemProps)
        {
            ClientEquipBaseInfo kEquipInfo = GetPropsEquipBaseAttrByItemID(itemProps.ItemConfigID);
            if (kEquipInfo == null)
            {
                return 0;
            }

           int LevelUpResultLevel =  Singleton<EquipmentSys>.Instance.GetEquipLevelUpResultLevel(itemProps);
           for (int i = 0; i < m_lstEquipBaseID.Count; ++i)
           {
               ClientEquipBaseInfo kInfo = GetPropsEquipBaseAttrByItemID(m_lstEquipBaseID[i]);
               if (kInfo != null && kInfo.Level == LevelUpResultLevel && kInfo.Gender == kEquipInfo.Gender && kInfo.Type == kEquipInfo.Type
                    && kInfo.WearPos == kEquipInfo.WearPos && kInfo.Job == kEquipInfo.Job && kInfo.Attribute == kEquipInfo.Attribute
                    && kInfo.BindAttr == kEquipInfo.BindAttr )
                {
                    return kInfo.EquipId;
                }
           }

           return 0;
        }


        public void UseItemByID( uint uiItemID, EnmBagType bagType = EnmBagType.BAG_TYPE_PROP, byte bExtraExist = 0, UseItemExtraInfo stExtraInfo = null)
        {
            PackBag kkPack = GetPack<PackBag>(bagType); 
            if (kkPack != null)
            {
                GameProps item= kkPack.GetPropsByPropsID(uiItemID);                                     
                if (item != null)
                {
                    Int16 uiSlot = ( Int16 )kkPack.GetSlot(item);
                    IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                    if (gamePropsSys != null)
                    {
                        gamePropsSys.OnReqUseItem(EnmBagType.BAG_TYPE_PROP, uiSlot, bExtraExist, stExtraInfo);
                    }
                    
                }    
            }      
        }

        public bool UseItemByFunID(int iFunID,GamePropsItem item, EnmBagType enmBagType, Int16 siBagSlot)
        {
            bool openBagHadle = false;

            CSPKG stReqPKG;
            switch ((SelfChooseEffect)iFunID)
            {
                case SelfChooseEffect.eSlefEffectHelp: //福利等
                    IHelpSys helpSys = (IHelpSys)GameKernel.Get(EServiceType.HelpSys);
                    if (null != helpSys)
                    {
                        helpSys.ShowHelpUI();
                    }
                	break;
                case SelfChooseEffect.eSlefEffectEquipCompose:
                    Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_EquipUpgrade, MJRefEquipUpgradeLoadOK, item.ItemConfigID, UILayer.UILayer_Illegal);
                    break;
                case SelfChooseEffect.eSlefEffectDonateFamilyLow://低级物资
                    IFamilySys kFamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                    if (kFamilySys.IfHasFamily())
                    {
                        DonateFamilyItemUI.OpenDonateUI(DonateFamilyItemUI.enmItemType.LowLevel);
                    }
                    else
                    {
                        Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_NO_FAMILY);
                    }
                    break;
                    
                case SelfChooseEffect.eSlefEffectSendFlower://赠送鲜花
                    if (LuaHelper.isLuaInstalled())
                    {
                        //打开赠送界面
                        string dataName = "_panelUserData" + System.DateTime.UtcNow.Ticks.ToString();//给这个显示菜单的panel数据table加个独特的名字
                        LuaScriptMgr.Instance.lua.NewTable(dataName);
                        LuaInterface.LuaTable _panelDataNum = LuaScriptMgr.Instance.GetLuaTable(dataName);
                        _panelDataNum["_name"] = String.Empty;
                        UInt64 targetId = 0;
                        _panelDataNum["_ruid"] = targetId;
                        LuaHelper.OpenUIPanel(Int32.Parse(LuaScriptMgr.Instance.lua["CyteTia_UUID.UIID_FLOWER_SEND_PANEL"].ToString()), null, null, _panelDataNum);
                    }
                    
                    break;
                case SelfChooseEffect.eSlefEffectDonateFamilyHigh://高级物资
                    IFamilySys kFamilySys1 = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                    if (kFamilySys1.IfHasFamily())
                    {
                        DonateFamilyItemUI.OpenDonateUI(DonateFamilyItemUI.enmItemType.HighLevel);
                    }
                    else
                    {
                        Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_NO_FAMILY);
                    }
                    break;

                case SelfChooseEffect.eSlefEffectSkill://学习技能通用方法
                    int nSkillPos = item.m_kGoodsBaseInfo.FuncParams[0].value[0];
                    Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_SkillUI, delegate(System.Object para, GameObject go)
                    {
                        if (go != null)
                        {
                            SkillUI UIScript = go.GetComponent<SkillUI>();
                            if (UIScript != null)
                            {
                                CyteTia.Framework.GameKernel.StartMonoCoroutine(DelayStartRunne(UIScript, (Int32)para));
                            }

                        }
                    }, nSkillPos - 1, UILayer.UILayer_Illegal);
                    break;

                case SelfChooseEffect.eSlefEffectRename:
                    UIOpenHandler.OpenPropRefineInEquip(null);
                    break;

                case SelfChooseEffect.eSlefEffectLianhuaShiUI:                    
                    break;
                case SelfChooseEffect.eSlefEffectTribeList:
                    FunclistUI_Stable.Instance.OnClickSkill();
                    SkillUI skillScript = SkillUI.GetSkillUI();
                    if (skillScript != null)
                    {
                        skillScript.OnDestinyTabClick(true);
                    }
                    break;

                case SelfChooseEffect.eSlefEffectAutoCombat:
                    {
                        IAISys _AISys = (IAISys)GameKernel.Get(EServiceType.AISys);
                        if (_AISys != null)
                        {
                            if (true == _AISys.IsAutoCombatEnabled())
                            {
                                openBagHadle = false;
                                IGameTextManager GameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                                if (null != GameTextManager)
                                {
                                    GameTextManager.ShowGameText((ENMGameTextID)330263);
                                }
                            }
                            else
                            {
                                openBagHadle = true;
                            }


                        }
                        break;
                    }
                case SelfChooseEffect.eSlefEffectRename_Change_Job:
                    ReNameUI.OpenRename();
                    break;

                case SelfChooseEffect.eSlefEffectWarehouse:
                    {
                        int index = siBagSlot;
                        Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_EquipUpgrade, null, null, UILayer.UILayer_Illegal, UseStarTranferItemLoadOK, index);
                        break;
                    }
                case SelfChooseEffect.eSlefEffecTZhubo:
                    {
                        Singleton<ZBGiftManager>.Instance.OnUseZhuboGift();
                    }break;
                case SelfChooseEffect.eSlefEffectbloodwen:
                    {
                        int Type = item.m_kGoodsBaseInfo.FuncParams[0].value[0];
                        FunclistUI_Stable.Instance.OnClickSkill();
                        SkillUI script = SkillUI.GetSkillUI();
                        if (script != null)
                        {
                            script.m_bloodBtn.GetComponent<UnityEngine.UI.Toggle>().isOn = true;
                            script.OnClickBloodWenBtn();

                            BloodWen m_BloodWenScript = script.m_bloodWenScript;
                            if (m_BloodWenScript != null)
                            {
                                if (Type == 0)//源纹
                                    m_BloodWenScript.m_bBasicTab = true;
                                else if (Type == 1)//凝纹
                                    m_BloodWenScript.m_bBasicTab = false;
                            }
                        }

                    }break;

                case SelfChooseEffect.eSlefEffectClearPoint://重置加点
                    ReqClearPoint();
                    break;

                case SelfChooseEffect.eSlefEffectEquipStar://装备升星
                    Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_EquipUpgrade, UseStarEquipUpgradeLoadOK, null, UILayer.UILayer_Illegal);
                    break;

                case SelfChooseEffect.eSlefEffectSelectGift://选择礼包
                    {
                        if (ActorUtility.GetHeroLevel() >= item.PropsUseLevel)
                        {
                            stReqPKG = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_SELECT_GIFT_INFO, 0);
                            stReqPKG.stBody.stCSReqSelectGiftInfo.stGiftPos.iBag = (int)enmBagType;
                            stReqPKG.stBody.stCSReqSelectGiftInfo.stGiftPos.iSlot = siBagSlot;
                            stReqPKG.stBody.stCSReqSelectGiftInfo.ullGiftGID = item.PropsID;
                            Singleton<NetworkSys>.Instance.SendCSMsg(ref stReqPKG, eYlmConnectorType.GameSvr, false, false, 0, 0.0f);
                        }
                        else
                        {
                            Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_LEVEL_NOT_ENOUGH);
                        }
                    }break;

                case SelfChooseEffect.eSlefEffectChooseAssistant:
                    {
                        IUISys kUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
                        if (kUISys != null)
                        {
                            kUISys.ReqLoadUI(UIID.UIID_ChooseAssistant, null, null, UILayer.UILayer_Illegal);
                        }
                    }break;

                case SelfChooseEffect.eSlefEffectRide://坐骑
                    {
                        IRideSystem kRideSys = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
                        if (kRideSys != null)
                        {
                            if (kRideSys.GetRideCount() == 0)
                            {
                                string strNoRide = ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText((ENMGameTextID)320113);
                                ((IUISys)GameKernel.Get(EServiceType.UISys)).NotifyMessage(ENMMessageBoxType.OK, strNoRide, true, null, null, null, null, false, true, 30);
                                return false;
                            }
                            IGuideSystem kGuideSys = (IGuideSystem)GameKernel.Get(EServiceType.GuideSystem);
                            if (kGuideSys == null)
                            {
                                return false;
                            }
                            FunctionUnlockModule kUnlockModule = kGuideSys.GetFunctionUnlockModule();
                            if (kUnlockModule == null)
                            {
                                return false;
                            }
                            if (!kUnlockModule.IsFunctionTabUnlock(26))
                            {
                                string strLocked = ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText((ENMGameTextID)320114);
                                ((IUISys)GameKernel.Get(EServiceType.UISys)).NotifyMessage(ENMMessageBoxType.OK, strLocked, true, null, null, null, null, false, true, 30);
                                return false;
                            }
                            kRideSys.ShowRideUI(4, -1, null);
                        }
                    }break;

                case SelfChooseEffect.eSlefEffectLearnSpell://已学技能定位
                    {
                        ISkillSys kSkillSys = GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
                        if (kSkillSys != null)
                        {
                            uint uiSpellNo = (uint)item.m_kGoodsBaseInfo.FuncParams[0].value[0];
                            if (kSkillSys.SpellLearned(uiSpellNo))
                            {
                                openBagHadle = false;
                                IUISys kUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
                                if (kUISys != null)
                                {
                                    kUISys.ReqLoadUI(UIID.UIID_SkillUI, new UILoadOKDelegate(OnUISkillPanelLoadOK), uiSpellNo, UILayer.UILayer_Illegal);
                                }
                            }
                            else
                            {
                                openBagHadle = true;
                            }
                        }
                    }break;

                default:
                    openBagHadle = true;
                    break;
            }
            return openBagHadle;
        }

        void OnUISkillPanelLoadOK(System.Object para, GameObject go)
        {
            if (go == null)
            {
                return;
            }
            SkillUI kScript = SkillUI.GetSkillUI();
            if (kScript != null)
            {
                if (para != null)
                {
                    uint uiSpellNo = (uint)para;
                    kScript.SetOpenLocateSpellNo(uiSpellNo);
                }
                kScript.ToggleBagType(EnmSkillTabType.Skill);
            }
        }

        void UseStarTranferItemLoadOK(System.Object para, GameObject go)
        {
            if (go != null)
            {
                EquipUpgrade kScript = go.GetComponent<EquipUpgrade>();
                if (kScript != null)
                {
                    kScript.ChangeTransferTab();
                    CyteTia.Framework.GameKernel.StartMonoCoroutine(DelayClickTanferItem((int)para, kScript));                    
                }
            }
        }

        IEnumerator DelayClickTanferItem(int iIconboxIndex, EquipUpgrade script)
        {
            yield return null;
            IconBox iconScr = script.GetIconBoxInBag(iIconboxIndex);
            if (iconScr != null)
            {
                script.ClickEquipIcon(iconScr);
            }
        }

        void UseStarEquipUpgradeLoadOK(System.Object para, GameObject go)
        {
            if (go != null)
            {
                EquipUpgrade kScript = go.GetComponent<EquipUpgrade>();
                if (kScript != null)
                {
                    kScript.ChangeStarTab();
                }
            }
        }

        void MJRefEquipUpgradeLoadOK(System.Object para, GameObject go)
        {
            if (go != null)
            {
                EquipUpgrade kScript = go.GetComponent<EquipUpgrade>();
                if (kScript != null)
                {
                    uint matId = (uint)para;
                    kScript.ChangeMingJiangTab();
                    if (kScript.m_kEquipMingJiangUI != null)
                    {
                        kScript.m_kEquipMingJiangUI.SetCurSelectedMat(matId);
                    }
                }
            }
        }


       IEnumerator DelayStartRunne(SkillUI skillUI, Int32 index)
        {
            GameObject skillPageObj = null;
            SkillTreeUI skillTreeUI = null;
            yield return null;

            skillUI.ToggleBagType(EnmSkillTabType.Skill);

            
            yield return null;
            //获取SkillTree界面
            skillPageObj = skillUI.m_skillPageObj.transform.GetChild(0).gameObject;
            skillTreeUI = skillPageObj.GetComponent<SkillTreeUI>();

            if (skillTreeUI != null)
            {
                skillTreeUI.runneToggle.isOn = true;
                skillTreeUI.m_runneGroup.AutoSelectRunne(index);
            }


            
        }
        #endregion

        #region 重置加点
        public void ReqClearPoint()
        {            
            IActorManager KActorManager = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (null == KActorManager)
                return;

            SceneActor MainActor = KActorManager.GetHero();
            if (null == MainActor)
                return;

            uint uiItemID = 110064;
            int bHasItemNum = CyteTia.Framework.Singleton<GamePropsSys>.Instance.GetItemNum(uiItemID);
            if (bHasItemNum > 0)
            {
                //显示修改确认框
                CyteTia.Framework.Singleton<GameTextManager>.Instance.SetCustomStringData(1, MainActor.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_ASSIGNED_ATTR).ToString());
                CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, (ENMGameTextID)100027, true
                    , ClickClearCallBack, null);
            }
            else
            {
                IAchieveChannelSys pAchieveChannelSys = GameKernel.Get(EServiceType.AchieveChannelSys) as IAchieveChannelSys;
                if (pAchieveChannelSys == null)
                {
                    return;
                }
                pAchieveChannelSys.ShowAchieveChannel((int)uiItemID, 0);
            }

        }

        void ClickClearCallBack(System.Object para)
        {
            CSPKG stPKG = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_RESET_ADD_ATTR, 0);
            stPKG.stBody.stCSReqResetAddAttr.bReserve = 0;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref stPKG, eYlmConnectorType.GameSvr, false, false, 0, 0.0f);
        }
        #endregion

        //此为被跳转的ui打开后执行的操作
        void RenameLoadOK(System.Object para, GameObject go)
        {
            if (go != null)
            {
                SkillUI kScript = go.GetComponent<SkillUI>();
                if (kScript != null)
                {
                    CyteTia.Framework.GameKernel.StartMonoCoroutine(DelayStartRunne(kScript, (Int32)para));
                }
            }
        }
    } // GamePropsSys

}
