/*
 * Base view for one family activity, chosen by m_ActID. It shows the activity's icon, name, open
 * level, quality, cost and auto-open times, and it sends the player's changes as requests. Start
 * looks up the activity and its config through IFamilySys, subscribes to the manager's quality,
 * time and state events, then runs InitUI for the fixed fields and UpdateUI for the changing ones.
 * OnDestroy removes those subscriptions. Each event handler ignores other activity ids. Button
 * clicks and combo-box changes go through a building check or a confirmation box before a
 * FamilyActMsgSender request is sent.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    //家族活动基类界面
    public class FamilyActUIBase : MonoBehaviour
    {
        [SerializeField]
        protected Image FrameImage;
        [SerializeField]
        protected Image ActImage;
        [SerializeField]
        protected Text ActNameText;
        [SerializeField]
        protected Text OpenLevelText;
        [SerializeField]
        protected Text CanOpenTimeText;
        [SerializeField]
        protected ComboBox SetQualityComboBox;
        [SerializeField]
        protected ComboBox SetTimeComboBox;
        [SerializeField]
        protected Text OpenTimeText;
        [SerializeField]
        protected Text OpenCostText;
        [SerializeField]
        protected Button CancelAutoOpenBtn;
        [SerializeField]
        protected Button OpenNowBtn;


        /// <summary>
        /// Must be set before Start runs, because Start looks up the activity and its config by
        /// this id and every event handler filters on it.
        /// </summary>
        public enmFamilyActID m_ActID; //家族活动id
        public FamilyActBase m_Act;
        /// <summary>
        /// Stays null when IFamilySys is unavailable. In that case InitUI returns at once and
        /// SetQuality skips the cost.
        /// </summary>
        protected bralevan.FamilyActUIConf m_ActConf; //家族活动配置信息

        protected virtual void Awake()
        { }

        protected virtual void Start()
        {
            IFamilySys familysys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (null != familysys)
            {
                m_Act = familysys.GetFamilyActByID(m_ActID);
                m_ActConf = familysys.GetFamilyActConfByID(m_ActID);


                FamilyActManager mgr = familysys.familyActMgr;
                if (null != mgr)
                {
                    // These subscriptions are removed in OnDestroy; without that removal the
                    // manager's events would still hold and call this destroyed view.
                    mgr.eventOnFamilyActQualityChange += this._OnQualityChangeEvent; //注册活动品质变化
                    mgr.eventOnFamilyActTimeChange += this._OnTomorrowTimeChangeEvent; //注册明日开启时间变化
                    mgr.eventOnFamilyActStatChange += this._OnActStatChange;//注册活动状态变化
                }
            }

            // InitUI must run before UpdateUI, because it fills the time combo box that
            // _SetTimeComboBox searches when UpdateUI sets the open time.
            InitUI();
            UpdateUI();
        }

        protected virtual void OnEnable()
        {
        }

        protected virtual void OnDestroy()
        {
            IFamilySys familysys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (null != familysys)
            {
                FamilyActManager mgr = familysys.familyActMgr;
                if (null != mgr)
                {
                    mgr.eventOnFamilyActQualityChange -= this._OnQualityChangeEvent; //反注册活动品质变化
                    mgr.eventOnFamilyActTimeChange -= this._OnTomorrowTimeChangeEvent; //反注册明日开启时间变化
                    mgr.eventOnFamilyActStatChange -= this._OnActStatChange;//反注册活动状态变化
                }
            }

            FrameImage = null;
            ActImage = null;
            ActNameText = null;
            OpenLevelText = null;
            CanOpenTimeText = null;
            SetQualityComboBox = null;
            SetTimeComboBox = null;
            OpenTimeText = null;
            OpenCostText = null;
            CancelAutoOpenBtn = null;
            OpenNowBtn = null;
        }

        /// <summary>
        /// A state change can swap which of the open-now and cancel buttons is shown, so the whole
        /// quality and time display is rebuilt.
        /// </summary>
        void _OnActStatChange(enmFamilyActID id, ENMFamilyActState stat)
        {
            if (id == m_ActID)
            {
                UpdateUI();
            }
        }

        void _OnQualityChangeEvent(enmFamilyActID id, ENMOpFamilyActResult result, EnmColorQuality quality)
        {
            if (id == m_ActID)
            {
                SetQuality(quality);
            }
        }

        /// <summary>
        /// The hour and minute carried by the event are not used; today's and tomorrow's times are
        /// both re-read from the activity, so the text and the buttons are rebuilt from one source.
        /// </summary>
        void _OnTomorrowTimeChangeEvent(enmFamilyActID id, ENMOpFamilyActResult result, EnmFamilyActOpenStat openStat, byte hour, byte minute)
        {
            if (id == m_ActID)
            {
                IFamilySys familysys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                if (null != familysys)
                {
                    FamilyActBase act = familysys.GetFamilyActByID(id);
                    if (null != act)
                    {
                        SetOpenTime(act.todayOpenTime, act.tomorrowOpenTime);
                    }
                }
            }
        }

        protected virtual void InitUI()
        {
            // Without config there is nothing to fill, and the fixed fields keep their current
            // contents.
            if (m_ActConf == null) return;

            IFamilySys familysys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            // The config's name, icon, time-option and open-time fields are ids looked up in this
            // string table, not display text.
            BinStringTable bintable = familysys.familyActBinStringTable;

            //头像
            if (null != ActImage)
            {
                string spritename = bintable.GetStringByID(m_ActConf.szIconName);
                ((ISpriteManager)GameKernel.Get(EServiceType.SpriteManager)).LoadSpriteAsync(spritename, SpriteManager.OnSpriteLoaded, ActImage);
            }

            //名字
            if (null != ActNameText)
            {
                ActNameText.text = bintable.GetStringByID(m_ActConf.szActName);
            }

            //开等级
            if (null != OpenLevelText)
            {
                //等级开启
                OpenLevelText.text = m_ActConf.iOpenLevel + "級開放";
            }

            //设置明天开启时间下拉框
            if (null != SetTimeComboBox)
            {
                string Times = bintable.GetStringByID(m_ActConf.szOptionTime);
                string[] times = Times.Split(',');
                // The options are the table string split on commas, with one extra entry inserted
                // at index 0. OnChangeTime treats index 0 as turning auto-open off, and
                // _SetTimeComboBox selects it when tomorrow is not auto-open. Example:
                // "20:00,21:30" gives three items, with "20:00" at index 1.
                string[] arr = new string[times.Length + 1];
                arr[0] = "關閉";
                times.CopyTo(arr, 1);
                SetTimeComboBox.InitComboBoxList(arr);
            }

            //可开启时间
            if (null != CanOpenTimeText)
            {
                IGameTextManager textmgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (textmgr != null)
                {
                    CanOpenTimeText.text = textmgr.GetGameText(ENMGameTextID.TEXTID_FAMILY_ACT_CAN_OPEN_TIME, bintable.GetStringByID(m_ActConf.szCanOpenTime));
                }
            }
        }

        /// <summary>
        /// Virtual so that subclasses can rebuild extra parts after the base has set the quality
        /// and the times.
        /// </summary>
        public virtual void UpdateUI()
        {
            IFamilySys familysys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (null != familysys)
            {
                FamilyActBase act = familysys.GetFamilyActByID(m_ActID);
                if (null != act)
                {
                    SetQuality(act.color);
                    SetOpenTime(act.todayOpenTime, act.tomorrowOpenTime);
                }
            }
        }

        protected void SetQuality(EnmColorQuality color)
        {
            //设置活动品质下拉框
            if (null != SetQualityComboBox)
            {
                // Quality values start at 1 while combo items start at 0, so a quality of 1 shows
                // item 0. OnChangeQuality applies the reverse mapping.
                SetQualityComboBox.OnShowItem((int)color - 1);
            }

            //设置框
            if (null != FrameImage)
            {
                FrameImage.sprite = UI_Utl.GetFrameSpriteByColor(color);
            }

            //设置名字
            if (null != ActNameText)
            {
                ActNameText.color = UI_Utl.GetColorByEnm(color);
            }

            //设置花费
            if (m_ActConf != null)
            {
                int cost = 0;
                // A nonzero bFixQuality pins the cost to that quality whatever color is passed;
                // otherwise the cost follows the color. Example: bFixQuality 2 reads
                // aiQualityCost[1]; with bFixQuality 0 and color 3 it reads aiQualityCost[2].
                if (m_ActConf.bFixQuality != 0)
                {
                    cost = m_ActConf.aiQualityCost[m_ActConf.bFixQuality - 1];
                }
                else
                {
                    cost = m_ActConf.aiQualityCost[(int)color - 1];
                }
                if (null != OpenCostText)
                {
                    OpenCostText.text = TextUtility.GetFamilyFundString(cost);
                }
            }
        }

        /// <summary>
        /// Finds tomorrow's auto-open time among the combo entries by parsing each entry as
        /// hour:minute. Entries that do not split into exactly two parts are skipped. If no entry
        /// matches, the current selection is left unchanged.
        /// </summary>
        void _SetTimeComboBox(ActTime time)
        {
            //自动开启0:00
            if (null != SetTimeComboBox)
            {
                if (time.bAutoOpen)
                {
                    string[] ss = SetTimeComboBox.ItemStringArray;
                    for (int index = 0; index < ss.Length; index++)
                    {
                        string[] times = ss[index].Split(':');
                        if (times.Length == 2)
                        {
                            byte hour = byte.Parse(times[0]);
                            byte minute = byte.Parse(times[1]);
                            if (hour == time.btHour && minute == time.btMinute)
                            {
                                SetTimeComboBox.OnShowItem(index);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    SetTimeComboBox.OnShowItem(0);
                }
            }
        }

        protected void SetOpenTime(ActTime today, ActTime tomorrow)
        {
            // Only tomorrow's setting drives the combo box; today's setting affects just the text
            // and the buttons.
            this._SetTimeComboBox(tomorrow);

            //开启时间
            if (null != OpenTimeText)
            {
                IGameTextManager textmgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (textmgr != null)
                {
                    // Hours and minutes are padded to two digits. Example: hour 9 and minute 5
                    // become "09:05".
                    string todaytime = today.btHour < 10 ? ("0" + today.btHour.ToString()) : today.btHour.ToString();
                    todaytime += ":";
                    todaytime += today.btMinute < 10 ? ("0" + today.btMinute.ToString()) : today.btMinute.ToString();

                    string tomorrowtime = tomorrow.btHour < 10 ? ("0" + tomorrow.btHour.ToString()) : tomorrow.btHour.ToString();
                    tomorrowtime += ":";
                    tomorrowtime += tomorrow.btMinute < 10 ? ("0" + tomorrow.btMinute.ToString()) : tomorrow.btMinute.ToString();

                    // The four branches cover every pairing of today's and tomorrow's auto-open
                    // flags. Each branch uses its own text id and passes only the times that
                    // apply.
                    if (today.bAutoOpen && tomorrow.bAutoOpen)
                    {
                        OpenTimeText.text = textmgr.GetGameText(ENMGameTextID.TEXTID_FAMILY_ACT_TODAY_TIME_TOMORROW_TIME, todaytime, tomorrowtime);
                    }
                    else if(today.bAutoOpen && !tomorrow.bAutoOpen)
                    {
                        OpenTimeText.text = textmgr.GetGameText(ENMGameTextID.TEXTID_FAMILY_ACT_TODAY_TIME_TOMORROW_MANUAL, todaytime);
                    }
                    else if(!today.bAutoOpen && tomorrow.bAutoOpen)
                    {
                        OpenTimeText.text = textmgr.GetGameText(ENMGameTextID.TEXTID_FAMILY_ACT_TODAY_MANUAL_TOMORROW_TIME, tomorrowtime);
                    }
                    else if (!today.bAutoOpen && !tomorrow.bAutoOpen)
                    {
                        OpenTimeText.text = textmgr.GetGameText(ENMGameTextID.TEXTID_FAMILY_ACT_TODAY_MANUAL_TOMORROW_MANUAL);
                    }
                }
            }


            if (null != OpenNowBtn && null != CancelAutoOpenBtn && null != m_Act)
            {
                // While today's run has not started, the buttons follow today's flag: open-now
                // when today is manual, cancel when today is automatic. In any other state they
                // follow tomorrow's flag, and when open-now is shown it is greyed.
                if ((ENMFamilyActState)m_Act.actStat == ENMFamilyActState.NotStarted)
                {
                    OpenNowBtn.gameObject.SetActive(!today.bAutoOpen);
                    CancelAutoOpenBtn.gameObject.SetActive(today.bAutoOpen);
                }
                else
                {
                    if (tomorrow.bAutoOpen)
                    {
                        CancelAutoOpenBtn.gameObject.SetActive(true);
                        OpenNowBtn.gameObject.SetActive(false);
                    }
                    else
                    {
                        OpenNowBtn.gameObject.SetActive(true);
                        UI_Utl.SetButtonGrey(OpenNowBtn.gameObject, true, PublicResource.data.CommonGreyMaterial);
                        CancelAutoOpenBtn.gameObject.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// Both branches ask for confirmation and lead to the same _OnCancelAct. The message
        /// differs only by whether today's run has already left NotStarted.
        /// </summary>
        public virtual void OnClickCancelAutoOpenBtn()
        {
            IFamilySys familysys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (null != familysys)
            {
                FamilyActBase act = familysys.GetFamilyActByID(m_ActID);
                IGameTextManager textmgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                IUISys uisys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (null != act && null != textmgr && null != uisys)
                {
                    
                    if ((net.ENMFamilyActState)act.actStat == net.ENMFamilyActState.NotStarted)
                    {
                        string str = textmgr.GetGameText(ENMGameTextID.TEXTID_FAMILY_ACT_CANCEL_AUTO_OPEN, ActNameText.text);
                        uisys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, str, true, _OnCancelAct);
                    }
                    else
                    {
                        string str = textmgr.GetGameText(ENMGameTextID.TEXTID_FAMILY_ACT_TODAY_CANCEL_AUTO_OPEN, ActNameText.text);
                        uisys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, str, true, _OnCancelAct);
                    }
                }
            }
        }

        /// <summary>
        /// Callback handed to the confirmation box; the parameter is not used.
        /// </summary>
        void _OnCancelAct(object para)
        {
            FamilyActMsgSender.RequestCloseAutoStartFamilyAct(m_ActID); //取消自动开启活动
        }


        public virtual void OnClickOpenNowBtn()
        {
            IFamilySys familysys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (null != familysys)
            {
                FamilyActBase act = familysys.GetFamilyActByID(m_ActID);
                IGameTextManager textmgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                IUISys uisys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (null != act && null != textmgr && null != uisys)
                {
                    // QunYing gets its own message containing the cost and the name. Every other
                    // activity's message also names its current quality color.
                    if (m_ActID == enmFamilyActID.QunYing) //群英会
                    {
                        string str = textmgr.GetGameText(ENMGameTextID.TEXTID_QUNYING_ACT_OPEN_NOW, OpenCostText.text, ActNameText.text);
                        uisys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, str, true, _OnOpenActNow);
                    }
                    else
                    {
                        string colorStr = TextUtility.GetChineseColorString(act.color);
                        string str = textmgr.GetGameText(ENMGameTextID.TEXTID_USE_FAMILY_FUND_START_ACT, OpenCostText.text, colorStr + "色", ActNameText.text);
                        uisys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, str, true, _OnOpenActNow);
                    }
                }
            }
        }

        void _OnOpenActNow(object para)
        {
            IFamilySys familysys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (null != familysys)
            {
                FamilyActManager mgr = familysys.familyActMgr;
                FamilyActBase act = familysys.GetFamilyActByID(m_ActID);
                if (null != mgr && null != act)
                {
                    EnmColorQuality quality = act.color;
                    int buildinglevel, buildingtype;
                    // The building check runs in this confirmation callback, not when the box
                    // opens. On failure, the out values name the building type and level that are
                    // required, and the player is offered the building dialog.
                    if (mgr.CanOpenActJudgeByBuildingLevel(m_ActID, quality, out buildingtype, out buildinglevel))
                    {
                        FamilyActMsgSender.RequestStartFamilyActNow(m_ActID);
                    }
                    else
                    {
                        IUISys uisys = GameKernel.Get<IUISys>(EServiceType.UISys);
                        IGameTextManager textmgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                        if (null != uisys && null != textmgr && null != ActNameText)
                        {
                            //你当前族建筑不满足开启此活动，是否提升族建筑后再开启此活动？
                            string str = textmgr.GetGameText(ENMGameTextID.TEXTID_FAMILY_ACT_NEED_BUILDING_LEVEL,
                                TextUtility.GetChineseColorString(quality), ActNameText.text, FamilyBuildingUI.GetBuildingNameByType(buildingtype), buildinglevel.ToString());
                            uisys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, str, true, param =>
                            {
                                FamilyBuildingUI.OpenDlg();
                            });
                        }
                    }
                }
            }
        }

        public virtual void OnClickIcon()
        {
            IUISys uisys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (null != uisys)
            {
                // The tips view loads asynchronously. _OnTipsUILoaded fills it with this activity
                // once it is ready, and does nothing if the object or its FamilyActTipsUI
                // component is missing.
                uisys.ReqLoadUI(UIID.UIID_FamilyActTipsUI, _OnTipsUILoaded);
            }
        }

        void _OnTipsUILoaded(object para, GameObject go)
        {
            if (null == go)
            {
                return;
            }

            FamilyActTipsUI tipsui = go.GetComponent<FamilyActTipsUI>();
            if (null == tipsui)
            {
                return;
            }

            tipsui.SetTips(m_ActID);
        }

        /// <summary>
        /// Index 0 turns auto-open off. Any other entry is parsed as hour:minute and sent as the
        /// new auto-open time; for example, "21:30" sends hour 21 and minute 30. byte.Parse throws
        /// on text that is not a whole number from 0 to 255.
        /// </summary>
        public virtual void OnChangeTime(int index, string time)
        {
            IFamilySys familysys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (null != familysys)
            {
                FamilyActManager mgr = familysys.familyActMgr;
                if (null != mgr)
                {
                    if (index == 0)
                    {
                        FamilyActMsgSender.RequestCloseAutoStartFamilyAct(m_ActID); //关闭自动开启
                    }
                    else
                    {
                        string[] times = time.Split(':');
                        if (times.Length == 2)
                        {
                            byte hour = byte.Parse(times[0]);
                            byte minute = byte.Parse(times[1]);
                            FamilyActMsgSender.RequestOpenAutoStartFamilyAct(m_ActID, hour, minute); //新时间开启
                        }
                    }
                }
            }
        }

        public virtual void OnChangeQuality(int index, string content)
        {
            IFamilySys familysys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (null != familysys)
            {
                FamilyActManager mgr = familysys.familyActMgr;
                if (null != mgr)
                {
                    // Index 0 maps to quality value 1, mirroring the -1 in SetQuality. The change
                    // is sent only if the buildings allow that quality; otherwise the player is
                    // asked whether to open the building dialog.
                    EnmColorQuality quality = (EnmColorQuality)(index + 1);
                    int buildinglevel, buildingtype;
                    if(mgr.CanOpenActJudgeByBuildingLevel(m_ActID,quality,out buildingtype,out buildinglevel))
                    {
                        FamilyActMsgSender.RequestModifyFamilyActQuality(m_ActID, quality);
                    }
                    else
                    {
                        IUISys uisys = GameKernel.Get<IUISys>(EServiceType.UISys);
                        IGameTextManager textmgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                        if (null != uisys && null != textmgr && null != ActNameText)
                        {
                            //你当前族建筑不满足开启此活动，是否提升族建筑后再开启此活动？
                            string str = textmgr.GetGameText(ENMGameTextID.TEXTID_FAMILY_ACT_NEED_BUILDING_LEVEL, 
                                TextUtility.GetChineseColorString(quality), ActNameText.text, FamilyBuildingUI.GetBuildingNameByType(buildingtype), buildinglevel.ToString());
                            uisys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, str, true, param =>
                            {
                                FamilyBuildingUI.OpenDlg();
                            });
                        }
                    }
                }
            }
        }
    }
}
