/*
 * Drives a ride breeding panel in three modes. In Single, the player breeds one of their own rides
 * through the ride system. A and B are the two sides of a two-player breed, where ride choice,
 * crystal item, readiness and start travel as network messages. Show asks the UI system to load
 * the panel, and _OnUILoaded passes the mode to _InitUI. _InitUI builds m_lstForBreed (positions
 * in the ride system's list), fills the slot icons and subscribes to ride system events. A
 * selection lands in m_nSelectedIndex, and _UpdateSelection then shows one of three state panels:
 * not breeding, breeding with a countdown, or bred with the new ride. Message handlers registered
 * in OnEnable update the panel from server replies, and OnDestroy drops the hooks, the countdown
 * timer and the object references.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CyteTia.Framework;
using net;

/// <summary>
/// Picks the panel's mode. Single keeps breeding local to the player's own rides. In a two-player
/// breed, A sends the start request and B sends ready requests, and A's breed button is enabled
/// only while the partner reports ready.
/// </summary>
public enum BreedShowType
{
    Single,
    A,
    B,
}

namespace CyteTia
{
    public class BreedUI : MonoBehaviour
    {
        /// <summary>
        /// Sizes every per-slot array and every slot loop, so entries of m_lstForBreed past the
        /// fifth never get an icon.
        /// </summary>
        public const uint m_nMaxRideSlots = 5;
        public const uint m_nMaxGrowthStars = 5;
        private const string Ride_ICON_PATH = "Resources/UI/Texture/Ride/Ride_rgbs/Ride_RGB_32";
        /// <summary>
        /// State sent by B with CS_REQ_BREED_READY; it starts as Ready and _OnSyncReady flips it
        /// after each reply, so the next click asks for the opposite state.
        /// </summary>
        private sbyte readystate = (sbyte)EnmState.Ready;
        //ride sprite groups. if icons are more than new max icons, pls update here.
        public Image[] m_GrowthStarImages = new Image[m_nMaxGrowthStars];

        // for the temp size, we use array instead of list
        public IconBox[] m_RideIcons = new IconBox[m_nMaxRideSlots];
        /// <summary>
        /// One label per slot, turned on by _UpdateMajorRide for the slot whose position matches
        /// the major ride.
        /// </summary>
        public Text[] m_RideIconStandbyTexts = new Text[m_nMaxRideSlots];
        public IconBox m_Selected;
        public IconBox m_Matched;
        public IconBox m_BreedItem;
        public IconBox m_BreedItemOther;
        public IconBox m_SmallHorse;
        public Text m_SmallHorseName;
        public Text m_SelectedName;
        public Text m_MatchedName;
        public Text m_StateInfo;
        public Text m_BreedLeftTime;
        public Text m_BreedLeftCnt;
        public Text m_BreedLeftCnt2;   
        public Text TitleTips;
        /// <summary>
        /// Per-slot objects that _UpdateRideIcons hides on every pass.
        /// </summary>
        public GameObject[] m_JiaoBiao = new GameObject[m_nMaxRideSlots];
        
        //Friend
        public GameObject m_AddFriendButton;
        public Text m_MatchRoleName;

        //readystate for other player
        public Text m_BreedTips;
        public Text m_BreedOtherTips;
        
        public GameObject m_BreedingState;
        public GameObject m_BreededState;
        public GameObject m_NotBreedState;

        public GameObject m_BangYing;
        public Text m_BangYingCount;
        public Vector3[] m_AnglePos;
        public RectTransform m_Angle;
        public Button m_BreedButton;
        public GameObject m_RemoveCryBtn;

        public GameObject[] m_HeartEffect;

        /// <summary>
        /// Seconds since the heart effects were last cycled; Update resets it every 4 seconds.
        /// </summary>
        private float m_heartEffectInterval = 0.0f;
        // The last selected item id
        private UInt32 m_BreedItemId = 0;
        /// <summary>
        /// Seconds left in the breeding countdown, computed by UpdateUI_Breeding (or IsBreeded) and
        /// lowered by one on each Countdown tick, never below 0.
        /// </summary>
        private int m_LeftTime;
        /// <summary>
        /// Position in m_lstForBreed, which is also the slot number; -1 means no ride is selected,
        /// and many methods index m_lstForBreed with it directly.
        /// </summary>
        protected int m_nSelectedIndex = -1;
        //the ride put on for breeding, index ,not rideid or gid
        protected int m_nputRideIndex = -1;

        //all ride not breeding and not the major ride
        private List<int> m_lstForBreed = new List<int>();
        /// <summary>
        /// The partner's ride id from the last CS_SYNC_PUT_RIDE, kept as 16 bits and copied into
        /// CurBreedRide.iBreedRideID when the breed starts.
        /// </summary>
        UInt16 OtherRideId;

        /// <summary>
        /// Breed cost for the selected ride, looked up in _UpdateSelection; OnClickBreed checks the
        /// player's money against it when its amount is above zero.
        /// </summary>
        private pelnelix.BreedConsume m_consume;

        private BreedShowType showtype = BreedShowType.Single;

        /// <summary>
        /// The partner's ride built from the sync message, or null after the partner removes it;
        /// OnSeeOtherTips does nothing while it is null.
        /// </summary>
        private RideInfo OtherInfo = null;
        /// <summary>
        /// In two-player modes, the player's own ride that _OnResStartBreed marked busy; Update and
        /// UpdateUI_Breeded read the new ride from it.
        /// </summary>
        private RideInfo CurBreedRide = null;
        /// <summary>
        /// Becomes true once the two-player breed has started; from then on OnClickClose closes at
        /// once instead of asking for confirmation and ending the breed.
        /// </summary>
        private bool facetofaceOK = false;
        /// <summary>
        /// Partner's name from the sync message, used by AddFriend and OnUpdateFriend outside
        /// Single mode.
        /// </summary>
        private string othername;

        /// <summary>
        /// Progress bar for the two-player breed; while it is active, Update fills it and moves
        /// m_Cursor.
        /// </summary>
        public GameObject jindutiao;
        public Image tiaofill;
        public Image m_Cursor;
        /// <summary>
        /// Fill fraction the bar starts at, so the bar covers only the remaining 0.855 over its
        /// run.
        /// </summary>
        private float begincurpos = 0.145f;   //default cursor position
        /// <summary>
        /// Seconds since the progress bar was last reset in UpdateUI_Breeding.
        /// </summary>
        private float timeacc = 0.0f;
        
        public GameObject RemoveRideBtn;

        /// <summary>
        /// The mode travels as the load parameter and is cast back through int in _OnUILoaded, so
        /// the panel is not set up until that callback runs.
        /// </summary>
        public static void Show(BreedShowType type)
        {
            IUISys pUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (pUISys != null)
            {
                pUISys.ReqLoadUI(UIID.UIID_BreedUI, _OnUILoaded, type,UILayer.UILayer_Illegal);
            }
        }

        /// <summary>
        /// Destroys the panel without opening the ride list that Close(true) would open.
        /// </summary>
        public static void ForceClose()
        {
            IUISys pUISys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
            if (pUISys != null)
            {
                pUISys.DestroyUI(UIID.UIID_BreedUI, false);
            }
        }

        /// <summary>
        /// Runs each frame for two jobs: cycling the heart effects, and advancing the two-player
        /// progress bar until it fills and the bred result is shown.
        /// </summary>
        public void Update()
        {
            m_heartEffectInterval += Time.deltaTime;
            
            // Every 4 seconds all heart effects are turned off and then back on within the same
            // frame.
            if (m_heartEffectInterval >= 4.0f)
            {
                m_heartEffectInterval = 0.0f;

                for (int i = 0; i < m_HeartEffect.Length; i++)
                {
                    m_HeartEffect[i].SetActive(false);
                    m_HeartEffect[i].SetActive(false);
                }

                for (int i = 0; i < m_HeartEffect.Length; i++)
                {
                    m_HeartEffect[i].SetActive(true);
                    m_HeartEffect[i].SetActive(true);
                }
            }
            
            if (jindutiao.activeSelf)
            {
                timeacc += Time.deltaTime;
                // Fill grows linearly from begincurpos and reaches 1.0 at 10 seconds. For example,
                // at 5 seconds it is 0.145 + 5 * 0.855 / 10 = 0.5725.
                tiaofill.fillAmount = begincurpos + timeacc * (1.0f - begincurpos) / 10.0f;
                if (tiaofill.fillAmount >= 1.0f)
                {
                    // When full, the bar hides and the bred panel shows the ride whose id
                    // _OnResStartBreed stored in CurBreedRide.iNewRideID.
                    jindutiao.SetActive(false);
                    IRideSystem pRideSys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
                    if (pRideSys == null)
                        return;

                    RideResInfo pNewResInfo = pRideSys.GetRideResInfo((UInt32)CurBreedRide.iNewRideID);
                    UpdateUI_Breeded(pNewResInfo);
                }
                else
                {
                    // Cursor x moves 44.1 units per second from -214, reaching 227 at 10 seconds,
                    // in step with the fill above.
                    float ccpos = -214.0f + timeacc * 441.0f/10.0f;
                    m_Cursor.transform.localPosition = new Vector3(ccpos, m_Cursor.transform.localPosition.y, m_Cursor.transform.localPosition.z);
                }
            }
        }

        /// <summary>
        /// Always destroys the panel. With gotorideui it then opens the ride list, or shows a
        /// message box instead when the player owns no rides.
        /// </summary>
        public static void Close(bool gotorideui)
        {
            IUISys pUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (pUISys != null)
            {
                pUISys.DestroyUI(UIID.UIID_BreedUI, false);
            }
            if (gotorideui)
            {
                IRideSystem pRideSys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
                if (pRideSys != null)
                {
                    if (pRideSys.GetRideCount() == 0)
                    {
                        IGameTextManager pTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                        string pText = pTextManager.GetGameText(ENMGameTextID.TEXTID_RIDE_NOT_ENOUGH);
                        IUISys pUISys1 = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
                        pUISys1.NotifyMessage(ENMMessageBoxType.OK, pText, true);
                        return;
                    }
                    pRideSys.ShowRideUI((int)ENMPopType.ENMPopType_VAL_RIDE_LIST);
                }
            }
        }

        /// <summary>
        /// In Single mode, asks the ride system to hatch from the selected ride's GID, and the
        /// result returns through m_OnGetSmallHorse to _OnGetSmallHorse. In other modes, it only
        /// closes the panel and opens the ride list.
        /// </summary>
        public void OnClickGetSmallHorse()
        {
            IRideSystem pRideSys = (CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem);
            if (pRideSys == null)
                return;

            if (showtype == BreedShowType.Single)
            {
                RideInfo pRideInfo = null;
                // Needs m_nSelectedIndex to be a valid position in m_lstForBreed; the null check
                // only covers a missing ride info.
                pRideInfo = pRideSys.GetRideInfo(m_lstForBreed[m_nSelectedIndex]);
                if (null == pRideInfo)
                {
                    Debug.Error("沒有選擇正在繁育的坐騎");
                    return;
                }
                pRideSys.ReqBornHorse(pRideInfo.ullRideGID);
            }
            else
                Close(true);// just in case
        }

        /// <summary>
        /// Single closes to the ride list. Before a two-player breed starts, it asks for
        /// confirmation and ComfirmClose ends the breed. After the breed starts, it closes without
        /// opening the ride list.
        /// </summary>
        public void OnClickClose()
        {
            if (showtype == BreedShowType.Single)
                Close(true);
            else
            {
                if (facetofaceOK == false)
                {
                    IGameTextManager pTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                    string pText = pTextManager.GetGameText(ENMGameTextID.TEXTID_RIDE_0_BREED_BACK);
                    Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, pText, false, ComfirmClose, null, null, null, false, false);
                }
                else
                    Close(false);
            }
        }
        /// <summary>
        /// Only tells the server to end the breed; the panel closes when CS_NOTIFY_END_BREED
        /// arrives in _OnNotifyEndBreed.
        /// </summary>
        void ComfirmClose(object para)
        {
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_END_BREED,0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);

        }

        /// <summary>
        /// isA selects the player's own crystal slot, which also forgets m_BreedItemId and hides
        /// the remove button; otherwise only the partner's slot is cleared.
        /// </summary>
        private void DoRemoveCrystal(bool isA)
        {
            if (isA)
            {
                m_BreedItemId = 0;
                m_BreedItem.Clear();
                m_RemoveCryBtn.SetActive(false);
            }
            else
                m_BreedItemOther.Clear();
        }

        /// <summary>
        /// Single clears the slot locally. Two-player sends a use-crystal request with item 0, and
        /// the slot is cleared only when _OnResUseCry receives a successful reply for item 0.
        /// </summary>
        public void OnRemoveCry()
        {
            if (showtype == BreedShowType.Single)
            {
                DoRemoveCrystal(true);
                return;
            }

            // Single breed do not need to go though network
            CSPKG msg = ProtocolUtility.BuildCSMsg((UInt32)EnmCmdID.CS_REQ_USE_CRYSTAL);
            CSReqUseCrystal reqMsg = msg.stBody.stCSReqUseCrystal;
            reqMsg.uItemNO = 0;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
        }

        public void OnClickAddFriend()
        {
            AddFriend();
        }

        /// <summary>
        /// A cost above zero goes through the money check, with BreedRotine as its callback; no
        /// cost, or no cost data, breeds straight away.
        /// </summary>
        public void OnClickBreed()
        {
            if (null != m_consume && m_consume.CurrencyNum >0)
            {
                Singleton<MoneyManager>.Instance.CheckMoneyIsEnough((EnmMoneyType)m_consume.Type, m_consume.CurrencyNum, BreedRotine);
            }
            else
            {
                BreedRotine();
            }
        }

        /// <summary>
        /// Branches on the mode. Single breeds locally after optional warnings, A asks the server
        /// to start, and B sends its current ready state.
        /// </summary>
        public void BreedRotine()
        {
            if (showtype == BreedShowType.Single)
            {
                IRideSystem pRideSys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
                if (pRideSys == null)
                    return;

                RideInfo pRideInfo = null;
                pRideInfo = pRideSys.GetRideInfo(m_lstForBreed[m_nSelectedIndex]);
                if (null == pRideInfo)
                {
                    Debug.Error("沒有選擇要繁育的坐騎");
                    return;
                }
                IGameTextManager pTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                IUISys pUISys = (IUISys)GameKernel.Get(EServiceType.UISys);

                string pText = string.Empty;
                // Picks a warning from the ride's refinement and skill list. A refined ride with
                // skills gets one text, a refined ride without skills gets another, and an
                // unrefined ride with skills gets a third. An unrefined ride without skills gets
                // none.
                if (pRideInfo.IsRefined())
                {
                    if (pRideInfo.iSkillList.Length > 0)
                        pText = pTextManager.GetGameText(ENMGameTextID.TEXTID_RIDE_BREED_REFINED_TIP);
                    else
                        pText = pTextManager.GetGameText(ENMGameTextID.TEXTID_BREED_REFINED);
                }
                else if (pRideInfo.iSkillList.Length > 0)
                    pText = pTextManager.GetGameText(ENMGameTextID.TEXTID_RIDE_BREED_HAVEFACTOR_TIP);
                // With no warning the request is sent at once; otherwise an OK/Cancel box runs
                // BreedRoutine with the ride as its parameter only when confirmed.
                if (string.IsNullOrEmpty(pText))
                    BreedRoutine(pRideInfo);
                else
                    pUISys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, pText, false, BreedRoutine, pRideInfo);
            }
            else if (showtype == BreedShowType.A)
            {
                // A's start request carries no body; _OnResStartBreed handles the reply.
                CSPKG msg = ProtocolUtility.BuildCSMsg((UInt32)EnmCmdID.CS_REQ_START_BREED);
                Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
            }
            else if (showtype == BreedShowType.B)
            {
                CSPKG msg = ProtocolUtility.BuildCSMsg((UInt32)EnmCmdID.CS_REQ_BREED_READY);
                CSReqBreedReady reqMsg = msg.stBody.stCSReqBreedReady;
                // B sends readystate as it stands, and _OnSyncReady flips it once the server
                // answers.
                reqMsg.bState = readystate;
                Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
            }
        }
        /// <summary>
        /// Callback for the Single breed: para must be the RideInfo passed by BreedRotine, and
        /// m_BreedItemId is 0 when no crystal is placed.
        /// </summary>
        private void BreedRoutine(object para)
        {
            RideInfo pRideInfo = (RideInfo)para;

            IRideSystem pRideSys = (CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem);
            if (null == pRideSys)
                return;

            pRideSys.ReqBreedHorse(pRideInfo.ullRideGID, m_BreedItemId);
        }

        /// <summary>
        /// Returns true only when the item is in the player's prop bag, and fills the matching slot
        /// from the held item. A missing item clears the slot. For the partner's slot in two-player
        /// mode, it then shows a prop built from the id, so the partner's crystal still shows
        /// although it is not in this player's bag.
        /// </summary>
        private bool DoShowCrystal(UInt32 itemid, bool isA)
        {

            // The bag lookup yields null when the pack is not a PackBag, and the method then
            // returns false without touching either slot.
            PackBag pPackBag = ((IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys)).GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
            if (null != pPackBag)
            {
                GameProps pProp = pPackBag.GetPropsByPropsID(itemid);
                if (null == pProp)
                {
                    DoRemoveCrystal(isA);

                    if ((showtype != BreedShowType.Single) && !isA)
                    {

                        GameProps kTemplate = ((IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys)).BuildGameProps(itemid);
                        m_BreedItemOther.SetProps(kTemplate);
                    }
                    return false;
                }
                else
                {
                    if (isA)
                    {
                        // Only the player's own slot records the id used by BreedRoutine and shows
                        // the remove button.
                        m_BreedItemId = itemid;
                        m_BreedItem.SetProps(pProp);
                        m_RemoveCryBtn.SetActive(true);
                    }
                    else
                        m_BreedItemOther.SetProps(pProp);
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// Callback from the item selector, and also called with 0 by _OnBreedStateCallback. An id
        /// without base info clears the player's own slot and its stored id whatever the mode.
        /// </summary>
        public void OnBreedSelectItem(int iItemId)
        {
            ClientGoodsBaseInfo pClientGoodsBaseInfo = ((IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys)).GetPropsItemBaseAttrByItemID((UInt32)iItemId);
            if (null == pClientGoodsBaseInfo)
            {
                Debug.Error("找不到道具：" + iItemId);
                m_BreedItemId = 0;
                m_BreedItem.Clear();
                m_RemoveCryBtn.SetActive(false);
                return;
            }
            // Single shows the crystal locally; other modes send the request, and the slot changes
            // only when _OnResUseCry confirms.
            if (showtype == BreedShowType.Single)
            {
                DoShowCrystal((UInt32)iItemId,true);   
                return;
            }
            // Single breed do not need to go though network
            CSPKG msg = ProtocolUtility.BuildCSMsg((UInt32)EnmCmdID.CS_REQ_USE_CRYSTAL);
            CSReqUseCrystal reqMsg = msg.stBody.stCSReqUseCrystal;
            reqMsg.uItemNO = (UInt32)iItemId;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
        }

        public void OnSelectItem()
        {
            // Show the bag items
            BreedSelectItem.Show(OnBreedSelectItem, _OnItemEmpty);
        }

        /// <summary>
        /// 打开该UI所属模块
        /// </summary>
        public void OnEnable()
        {
            // All seven handlers are registered in every mode, Single included; if the friend
            // system is missing, it returns before registering any of them.
            IFriendSys _FriendSys = GameKernel.Get(EServiceType.FriendSys) as IFriendSys;
            if (_FriendSys == null)
            {
                return;
            }
            _FriendSys.m_evtNewFriendEvent += OnUpdateFriend;

            Singleton<NetworkSys>.Instance.RegisterMsgHandler((UInt32)EnmCmdID.CS_SYNC_PUT_RIDE, _OnSyncPutRide, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((UInt32)EnmCmdID.CS_RES_PUT_RIDE, _OnResPutRide, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((UInt32)EnmCmdID.CS_RES_BREED_READY, _OnSyncReady, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((UInt32)EnmCmdID.CS_RES_USE_CRYSTAL, _OnResUseCry, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((UInt32)EnmCmdID.CS_SYNC_USE_CRYSTAL, _OnSyncUseCry, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((UInt32)EnmCmdID.CS_NOTIFY_END_BREED, _OnNotifyEndBreed, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((UInt32)EnmCmdID.CS_RES_START_BREED, _OnResStartBreed, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 关闭该UI所属模块
        /// </summary>
        public void OnDisable()
        {
            // Mirrors OnEnable with the same delegates, so each handler and the friend event are
            // removed only when the friend system is present.
            IFriendSys _FriendSys = GameKernel.Get(EServiceType.FriendSys) as IFriendSys;
            if (_FriendSys == null)
            {
                return;
            }
            _FriendSys.m_evtNewFriendEvent -= OnUpdateFriend;

            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((UInt32)EnmCmdID.CS_SYNC_PUT_RIDE, _OnSyncPutRide, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((UInt32)EnmCmdID.CS_RES_PUT_RIDE, _OnResPutRide, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((UInt32)EnmCmdID.CS_RES_BREED_READY, _OnSyncReady, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((UInt32)EnmCmdID.CS_RES_USE_CRYSTAL, _OnResUseCry, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((UInt32)EnmCmdID.CS_SYNC_USE_CRYSTAL, _OnSyncUseCry, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((UInt32)EnmCmdID.CS_NOTIFY_END_BREED, _OnNotifyEndBreed, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((UInt32)EnmCmdID.CS_RES_START_BREED, _OnResStartBreed, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 释放该UI所属模块
        /// </summary>
        public void OnDestroy()
        {
            // Stops the countdown timer, unhooks the three ride system events that _InitUI added,
            // clears every UI reference, and destroys the item selector window.
            ITimerManager pManager = (ITimerManager)GameKernel.Get(EServiceType.TimerManager);
            if (pManager != null)
            {
                pManager.UnRegisterTimer(EnmTimerID.BreedCountdown);
            }

            IRideSystem pRideSys = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == pRideSys)
            {
                Debug.Error("獲取坐騎系統接口失敗。");
                return;
            }
            pRideSys.m_EventBreedStateChanged -= _OnBreedStateCallback;
            pRideSys.m_EventOnUpdateRideInfo -= _OnUpdateRideInfo;
            pRideSys.m_OnGetSmallHorse -= _OnGetSmallHorse;

            // Array slots are nulled one by one; the arrays themselves stay allocated.
            if (null != m_GrowthStarImages)
            {
                for (int i = 0; i < m_GrowthStarImages.Length; ++i)
                {
                    m_GrowthStarImages[i] = null;
                }
            }

            if (null != m_RideIcons)
            {
                for (int i = 0; i < m_RideIcons.Length; ++i)
                {
                    m_RideIcons[i] = null;
                }
            }

            if (null != m_RideIconStandbyTexts)
            {
                for (int i = 0; i < m_RideIconStandbyTexts.Length; ++i)
                {
                    m_RideIconStandbyTexts[i] = null;
                }
            }

            m_Selected = null;
            m_Matched = null;
            m_BreedItem = null;
            m_BreedItemOther = null;
            m_SmallHorse = null;
            m_SmallHorseName = null;
            m_SelectedName = null;
            m_MatchedName = null;
            m_StateInfo = null;
            m_BreedLeftTime = null;
            m_BreedLeftCnt = null;
            m_BreedLeftCnt2 = null;
            TitleTips = null;
            if (null != m_JiaoBiao)
            {
                for (int i = 0; i < m_JiaoBiao.Length; ++i)
                {
                    m_JiaoBiao[i] = null;
                }
            }

            m_AddFriendButton = null;
            m_MatchRoleName = null;
            m_BreedTips = null;
            m_BreedOtherTips = null;
            m_BreedingState = null;
            m_BreededState = null;
            m_NotBreedState = null;
            m_BangYing = null;
            m_BangYingCount = null;
            m_BreedButton = null;
            m_RemoveCryBtn = null;
            if (null != m_HeartEffect)
            {
                for (int i = 0; i < m_HeartEffect.Length; i++)
                {
                    m_HeartEffect[i] = null;
                }
            }
            jindutiao = null;
            tiaofill = null;
            m_Cursor = null;
            // Closes the item selector that OnSelectItem may have opened, so it does not outlive
            // this panel.
            CyteTia.Framework.Singleton<UISys>.Instance.DestroyUI(UIID.UIID_BreedSelectItemUI,false);
        }
        
        /// <summary>
        /// The slot number doubles as the position in m_lstForBreed.
        /// </summary>
        public void OnRideIconSelected(int nSlot)
        {
            _SetSelectedRide(nSlot);
        }

        /// <summary>
        /// Static load callback: para is the mode boxed by Show, and setup runs only when the
        /// object has a BreedUI and the ride system exists.
        /// </summary>
        public static void _OnUILoaded(object para, GameObject go)
        {
            if (go == null)
            {
                return;
            }
            IRideSystem pRideSys = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            BreedUI pUIView = go.GetComponent<BreedUI>();
            if (null != pUIView && null != pRideSys)
            {
                pUIView._InitUI((BreedShowType)( (int) (para)));
            }
        }

        /// <summary>
        /// Order matters. The crystal reset and the list rebuild run before showtype is assigned,
        /// so they see the previous mode, which is Single on a fresh component. The ride system
        /// events are hooked last, after the icons exist.
        /// </summary>
        protected void _InitUI(BreedShowType type)
        {
            IRideSystem pRideSys = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == pRideSys)
            {
                Debug.Error("獲取坐騎系統接口失敗。");
                return;
            }
            // With showtype still Single on a fresh component, this clears the crystal locally
            // instead of sending a network request.
            OnRemoveCry();
            // The empty-list close check inside UpdateLstForBreed also uses the earlier showtype
            // value rather than type.
            UpdateLstForBreed();

            m_BreedLeftCnt.text = "<color=#7ED5F5>今日還可繁育</color><color= #ffffff >" + pRideSys.GetLeftBreedTimes() + "</color><color=#7ED5F5>次</color>";
            m_BreedLeftCnt2.text = "<color=#7ED5F5>今日還可繁育</color><color= #ffffff >" + pRideSys.GetLeftBreedTimes() + "</color><color=#7ED5F5>次</color>";
            showtype = type;
            if(showtype == BreedShowType.Single)
            {
                // Single selects the first slot at once; in two-player modes a selection first
                // goes to the server as a put-ride request.
                _SetSelectedRide(0);
                IGameTextManager pTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                if (null != pTextManager)
                    TitleTips.text = pTextManager.GetGameText(ENMGameTextID.TEXTID_RIDE_BREED_TIP2);
            }
            else
            {
                IGameTextManager pTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                if (null != pTextManager)
                    TitleTips.text = pTextManager.GetGameText(ENMGameTextID.TEXTID_RIDE_BREED_TIP3);

                m_BreedButton.gameObject.SetActive(true);
                // A starts with a disabled, grey button until _OnSyncReady reports the partner
                // ready; B starts enabled with the ready label.
                if (showtype == BreedShowType.A)
                {
                    UI_Utl.SetButtonGrey(m_BreedButton.gameObject, true);
                    m_BreedButton.enabled = false;                    
                }
                else
                {
                    UI_Utl.SetButtonGrey(m_BreedButton.gameObject, false);
                    m_BreedButton.enabled = true;
                    m_BreedButton.transform.FindChild("Text").GetComponent<Text>().text = "準備好了";
                }
                m_MatchedName.text = string.Empty;
                m_MatchRoleName.text = string.Empty;

            }

            _UpdateRideIcons();

            // The partner's crystal slot is only shown outside Single mode.
            m_BreedItemOther.gameObject.SetActive(showtype != BreedShowType.Single);

            // Register to listen the event
            pRideSys.m_EventBreedStateChanged += _OnBreedStateCallback;
            // These three subscriptions are removed in OnDestroy.
            pRideSys.m_EventOnUpdateRideInfo += _OnUpdateRideInfo;
            pRideSys.m_OnGetSmallHorse += _OnGetSmallHorse;
        }
        /// <summary>
        /// Handler for the friend system's new-friend event. It greys the add-friend button once
        /// the matched player is a friend, using the selected ride's matched name in Single mode
        /// and othername otherwise. It never turns the button back on.
        /// </summary>
        private void OnUpdateFriend()
        {
            IRideSystem pRideSys = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == pRideSys)
            {
                return;
            }

            RideInfo pRideInfo = null;
            // Reads the selection directly, so it needs m_nSelectedIndex to be valid when the
            // event fires.
            pRideInfo = pRideSys.GetRideInfo(m_lstForBreed[m_nSelectedIndex]);
            if (null == pRideInfo)
            {
                return;
            }

            IFriendSys pFriendSys = GameKernel.Get(EServiceType.FriendSys) as IFriendSys;
            if (null != pFriendSys)
            {
                if ((showtype == BreedShowType.Single && pFriendSys.IsFriend(pRideInfo.strMatchedRoldName)) ||
                    (showtype != BreedShowType.Single && pFriendSys.IsFriend(othername)))
                {
                    UI_Utl.SetButtonGrey(m_AddFriendButton.gameObject, true);
                    m_AddFriendButton.GetComponent<Button>().interactable = false;
                    m_AddFriendButton.GetComponentInChildren<Text>().text = "已添加";
                }
            }
        }

        /// <summary>
        /// The ride id, state and start time are ignored. Icons and the selected ride's panel are
        /// redrawn from the ride system, and Single mode also re-runs the crystal lookup with item
        /// 0.
        /// </summary>
        public void _OnBreedStateCallback(UInt64 iRideID, sbyte bRideState, int iBreedStartTime)
        {
            _UpdateRideIcons();
            _UpdateSelection();

            if (showtype == BreedShowType.Single)
                OnBreedSelectItem(0);
        }

        /// <summary>
        /// Rebuilds m_lstForBreed from the ride system, keeping rides of generation Gen_1 that are
        /// not the major ride, and stores each ride's position rather than its id. For example,
        /// with rides 0 to 3, where 0 is major and 2 is another generation, the list becomes [1,
        /// 3], so slot 0 shows ride 1.
        /// </summary>
        private void UpdateLstForBreed()
        {
            m_lstForBreed.Clear();
            IRideSystem pRideSys = (CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem);
            if (null == pRideSys)
            {
                Debug.Error("獲取坐騎系統接口失敗。");
                return;
            }

            ulong ullMajorRideGID = pRideSys.GetMajorRideGID();
            int rideCnt = pRideSys.GetRideCount();
            for (int i = 0; i < rideCnt; ++i)
            {
                RideInfo pInfo = pRideSys.GetRideInfo(i);
                if (pInfo.bGeneration != (sbyte)EnmRideGen.Enm_Ride_Gen_1)
                {
                    continue;
                }
                if (pInfo.ullRideGID == ullMajorRideGID)
                {
                    continue;
                }
                m_lstForBreed.Add(i);
            }
            // In Single mode, an empty list closes the panel and opens the ride list, or shows the
            // no-ride message; both branches close the same way.
            if (showtype == BreedShowType.Single && m_lstForBreed.Count == 0)
            {
                IGameTextManager textManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                if (null == textManager)
                {
                    Close(true);
                    return;
                }
                Close(true);
            }
            return;
        }

        /// <summary>
        /// Redraws all five slots from m_lstForBreed. Filled slots get icon, quality colour, level,
        /// state, arrow, red point and gender mark; empty slots are cleared and made unselectable.
        /// </summary>
        protected void _UpdateRideIcons()
        {
            IRideSystem pRideSys = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == pRideSys)
            {
                Debug.Error("獲取坐騎系統接口失敗。");
                return;
            }
            
            for (int i = 0; i < m_nMaxRideSlots; ++i)
            {
                RideInfo pInfo = null;
                RideResInfo pResInfo = null;
                int rideListIndex = -1;
                if (i < m_lstForBreed.Count)
                {
                    rideListIndex = m_lstForBreed[i];
                }
                if (rideListIndex >= 0)
                {
                    pInfo = pRideSys.GetRideInfo(rideListIndex);
                    pResInfo = pRideSys.GetRideResInfo((uint)pInfo.iRideID);
                }

                m_JiaoBiao[i].SetActive(false);

                // State is reset to normal and then overridden: a busy ride shows the at-breed
                // state, and the major ride shows the battle state, which wins if both apply.
                m_RideIcons[i].SetRideState((int)EnmProbStat.Enm_Prob_Normal);
                if (null != pInfo)
                {
                    if (pInfo.bRideState == (sbyte)EnmRideState.Enm_Ride_State_Busy)
                    {
                        m_RideIcons[i].SetRideState((int)EnmProbStat.Enm_Prob_AtBreed);
                    }
                    if (pRideSys.GetMajorRideGID() == pInfo.ullRideGID)
                    {
                        m_RideIcons[i].SetRideState((int)EnmProbStat.Enm_Prob_Battle);
                    }
                }

                IconBox pIcon = m_RideIcons[i];
                if (null != pResInfo)
                {
                    string iconFile = pResInfo.m_strIconFile;
                    pIcon.Clear();

                    pIcon.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, iconFile);

                    pIcon.SetIconQualityColor(pInfo.bColor);

                    pIcon.SetRideLevel(pInfo.iCarryLevel);

                    RideInfo pMajorRide = pRideSys.GetMajorRideInfo();
                    // The arrow marks a ride whose fight value is above the major ride's, if one is set.
                    if (!pInfo.IsBreeding() && pMajorRide != null && pInfo.iNakeFight > pMajorRide.iNakeFight)
                    {
                        // set arrow on the icon
                        pIcon.SetRideArrow(true);
                    }
                    else
                        pIcon.SetRideArrow(false);

                    // The red point marks a ride whose breed has finished, and is cleared for
                    // every other slot so it never lingers after a refresh.
                    if (pInfo.IsBreeded())
                        UI_Utl.ShowRedPoint(m_RideIcons[i].gameObject, true, 10f, 13f);
                    else
                        UI_Utl.ShowRedPoint(m_RideIcons[i].gameObject, false, 10f,13f);

                    // The gender mark on child "G" appears only in two-player modes, where the
                    // partner needs to see it; without a sprite manager the child keeps its
                    // previous state.
                    if (showtype != BreedShowType.Single)
                    {
                        ISpriteManager pSpriteManager = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
                        if (pSpriteManager != null)
                        {
                            m_RideIcons[i].transform.FindChild("G").gameObject.SetActive(true);
                            string iconMaleFemale = pInfo.bGender == (sbyte)EnmRideIsMale.Enm_Ride_Male ? "M_RGB" : "F_RGB";
                            m_RideIcons[i].transform.FindChild("G").GetComponent<Image>().sprite = pSpriteManager.LoadSingleSpriteInMultipleSprite(
                                                Ride_ICON_PATH, iconMaleFemale, true);
                        }
                    }
                    else
                        m_RideIcons[i].transform.FindChild("G").gameObject.SetActive(false);
                }
                else
                {
                    // Level -1 and NonSelectable mark the slot as empty.
                    UI_Utl.ShowRedPoint(m_RideIcons[i].gameObject, false, 10f,13f);
                    pIcon.Clear();
                    pIcon.SelectionType = EnmuIconSelectionType.NonSelectable;

                    pIcon.SetRideLevel(-1);
                    pIcon.SetRideArrow(false);

                    m_RideIcons[i].transform.FindChild("G").gameObject.SetActive(false);
                }
            }

            return;
        }

        /// <summary>
        /// Uses the ride system's own positions, not m_lstForBreed, so the label shows on slot i
        /// when ride i is the major ride. A major GID of 0 shows no label at all.
        /// </summary>
        protected void _UpdateMajorRide()
        {
            IRideSystem pRideSys = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == pRideSys)
            {
                return;
            }
            ulong ullMajorRideGID = pRideSys.GetMajorRideGID();
            int rideCount = pRideSys.GetRideCount();
            
            for (int i = 0; i < m_nMaxRideSlots; ++i)
            {
                bool showStandby = false;
                if (ullMajorRideGID > 0 && i < rideCount)
                {
                    RideInfo pInfo = pRideSys.GetRideInfo(i);
                    if (null != pInfo && pInfo.ullRideGID == ullMajorRideGID)
                    {
                        showStandby = true;
                    }
                }
                Text pStandbyText = m_RideIconStandbyTexts[i];
                pStandbyText.gameObject.SetActive(showStandby);
            }
        }

        /// <summary>
        /// Commits a selection and redraws the selected ride; Single calls it directly, and
        /// two-player modes call it only after the server accepts the put.
        /// </summary>
        private void PutRideByIdx(int idx)
        {
            m_nSelectedIndex = -1;
            m_nSelectedIndex = idx;
            _UpdateSelection();
        }
        /// <summary>
        /// A GID of 0 asks the server to take the player's ride off; _OnResPutRide with ride id 0
        /// then clears the selection.
        /// </summary>
        public void OnClickRemoveRide()
        {
            CSPKG stPkgReq = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_PUT_RIDE);
            CSReqPutRide pMsgReq = stPkgReq.stBody.stCSReqPutRide;
            pMsgReq.ullRideGID = 0; //set it zero to remove
            Singleton<NetworkSys>.Instance.SendCSMsg(ref stPkgReq);
        }

        /// <summary>
        /// An index equal to the current one does nothing. An out-of-range index skips the put but,
        /// in Single mode, still re-checks the crystal. Two-player modes send a put-ride request
        /// and keep the index in m_nputRideIndex until _OnResPutRide accepts it.
        /// </summary>
        protected void _SetSelectedRide(int iIndex)
        {
            if (m_nSelectedIndex != iIndex)
            {
                //  index not beyond boundary
                int iCount = (m_lstForBreed.Count);
                if (iIndex >= 0 && iIndex < iCount)
                {
                    
                    if (showtype == BreedShowType.Single)
                        PutRideByIdx(iIndex);
                    else
                    {
                        IRideSystem pRideSys = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
                        //send a msg to let other player to choice the ride
                        CSPKG stPkgReq = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_PUT_RIDE);
                        CSReqPutRide pMsgReq = stPkgReq.stBody.stCSReqPutRide;
                        m_nputRideIndex = iIndex;
                        pMsgReq.ullRideGID = pRideSys.GetRideInfo(m_lstForBreed[iIndex]).ullRideGID;
                        Singleton<NetworkSys>.Instance.SendCSMsg(ref stPkgReq);
                    }
                }

                // Re-checks the stored crystal against the bag after a change, and forgets its id
                // if the item is no longer held.
                if (showtype == BreedShowType.Single)
                {
                    if (m_BreedItemId == 0)
                        DoRemoveCrystal(true);
                    else
                        if (!DoShowCrystal(m_BreedItemId, true))
                           m_BreedItemId = 0;
                } 
            }

        }
        /// <summary>
        /// The partner put or removed a ride. A non-zero id fills the matched slot, OtherInfo, the
        /// names and the gender mark; zero clears them.
        /// </summary>
        void _OnSyncPutRide(CSMsgResult result, CSPKG msg)
        {
            if (result!= CSMsgResult.NoError)
                return;
            
            IRideSystem pRideSys = (CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem);
            CSSyncPutRide pSync = msg.stBody.stCSSyncPutRide;

            GameObject image = m_Matched.transform.FindChild("Image").gameObject;


            if (pSync.iRideID != 0)
            {

                RideResInfo pResInfo = pRideSys.GetRideResInfo((UInt32)pSync.iRideID);
            
                // The cast keeps only the low 16 bits of the ride id.
                OtherRideId = (UInt16)pSync.iRideID;

                m_Matched.Clear();
                m_Matched.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, pResInfo.m_strIconFile);
                m_Matched.SelectionType = EnmuIconSelectionType.RadioSelection;


                OtherInfo = new RideInfo(pSync.stRideInfo);

                m_Matched.SetIconQualityColor(OtherInfo.bColor);
                
                m_MatchedName.gameObject.SetActive(true);
                m_MatchRoleName.gameObject.SetActive(true);

                m_MatchedName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)OtherInfo.bColor);
                m_MatchedName.text = OtherInfo.m_strRideName;
                
                // The name arrives as UTF-8 bytes; othername keeps the decoded copy for AddFriend
                // and OnUpdateFriend.
                m_MatchRoleName.text = StringUtility.UTF8BytesToString(ref pSync.szPlayerName);
                othername = m_MatchRoleName.text;

                ISpriteManager SpriteMgr = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);

                // Without a sprite manager, it returns after the names are set and leaves the
                // gender image as it was.
                if (null == SpriteMgr)
                    return;

                string strSelectedSpriteName = pSync.iRideGender == ((sbyte)EnumIcon_Gender.Male) ? "M_RGB" : "F_RGB";
                image.SetActive(true);
                image.GetComponent<Image>().sprite = SpriteMgr.LoadSingleSpriteInMultipleSprite(
                                    Ride_ICON_PATH, strSelectedSpriteName, true);


            }
            else
            {
                m_MatchedName.gameObject.SetActive(false);
                m_MatchRoleName.gameObject.SetActive(false);

                m_Matched.Clear();
                OtherInfo = null;
                image.SetActive(false);
            }
        }
        /// <summary>
        /// Server reply to this player's own put request, acted on only when the ride result is Ok.
        /// A non-zero ride id commits m_nputRideIndex as the selection; zero clears the selection
        /// and the selected slot.
        /// </summary>
        void _OnResPutRide(CSMsgResult result, CSPKG msg)
        {

            if (result != CSMsgResult.NoError)
                return;


            CSResPutRide pMsg = msg.stBody.stCSResPutRide;
            if (pMsg.iResult == (int)EnmRideResult.Enm_Rides_Ok)
            {
                ISpriteManager SpriteMgr = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);

                if (null == SpriteMgr)
                    return;

                GameObject image =m_Selected.transform.FindChild("Image").gameObject;

                if (pMsg.iRideID != 0 )
                {
                    PutRideByIdx(m_nputRideIndex);
                    RemoveRideBtn.SetActive(true);
                    
                    string strSelectedSpriteName = pMsg.iRideGender == ((sbyte)EnumIcon_Gender.Male) ? "M_RGB" : "F_RGB";
                    image.SetActive(true);
                    image.GetComponent<Image>().sprite = SpriteMgr.LoadSingleSpriteInMultipleSprite(
                                            Ride_ICON_PATH, strSelectedSpriteName, true);
                   
                }
                else
                {
                    m_nSelectedIndex = -1;
                    RemoveRideBtn.SetActive(false);
                    m_SelectedName.gameObject.SetActive(false);

                    m_Selected.Clear();
                    image.SetActive(false);
                }

            }
        }

        /// <summary>
        /// Successful replies only: item 0 empties the player's own crystal slot, and any other id
        /// is shown if it is held in the bag.
        /// </summary>
        void _OnResUseCry(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            CSResUseCrystal pMsg = msg.stBody.stCSResUseCrystal;

            if (pMsg.bResult == (int)EnmCrystalResult.Enm_Crystal_Ok)
            {
                if (pMsg.uItemNO == 0)
                {
                    DoRemoveCrystal(true);
                    return;
                }

                DoShowCrystal(pMsg.uItemNO,true);
            }
       
        
        }

        /// <summary>
        /// The server ended the breed, so the panel closes without opening the ride list.
        /// </summary>
        void _OnNotifyEndBreed(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            Close(false);
        }

        /// <summary>
        /// The two-player breed started. The selected ride's cached info is marked busy and given
        /// the new ride id for this side: A takes the first id, B the second. It also gets the
        /// partner's ride, the server time as start time, and the partner's name. Then slots and
        /// selection redraw, and the start state is locked in.
        /// </summary>
        void _OnResStartBreed(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            CSResStartBreed pMsg = msg.stBody.stCSResStartBreed;

            IRideSystem pRideSys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;

            // Uses the selection committed by _OnResPutRide, so a ride must have been put before
            // the start reply arrives.
            CurBreedRide = pRideSys.GetRideInfo(m_lstForBreed[m_nSelectedIndex]);
            CurBreedRide.bRideState = (sbyte)EnmRideState.Enm_Ride_State_Busy;
            if (showtype == BreedShowType.A)
                CurBreedRide.iNewRideID = pMsg.iNewFirstRideID;
            else
                CurBreedRide.iNewRideID = pMsg.iNewSecondRideID;


            CurBreedRide.iBreedRideID = OtherRideId;
            CurBreedRide.iBreedStartTime = (int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
            CurBreedRide.strMatchedRoldName = m_MatchRoleName.text;

            _UpdateRideIcons();
            _UpdateSelection();
            
            // Slot frames are hidden so no slot looks selectable once the breed is running.
            for (int i = 0; i < m_RideIcons.Length; ++i)
            {
                m_RideIcons[i].gameObject.transform.parent.FindChild("Kuang").gameObject.SetActive(false);
            }
            facetofaceOK = true;
            m_Angle.gameObject.SetActive(false);
            RemoveRideBtn.SetActive(false);
        }
        /// <summary>
        /// The partner changed their crystal: item 0 clears the partner's slot, and any other id is
        /// shown through DoShowCrystal with isA false.
        /// </summary>
        void _OnSyncUseCry(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            CSSyncUseCrystal pMsg = msg.stBody.stCSSyncUseCrystal;

            if (pMsg.uItemNO == 0)
            {
                DoRemoveCrystal(false);
                return;
            }
            DoShowCrystal(pMsg.uItemNO, false);
        }

        public void OnHelp()
        {
            IHelpSys helpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
            if (helpSys != null)
            {
                helpSys.ActiveHelpPage((UInt32)eHelpID.HELPID_BreedUI);
                return;
            }
        }

        /// <summary>
        /// For A, the message is the partner's ready state, and it enables or greys the start
        /// button with a matching tip. For B, it is the answer to B's own request. If B sent Ready
        /// and the reply says Ready, the label switches to the cancel text and readystate becomes
        /// NotReady, so the next click withdraws.
        /// </summary>
        void _OnSyncReady(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            CSResBreedReady pMsg = msg.stBody.stCSResBreedReady;
            if (showtype == BreedShowType.A)
            {               
                if (pMsg.bState == (sbyte)EnmState.Ready)
                {
                    UI_Utl.SetButtonGrey(m_BreedButton.gameObject, false);
                    m_BreedButton.enabled = true;
                    m_BreedOtherTips.text = "對方準備好了";
                }
                else
                {
                    UI_Utl.SetButtonGrey(m_BreedButton.gameObject, true);
                    m_BreedButton.enabled = false;
                    m_BreedOtherTips.text = "對方正在準備";
                }
            }
            else if (showtype == BreedShowType.B)
            {
                if (pMsg.bState == (sbyte)EnmState.Ready)
                {
                    m_BreedButton.transform.FindChild("Text").GetComponent<Text>().text = "取消準備";
                    readystate = (sbyte)EnmState.NotReady;
                }
                else
                {
                    m_BreedButton.transform.FindChild("Text").GetComponent<Text>().text = "準備好了";
                    readystate = (sbyte)EnmState.Ready;
                }
                
            }
        }

        /// <summary>
        /// Redraws everything that depends on the selected ride: slot frames, left breed count,
        /// selected icon and name, cost, and one of the three state panels.
        /// </summary>
        protected void _UpdateSelection()
        {
            // A negative index means no ride is selected, so there is nothing to show.
            if (m_nSelectedIndex < 0)
                return;
            // The index also addresses m_RideIcons, so it must stay below the slot count.
            if (m_nSelectedIndex >= m_nMaxRideSlots)
            {
                Debug.Error("坐騎數大於 " + m_nMaxRideSlots);
                return;
            }
            IRideSystem pRideSys = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == pRideSys)
            {
                return;
            }

            RideInfo pRideInfo = null;
            RideResInfo pResInfo = null;
            // The frame is shown on the selected slot and hidden on all others.
            m_RideIcons[m_nSelectedIndex].gameObject.transform.parent.FindChild("Kuang").gameObject.SetActive(true);
            for (int i = 0; i < m_RideIcons.Length; i++ )
            {
                if (i != m_nSelectedIndex)
                    m_RideIcons[i].gameObject.transform.parent.FindChild("Kuang").gameObject.SetActive(false);
            }

            pRideInfo = pRideSys.GetRideInfo(m_lstForBreed[m_nSelectedIndex]);
            pResInfo = pRideSys.GetRideResInfo((UInt32)pRideInfo.iRideID);

            m_BreedLeftCnt.text = "<color=#7ED5F5>今日還可繁育</color><color= #ffffff >" + pRideSys.GetLeftBreedTimes() + "</color><color=#7ED5F5>次</color>";
            m_BreedLeftCnt2.text = "<color=#7ED5F5>今日還可繁育</color><color= #ffffff >" + pRideSys.GetLeftBreedTimes() + "</color><color=#7ED5F5>次</color>";

            if (null != pResInfo)
            {
                string iconFile = pResInfo.m_strIconFile;
                m_Selected.Clear();
                m_Selected.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, iconFile);

                m_Selected.SetIconQualityColor(pRideInfo.bColor);
                
                m_SelectedName.gameObject.SetActive(true);
                m_SelectedName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)pRideInfo.bColor);
                m_SelectedName.text = pRideInfo.m_strRideName;

                // Cost depends on the ride's limit level; with no cost data, the amount text is
                // blanked and the breed needs no money check.
                m_consume = pRideSys.GetBreedConsume(pResInfo.m_LimitLevel);

                if (null != m_consume)
                {
                    m_BangYingCount.text = TextUtility.GetSilverStr((int)m_consume.CurrencyNum);
                    Image BangYingIcon = m_BangYing.transform.FindChild("BangYing").GetComponent<Image>();
                    ICurrencySys pCurrencySys = GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);
                    if(null != pCurrencySys)
                        BangYingIcon.sprite = pCurrencySys.GetCurrencyIcon((EnmMoneyType)m_consume.Type);
                }
                else
                    m_BangYingCount.text = string.Empty;


                // Not busy shows the pre-breed panel. Busy and already bred shows the new ride,
                // and busy otherwise shows the countdown with the partner's ride. Any other state
                // leaves the panels as they were.
                if (pRideInfo.bRideState == (UInt16)EnmRideState.Enm_Ride_State_NoBusy)
                {
                    UpdateUI_NotBreed();
                }
                else if (pRideInfo.bRideState == (UInt16)EnmRideState.Enm_Ride_State_Busy)
                {
                    if (pRideInfo.IsBreeded())
                    {
                        RideResInfo pResNewInfo = pRideSys.GetRideResInfo(pRideInfo.iNewRideID);
                        UpdateUI_Breeded(pResNewInfo);
                    }
                        
                    else
                    {
                        RideResInfo pResMatchInfo = pRideSys.GetRideResInfo(pRideInfo.iBreedRideID);
                        UpdateUI_Breeding(pResMatchInfo);
                    }
                }
            }
            else
            {
                // Without resource data, only the names are blanked; the partner name stays in
                // two-player modes because it comes from the sync message.
                m_SelectedName.text = string.Empty;
                if (showtype == BreedShowType.Single)
                    m_MatchedName.text = string.Empty;
            }

            return;
        }

        /// <summary>
        /// Sets m_LeftTime to duration minus time elapsed since the breed start, and returns true
        /// only when that is negative. For example, with duration 3600 and start 1000, a server
        /// time of 4500 leaves 100 and gives false, and 4700 leaves -100 and gives true.
        /// </summary>
        private bool IsBreeded(RideInfo kRideInfo)
        {
            IRideSystem pRideSys = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == pRideSys)
            {
                Debug.Error("Unnown error!");
                return false;
            }
            double serverTime = Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
            float duration = pRideSys.GetBreedDuration();
            m_LeftTime = (int)(duration - (serverTime - kRideInfo.iBreedStartTime));
            if (m_LeftTime < 0)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shows the pre-breed panel and the cost, and hides the add-friend button. In Single mode,
        /// it shows a placeholder partner and re-enables the breed button.
        /// </summary>
        protected void UpdateUI_NotBreed()
        {
            m_NotBreedState.SetActive(true);
            m_BreedingState.SetActive(false);
            m_BreededState.SetActive(false);
            m_AddFriendButton.SetActive(false);
            if (showtype == BreedShowType.Single)
            {
                m_MatchRoleName.gameObject.SetActive(false);
            }
            m_BangYing.SetActive(true);

            IRideSystem pRideSys = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == pRideSys)
            {
                return;
            }

            if (showtype == BreedShowType.Single)
            {
                m_MatchedName.text = "神秘馬";

                //show wenhao here
                m_Matched.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, "100467");
            }

            RideInfo pRideInfo = null;
            pRideInfo = pRideSys.GetRideInfo(m_lstForBreed[m_nSelectedIndex]);
            if (null == pRideInfo)
            {
                return;
            }

            // Only Single mode re-enables the button here; in two-player modes, the ready messages
            // control it.
            if (showtype == BreedShowType.Single)
            {
                UI_Utl.SetButtonGrey(m_BreedButton.gameObject, false);
                m_BreedButton.enabled = true;
            }
        }

        /// <summary>
        /// Splits seconds into zero-padded hours, minutes and seconds without capping hours. For
        /// example, 3725 becomes 01:02:05 and 90000 becomes 25:00:00.
        /// </summary>
        protected string SecondToTimeString(int second)
        {
            int hour = second/3600;
            int min = (second - hour * 3600) / 60;
            int sec = second - hour * 3600 - min * 60;
            return (string.Format("{0:D2}:{1:D2}:{2:D2}", hour, min, sec));
        }

        /// <summary>
        /// Shows the breeding panel with a countdown to the end of the breed, the partner's icon
        /// and name, and the add-friend state. In two-player modes it also restarts the 10-second
        /// progress bar, and in every mode it starts the one-second timer.
        /// </summary>
        protected void UpdateUI_Breeding(RideResInfo kResMatch)
        {
            m_StateInfo.text = "繁育中";

            IRideSystem pRideSys = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == pRideSys)
            {
                return;
            }
            RideInfo pRideInfo = null;
            pRideInfo = pRideSys.GetRideInfo(m_lstForBreed[m_nSelectedIndex]);
            // When the partner's resource cannot be found, the matched slot falls back to the
            // player's own ride icon.
            if (kResMatch == null)
            {
                RideResInfo pRideRes = pRideSys.GetRideResInfo((UInt32)pRideInfo.iRideID);
                if (null == pRideRes)
                {
                    Debug.Error("有異常，玩家馬的ID不可能找不到：" + pRideInfo.iRideID);
                    m_Matched.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, string.Empty);
                }
                else
                {
                    m_Matched.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, pRideRes.m_strIconFile);
                }
            }
            else
            {
                m_Matched.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, kResMatch.m_strIconFile);
            }

            if (null == pRideInfo)
            {
                return;
            }
            double serverTime = Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
            int duration;
            // Two-player breeds use a fixed 10 seconds, the same span the progress bar in Update
            // takes to fill.
            if (showtype == BreedShowType.Single)
                duration = (int)pRideSys.GetBreedDuration();
            else
                duration = 10;
            // For example, with a duration of 600, a start of 1000 and a server time of 1250, 350
            // seconds are left and the panel shows 00:05:50; an overdue breed is held at 0.
            m_LeftTime = (int)(duration - (serverTime - pRideInfo.iBreedStartTime));
            if (m_LeftTime < 0)
            {
                m_LeftTime = 0;
            }
            
            m_BreedLeftTime.text = "<color=0xffffff>" + SecondToTimeString(m_LeftTime) + "</color><color=#7ED5F5> 後可領二代馬</color>";
            
            // Resets the bar to begincurpos, the elapsed time to 0 and the cursor to x -219 each
            // time the breeding panel is drawn.
            if (showtype != BreedShowType.Single)
            {
                jindutiao.SetActive(true);
                tiaofill.fillAmount = begincurpos;
                timeacc = 0;
                m_Cursor.transform.localPosition = new Vector3(-219, m_Cursor.transform.localPosition.y, m_Cursor.transform.localPosition.z);
            }
            else
                jindutiao.SetActive(false);    

            // A partner ride id of 0 gets a fixed partner name and hides the player name and
            // friend button, since no other player is involved.
            if (pRideInfo.iBreedRideID == 0)
            {
                m_MatchedName.text = "國家軍馬";
                m_AddFriendButton.gameObject.SetActive(false);
                m_MatchRoleName.gameObject.SetActive(false);
            }
            else
            {
                RideResInfo pResMatchedInfo = pRideSys.GetRideResInfo(pRideInfo.iBreedRideID);
                if (null == pResMatchedInfo)
                {
                    m_MatchedName.text = string.Empty;
                }
                else
                {
                    m_MatchedName.text = pResMatchedInfo.m_strName;
                }

                m_MatchRoleName.text = pRideInfo.strMatchedRoldName;
                m_MatchRoleName.gameObject.SetActive(true);
                m_AddFriendButton.gameObject.SetActive(true);

                IFriendSys pFriendSys = GameKernel.Get(EServiceType.FriendSys) as IFriendSys;
                if (null != pFriendSys)
                {
                    if (pFriendSys.IsFriend(pRideInfo.strMatchedRoldName))
                    {
                        UI_Utl.SetButtonGrey(m_AddFriendButton.gameObject, true);
                        m_AddFriendButton.GetComponent<Button>().interactable = false;
                        m_AddFriendButton.GetComponentInChildren<Text>().text = "已添加";

                    }
                    else
                    {
                        UI_Utl.SetButtonGrey(m_AddFriendButton.gameObject, false);
                        m_AddFriendButton.GetComponent<Button>().interactable = true;
                        m_AddFriendButton.GetComponentInChildren<Text>().text = "加為好友";
                    }
                }

            }
            


            m_NotBreedState.SetActive(false);
            m_BreedingState.SetActive(true);
            m_BreededState.SetActive(false);
            m_BangYing.SetActive(false);


            SetIntervalTimer();
        }

        /// <summary>
        /// Removes any existing countdown before registering a new one, so repeated breeding
        /// redraws keep a single timer that calls Countdown each interval.
        /// </summary>
        protected void SetIntervalTimer()
        {
            ITimerManager pManager = (ITimerManager)GameKernel.Get(EServiceType.TimerManager);
            if (pManager != null)
            {
                pManager.UnRegisterTimer(EnmTimerID.BreedCountdown);
                pManager.RegistIntervalTimer(EnmTimerID.BreedCountdown, Countdown, null, 1);
            }
        }

        /// <summary>
        /// Lowers the shown time by one per tick and holds it at 0; the timer keeps firing until
        /// OnDestroy or the next SetIntervalTimer removes it.
        /// </summary>
        protected void Countdown(object para)
        {

            m_LeftTime--;
            if (m_LeftTime < 0)
            {
                m_LeftTime = 0;
            }
            m_BreedLeftTime.text = "<color=0xffffff>" + SecondToTimeString(m_LeftTime) + "</color> <color=#7ED5F5>後可領二代馬</color>";
        }

        /// <summary>
        /// Shows the finished result: the partner, the add-friend state and the new ride in
        /// m_SmallHorse. The source ride is the selected ride in Single mode and CurBreedRide in
        /// two-player modes, and a null kResNewRide is not checked.
        /// </summary>
        protected void UpdateUI_Breeded(RideResInfo kResNewRide)
        {
            IRideSystem pRideSys = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == pRideSys)
            {
                return;
            }

            RideInfo pRideInfo = null;
            if (showtype == BreedShowType.Single)
            {
                pRideInfo = pRideSys.GetRideInfo(m_lstForBreed[m_nSelectedIndex]);
            }
            else
            {
                pRideInfo = CurBreedRide;
            }
            if (null == pRideInfo)
            {
                return;
            }


            IFriendSys pFriendSys = GameKernel.Get(EServiceType.FriendSys) as IFriendSys;
            if (null != pFriendSys)
            {
                m_AddFriendButton.gameObject.SetActive(true);
                if (pFriendSys.IsFriend(pRideInfo.strMatchedRoldName))
                {
                    UI_Utl.SetButtonGrey(m_AddFriendButton.gameObject, true);
                    m_AddFriendButton.GetComponent<Button>().interactable = false;
                    m_AddFriendButton.GetComponentInChildren<Text>().text = "已添加";

                }
                else
                {
                    UI_Utl.SetButtonGrey(m_AddFriendButton.gameObject, false);
                    m_AddFriendButton.GetComponent<Button>().interactable = true;
                    m_AddFriendButton.GetComponentInChildren<Text>().text = "加為好友";
                }
            }

            // Same partner icon fallback as UpdateUI_Breeding: the player's own ride icon is used
            // when the partner's resource is missing.
            RideResInfo pResMatchedInfo = pRideSys.GetRideResInfo(pRideInfo.iBreedRideID);

            if (pResMatchedInfo == null)
            {
                RideResInfo pRideRes = pRideSys.GetRideResInfo((UInt32)pRideInfo.iRideID);
                if (null == pRideRes)
                {
                    Debug.Error("有異常，玩家馬的ID不可能找不到：" + pRideInfo.iRideID);
                    m_Matched.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, string.Empty);
                }
                else
                {
                    m_Matched.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, pRideRes.m_strIconFile);
                }
            }
            else
            {
                m_Matched.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, pResMatchedInfo.m_strIconFile);
            }


            // Partner id 0 hides the friend controls that the block above may have just turned on.
            if (pRideInfo.iBreedRideID == 0)
            {
                m_MatchedName.text = "國家軍馬"; 
                m_AddFriendButton.SetActive(false);
                m_MatchRoleName.gameObject.SetActive(false);
            }
            else
            {
                m_MatchRoleName.text = pRideInfo.strMatchedRoldName;
                m_AddFriendButton.SetActive(true);
                m_MatchRoleName.gameObject.SetActive(true);
                if (pResMatchedInfo == null)
                {
                    m_MatchedName.text = string.Empty;
                }
                else
                {
                    m_MatchedName.text = pResMatchedInfo.m_strName;
                }
            }


           

            m_NotBreedState.SetActive(false);
            m_BreedingState.SetActive(false);
            m_BreededState.SetActive(true);
            m_BangYing.SetActive(false);

            m_SmallHorse.SetIconImage(EnumIconBoxLayer.PropsImage_Layer, kResNewRide.m_strIconFile);
            m_SmallHorse.SetIconQualityColor(kResNewRide.Color);
            m_SmallHorseName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)kResNewRide.Color);
            m_SmallHorseName.text = kResNewRide.m_strName;

        }

        /// <summary>
        /// Bounds-checked lookup of the selected ride: returns null when nothing valid is selected
        /// or the ride system is missing.
        /// </summary>
        protected RideInfo _GetSelectedRideInfo()
        {
            IRideSystem pRideSys = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null != pRideSys)
            {
                int iCount = (m_lstForBreed.Count);
                if (m_nSelectedIndex >= 0 && m_nSelectedIndex < iCount)
                {
                    return pRideSys.GetRideInfo(m_lstForBreed[m_nSelectedIndex]);
                }
            }
            return null;    
        }

        /// <summary>
        /// The GID is ignored; the standby labels are recomputed from the ride system.
        /// </summary>
        public void _OnChangeMajorRide(ulong rideGID)
        {
            _UpdateMajorRide();
        }

        public void _OnChangeRideState(ERideState rideState)
        {
            return;
        }

        /// <summary>
        /// Rebuilds the list after ride data changes and pulls a selection past the end back onto
        /// the last slot. For example, with slot 3 selected and 2 eligible rides left, slot 1 gets
        /// the frame and is selected. An empty list hides the old frame, and an unchanged index
        /// makes _SetSelectedRide do nothing, so only the icons redraw.
        /// </summary>
        public void _OnUpdateRideInfo(List<RideInfo> rideInfos)
        {
            UpdateLstForBreed();
            int iCount = (m_lstForBreed.Count);
            if(m_nSelectedIndex >= iCount)
            {
                int iWhich = iCount - 1;
                if(iWhich >= 0)
                {
                    m_RideIcons[iWhich].gameObject.transform.parent.FindChild("Kuang").gameObject.SetActive(true);
                }
                else if (m_nSelectedIndex < m_nMaxRideSlots)
                {
                    m_RideIcons[m_nSelectedIndex].gameObject.transform.parent.FindChild("Kuang").gameObject.SetActive(false);
                }
                _SetSelectedRide(iWhich);
            }
            else
                _SetSelectedRide(m_nSelectedIndex);
            _UpdateRideIcons();
        }

        /// <summary>
        /// Opens the ride detail tip for the selected ride; with nothing selected it returns
        /// quietly.
        /// </summary>
        public void OnSeeSelectedTips()
        {
            if (m_nSelectedIndex == -1)
            {
                return;
            }
            IRideSystem pRideSys = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == pRideSys)
            {
                return;
            }
            RideTipParam kParam = new RideTipParam();
            kParam.iTipType = (int)EnmPopType.ENMPopType_VAL_RIDE_Detail;
            kParam.kRideInfo = pRideSys.GetRideInfo(m_lstForBreed[m_nSelectedIndex]);
            if (null == kParam.kRideInfo)
            {
                return;
            }
            IUISys pUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (null == pUISys)
            {
                return;
            }
            pUISys.ReqLoadUI(UIID.UIID_RIDE_TIPS, OnRideTipsLoaded, kParam);
        }

        /// <summary>
        /// Opens the detail tip for the partner's ride, only outside Single mode and only after the
        /// partner has put a ride.
        /// </summary>
        public void OnSeeOtherTips()
        {
            if (showtype != BreedShowType.Single)
            {
                if (OtherInfo == null)
                {
                    return;
                }
                IRideSystem pRideSys = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
                if (null == pRideSys)
                {
                    return;
                }
                RideTipParam kParam = new RideTipParam();
                kParam.iTipType = (int)EnmPopType.ENMPopType_VAL_RIDE_Detail;
                kParam.kRideInfo = OtherInfo;
                if (null == kParam.kRideInfo)
                {
                    return;
                }
                IUISys pUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
                if (null == pUISys)
                {
                    return;
                }
                pUISys.ReqLoadUI(UIID.UIID_RIDE_TIPS, OnRideTipsLoaded, kParam);
            }
        
        }

        /// <summary>
        /// Hands the parameters to the RideTips component of the loaded tip window, if it has one.
        /// </summary>
        private void OnRideTipsLoaded(object para, GameObject go)
        {
            if (null == go || null == para)
            {
                return;
            }
            RideTipParam param = (RideTipParam)para;
            RideTips comp = go.GetComponentInChildren<RideTips>();
            if (comp != null)
            {
                comp.SetTipsParam(param);
            }
        }

        /// <summary>
        /// Single mode only. After hatching, the list is rebuilt, which may close the panel if no
        /// eligible ride remains. The selection is reset to -1 so that _SetSelectedRide(0) passes
        /// its same-index check and redraws, and then the icons refresh and a game text is shown.
        /// </summary>
        public void _OnGetSmallHorse()
        {
            IRideSystem pRideSys = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == pRideSys)
            {
                return;
            }

            if (showtype == BreedShowType.Single)
            {
                //update
                UpdateLstForBreed();
                m_nSelectedIndex = -1;
                _SetSelectedRide(0);
                _UpdateRideIcons();

                IGameTextManager pTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                if (null == pTextManager)
                {
                    return;
                }
                pTextManager.ShowGameText((ENMGameTextID)ENMGameTextID.TEXTID_RIDE_BREED_LIST_EMPTY);
            }
        }

        /// <summary>
        /// Sends a friend request by name, from the selected ride's matched player in Single mode
        /// or othername otherwise. It greys the button only if the name is already a friend right
        /// after the call; otherwise OnUpdateFriend greys it when the new-friend event arrives.
        /// </summary>
        public void AddFriend()
        {
            IRideSystem pRideSys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == pRideSys)
            {
                return;
            }
            IFriendSys pFriendSys = GameKernel.Get(EServiceType.FriendSys) as IFriendSys;
            if (null != pFriendSys)
            {
                string strRoleName = string.Empty;
                if (showtype == BreedShowType.Single)
                {
                    RideInfo pRideInfo = null;
                    pRideInfo = pRideSys.GetRideInfo(m_lstForBreed[m_nSelectedIndex]);
                    if (null == pRideInfo)
                    {
                        return;
                    }
                    strRoleName = pRideInfo.strMatchedRoldName;
                }
                else
                    strRoleName = othername;
                pFriendSys.OnAddFriend(0, StringUtility.StringToUTF8Bytes(strRoleName));
                if (pFriendSys.IsFriend(strRoleName))
                {
                    UI_Utl.SetButtonGrey(m_AddFriendButton.gameObject, true);
                    m_AddFriendButton.GetComponent<Button>().interactable = false;
                    m_AddFriendButton.GetComponentInChildren<Text>().text = "已添加";

                }
            }
        }

        /// <summary>
        /// Called by the item selector when the player has no breed item: shows a notice and
        /// triggers the ride group's item-lack channel action.
        /// </summary>
        private void _OnItemEmpty()
        {
            IGameTextManager mge = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (null == mge)
            {
                return;
            }
            mge.ShowGameText(ENMGameTextID.TEXTID_NO_BREED_ITEM);
            IAchieveChannelSys pAchieveChannelSys = (IAchieveChannelSys)GameKernel.Get(EServiceType.AchieveChannelSys);
            pAchieveChannelSys.CallAchieveChannelAction((int)AchieveChannelGroup.Ride, (int) ChannelId.BreedItemLack, (int)SpriteId.KeHeCheng_In_Default, (int)SpriteId.KeHeCheng_In_Over);

        }

        /// <summary>
        /// Returns the icon object of the first shown slot whose ride resource id equals id, or
        /// null; only the five slots are searched.
        /// </summary>
        public GameObject GetRideGobyId(int id)
        {
            IRideSystem pRideSys = GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (null == pRideSys)
            {
                Debug.Error("獲取坐騎系統接口失敗。");
                return null;
            }

            for (int i = 0; i < m_nMaxRideSlots; ++i)
            {
                RideInfo pInfo = null;
                int rideListIndex = -1;
                if (i < m_lstForBreed.Count)
                {
                    rideListIndex = m_lstForBreed[i];
                }
                if (rideListIndex >= 0)
                {
                    pInfo = pRideSys.GetRideInfo(rideListIndex);
                    if (pInfo.iRideID == id)
                        return m_RideIcons[i].gameObject;
                }
            }
            return null;

        }
    }
}
