/*
 * Drives a multi-day event panel. On Awake it looks up the operation-activity and props services,
 * subscribes four handlers to the activity service's events and requests the event data; all
 * drawing waits for the loaded callback. That callback fills the header with the date range,
 * total-award icons, score progress and award countdown, then lays out the day tabs and selects
 * the tab for today's server date. Choosing an allowed day rebuilds one tab per distinct activity
 * type for that day, and choosing a type loads the matching entries into the dynamic scroll list.
 * Reward callbacks refresh the progress, the list and the red-point markers, and OnDestroy cancels
 * the once-a-second countdown and unsubscribes the handlers.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using pelnelix;

namespace CyteTia
{
    /// <summary>
    /// Unity component whose Text, Slider, GameObject and list fields are wired in the inspector;
    /// the methods below dereference them without null checks.
    /// </summary>
    public class QiTianLeCtrl : MonoBehaviour
    {
        public Text activityStartTime;
        public Text activityEndTime;
        /// <summary>
        /// Slots for the total-award icons; InitHeadInfo fills at most this many, so award entries
        /// beyond the slot count are not shown.
        /// </summary>
        public List<IconBox> totalAwardIcons;
        public Text totalAwardName;
        public Text totalAwardName2;
        public Text totalAvailable;
        public Text totalProgress2;
        public Slider progressSld;
        public Text leftTime;
        public GameObject questionBtn;
        public GameObject getTotalAwardBtn;

        /// <summary>
        /// Parent of the day toggles: a toggle's position among the active child toggles is its day
        /// offset from StartTime, while its GameObject name is parsed as the OpenDayType.
        /// </summary>
        public GameObject dayTabGroup;

        /// <summary>
        /// Prefab cloned into activityTabGroup only when a day has more distinct activity types
        /// than there are existing tab children.
        /// </summary>
        public GameObject activityTabItem;
        public GridLayoutGroup activityTabGroup;

        public GameObject activityItem;
        public GameObject activityGroup;
        /// <summary>
        /// Scroll view that receives the entries for the selected day and activity type through
        /// UpdateActivityListBy.
        /// </summary>
        public DynamicScrollContent activityScroll;

        /// <summary>
        /// Fetched in Awake; if it is null no handlers are registered and no data is requested, so
        /// the panel stays unfilled.
        /// </summary>
        IOperationActivitySys operSys;
        IGamePropsSys iPropsSys;
        /// <summary>
        /// -1 until a day tab has been selected. The future-day guard in the day toggle handler
        /// indexes the tab array with it once it has been set.
        /// </summary>
        private int currDayIndex = -1;
        /// <summary>
        /// Selected day and activity type, set by the two tab handlers and read together by
        /// UpdateActivityListBy, including the refresh after a reward.
        /// </summary>
        private pelnelix.OpenDayType currDayType;
        private pelnelix.ActivityType currActivityType;
        List<QiTianLeActivityItem> CachedDayActivityItems = new List<QiTianLeActivityItem>();
        /// <summary>
        /// Holds the list most recently handed to activityScroll.
        /// </summary>
        List<QiTianLeActDetailInfo> CachedDayActivityInfos = new List<QiTianLeActDetailInfo>();

        /// <summary>
        /// Handlers are registered before RequestQiTianLeActInfo so that a loaded event raised in
        /// response finds OnActLoaded already subscribed.
        /// </summary>
        void Awake()
        {
            operSys = CyteTia.Framework.GameKernel.Get(EServiceType.OperationSys) as IOperationActivitySys;
            iPropsSys = CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (operSys != null)
            {
                operSys.EventOnQiTianLeActLoaded.RegisterHandler(this.OnActLoaded);
                operSys.EventQiTianLeRedPointNotify.RegisterHandler(this.ShowRedPoint);
                operSys.EventOnQiTianLeActRewarded.RegisterHandler(this.OnActivityRewarded);
                operSys.EventOnQiTianLeActFinalRewarded.RegisterHandler(this.OnFinalRewarded);
                operSys.RequestQiTianLeActInfo();
            }
        }

        void OnDestroy()
        {
            // Stops the repeating SetCountDown started by UpdateTotalAwardLeftTime; the string
            // must match the method name exactly.
            CancelInvoke("SetCountDown");
            if (operSys != null)
            {
                // Mirrors the four registrations in Awake so the service no longer calls into this
                // destroyed component.
                operSys.EventOnQiTianLeActLoaded.UnregisterHandler(this.OnActLoaded);
                operSys.EventQiTianLeRedPointNotify.UnregisterHandler(this.ShowRedPoint);
                operSys.EventOnQiTianLeActRewarded.UnregisterHandler(this.OnActivityRewarded);
                operSys.EventOnQiTianLeActFinalRewarded.UnregisterHandler(this.OnFinalRewarded);
            }
            this.activityStartTime = null;
            this.activityEndTime = null;
            this.totalAwardIcons = null;
            this.totalAwardName = null;
            this.totalAwardName2 = null;
            this.totalAvailable = null;
            this.totalProgress2 = null;
            this.progressSld = null;
            this.leftTime = null;
            this.questionBtn = null;
            this.getTotalAwardBtn = null;
            this.dayTabGroup = null;
            this.activityTabItem = null;
            this.activityTabGroup = null;
            this.activityItem = null;
            this.activityGroup = null;
            this.activityScroll = null;
            this.CachedDayActivityItems = null;
            this.CachedDayActivityInfos = null;
        }

        void OnActLoaded()
        {
            // Unity's overloaded equality reports a destroyed component as null, so an event
            // arriving after destruction only logs and returns.
            if (this == null)
            {
                Debug.Error("Exception OnActLoaded!");
                return;
            }
            InitHeadInfo();
            SetDayToggle();
        }

        /// <summary>
        /// Fills the header from operSys.QiTianLeHeadInfo and decides whether the award countdown
        /// runs and whether the claim button is grey.
        /// </summary>
        private void InitHeadInfo()
        {
            activityStartTime.text = operSys.QiTianLeHeadInfo.StartTime.ToString("yyyy年MM月dd日");
            activityEndTime.text = operSys.QiTianLeHeadInfo.EndTime.ToString("yyyy年MM月dd日");

            for (int i = 0; i < operSys.QiTianLeHeadInfo.TotalAwardInfos.Count; ++i)
            {
                if (i >= totalAwardIcons.Count)
                {
                    break;
                }
                // Each award entry gets its own props object built from its item ID, with its
                // count set from AwardNum before the icon shows it.
                GameProps props = Framework.Singleton<GamePropsSys>.Instance.BuildGameProps(operSys.QiTianLeHeadInfo.TotalAwardInfos[i].AwardItemID);
                props.Count = operSys.QiTianLeHeadInfo.TotalAwardInfos[i].AwardNum;
                totalAwardIcons[i].SetProps(props, 7);
            }
            totalProgress2.text = string.Format("{0}/{1}", operSys.QiTianLeHeadInfo.CurrentScore, operSys.QiTianLeHeadInfo.TotalScore);
            // Example: CurrentScore 30 and TotalScore 120 give 0.25; a TotalScore of 0 gives 0
            // instead of dividing by zero.
            progressSld.value = (operSys.QiTianLeHeadInfo.TotalScore != 0) ? (float)operSys.QiTianLeHeadInfo.CurrentScore / (float)operSys.QiTianLeHeadInfo.TotalScore : 0;

            if (!operSys.QiTianLeHeadInfo.CanGetAward)
            {
                // Not yet claimable and the claim time is still ahead: start the countdown, which
                // enables the button once it reaches zero.
                if (operSys.QiTianLeHeadInfo.GetAwardTime > TimeUtility.GetServerCurrentDateTime())
                {
                    UpdateTotalAwardLeftTime();
                }
                else
                {
                    // Not claimable and the claim time has already passed: no timer is shown and
                    // the button stays grey.
                    leftTime.gameObject.SetActive(false);
                    UI_Utl.SetButtonGrey(getTotalAwardBtn, true);
                }
            }
            else
            {
                // Already claimable: the countdown still runs, and when the time has passed its
                // first tick hides the timer and enables the button.
                UpdateTotalAwardLeftTime();
            }
        }

        private void UpdateTotalAwardLeftTime()
        {
            // Delay 0 makes the first tick run at once, then one tick every second.
            InvokeRepeating("SetCountDown", 0, 1);
        }

        private void SetCountDown()
        {

            // Example: 1 day, 2 hours, 3 minutes and 4 seconds left shows as 1天02:03:04; at zero
            // or below the branch below switches the award state.
            TimeSpan leftTimeSpan = operSys.QiTianLeHeadInfo.GetAwardTime - CyteTia.TimeUtility.GetServerCurrentDateTime();
            leftTime.text = leftTimeSpan.Days + "天" + string.Format("{0:D2}", leftTimeSpan.Hours) + ":" +
                string.Format("{0:D2}", leftTimeSpan.Minutes) + ":" + string.Format("{0:D2}", leftTimeSpan.Seconds);
            if (leftTimeSpan.TotalSeconds <= 0)
            {
                // Marks the award claimable in the service so OnGetTotalAwardBtn no longer returns
                // early; the repeating invoke is not cancelled here, so these steps repeat each
                // second.
                operSys.SetQiTianLeHeadInfo(true);
                leftTime.gameObject.SetActive(false);
                UI_Utl.SetButtonGrey(getTotalAwardBtn, false);
            }
            else
            {
                // Time remains, so the button keeps its grey state.
                UI_Utl.SetButtonGrey(getTotalAwardBtn, true);
            }
        }

        public void OnQuestionBtn()
        {
            Framework.Singleton<CyteTia.HelpSys>.Instance.ActiveHelpPage((uint)eHelpID.QITIANLE);
        }

        /// <summary>
        /// Sends the final-award request only while the service reports the award as claimable;
        /// this method does not wait for a reply.
        /// </summary>
        public void OnGetTotalAwardBtn()
        {
            if (!operSys.QiTianLeHeadInfo.CanGetAward)
            {
                return;
            }

            net.CSPKG package = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_QI_TIAN_LE_FINAL_AWARD, 0u);
            Framework.Singleton<NetworkSys>.Instance.SendCSMsg(
            ref package,
            eYlmConnectorType.GameSvr,
            false,
            false,
            0,
            0f,
            NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// Closes the panel through the UI service and does nothing if that service is unavailable.
        /// </summary>
        public void OnCloseBtn()
        {
            var uiSys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as CyteTia.IUISys;
            if (null == uiSys)
                return;

            uiSys.DestroyUI(UIID.UIID_QiTianLePanel);
        }

        private void SetDayToggle()
        {
            // GetComponentsInChildren without includeInactive skips inactive toggles, so tab i
            // means StartTime plus i days counted over active tabs only.
            Toggle[] togTabs = dayTabGroup.GetComponentsInChildren<Toggle>();
            for (int i = 0; i < togTabs.Length; ++i)
            {
                DateTime startDt = this.operSys.QiTianLeHeadInfo.StartTime.AddDays(i);
                // Each toggle's handler is bound with its index i, which
                // OnDayTabToggleValueChanged uses as the day offset.
                UI_Utl.SetToggleFunc(togTabs[i], i, OnDayTabToggleValueChanged);
                if (TimeUtility.GetServerCurrentDateTime().Date == startDt.Date)
                {
                    // Example: StartTime on the 1st and a server date of the 3rd switch on tab
                    // index 2.
                    togTabs[i].isOn = true;
                }
            }
            // Day of the last tab; on a later server date, for example day 9 of a 7-tab event, the
            // last tab is switched on instead, while before StartTime no tab is switched on here.
            DateTime dayAt13thDt = this.operSys.QiTianLeHeadInfo.StartTime.AddDays(togTabs.Length - 1);
            if (TimeUtility.GetServerCurrentDateTime().Date > dayAt13thDt)
            {
                togTabs[togTabs.Length - 1].isOn = true;
            }
            ShowDayRedPoint();
        }

        /// <summary>
        /// Refreshes both the day and the activity-type markers; it is also the handler for the
        /// service's red-point event.
        /// </summary>
        public void ShowRedPoint()
        {
            ShowDayRedPoint();
            ShowActivityTypeRedPoint();
        }

        private void ShowDayRedPoint()
        {
            Toggle[] togTabs = dayTabGroup.GetComponentsInChildren<Toggle>();
            for (int i = 0; i < togTabs.Length; ++i)
            {
                DateTime startDt = this.operSys.QiTianLeHeadInfo.StartTime.AddDays(i);
                // Days after today end the loop, so markers on future tabs are left as they are.
                if (startDt.Date > TimeUtility.GetServerCurrentDateTime().Date)
                {
                    break;
                }

                // Tab i maps to OpenDayType i + 1, so the first tab queries day type 1.
                OpenDayType dayType = (OpenDayType)(i + 1);
                if (operSys.HasAwardActBy(dayType))
                {
                    UI_Utl.ShowRedPoint(togTabs[i].gameObject, true);
                }
                else
                {
                    UI_Utl.ShowRedPoint(togTabs[i].gameObject, false);
                }
            }
        }

        private void ShowActivityTypeRedPoint()
        {
            // Only active type tabs are scanned. ShowActivityTabs sets each tab's name to its
            // integer ActivityType, and int.Parse throws on a name that is not a number.
            Toggle[] tmpTabs = this.activityTabGroup.GetComponentsInChildren<Toggle>();
            for (int j = 0; j < tmpTabs.Length; ++j)
            {
                ActivityType aryIds = (ActivityType)int.Parse(tmpTabs[j].gameObject.name);
                if (operSys.HasAwardActBy(aryIds))
                {
                    UI_Utl.ShowRedPoint(tmpTabs[j].gameObject, true);
                }
                else
                {
                    UI_Utl.ShowRedPoint(tmpTabs[j].gameObject, false);
                }
            }
        }

        /// <summary>
        /// Handles only the switch-on event. A future day is refused with a message and the
        /// selection reverts; otherwise the chosen day is recorded and its activity tabs are
        /// rebuilt.
        /// </summary>
        public void OnDayTabToggleValueChanged(bool check, int index, Toggle togTab)
        {
            if (check)
            {
                DateTime startDt = this.operSys.QiTianLeHeadInfo.StartTime.AddDays(index);
                if (startDt.Date > TimeUtility.GetServerCurrentDateTime().Date)
                {
                    IGameTextManager textSys = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                    if (textSys != null)
                    {
                        textSys.ShowGameText(ENMGameTextID.TEXTID_QITANLE_DAY_DISABLE);
                    }

                    Toggle[] togTabs = dayTabGroup.GetComponentsInChildren<Toggle>();
                    // If a day was chosen before, its tab is switched back on; on the first
                    // selection the clicked tab is simply switched off.
                    if (currDayIndex >= 0)
                    {
                        togTabs[currDayIndex].isOn = true;
                    }
                    else
                    {
                        togTab.isOn = false;
                    }
                    return;
                }

                // The day type is read from the tab's GameObject name, not from index, so names
                // must be numeric or Convert.ToInt32 throws.
                OpenDayType dayType = (OpenDayType)System.Convert.ToInt32(togTab.gameObject.name);
                currDayType = dayType;
                currDayIndex = index;
                ShowActivityListByDay(currDayType);
            }
        }

        /// <summary>
        /// ShowActivityTabs reads the currDayType field, set by the caller just before this call,
        /// rather than this parameter.
        /// </summary>
        void ShowActivityListByDay(pelnelix.OpenDayType currDayType)
        {
            ShowActivityTabs();
            ShowActivityTypeRedPoint();
        }

        /// <summary>
        /// Reuses tab objects: every child is hidden and switched off, then one tab per distinct
        /// ActivityType in the day's list is shown in list order. Example: entries of types A, B,
        /// A, C give three tabs A, B and C, with A switched on.
        /// </summary>
        void ShowActivityTabs()
        {
            for (int i = 0; i < activityTabGroup.transform.childCount; ++i)
            {
                activityTabGroup.transform.GetChild(i).gameObject.SetActive(false);
                Toggle tmpTog = this.activityTabGroup.transform.GetChild(i).gameObject.GetComponent<Toggle>();
                if (tmpTog != null)
                {
                    tmpTog.isOn = false;
                }
            }

            List<QiTianLeActDetailInfo> curInfos = operSys.GetQiTianLeActListByDayType(currDayType);
            List<ActivityType> lstActType = new List<ActivityType>();
            int index = 0;
            for (int i = 0; i < curInfos.Count; i++)
            {
                var info = curInfos[i];
                ActivityType actType = (ActivityType)info.confInfo.ActivityType;
                // The linear Contains check skips later entries of a type that already has a tab.
                if (lstActType.Contains(actType))
                    continue;

                GameObject child = null;
                if (index < activityTabGroup.transform.childCount)
                {
                    child = activityTabGroup.transform.GetChild(index).gameObject;
                }
                else
                {
                    // A clone is made only when the existing children have all been used.
                    child = UI_Utl.AddPrefabToGrid(activityTabGroup.gameObject, activityTabItem);
                }
                // The name stores the type as an integer string, which ShowActivityTypeRedPoint
                // parses back.
                child.name = ((int)actType).ToString();
                child.SetActive(true);
                Text text = child.GetComponentInChildren<Text>();
                if (text != null)
                {
                    text.text = operSys.GetActivityTypeName((ActivityType)curInfos[i].confInfo.ActivityType);
                }
                Toggle toggle = child.GetComponent<Toggle>();
                if (toggle != null)
                {
                    // Bound with the type's integer value, which OnActivityTabChanged casts back
                    // to ActivityType.
                    UI_Utl.SetToggleFunc(toggle, (int)actType, OnActivityTabChanged);
                    // i is 0 only for the first entry, which is always a new type, so the first
                    // tab is the one switched on.
                    if (i == 0)
                    {
                        toggle.isOn = true;
                    }
                    else
                    {
                        toggle.isOn = false;
                    }
                }

                lstActType.Add(actType);
                index++;
            }
        }

        void ShowActivityListByDay_(pelnelix.OpenDayType currDayType)
        {
            List<QiTianLeActDetailInfo> curInfos = operSys.GetQiTianLeActListByDayType(currDayType);
            for (var i = 0; i < CachedDayActivityItems.Count; ++i)
            {
                CachedDayActivityItems[i].gameObject.SetActive(false);
            }
            CachedDayActivityItems.Clear();
            for (int i = 0; i < curInfos.Count; i++)
            {
                GameObject child = null;
                if (i < activityGroup.transform.childCount)
                {
                    child = activityGroup.transform.GetChild(i).gameObject;
                }
                else
                {
                    child = UI_Utl.AddPrefabToGrid(this.activityGroup, this.activityItem);
                }
                child.SetActive(false);
                QiTianLeActivityItem actItem = child.GetComponent<QiTianLeActivityItem>();
                actItem.UpdateInfo(curInfos[i]);
                CachedDayActivityItems.Add(actItem);
            }
            for (int i = 0; i < this.activityTabGroup.transform.childCount; ++i)
            {
                this.activityTabGroup.transform.GetChild(i).gameObject.SetActive(false);
            }

            List<ActivityType> lstActType = new List<ActivityType>();
            int index = 0;
            for (int i = 0; i < curInfos.Count; i++)
            {
                var activityItem = curInfos[i];
                ActivityType actType = (ActivityType)activityItem.confInfo.ActivityType;
                if (lstActType.Contains(actType))
                    continue;

                GameObject child = null;
                if (index < this.activityTabGroup.transform.childCount)
                {
                    child = this.activityTabGroup.transform.GetChild(index).gameObject;
                }
                else
                {
                    child = UI_Utl.AddPrefabToGrid(this.activityTabGroup.gameObject, this.activityTabItem);
                }
                child.name = ((int)actType).ToString();
                child.SetActive(true);
                Text text = child.GetComponentInChildren<Text>();
                if (text != null)
                {
                    text.text = this.operSys.GetActivityTypeName((ActivityType)curInfos[i].confInfo.ActivityType);
                }
                Toggle toggle = child.GetComponent<Toggle>();
                if (toggle != null)
                {
                    UI_Utl.SetToggleFunc(toggle, (int)actType, OnActivityTabChanged);
                    if (index == 0)
                    {
                        toggle.isOn = true;
                    }
                    else
                    {
                        toggle.isOn = false;
                    }
                }

                lstActType.Add((ActivityType)(int)curInfos[i].confInfo.ActivityType);
                index++;
            }
            ShowActivityTypeRedPoint();
        }

        /// <summary>
        /// Switch-off events are ignored; a switch-on records the type and reloads the list for the
        /// current day and that type.
        /// </summary>
        void OnActivityTabChanged(bool check, int actType, Toggle tog)
        {
            if (!check)
            {
                return;
            }
            this.currActivityType = (ActivityType)actType;
            UpdateActivityListBy(currDayType, currActivityType);
        }

        /// <summary>
        /// Any actId is handled the same way. On success the header score, the current list and all
        /// red points are refreshed and a success message is shown; a failure changes nothing.
        /// </summary>
        private void OnActivityRewarded(uint actId, bool success)
        {
            if (success)
            {
                totalProgress2.text = string.Format("{0}/{1}", operSys.QiTianLeHeadInfo.CurrentScore, operSys.QiTianLeHeadInfo.TotalScore);
                progressSld.value = (operSys.QiTianLeHeadInfo.TotalScore != 0) ? (float)operSys.QiTianLeHeadInfo.CurrentScore / (float)operSys.QiTianLeHeadInfo.TotalScore : 0;
                UpdateActivityListBy(currDayType, currActivityType);
                ShowRedPoint();
                IGameTextManager textSys = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (textSys != null)
                {
                    textSys.ShowGameText(ENMGameTextID.TEXTID_GETREWARD_SUCCESS);
                }
            }
        }

        /// <summary>
        /// On success only a message is shown; the header and the button state are not refreshed
        /// here.
        /// </summary>
        private void OnFinalRewarded(bool success)
        {
            if (success)
            {
                IGameTextManager textSys = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (textSys != null)
                {
                    textSys.ShowGameText(ENMGameTextID.TEXTID_GETREWARD_SUCCESS);
                }
            }
        }

        /// <summary>
        /// Replaces the cached list with the service's entries for this day and type and resets the
        /// scroll view's data to it.
        /// </summary>
        void UpdateActivityListBy(pelnelix.OpenDayType currDayType, pelnelix.ActivityType currActivityType)
        {
            CachedDayActivityInfos = operSys.GetQiTianLeActListBy(currDayType, currActivityType);
            activityScroll.ResetData<QiTianLeActDetailInfo>(CachedDayActivityInfos);
        }
    }
}
