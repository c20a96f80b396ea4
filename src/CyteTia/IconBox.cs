/*
 * Renders one inventory slot in the UI by stacking child objects, one per EnumIconBoxLayer, and
 * routes taps on the slot to the game system chosen by the click type. SetProps stores an item
 * and, guided by a bit mask, turns its data into layers through SetIconImage and SetIconText.
 * Those helpers create or reuse a child through TryGetImageObj or TryGetTextObj, find it by the
 * name from GetLayerName, and order it by the layer's numeric value. ClearLayer hides a layer by
 * pushing it far back on z, or with the destroy flag resets it and hands it to IconBoxManager;
 * Clear does this for layers 1 to 26 and drops the item. Selection is coordinated with sibling
 * boxes gathered in Start, and OnPointerClick uses the stored item, bag type and slot index to
 * open tips, build chat links, unlock cells or move items between bag and warehouse.
 */
#define YLM_LOG_ERROR_ON

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.Serialization;
using CyteTia.Framework;
using pelnelix;

// 游戏内的图标框


namespace CyteTia
{

    /// <summary>
    /// One item slot. Each visual element is a child object on its own layer, taken from the
    /// IconBoxManager pools, named by GetLayerName and ordered by layer value. Taps are routed by
    /// m_eClickEventType.
    /// </summary>
    public class IconBox : MonoBehaviour, IPointerClickHandler
    {
        /// <summary>
        /// Preset masks for SetProps. 12367 is 8192+4096+64+8+4+2+1, so it turns on the quality
        /// prefix, star, effect, bind lock, count, icon and quality frame bits, the same set
        /// SetProps uses when no mask is given.
        /// </summary>
        public static class BoxShowType
        {
            // Layer masks for SetProps; the family cup result shows the default layers.
            public const int BoxStyleFamilyCupResult = 12367;
        }

        #region Private Member

        /// <summary>
        /// Bag the item sits in; it is passed with the slot index to the unlock checks, tips
        /// panels, chat links and warehouse move requests.
        /// </summary>
        private net.EnmBagType m_enmBagType;	    // 包裹类型

        /// <summary>
        /// Position inside that bag; it is narrowed to short wherever it goes into tips parameters
        /// or server requests.
        /// </summary>
        private int m_iSlotIndex;                   // 格子索引

        /// <summary>
        /// Selects the branch taken in OnPointerClick. DisableIconBox sets it to IconClick_None,
        /// which matches no case, so taps do nothing until EnableIconBox puts a type back.
        /// </summary>
        public EnmuIconClickEventType m_eClickEventType;	// 点击事件的类型

        /// <summary>
        /// Controls the buttons on the ride tips: NoBtn hides sell and use, NoSellBtn hides sell,
        /// Default shows use and shows sell unless SellType is 4; other values leave both flags at
        /// their RideTipParam defaults. It is also forwarded to PropsTipsUI.
        /// </summary>
        public EnmuTipsType m_eTipsType;	// Tips按钮显示类型

        /// <summary>
        /// Quality frame sprite names indexed by GameProps.Color. Index 0 is empty and both
        /// SetProps and SetIconQualityColor skip it, so colour 0 draws no frame; colours 1 to 6
        /// pick the six entries, and colours at or above the array length draw none.
        /// </summary>
        private static string[] ms_strPropsColor = 
        {
            string.Empty,
            "ui_frame_white_RGB",
            "ui_frame_blue_RGB",
            "ui_frame_yellow_RGB",
            "ui_frame_green_RGB",
            "ui_frame_purple_RGB",
            "ui_frame_orange_RGB",
        };

        /// <summary>
        /// Item currently shown, or null for an empty slot. Written only by SetProps and Clear;
        /// most click branches return early when it is null, and the tips callbacks and cooldown
        /// refresh read it.
        /// </summary>
        private GameProps m_kProps;						// 图标对应的道具的数据 

        //仓库包裹双击计时
        private short click_warehouse_bag = 0;
        //仓库格子双击计时
        private short click_warehouse_ware = 0;
        #endregion Private Member

        /// <summary>
        /// Raised at the end of SetProps after every enabled layer for a non-null item has been
        /// requested, although the icon sprite may still be loading then.
        /// </summary>
        public UnityEvent OnFillPropEvent;      // 填充道具时的回调

        /// <summary>
        /// Raised by Clear after the layers are removed and the item reference is null, which
        /// covers SetProps(null) and OnDestroy as well.
        /// </summary>
        public UnityEvent OnEmptyPropEvent;     // 清空道具时的回调

        /// <summary>
        /// Image of the Cooldown_Layer, cached when that layer is set so RefreshCooldownTime can
        /// change its radial fill without a lookup; it stays null until bit 256 of SetProps or a
        /// direct SetIconImage call builds that layer.
        /// </summary>
        protected Image m_cdMaskImg;            // 冷却遮罩

        /// <summary>
        /// 背包格子类型
        /// </summary>
        public net.EnmBagType BagType
        {
            set { m_enmBagType = value; }
            get { return m_enmBagType; }
        }
        /// <summary>
        /// 背包格子索引
        /// </summary>
        public int SlotIndex
        {
            get { return m_iSlotIndex; }
            set{	m_iSlotIndex = value;}
        }

        /// <summary>
        /// 道具信息
        /// </summary>
        public GameProps Props
        {
            get { return m_kProps; }
        }

        /// <summary>
        /// 道具信息 物品
        /// </summary>
        public GamePropsItem PropsItem
        {
            // Returns null when the stored item is not a GamePropsItem, including when the slot is
            // empty.
            get { return m_kProps as GamePropsItem; }
        }

        /// <summary>
        /// 道具信息 装备
        /// </summary>
        public GamePropsEquip PropsEquip
        {
            // Returns null when the stored item is not a GamePropsEquip, including when the slot
            // is empty.
            get { return m_kProps as GamePropsEquip; }
        }


        /// <summary>
        /// 选择类型配置
        /// </summary>
        public EnmuIconSelectionType m_SelectionType;
        /// <summary>
        /// Decides how HandleIconSelection reacts to a tap: fire the event only, radio among
        /// siblings, toggle, or nothing.
        /// </summary>
        public EnmuIconSelectionType SelectionType
        {
            get
            {
                return m_SelectionType;
            }
            set
            {
                m_SelectionType = value;
                // Switching to None while selected removes the highlight through the Selected
                // setter; no onUnselected event is raised here.
                if (m_SelectionType == EnmuIconSelectionType.None && Selected)
                {
                    Selected = false;
                }
            }
        }

        /// <summary>
        /// 选中自身格子
        /// </summary>
        private bool m_bSelected = false;
        /// <summary>
        /// Assigning goes through _SetSelected, which shows or clears the CellSelected_Layer;
        /// neither the getter nor the setter raises onSelected or onUnselected, which
        /// HandleIconSelection fires itself.
        /// </summary>
        public bool Selected
        {
            get
            {
                return m_bSelected;
            }
            set
            {
                _SetSelected(value);
            }
        }

        [Serializable]
        public class SelectedEvent : UnityEvent { }

        /// <summary>
        /// FormerlySerializedAs lets Unity load values that scenes and prefabs stored under the old
        /// field name.
        /// </summary>
        [FormerlySerializedAs("onSelected")]
        [SerializeField]
        SelectedEvent m_OnSelected = new SelectedEvent();

        [Serializable]
        public class UnselectedEvent : UnityEvent { }
        [SerializeField]
        [FormerlySerializedAs("onUnselected")]
        UnselectedEvent m_OnUnselected = new UnselectedEvent();

        public SelectedEvent onSelected { get { return m_OnSelected; } set { m_OnSelected = value; } }
        public UnselectedEvent onUnselected { get { return m_OnUnselected; } set { m_OnUnselected = value; } }

        /// <summary>
        /// Other IconBox components under the same parent, filled once in Start and walked by radio
        /// selection to clear the rest.
        /// </summary>
        protected List<IconBox> m_SibilingIcons = new List<IconBox>();

