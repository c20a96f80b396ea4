/*
 * Restores and upgrades the family's starred equipment in a star-upgrade panel. It listens for two
 * server replies and the family system's star-info event, and on Start, each enable or each info
 * update it restores the item the family record says is placed for upgrade. The restore runs as a
 * coroutine guarded by m_isShowing, and every exit path of that coroutine clears the flag. The
 * pass finds the bag holding the recorded item, switches the tab control to it, finds its icon and
 * compares quality, color and star with the record. A match is clicked into the upgrade UI; a miss
 * or mismatch shows a tip and asks the server to give the item back.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using CyteTia.Framework;

namespace CyteTia
{
    public class FamilyEquipStar : MonoBehaviour
    {
        //------------------------------------------       
        //--------------脚本相关---------------------
        //------------------------------------------
        //升星功能类
        public FamilyEquipStarUI m_scriptUpStar;
        //背包类
        public Bag m_ScriptBag;
        //侠客装备类
        public HeroEquip m_ScHeroEquip;

        //坐骑装备类
        public RideEquip m_ScRideEquip;
        //选项卡切换
        public TabControl m_ScriptTabControl;

        /// <summary>
        /// Registers handlers for the star-add and get-back replies on the game server connector
        /// and subscribes to the family star-info event; OnDestroy removes exactly these three, so
        /// any handler added here needs a matching removal there.
        /// </summary>
        void Start()
        {
            //升星请求和显示
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_FAMILY_EQUIP_ADD_STAR,
                 OnFamiyStarUpgrad, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GETBACK_FAMILY_STAR_EQUIP,
                 OnRemoveEquipMsg, eYlmConnectorType.GameSvr);
            // Without the family service no event subscription is made, and only the direct call
            // below triggers a restore.
            IFamilySys FamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (null != FamilySys)
            {
                FamilySys.eventFamilyStarInfoUpdate += OnFamilyInfoUpdate;
            }
            // OnFamilyInfoUpdate sets the flag before the coroutine starts, so that an info update
            // during the same frame does not start a second restore pass.
            OnFamilyInfoUpdate();
        }

        /// <summary>
        /// Each showing requests fresh base star info and at once starts a restore from the cached
        /// record, without waiting for that reply.
        /// </summary>
        void OnEnable()
        {
        	FamilyMsgSender.ReqOnGetFamilyStarBaseInfo();
            OnFamilyInfoUpdate();
        }

        /// <summary>
        /// Deactivating the GameObject stops its coroutines, so a pass cut off mid-way would
        /// otherwise leave m_isShowing true and block every later restore.
        /// </summary>
        void OnDisable()
        {
            m_isShowing = false;
        }

        /// <summary>
        /// Besides unregistering, the references to the linked scripts are dropped.
        /// </summary>
        void OnDestroy()
        {
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_FAMILY_EQUIP_ADD_STAR,
                 OnFamiyStarUpgrad, eYlmConnectorType.GameSvr);
            NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_GETBACK_FAMILY_STAR_EQUIP,
                 OnRemoveEquipMsg, eYlmConnectorType.GameSvr);
            IFamilySys FamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (null != FamilySys)
            {
                FamilySys.eventFamilyStarInfoUpdate -= OnFamilyInfoUpdate;
            }

            m_scriptUpStar = null;
            m_ScriptBag = null;
            m_ScHeroEquip = null;
            m_ScRideEquip = null;
            m_ScriptTabControl = null;

        }

        /// <summary>
        /// True while a restore coroutine is pending or running, so repeated triggers from Start,
        /// OnEnable and info events collapse into one pass.
        /// </summary>
        private bool m_isShowing;
        void OnFamilyInfoUpdate()
        {
            //家族信息更新
            if (!m_isShowing)
            {
                m_isShowing = true;
                StartCoroutine(OnShowSelectedEquip());
            }
        }

        //升星
        void OnFamiyStarUpgrad(CSMsgResult result, net.CSPKG msg)
        {
            // Transport errors are dropped silently. type becomes 1 only when iResult is 0 and
            // bStarStatus is positive: iResult 0 with bStarStatus 2 gives 1, iResult 0 with
            // bStarStatus 0 gives 0. The result code and type go to AfterUpgradeStar with two zero
            // arguments.
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            net.CSResFamilyEquipAddStar msgSuccess = msg.stBody.stCSResFamilyEquipAddStar;
            sbyte type = 0;
            if (msgSuccess.iResult == 0 && msgSuccess.bStarStatus > 0) {//大师成功 飘字+大师文本
                type = 1;
            }
            m_scriptUpStar.AfterUpgradeStar(msgSuccess.iResult, type, 0, 0);

            //成功星级大于0 需要 脱下武器
            if (msgSuccess.bStarStatus != 0)
            {
                // Runs for any non-zero bStarStatus, since this check does not look at iResult.
                m_scriptUpStar.OnConfirmTakeoff(null);
            }
        }

        /// <summary>
        /// Only when iResult is 0 does it clear the item GID in the cached family record, then asks
        /// the main star UI, if that object and component exist, to refresh its red-dot state.
        /// </summary>
        void OnRemoveEquipMsg(CSMsgResult result, net.CSPKG msg) {
            if(result != CSMsgResult.NoError) {
                return;
            }
            if(msg.stBody.stCSResGetBackFamilyStarEquip.iResult == 0) {
                IFamilySys iFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                if(null == iFamilySys) {
                    return;
                }
                if(null == iFamilySys.FamilstarEquipInfo) {
                    return;
                }
                // With the GID at zero, the next restore pass falls back to the equipment tab and
                // selects nothing.
                iFamilySys.FamilstarEquipInfo.stOwnStarEquip.ullItemGID = 0;

                IUISys iUisys = GameKernel.Get(EServiceType.UISys) as IUISys;
                if (iUisys != null)
                {
                    GameObject starUIObj = iUisys.GetUI(UIID.UIID_FamilyStarMainUI);
                    if (starUIObj != null)
                    {
                        //更新 红点状态
                        FamilyStarMainUI equipStarScript = starUIObj.GetComponent<FamilyStarMainUI>();
                        if (equipStarScript != null)
                        {
                            equipStarScript.OnUpdateRedPoint();
                        }
                    }
      
                }
            }
        }


        //---------------界面显示相关-------------------------
        IEnumerator OnShowSelectedEquip()
        {
            // Defers reading the record until the end of the current frame.
            yield return new WaitForEndOfFrame();

            IFamilySys iFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            // Without the family service or its record there is nothing to restore, so the
            // equipment tab is shown by default.
            if (null == iFamilySys)
            {
                ChangeTab(net.EnmBagType.BAG_TYPE_EQUIP);
                m_isShowing = false;
                yield break;
            }
            
            if( null == iFamilySys.FamilstarEquipInfo) {
                ChangeTab(net.EnmBagType.BAG_TYPE_EQUIP);
                m_isShowing = false;
                yield break;
            }

			ulong itemID = 0;
            itemID = iFamilySys.FamilstarEquipInfo.stOwnStarEquip.ullItemGID;

			// A GID of zero means no item is placed; ulong cannot be negative, so this only
			// catches zero.
			if (itemID <= 0)
			{
                ChangeTab(net.EnmBagType.BAG_TYPE_EQUIP);
				m_isShowing = false;
				yield break;
			}

			net.EnmBagType bagType = GetBagTypeWithEquipID(itemID);

            // A type outside the open range between BAG_TYPE_BEGIN and BAG_TYPE_END is treated as
            // the item being absent from every bag, so the player gets the changed tip and a
            // get-back request is sent for the hero role.
            if (bagType <= net.EnmBagType.BAG_TYPE_BEGIN ||
                bagType >= net.EnmBagType.BAG_TYPE_END) {

                    ChangeTab(net.EnmBagType.BAG_TYPE_EQUIP);
                    ShowTipsOnEquipChanged();
                    FamilyMsgSender.ReqGetBackFamilyStarEquip(EnterGameData.m_uiHeroRoleID);
                    m_isShowing = false;
                    yield break;
                }

            // GetIconBox selects the same tab again itself before searching.
            ChangeTab(bagType);

            yield return new WaitForEndOfFrame();

                IconBox iconBox = GetIconBox(bagType, itemID);

                // A further frame passes before the icon is compared and clicked.
                yield return new WaitForEndOfFrame();
                if (iconBox != null)
                {
                    // An item whose attributes no longer match the record is handed back rather
                    // than shown.
                    if( EquipHasChanged(iconBox) ) {
                        ShowTipsOnEquipChanged();
                        FamilyMsgSender.ReqGetBackFamilyStarEquip(EnterGameData.m_uiHeroRoleID);
                        m_isShowing = false;
                    } else {
                        // The send flag is off only around the click; if ClickEquipIcon rejects
                        // the item it returns early and the flag is still set back to true.
                        // Without the upgrade script nothing is clicked but the flag is still
                        // cleared.
                        if (m_scriptUpStar != null) {
                            m_scriptUpStar.SetSendFlag(false);
                            ClickEquipIcon(iconBox);
                            m_scriptUpStar.SetSendFlag(true);
                        }
                        m_isShowing = false;
                    }

                    yield break;
                }

                // Reached when GetIconBox returned null, including for a bag type it has no case
                // for.
                ShowTipsOnEquipChanged();
                FamilyMsgSender.ReqGetBackFamilyStarEquip(EnterGameData.m_uiHeroRoleID);

                m_isShowing = false;

            }
            
        /// <summary>
        /// Only the prop, equip and ride bag types switch tabs; any other type leaves the tab
        /// unchanged.
        /// </summary>
        void ChangeTab(net.EnmBagType type)
        {
            switch (type)
            {
                case net.EnmBagType.BAG_TYPE_PROP:
                    m_ScriptTabControl.OnSelectBagTable();
                    break;
                case net.EnmBagType.BAG_TYPE_EQUIP:
                    m_ScriptTabControl.OnSelectEquipTable();
                    break;
                case net.EnmBagType.BAG_TYPE_RIDE:
                    m_ScriptTabControl.OnSelectRideTable();
                    break;
            }
        }
        
        //---------------外部调用接口------------------------
        net.EnmBagType GetBagTypeWithEquipID(ulong equipID)
        {
            // Returns BAG_TYPE_BEGIN when the props service is missing, which OnShowSelectedEquip
            // treats as not found.
            IGamePropsSys iSysProps = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            if (iSysProps == null)
            {
                return net.EnmBagType.BAG_TYPE_BEGIN;
            }

            GamePropsMgr iPropsMgr = iSysProps.PropsMgr;

            // If QueryProps leaves this untouched, the value stays outside the valid range checked
            // by the caller.
            net.EnmBagType bagType = net.EnmBagType.BAG_TYPE_BEGIN;
            iPropsMgr.QueryProps(equipID, ref bagType);

            return bagType;
        }

        //提示家族星级装备发生变化
        void ShowTipsOnEquipChanged()
        {
            IGameTextManager iGameText = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (null != iGameText)
            {
                iGameText.ShowGameText(ENMGameTextID.TEXTID_FAMILY_STAR_CHANGED);
            }
        }
        
        //家族星级装备发生变化
        bool EquipHasChanged(IconBox currIconBox)
        {
            // Compares quality, then color, then star. A missing family service or a prop that is
            // not equipment counts as unchanged. An item without star attributes counts as star 0,
            // so a record with iStar 0 matches it while iStar 3 marks it changed.
            IFamilySys iFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (null == iFamilySys) {
                return false;
            }
            var item = currIconBox.Props as GamePropsEquip;
            if( item == null ) {
                return false;
            }
            if(item.Quality != iFamilySys.FamilstarEquipInfo.stOwnStarEquip.bQuality) {
                return true;
            }
            if(item.Color != iFamilySys.FamilstarEquipInfo.stOwnStarEquip.bColor) {
                return true;
            }
            int star = 0;
            if (item.m_kCSEquipAddStarAttr != null) {
                star = item.m_kCSEquipAddStarAttr.bCurrStar;
            }
            if ( star != iFamilySys.FamilstarEquipInfo.stOwnStarEquip.iStar) {
                return true;
            }

            return false;
        }

        //根据背包类型 更新Icon
        IconBox GetIconBox(net.EnmBagType type, ulong itemGid)
        {
            // Each branch selects its own tab before searching that tab's icons.
            switch (type)
            {
                case net.EnmBagType.BAG_TYPE_PROP:
                    return GetBagIconBox(itemGid);
                case net.EnmBagType.BAG_TYPE_EQUIP:
                    return GetEquipIconBox(itemGid);
                case net.EnmBagType.BAG_TYPE_RIDE:
                    return GetRideIconBox(itemGid);
            }
            return null;
        }


        IconBox GetEquipIconBox(ulong itemGid)
        {
            m_ScriptTabControl.OnSelectEquipTable();

            IconBox iconBox = m_ScHeroEquip.GetIconBoxWithGid(itemGid);
            if (iconBox != null)
            {
                return iconBox;
            }

            return null;
        }

        IconBox GetRideIconBox(ulong itemGid)
        {
            m_ScriptTabControl.OnSelectRideTable();

            IconBox iconBox = m_ScRideEquip.GetIconBoxWithGid(itemGid);
            if (iconBox != null)
            {
                return iconBox;
            }

            return null;
        }


        IconBox GetBagIconBox(ulong itemGid)
        {
            m_ScriptTabControl.OnSelectBagTable();
            IconBox iconBox = m_ScriptBag.SearchIconBox(itemGid);
            if (iconBox != null)
            {
                return iconBox;
            }

            return iconBox;
        }

        /// <summary>
        /// Returns false only when the ride service exists and reports zero or fewer rides; a
        /// missing service gives true.
        /// </summary>
        bool hasRide()
        {
            IRideSystem rideSys =
                (IRideSystem)GameKernel.Get(EServiceType.RideSystem);

            if (rideSys != null &&
                 rideSys.GetRideCount() <= 0)
            {
                return false;
            }
            return true;
        }

        public void ClickEquipIcon(IconBox iconBox)
        {
            if (m_scriptUpStar != null)
            {
                // Equipment in the equip bag at slot index 10 is refused with a message box, and
                // so is equipment whose base info has bCanUpgradeStar 0. A null Props skips the
                // second check; only items passing both reach ClickEquip.
                if (iconBox.BagType == net.EnmBagType.BAG_TYPE_EQUIP &&
                    iconBox.SlotIndex == 10)
                {//不允许将【脱下】侠客的装备放到 升星界面 升级或传承
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, ENMGameTextID.TEXTID_WEAPON_CANNOT_UPSTAR, true, null, null, null, null, false, true, 30, null, null, false, null, true);
                    return;
                }

                GamePropsEquip item = iconBox.Props as GamePropsEquip;
                if (item!=null && item.m_kEquipBaseInfo.bCanUpgradeStar == 0)
                {//不可升星的装备不允许放到 升星界面
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, ENMGameTextID.TEXTID_MOUNT_CONT_WENSHENGXING, true, null, null, null, null, false, true, 30, null, null, false, null, true);
                    return;
                }
                m_scriptUpStar.ClickEquip(iconBox);
            }
        }
        
        /// <summary>
        /// Rebuilds the upgrade UI's icons after a bag refresh with the send flag off, then turns
        /// it back on.
        /// </summary>
        public void OnBagRefresh()
        {
            if (m_scriptUpStar != null)
            {
                m_scriptUpStar.SetSendFlag(false);
                m_scriptUpStar.RefreshIconBoxOnBagRefresh();
                m_scriptUpStar.SetSendFlag(true);
            }
        }

    }
}
