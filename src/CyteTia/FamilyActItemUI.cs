/*
 * Drives one row of the family-activity list. InitActItemUI stores the activity's UI config and
 * string table, fills the static texts and requests the icon, then calls UpdateUI. UpdateUI
 * rebuilds time, state, name, frame colour and the button, note or finish mark from the live
 * activity object held by the family service. The button decision comes from the static
 * GetBtnType: GetFamilyActButtonString turns it into a label plus two flags, and
 * OnClickFamilyActBtn turns it into an action. Clicks lead to server requests, auto-pathing, Lua
 * calls or the manor entry flow in EnterManorByActID, which may first offer a trip home bought
 * through a shop price query.
 */
#define YLM_LOG_ERROR_ON

using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Every serialized reference is null-checked before use, so a prefab may leave any of them
    /// unassigned. The row's own state comes from InitActItemUI. The static members read their
    /// services from GameKernel on each call and need no instance.
    /// </summary>
    public class FamilyActItemUI : MonoBehaviour
    {
        #region Private Const Field
        private const int MAX_STAR_NUM = 5;
        #endregion

        #region Private Serialized Field
        [SerializeField]
        private Image FrameImage;

        [SerializeField]
        private Image IconImage;

        [SerializeField]
        private Text NameText;

        [SerializeField]
        private Text TimeText;

        [SerializeField]
        private Text BriefText;

        [SerializeField]
        private Text AwardText;

        [SerializeField]
        private Text StateText;

        /// <summary>
        /// Shown only when the activity is not finished and the current button state carries
        /// clickable text. In every other case it is hidden and NoteText or FinishImage takes its
        /// place.
        /// </summary>
        [SerializeField]
        private Button ActButton;

        [SerializeField]
        private Text ButtonText;

        /// <summary>
        /// Holds non-clickable messages such as the level requirement or the time-not-reached text.
        /// When the activity is not finished, UpdateUI keeps it active exactly when ActButton is
        /// inactive.
        /// </summary>
        [SerializeField]
        private Text NoteText;

        /// <summary>
        /// Made active only when GetFamilyActButtonString reports the Finished state. In that case
        /// both ActButton and NoteText are hidden.
        /// </summary>
        [SerializeField]
        private Image FinishImage;
        #endregion 

        #region Private Field
        /// <summary>
        /// Set from the config's iActID in InitActItemUI. Until then it holds the enum's default
        /// value, which every state, time and button query in this class then uses.
        /// </summary>
        private enmFamilyActID m_eFamilyActType;

        /// <summary>
        /// UpdateUI reads this and m_binStringTable without null checks. InitActItemUI must
        /// therefore have succeeded before UpdateUI finds an activity object.
        /// </summary>
        private bralevan.FamilyActUIConf m_stActInfo;

        private BinStringTable m_binStringTable;
        #endregion

        #region Public Property
        /// <summary>
        /// Read-only access to the activity id assigned by InitActItemUI.
        /// </summary>
        public enmFamilyActID familyActType { get { return m_eFamilyActType; } }
        #endregion

        #region Private Method
        /// <summary>
        /// Drops the serialized references when the component is destroyed. If the asynchronous
        /// icon load completes afterwards, _OnIconLoaded finds IconImage null and skips the
        /// assignment.
        /// </summary>
        void OnDestroy()
        {
            FrameImage = null;
            IconImage = null;
            NameText = null;
            TimeText = null;
            BriefText = null;
            AwardText = null;
            StateText = null;
            ActButton = null;
            ButtonText = null;
            NoteText = null;
            FinishImage = null;
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Binds this row to one activity config. A null config or null table returns at once, so
        /// the earlier state stays and UpdateUI is not run.
        /// </summary>
        public void InitActItemUI(bralevan.FamilyActUIConf data, BinStringTable table)
        {
            if (data == null || table == null)
            {
                return;
            }

            m_stActInfo = data;
            m_binStringTable = table;

            //icon
            if (IconImage != null)
            {
                // The icon name in the config is a string id resolved through the table before
                // loading. The sprite arrives later in _OnIconLoaded, so IconImage keeps its
                // previous sprite until then.
                ISpriteManager spriteMgr = GameKernel.Get(EServiceType.SpriteManager) as ISpriteManager;
                if (spriteMgr != null)
                {
                    spriteMgr.LoadSpriteAsync(table.GetStringByID(data.szIconName), _OnIconLoaded);
                }
            }

            //brief
            if (BriefText != null)
            {
                BriefText.text = table.GetStringByID(data.szBriefDesc);
            }

            //award
            if (AwardText != null)
            {
                AwardText.text = table.GetStringByID(data.szActAward);
            }

            // The integer id is cast without validation. An id that no switch below lists leaves
            // the state text as the placeholder and the button type as None.
            m_eFamilyActType = (enmFamilyActID)(data.iActID);

            // Runs last because it depends on the type, config and table stored above.
            UpdateUI();
        }

        /// <summary>
        /// Can be called again at any time to refresh the row from the family service's current
        /// activity state. It does not reload the icon, brief or award text.
        /// </summary>
        public void UpdateUI()
        {
            // The family service is not null-checked here. GetActTime and GetActStateString look
            // it up again on their own.
            IFamilySys familySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;

            if (TimeText != null)
            {
                TimeText.text = GetActTime(m_eFamilyActType);
            }
            if (StateText != null)
            {
                StateText.text = GetActStateString(m_eFamilyActType);
            }
            
            // When the service has no object for this activity, the frame, name and button area
            // keep whatever they showed before. Only the time and state texts are refreshed.
            FamilyActBase actInfo = familySys.GetFamilyActByID(m_eFamilyActType);
            if (actInfo != null)
            {
                if (FrameImage != null)
                {
                    EnmColorQuality color = EnmColorQuality.ENM_COLOR_QUALITY_WHITE;
                    // A config flag of exactly 1 lets the activity's own colour choose the frame.
                    // Any other value keeps the white frame.
                    if (m_stActInfo.bIfHasQuality == 1)
                    {
                        color = actInfo.color;
                    }
                    FrameImage.sprite = UI_Utl.GetFrameSpriteByColor(color);
                }

                if (NameText != null)
                {
                    bool ifSetTaoNiText = false;
                    // For TaoNi while it is running or finished, the name becomes the target
                    // country's name plus a fixed suffix. The flag below falls back to the
                    // configured name when the state differs or the object is not a
                    // FamilyTaoNiAct.
                    if (m_eFamilyActType == enmFamilyActID.TaoNi)
                    {
                        if (actInfo.actStat == enmFamilyActStat.InAct || actInfo.actStat == enmFamilyActStat.Finished)
                        {  
                            FamilyTaoNiAct taoNi = actInfo as FamilyTaoNiAct;
                            if(taoNi != null)
                            {
                                NameText.text = ActorUtility.GetCountryNameWithNoBracket((ENMCountryID)taoNi.taoNiCountry) + "討逆";
                                ifSetTaoNiText = true;
                            }
                        }
                    }

                    if (!ifSetTaoNiText)
                    {
                        NameText.text = m_binStringTable.GetStringByID(m_stActInfo.szActName);
                    }
                }
                
                //button
                bool ifBtnTextStr;
                bool ifFinished;
                // ifBtnTextStr says whether the label belongs on the clickable button or in the
                // note. ifFinished selects the finish mark instead of both.
                string strBtnText = GetFamilyActButtonString(m_eFamilyActType, out ifBtnTextStr, out ifFinished);
                // Finished hides both the button and the note, so the label text is not written
                // anywhere.
                if (ifFinished)
                {
                    if (FinishImage != null)
                    {
                        FinishImage.gameObject.SetActive(true);
                    }

                    if (ActButton != null)
                    {
                        ActButton.gameObject.SetActive(false);
                    }

                    if (NoteText != null)
                    {
                        NoteText.gameObject.SetActive(false);
                    }
                }
                else
                {
                    if (FinishImage != null)
                    {
                        FinishImage.gameObject.SetActive(false);
                    }
                    
                    // Only the widget about to be shown gets the new text. The hidden one keeps
                    // its old text.
                    if (ifBtnTextStr)
                    {
                        if (ButtonText != null)
                        {
                            ButtonText.text = strBtnText;
                        }
                    }
                    else
                    {
                        if (NoteText != null)
                        {
                            NoteText.text = strBtnText;
                        }
                    }
                    
                    if (ActButton != null)
                    {
                        // These two lines keep exactly one of the button and the note active
                        // whenever the activity is not finished.
                        ActButton.gameObject.SetActive(ifBtnTextStr);
                    }

                    if (NoteText != null)
                    {
                        NoteText.gameObject.SetActive(!ifBtnTextStr);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the schedule text for any activity id without needing an instance. It returns an
        /// empty string when there is no activity object, or when the activity opens automatically
        /// but has no UI config.
        /// </summary>
        public static string GetActTime(enmFamilyActID actid)
        {
            string strTime = string.Empty;
            IFamilySys familySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            bralevan.FamilyActUIConf uiConf = familySys.GetFamilyActConfByID(actid);
            BinStringTable binStringTable = familySys.familyActBinStringTable;
            FamilyActBase actInfo = familySys.GetFamilyActByID(actid);
            if (actInfo != null)
            {
                // todayOpenTime decides the branch. Automatic opening shows a time text, while
                // manual opening shows a fixed literal.
                ActTime time = actInfo.todayOpenTime;
                if (time.bAutoOpen)
                {
                    if (uiConf != null)
                    {
                        // A config flag of 1 means the time is adjustable, so the text shows a
                        // 30-minute window starting at today's open time. Otherwise the fixed time
                        // string from the config is used.
                        if (uiConf.bIfCanSetTime == 1)
                        {   
                            // The end is built by passing btMinute + 30 to the same hour. A start
                            // of 20:00 passes minutes 0 and 30, and a start of 20:45 passes 45 and
                            // 75, leaving any carry into the hour to GetTimeString.
                            strTime = time.btHour.GetTimeString(time.btMinute) + "-" + time.btHour.GetTimeString(time.btMinute + 30);
                        }
                        else
                        {
                            strTime = binStringTable.GetStringByID(uiConf.szActTime);
                        }
                    }
                }
                else
                {
                    strTime = "手動開啓";
                }
            }

            return strTime;
        }

        /// <summary>
        /// Callback for the sprite request in InitActItemUI. An error is logged, but a non-null
        /// sprite is still applied, so the two checks are independent.
        /// </summary>
        private void _OnIconLoaded(Sprite sprite, string error, string resourcePath, object customParam)
        {
            if (error != null)
            {
                Debug.Error(error);
            }

            if (sprite != null && IconImage != null)
            {
                IconImage.sprite = sprite;
            }
        }

        /// <summary>
        /// Opens the tips panel for this row's activity.
        /// </summary>
        public void OnClickIcon()
        {
            ShowActTips(m_eFamilyActType);
        }

        /// <summary>
        /// Requests the tips UI asynchronously and passes the activity type as the custom
        /// parameter. The type comes back as para in _OnTipsUILoaded. Nothing happens if the UI
        /// service is missing.
        /// </summary>
        public static void ShowActTips(enmFamilyActID type)
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_FamilyActTipsUI, 
                    _OnTipsUILoaded, type);
            }
        }

        private static void _OnTipsUILoaded(object para, GameObject go)
        {
            if (go == null)
            {
                return;
            }

            FamilyActTipsUI tipsUI = go.GetComponent<FamilyActTipsUI>();
            if (tipsUI == null)
            {
                return;
            }

            // para is the boxed enum handed to ReqLoadUI, so this cast unboxes it. A different
            // payload type would throw here.
            enmFamilyActID type = (enmFamilyActID)para;
            tipsUI.SetTips(type);
        }
        
        /// <summary>
        /// 根据活动类型设置活动状态字符串
        /// </summary>	
        /// <param name="eActType">活动类型</param>
        public string GetActStateString(enmFamilyActID eActType)
        {
            // The placeholder is returned whenever the activity info response is missing, the
            // activity object is missing or of an unexpected class, or the id is not listed below.
            string strActState = "----";

            IFamilySys familySys = (IFamilySys)GameKernel.Get(EServiceType.FamilySys);
            // Only the TaoNi case reads a value from this response, but its presence gates every
            // case.
            CSResFamilyActInfo familyActInfo = familySys.familyActMgr.familyActInfo; 
            if (familyActInfo != null)
            {
                switch (eActType)
                {
                    case enmFamilyActID.TaoNi:
                    {
                        FamilyTaoNiAct taoNi = familySys.GetFamilyActByID(enmFamilyActID.TaoNi) as FamilyTaoNiAct;
                        if (taoNi != null)
                        {
                            switch (taoNi.actStat)
                            {
                                case enmFamilyActStat.NotOpen:
                                {
                                    strActState = "未開啓";
                                }
                                break;

                                case enmFamilyActStat.InAct:
                                {
                                    // The finish rate is a fraction shown as a percentage with two
                                    // decimals: 0.4567 becomes 45.67 and then "45.67%".
                                    strActState = "家族積分\n" + (familyActInfo.fTaoNiFinishRate * 100).ToString("f2") + "%";
                                }
                                break;

                                case enmFamilyActStat.Finished:
                                {
                                    strActState = "家族積分\n100%";
                                }
                                break;
                            }
                        }
                    }
                    break;

                    case enmFamilyActID.TengShe:
                    {
                        FamilyTengSheAct tengShe = familySys.GetFamilyActByID(enmFamilyActID.TengShe) as FamilyTengSheAct;
                        if (tengShe != null)
                        {
                            switch (tengShe.actStat)
                            {
                                case enmFamilyActStat.NotOpen:
                                {
                                    strActState = "未開啓";
                                }
                                break;

                                case enmFamilyActStat.InAct:
                                {
                                    strActState = "請去莊園\n擊殺騰蛇";
                                }
                                break;

                                case enmFamilyActStat.Finished:
                                {
                                    strActState = "活動結束";
                                }
                                break;
                            }
                        }
                    }
                    break;

                    case enmFamilyActID.ZhongZhi:
                    {
                        FamilyShuoGuoAct zhongZhi = familySys.GetFamilyActByID(enmFamilyActID.ZhongZhi) as FamilyShuoGuoAct;
                        if (zhongZhi != null)
                        {
                            switch (zhongZhi.actStat)
                            {
                                case enmFamilyActStat.NotOpen:
                                {
                                    strActState = "未開啓";
                                }
                                break;

                                case enmFamilyActStat.InAct:
                                {
                                    // Running and finished both show the planted tree's colour
                                    // word. Only the second line differs between the two states.
                                    strActState = "已種下" + TextUtility.GetChineseColorString(zhongZhi.color) + "樹\n未成熟";
                                }
                                break;

                                case enmFamilyActStat.Finished:
                                {
                                    strActState = "已種下" + TextUtility.GetChineseColorString(zhongZhi.color) + "樹\n已成熟";
                                }
                                break;
                            }
                        }
                    }
                    break;

                    case enmFamilyActID.YangMa:
                    {
                        FamilyYangMaAct yangMa = familySys.GetFamilyActByID(enmFamilyActID.YangMa) as FamilyYangMaAct;
                        if (yangMa != null)
                        {
                            switch (yangMa.actStat)
                            {
                                case enmFamilyActStat.NotOpen:
                                {
                                    strActState = "未開啓";
                                }
                                break;

                                case enmFamilyActStat.InAct:
                                {
                                    strActState = "盜馬賊首領\n未被擊殺";
                                }
                                break;

                                case enmFamilyActStat.Finished:
                                {
                                    strActState = "盜馬賊首領\n已被擊殺";
                                }
                                break;
                            }
                        }
                    }
                    break;

                    case enmFamilyActID.QunYing:
                    {
                        FamilyQunYingAct qunYing = familySys.GetFamilyActByID(enmFamilyActID.QunYing) as FamilyQunYingAct;
                        if (qunYing != null)
                        {
                            switch (qunYing.actStat)
                            {
                                // QunYing shares one text for not-open and finished, and uses the
                                // other text only while running.
                                case enmFamilyActStat.NotOpen:
                                case enmFamilyActStat.Finished:
                                {
                                    strActState = "喝酒經驗\n無加成";
                                }
                                break;

                                case enmFamilyActStat.InAct:
                                {
                                    strActState = "喝酒經驗\n有加成";
                                }
                                break;
                            }
                        }
                    }
                    break;

                    case enmFamilyActID.Elephant:
                    {
                        FamilyElephantAct elephant = familySys.GetFamilyActByID(enmFamilyActID.Elephant) as FamilyElephantAct;
                        if (elephant != null)
                        {
                            switch (elephant.actStat)
                            {
                                case enmFamilyActStat.NotOpen:
                                {
                                    strActState = "未開啓";
                                }
                                break;

                                case enmFamilyActStat.InAct:
                                {
                                    // Asks the Lua function IfAlreadyYaZhu, through the
                                    // YlmCallSysFunc dispatcher, for a boolean. true selects the
                                    // first text and false selects the betting prompt. GetBtnType
                                    // makes the same call for its GoTo or OpenPanel choice.
                                    bool ifAlreadyBet = LuaScriptMgr.Instance.InvokeFunc<bool, string, string>("YlmCallSysFunc", false,
                                    "YlmFamilyElephantSystem", "IfAlreadyYaZhu");
                                    if (ifAlreadyBet)
                                    {
                                        strActState = "請去保護\n大象到邊境";
                                    }
                                    else
                                    {
                                        strActState = "請您押注";
                                    }
                                }
                                break;

                                case enmFamilyActStat.Finished:
                                {
                                    strActState = "活動結束";
                                }
                                break;
                            }
                        }
                    }
                    break;
                }
            }

            return strActState;
        }
        
        /// <summary>
        /// Runs the shared click action for this row's activity.
        /// </summary>
        public void OnClickButton()
        {
            OnClickFamilyActBtn(m_eFamilyActType);
        }

        /// <summary>
        /// Single source of the button state for both the label and the click action. It returns
        /// None when the family service, activity object or UI config is missing, or when the id is
        /// unlisted. The hero-level gate is checked before family membership, so an under-level
        /// player without a family sees the level requirement first.
        /// </summary>
        public static enmFamilyActBtnType GetBtnType(enmFamilyActID id)
        {
            enmFamilyActBtnType type = enmFamilyActBtnType.None;
            IFamilySys familySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (familySys != null)
            { 
                FamilyActBase activity = familySys.GetFamilyActByID(id);
                if (activity != null)
                {
                    bralevan.FamilyActUIConf uiConf = familySys.GetFamilyActConfByID(id);
                    if (uiConf != null)
                    {
                        if (ActorUtility.GetHeroLevel() < uiConf.iOpenLevel)
                        {
                            type = enmFamilyActBtnType.NorArriveLevel;
                        }
                        else
                        {
                            switch (id)
                            {
                                case enmFamilyActID.TaoNi:
                                case enmFamilyActID.TengShe:
                                case enmFamilyActID.ZhongZhi:
                                case enmFamilyActID.YangMa:
                                case enmFamilyActID.Elephant:
                                    {
                                        // Without a family, every listed activity except QunYing
                                        // yields NoFamily regardless of its state.
                                        if (familySys.IfHasFamily())
                                        {
                                            FamilyTaoNiAct taoNi = activity as FamilyTaoNiAct;
                                            // The cast gives null for other classes, so only TaoNi
                                            // can reach AcceptTask. An acceptable task takes
                                            // priority over a pending award and over the activity
                                            // state.
                                            if (id == enmFamilyActID.TaoNi && taoNi != null &&
                                                taoNi.ifCanAcceptTask)
                                            {
                                                type = enmFamilyActBtnType.AcceptTask;
                                            }
                                            else if (activity.awardStat == EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD)
                                            {
                                                type = enmFamilyActBtnType.AcceptAward;
                                            }
                                            else if (activity.actStat == enmFamilyActStat.NotOpen)
                                            {
                                                // A not-open Elephant goes through three checks: the
                                                // open day gives NotToday, the open time gives
                                                // TimeNotArrive, and the ELEPHANT_RIGHT permission
                                                // picks OpenAct or NeedMasterOpen. An Elephant
                                                // object of another class leaves the type as None.
                                                if (id == enmFamilyActID.Elephant)
                                                {
                                                    FamilyElephantAct elephant = activity as FamilyElephantAct;
                                                    if (elephant != null)
                                                    {
                                                        if (elephant.IfInOpenDay())
                                                        {
                                                            if (elephant.IfInOpenTime())
                                                            {
                                                                if (FamilySys.Instance.IfHasRight(ENMFamilyRight.ELEPHANT_RIGHT))
                                                                {
                                                                    type = enmFamilyActBtnType.OpenAct;
                                                                }
                                                                else
                                                                    type = enmFamilyActBtnType.NeedMasterOpen;
                                                            }
                                                            else
                                                            {
                                                                type = enmFamilyActBtnType.TimeNotArrive;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            type = enmFamilyActBtnType.NotToday;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Other not-open activities never yield OpenAct
                                                    // here. Automatic opening means waiting for the
                                                    // time, and manual opening needs a leader.
                                                    if (activity.todayOpenTime.bAutoOpen)
                                                    {
                                                        type = enmFamilyActBtnType.TimeNotArrive;
                                                    }
                                                    else
                                                    {
                                                        type = enmFamilyActBtnType.NeedMasterOpen;
                                                    }
                                                }
                                            }
                                            else if (activity.actStat == enmFamilyActStat.InAct)
                                            {
                                                // While running, selfFinish means the player's own
                                                // part is done, which gives Finished. Elephant picks
                                                // GoTo or OpenPanel from the Lua bet check, and the
                                                // rest get GoTo.
                                                if (!activity.selfFinish)
                                                {
                                                    if (id == enmFamilyActID.Elephant)
                                                    {
                                                        bool ifAlreadyBet = LuaScriptMgr.Instance.InvokeFunc<bool, string, string>("YlmCallSysFunc", false,
                                                        "YlmFamilyElephantSystem", "IfAlreadyYaZhu");
                                                        if (ifAlreadyBet)
                                                        {
                                                            type = enmFamilyActBtnType.GoTo;
                                                        }
                                                        else
                                                        {
                                                            type = enmFamilyActBtnType.OpenPanel;
                                                        }
                                                    }
                                                    else
                                                        type = enmFamilyActBtnType.GoTo;
                                                }
                                                else
                                                {
                                                    type = enmFamilyActBtnType.Finished;
                                                }
                                            }
                                            else if (activity.actStat == enmFamilyActStat.Finished)
                                            {
                                                if (!activity.selfFinish)
                                                {
                                                    // After the activity ends, TengShe and Elephant show
                                                    // End if the player has not finished. The other
                                                    // activities still offer GoTo.
                                                    if (id == enmFamilyActID.TengShe || id == enmFamilyActID.Elephant)
                                                    {
                                                        type = enmFamilyActBtnType.End;
                                                    }
                                                    else
                                                    {
                                                        type = enmFamilyActBtnType.GoTo;
                                                    }
                                                }
                                                else
                                                {
                                                    type = enmFamilyActBtnType.Finished;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            type = enmFamilyActBtnType.NoFamily;
                                        }
                                    }
                                    break;

                                // QunYing skips the family, award and activity-state checks. Once
                                // past the level gate, only selfFinish decides between Finished
                                // and GoTo.
                                case enmFamilyActID.QunYing:
                                    {
                                        if (activity.selfFinish)
                                        {
                                            type = enmFamilyActBtnType.Finished;
                                        }
                                        else
                                        {
                                            type = enmFamilyActBtnType.GoTo;
                                        }
                                    }
                                    break;
                            }
                        }
                    }
                }
            }

            return type;
        }

        /// <summary>
        /// Recomputes the button type at click time rather than trusting the displayed label. If
        /// the family service, activity manager or auto-path service is missing, the click does
        /// nothing. Types without a case, such as NoFamily, TimeNotArrive or Finished, also do
        /// nothing.
        /// </summary>
        public static void OnClickFamilyActBtn(enmFamilyActID id)
        {
            IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (familySys == null)
            {
                return;
            }

            FamilyActManager mgr = familySys.familyActMgr;
            if (mgr == null)
            {
                return;
            }

            IAutoFindPathSys autoPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            if (autoPathSys == null)
            {
                return;
            }

            enmFamilyActBtnType btnType = GetBtnType(id);
            switch (btnType)
            {
                case enmFamilyActBtnType.AcceptTask:
                    {
                        if (id == enmFamilyActID.TaoNi)
                        {
                            FamilyTaoNiAct act = mgr.GetActByID(enmFamilyActID.TaoNi) as FamilyTaoNiAct;
                            if (act != null)
                            {
                                act.RequestAcceptTaoNiTask();
                            }
                        }
                    }
                    break;

                case enmFamilyActBtnType.AcceptAward:
                    {
                        FamilyActMsgSender.RequestFamilyActAward(id);
                    }
                    break;

                case enmFamilyActBtnType.GoTo:
                    {
                        // Reports a family-activity input to InputPort before whichever GoTo
                        // action follows.
                        InputPort.Instance.TriggerInputDetect(eInputSenderType.FamilyAct);
                        switch (id)
                        {
                            case enmFamilyActID.TaoNi:
                                {
                                    ITaskSystem taskSys = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
                                    if (taskSys != null)
                                    {
                                        // Auto-runs the first in-progress task whose function id
                                        // is TaoNi, then stops. Dictionary enumeration order is
                                        // not defined, so with several matches which one runs is
                                        // not fixed. The family panel closes even when none
                                        // matches.
                                        Dictionary<int, TaskData> doingTask = taskSys.dicDoingTask;
                                        Dictionary<int, TaskData>.Enumerator enumer = doingTask.GetEnumerator();
                                        while (enumer.MoveNext())
                                        {
                                            TaskData data = enumer.Current.Value;
                                            if (data.TaskBase.iTaskFuncID == (int)eTaskFuncID.ttTaoNi)
                                            {
                                                AutoTaskMgr.Instance.AutoTask((int)data.TaskBase.iTaskID);
                                                break;
                                            }
                                        }
                                    }

                                    FamilyMainUI mainUI = FamilyMainUI.GetFamilyMainUI();
                                    if (mainUI != null)
                                    {
                                        mainUI.OnClosePanel();
                                    }
                                }
                                break;

                            case enmFamilyActID.TengShe:
                            case enmFamilyActID.YangMa:
                                {
                                    EnterManorByActID(id);
                                }
                                break;

                            case enmFamilyActID.ZhongZhi:
                                {
                                    // Inside the manor, the planting activity continues its task
                                    // chain. Outside the manor, the player is taken to the manor
                                    // first.
                                    if (familySys.inManor)
                                    {
                                        FamilyShuoGuoAct shuoGuo = mgr.GetActByID(id) as FamilyShuoGuoAct;
                                        if (shuoGuo != null)
                                        {
                                            int curTaskID = shuoGuo.curTaskID;  
                                            int nextTaskID = shuoGuo.nextTaskID;
                                            int reqTaskID = 0;

                                            ITaskSystem taskSys = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
                                            if (taskSys != null)
                                            {
                                                // The current task is preferred when it is non-zero
                                                // and still uncompleted, otherwise the next task; 0
                                                // means none. With current 0 and next 120, task 120
                                                // runs. If both end up 0, nothing happens and the
                                                // panel stays open.
                                                if(curTaskID != 0 && taskSys.CheckTaskExsitByStatus((int)eTaskStatusType.ttUnComplete, true, curTaskID))
                                                {
                                                    reqTaskID = curTaskID;
                                                }
                                                else if (nextTaskID != 0)
                                                {
                                                    reqTaskID = nextTaskID;
                                                }
                                            }

                                            if (reqTaskID != 0)
                                            {
                                                AutoTaskMgr.Instance.AutoTask(reqTaskID);

                                                FamilyMainUI mainUI = FamilyMainUI.GetFamilyMainUI();
                                                if (mainUI != null)
                                                {
                                                    mainUI.OnClosePanel();
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        EnterManorByActID(id);
                                    }
                                }
                                break;

                            case enmFamilyActID.QunYing:
                                {
                                    QunYingHui.ClickReqEnterQunYingHuiMap();
                                }
                                break;

                            case enmFamilyActID.Elephant:
                                {
                                    // Path-finding for Elephant is handled in Lua, followed by a
                                    // fixed on-screen hint.
                                    LuaScriptMgr.Instance.InvokeFuncEx<string, string>("YlmCallSysFunc", false,
                                    "YlmFamilyElephantSystem", "FindPathToFamilyElephant");

                                    Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_FAMILY_ELEPHANT_AUTO_FIND_DESC);
                                }
                                break;
                        }
                    }
                    break;

                // GetBtnType yields OpenAct only on the Elephant path, which opens a Lua panel.
                // The default branch sends a start request to the server.
                case enmFamilyActBtnType.OpenAct:
                    {
                        switch (id)
                        {
                            case enmFamilyActID.Elephant:
                                {
                                    LuaScriptMgr.Instance.InvokeFuncEx<string, string>("YlmCallSysFunc", false,
                                        "YlmFamilyElephantSystem", "OpenFamilyElephantUI");
                                }
                                break;

                            default:
                                {
                                    FamilyActMsgSender.RequestStartFamilyActNow(id);
                                }
                                break;
                        }
                    }
                    break;

                // Only Elephant has a panel for OpenPanel. Any other id does nothing.
                case enmFamilyActBtnType.OpenPanel:
                    {
                        switch (id)
                        {
                            case enmFamilyActID.Elephant:
                                {
                                    LuaScriptMgr.Instance.InvokeFuncEx<string, string>("YlmCallSysFunc", false,
                                        "YlmFamilyElephantSystem", "OpenBetFamilyElephantUI");
                                }
                                break;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Routes the player to the manor area for an activity. Every id except TengShe first
        /// requires the current scene's country to match the hero's. On a mismatch, a dialog offers
        /// going home or path-finding to an NPC in the player's own country, and the method returns
        /// without entering the manor.
        /// </summary>
        public static void EnterManorByActID(enmFamilyActID id)
        {
            bool ifNeedSelfCountry = false;
            if (id == enmFamilyActID.TengShe)
            {
                ifNeedSelfCountry = true;
            }

            if (!ifNeedSelfCountry)
            {
                ISceneMgr sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                // Without a scene manager, the country check is skipped and the manor flow below
                // runs directly.
                if (sceneMgr != null)
                {
                    int sceneCounty = sceneMgr.GetSceneCountryID();
                    int heroCountry = ActorUtility.GetHeroCountryID();
                    if (sceneCounty != heroCountry)
                    {
                        MessageboxCallBack cb = (object para) =>
                        {
                            IWorldMapSys worldMapSys = GameKernel.Get<IWorldMapSys>(EServiceType.WorldMapSys);
                            if (worldMapSys != null)
                            {
                                // The transfer items required default to 3. The config value
                                // replaces it only if the hero's country still differs from the
                                // scene's when the dialog callback runs.
                                int needNum = 3;
                                SceneActor actor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
                                ISceneMgr sMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
                                if (actor != null && sMgr != null && actor.Attribute.GetByteAttribute((int)ACTOR_ATT.ACTOR_ATT_COUNTRYID) != (byte)sMgr.GetSceneCountryID())
                                {
                                    needNum = DataConfCenter.Instance.GetIntValue(EServiceType.WorldMapSys, 0);
                                }

                                // With enough items the go-home request is sent at once. Otherwise
                                // the mall price of the transfer item is requested, and the
                                // purchase prompt continues in _OnGetItemPrice.
                                if (worldMapSys.GetTransItemNum() >= needNum)
                                {
                                    worldMapSys.ReqGoHome();
                                }
                                else
                                {
                                    IShop shop = (GameKernel.Get(EServiceType.ShopSystem) as IShopSys).GetShop(ShopType.eMall);
                                    if (shop != null)
                                    {
                                        shop.ReqItemPrice((int)worldMapSys.GetTransItemID());
                                        // Removing the handler before adding it keeps at most one
                                        // subscription, even if the dialog is confirmed several
                                        // times before a price reply arrives.
                                        shop.eventOnResGetItemPrice -= _OnGetItemPrice;
                                        shop.eventOnResGetItemPrice += _OnGetItemPrice;
                                    }
                                }
                            }
                        };

                        MessageboxCallBack btn2Cb = (object para) =>
                        {
                            IAutoFindPathSys curAutoPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
                            if (curAutoPathSys != null)
                            {
                                curAutoPathSys.AutoFindNpc(50082u, eCountryType.SelfCountry);
                            }
                        };
    
                        // Both callbacks are closures run only when the player answers the dialog,
                        // so services and counts are read at that moment, not now.
                        Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_COST_SHUNYI_RETURN_SELF_COUNTRY, true,
                            cb, null, btn2Cb);
                        // Returning here means the manor is not entered. The player has to click
                        // again after reaching their own country.
                        return;
                    }
                }
            }

            IFamilySys familySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (familySys != null)
            {
                FamilyBuildingMgr buildingMgr = familySys.GetFamilyBuildingMgr();
                if (buildingMgr != null)
                {
                    // Computed once and used either to pick the in-manor path target or as the
                    // entry type when entering the manor.
                    ENMEnterFamilyManorType enterType = _GetManorTypeByActID(id);
                    if (buildingMgr.inManor)
                    {
                        // 跳转到对应的地方
                        FamilyActManager actMgr = familySys.familyActMgr;
                        if (actMgr != null)
                        {
                            // A missing entry position or path service leaves the player where
                            // they are and the panel open.
                            bralevan.ManorEnterPos posInfo = actMgr.GetManorEnterPos(enterType);
                            if (posInfo != null)
                            {
                                IAutoFindPathSys pathSys = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
                                if (pathSys != null)
                                {
                                    pathSys.AutoFindPath(posInfo.iPosX, posInfo.iPosZ);
                                    FamilyMainUI mainUI = FamilyMainUI.GetFamilyMainUI();
                                    if (mainUI != null)
                                    {
                                        mainUI.OnClosePanel();
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Outside the manor, the player must confirm. The closure captures
                        // buildingMgr and enterType, and enterType is narrowed to sbyte for the
                        // request.
                        Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, "是否進入家族莊園?", true,
                            (object para) =>
                            {
                                buildingMgr.EnterFamilyManor((sbyte)enterType);
                            });
                    }
                }
            }
        }

        /// <summary>
        /// Shop price-reply handler for the go-home purchase. Replies for other items are ignored
        /// and leave the handler subscribed. It unsubscribes itself only after handling the
        /// transfer item with every service present.
        /// </summary>
        private static void _OnGetItemPrice(int itemID, byte moneyType, int price)
        {
            IWorldMapSys worldMapSys = GameKernel.Get<IWorldMapSys>(EServiceType.WorldMapSys);
            if (worldMapSys != null && itemID == (int)worldMapSys.GetTransItemID())
            {
                IShop shop = (GameKernel.Get(EServiceType.ShopSystem) as IShopSys).GetShop(ShopType.eMall);
                IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                ISceneMgr sMgr = (ISceneMgr)GameKernel.Get(EServiceType.SceneMgr);
                IActorManager aMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);

                if (shop != null && gameTextMgr != null && sMgr != null && aMgr != null)
                {
                    // When the hero's country differs from the scene's, only the shortfall is
                    // bought: a config value of 5 with 2 items held gives 3. If the countries
                    // match, needNum stays 3 and held items are not subtracted.
                    int needNum = 3;
                    SceneActor actor = aMgr.GetHero();
                    if (actor != null && sMgr != null && actor.Attribute.GetByteAttribute((int)ACTOR_ATT.ACTOR_ATT_COUNTRYID) != (byte)sMgr.GetSceneCountryID())
                    {
                        needNum = DataConfCenter.Instance.GetIntValue(EServiceType.WorldMapSys, 0);
                        needNum -= worldMapSys.GetTransItemNum();
                    }

                    IGamePropsSys propsMgr = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
                    ClientGoodsBaseInfo itemAttrPack = propsMgr.GetPropsItemBaseAttrByItemID(
                        (uint)worldMapSys.GetTransItemID());
                    string itemName = itemAttrPack.ItemName;
                    // The total shown and charged is needNum × unit price: 3 items at 20 give 60
                    // in the reply's money type.
                    string priceStr = TextUtility.GetPriceStr((EnmMoneyType)moneyType, needNum * price, needBracket: true);
                    string text = gameTextMgr.GetGameText(ENMGameTextID.TEXTID_MALL_TRANSFER_MSG, priceStr, needNum.ToString(), itemName);
                    Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, text, true, (object para) =>
                    {
                        IMoneyManager moneyMgr = GameKernel.Get<IMoneyManager>(EServiceType.MoneyManager);
                        if (moneyMgr != null)
                        {
                            // The go-home request is passed as the success callback of the money
                            // check, so it depends on the player having enough of that currency.
                            moneyMgr.CheckMoneyIsEnough((EnmMoneyType)moneyType, (needNum * price), () =>
                            {
                                worldMapSys.ReqGoHome();
                            });
                        }
                    });

                    shop.eventOnResGetItemPrice -= _OnGetItemPrice;
                }
            }
        }

        /// <summary>
        /// Maps an activity to its manor entry point. ZhongZhi gets the farm and YangMa the ranch.
        /// TengShe, QunYing and every other id, including TaoNi and Elephant, share the default
        /// entry.
        /// </summary>
        private static ENMEnterFamilyManorType _GetManorTypeByActID(enmFamilyActID id)
        {
            switch(id)
            {
                case enmFamilyActID.TengShe:
                case enmFamilyActID.QunYing:
                    {
                        return ENMEnterFamilyManorType.ENTER_FAMILY_MANOR_SWORN_DEFAULT;
                    }

                case enmFamilyActID.ZhongZhi:
                    {
                        return ENMEnterFamilyManorType.ENTER_FAMILY_MANOR_FARM;
                    }

                case enmFamilyActID.YangMa:
                    {
                        return ENMEnterFamilyManorType.ENTER_FAMILY_MANOR_RANCH;
                    }

                default:
                    {
                        return ENMEnterFamilyManorType.ENTER_FAMILY_MANOR_SWORN_DEFAULT;
                    }
            }
        }

        /// <summary>
        /// Turns GetBtnType's result into display text. ifBtnText true means the text belongs on
        /// the clickable button, and false means it goes to the note. ifFinish is set only for
        /// Finished. Types not handled below keep the defaults: empty text with ifBtnText true.
        /// </summary>
        public static string GetFamilyActButtonString(enmFamilyActID actType, out bool ifBtnText, out bool ifFinish)
        {
            string strBtnText = string.Empty;
            ifBtnText = true;
            ifFinish = false;

            enmFamilyActBtnType type = GetBtnType(actType);
            switch (type)
            {
                case enmFamilyActBtnType.NorArriveLevel: //等级未到
                    {
                        ifBtnText = false;
                        IFamilySys familySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                        if (familySys != null)
                        {
                            bralevan.FamilyActUIConf uiConf = familySys.GetFamilyActConfByID(actType);
                            if (uiConf != null)
                            {
                                // The configured open level is inserted into the requirement text,
                                // so iOpenLevel 30 yields that text with 30 in it. A missing
                                // service or config falls back to a generic literal.
                                strBtnText = "需要" + uiConf.iOpenLevel.ToString() + "級";
                            }
                            else
                                strBtnText = "等級未到";
                        }
                        else
                            strBtnText = "等級未到";
                    }
                    break;

                case enmFamilyActBtnType.AcceptTask:
                    {
                        strBtnText = "接 受";
                    }
                    break;

                case enmFamilyActBtnType.AcceptAward:
                    {
                        strBtnText = "領 獎";
                    }
                    break;

                case enmFamilyActBtnType.NeedMasterOpen:
                    {
                        strBtnText = "需要正副\n族長開啓";
                        ifBtnText = false;
                    }
                    break;

                case enmFamilyActBtnType.TimeNotArrive:
                    {
                        strBtnText = "時間未到";
                        ifBtnText = false;
                    }
                    break;

                case enmFamilyActBtnType.GoTo:
                    {
                        strBtnText = "立即參加";
                    }
                    break;

                case enmFamilyActBtnType.Finished:
                    {
                        strBtnText = string.Empty;
                        ifBtnText = false;
                        ifFinish = true;
                    }
                    break;

                case enmFamilyActBtnType.End:
                    {
                        strBtnText = "已結束";
                        ifBtnText = false;
                    }
                    break;

                case enmFamilyActBtnType.NoFamily:
                    {
                        strBtnText = "請加入家族";
                        ifBtnText = false;
                    }
                    break;

                case enmFamilyActBtnType.OpenAct:
                    {
                        strBtnText = "開啓活動";
                        ifBtnText = true;
                    }
                    break;

                case enmFamilyActBtnType.OpenPanel:
                    {
                        // OpenPanel has a label only for Elephant. Any other id keeps empty text
                        // with ifBtnText true.
                        switch (actType)
                        {
                            case enmFamilyActID.Elephant:
                                {
                                    strBtnText = "押 注";
                                    ifBtnText = true;
                                }
                                break;
                        }
                    }
                    break;

                case enmFamilyActBtnType.NotToday:
                    {
                        switch (actType)
                        {
                            case enmFamilyActID.Elephant:
                                {
                                    FamilyElephantAct info = CyteTia.Framework.Singleton<FamilySys>.Instance.GetFamilyActByID(
                                        enmFamilyActID.Elephant) as FamilyElephantAct;
                                    // If the Elephant object is missing, the text stays empty and
                                    // ifBtnText keeps its default of true.
                                    if (info != null)
                                    {
                                        string strOpenDay = info.GetOpenDayString();
                                        if (strOpenDay != null)
                                        {
                                            // The open-day string is split on commas, and
                                            // GenWeekDaysStr builds the weekday text from the
                                            // parts. A null string falls back to a fixed literal.
                                            string[] strArray = strOpenDay.Split(new char[]{','});
                                            strBtnText = strArray.GenWeekDaysStr() + "\n可開啓";
                                        }
                                        else
                                            strBtnText = "週三、週六\n可開啓";

                                        ifBtnText = false;
                                    }
                                }
                                break;

                            default:
                                {
                                    strBtnText = "未到開啓日期";
                                    ifBtnText = false;
                                }
                                break;
                        }
                    }
                    break;

                case enmFamilyActBtnType.None:
                    {
                        // Shown as a note whenever GetBtnType could not decide, for example when a
                        // service, activity object or config was missing.
                        strBtnText = "出錯了\n你看不到我！";
                        ifBtnText = false;
                    }
                    break;
            }

            return strBtnText;
        }
        #endregion
    }
}
