/*
 * Runs the mount refine ("forge") sub panel: it shows the five forge attributes of the selected
 * mount with values, maxima, sliders and pending changes, lets the player pick a spare mount or a
 * mount token item as material, and sends refine and save requests to IRideSystem. UpdateSubPanel
 * and ToggleShowHide fill the display, OnEatRideOpen builds the material list, and OnSelectEatRide
 * stores the chosen ID and shows the cost. OnClickForge then runs a chain of optional
 * confirmations, ComfirmRefine through ComnfirmRefine3, which ends in RequestRefine. The server's
 * refine callback switches the panel into save-pending mode, and the save callback switches it
 * back. Which mode is current is read from whether m_NomalForgeSelect is active, so the button
 * handlers depend on the mode switches keeping that object's state in step. The system callbacks
 * and the props-change handler are subscribed in OnEnable and removed in OnDisable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// 坐骑界面“锻造”Sub Panel
    /// </summary>
    class Ride_Forge : RideSubPanel
    {
        /// <summary>
        /// Set in UpdateSubPanel to the hero's level followed by the mount name, tinted by the
        /// mount's quality color.
        /// </summary>
        public Text m_NameText;
        /// <summary>
        /// Active only while a refine result is waiting to be saved or discarded; SetSavehint shows
        /// it, and OnSaveOK1 and ComfirmNotSave hide it.
        /// </summary>
        public GameObject Forgeguard;
        /// <summary>
        /// Its active state is the switch for also consuming the item whose ID is m_DaweiwanID;
        /// OnCheckDaWeiWan flips it, ComnfirmRefine3 sends it with the request, and OnRifineOk
        /// lowers the local stack count when it is on.
        /// </summary>
        public GameObject m_CheckMark;

        /// <summary>
        /// Popup holding the list of materials that can be consumed; opened by OnEatRideOpen and
        /// closed by ClearPanel.
        /// </summary>
        public GameObject m_EathorsePanel;
        /// <summary>
        /// Template row cloned by AddItem when the scroll content has no spare child to reuse.
        /// </summary>
        public GameObject m_EateRideItem;
        /// <summary>
        /// Scroll content whose children are the material rows; rows are reused by index and never
        /// destroyed, and ClearPanel only hides them.
        /// </summary>
        public GameObject m_EateRideScroolview;

        /// <summary>
        /// In normal mode this button is hidden; in save-pending mode it sits on the left and
        /// discards the result.
        /// </summary>
        public GameObject m_SaveBTN;
        /// <summary>
        /// Refines in normal mode; in save-pending mode it is relabeled and saves the result
        /// instead, see OnClickForge.
        /// </summary>
        public GameObject m_ForgeBTN;
        /// <summary>
        /// Active means normal mode; OnClickForge and OnClickSave branch on this state.
        /// </summary>
        public GameObject m_NomalForgeSelect;
        /// <summary>
        /// Active in save-pending mode, the counterpart of m_NomalForgeSelect.
        /// </summary>
        public GameObject m_SaveNow;

        /// <summary>
        /// Gold cost row; its active state also tells ComfirmRefine2 whether to ask the player to
        /// confirm a gold cost.
        /// </summary>
        public GameObject m_RefineGold;
        public GameObject m_RefineSilver;
        /// <summary>
        /// Shown by SetCostMoney when the refine count read from the system is 50, in place of both
        /// cost rows.
        /// </summary>
        public GameObject m_LimitHint; //选满50次提示

        /// <summary>
        /// Effect objects for the five attributes; the ones listed in m_ChangtiaoAgain are
        /// restarted by PlayChangtiao after a refine or save.
        /// </summary>
        public GameObject StrChangtiao;
        public GameObject AgileChangtiao;
        public GameObject IntChangtiao;
        public GameObject SpiChangtiao;
        public GameObject ConsChangtiao;

        /// <summary>
        /// Current forge values; the matching Max texts show the cap prefixed with "/".
        /// </summary>
        public Text m_StrengthText;
        public Text m_StrengthMaxText;
        public Text m_AgileText;
        public Text m_AgileMaxText;
        public Text m_IntelligenceText;
        public Text m_IntelligenceMaxText;
        public Text m_SpiritText;
        public Text m_SpiritMaxText;
        public Text m_ConstitutionText;
        public Text m_ConstitutionMaxText;

        /// <summary>
        /// Pending change of each attribute from the last refine, filled by SetTempVale with an up
        /// or down marker.
        /// </summary>
        public Text m_StrengthIncText;
        public Text m_AgileIncText;
        public Text m_IntelligenceIncText;
        public Text m_SpiritIncText;
        public Text m_ConstitutionIncText;

        /// <summary>
        /// Shows the refine count from the system in normal mode, hidden in save-pending mode.
        /// </summary>
        public Text m_forgecount;

        /// <summary>
        /// Cost texts; both are reset to "0" after a refine and by clearAdd.
        /// </summary>
        public Text m_RefineCostSilver;
        public Text m_RefineCostGold;
        public Image m_RefineMoneyType;

        /// <summary>
        /// Shows the bag's stack of the item in m_DaweiwanID as "count/1", green when present and
        /// red when none.
        /// </summary>
        public Text m_DaweiwanCount;
        /// <summary>
        /// Slider values are current forge value divided by its max, in 0..1 when the value is
        /// within the cap.
        /// </summary>
        public Slider m_StrengthSlider;
        public Slider m_AgileSlider;
        public Slider m_IntelligenceSlider;
        public Slider m_SpiritSlider;
        public Slider m_ConstitutionhSlider;
        /// <summary>
        /// The RideInfo last drawn; it is the starting point of the slider animation and is
        /// compared by reference to notice a change of mount.
        /// </summary>
        RideInfo m_CurRideInfo;
        /// <summary>
        /// Resolved in Init and again in OnEnable if still null; most methods call it without a
        /// null check.
        /// </summary>
        IRideSystem m_rideSystem;
        /// <summary>
        /// Material slot: shows the chosen material, and its "Image" child is a placeholder whose
        /// active state means no material is chosen.
        /// </summary>
        public IconBox m_RideSelectBTN;
        /// <summary>
        /// GID of the mount being refined, passed to every refine, save and info request.
        /// </summary>
        private ulong m_CurSelectRide = 0;
        /// <summary>
        /// Chosen material: a mount GID for a mount row or a props ID for a token row; 0 when none
        /// is chosen.
        /// </summary>
        private ulong m_CurEatRideID = 0;
        public GameObject m_SelectHint;
        /// <summary>
        /// Vertical step between list rows; AddItem moves each new row down by it and grows the
        /// content by it.
        /// </summary>
        private float m_EatRideItemHeight = 94f;
        /// <summary>
        /// Props ID of the extra item that can be consumed with a refine.
        /// </summary>
        private const Int32 m_DaweiwanID = 110519;
        /// <summary>
        /// Effect objects to restart; rebuilt by OnRifineOk, added to by SetTempVale, and emptied
        /// by clickNotSave.
        /// </summary>
        private List<GameObject> m_ChangtiaoAgain = new List<GameObject>(2);
        /// <summary>
        /// True when the chosen material is a token item rather than a mount; sent with
        /// RequestRefine to say what m_CurEatRideID holds.
        /// </summary>
        private bool isRideMedel = false;
        /// <summary>
        /// True when the chosen token item has color 4 or more, so ComfirmRefine1 asks for
        /// confirmation; both flags are cleared when the list opens.
        /// </summary>
        private bool isGoodRideMedel = false;
        /// <summary>
        /// Display-only props object for the item icon, built from the config ID whether or not the
        /// bag holds any.
        /// </summary>
        private GameProps kPropsDaweiWan;

        public IconBox m_DaweiWanSelectBTN;

        /// <summary>
        /// Resolves the ride system and sets up the item counter and icon; if the ride system is
        /// missing it logs and returns before the props setup.
        /// </summary>
        public override void Init()
        {
            m_rideSystem = GameKernel.Get<IRideSystem>(EServiceType.RideSystem);
            if (m_rideSystem == null)
            {
                Debug.Error("获取坐骑系统接口失败。");
                return;
            }
            //大尉丸
            IGamePropsSys pSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (pSys != null)
            {
                PackBag kAckBag = pSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
                if (kAckBag != null)
                {
                    // A null lookup means the bag holds none, shown as "0/1" in red; otherwise the
                    // stack count is shown in green.
                    GameProps kProps = kAckBag.GetPropsByPropsID((UInt64)m_DaweiwanID);
                    if (kProps == null)
                    {
                        m_DaweiwanCount.text = "0/1";
                        m_DaweiwanCount.color = Color.red;
                    }
                    else
                    {
                        m_DaweiwanCount.text = kProps.Count + "/1";
                        m_DaweiwanCount.color = Color.green;
                    }
                }
            }

            if (pSys != null)
            {
                // Builds the icon from the config ID so the slot shows the item even when the bag
                // has none; clicking it shows a tips popup without buttons.
                kPropsDaweiWan = pSys.BuildGameProps((uint)m_DaweiwanID);
                m_DaweiWanSelectBTN.SetProps(kPropsDaweiWan, 67);
                m_DaweiWanSelectBTN.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                m_DaweiWanSelectBTN.SelectionType = EnmuIconSelectionType.RadioSelection;
                m_DaweiWanSelectBTN.m_eTipsType = EnmuTipsType.IconTips_NoBtn;
            }
        }
        public void OnTweenEnd()
        {
            m_SelectHint.SetActive(false);
        }
        /// <summary>
        /// Subscribes to refine and save results, the hint tween end and bag changes; OnDisable
        /// removes the same handlers so they don't stack across enables.
        /// </summary>
        public void OnEnable()
        {
            if (m_rideSystem == null)
            {
                m_rideSystem = GameKernel.Get<IRideSystem>(EServiceType.RideSystem);
            }

            m_rideSystem.m_OnRifineOKCallback += OnRifineOk;
            m_rideSystem.m_OnSaveOKCallback += OnSaveOK;
            if (m_SelectHint != null)
            {
                // When the "pick a material" hint finishes fading, OnTweenEnd hides it again.
                m_SelectHint.GetComponent<AlphaTween>().m_OnTweenEndCallBack += OnTweenEnd;
            }

            IGamePropsSys pSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (pSys != null)
            {
                // OnAddDaWeiWan keeps the item counter current as the bag changes.
                pSys.OnPropsChange.RegisterHandler(OnAddDaWeiWan);
            }

        }

        /// <summary>
        /// Mirrors OnEnable; the ride callbacks and tween handler are removed only when the ride
        /// system was resolved.
        /// </summary>
        public void OnDisable()
        {
            if (m_rideSystem != null)
            {
                m_rideSystem.m_OnRifineOKCallback -= OnRifineOk;
                m_rideSystem.m_OnSaveOKCallback -= OnSaveOK;
                if (m_SelectHint != null)
                {
                    m_SelectHint.GetComponent<AlphaTween>().m_OnTweenEndCallBack -= OnTweenEnd;
                }
            }

            IGamePropsSys pSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (pSys != null)
            {
                pSys.OnPropsChange.UnregisterHandler(OnAddDaWeiWan);
            }
        }


        /// <summary>
        /// Puts the panel into normal mode: hides the guard, restores button labels, centers the
        /// Forge button at x = 0 and hides the Save button. Forge stays disabled and grey until
        /// SetCostMoney enables it for a chosen material, and the daily count text is shown again.
        /// </summary>
        void OnSaveOK1()
        {
            Forgeguard.SetActive(false);

            m_SaveBTN.transform.FindChild("Text").GetComponent<Text>().text = "保存";
            m_ForgeBTN.transform.FindChild("Text").GetComponent<Text>().text = "煉化";

            m_ForgeBTN.GetComponent<Button>().interactable = false;
            UI_Utl.SetButtonGrey(m_ForgeBTN, true);

            m_NomalForgeSelect.SetActive(true);
            m_SaveNow.SetActive(false);
            m_SaveBTN.SetActive(false);
            m_ForgeBTN.transform.localPosition = new Vector3(0, m_ForgeBTN.transform.localPosition.y, m_ForgeBTN.transform.localPosition.z);

            m_forgecount.gameObject.SetActive(true);
            m_forgecount.text = "今日次數:" + m_rideSystem.GetRefineCount() + "/10";
        }
        /// <summary>
        /// Called by the ride system after a save request; on a kept result the attribute effects
        /// collected by the last refine or redraw are replayed.
        /// </summary>
        void OnSaveOK(bool issave)
        {
            OnSaveOK1();
            if (issave)
            {
                StartCoroutine(PlayChangtiao(m_ChangtiaoAgain));
            }
        }

        /// <summary>
        /// Called by the ride system when a refine succeeds. If the item was ticked, the local
        /// stack is lowered first so the counter is right before the bag refreshes: a stack of 2
        /// becomes "1/1" in green, while a stack of 1 becomes 0, its cell is removed, the tick is
        /// cleared and the counter turns red.
        /// </summary>
        void OnRifineOk()
        {
            IGamePropsSys pSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (m_CheckMark.activeSelf && pSys != null)//这边是消耗大尉丸
            {
                PackBag kAckBag = pSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
                if (kAckBag != null)
                {
                    int dCellIndex = -1;
                    if (kAckBag.GetPropsByPropsID((UInt64)m_DaweiwanID, ref   dCellIndex))
                    {
                        GameProps kProps = kAckBag.GetProps(dCellIndex);
                        if (kProps != null)
                        {
                            kProps.Count = kProps.Count - 1;

                            m_DaweiwanCount.text = kProps.Count + "/1";
                            m_DaweiwanCount.color = Color.green;
                            if (kProps.Count == 0)
                            {
                                kAckBag.RemoveCellProps(dCellIndex);
                                m_CheckMark.SetActive(false);
                                m_DaweiwanCount.color = Color.red;
                            }
                        }
                    }
                }
            }
            // Rebuilds the effect list from the refreshed mount info; a temp value of 999999 is
            // what SetTempVale treats as "no change" for that attribute.
            RideInfo info = m_rideSystem.GetRideInfo(m_CurSelectRide);
            m_ChangtiaoAgain.Clear();
            if (info.iStrengthForgeTemp != 999999)
            {
                m_ChangtiaoAgain.Add(StrChangtiao);
            }
            if (info.iAgilityForgeTemp != 999999)
            {
                m_ChangtiaoAgain.Add(AgileChangtiao);
            }
            if (info.iIntelligenceForgeTemp != 999999)
            {
                m_ChangtiaoAgain.Add(IntChangtiao);
            }
            if (info.iSpiritForgeTemp != 999999)
            {
                m_ChangtiaoAgain.Add(SpiChangtiao);
            }
            if (info.iPhysiqueForgeTemp != 999999)
            {
                m_ChangtiaoAgain.Add(ConsChangtiao);
            }

            // Plays the effects for the attributes that changed.
            StartCoroutine(PlayChangtiao(m_ChangtiaoAgain));

            SetRemainMoney();
            // Switches to save-pending mode, then wipes the cost texts and the chosen material,
            // since the material has been consumed and the next refine needs a new pick.
            SetSavehint();
            m_RefineCostSilver.text = "0";
            m_RefineCostGold.text = "0";
            m_CurEatRideID = 0;

            m_forgecount.gameObject.SetActive(false);
        }

        /// <summary>
        /// Puts the panel into save-pending mode: the two buttons sit side by side at x = -106 and
        /// x = 106, the left one labeled "don't save" and the right one labeled "save". Because
        /// both handlers branch on m_NomalForgeSelect, hiding it here makes OnClickForge save and
        /// OnClickSave discard.
        /// </summary>
        void SetSavehint()
        {
            Forgeguard.SetActive(true);
            m_SaveBTN.SetActive(true);
            m_SaveBTN.transform.FindChild("Text").GetComponent<Text>().text = "不保存";
            m_ForgeBTN.transform.localPosition = new Vector3(106, m_ForgeBTN.transform.localPosition.y, m_ForgeBTN.transform.localPosition.z);

            m_ForgeBTN.transform.FindChild("Text").GetComponent<Text>().text = "保存";
            // Takes y and z from the Forge button so both buttons line up.
            m_SaveBTN.transform.localPosition = new Vector3(-106, m_ForgeBTN.transform.localPosition.y, m_ForgeBTN.transform.localPosition.z);
            // clearAdd disables Forge, so it is re-enabled right after; in this mode it acts as
            // the save button and needs no material.
            clearAdd();
            m_ForgeBTN.GetComponent<Button>().interactable = true;
            UI_Utl.SetButtonGrey(m_ForgeBTN, false);

            m_NomalForgeSelect.SetActive(false);
            m_SaveNow.SetActive(true);
        }
        /// <summary>
        /// 响应炼化按钮
        /// </summary>
        public void OnClickForge()
        {
            // Normal mode refines; in save-pending mode this button keeps the result.
            if (m_NomalForgeSelect.activeSelf)//正常的炼化
            {
                RideInfo kInfo = m_rideSystem.GetRideInfo(m_CurSelectRide);
                // A mount in state 3 cannot be refined; a message box is shown and nothing is
                // sent.
                if (kInfo.bRideState == 3)
                {
                    string strRes = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText((ENMGameTextID)320008);
                    GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage(ENMMessageBoxType.OK, strRes, true, null, null, null, null, false, true);
                    return;
                }
                // The placeholder is visible only while no material is chosen, so instead of
                // refining the pick hint animates and OnTweenEnd hides it when done.
                GameObject item = m_RideSelectBTN.transform.FindChild("Image").gameObject;
                if (item.activeInHierarchy)
                {
                    m_SelectHint.SetActive(true);
                    m_SelectHint.GetComponent<SizeTween>().BeginTween();
                    m_SelectHint.GetComponent<AlphaTween>().BeginTween();
                    return;
                }
                // The cost row is looked up by the current refine count; at a count of 50 the
                // click does nothing, matching the limit hint SetCostMoney shows.
                int iCount = m_rideSystem.GetRefineCount();
                pelnelix.RefineConsume rc = m_rideSystem.GetRefineConsume(iCount);
                if (iCount == 50)
                {
                    return;
                }
                if (rc != null)
                {
                    // The first currency and amount from the cost row are checked first; the
                    // nested callback checks the second currency, and only the innermost callback
                    // moves on to confirmation.
                    MoneyManager.Instance.CheckMoneyIsEnough((net.EnmMoneyType)rc.Type, rc.CurrencyNum, () =>
                    {
                        MoneyManager.Instance.CheckMoneyIsEnough((net.EnmMoneyType)rc.GoldType, rc.GoldNum, () =>
                        {
                            // Refining a mount other than the major one asks for confirmation
                            // first, with ComfirmRefine as the OK callback; otherwise the chain
                            // continues at once.
                            if (m_CurSelectRide != m_rideSystem.GetMajorRideGID())
                            {
                                string strRes1 = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText((ENMGameTextID)320047);
                                Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strRes1, false, ComfirmRefine);
                            }
                            else
                            {
                                ComfirmRefine(null);
                            }
                        });
                    });
                }
            }
            else
            {
                // Save-pending mode: the right button keeps the refine result.
                m_rideSystem.RequestSave(m_CurSelectRide, true);
            }
        }
        /// <summary>
        /// First step of the confirmation chain; each step either shows an OK/CANCEL box whose OK
        /// callback is the next step or calls the next step with null. Here the player is warned
        /// when the chosen material mount has itself been refined. A null lookup, as for a token
        /// item's props ID or no material, skips the warning.
        /// </summary>
        void ComfirmRefine(object p)
        {
            RideInfo rInfo = m_rideSystem.GetRideInfo(m_CurEatRideID);
            if (rInfo != null)
            {
                if (rInfo.IsRefined())
                {
                    string strRes2 = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText((ENMGameTextID)320048);
                    Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strRes2, false, ComfirmRefine1);
                }
                else
                {
                    ComfirmRefine1(null);
                }
            }
            else
            {
                ComfirmRefine1(null);
            }
        }

        /// <summary>
        /// Warns before consuming a high-quality material: a mount with color 4 or more, or, when
        /// the ID is not a mount, a token item flagged by isGoodRideMedel.
        /// </summary>
        void ComfirmRefine1(object p)
        {
            RideInfo rInfo = m_rideSystem.GetRideInfo(m_CurEatRideID);
            if (rInfo != null)
            {
                if (rInfo.bColor >= 4)
                {
                    string strRes2 = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText((ENMGameTextID)320049);
                    Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strRes2, false, ComfirmRefine2);
                }
                else
                {
                    ComfirmRefine2(null);
                }
            }
            else if (isGoodRideMedel)
            {
                string strRes2 = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText((ENMGameTextID)320049);
                Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strRes2, false, ComfirmRefine2);
            }
            else
            {
                ComfirmRefine2(null);
            }
        }

        /// <summary>
        /// When the gold cost row is visible, its text goes into custom string slot 1 before the
        /// message is fetched, so the confirmation can show the gold amount.
        /// </summary>
        void ComfirmRefine2(object p)
        {
            if (m_RefineGold.activeSelf)
            {
                GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).SetCustomStringData(1, m_RefineCostGold.text);
                string strRes2 = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText((ENMGameTextID)320056);
                Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strRes2, false, ComnfirmRefine3);
            }
            else
            {
                ComnfirmRefine3(null);
            }
        }
        /// <summary>
        /// Last step: sends the refine with the target mount, the material ID, whether the item is
        /// ticked, and whether the material ID is a token item's props ID. The result arrives later
        /// through OnRifineOk.
        /// </summary>
        void ComnfirmRefine3(object p)
        {
            bool IsDaWeiWan = true;
            m_rideSystem.RequestRefine(m_CurSelectRide, m_CurEatRideID, (m_CheckMark.activeInHierarchy == IsDaWeiWan), isRideMedel);
        }
        /// <summary>
        /// Click on a list row; only mount rows, whose icon has no Props, open the mount tips
        /// popup, using the GID stored in the row's "GId" text.
        /// </summary>
        public void OnClickHorse(GameObject item)
        {

            Transform icon = item.transform.FindChild("Icon");
            if (icon != null)
            {
                IconBox iconbox = icon.GetComponent<IconBox>();
                if (iconbox != null && iconbox.Props == null)
                {
                    Text id = item.transform.FindChild("GId").GetComponent<Text>();
                    RideInfo info = m_rideSystem.GetRideInfo(UInt64.Parse(id.text));
                    RideTipParam para = new RideTipParam();
                    para.iTipType = 0;
                    para.kRideInfo = info;
                    IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (uiSys == null)
                    {
                        return;
                    }
                    // The popup loads asynchronously; para is passed through to OnRideTipsLoaded.
                    uiSys.ReqLoadUI(UIID.UIID_RIDE_TIPS, OnRideTipsLoaded, para);
                }
            }
        }
        /// <summary>
        /// Passes the mount info to the loaded tips window; it does nothing if loading failed or no
        /// RideTips component is found.
        /// </summary>
        void OnRideTipsLoaded(object para, GameObject go)
        {
            if (go == null || para == null)
            {
                return;
            }
            RideTipParam item = (RideTipParam)para;
            RideTips tip = go.GetComponentInChildren<RideTips>();
            if (tip != null)
            {
                tip.SetTipsParam(item);
            }
        }
        /// <summary>
        /// Picks a list row as material: it copies the row's sprite into the material slot and
        /// stores the row's "GId" text as m_CurEatRideID. It then sets the color, level and arrow
        /// for a mount or a token item, hides the placeholder, fills the cost and closes the list.
        /// </summary>
        public void OnSelectEatRide(GameObject item)
        {
            Transform icon = item.transform.FindChild("Icon");
            if (icon != null)
            {
                IconBox iconbox = icon.GetComponent<IconBox>();
                if (iconbox != null)
                {
                    Transform image = iconbox.transform.FindChild("PropsImage_Layer");
                    if (image != null)
                    {
                        Image img = image.GetComponent<Image>();
                        if (img != null)
                        {
                            m_RideSelectBTN.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, img.sprite);
                            Text id = item.transform.FindChild("GId").GetComponent<Text>();
                            // Holds a mount GID for mount rows and a props ID for token rows, as
                            // written by the two AddEatRideItem overloads.
                            m_CurEatRideID = UInt64.Parse(id.text);
                            if (iconbox.Props == null)
                            {
                                RideInfo info = m_rideSystem.GetRideInfo(m_CurEatRideID);
                                // Quality color is drawn only above 1; lower colors clear the
                                // color and effect layers.
                                if (info.bColor > 1)
                                {
                                    m_RideSelectBTN.SetIconQualityColor(info.bColor);
                                }
                                else
                                {
                                    m_RideSelectBTN.ClearLayer(EnumIconBoxLayer.PropsColor_Layer);
                                    m_RideSelectBTN.ClearLayer(EnumIconBoxLayer.PropsEffect_Layer);
                                }
                                m_RideSelectBTN.SetRideLevel(info.iCarryLevel);
                                RideInfo major = m_rideSystem.GetMajorRideInfo();
                                // The arrow marks a material whose iNakeFight is higher than the
                                // major mount's.
                                if (info.iNakeFight > major.iNakeFight)
                                {
                                    m_RideSelectBTN.SetRideArrow(true);
                                }
                                else
                                {
                                    m_RideSelectBTN.SetRideArrow(false);
                                }
                            }
                            else
                            {
                                if (iconbox.Props.Color > 1)
                                {
                                    m_RideSelectBTN.SetIconQualityColor(iconbox.Props.Color);
                                }
                                else
                                {
                                    m_RideSelectBTN.ClearLayer(EnumIconBoxLayer.PropsColor_Layer);
                                    m_RideSelectBTN.ClearLayer(EnumIconBoxLayer.PropsEffect_Layer);
                                }
                                // Marks the material as a token item for RequestRefine, and flags
                                // colors of 4 or more for the ComfirmRefine1 warning.
                                isRideMedel = true;
                                if (iconbox.Props.Color >= 4)
                                {
                                    isGoodRideMedel = true;
                                }
                                m_RideSelectBTN.SetRideLevel(-1);
                                m_RideSelectBTN.SetRideArrow(false);
                            }
                            GameObject defaultSprite = (GameObject)m_RideSelectBTN.transform.FindChild("Image").gameObject;
                            defaultSprite.SetActive(false);
                        }
                    }
                }

            }
            // Runs even when the row lookups fail; cost depends only on the refine count, and the
            // list is closed either way.
            SetCostMoney();

            ClearPanel();
        }
        void SetRemainMoney()
        {
        }
        /// <summary>
        /// Shows the refine cost for the current count and enables Forge. Example: at count 50 both
        /// cost rows hide, the limit hint shows and Forge stays grey. Otherwise the first
        /// currency's price is shown, and the gold row appears only when GoldNum is nonzero. With
        /// no cost row nothing changes, so Forge stays as clearAdd left it.
        /// </summary>
        void SetCostMoney()
        {

            int iCount = m_rideSystem.GetRefineCount();
            pelnelix.RefineConsume rc = m_rideSystem.GetRefineConsume(iCount);
            if (rc != null)
            {
                if (iCount == 50)
                {
                    m_RefineSilver.SetActive(false);
                    m_RefineGold.SetActive(false);
                    m_LimitHint.SetActive(true);
                    m_ForgeBTN.GetComponent<Button>().interactable = false;
                    UI_Utl.SetButtonGrey(m_ForgeBTN, true);
                    return;
                }
                m_RefineCostSilver.text = TextUtility.GetPriceStr((net.EnmMoneyType)rc.Type, (Int32)rc.CurrencyNum, false);
                if (rc.GoldNum != 0)
                {
                    m_RefineGold.SetActive(true);
                    m_RefineCostGold.text = TextUtility.GetPriceStr((net.EnmMoneyType)rc.GoldType, (Int32)rc.GoldNum, false);
                }
                else
                {

                    m_RefineGold.SetActive(false);
                }
                m_ForgeBTN.GetComponent<Button>().interactable = true;
                UI_Utl.SetButtonGrey(m_ForgeBTN, false);
            }
        }
        /// <summary>
        /// Discards the result: tells the server not to save, clears the local temp values and
        /// redraws. The list is emptied after the redraw so any entries SetTempVale added are gone
        /// and a later OnSaveOK replays nothing.
        /// </summary>
        void clickNotSave()
        {
            m_rideSystem.RequestSave(m_CurSelectRide, false);
            RideInfo info = m_rideSystem.GetRideInfo(m_CurSelectRide);
            info.CleanTemp();
            UpdateSubPanel(info);
            m_ChangtiaoAgain.Clear();
        }
        /// <summary>
        /// In normal mode this sends a save; in save-pending mode, where this button reads "don't
        /// save", it discards.
        /// </summary>
        public void OnClickSave()
        {
            if (m_NomalForgeSelect.activeSelf)
            {
                m_rideSystem.RequestSave(m_CurSelectRide, true);
            }
            else
            {
                clickNotSave();
            }
        }


        /// <summary>
        /// Opens the material list. Mounts come first: it skips the major mount, the mount being
        /// refined and any in state 3, so neither can consume itself. Then come the bag's mount
        /// token items. Both loops share addcount, so rows fill the list in order and are reused by
        /// index.
        /// </summary>
        public void OnEatRideOpen()
        {
            isRideMedel = false;
            isGoodRideMedel = false;
            UInt64 majorgid = m_rideSystem.GetMajorRideGID();
            RideInfo info1 = m_rideSystem.GetRideInfo(m_CurSelectRide);
            // A mount in state 3 can't be refined, so the list is not opened.
            if (info1.bRideState == 3)
            {
                IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                gameTextManager.ShowGameText((ENMGameTextID)320008);
                return;
            }

            int count = m_rideSystem.GetRideCount();
            int addcount = 0;
            for (int i = 0; i < count; ++i)
            {
                RideInfo info = m_rideSystem.GetRideInfo(i);

                if (info.ullRideGID == majorgid
                    || info.ullRideGID == m_CurSelectRide
                    || info.bRideState == 3)
                {
                    continue;
                }
                RideResInfo resinfo = m_rideSystem.GetRideResInfo((UInt32)info.iRideID);

                AddEatRideItem(addcount, info.ullRideGID, resinfo, info);
                addcount++;
            }
            //坐骑令
            IGamePropsSys pSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (pSys != null)
            {
                PackBag kAckBag = pSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
                if (kAckBag != null)
                {
                    List<GamePropsItem> rideItems = kAckBag.GetAllPropsBySubType(EnmPropsItemSubType.eItemRide);
                    for (int i = 0; i < rideItems.Count; ++i)
                    {
                        // The first function entry gives the token type: type 5 stores the mount
                        // ID in its parameter, type 12 in the item's medal data; any other type
                        // keeps ID 0.
                        Int32 itemType = rideItems[i].m_kGoodsBaseInfo.FuncParams[0].FauncID;
                        String name = String.Empty;
                        UInt32 rideid = 0;
                        if (itemType == 5)
                        {
                            rideid = (UInt32)rideItems[i].m_kGoodsBaseInfo.FuncParams[0].value[0];
                        }
                        else if (itemType == 12)
                        {
                            rideid = (UInt32)rideItems[i].m_kCSGoodsDetail.stDataDetail.stRideMedalAttr.iRideID;
                        }
                        // Only tokens whose mount ID resolves to a mount resource get a row, named
                        // prefix, "·", then the mount name.
                        RideResInfo res = m_rideSystem.GetRideResInfo(rideid);
                        if (res != null)
                        {
                            String prefix = m_rideSystem.GetRidePrefix(res.m_LimitLevel);
                            name = prefix + "·" + res.m_strName;
                            AddEatRideItem(addcount, name, rideItems[i]);
                            addcount++;
                        }
                    }
                }
            }
            // With no possible material, the acquisition channel 91 is shown instead and the slot
            // is deselected.
            if (addcount == 0)
            {
                IAchieveChannelSys chanelSys = GameKernel.Get<IAchieveChannelSys>(EServiceType.AchieveChannelSys);
                chanelSys.ShowAchieveChannel(91);
                m_RideSelectBTN.Selected = false;
                return;
            }
            m_EathorsePanel.SetActive(true);
        }
        /// <summary>
        /// Closing the list without picking also empties the material slot.
        /// </summary>
        public void OnEatRideCloseBtn()
        {
            clearAdd();
            ClearPanel();

        }

        /// <summary>
        /// Hides the list and every row and deselects the slot; rows stay as children for reuse.
        /// </summary>
        private void ClearPanel()
        {
            m_EathorsePanel.SetActive(false);
            m_RideSelectBTN.Selected = false;
            for (int i = 0; i < m_EateRideScroolview.transform.childCount; ++i)
            {
                m_EateRideScroolview.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
        /// <summary>
        /// Toggles the item tick. If the bag has none, it shows the acquisition channel for that
        /// item ID and leaves the tick unchanged. When the props system or bag can't be read it
        /// toggles without checking.
        /// </summary>
        public void OnCheckDaWeiWan()
        {
            IGamePropsSys pSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (pSys != null)
            {
                PackBag kAckBag = pSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
                if (kAckBag != null)
                {
                    GameProps kProps = kAckBag.GetPropsByPropsID((UInt64)m_DaweiwanID);
                    if (kProps == null)
                    {
                        IAchieveChannelSys chanelSys = GameKernel.Get<IAchieveChannelSys>(EServiceType.AchieveChannelSys);
                        chanelSys.ShowAchieveChannel(m_DaweiwanID);
                        return;
                    }
                }
            }
            m_CheckMark.SetActive(!m_CheckMark.activeInHierarchy);
        }

        /// <summary>
        /// Gives back the row at index addcount, reusing a hidden child when one exists. A new row
        /// is cloned from the template, and its rect values are saved and restored because
        /// SetParent keeps world position by default. Example: with 3 existing rows, the new row
        /// moves down 3 * 94 = 282 and the content grows by 94.
        /// </summary>
        void AddItem(int addcount, Int32 iCurItemCount, ref GameObject newItem)
        {
            if (addcount < iCurItemCount)
            {
                newItem = m_EateRideScroolview.transform.GetChild(addcount).gameObject;
                newItem.SetActive(true);
            }
            else
            {
                newItem = GameObject.Instantiate(m_EateRideItem) as GameObject;
                RectTransform newItemrt = newItem.GetComponent<RectTransform>();
                Vector3 sourcePos = newItemrt.localPosition;
                Vector2 sourceanchoredPos = newItemrt.anchoredPosition;
                Vector2 sourcesizeDelta = newItemrt.sizeDelta;
                newItem.transform.SetParent(m_EateRideScroolview.transform);
                newItem.transform.localScale = Vector3.one;
                newItem.GetComponent<RectTransform>().localPosition = sourcePos;
                newItem.GetComponent<RectTransform>().anchoredPosition = sourceanchoredPos;
                newItem.GetComponent<RectTransform>().sizeDelta = sourcesizeDelta;
                newItem.transform.localPosition -= new Vector3(0, iCurItemCount * m_EatRideItemHeight, 0f);
                RectTransform content = m_EateRideScroolview.GetComponent<RectTransform>();
                content.sizeDelta += new Vector2(0, m_EatRideItemHeight);
            }
        }
        /// <summary>
        /// 提示是否要遗弃这次的修改
        /// </summary>
        public void OnClickForgeGuard(int type)
        {
            string strRes = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText((ENMGameTextID)320068);
            Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strRes, false, ComfirmNotSave, type);
        }

        /// <summary>
        /// After discarding, navigates by type: 0, 1 and 2 open sub panels (1,0), (1,2) and (1,3);
        /// 3 closes the window. Any other value only discards and hides the guard.
        /// </summary>
        void ComfirmNotSave(object p)
        {
            clickNotSave();
            int type = (int)p;
            Forgeguard.SetActive(false);
            if (type == 0)
            {
                root.LocateSubPannel(1, 0);
            }
            else if (type == 1)
            {
                root.LocateSubPannel(1, 2);
            }
            else if (type == 2)
            {
                root.LocateSubPannel(1, 3);
            }
            else if (type == 3)
            {
                root.OnClickClose();
            }
        }
        /// <summary>
        /// Fills a row for a mount token item. Its icon is set from the item and shows tips on
        /// click, its "GId" text holds the props ID, the generation and level texts are hidden, and
        /// the power text shows a fixed token label.
        /// </summary>
        void AddEatRideItem(int addcount, String name, GamePropsItem item)
        {
            Int32 iCurItemCount = m_EateRideScroolview.transform.childCount;

            GameObject newItem = null;
            AddItem(addcount, iCurItemCount, ref newItem);

            Transform icon = newItem.transform.FindChild("Icon");
            if (icon != null)
            {

                IconBox iconBox = icon.GetComponent<IconBox>();
                iconBox.Clear();
                iconBox.SetProps(item, 2);
                iconBox.SelectionType = EnmuIconSelectionType.RadioSelection;
                iconBox.m_eTipsType = EnmuTipsType.IconTips_NoBtn;
                iconBox.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                if (item.Color > 1)
                {
                    iconBox.SetIconQualityColor(item.Color);
                }
                else
                {
                    iconBox.ClearLayer(EnumIconBoxLayer.PropsColor_Layer);
                    iconBox.ClearLayer(EnumIconBoxLayer.PropsEffect_Layer);

                }
            }
            Text rideName = newItem.transform.FindChild("GameObject").FindChild("Name").GetComponent<Text>();
            rideName.text = name;
            rideName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)item.Color);
            Text propid = newItem.transform.FindChild("GId").GetComponent<Text>();
            propid.text = item.PropsID.ToString();
            Text rideGen = newItem.transform.FindChild("GameObject").FindChild("Gen").GetComponent<Text>();
            GameObject rideGenSP = rideGen.gameObject;
            rideGenSP.SetActive(false);
            GameObject rideLevelSP = newItem.transform.FindChild("Text").gameObject;
            GameObject ridefight = newItem.transform.FindChild("Power").gameObject;
            rideLevelSP.SetActive(false);
            ridefight.GetComponent<Text>().text = "馬牌";


        }

        /// <summary>
        /// Bag change handler: when the changed prop-bag cell holds the extra item, the counter
        /// shows its new count in green.
        /// </summary>
        void OnAddDaWeiWan(net.EnmBagType enmBagType, int iGrid)
        {
            if (enmBagType != net.EnmBagType.BAG_TYPE_PROP)
            {
                return;
            }
            IGamePropsSys pSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (pSys != null)
            {
                GameProps gameprops = pSys.GetProps(enmBagType, iGrid);
                if (gameprops != null && gameprops.ItemConfigID == m_DaweiwanID)
                {
                    m_DaweiwanCount.text = gameprops.Count + "/1";
                    m_DaweiwanCount.color = Color.green;
                }

            }
        }
        /// <summary>
        /// Fills a row for a spare mount, with its icon, level, arrow, color, name, generation,
        /// fight value and GID. Without a resource entry the icon is cleared and the row is not
        /// selectable. The arrow shows only for a mount that is not breeding and whose iNakeFight
        /// beats the major mount's.
        /// </summary>
        void AddEatRideItem(int addcount, UInt64 gid, RideResInfo resinfo, RideInfo rideinfo)
        {
            Int32 iCurItemCount = m_EateRideScroolview.transform.childCount;

            GameObject newItem = null;
            AddItem(addcount, iCurItemCount, ref newItem);

            Transform icon = newItem.transform.FindChild("Icon");
            if (icon != null)
            {

                IconBox iconBox = icon.GetComponent<IconBox>();
                iconBox.Clear();
                if (resinfo != null)
                {
                    string img = resinfo.m_strIconFile;
                    iconBox.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, img);
                    iconBox.SelectionType = EnmuIconSelectionType.JustInvokeEvent;
                    iconBox.m_eTipsType = EnmuTipsType.IconTips_NoBtn;
                    iconBox.m_eClickEventType = EnmuIconClickEventType.IconClick_Select;

                    iconBox.SetRideLevel((int)rideinfo.iCarryLevel);
                    RideInfo major = m_rideSystem.GetMajorRideInfo();
                    if (!rideinfo.IsBreeding() && rideinfo.iNakeFight > major.iNakeFight)
                    {
                        iconBox.SetRideArrow(true);
                    }
                    else
                    {
                        iconBox.SetRideArrow(false);
                    }
                    if (rideinfo.bColor > 1)
                    {
                        iconBox.SetIconQualityColor(rideinfo.bColor);
                    }
                    else
                    {
                        iconBox.ClearLayer(EnumIconBoxLayer.PropsColor_Layer);
                        iconBox.ClearLayer(EnumIconBoxLayer.PropsEffect_Layer);
                    }

                }
                else
                {

                    iconBox.ClearLayer(EnumIconBoxLayer.PropsImage_Layer);
                    iconBox.ClearLayer(EnumIconBoxLayer.PropsColor_Layer);
                    iconBox.ClearLayer(EnumIconBoxLayer.PropsEffect_Layer);
                    iconBox.SetRideLevel(-1);
                    iconBox.SetRideArrow(false);
                    iconBox.SelectionType = EnmuIconSelectionType.NonSelectable;
                }

            }
            Text rideName = newItem.transform.FindChild("GameObject").FindChild("Name").GetComponent<Text>();
            rideName.text = rideinfo.m_strRideName;
            rideName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)rideinfo.bColor);
            Text rideGen = newItem.transform.FindChild("GameObject").FindChild("Gen").GetComponent<Text>();
            GameObject rideGenSP = rideGen.gameObject;
            rideGenSP.SetActive(true);
            // bGeneration 1 shows the first-generation label; every other value shows the
            // second-generation label.
            rideGen.text = rideinfo.bGeneration == (byte)(1) ? "一代馬" : "二代馬";
            Text ridefight = newItem.transform.FindChild("Power").GetComponent<Text>();
            ridefight.gameObject.SetActive(true);
            ridefight.text = rideinfo.iFight.ToString();
            Text rideGid = newItem.transform.FindChild("GId").GetComponent<Text>();
            rideGid.text = gid.ToString();
            GameObject rideLevelSP = newItem.transform.FindChild("Text").gameObject;
            rideLevelSP.SetActive(true);

        }
        /// <summary>
        /// On show, it requests fresh refine data, records the mount and picks the mode from
        /// whether temp values exist, then hides itself; UpdateSubPanel makes it visible again when
        /// it redraws. On hide, it turns off all five attribute effects.
        /// </summary>
        public override void ToggleShowHide(bool isshow, RideInfo info)
        {
            if (isshow)
            {
                if (info == null || m_rideSystem == null)
                {
                    return;
                }
                m_rideSystem.RequestRefineData(info.ullRideGID);

                m_CurSelectRide = info.ullRideGID;
                if (info.hasTempValue())
                {
                    SetSavehint();
                }
                else
                {
                    OnSaveOK1();
                }
                IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                SceneActor hero = actorMgr.GetHero();
                if (hero != null)
                {
                    SetRemainMoney();
                }
                this.gameObject.SetActive(false);
            }
            else
            {
                StrChangtiao.SetActive(false);
                AgileChangtiao.SetActive(false);
                IntChangtiao.SetActive(false);
                SpiChangtiao.SetActive(false);
                ConsChangtiao.SetActive(false);
            }
        }

        /// <summary>
        /// Moves the five sliders from the old values to DestInfo's over 0.2 s by linear
        /// interpolation, then sets the exact final ratios. Example: old strength 40, new 60, max
        /// 100; at t = 0.5 the slider is (20 + 30) / 100 = 0.5.
        /// </summary>
        IEnumerator StartMorphSlider(UInt32 curStr, UInt32 CurAgl, UInt32 CurInt, UInt32 CurSpr, UInt32 CurPhy, RideInfo DestInfo, float curtime)
        {
            while (Time.time - curtime < 0.2f)
            {

                float t = (Time.time - curtime) / 0.2f;
                m_StrengthSlider.value = ((1-t) * curStr + t * DestInfo.iStrengthForge) / DestInfo.iStrengthForgeMax;
                m_AgileSlider.value = ((1 - t) * CurAgl + t * DestInfo.iAgilityForge) / DestInfo.iAgilityForgeMax;
                m_IntelligenceSlider.value = ((1 - t) * CurInt + t * DestInfo.iIntelligenceForge) / DestInfo.iIntelligenceForgeMax;
                m_SpiritSlider.value = ((1 - t) * CurSpr + t * DestInfo.iSpiritForge) / DestInfo.iSpiritForgeMax;
                m_ConstitutionhSlider.value = ((1 - t) * CurPhy + t * DestInfo.iPhysiqueForge) / DestInfo.iPhysiqueForgeMax;

                yield return null;
            }
            m_StrengthSlider.value = (float)DestInfo.iStrengthForge / DestInfo.iStrengthForgeMax;
            m_AgileSlider.value = (float)DestInfo.iAgilityForge / DestInfo.iAgilityForgeMax;
            m_IntelligenceSlider.value = (float)DestInfo.iIntelligenceForge / DestInfo.iIntelligenceForgeMax;
            m_SpiritSlider.value = (float)DestInfo.iSpiritForge / DestInfo.iSpiritForgeMax;
            m_ConstitutionhSlider.value = (float)DestInfo.iPhysiqueForge / DestInfo.iPhysiqueForgeMax;

        }
        /// <summary>
        /// Shows one attribute's pending change: 999999 hides the value and both markers; zero or
        /// more shows the value with the up marker; a negative value shows its absolute value with
        /// the down marker, so -5 shows "5" with down. Each shown change adds its effect object to
        /// m_ChangtiaoAgain once.
        /// </summary>
        private void SetTempVale(Text text, int value, GameObject changtiao)
        {
            if (value == 999999)
            {
                text.gameObject.SetActive(false);
                text.transform.parent.FindChild("up").gameObject.SetActive(false);
                text.transform.parent.FindChild("down").gameObject.SetActive(false);
            }
            else if (value >= 0)
            {
                text.text = Mathf.Abs(value).ToString();
                text.gameObject.SetActive(true);
                text.transform.parent.FindChild("up").gameObject.SetActive(true);
                text.transform.parent.FindChild("down").gameObject.SetActive(false);
                if (!m_ChangtiaoAgain.Contains(changtiao))
                {
                    m_ChangtiaoAgain.Add(changtiao);
                }
            }
            else if (value < 0)
            {
                text.gameObject.SetActive(true);
                text.text = Mathf.Abs(value).ToString();
                text.transform.parent.FindChild("up").gameObject.SetActive(false);
                text.transform.parent.FindChild("down").gameObject.SetActive(true);
                if (!m_ChangtiaoAgain.Contains(changtiao))
                {
                    m_ChangtiaoAgain.Add(changtiao);
                }
            }
        }
        /// <summary>
        /// Turns the effects off, waits one frame and turns them on again, so each goes through a
        /// real disable and enable and restarts. It then plays audio event 81.
        /// </summary>
        IEnumerator PlayChangtiao(List<GameObject> effect)
        {
            for (int i = 0; i < effect.Count; ++i)
            {
                if (effect[i] != null)
                {
                    effect[i].SetActive(false);
                }
            }
            yield return null;
            for (int i = 0; i < effect.Count; ++i)
            {
                if (effect[i] != null)
                {
                    effect[i].SetActive(true);
                }
            }
            AudioManager.Instance.PlayEvent(81);
        }

        /// <summary>
        /// Empties the material slot: it clears the icon and costs, hides the gold and limit rows,
        /// shows the placeholder and disables Forge. It does not reset m_CurEatRideID.
        /// </summary>
        void clearAdd()
        {
            m_RideSelectBTN.Clear();
            m_RefineCostSilver.text = "0";
            m_RefineCostGold.text = "0";
            m_RefineGold.SetActive(false);
            GameObject defaultSprite = (GameObject)m_RideSelectBTN.transform.FindChild("Image").gameObject;
            defaultSprite.SetActive(true);
            m_ForgeBTN.GetComponent<Button>().interactable = false;
            UI_Utl.SetButtonGrey(m_ForgeBTN, true);
            m_LimitHint.SetActive(false);
        }
        /// <summary>
        /// Redraws the panel for a mount, always activating it and clearing the material slot
        /// first. A strength max of 0 means no refine data yet: a breeding mount hides the panel,
        /// any other mount requests the data, and the method returns before any division by that
        /// max.
        /// </summary>
        public override void UpdateSubPanel(RideInfo selectedRideInfo)
        {
            this.gameObject.SetActive(true);
            clearAdd();
            if (selectedRideInfo != null)
            {
                if (selectedRideInfo.iStrengthForgeMax == 0)
                {
                    if (selectedRideInfo.IsBreeding())
                    {
                        this.gameObject.SetActive(false);
                    }
                    else
                    {
                        m_rideSystem.RequestRefineData(selectedRideInfo.ullRideGID);
                    }
                    return;
                }
                // Temp values pending from an earlier refine put the panel straight into
                // save-pending mode.
                if (selectedRideInfo.hasTempValue())
                {
                    SetSavehint();
                }
                else
                {
                    OnSaveOK1();
                }
                IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                SceneActor hero = actorMgr.GetHero();
                // Needs a hero; the level shown is the hero's own level attribute.
                m_NameText.text = "LV:" + hero.Attribute.GetIntAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL) + "  " +  selectedRideInfo.m_strRideName;
                m_NameText.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)selectedRideInfo.bColor);
                m_CurSelectRide = selectedRideInfo.ullRideGID;

                m_StrengthText.text = selectedRideInfo.iStrengthForge.ToString();
                m_AgileText.text = selectedRideInfo.iAgilityForge.ToString();
                m_IntelligenceText.text = selectedRideInfo.iIntelligenceForge.ToString();
                m_SpiritText.text = selectedRideInfo.iSpiritForge.ToString();
                m_ConstitutionText.text = selectedRideInfo.iPhysiqueForge.ToString();

                m_StrengthMaxText.text = "/" + selectedRideInfo.iStrengthForgeMax.ToString();
                m_AgileMaxText.text = "/" + selectedRideInfo.iAgilityForgeMax.ToString();
                m_IntelligenceMaxText.text = "/" + selectedRideInfo.iIntelligenceForgeMax.ToString();
                m_SpiritMaxText.text = "/" + selectedRideInfo.iSpiritForgeMax.ToString();
                m_ConstitutionMaxText.text = "/" + selectedRideInfo.iPhysiqueForgeMax.ToString();

                // The first draw sets the sliders directly; later draws animate from the
                // previously shown values.
                if (m_CurRideInfo == null)
                {
                    m_StrengthSlider.value = (float)selectedRideInfo.iStrengthForge / selectedRideInfo.iStrengthForgeMax;
                    m_AgileSlider.value = (float)selectedRideInfo.iAgilityForge / selectedRideInfo.iAgilityForgeMax;
                    m_IntelligenceSlider.value = (float)selectedRideInfo.iIntelligenceForge / selectedRideInfo.iIntelligenceForgeMax;
                    m_SpiritSlider.value = (float)selectedRideInfo.iSpiritForge / selectedRideInfo.iSpiritForgeMax;
                    m_ConstitutionhSlider.value = (float)selectedRideInfo.iPhysiqueForge / selectedRideInfo.iPhysiqueForgeMax;
                }
                else
                {
                    StartCoroutine(StartMorphSlider(m_CurRideInfo.iStrengthForge, m_CurRideInfo.iAgilityForge, m_CurRideInfo.iIntelligenceForge, m_CurRideInfo.iSpiritForge, m_CurRideInfo.iPhysiqueForge, selectedRideInfo, Time.time));
                }
                // A different RideInfo object drops the chosen material ID, since it belonged to
                // the earlier view.
                if (m_CurRideInfo != selectedRideInfo)
                {
                    m_CurEatRideID = 0;
                }

                m_CurRideInfo = selectedRideInfo;

                // Fills the pending change texts and adds the changed attributes to the effect
                // list for OnSaveOK to replay.
                SetTempVale(m_StrengthIncText, selectedRideInfo.iStrengthForgeTemp, StrChangtiao);
                SetTempVale(m_AgileIncText, selectedRideInfo.iAgilityForgeTemp, AgileChangtiao);
                SetTempVale(m_IntelligenceIncText, selectedRideInfo.iIntelligenceForgeTemp, IntChangtiao);
                SetTempVale(m_SpiritIncText, selectedRideInfo.iSpiritForgeTemp, SpiChangtiao);
                SetTempVale(m_ConstitutionIncText, selectedRideInfo.iPhysiqueForgeTemp, ConsChangtiao);
            }
        }



    }
}