        /// <summary>
        /// 收集同级的图标框
        /// </summary>
        void Start()
        {
            // Rebuilt from the parent's children as they are at Start; boxes added to the parent
            // later are not in the list, and a box without a parent has no siblings.
            m_SibilingIcons.Clear();
            Transform parent = gameObject.transform.parent;
            if (parent != null)
            {
                int count = parent.childCount;
                for (int i = 0; i < count; ++i)
                {
                    Transform t = parent.GetChild(i);
                    // Excludes the box itself, so the list holds only the other boxes.
                    if (t != transform)
                    {
                        IconBox icon = t.GetComponent<IconBox>();
                        if (icon != null)
                        {
                            m_SibilingIcons.Add(icon);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 自身销毁，清除所有内容
        /// </summary>
        void OnDestroy()
        {
            // Passes true so each layer object is reset and handed to IconBoxManager's
            // DestoryImage, DestoryText or DestoryUIEffect instead of only being pushed back on z.
            Clear(true);
        }


        /// <summary>
        /// 点击图标框
        /// </summary>
        /// <param name="eventData"></param>
        public void OnPointerClick(PointerEventData eventData)
        {
            // Without the UI service no branch can open panels or prompts, so the tap is dropped.
            var uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys == null)
            {
                return;
            }

            // Each case matches one click type; a type with no case, such as IconClick_None set by
            // DisableIconBox, does nothing.
            switch (m_eClickEventType)
            {
                // Both consignment cases need an item and pass the click type, bag, slot and item
                // to the consignment system, which decides what to show; a missing system drops
                // the click.
                case EnmuIconClickEventType.IconClick_ShowConsignToSellTips://显示寄售售出的Tips
                    {
                        if (m_kProps == null)
                        {
                            Debug.Error("m_kProps is null!");
                            return;

                        }
                        IConsignmentSys consignmentSys = (IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys);
                        if (consignmentSys != null)
                        {
                            consignmentSys.OnClickIconBox(EnmuIconClickEventType.IconClick_ShowConsignToSellTips, m_enmBagType, m_iSlotIndex, m_kProps);
                        }
                    }
                    break;
                case EnmuIconClickEventType.IconClick_ShowConsignSaledTips://显示寄售已售出的Tips
                    {
                        if (m_kProps == null)
                        {
                            Debug.Error("m_kProps is null!");
                            return;

                        }
                        IConsignmentSys consignmentSys = (IConsignmentSys)GameKernel.Get(EServiceType.ConsignmentSys);
                        if (consignmentSys != null)
                        {
                            consignmentSys.OnClickIconBox(EnmuIconClickEventType.IconClick_ShowConsignSaledTips, m_enmBagType, m_iSlotIndex, m_kProps);
                        }
                    }
                    break;


                // Needs an item and an open hero panel; the box itself is passed so the panel can
                // later refer back to it.
                case EnmuIconClickEventType.IconClick_SelectToSellBindSilver://选中要卖出的物品
                    {
                        if (m_kProps == null)
                        {
                            Debug.Error("m_kProps is null!");
                            return;
                        }
                        Hero heroUI = Hero.GetHeroUI();
                        if (heroUI != null)
                        {
                            heroUI.SelectIconBoxToSellAsBindSilver(this);
                        }
                    }
                    break;
                case EnmuIconClickEventType.IconClick_CancelToSellBindSilver://取消选中要卖出的物品
                    {
                        if (m_kProps == null)
                        {
                            Debug.Error("m_kProps is null!");
                            return;
                        }

                        Hero heroUI = Hero.GetHeroUI();
                        if (heroUI != null && heroUI.m_bagScript != null)
                        {
                            // Cancellation goes through the hero panel's bag script, and is
                            // skipped when either the panel or the bag script is missing.
                            heroUI.m_bagScript.CancelSelected(this);
                        }
                    }
                    break;
                case EnmuIconClickEventType.IconClick_ShowTips:
                    {
                        if (m_kProps == null)
                        {
                            // An empty slot in the prop bag may be a locked cell: when the props
                            // manager allows unlocking it, an OK/Cancel prompt with the unlock
                            // price opens. Empty slots in other bags, or cells that cannot be
                            // unlocked, do nothing.
                            if (m_enmBagType == net.EnmBagType.BAG_TYPE_PROP)
                            {
                                IGamePropsSys propsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                                GamePropsMgr mgr = propsSys == null ? null : propsSys.PropsMgr;
                                if (mgr != null && mgr.CanClickUnclockCell(m_enmBagType,m_iSlotIndex))
                                {
                                    bralevan.BagSlotUnlockConf conf = mgr.GetUnclockData(m_enmBagType, m_iSlotIndex);
                                    if (conf!=null)
                                    {
                                        IGameTextManager mTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                                        if (mTextMgr != null)
                                        {
                                            string mUnlockTips = string.Empty;
                                            string priceStr = TextUtility.GetPriceStr((net.EnmMoneyType)conf.UnlockMoneyType, conf.UnlockMoney, true);
                                            // Configs with a level requirement fill two
                                            // placeholders, level then price; those without use
                                            // the second text, which takes only the price.
                                            // Example: Level 30 sets placeholder 1 to "30" and
                                            // placeholder 2 to the price string.
                                            if (conf.Level > 0)
                                            {
                                                mTextMgr.SetCustomStringData(1, conf.Level.ToString());
                                                mTextMgr.SetCustomStringData(2, priceStr);
                                                mUnlockTips = mTextMgr.GetGameText(ENMGameTextID.TEXTID_UNLOCK_BAG_CELL_TIPS);
                                            }
                                            else
                                            {
                                                mTextMgr.SetCustomStringData(1, priceStr);
                                                mUnlockTips = mTextMgr.GetGameText(ENMGameTextID.TEXTID_UNLOCK_BAG_CELL_TIPS_2);
                                            }
                                            // The config travels as the callback parameter, so
                                            // OnUnlockMessageboxOk can read the money type and
                                            // amount when OK is pressed.
                                            uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                                                mUnlockTips,
                                                true,
                                                OnUnlockMessageboxOk, conf);
                                        }
                                    }
                                }
                            }
                            return;
                        }

                        // Ride items open the ride tips panel with buttons from m_eTipsType;
                        // equips on wear positions 36 to 39 go to the ride system; every other
                        // item opens the general props tips.
                        if (IsRideItem(m_kProps))
                        {
                            // 这是一个坐骑道具
                            RideTipParam param = new RideTipParam();
                            param.iTipType = 1;
                            param.kProps = m_kProps as GamePropsItem;
                            if (m_eTipsType == EnmuTipsType.IconTips_NoBtn)
                            {
                                param.bShowSellBtn = false;
                                param.bShowUseBtn = false;
                            }
                            else if (m_eTipsType == EnmuTipsType.IconTips_NoSellBtn)
                            {
                                param.bShowSellBtn = false;
                                param.bShowUseBtn = true;
                            }
                            else if (m_eTipsType == EnmuTipsType.IconTips_Default)
                            {
                                // A SellType of 4 hides the sell button; any other value shows it.
                                param.bShowSellBtn = (m_kProps.SellType != 4);
                                param.bShowUseBtn = true;
                            }
                            param.enmBagType = m_enmBagType;
                            // Narrowed to short for the tips parameter; an index above 32767 would
                            // wrap.
                            param.siBagSlot = (short)m_iSlotIndex;
                            uiSys.ReqLoadUI(UIID.UIID_RIDE_TIPS, OnRideTipsLoaded, param);
                        }
                        else if (IsQianNengItem(m_kProps))
                        {
                            // 装备潜能符石
                            IRideSystem rideSystem = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
                            if (rideSystem != null)
                            {
                                GamePropsEquip equip = m_kProps as GamePropsEquip;
                                bool isInBag = false;
                                if (m_enmBagType == net.EnmBagType.BAG_TYPE_PROP)
                                {
                                    isInBag = true;
                                }
                                // First argument is true when the bag type equals BAG_TYPE_BEGIN,
                                // second when the item is in the prop bag. The cast above cannot
                                // fail here because IsQianNengItem returns true only for a
                                // GamePropsEquip.
                                rideSystem.WatchRideQiannengUI(m_enmBagType == net.EnmBagType.BAG_TYPE_BEGIN, isInBag, equip, m_iSlotIndex);
                            }
                        }
                        else
                        {
                            // The item is the load parameter and comes back to
                            // OnPropsTipsUILoadOK, which also reads the box's bag type, slot and
                            // tips type when the panel finishes loading.
                            uiSys.ReqLoadUI(UIID.UIID_PropsTipsUI, OnPropsTipsUILoadOK, m_kProps);
                        }
                    }
                    break;
                // Same as ShowTips, including the locked-cell unlock prompt, except that wear
                // positions 36 to 39 are not special-cased and general tips open through
                // OnWatchOtherTipsUILoadOK, which flags the panel as showing another player's
                // item.
                case EnmuIconClickEventType.IconClick_WatchOther://查看别人装备的Tips
                    {
                        if (m_kProps == null)
                        {
                            if (m_enmBagType == net.EnmBagType.BAG_TYPE_PROP)
                            {
                                IGamePropsSys propsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                                GamePropsMgr mgr = propsSys == null ? null : propsSys.PropsMgr;
                                if (mgr != null && mgr.CanClickUnclockCell(m_enmBagType, m_iSlotIndex))
                                {
                                    bralevan.BagSlotUnlockConf conf = mgr.GetUnclockData(m_enmBagType, m_iSlotIndex);
                                    if (conf != null)
                                    {
                                        IGameTextManager mTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                                        if (mTextMgr != null)
                                        {
                                            string mUnlockTips = string.Empty;
                                            string priceStr = TextUtility.GetPriceStr((net.EnmMoneyType)conf.UnlockMoneyType, conf.UnlockMoney, true);
                                            if (conf.Level > 0)
                                            {
                                                mTextMgr.SetCustomStringData(1, conf.Level.ToString());
                                                mTextMgr.SetCustomStringData(2, priceStr);
                                                mUnlockTips = mTextMgr.GetGameText(ENMGameTextID.TEXTID_UNLOCK_BAG_CELL_TIPS);
                                            }
                                            else
                                            {
                                                mTextMgr.SetCustomStringData(1, priceStr);
                                                mUnlockTips = mTextMgr.GetGameText(ENMGameTextID.TEXTID_UNLOCK_BAG_CELL_TIPS_2);
                                            }
                                            uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                                                mUnlockTips,
                                                true,
                                                OnUnlockMessageboxOk, conf);
                                        }
                                    }
                                }
                            }
                            return;
                        }
                        
                        if (IsRideItem(m_kProps))
                        {
                            // 这是一个坐骑道具
                            RideTipParam param = new RideTipParam();
                            param.iTipType = 1;
                            param.kProps = m_kProps as GamePropsItem;
                            if (m_eTipsType == EnmuTipsType.IconTips_NoBtn)
                            {
                                param.bShowSellBtn = false;
                                param.bShowUseBtn = false;
                            }
                            else if (m_eTipsType == EnmuTipsType.IconTips_NoSellBtn)
                            {
                                param.bShowSellBtn = false;
                                param.bShowUseBtn = true;
                            }
                            else if (m_eTipsType == EnmuTipsType.IconTips_Default)
                            {
                                param.bShowSellBtn = (m_kProps.SellType != 4);
                                param.bShowUseBtn = true;
                            }
                            param.enmBagType = m_enmBagType;
                            param.siBagSlot = (short)m_iSlotIndex;
                            uiSys.ReqLoadUI(UIID.UIID_RIDE_TIPS, OnRideTipsLoaded, param);
                        }
                        else
                        {
                            uiSys.ReqLoadUI(UIID.UIID_PropsTipsUI, OnWatchOtherTipsUILoadOK, m_kProps);
                        }
                    }
                    break;

                // The link goes to the first open panel in this order: main chat, friend private
                // chat, horn chat; if none is open nothing happens. Each link carries the item
                // config ID, bag type as int, slot and props ID.
                case EnmuIconClickEventType.IconClick_GenChatLink://聊天信息中点击图标，自动生成装备或者道具的链接
                    {
                        if (m_kProps == null) return;
                        GameObject gameObject = uiSys.GetUI(UIID.UIID_ChatPanelUI);
                        if (gameObject != null)
                        {
                            gameObject.GetComponent<ChatPanelUI>().GeneratePropsLink(m_kProps.ItemConfigID, (int)BagType, m_iSlotIndex,m_kProps.PropsID);
                        }
                        else
                        {
                            gameObject = uiSys.GetUI(UIID.UIID_FriendUI);
                            if (gameObject != null)
                            {
                                FriendUI friendUIl = null;
                                friendUIl = gameObject.GetComponent<FriendUI>();
                                if (friendUIl != null)
                                {
                                    PrivateChatPanel privateChatPanel = friendUIl.GetPrivateChatPanel();
                                    if (privateChatPanel != null)
                                    {
                                        privateChatPanel.GeneratePropsLink(m_kProps.ItemConfigID, (int)BagType, m_iSlotIndex, m_kProps.PropsID);
                                    }
                                }
                            }
                            else
                            {
                                gameObject = uiSys.GetUI(UIID.UIID_ChatHornUI);
                                if (gameObject != null)
                                {
                                    HornChat h = gameObject.GetComponent<HornChat>();
                                    if (h != null)
                                    {
                                        h.GeneratePropsLink(m_kProps.ItemConfigID, (int)BagType, m_iSlotIndex, m_kProps.PropsID);
                                    }
                                }
                            }

                        }
                    }
                    break;
                // Only the friend private chat panel is tried here, without GenChatLink's fallback
                // chain.
                case EnmuIconClickEventType.IconClick_GenFriendChatLink:
                    {
                        if (m_kProps == null) return;
                        GameObject friendUI = uiSys.GetUI(UIID.UIID_FriendUI);
                        if (friendUI != null)
                        {
                            FriendUI friendUIl = null;
                            friendUIl = friendUI.GetComponent<FriendUI>();
                            if (friendUIl != null)
                            {
                                PrivateChatPanel privateChatPanel = friendUIl.GetPrivateChatPanel();
                                if (privateChatPanel != null)
                                {
                                    privateChatPanel.GeneratePropsLink(m_kProps.ItemConfigID, (int)BagType, m_iSlotIndex, m_kProps.PropsID);
                                }
                            }
                        }
                    }
                    break;
                case EnmuIconClickEventType.IconClick_EquipUpgrade://装备升级时，选择hwan的装备，IconClick_SelectAndShowTips
                    {
                        // The equip upgrade panel takes priority; when it is not open, the family
                        // star panel receives the click instead, and with neither open the tap is
                        // dropped.
                        if (m_kProps == null) return;
                        // 显示装备tips，并且选中此图标框。
                        GameObject gameObject = uiSys.GetUI(UIID.UIID_EquipUpgrade);
                        if (gameObject != null)
                        {
                            EquipUpgrade uiScript = gameObject.GetComponent<EquipUpgrade>();
                            uiScript.ClickEquipIcon(this);
                        }
                        else
                        {
                            GameObject familyStarMainUIGO = uiSys.GetUI(UIID.UIID_FamilyStarMainUI);
                            if (familyStarMainUIGO != null)
                            {
                                FamilyStarMainUI familyStarMainScript = familyStarMainUIGO.GetComponent<FamilyStarMainUI>();
                                if (familyStarMainScript != null)
                                {
                                    familyStarMainScript.ClickEquipIcon(this);
                                }
                            }

                        }

                    }
                    break;
                case EnmuIconClickEventType.IconClick_BagHeCheng://装备界面，特殊道具合成，对包裹道具数据进行操作。
                    {
                        if (m_kProps == null) return;
                        // Needs the hero panel, its bag script and the synthesis sub-panel; any
                        // missing link in that chain drops the click without a message.
                        Hero heroUI = Hero.GetHeroUI();
                        if (heroUI != null && heroUI.m_bagScript != null && heroUI.m_bagScript.m_kItemHCUI != null)
                        {
                            heroUI.m_bagScript.m_kItemHCUI.OnPackItemClick(this);
                        }
                    }
                    break;
                case EnmuIconClickEventType.IconClick_Fuse://合成还是熔
                    {
                        if (m_kProps == null) return;
                        // Same chain as the synthesis case, ending at the stone fuse sub-panel.
                        Hero heroUI = Hero.GetHeroUI();
                        if (heroUI != null && heroUI.m_bagScript != null && heroUI.m_bagScript.m_kStoneFuseUI != null)
                        {
                            heroUI.m_bagScript.m_kStoneFuseUI.OnPackItemClick(this);
                        }
                    }
                    break;
                case EnmuIconClickEventType.IconClick_Dismantle: // 卸下还是拆卸点击镶嵌操作
                    {
                        if (m_kProps == null) return;
                        // Same chain, ending at the dismantle sub-panel, which receives the box
                        // through OnClickEquip.
                        Hero heroUI = Hero.GetHeroUI();
                        if (heroUI != null && heroUI.m_bagScript != null && heroUI.m_bagScript.m_kEquipDismantleUI != null)
                        {
                            heroUI.m_bagScript.m_kEquipDismantleUI.OnClickEquip(this);
                        }
                    }
                    break;
                case EnmuIconClickEventType.IconClick_GoodsDispart: // 点击分拆
                    {
                        if (m_kProps == null) return;
                        if (Singleton<GamePropsSys>.Instance != null)
                        {
                            // The dispart event gets the slot index and this box; the third
                            // argument is passed as null.
                            Singleton<GamePropsSys>.Instance.EventOnSelectGoodsForDispart.Invoke(SlotIndex, this, null);
                        }
                    }
                    break;
                case EnmuIconClickEventType.IconClick_Select://点击选择
                    // Selection only; no tips are opened.
                    HandleIconSelection();
                    break;

                case EnmuIconClickEventType.IconClick_SelectAndShowTips://点击，并显示Tips
                    // Selection runs before the tips request and happens even for an empty slot;
                    // tips open only when an item is present.
                    HandleIconSelection();
                    // 显示tips
                    if (m_kProps != null)
                    {
                        uiSys.ReqLoadUI(UIID.UIID_PropsTipsUI, OnPropsTipsUILoadOK, m_kProps);
                    }
                    break;
                case EnmuIconClickEventType.IconClick_Warehouse_Bag://点击仓库中的背包格子

                    {
                        if (m_kProps == null) return;

                        // Empty bag slots in the warehouse view are ignored; a filled one shows
                        // its tips at once through the single-click handler.
                        OnWarehouse_BagOnceClick();
                        
                    }
                    break;
                case EnmuIconClickEventType.IconClick_Warehouse_House://点击仓库中的仓库格子

                    {
                        // No item check here because OnWarehouse_WareOnceClick handles empty bank
                        // slots itself by offering to unlock cells.
                        OnWarehouse_WareOnceClick();
                    }
                    break;
            }
        }

        //仓库包裹格子点击，显示tips
        IEnumerator DelayWarehouseBagClick()
        {
            // Waits 0.15 s for further clicks; a counter of exactly 1 counts as one click and
            // shows tips, any other value moves the item from the bag into the warehouse. The
            // counter goes back to 0 afterwards so the next sequence starts fresh.
            yield return new WaitForSeconds(0.15f);
            if (click_warehouse_bag == 1)//单击
            {
                OnWarehouse_BagOnceClick();
            }
            else//双击
            {
                OnWarehouse_BagDoubleClick();
            }
            click_warehouse_bag = 0;
            yield break;
        }
        /// <summary>
        /// Shows tips for a bag slot in the warehouse view, with ride tips for ride items and props
        /// tips otherwise, both through warehouse callbacks. The UI system comes from the singleton
        /// rather than GameKernel, and m_kProps must be non-null because IsRideItem reads its type
        /// directly; the click handler checks this before calling.
        /// </summary>
        void OnWarehouse_BagOnceClick()
        {
            UISys uiSys = Singleton<UISys>.Instance;
            if (IsRideItem(m_kProps))
            {
                // 这是一个坐骑道具
                RideTipParam param = new RideTipParam();
                param.iTipType = 1;
                param.kProps = m_kProps as GamePropsItem;
                if (m_eTipsType == EnmuTipsType.IconTips_NoBtn)
                {
                    param.bShowSellBtn = false;
                    param.bShowUseBtn = false;
                }
                else if (m_eTipsType == EnmuTipsType.IconTips_NoSellBtn)
                {
                    param.bShowSellBtn = false;
                    param.bShowUseBtn = true;
                }
                else if (m_eTipsType == EnmuTipsType.IconTips_Default)
                {
                    param.bShowSellBtn = (m_kProps.SellType != 4);
                    param.bShowUseBtn = true;
                }
                param.enmBagType = m_enmBagType;
                param.siBagSlot = (short)m_iSlotIndex;
                // The warehouse ride tips also carry the tips type, which the ShowTips branch does
                // not set.
                param.tipsType = m_eTipsType;
                uiSys.ReqLoadUI(UIID.UIID_RIDE_TIPS, OnRideTipsWarehouseLoaded, param);
            }
            else
            {

                uiSys.ReqLoadUI(UIID.UIID_PropsTipsUI, OnPropsTipsUIWarehouseLoadOK, m_kProps);
            }
        }
        /// <summary>
        /// Requests moving the item from the prop bag into the bank, identified by source slot and
        /// props ID; an empty slot sends nothing.
        /// </summary>
        void OnWarehouse_BagDoubleClick()
        {
            if (m_kProps == null) return;
            Singleton<GamePropsSys>.Instance.OnReqMoveWarehouseItem(
                net.EnmBagType.BAG_TYPE_PROP,
                (short)m_iSlotIndex,
                net.EnmBagType.BAG_TYPE_BANK,
                m_kProps.PropsID);
        }

        //仓库格子点击，显示tips
        IEnumerator DelayWarehouseWareClick()
        {
            // Same pattern as DelayWarehouseBagClick for bank slots: a count of 1 shows tips or
            // the unlock prompt, any other count moves the item back to the prop bag.
            yield return new WaitForSeconds(0.15f);
            if (click_warehouse_ware == 1)//单击
            {
                OnWarehouse_WareOnceClick();
            }
            else//双击
            {
                OnWarehouse_WareDoubleClick();
            }
            click_warehouse_ware = 0;
            yield break;
        }
        /// <summary>
        /// Handles one tap on a bank slot. An empty bank slot the props manager allows unlocking
        /// gets a prompt with the price of the next unlock and the number of cells it opens; with
        /// no cost config or a count of zero a no-more-space text shows instead. Filled slots show
        /// tips as in the bag case.
        /// </summary>
        void OnWarehouse_WareOnceClick()
        {
            UISys uiSys = Singleton<UISys>.Instance;
            if (m_kProps == null)
            {
                if (m_enmBagType == net.EnmBagType.BAG_TYPE_BANK)
                {//点击的是空的仓库格子，弹出解锁框
                    IGamePropsSys propsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                    GamePropsMgr mgr = propsSys == null ? null : propsSys.PropsMgr;
                    if (mgr != null && mgr.CanClickUnclockCell(m_enmBagType, m_iSlotIndex))
                    {
                        bralevan.C_BankSlotOpenConf conf = propsSys.GetWarehouseUnlockCost();
                        int mSlotCount = propsSys.GetWarehouseCanUnlockCellNum();
                        IGameTextManager mTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                        if (conf != null && mSlotCount!=0)
                        {
                            if (mTextMgr != null)
                            {
                                string mUnlockTips = string.Empty;
                                string priceStr = TextUtility.GetPriceStr((net.EnmMoneyType)conf.MoneyType, conf.MoneyCount, true);
                                mTextMgr.SetCustomStringData(1, priceStr);
                                // Placeholders are 1 for the price string, 2 left blank, and 3 for
                                // the cell count, e.g. "5" when five cells can be unlocked.
                                mTextMgr.SetCustomStringData(2, string.Empty);
                                mTextMgr.SetCustomStringData(3, mSlotCount.ToString());
                                mUnlockTips = mTextMgr.GetGameText(ENMGameTextID.WAREHOUSE_BUY_SPACE_POSITIVE);
                                // No parameter is passed; OnUnlockWareghouseCellOk sends the
                                // unlock request directly, without the money check used on the bag
                                // unlock path.
                                uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                                    mUnlockTips,
                                    true,
                                    OnUnlockWareghouseCellOk);
                            }
                        }
                        else
                        {
                            if (mTextMgr != null)
                            {
                                mTextMgr.ShowGameText(ENMGameTextID.WAREHOUSE_NOMORE_SPACE_POSITIVE);
                            }
                        }
                    }
                }
                return;
            }

            if (IsRideItem(m_kProps))
            {
                // 这是一个坐骑道具
                RideTipParam param = new RideTipParam();
                param.iTipType = 1;
                param.kProps = m_kProps as GamePropsItem;
                if (m_eTipsType == EnmuTipsType.IconTips_NoBtn)
                {
                    param.bShowSellBtn = false;
                    param.bShowUseBtn = false;
                }
                else if (m_eTipsType == EnmuTipsType.IconTips_NoSellBtn)
                {
                    param.bShowSellBtn = false;
                    param.bShowUseBtn = true;
                }
                else if (m_eTipsType == EnmuTipsType.IconTips_Default)
                {
                    param.bShowSellBtn = (m_kProps.SellType != 4);
                    param.bShowUseBtn = true;
                }
                param.enmBagType = m_enmBagType;
                param.siBagSlot = (short)m_iSlotIndex;
                param.tipsType = m_eTipsType;
                uiSys.ReqLoadUI(UIID.UIID_RIDE_TIPS, OnRideTipsWarehouseLoaded, param);
            }
            else
            {
                uiSys.ReqLoadUI(UIID.UIID_PropsTipsUI, OnPropsTipsUIWarehouseLoadOK, m_kProps);
            }
        }
        /// <summary>
        /// Mirror of OnWarehouse_BagDoubleClick: moves the item from the bank back into the prop
        /// bag.
        /// </summary>
        void OnWarehouse_WareDoubleClick()
        {
            if (m_kProps == null) return;
            Singleton<GamePropsSys>.Instance.OnReqMoveWarehouseItem(
                net.EnmBagType.BAG_TYPE_BANK,
                (short)m_iSlotIndex,
                net.EnmBagType.BAG_TYPE_PROP,
                m_kProps.PropsID);
        }
        //点击仓库解锁Cell的确认框后，请求解锁仓库格子
        void OnUnlockWareghouseCellOk(object o)
        {
            Singleton<GamePropsSys>.Instance.OnReqUnlockWarehouseSlot();
        }

        /// <summary>
        /// Casts the load parameter back to RideTipParam and hands it to the RideTips component
        /// found under the loaded panel; a missing panel, parameter or component skips the call.
        /// </summary>
        void OnRideTipsWarehouseLoaded(object para, GameObject go)
        {
            if (go == null || para == null) return;
            RideTipParam param = (RideTipParam)para;
            RideTips tips = go.GetComponentInChildren<RideTips>();
            if (tips != null)
            {
                tips.SetTipsParam(param);
            }
        }
        /// <summary>
        /// Fills the general tips panel for the warehouse view. The item comes from the load
        /// parameter, while bag type, slot and tips type are read from the box when loading
        /// finishes, so they are the box's values at that moment.
        /// </summary>
        void OnPropsTipsUIWarehouseLoadOK(object para, GameObject go)
        {
            if (go == null || para == null) return;

            GameProps props = (GameProps)para;

            PropsTipsUI tipsUI = go.GetComponentInChildren<PropsTipsUI>();

            if (tipsUI != null)
            {
                tipsUI.SetGamePropsInfo(m_enmBagType, (short)m_iSlotIndex, props, m_eTipsType);
            }
        }
        /// <summary>
        /// 加载坐骑Tips的完成回调
        /// </summary>
        void OnRideTipsLoaded(object para, GameObject go)
        {
            // Same handling as OnRideTipsWarehouseLoaded, used by the ShowTips and WatchOther
            // branches.
            if (go == null || para == null) return;
            RideTipParam param = (RideTipParam)para;

            RideTips tips = go.GetComponentInChildren<RideTips>();

            if (tips != null)
            {
                tips.SetTipsParam(param);
            }
        }

        /// <summary>
        /// Applies the selection rule. JustInvokeEvent raises onSelected without changing the
        /// highlight; RadioSelection clears every sibling found in Start and then selects this box;
        /// ToggleSelection flips the state and raises the matching event; None or any other value
        /// does nothing.
        /// </summary>
        void HandleIconSelection()
        {
            switch (m_SelectionType)
            {
                case EnmuIconSelectionType.JustInvokeEvent:
                    {
                        m_OnSelected.Invoke();
                    }
                    break;
                case EnmuIconSelectionType.RadioSelection:
                    for (int i = 0; i < m_SibilingIcons.Count; ++i)
                    {
                        IconBox icon = m_SibilingIcons[i];
                        if (icon != null)
                        {
                            // Siblings are cleared through their Selected property, so their own
                            // events do not fire; this box's onUnselected is raised once per
                            // non-null sibling. Example: four siblings give four onUnselected
                            // calls and then one onSelected.
                            icon.Selected = false;
                            m_OnUnselected.Invoke();
                        }
                    }
                    Selected = true;
                    m_OnSelected.Invoke();
                    break;

                case EnmuIconSelectionType.ToggleSelection:
                    if (Selected)
                    {
                        Selected = false;
                        m_OnUnselected.Invoke();
                    }
                    else
                    {
                        Selected = true;
                        m_OnSelected.Invoke();
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Marks the tips panel as viewing another player's item before filling it, so the flag is
        /// already set when SetGamePropsInfo runs.
        /// </summary>
        private void OnWatchOtherTipsUILoadOK(object para, GameObject go)
        {
            if (go == null || para == null) return;

            GameProps props = (GameProps)para;

            PropsTipsUI tipsUI = go.GetComponentInChildren<PropsTipsUI>();

            if (tipsUI != null)
            {
                tipsUI.bWatchOtherFlag = true;
                tipsUI.SetGamePropsInfo(m_enmBagType, (short)m_iSlotIndex, props, m_eTipsType);
            }
        }

       
        /// <summary>
        /// Same as OnPropsTipsUIWarehouseLoadOK, used by ShowTips and SelectAndShowTips; bag type,
        /// slot and tips type are read when the load completes.
        /// </summary>
        private void OnPropsTipsUILoadOK(object para, GameObject go)
        {
            if (go == null || para == null) return; 

            GameProps props = (GameProps)para;

            PropsTipsUI tipsUI = go.GetComponentInChildren<PropsTipsUI>();

            if (tipsUI != null)
            {
                tipsUI.SetGamePropsInfo(m_enmBagType, (short)m_iSlotIndex, props, m_eTipsType);
            }
        }

        /// <summary>
        /// Runs when OK is pressed on the bag-cell unlock prompt. Money type and amount come from
        /// the BagSlotUnlockConf passed in; a null parameter or another type leaves them invalid
        /// and zero. The unlock request is sent from inside the callback given to
        /// CheckMoneyIsEnough, not directly.
        /// </summary>
        void OnUnlockMessageboxOk(object para)
        {
            net.EnmMoneyType mMoneyType = net.EnmMoneyType.ENM_MONEY_TYPE_INVALID;
            int mNum = 0;
            if (para != null)
            {
                var conf = para as bralevan.BagSlotUnlockConf;
                if (conf !=null)
                {
                    mMoneyType = (net.EnmMoneyType)conf.UnlockMoneyType;
                    mNum = conf.UnlockMoney;
                }
            }
            Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(mMoneyType, mNum, 
                delegate 
            {
                IGamePropsSys propsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                if (propsSys != null)
                {
                    // Bag type and slot are read when the callback runs, so they are the box's
                    // values at that time.
                    propsSys.OnReqUnlockBagSlot(m_enmBagType,(short)m_iSlotIndex);
                }
            });
        }

        /// <summary>
        /// Maps a layer to the child name used to find it; each name equals its enum member's name.
        /// An unlisted layer logs an error and returns null, and GetChildObject then reports no
        /// child, so a new layer needs a case here before its child can be found.
        /// </summary>
        private string GetLayerName(EnumIconBoxLayer eLayer)
        {
            string strLayerName = null;

            switch (eLayer)
            {
                case EnumIconBoxLayer.PropsImage_Layer:
                    {
                        strLayerName = "PropsImage_Layer";
                    }
                    break;
                case EnumIconBoxLayer.PropsColor_Layer:
                    {
                        strLayerName = "PropsColor_Layer";
                    }
                    break;
                case EnumIconBoxLayer.PropsNum_Layer:
                    {
                        strLayerName = "PropsNum_Layer";
                    }
                    break;
                case EnumIconBoxLayer.PropsLock_Layer:
                    {
                        strLayerName = "PropsLock_Layer";
                    }
                    break;
                case EnumIconBoxLayer.PropsUp_Layer:
                    {
                        strLayerName = "PropsUp_Layer";
                    }
                    break;
                case EnumIconBoxLayer.CellLock_Layer:
                    {
                        strLayerName = "CellLock_Layer";
                    }
                    break;
                case EnumIconBoxLayer.CellLock_LayerTips:
                    {
                        strLayerName = "CellLock_LayerTips";
                    }
                    break;
                case EnumIconBoxLayer.PropsEffect_Layer:
                    {
                        strLayerName = "PropsEffect_Layer";
                    }
                    break;
                case EnumIconBoxLayer.PropsDisable_Layer:
                    {
                        strLayerName = "PropsDisable_Layer";
                    }
                    break;
                case EnumIconBoxLayer.CellSelected_Layer:
                    {
                        strLayerName = "CellSelected_Layer";
                    }
                    break;
                case EnumIconBoxLayer.Cooldown_Layer:
                    {
                        strLayerName = "Cooldown_Layer";
                    }
                    break;
                case EnumIconBoxLayer.RedMask_Layer:
                    {
                        strLayerName = "RedMask_Layer";
                    }
                    break;
                case EnumIconBoxLayer.Arrow_Layer:
                    {
                        strLayerName = "Arrow_Layer";
                    }
                    break;
                case EnumIconBoxLayer.RideArrow_Layer:
                    {
                        strLayerName = "RideArrow_Layer";
                    }
                    break;
                case EnumIconBoxLayer.RideState_Layer:
                    {
                        strLayerName = "RideState_Layer";
                    }
                    break;
                case EnumIconBoxLayer.Grey_Layer:
                    {
                        strLayerName = "Grey_Layer";
                    }
                    break;

                case EnumIconBoxLayer.Equiped_Layer:
                    {
                        strLayerName = "Equiped_Layer";
                    }
                    break;
                case EnumIconBoxLayer.PropsStarImg_Layer:
                    {
                        strLayerName = "PropsStarImg_Layer";
                    }
                    break;
                case EnumIconBoxLayer.PropsStarNum_Layer:
                    {
                        strLayerName = "PropsStarNum_Layer";
                    }
                    break;
                case EnumIconBoxLayer.RideLevelNum_Layer:
                    {
                        strLayerName = "RideLevelNum_Layer";
                    }
                    break;
                case EnumIconBoxLayer.PropsPrefix_Layer:
                    {
                        strLayerName = "PropsPrefix_Layer";
                    }
                    break;
                case EnumIconBoxLayer.Stone_QualityImg_Layer:
                    {
                        strLayerName = "Stone_QualityImg_Layer";
                    }
                    break;
                case EnumIconBoxLayer.Stone_QualityText_Layer:
                    {
                        strLayerName = "Stone_QualityText_Layer";
                    }
                    break;
                case EnumIconBoxLayer.EquipLevelUp_Layer:
                    {
                        strLayerName = "EquipLevelUp_Layer";
                    }
                    break;
                case EnumIconBoxLayer.GoldMask_Layer:
                    {
                        strLayerName = "GoldMask_Layer";
                    }
                    break;
                case EnumIconBoxLayer.ZhenXi_Layer:
                    {
                        strLayerName = "ZhenXi_Layer";
                    }
                    break;
                default:
                    {
                        Debug.Error("此处会有bug，新加层需要在GetLayerName函数中增加字符串转换!!!传入非法参数：{0}", eLayer);
                    }
                    break;
            }

            return strLayerName;
        }

		/// <summary>
		/// Returns the image child for a layer, taking one from the IconBoxManager image pool and
		/// parenting it without keeping world position when none exists. It then fixes the draw
		/// order, undoes a z-hidden state and resets sprite, colour and material; size and
		/// placement are left to SetIconImage.
		/// </summary>
		private GameObject TryGetImageObj(Sprite kSprite, EnumIconBoxLayer enmLayer)
		{
			GameObject mGo = GetChildObject(enmLayer);
			if(mGo==null)
			{
				mGo = Singleton<IconBoxManager>.Instance.GetImageFromPool();
				mGo.name = GetLayerName(enmLayer);
				mGo.transform.SetParent(gameObject.transform,false);
			}
			Transform mTrans = mGo.transform;
			// Sibling index equals the layer's numeric value, so with UGUI's sibling drawing order
			// a layer with a higher value draws over lower ones.
			mTrans.SetSiblingIndex((int)enmLayer);
			// ClearLayer without destroy hides a layer at z = -100000; any negative z is reset to
			// 0 here so reusing the layer makes it visible again.
			if (mTrans.localPosition.z < 0) mTrans.localPosition = new Vector3(mTrans.localPosition.x, mTrans.localPosition.y, 0.0f);
			Image mImage = mGo.GetComponent<Image>();
			mImage.sprite = kSprite;
			mImage.color = Color.white;
			// The item icon uses the default UI material (null); every other image layer uses the
			// shared common material.
			if (enmLayer == EnumIconBoxLayer.PropsImage_Layer)
				mImage.material = null;
			else
				mImage.material = PublicResource.data.CommonMaterial;
			return mGo;
		}

		/// <summary>
		/// Text counterpart of TryGetImageObj using the text pool; it only fixes order and z,
		/// leaving font, colour and text to SetIconText.
		/// </summary>
		private GameObject TryGetTextObj(EnumIconBoxLayer enmLayer)
		{
			GameObject mGo = GetChildObject(enmLayer);
			if(mGo==null)
			{
				mGo = Singleton<IconBoxManager>.Instance.GetTextFromPool();
				mGo.name = GetLayerName(enmLayer);
				mGo.transform.SetParent(gameObject.transform,false);
			}
			Transform mTrans = mGo.transform;
			mTrans.SetSiblingIndex((int)enmLayer);
			if (mTrans.localPosition.z < 0) mTrans.localPosition = new Vector3(mTrans.localPosition.x, mTrans.localPosition.y, 0.0f);
			return mGo;
		}

		/// <summary>
		/// 在TrySetImage中 调用
		/// </summary>
		/// <param name="sprite"></param>
		/// <param name="resourcePath"></param>
		/// <param name="param"></param>
		private void OnShowSpriteResourceLoaded(Sprite sprite, string error, string resourcePath, object customParam)
		{
			// A failed load logs the path and error and leaves the layer as it was.
			if (sprite == null)
			{
                Debug.Error("加载" + resourcePath + "资源失败!! error=" + error);
				return;
			}

            // The load is asynchronous, so the box may have been destroyed meanwhile; Unity's
            // overloaded == reports a destroyed component as null, and the callback stops before
            // touching children.
            if (this == null || this.gameObject == null)
            {
                return;
            }
			// The ChildLayerDesc boxed by LoadResourceForShow says which layer asked for the
			// sprite; only image requests are applied, through the Sprite overload of
			// SetIconImage.
			ChildLayerDesc desc = (ChildLayerDesc)customParam;
			 
			switch (desc.m_enmType)
			{
				case EnumChildLayerType.Child_TypeImage:
					{
						SetIconImage(desc.m_enmLayer, sprite);
					}
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Starts an asynchronous sprite load and records the target layer in a ChildLayerDesc
		/// passed as the custom parameter. Only the image type issues a load; other types or a
		/// missing sprite manager do nothing and the layer stays unchanged.
		/// </summary>
		private void LoadResourceForShow(EnumIconBoxLayer enmLayer, string strResPath, EnumChildLayerType enmChildLayerType)
		{
			ChildLayerDesc desc;
			desc.m_enmLayer = enmLayer;
			desc.m_enmType = enmChildLayerType;
			if (enmChildLayerType == EnumChildLayerType.Child_TypeImage)
			{
				ISpriteManager spriteManager = (ISpriteManager)GameKernel.Get(EServiceType.SpriteManager);
				if (spriteManager != null)
				{
					spriteManager.LoadSpriteAsync(strResPath, OnShowSpriteResourceLoaded, desc);
				}
			}
		}

        /// <summary>
        /// Empties the box: resets selection, clears layer values 1 through 26 with the given
        /// destroy flag, forgets the item and raises OnEmptyPropEvent. Layers with values outside
        /// that range are not touched.
        /// </summary>
        public void Clear(bool bDestroy=false)
        {
            // Resets the flag together with the highlight, so a refilled box starts unselected.
            Selected = false;
            for (int i = 1; i < 27; ++i)
            {
                EnumIconBoxLayer layer = (EnumIconBoxLayer)i;
                ClearLayer(layer, bDestroy);
            }

            m_kProps = null;
            // 添加事件回调
            if (OnEmptyPropEvent != null)
            {
                OnEmptyPropEvent.Invoke();
            }
        }

		/// <summary>
		/// 清除指定场景层
		/// </summary>
		/// <param name="bDestroy">true直接销毁GameObject，false:移到屏幕下方,以后只是改变层级坐标</param>
		public void ClearLayer(EnumIconBoxLayer enmLayer, bool bDestroy = false)
		{
            // Looks up the layer's child and returns if there is none. With destroy false the
            // child stays attached and is only hidden by z, which TryGetImageObj or TryGetTextObj
            // undo on reuse and IsDisableIconBox reads as not shown; with destroy true it is reset
            // and handed to IconBoxManager.
            GameObject mGo = GetChildObject(enmLayer);
			if (mGo == null) return;
			if(bDestroy)
			{
				//销毁特效，特殊处理
				if (enmLayer == EnumIconBoxLayer.PropsEffect_Layer)
				{
					// Effect objects go to their own pool call without the RectTransform and
					// component resets below.
					Singleton<IconBoxManager>.Instance.DestoryUIEffect(mGo);
				}
				else
				{
					// Restores the centred 74x74 layout with centred pivot, no rotation and unit
					// scale, since layers such as Equiped_Layer change pivot and scale and a
					// pooled object can later serve any layer.
					RectTransform mTrans = mGo.GetComponent<RectTransform>();
					if (mTrans != null)
					{
						mTrans.anchorMin = new Vector2(0.5f, 0.5f);
						mTrans.anchorMax = new Vector2(0.5f, 0.5f);
						mTrans.anchoredPosition = Vector2.zero;
						mTrans.sizeDelta = new Vector2(74, 74);
						mTrans.pivot = new Vector2(0.5f, 0.5f);
						mTrans.localRotation = Quaternion.identity;
						mTrans.localScale = Vector3.one;
					}
					// An object with an Image goes back to the image pool with sprite, material,
					// colour and type reset and the component enabled; the Cooldown layer sets the
					// type to Filled, so Simple is restored here.
					Image mImage = mGo.GetComponent<Image>();
					if (mImage != null)
					{
						mImage.sprite = null;
						mImage.material = null;
						mImage.color = Color.white;
						mImage.type = Image.Type.Simple;
						if (!mImage.enabled) mImage.enabled = true;
						Singleton<IconBoxManager>.Instance.DestoryImage(mGo);
						return;
					}
					// Text objects are reset and their Outline disabled rather than removed;
					// SetIconText re-enables it for the layers that use one.
					Text mText = mGo.GetComponent<Text>();
					if (mText != null)
					{
						mText.color = Color.white;
						if (!mText.enabled) mText.enabled = true;
						var outline = mGo.GetComponent<Outline>();
						if (outline != null && outline.enabled) outline.enabled = false;
						Singleton<IconBoxManager>.Instance.DestoryText(mGo);
						return;
					}
				}
			}
			else
			{
				// Only z changes; x, y, sprite and text are kept for reuse.
				mGo.transform.localPosition = new Vector3(mGo.transform.localPosition.x, mGo.transform.localPosition.y, -100000);
			}
		}

        /// <summary>
        /// Finds the child named after the layer; returns null for a layer without a name or when
        /// that child has not been created.
        /// </summary>
        public GameObject GetChildObject(EnumIconBoxLayer enmLayer)
		{
			string strName = GetLayerName(enmLayer);
			if (string.IsNullOrEmpty(strName))
			{
				return null;
			}

			Transform t = gameObject.transform.FindChild(strName);
			if (t != null)
			{
				return t.gameObject;
            }

			return null;
		}

        /// <summary>
        /// 设置物品品质颜色
        /// color==0，没有品质
        /// color!=0，有品质
        /// color==4或color>=5，使用特效
        /// </summary>
        /// <param name="color">颜色索引</param>
        public void SetIconQualityColor(int color)
        {
            // Colours 1 to 6 set the matching frame; 0, negative or larger values leave any
            // existing frame as it is. Example: 5 sets the purple frame and takes the effect path;
            // 3 sets the yellow frame and clears the effect layer.
            if (color >= 1 && color < ms_strPropsColor.Length)
            {
                SetIconImage(EnumIconBoxLayer.PropsColor_Layer, ms_strPropsColor[color]);
            }

            // Same threshold as SetProps: colour 4, or any colour from 5 up.
            if (color >= 5 || color == 4)
            {
                SetIconEffect(EnumIconBoxLayer.PropsEffect_Layer, color);
            }
            else
            {
                ClearLayer(EnumIconBoxLayer.PropsEffect_Layer);
            }
        }

        /// <summary>
        /// 设置坐骑栏位的上箭头标志
        /// </summary>
        public void SetRideArrow(bool set)
        {
            // true shows the up arrow on the ride arrow layer; false hides it by z without
            // destroying the child.
            if (set)
            {
                SetIconImage(EnumIconBoxLayer.RideArrow_Layer, "UpArrow_RGB");
            }
            else
            {
                // 清除
                ClearLayer(EnumIconBoxLayer.RideArrow_Layer);
            }
        }

        /// <summary>
        /// 设置坐骑的战斗状态
        /// </summary>
        /// <param name="state">TAG_JOYPET_STATE</param>
        public void SetRideState(int state)
        {
            // States 1 and 2 show one of two badges, 0 hides the layer, and any other value leaves
            // it as it was.
            if (state == 1)
            {
                // 出战
                SetIconImage(EnumIconBoxLayer.RideState_Layer, "PrepareFight_RGB");
            }
            else if (state == 2)
            {
                // 远征
                SetIconImage(EnumIconBoxLayer.RideState_Layer, "Breeding_RGB");
            }
            else if (state == 0)
            {
                // 休息
                ClearLayer(EnumIconBoxLayer.RideState_Layer);
            }
        }

        /// <summary>
        /// 设置坐骑等级
        /// -1代表不显示
        /// </summary>
        /// <param name="level">坐骑等级</param>
        public void SetRideLevel(int level)
        {
            // -1 hides the level text; any other value, including 0 or other negatives, is shown
            // as written.
            if (level != -1)
            {
                SetIconText(EnumIconBoxLayer.RideLevelNum_Layer, level.ToString());
            }
            else
            {
                ClearLayer(EnumIconBoxLayer.RideLevelNum_Layer);
            }
        }

        /// <summary>
        /// 设置（图片）道具图标
        /// </summary>
        /// <param name="enmLayer">图标框层</param>
        /// <param name="strImage">道具ResID</param>
        public void SetIconImage(EnumIconBoxLayer enmLayer, string strImage)
        {
            // The item icon is loaded asynchronously through the sprite manager and appears only
            // when OnShowSpriteResourceLoaded runs; other layers take the sprite synchronously
            // from the permanent Common atlas. A name missing from the atlas logs an error and
            // leaves the layer unchanged.
            if (enmLayer == EnumIconBoxLayer.PropsImage_Layer)
            {
                LoadResourceForShow(enmLayer, strImage, EnumChildLayerType.Child_TypeImage);
            }
            else 
            {
                Sprite _sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, strImage);
                if (_sprite != null)
                    SetIconImage(enmLayer, _sprite);
                else
                    Debug.Error("common图集中未找到{0}", strImage);
            }
        }

        /// <summary>
        /// 设置（图片）道具图标
        /// </summary>
        /// <param name="kSprite">道具图片</param>
        public void SetIconImage(EnumIconBoxLayer enmLayer, Sprite kSprite)
        {
			// Creates or reuses the child and assigns the sprite, then sets size and placement per
			// layer; layers without a case keep whatever RectTransform the object already had.
			GameObject mImageObj = TryGetImageObj(kSprite, enmLayer);
            switch (enmLayer)
            {
                case EnumIconBoxLayer.PropsImage_Layer:
                case EnumIconBoxLayer.PropsColor_Layer:
                    {
						RectTransform mTrans = mImageObj.GetComponent<RectTransform>();
						if (mTrans != null)
						{
							mTrans.anchorMin = new Vector2(0.5f, 0.5f);
							mTrans.anchorMax = new Vector2(0.5f, 0.5f);
							mTrans.anchoredPosition = Vector2.zero;
							// 74x74 centred is the base cell size; the disable overlay is 76, the
							// selection frame 89 and the tint masks 72, all measured from the same
							// centre.
							mTrans.sizeDelta = new Vector2(74, 74);
						}
                    }
                    break;
                case EnumIconBoxLayer.PropsDisable_Layer:
                    {
						RectTransform mTrans = mImageObj.GetComponent<RectTransform>();
						if (mTrans != null)
						{
							mTrans.anchorMin = new Vector2(0.5f, 0.5f);
							mTrans.anchorMax = new Vector2(0.5f, 0.5f);
							mTrans.anchoredPosition = Vector2.zero;
							mTrans.sizeDelta = new Vector2(76, 76);
						}
                    }
                    break;
                case EnumIconBoxLayer.CellLock_Layer:
                    {
						RectTransform mTrans = mImageObj.GetComponent<RectTransform>();
						if (mTrans != null)
						{
							mTrans.anchorMin = new Vector2(0.5f, 0.5f);
							mTrans.anchorMax = new Vector2(0.5f, 0.5f);
							mTrans.anchoredPosition = Vector2.zero;
							// The cell lock image is a centred 45x56 padlock inside the cell.
							mTrans.sizeDelta = new Vector2(45, 56);
						}
                    }
                    break;
                case EnumIconBoxLayer.CellSelected_Layer:
                    {
						RectTransform mTrans = mImageObj.GetComponent<RectTransform>();
						if (mTrans != null)
						{
							mTrans.anchorMin = new Vector2(0.5f, 0.5f);
							mTrans.anchorMax = new Vector2(0.5f, 0.5f);
							mTrans.anchoredPosition = Vector2.zero;
							mTrans.sizeDelta = new Vector2(89, 89);
						}
                    }
                    break;
                case EnumIconBoxLayer.PropsLock_Layer:
                    {
						RectTransform mTrans = mImageObj.GetComponent<RectTransform>();
						if (mTrans != null)
						{
							mTrans.anchorMin = new Vector2(0.5f, 0.5f);
							mTrans.anchorMax = new Vector2(0.5f, 0.5f);
							// Offset -25, -25 from the centre places the bind lock in the
							// lower-left part of the 74-unit cell.
							mTrans.anchoredPosition = new Vector2(-25, -25);
							mTrans.sizeDelta = new Vector2(20, 23);
						}
                    }
                    break;
                case EnumIconBoxLayer.PropsUp_Layer:
                    {
						RectTransform mTrans = mImageObj.GetComponent<RectTransform>();
						if (mTrans != null)
						{
							// Anchored to the box's bottom-left corner instead of its centre, 16
							// and 17 units in.
							mTrans.anchorMin = new Vector2(0.0f, 0.0f);
							mTrans.anchorMax = new Vector2(0.0f, 0.0f);
							mTrans.anchoredPosition = new Vector2(16, 17);
							mTrans.sizeDelta = new Vector2(19, 19);
						}
                    }
                    break;
                case EnumIconBoxLayer.Cooldown_Layer:
                    {
                        RectTransform mTrans = mImageObj.GetComponent<RectTransform>();
                        if (mTrans != null)
                        {
                            mTrans.anchorMin = new Vector2(0.5f, 0.5f);
                            mTrans.anchorMax = new Vector2(0.5f, 0.5f);
                            mTrans.anchoredPosition = Vector2.zero;
                            mTrans.sizeDelta = new Vector2(74, 74);
                        }

                        // Cached for RefreshCooldownTime and set up as a radial fill from the top,
                        // running counter-clockwise, starting at 0 so nothing is covered until the
                        // refresh writes the real amount.
                        m_cdMaskImg = mImageObj.GetComponent<Image>();
                        if (m_cdMaskImg != null)
                        {
                            m_cdMaskImg.type = Image.Type.Filled;
                            m_cdMaskImg.fillOrigin = (int)Image.Origin360.Top;
                            m_cdMaskImg.fillMethod = Image.FillMethod.Radial360;
                            m_cdMaskImg.fillClockwise = false;

                            m_cdMaskImg.fillAmount = 0;
                        }

                        // Pulls the current cooldown at once; it leaves the fill at 0 for an empty
                        // box or an item whose CooldownType is 0 or less.
                        RefreshCooldownTime();
                    }
                    break;
                case EnumIconBoxLayer.RedMask_Layer:
                    {
						RectTransform mTrans = mImageObj.GetComponent<RectTransform>();
						if (mTrans != null)
						{
							mTrans.anchorMin = new Vector2(0.5f, 0.5f);
							mTrans.anchorMax = new Vector2(0.5f, 0.5f);
							mTrans.anchoredPosition = Vector2.zero;
							mTrans.sizeDelta = new Vector2(72, 72);
						}
						Image mImage = mImageObj.GetComponent<Image>();
						if (mImage != null)
						{
							// The sprite passed in is replaced by null so the layer renders as a
							// plain tinted square: red at alpha 0x59 (about 35%) with the default
							// material.
							mImage.sprite = null;

							mImage.color = new Color32(0xff, 0x00, 0x00, 0x59);
							mImage.material = null;
						}
                    }
                    break;
                case EnumIconBoxLayer.GoldMask_Layer:
                    {
                        RectTransform mTrans = mImageObj.GetComponent<RectTransform>();
                        if (mTrans != null)
                        {
                            mTrans.anchorMin = new Vector2(0.5f, 0.5f);
                            mTrans.anchorMax = new Vector2(0.5f, 0.5f);
                            mTrans.anchoredPosition = Vector2.zero;
                            mTrans.sizeDelta = new Vector2(72, 72);
                        }
                        Image mImage = mImageObj.GetComponent<Image>();
                        if (mImage != null)
                        {
                            mImage.sprite = null;

                            // Same flat-square approach as the red mask, tinted yellow at alpha
                            // 0x59.
                            mImage.color = new Color32(0xe7, 0xd2, 0x2c, 0x59);
                            mImage.material = null;
                        }
                    }
                    break;
				case EnumIconBoxLayer.Grey_Layer:
				{
					RectTransform mTrans = mImageObj.GetComponent<RectTransform>();
					if (mTrans != null)
					{
						mTrans.anchorMin = new Vector2(0.5f, 0.5f);
						mTrans.anchorMax = new Vector2(0.5f, 0.5f);
						mTrans.anchoredPosition = Vector2.zero;
						mTrans.sizeDelta = new Vector2(72, 72);
					}
					Image mImage = mImageObj.GetComponent<Image>();
					if (mImage != null)
					{
						mImage.sprite = null;
						// Grey overlay: 0x96 in every channel, including alpha.
						mImage.color = new Color32(0x96, 0x96, 0x96, 0x96);
						mImage.material = null;
					}
				}
					break;
                // Both arrows are 16x16 in the lower-right part of the cell, at 25, -25 from the
                // centre.
                case EnumIconBoxLayer.Arrow_Layer:
				case EnumIconBoxLayer.EquipLevelUp_Layer:
					{
						RectTransform mTrans = mImageObj.GetComponent<RectTransform>();
						if (mTrans != null)
						{
							mTrans.anchorMin = new Vector2(0.5f, 0.5f);
							mTrans.anchorMax = new Vector2(0.5f, 0.5f);
							mTrans.anchoredPosition = new Vector2(25, -25);
							mTrans.sizeDelta = new Vector2(16, 16);
						}
					}
					break;
                case EnumIconBoxLayer.RideState_Layer:
                    {
                        RectTransform mTrans = mImageObj.GetComponent<RectTransform>();
                        if (mTrans != null)
                        {
                            mTrans.anchorMin = new Vector2(0.5f, 0.5f);
                            mTrans.anchorMax = new Vector2(0.5f, 0.5f);
                            mTrans.anchoredPosition = new Vector2(15, -15);
                            mTrans.sizeDelta = new Vector2(45, 45);
                        }
                    }
                    break;
                // Same spot and size as the compare arrows, so a ride arrow and a compare arrow
                // would overlap.
                case EnumIconBoxLayer.RideArrow_Layer:
                    {
                        RectTransform mTrans = mImageObj.GetComponent<RectTransform>();
                        if (mTrans != null)
                        {
                            mTrans.anchorMin = new Vector2(0.5f, 0.5f);
                            mTrans.anchorMax = new Vector2(0.5f, 0.5f);
                            mTrans.anchoredPosition = new Vector2(25, -25);
                            mTrans.sizeDelta = new Vector2(16, 16);
                        }
                    }
                    break;
				case EnumIconBoxLayer.Equiped_Layer:
					{
						RectTransform mTrans = mImageObj.GetComponent<RectTransform>();
						if (mTrans != null)
						{
							// Top-left anchor and pivot, 13 units in from the corner and scaled to
							// 0.6, so the 74x74 image appears about 44x44.
							mTrans.anchorMin = new Vector2(0, 1);
							mTrans.anchorMax = new Vector2(0, 1);
							mTrans.pivot = new Vector2(0, 1);
							mTrans.anchoredPosition = new Vector2(13, -13);
							mTrans.sizeDelta = new Vector2(74, 74);
							mTrans.localScale = new Vector3(0.6f, 0.6f, 1);
						}
					}
					break;
                case EnumIconBoxLayer.PropsStarImg_Layer:
                    {
						RectTransform mTrans = mImageObj.GetComponent<RectTransform>();
						if (mTrans != null)
						{
							mTrans.anchorMin = new Vector2(0.5f, 0.5f);
							mTrans.anchorMax = new Vector2(0.5f, 0.5f);
							// Upper-left badge at -25, 25; the star count text and stone quality
							// image share this spot.
							mTrans.anchoredPosition = new Vector2(-25, 25);
							mTrans.sizeDelta = new Vector2(32, 30);
						}
                    }
                    break;
                case EnumIconBoxLayer.ZhenXi_Layer:
                    {
						RectTransform mTrans = mImageObj.GetComponent<RectTransform>();
						if (mTrans != null)
						{
							mTrans.anchorMin = new Vector2(0.5f, 0.5f);
							mTrans.anchorMax = new Vector2(0.5f, 0.5f);
							// Upper-right badge at 25, 30, sized 41x24.
							mTrans.anchoredPosition = new Vector2(25, 30);
							mTrans.sizeDelta = new Vector2(41, 24);
						}
                    }
                    break;
                case EnumIconBoxLayer.Stone_QualityImg_Layer:
                    {
						RectTransform mTrans = mImageObj.GetComponent<RectTransform>();
						if (mTrans != null)
						{
							mTrans.anchorMin = new Vector2(0.5f, 0.5f);
							mTrans.anchorMax = new Vector2(0.5f, 0.5f);
							mTrans.anchoredPosition = new Vector2(-25, 25);
							mTrans.sizeDelta = new Vector2(32, 30);
						}
                    }
                    break;
            }
        }

        void SetIconEffect(EnumIconBoxLayer enmLayer, int iColor)
        {
        }

        public void SetIconText(EnumIconBoxLayer enmLayer, string strText)
        {
			// Creates or reuses the text child, then sets size, font, colour, alignment and text
			// per layer; for a layer without a case the text is not set.
			GameObject mGo = TryGetTextObj(enmLayer);
            switch (enmLayer)
            {
                case EnumIconBoxLayer.PropsNum_Layer:
                    {
						RectTransform mTrans = mGo.GetComponent<RectTransform>();
						if (mTrans != null)
						{
							mTrans.anchorMin = new Vector2(0.5f, 0.5f);
                            mTrans.anchorMax = new Vector2(0.5f, 0.5f);
							mTrans.anchoredPosition = new Vector2(9, -28);
							mTrans.sizeDelta = new Vector2(50, 30);
						}
						Text mText = mGo.GetComponent<Text>();
						if (mText != null)
						{
							// Font index 2 from UINameLabelManager is used by every text layer
							// here except the ride level, which takes index 1.
							mText.font = UINameLabelManager.GetInstance().GetFonts(2);
                            mText.fontSize = 17;
							mText.color = Color.white;
							mText.alignment = TextAnchor.MiddleRight;
							mText.text = strText;
                            // Overflow lets long counts run past the 50-unit box instead of
                            // wrapping.
                            mText.horizontalOverflow = HorizontalWrapMode.Overflow;
						}
                    }
                    break;
                case EnumIconBoxLayer.CellLock_LayerTips:
                    {
						RectTransform mTrans = mGo.GetComponent<RectTransform>();
						if (mTrans != null)
						{
							mTrans.anchorMin = new Vector2(0.5f, 0.5f);
							mTrans.anchorMax = new Vector2(0.5f, 0.5f);
							mTrans.anchoredPosition = Vector2.zero;
							mTrans.sizeDelta = new Vector2(50, 74);
						}
						Text mText = mGo.GetComponent<Text>();
						if (mText != null)
						{
							mText.font = UINameLabelManager.GetInstance().GetFonts(2);
							mText.fontSize = 18;
							// Light blue text: 0.4, 0.8, 1.0.
							mText.color = new Color(0.4f, 0.8f, 1.0f);
							mText.alignment = TextAnchor.MiddleCenter;
							mText.text = strText;
						}
                    }
                    break;

                case EnumIconBoxLayer.PropsStarNum_Layer:
                    {
						RectTransform mTrans = mGo.GetComponent<RectTransform>();
						if (mTrans != null)
						{
							mTrans.anchorMin = new Vector2(0.5f, 0.5f);
							mTrans.anchorMax = new Vector2(0.5f, 0.5f);
							mTrans.anchoredPosition = new Vector2(-25, 25);
							mTrans.sizeDelta = new Vector2(32, 30);
						}
						Text mText = mGo.GetComponent<Text>();
						if (mText != null)
						{
							mText.font = UINameLabelManager.GetInstance().GetFonts(2);
							mText.fontSize = 18;
                            // Violet: 162/255 red, no green, full blue.
                            mText.color = new Color(162.0f / 255.0f, 0, 1.0f);
							mText.alignment = TextAnchor.MiddleCenter;
							mText.text = strText;
						}
                    }
                    break;
                case EnumIconBoxLayer.RideLevelNum_Layer:
                    {
                        RectTransform mTrans = mGo.GetComponent<RectTransform>();
                        if (mTrans != null)
                        {
                            mTrans.anchorMin = new Vector2(0.5f, 0.5f);
                            mTrans.anchorMax = new Vector2(0.5f, 0.5f);
                            mTrans.anchoredPosition = new Vector2(-15, 25);
                            mTrans.sizeDelta = new Vector2(45, 30);
                        }
                        Text mText = mGo.GetComponent<Text>();
                        if (mText != null)
                        {
                            mText.font = UINameLabelManager.GetInstance().GetFonts(1);
                            mText.fontSize = 23;
                            mText.color = new Color(126.0f / 255.0f, 255.0f / 255.0f, 0, 1.0f);
                            mText.alignment = TextAnchor.MiddleLeft;
                            mText.text = strText;
                        }
                        // Pooled text objects can keep a disabled Outline after ClearLayer, so one
                        // is added only when missing and otherwise re-enabled.
                        var outline = mGo.GetComponent<Outline>();
                        if (outline == null) mGo.AddComponent<Outline>();
                        else if (!outline.enabled) outline.enabled = true;
                    }
                    break;
                case EnumIconBoxLayer.PropsPrefix_Layer:
                    {
                        RectTransform mTrans = mGo.GetComponent<RectTransform>();
                        if (mTrans != null)
                        {
                            mTrans.anchorMin = new Vector2(0.5f, 0.5f);
                            mTrans.anchorMax = new Vector2(0.5f, 0.5f);
                            mTrans.anchoredPosition = new Vector2(25, 25);
                            mTrans.sizeDelta = new Vector2(32, 30);
                        }
                        Text mText = mGo.GetComponent<Text>();
                        if (mText != null)
                        {
                            mText.font = UINameLabelManager.GetInstance().GetFonts(2);
                            mText.fontSize = 18;
                            mText.color = new Color(255.0f / 255, 191.0f / 255, 54.0f / 255, 1.0f);
                            mText.alignment = TextAnchor.MiddleCenter;
                            mText.text = strText;
                        }
                        var outline = mGo.GetComponent<Outline>();
                        if (outline == null) mGo.AddComponent<Outline>();
                        else if (!outline.enabled) outline.enabled = true;
                    }
                    break;
                case EnumIconBoxLayer.Stone_QualityText_Layer:
                    {
                        RectTransform mTrans = mGo.GetComponent<RectTransform>();
                        if (mTrans != null)
                        {
                            mTrans.anchorMin = new Vector2(0.5f, 0.5f);
                            mTrans.anchorMax = new Vector2(0.5f, 0.5f);
                            mTrans.anchoredPosition = new Vector2(-25, 27);
                            mTrans.sizeDelta = new Vector2(32, 30);
                        }
                        Text mText = mGo.GetComponent<Text>();
                        if (mText != null)
                        {
                            mText.font = UINameLabelManager.GetInstance().GetFonts(2);
                            mText.fontSize = 18;
                            mText.color = new Color(162.0f / 255.0f, 0, 1.0f);
                            mText.alignment = TextAnchor.MiddleCenter;
                            mText.text = strText;
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// 设置道具锁定信息
        /// </summary>
        /// <param name="bLock"></param>
        /// <param name="strLockTips"></param>
		public void SetLockInfo(bool bLock, string strLockTips = null)
		{
			// Locking shows the lock image and, when tip text is given, the tip layer; a null or
			// empty tip leaves any earlier tip text in place. Unlocking hides both layers by z
			// without destroying them.
			if (bLock)
			{
				SetIconImage(EnumIconBoxLayer.CellLock_Layer, "locker_RGB");
				if (!string.IsNullOrEmpty(strLockTips))
				{
					SetIconText(EnumIconBoxLayer.CellLock_LayerTips, strLockTips);
				}
			}
			else
			{
				// 清除道具事宜描述信息
				ClearLayer(EnumIconBoxLayer.CellLock_Layer);
				ClearLayer(EnumIconBoxLayer.CellLock_LayerTips);
			}
		}

        /// <summary>
        /// 设置道具信息
        /// </summary>
        /// <param name="itemid">道具ID</param>
        public void SetPropsByItemID(uint itemid, int iShowLayerMask = 3)
        {
            // Builds an item by trying BuildGameProps and then BuildGamePropsByVID with the same
            // ID; if both fail, or the props service is missing, the box is left unchanged.
            // Default mask 3 shows only the quality frame (bit 1) and the icon (bit 2).
            IGamePropsSys propsSys = (GameKernel.Get(EServiceType.GamePropsSys)) as IGamePropsSys;
            if (propsSys != null)
            {
                GameProps props = propsSys.BuildGameProps(itemid);
                if (props == null)
                    props = propsSys.BuildGamePropsByVID(itemid);
                if (props == null)
                    return;

                SetProps(props, iShowLayerMask);
            }
        }


        /// <summary>
        ///  设置指定游戏道具
        /// </summary>
        public void SetProps(GameProps kGameProps, int iShowLayerMask = 12367)
        {
			// Stores the item and fills the layers chosen by iShowLayerMask, or clears the whole
			// box when the item is null. Bits: 1 frame, 2 icon, 4 count, 8 bind lock, 64 effect,
			// 256 cooldown, 512 red mask, 1024 compare arrow, 4096 star, 8192 prefix, 16384 stone
			// quality, 32768 level-up arrow, 65536 gold mask. Layers whose bit is clear are
			// neither set nor cleared here.
			IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            // Stored before the layers are built because the compare logic, masks and cooldown
            // refresh read m_kProps rather than the argument.
            m_kProps = kGameProps;
           
            if (kGameProps != null)
            {
                // 设置道具图标
                if ((2 & iShowLayerMask) != 0)
                {
                    // Asynchronous: the icon appears after the sprite finishes loading.
                    SetIconImage(EnumIconBoxLayer.PropsImage_Layer, kGameProps.PropsImgAtlasKey);
                }
                // 设置物品品质颜色
                if ((1 & iShowLayerMask) != 0 && kGameProps.Color > 0 && kGameProps.Color < ms_strPropsColor.Length &&
					!ms_strPropsColor[kGameProps.Color].Equals(string.Empty))
				{
                    // Only colours with a non-empty frame name add a frame; colour 0 or an
                    // out-of-range colour adds nothing and does not clear an old frame.
                    SetIconImage(EnumIconBoxLayer.PropsColor_Layer, ms_strPropsColor[kGameProps.Color]);
                }
                // 设置道具数量信息
                if ((4 & iShowLayerMask) != 0)
                {
					// A stack of 1 or 0 shows no number. Example: Count 12 shows "12"; Count 1
					// hides the layer.
					if (kGameProps.Count > 1)
					{
						SetIconText(EnumIconBoxLayer.PropsNum_Layer, kGameProps.Count.ToString());
					}
					else
					{
						ClearLayer(EnumIconBoxLayer.PropsNum_Layer);
					}
                }
                //设置物品绑定标志
                if ((8 & iShowLayerMask) != 0)
				{
	                // BindStatus 0 hides the lock; any non-zero status shows it.
	                if (kGameProps.BindStatus == 0)
	                {
	                    ClearLayer(EnumIconBoxLayer.PropsLock_Layer);
	                }
	                else
	                {
						string urlPath = "UI_icon_lock_RGB";
	                    SetIconImage(EnumIconBoxLayer.PropsLock_Layer, urlPath);
	                }
                }
                //设置物品特效
                if ((64 & iShowLayerMask) != 0)
                {
	                // Colour 4 or any colour from 5 up takes the effect path; colours 0 to 3 clear
	                // the effect layer.
	                if (kGameProps.Color >= 5 || kGameProps.Color == 4)
	                {
	                    SetIconEffect(EnumIconBoxLayer.PropsEffect_Layer, kGameProps.Color);
	                }
	                else
	                {
	                    ClearLayer(EnumIconBoxLayer.PropsEffect_Layer);
	                }
                }
                // 冷却信息
                if ((256 & iShowLayerMask) != 0)
                {
					// SetIconImage sets up the radial mask for this layer and refreshes it from
					// the item's cooldown type.
					SetIconImage(EnumIconBoxLayer.Cooldown_Layer, "Item_CDMask_RGB");
                }
				// 设置道具替换和备选信息
				eCompareResult enmCompareResult = eCompareResult.InvalidEquip;
				
				if (m_kProps.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
				{
                    GamePropsEquip propsEquip = m_kProps as GamePropsEquip;
                    // Ride equips are compared with the current ride gear, other equips with the
                    // hero's worn gear; equip-typed items that are not a GamePropsEquip keep
                    // InvalidEquip.
                    if (propsEquip != null && propsEquip.IsRideEquip)
                    {
                        enmCompareResult = gamePropsSys.CompareWithCurRideEquip(m_kProps as GamePropsEquip);
                    }
                    else if (propsEquip != null && !propsEquip.IsRideEquip)
                    {
					    enmCompareResult = gamePropsSys.CompareWithCurEquip(m_kProps as GamePropsEquip);
                    }
				}

                // 设置红色遮罩
                if ((512 & iShowLayerMask) != 0)
                {
	                // The listed comparison results add the red mask; every other result clears
	                // it.
	                switch (enmCompareResult)
	                {
	                    case eCompareResult.HighLevelRecommendDiffAttri: // 红色 
	                    case eCompareResult.HighLevelRecommend:
	                    case eCompareResult.HighLevelNotRecommend:
	                    case eCompareResult.HighLevelNeutral: // 红色
	                    case eCompareResult.DiffGender: // 红色
	                    case eCompareResult.DiffSubweapon: // 红色
							{
								Sprite maskSprite = null;
		                        SetIconImage(EnumIconBoxLayer.RedMask_Layer, maskSprite);
							}
	                        break;
	                    default:
	                        ClearLayer(EnumIconBoxLayer.RedMask_Layer);
	                        break;
	                }
					// Checked after the switch, so a use level above the hero's level adds the red
					// mask even when the comparison cleared it. Example: use level 50 with hero
					// level 40 shows the mask; at hero level 50 the comparison alone decides.
					if (ActorUtility.GetHeroLevel() < m_kProps.PropsUseLevel)
					{
						Sprite maskSprite = null;
						SetIconImage(EnumIconBoxLayer.RedMask_Layer, maskSprite);
					}
                }

                // 设置金色遮罩
                if ((65536 & iShowLayerMask) != 0)
                {
                    // Gold mask when the props ID is in Warehouse.ls_gid and this box's click type
                    // differs from Warehouse.Choose_clickType; otherwise the layer is cleared.
                    if (Warehouse.ls_gid.Contains(m_kProps.PropsID) && m_eClickEventType != Warehouse.Choose_clickType)
					{
						Sprite maskSprite = null;
						SetIconImage(EnumIconBoxLayer.GoldMask_Layer, maskSprite);
					}
					else
                    {
                        ClearLayer(EnumIconBoxLayer.GoldMask_Layer);
                    }
                }

                if ((1024 & iShowLayerMask) != 0)
                {
                    // Green up arrow for the recommend results, orange up arrow for the
                    // different-attribute and different-main-weapon variants, down arrow for not
                    // recommended, and cleared for every other result.
                    switch (enmCompareResult)
                    {
                        case eCompareResult.Recommend:
                        case eCompareResult.HighLevelRecommend:
                            {
                                string urlPath = "UpArrow_RGB";
                                SetIconImage(EnumIconBoxLayer.Arrow_Layer,urlPath);
                            }
                            break;
                        case eCompareResult.RecommendDiffAttri://这几种情况，要显示橙色图标
                        case eCompareResult.RecommendDiffMainWeapon:
                        case eCompareResult.HighLevelRecommendDiffAttri:
                        case eCompareResult.HighLevelRecommendDiffMainWeapon:
                            {
                                string urlPath = "UpArrowOrange_RGB";
                                SetIconImage(EnumIconBoxLayer.Arrow_Layer, urlPath);
                            }
                            break;
                        case eCompareResult.NotRecommend:
                            {
                                string urlPath = "DownArrow_RGB";
                                SetIconImage(EnumIconBoxLayer.Arrow_Layer, urlPath);
                            }
                            break;
                        default:
                            ClearLayer(EnumIconBoxLayer.Arrow_Layer);
                            break;
                    }
                }
				
                // Level-up arrow for equips of colour 5 or higher whose use level is at least 10
                // below the hero's: use level 60 shows it from hero level 70, not at 69. There is
                // no clearing branch, so a shown arrow stays until ClearLayer or Clear removes it.
                if ((32768 & iShowLayerMask) != 0 && (m_kProps.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP) && (m_kProps.Color >= 5))
                {
					GamePropsEquip propsEquip = m_kProps as GamePropsEquip;
					if (propsEquip != null)
					{
						if (propsEquip.PropsUseLevel + 10 <= ActorUtility.GetHeroLevel())
						{
		                    string urlPath = "EquipLevelUpArrow_RGB";
							SetIconImage(EnumIconBoxLayer.EquipLevelUp_Layer, urlPath);
			            }
					}
                }
                
                // 设置宝石品质
                if ((16384 & iShowLayerMask) != 0)
                {
	                // Stones among goods get a background and their quality number; quality 0 or a
	                // missing stone config adds nothing.
	                if (kGameProps.PropsType == net.EnmItemType.ITEM_TYPE_GOODS)
	                {
	                    IGamePropsSys propsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
	                    if (propsSys != null && propsSys.IsStone(kGameProps))
	                    {
	                        pelnelix.C_StoneAttr attr = propsSys.GetStoneAttrById(kGameProps.ItemConfigID);
	                        if (attr != null && attr.ItemQuality > 0)
	                        {
	                            SetIconImage(EnumIconBoxLayer.Stone_QualityImg_Layer, "StoneQualityBG_RGB");
	                            SetIconText(EnumIconBoxLayer.Stone_QualityText_Layer, attr.ItemQuality.ToString());
	                        }
	                    }
	                }
                }


                // 设置星级
                if ((4096 & iShowLayerMask) != 0)
                {
	                // Goods for which IsEquipStarTranItem is true show the star badge with
	                // GetFuncVal as the number; the number is skipped when the item is not a
	                // GamePropsItem.
	                if (kGameProps.PropsType == net.EnmItemType.ITEM_TYPE_GOODS)
	                {
	                    if (kGameProps.IsEquipStarTranItem())
	                    {
	                        SetIconImage(EnumIconBoxLayer.PropsStarImg_Layer, "pros_start_RGB");

	                        var item = kGameProps as GamePropsItem;
	                        if (item != null)
	                        {
	                            SetIconText(EnumIconBoxLayer.PropsStarNum_Layer, item.GetFuncVal().ToString());
	                        }
	                    }
	                }
                }

	            // Equips show their current star count under bit 4096 when star attributes exist,
	            // and a quality prefix under bit 8192.
	            if (kGameProps.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
	            {
	                var equip = kGameProps as GamePropsEquip;
	                if (equip != null)
	                {
	                    if ((4096 & iShowLayerMask) != 0)
	                    {
	                        if (equip.m_kCSEquipAddStarAttr != null)
	                        {
	                            SetIconImage(EnumIconBoxLayer.PropsStarImg_Layer, "pros_start_RGB");
	                            SetIconText(EnumIconBoxLayer.PropsStarNum_Layer, equip.m_kCSEquipAddStarAttr.bCurrStar.ToString());
	                        }
	                    }
	                    // 设置品质前缀
	                    if ((8192 & iShowLayerMask) != 0)
	                    {
	                        string strPrefix = string.Empty;
	                        // 设置装备品质
	                        if (kGameProps.Color == 5
	                            || kGameProps.Color == 4)//紫色和橙色装备
	                        {
	                            // Colours 4 and 5 map Stronger, Fine, Best and Epic to
	                            // one-character prefixes and other qualities to none; colour 6
	                            // shows the numeric Quality; other colours show no prefix. An
	                            // empty prefix leaves any earlier prefix text in place.
	                            switch ((ePropsQuality)equip.Quality)
	                            {
	                                case ePropsQuality.Stronger:
	                                    strPrefix = "加";
	                                    break;
	                                case ePropsQuality.Fine:
	                                    strPrefix = "精";
	                                    break;
	                                case ePropsQuality.Best:
	                                    strPrefix = "極";
	                                    break;
	                                case ePropsQuality.Epic:
	                                    strPrefix = "史";
	                                    break;
	                            }
	                        }
	                        else if (kGameProps.Color == 6)//红色装备
	                        {
	                            strPrefix = equip.Quality.ToString();
	                        }
	                        if (!string.IsNullOrEmpty(strPrefix))
	                        {
	                            SetIconText(EnumIconBoxLayer.PropsPrefix_Layer, strPrefix);
	                        }
	                    }
	                }
	            }

                // 添加事件回调
                if (OnFillPropEvent != null)
                {
                    OnFillPropEvent.Invoke();
                }
            }
            else
            {
                // 清除道具信息，清理掉所有层次
                Clear();
            }
        }


        /// <summary>
        /// 禁用图标框,灰色无法点击
        /// </summary>
        public void DisableIconBox()
        {
            // Covers the cell with the black overlay and sets the click type to None, which
            // OnPointerClick ignores. The previous click type is not kept, so EnableIconBox must
            // be told which one to restore.
            SetIconImage(EnumIconBoxLayer.PropsDisable_Layer, "UI_icon_Black_RGB");
            m_eClickEventType = EnmuIconClickEventType.IconClick_None;
        }
        /// <summary>
        /// 启用图标框,恢复点击事件
        /// </summary>
        public void EnableIconBox(EnmuIconClickEventType eClickEventType)
        {
			// Hides the overlay by z rather than destroying it, which IsDisableIconBox reads as
			// enabled.
			ClearLayer(EnumIconBoxLayer.PropsDisable_Layer);
            m_eClickEventType = eClickEventType;

        }

        /// <summary>
        /// 检查图标是不是禁用
        /// </summary>
        /// <returns></returns>
        public bool IsDisableIconBox()
        {
            bool bIsDisable = false;

            // Disabled means the overlay child exists, is active and sits near z = 0; after
            // EnableIconBox it is at z = -100000 and counts as enabled, and after a destroying
            // clear it is gone.
            GameObject kLayer = GetChildObject(EnumIconBoxLayer.PropsDisable_Layer);
            if (kLayer != null)
            {
				if (kLayer.activeSelf)
				{
					if (kLayer.transform.localPosition.z > -1 && kLayer.transform.localPosition.z < 1) bIsDisable = true;
				}
            }

            return bIsDisable;
        }

        /// <summary>
        /// 刷新道具在冷却类型上的冷却时间显示
        /// </summary>
        public void RefreshCooldownTime()
        {
			// Needs an item with a positive CooldownType and the mask image cached by the Cooldown
			// layer; any missing piece leaves the fill unchanged. The value from
			// GetCooldownInfoByType becomes fillAmount directly, which Unity clamps to 0..1.
			if (m_kProps == null)return;
            if (m_kProps.CooldownType <= 0) return;

            if (m_cdMaskImg != null)
            {
                IGamePropsSys propsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
                if (propsSys != null)
                {
                    m_cdMaskImg.fillAmount = propsSys.GetCooldownInfoByType(m_kProps.CooldownType);
                }
            }
        }

        /// <summary>
        /// 是不是一个坐骑道具
        /// </summary>
        /// <param name="kProp"></param>
        /// <returns></returns>
        private bool IsRideItem(GameProps kProp)
        {
            // Ride items are goods whose first function entry has FauncID 5 or 12; other item
            // types return false. The argument must not be null, and FuncParams[0] is read without
            // a length check.
            if (kProp.PropsType == net.EnmItemType.ITEM_TYPE_GOODS)
            {
                GamePropsItem item = kProp as GamePropsItem;
                if (item != null)
                {
                    int mFuncID = item.m_kGoodsBaseInfo.FuncParams[0].FauncID;
                    if (mFuncID == 5 || mFuncID == 12)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 是不是一个潜能符石道具
        /// </summary>
        /// <param name="kProp"></param>
        /// <returns></returns>
        private bool IsQianNengItem(GameProps kProp)
        {
            // Equips with WearPos 36 to 39 inclusive count; 35 or 40 do not.
            if (kProp.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
            {
                GamePropsEquip item = kProp as GamePropsEquip;
                if (item != null && item.m_kEquipBaseInfo.WearPos >= 36
                    && item.m_kEquipBaseInfo.WearPos <= 39)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 设置
        /// </summary>
        /// <param name="bSelected"></param>
        protected void _SetSelected(bool bSelected)
        {
            // Stores the flag and shows or hides the selection frame; events are left to
            // HandleIconSelection.
            m_bSelected = bSelected;
            if (bSelected)
            {
                string strImage = "UI_IconSelected_RGB";
                SetIconImage(EnumIconBoxLayer.CellSelected_Layer, strImage);
            }
            else
            {
                ClearLayer(EnumIconBoxLayer.CellSelected_Layer);
            }
        }

        /// <summary>
        /// Payload carried through the asynchronous sprite load to say which layer and which kind
        /// of child to fill.
        /// </summary>
        private struct ChildLayerDesc
        {
            public EnumIconBoxLayer m_enmLayer;
            public EnumChildLayerType m_enmType;
        }

        /// <summary>
        /// Kinds of layer child; LoadResourceForShow and OnShowSpriteResourceLoaded act only on
        /// Child_TypeImage.
        /// </summary>
        private enum EnumChildLayerType
        {
            Child_TypeImage = 0,
            Child_TypeText = 1,
            Child_TypeEffect = 2,
        }
    }

}
