/*
 * Drives one row of a family battle list: it fills the row's icon, name, brief text, time, state
 * and action button from a config entry and picks the button text and whether to show a button or
 * a plain note, and it also shows a red point and a pulsing highlight. InitBattleItemUI stores the
 * battle type, and every later helper switches on that type. TaiChang, CutFlag and FamilyPk are
 * handled in C#, and every other type is sent to functions of a shared Lua table that BindLua
 * loads once. Start subscribes to red-point and FamilyPk events, and OnDestroy repeats the same
 * switch to unsubscribe. The static helpers (time, button text, click routing) are public so they
 * can be called without a row instance.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;
using CyteTia.Framework;

namespace CyteTia 
{
    /// <summary>
    /// Row component that a panel clones from a template. InitBattleItemUI must run before Start,
    /// because Start reads the battle type to decide which events to subscribe to.
    /// </summary>
    public class FamilyBattleItemUI : MonoBehaviour
    {
        [SerializeField]
        Image BattleIcon;

        [SerializeField]
        Text BattleName;

        [SerializeField]
        Text BattleTime;

        [SerializeField]
        Button BattleButton;

        [SerializeField]
        Text ButtonText;

        [SerializeField]
        Text BriefText;

        [SerializeField]
        Text StateText;

        [SerializeField]
        Text NoteText;

        /// <summary>
        /// Overlay whose active state also tells whether the highlight tween is currently running.
        /// </summary>
        [SerializeField]
        Image m_HighlightImage;

        /// <summary>
        /// Colour the highlight image tweens to and back from while it pulses.
        /// </summary>
        [SerializeField]
        Color m_DarkColor = Color.white;

        // 家族玩法类型
        enmFamilyBattle m_eFamilyBattleType;
        /// <summary>
        /// Description resolved from the string table in InitBattleItemUI and later shown in the
        /// tips window when the icon is clicked.
        /// </summary>
        string m_szBattleDesc;
        /// <summary>
        /// Lua table shared by every row. It stays null until BindLua succeeds, and all
        /// non-built-in battle types call their functions on it.
        /// </summary>
        static LuaInterface.LuaTable m_tbLuaTable = null;
        /// <summary>
        /// Set only after the table is found, so a failed load is tried again on the next BindLua
        /// call.
        /// </summary>
        static bool m_bLuaLoaded = false;
        /// <summary>
        /// Static, so every item shares one value. Each item's UpdateUI sets it from that item's
        /// own open level before the level check in GetButtonText.
        /// </summary>
        public static int iOpenLevel;
        /// <summary>
        /// This row's own copy of the open level, written back into the static iOpenLevel before
        /// each button-text check.
        /// </summary>
        int m_iOpenLevel;
        /// <summary>
        /// Looping colour tween, created when the highlight turns on and killed when it turns off.
        /// </summary>
        Tweener m_Tweener;

        public enmFamilyBattle familyBattleType
        {
            get { return m_eFamilyBattleType; }
        }

        /// <summary>
        /// Loads the Lua table early so the first UpdateUI does not pay for it. The result is
        /// cached statically, so only the first row actually loads the file.
        /// </summary>
        void Awake()
        {
            BindLua();
        }

        /// <summary>
        /// Subscribes according to the type set by InitBattleItemUI. Only FamilyPk rows listen for
        /// highlight and red-point refresh events, while every row listens to the family red-point
        /// broadcast and filters it by id.
        /// </summary>
        void Start()
        {
            IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (familySys != null)
            {
                familySys.eventFamilyBattleRedPointStatChange.RegisterHandler(_OnFamilyBattleRedPointStatChange);
            }

            switch (m_eFamilyBattleType)
            {
                case enmFamilyBattle.FamilyPk:
                    {
                        IFamilyPKSys ifamilypk = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);;
                        if (ifamilypk != null)
                        {
                            ifamilypk.onNotifyFamilyPkHighLight.RegisterHandler(ShowHighLight);
                            ifamilypk.onUpdateFBItemRedPoint.RegisterHandler(UpdateButtonRedPoint);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clears the serialized references so that late async callbacks (icon load) see null and
        /// do nothing. It then unregisters exactly the handlers Start registered, which relies on
        /// m_eFamilyBattleType not having changed since Start.
        /// </summary>
        void OnDestroy()
        {
            BattleIcon = null;
            BattleName = null;
            BattleButton = null;
            ButtonText = null;
            BriefText = null;
            StateText = null;
            NoteText = null;
            m_HighlightImage = null;

            IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (familySys != null)
            {
                // 注销事件
                familySys.eventFamilyBattleRedPointStatChange.UnregisterHandler(_OnFamilyBattleRedPointStatChange);
            }

            switch (m_eFamilyBattleType)
            {
                case enmFamilyBattle.FamilyPk:
                    {
                        IFamilyPKSys ifamilypk = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);;
                        if (ifamilypk != null)
                        {
                            ifamilypk.onNotifyFamilyPkHighLight.UnregisterHandler(ShowHighLight);
                            ifamilypk.onUpdateFBItemRedPoint.UnregisterHandler(UpdateButtonRedPoint);
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        #region UI表现相关接口
        /// <summary>
        /// Handler for the FamilyPk highlight notification. It can only switch the highlight on;
        /// switching it off happens through UpdateHighLightState.
        /// </summary>
        void ShowHighLight()
        {
            SetHighLightState(true);
        }

        /// <summary>
        /// Idempotent toggle. Showing again while already visible, or hiding while already hidden,
        /// does nothing, so only one tween exists at a time.
        /// </summary>
        void SetHighLightState(bool bShow)
        {
            if (bShow)
            {
                //如果物体没激活，则播入+循环
                if (m_HighlightImage != null && !m_HighlightImage.gameObject.activeSelf)
                {
                    // Tweens from the current colour to m_DarkColor over one second. Loops of -1
                    // with Yoyo make it ping-pong forever until killed.
                    m_Tweener = m_HighlightImage.DOColor(m_DarkColor, 1.0f);
                    m_Tweener.SetLoops(-1, LoopType.Yoyo);
                    m_HighlightImage.gameObject.SetActive(true);
                }
            }
            else
            {
                if (m_HighlightImage !=null && m_HighlightImage.gameObject.activeSelf)
                {
                    m_HighlightImage.gameObject.SetActive(false);
                    // Stops the endless yoyo tween once the overlay is hidden, so it does not keep
                    // running on an inactive object.
                    m_Tweener.Kill();
                }
            }
        }
        #endregion

        /// <summary>
        /// Fills the row from one config entry. The conf text fields are ids that are looked up in
        /// the given string table. If data or table is null, the row is left untouched, including
        /// its type.
        /// </summary>
        public void InitBattleItemUI(bralevan.FamilyBattleUIConf data, BinStringTable table)
        {
            if (data == null || table == null)
            {
                return;
            }
            // 初始化活动预览Icon
            if (BattleIcon != null)
            {
                ISpriteManager spriteManager = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
                // Asynchronous call: the sprite arrives later in _OnIconLoaded, possibly after the
                // row has been destroyed.
                spriteManager.LoadSpriteAsync(table.GetStringByID(data.szIconName), _OnIconLoaded);
            }

            // 初始化活动名称
            if (BattleName != null)
            {
                BattleName.text = table.GetStringByID(data.szBattleName);
            }

            // 初始化活动简介
            if (BriefText != null)
            {
                BriefText.text = table.GetStringByID(data.szBriefDesc);
            }

            // 初始化活动类型和活动说明
            m_eFamilyBattleType = (enmFamilyBattle)data.iBattleID;
            m_szBattleDesc = table.GetStringByID(data.szBattleDesc);
            // Sets the shared static as well as the per-row copy. UpdateUI restores the static
            // from the copy anyway, so the row that wrote it last does not matter.
            iOpenLevel = data.iOpenLevel;
            m_iOpenLevel = data.iOpenLevel;

            // 其他的显示信息
            UpdateUI();
        }

        /// <summary>
        /// Refreshes time, state, button, red point and highlight from the current system data. It
        /// can be called again at any time after InitBattleItemUI, for example by the panel's
        /// UpdateItemUI.
        /// </summary>
        public void UpdateUI()
        {
            // 初始化活动时间
            if (BattleTime != null)
            {
                BattleTime.text = GetTimeString(m_eFamilyBattleType);
            }

            // 初始化活动状态
            if (StateText != null)
            {
                StateText.text = GetStateString(m_eFamilyBattleType);
            }

            // 初始化活动按钮
            if (BattleButton != null && ButtonText != null && NoteText != null)
            {
                // Defaults only; GetButtonText resets and then overwrites both flags.
                bool ifGrey = false;
                bool ifBtnText = false;

                // Every row shares iOpenLevel, so this row's level is put back in place just
                // before GetButtonText compares it with the hero level.
                iOpenLevel = m_iOpenLevel;
                string stringSet = GetButtonText(m_eFamilyBattleType, ref ifGrey, ref ifBtnText);
                // Exactly one of the button and the note is visible. A true ifBtnText means the
                // text labels a clickable button; otherwise it is shown as read-only note text.
                if (ifBtnText)
                {
                    ButtonText.text = stringSet;
                    BattleButton.gameObject.SetActive(true);
                    NoteText.gameObject.SetActive(false);
                }
                else
                {
                    NoteText.text = stringSet;
                    BattleButton.gameObject.SetActive(false);
                    NoteText.gameObject.SetActive(true);
                }
                // Grey state is applied even when the button has just been hidden. Built-in types
                // always pass false here; only the Lua branch can return true.
                UI_Utl.SetButtonGrey(BattleButton.gameObject, ifGrey);
            }

            UpdateButtonRedPoint();

            UpdateHighLightState();
        }

        /// <summary>
        /// FamilyPk reads its red-point flag directly from the PK system and returns early. Every
        /// other type asks the Lua function IfShowButtonRedPoint. The 10 and 13 offsets are the
        /// same ones every red-point call in this class uses.
        /// </summary>
        void UpdateButtonRedPoint()
        {
            if (BattleButton == null)
            {
                return;
            }

            switch (m_eFamilyBattleType)
            {
                case enmFamilyBattle.FamilyPk:
                    {
                        IFamilyPKSys familypk = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
                        if (familypk != null)
                        {
                            if (familypk.IfFamilyBattleItemBtnRed)
                            {
                                UI_Utl.ShowRedPoint(BattleButton.gameObject, true, 10.0f, 13.0f);
                            }
                            else
                            { 
                                UI_Utl.ShowRedPoint(BattleButton.gameObject, false, 10.0f, 13.0f);
                            }
                        }
                        return; //直接返回
                    }
                default:
                    BindLua();
                    // Calls Library.CallTableFunc with the shared table, the function name and the
                    // battle type as an int, and converts the Lua result to bool.
                    bool bshowRedpoint = LuaScriptMgr.Instance.InvokeFunc<bool, LuaInterface.LuaTable, string, int>("Library.CallTableFunc", false, m_tbLuaTable, "IfShowButtonRedPoint", (int)m_eFamilyBattleType);
                    UI_Utl.ShowRedPoint(BattleButton.gameObject, bshowRedpoint, 10.0f, 13.0f);                   
                    break;
            }
            
        }

        /// <summary>
        /// Only FamilyPk rows react. Other types leave the highlight as it is.
        /// </summary>
        void UpdateHighLightState()
        {
            if (m_HighlightImage == null)
            {
                return;
            }

            switch (m_eFamilyBattleType)
            {
                 case enmFamilyBattle.FamilyPk:
                        {
                            IFamilyPKSys familypk = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
                            if (familypk != null)
                            {
                                // Shows or hides the pulse according to the PK system flag.
                                SetHighLightState(familypk.IfFamilyPkItemHighLight);

                                // The flag is consumed after being shown: it is reset to false and
                                // the family red points are recalculated, so a later refresh does
                                // not relight the highlight unless the flag is set again.
                                if (familypk.IfFamilyPkItemHighLight)
                                {
                                    //取消标记
                                    familypk.IfFamilyPkItemHighLight = false;
                                    IFamilySys tempfamily = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                                    if (tempfamily != null)
                                    {
                                        tempfamily.CalRedPoint();
                                    }
                                }
                            }
                        }
                        // After the C# handling, the FamilyPk case also lets the Lua function
                        // UpdateHighLightState run for this type.
                        BindLua();
                        LuaScriptMgr.Instance.InvokeFuncEx<LuaInterface.LuaTable, string, int>("Library.CallTableFunc", false, m_tbLuaTable, "UpdateHighLightState", (int)m_eFamilyBattleType);
                        break;
                 default:
                     break;
            }
        }

        /// <summary>
        /// An error is logged, but a non-null sprite is still applied. The BattleIcon check covers
        /// a load that finishes after OnDestroy has nulled the reference.
        /// </summary>
        void _OnIconLoaded(Sprite sprite, string error, string resourcePath, object customParam)
        {
            if (error != null)
            {
                Debug.Error(error);
            }
            if (sprite != null && BattleIcon != null)
            {
                BattleIcon.sprite = sprite;
            }
        }

        /// <summary>
        /// Opens the shared activity tips window. This row's description is passed to it only after
        /// it finishes loading.
        /// </summary>
        public void OnClickIcon()
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_FamilyActTipsUI,
                    loadOK: _OnTipsUILoaded
                );
            }
        }

        /// <summary>
        /// Ignores a failed load or a window without FamilyActTipsUI; otherwise it shows the
        /// description stored by InitBattleItemUI.
        /// </summary>
        void _OnTipsUILoaded(object para, GameObject go)
        {
            if (go == null)
            {
                return;
            }

            FamilyActTipsUI ui = go.GetComponent<FamilyActTipsUI>();
            if (ui == null)
            {
                return;
            }

            ui.SetTips(m_szBattleDesc);
        }

        #region 各种功能按钮
        /// <summary>
        /// Static, so the text depends only on the type and the current system state. TaiChang has
        /// no time text, and any type that is not built in asks Lua GetTimeString. If the PK system
        /// is missing, the FamilyPk result is the empty string.
        /// </summary>
        public static string GetTimeString(enmFamilyBattle eBattleType)
        {
            string stringSet = String.Empty;
            switch (eBattleType)
            {
                case enmFamilyBattle.TaiChang:
                    {
                        stringSet = String.Empty;
                    }
                    break;
                case enmFamilyBattle.FamilyPk:
                    {
                        // Uses the concrete FamilyPKSys rather than the interface because it reads
                        // bWeekDay and strTime.
                        FamilyPKSys ifamilypk = GameKernel.Get<FamilyPKSys>(EServiceType.FamilyPKSys);
                        if (ifamilypk != null)
                        {
                            // Priority: a non-zero weekday wins, then a non-empty strTime, and
                            // only when both are absent does the fixed fallback text appear.
                            if (ifamilypk.bWeekDay != 0)
                            {
                                stringSet = "周" + StarSuiteButton.GetChineseNum(ifamilypk.bWeekDay) + "開啓";
                            }
                            else if (!string.IsNullOrEmpty(ifamilypk.strTime))
                            {
                                stringSet = ifamilypk.strTime;
                            }
                            else
                            {
                                stringSet = "下周開啓";
                            }
                        }
                    }
                    break;
                default:
                    BindLua();
                    stringSet = LuaScriptMgr.Instance.InvokeFunc<string, LuaInterface.LuaTable, string, int>("Library.CallTableFunc", false, m_tbLuaTable, "GetTimeString", (int)eBattleType);
                    break;
            }
            return stringSet;
        }

        /// <summary>
        /// Builds the state line. For TaiChang it shows the occupied map, then an upcoming bid
        /// start, then the not-occupied text. For FamilyPk the PK status code selects a game text,
        /// and any other type asks Lua GetStateString.
        /// </summary>
        public string GetStateString(enmFamilyBattle eBattleType)
        {
            string stringSet = String.Empty;
            switch (eBattleType)
            {
                case enmFamilyBattle.TaiChang:
                    {
                        var ifamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                        if (ifamilySys != null)
                        {
                            var curData = ifamilySys.familyData;
                            int idmapid_set = curData.iOccupyMapID;
                            // A map id of 0 means nothing is occupied, so the bidding check
                            // decides the text instead.
                            if (idmapid_set != 0)
                            {
                                stringSet = Scene.GetSceneNameByID(idmapid_set) + "太常";
                            }
                            else
                            {
                                //检查是否报名争霸战
                                var cityWarMgr = GameKernel.Get<ICityWarMgr>(EServiceType.CityWarMgr);
                                int citywarid_temp = 0;
                                int battlestate_temp = 0;
                                // The bid time is shown only while IsMyFamilyBiding reports a bid
                                // and the returned state is not 8. Otherwise, as when no city-war
                                // manager exists, the not-occupied text is used.
                                if (cityWarMgr != null
                                    && cityWarMgr.IsMyFamilyBiding(ref citywarid_temp, ref battlestate_temp) 
                                    && battlestate_temp != 8)
                                {
                                    // The value filled in by IsMyFamilyBiding is turned into a
                                    // DateTime. The custom format keeps the literal characters, so
                                    // day 05 at 20:30 prints as "05日20:30開始".
                                    var dtInfo = TimeUtility.GetDateTime(citywarid_temp);
                                    stringSet = dtInfo.ToString("dd日HH:mm開始");
                                }
                                else
                                {
                                    stringSet = "未佔領";
                                }
                            }
                        }
                    }
                    break;
                case enmFamilyBattle.FamilyPk:
                    {
                        //------------取得状态-------
                        FamilyPKSys ifamilypk = GameKernel.Get<FamilyPKSys>(EServiceType.FamilyPKSys);
                        if (ifamilypk != null)
                        {
                            int istatus = ifamilypk.iStatus;
                            bool bselfApply = ifamilypk.bSelfApply;
                            bool bgroupSuc = ifamilypk.bGroupSuc;
                            int iResult = ifamilypk.iRankResult;
                            // All status inputs are read up front. The knockout round is only used
                            // for status 6 and the rank result only for status 7.
                            int iknockout = ifamilypk.GetKnockoutRound();

                            IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                            // Each status code from 0 to 8 maps to a game text. Any other code, a
                            // missing text manager, a status-6 knockout round outside 1 to 3, or a
                            // status-7 result outside 0 to 2 leaves the state empty.
                            switch (istatus)
                            {
                                case 0:
                                    {
                                        if (gameTextManager != null)
                                        {
                                            stringSet = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_NEXTWEEK_OPEN);
                                        }
                                    }
                                    break;
                                case 1:
                                    {
                                        if (bselfApply)
                                        {
                                            if (gameTextManager != null)
                                            {
                                                stringSet = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_ENROLLED);
                                            }
                                        }
                                        else
                                        {
                                            if (gameTextManager != null)
                                            {
                                                stringSet = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_NOT_ENROLL);
                                            }
                                        }
                                    }
                                    break;
                                case 2:
                                case 3:
                                    {
                                        if (gameTextManager != null)
                                        {
                                            stringSet = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_IN_GROUP);
                                        }
                                    }
                                    break;
                                case 4:
                                    {
                                        if (bselfApply)
                                        {
                                            if (bgroupSuc)
                                            {
                                                if (gameTextManager != null)
                                                {
                                                    stringSet = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_GROUP_SUC);
                                                }
                                            }
                                            else
                                            {
                                                if (gameTextManager != null)
                                                {
                                                    stringSet = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_GROUP_FAIL);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (gameTextManager != null)
                                            {
                                                stringSet = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_RANK_COMING);
                                            }
                                        }
                                    }
                                    break;
                                case 5:
                                    {
                                        if (gameTextManager != null)
                                        {
                                            stringSet = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_DIANZAN);
                                        }
                                    }
                                    break;
                                case 6:
                                    {
                                        if ((iknockout == 1) || (iknockout == 2))
                                        {
                                            if (gameTextManager != null)
                                            {
                                                stringSet = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_DIANZAN);
                                            }
                                        }
                                        else if(iknockout == 3)
                                        {
                                            if (gameTextManager != null)
                                            {
                                                stringSet = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_IN_RANK);
                                            }
                                        }
                                    }
                                    break;
                                case 7:
                                    {
                                        if (iResult == 0)
                                        {
                                            if (gameTextManager != null)
                                            {
                                                stringSet = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_OVER);
                                            }
                                        }
                                        else if (iResult == 1)
                                        {
                                            if (gameTextManager != null)
                                            {
                                                stringSet = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_RANK_CHAMPION);
                                            }
                                        }
                                        else if (iResult == 2)
                                        {
                                            if (gameTextManager != null)
                                            {
                                                stringSet = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_RANK_SECOND);
                                            }
                                        }
                                    }
                                    break;
                                 case 8:
                                    {
                                        if (gameTextManager != null)
                                        {
                                            stringSet = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_FAMILY_NOT_ENOUGH);
                                        }
                                    } 
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                    break;
                default:
                    BindLua();
                    stringSet = LuaScriptMgr.Instance.InvokeFunc<string, LuaInterface.LuaTable, string, int>("Library.CallTableFunc", false, m_tbLuaTable, "GetStateString", (int)eBattleType);
                    break;
            }
            return stringSet;
        }

        /// <summary>
        /// Static, and it reads the static iOpenLevel, so callers must set that first (UpdateUI
        /// does). The level gate comes before any type logic. Example: hero level 25 and iOpenLevel
        /// 30 give "30級開啓" with ifBtnText false, so the row shows a note instead of a button.
        /// </summary>
        public static string GetButtonText(enmFamilyBattle type, ref bool ifGrey, ref bool ifBtnText)
        {
            string stringSet = string.Empty;
            ifBtnText = true;
            ifGrey = false;

            if (ActorUtility.GetHeroLevel() < iOpenLevel)
            {
                stringSet = iOpenLevel.ToString() + "級開啓";
                ifBtnText = false;
                return stringSet;
            }

            switch (type)
            {
                case enmFamilyBattle.TaiChang:
                    {
                        var ifamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                        if (ifamilySys != null)
                        {
                            var curData = ifamilySys.familyData;
                            int idmapid_set = curData.iOccupyMapID;
                            // An occupying family gets a yesterday-income note, with the city
                            // output formatted as silver text. Otherwise it gets a clickable
                            // button to view occupation.
                            if (idmapid_set != 0)
                            {
                                stringSet = "昨日收益" + TextUtility.GetSilverStr(ifamilySys.familyData.iCityOutput);
                                ifBtnText = false;
                            }
                            else
                            {
                                stringSet = "查看佔領";
                                ifBtnText = true;
                            }
                        }
                    }
                    break;
                case enmFamilyBattle.CutFlag:
                    {
                        stringSet = "查看佔領";
                        ifBtnText = true;
                    }
                    break;
                case enmFamilyBattle.FamilyPk:
                    {
                        //------取得当前状态
                        FamilyPKSys ifamilypk = GameKernel.Get<FamilyPKSys>(EServiceType.FamilyPKSys);
                        IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                        // With no PK system, the text stays empty while ifBtnText stays true, so
                        // an empty button is shown.
                        if (ifamilypk != null)
                        {
                            int istatus = ifamilypk.iStatus;
                            bool bselfApply = ifamilypk.bSelfApply;

                            switch (istatus)
                            {
                                case 0:
                                    {
                                        //下周开启
                                        if (gameTextManager != null)
                                        {
                                            stringSet = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_ENROLL_TIPS);
                                        }
                                        ifBtnText = false;
                                        break;
                                    }
                                // Only the family master or vice master sees the enroll button
                                // before enrolling, and everyone else sees the view button. If the
                                // family system is missing, the text stays empty.
                                case 1:
                                    {
                                        //报名
                                        if (bselfApply)
                                        {
                                            stringSet = "查看賽事";
                                        }
                                        else 
                                        {
                                            var ifamily = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                                            if (ifamily != null)
                                            {
                                                net.ENMFamilyOfficialPosition pos = ifamily.GetHeroOfficialPos();

                                                if (pos == net.ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER ||
                                                    pos == net.ENMFamilyOfficialPosition.ENM_FAMILY_POS_VICE_MASTER)
                                                {
                                                    stringSet = "報名";
                                                }
                                                else
                                                {
                                                    stringSet = "查看賽事";
                                                }
                                            }
                                        }

                                        ifBtnText = true;
                                        break;
                                    }
                                // Every status from 2 to 7 uses the same view button.
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                case 6:
                                case 7:
                                    {
                                        stringSet = "查看賽事";
                                        ifBtnText = true;
                                        break;
                                    }
                                case 8:
                                    {
                                        //报名人数不足
                                        if (gameTextManager != null)
                                        {
                                            stringSet = gameTextManager.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_CANCLE);
                                        }
                                        ifBtnText = false;
                                    }
                                     break;
                                default:
                                    break;
                            }
                        }
                    }
                    break;
                // The Lua table supplies all three results through separate calls: the text from
                // GetButtonText, the grey flag from IfButtonGrey and the button-or-note choice
                // from IfButtonText.
                default:
                    BindLua();
                    stringSet = LuaScriptMgr.Instance.InvokeFunc<string, LuaInterface.LuaTable, string, int>("Library.CallTableFunc", false, m_tbLuaTable, "GetButtonText", (int)type);
                    ifGrey    = LuaScriptMgr.Instance.InvokeFunc<bool, LuaInterface.LuaTable, string, int>("Library.CallTableFunc", false, m_tbLuaTable, "IfButtonGrey", (int)type);
                    ifBtnText = LuaScriptMgr.Instance.InvokeFunc<bool, LuaInterface.LuaTable, string, int>("Library.CallTableFunc", false, m_tbLuaTable, "IfButtonText", (int)type);
                    break;
            }

            return stringSet;
        }

        /// <summary>
        /// Button click handler; it forwards this row's type to the static router.
        /// </summary>
        public void OnClickButton()
        {
            OnClickFamilyBattleBtn(m_eFamilyBattleType);
        }

        /// <summary>
        /// Routes a click by battle type. TaiChang and CutFlag open their own windows, FamilyPk
        /// lets the PK system open its UI, and every other type calls the Lua function OnClickItem.
        /// </summary>
        public static void OnClickFamilyBattleBtn(enmFamilyBattle enmType)
        {
            switch (enmType)
            {
                case enmFamilyBattle.TaiChang:
                    {
                        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                        if (uiSys != null)
                        {
                            uiSys.ReqLoadUI(UIID.UIID_TaiChangListUI);
                        }
                        break;
                    }
                case enmFamilyBattle.CutFlag:
                    {
                        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                        if (uiSys != null)
                        {
                            uiSys.ReqLoadUI(UIID.UIID_QueryTaiChangUI);
                        }
                        break;
                    }
                case enmFamilyBattle.FamilyPk:
                    {
                        IFamilyPKSys ifamilypk = GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
                        if (ifamilypk != null)
                        {
                            ifamilypk.OpenFamilyPKUI();
                        }
                    }
                        break;
                default:
                    BindLua();
                    LuaScriptMgr.Instance.InvokeFuncEx<LuaInterface.LuaTable, string, int>("Library.CallTableFunc", false, m_tbLuaTable, "OnClickItem", (int)enmType);
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Loads the script logic/Panel/FamilyBattleItem once and then reads the global table of
        /// the same name. A missing table is logged and returns false, and the next call tries
        /// again.
        /// </summary>
        public static bool BindLua( )
        {
            if (m_bLuaLoaded)
            {
                return true;
            }
            string scriptName = "FamilyBattleItem";
            LuaScriptMgr.Instance.DoFile("logic/Panel/" + scriptName);
            m_tbLuaTable = LuaScriptMgr.Instance.GetLuaTable(scriptName);
            if (m_tbLuaTable == null)
            {
                Debug.Error("Lua脚本加载失败：" + scriptName);
                return false;
            }
            m_bLuaLoaded = true;
            return true;
        }

        /// <summary>
        /// The family system sends this to every row. Only the row whose battle type equals the id
        /// changes its button red point.
        /// </summary>
        void _OnFamilyBattleRedPointStatChange(bool ifShow, int id)
        {
            if ((int)m_eFamilyBattleType == id && BattleButton != null)
            {
                UI_Utl.ShowRedPoint(BattleButton.gameObject, ifShow, 10.0f, 13.0f);
            }
        }
    }
}
