/*
 * Displays one betting matchup between two sides: title, names, support percentages, portraits,
 * start time, link buttons and an assist button for each side. A caller sets the bet type, bet ID
 * and time through InitType. Start subscribes to forecast events and calls UpdateUI, which reads
 * WarGambleMgr's entry for that ID and changes nothing if there is none. UpdateUI stores each
 * side's camp ID and assist button state in two arrays, and the click handlers read these later.
 * Forecast events redraw the whole panel, while clicks send city war requests, open a confirm box
 * or load the betting panel.
 */
using UnityEngine;
using CyteTia;
using UnityEngine.UI;
using CyteTia.Framework;
using net;
using System;

namespace CyteTia
{
    public class WarGambleUI : MonoBehaviour
    {
        /// <summary>
        /// NoTouKao hides the button, and ShowTouKaoInfo shows the name of the family already
        /// assisting. AccpetTouKao and CanTouKao show active buttons, and CannotTouKao shows a
        /// greyed one. OnClickTouKaoBtn acts only on AccpetTouKao and CanTouKao.
        /// </summary>
        private enum ENMTouKaoBtnType
        {
            NoTouKao,
            ShowTouKaoInfo,
            AccpetTouKao,
            CanTouKao,
            CannotTouKao,
        }

        /// <summary>
        /// Each per-side array is indexed 0 and 1. In city war modes side 0 gets the attack sprite
        /// and side 1 the defense sprite.
        /// </summary>
        private const int MAX_GAMBLE_SIDE_NUM = 2;

        /// <summary>
        /// Fixed page opened by OnClickStrategyBtn. QUIZ_URL below gets zone and role query
        /// parameters added by OnClickQuizBtn.
        /// </summary>
        private const string STRATEGY_URL = "https://game-portal.example/ingame/all/entrance/page38.shtml";

        private const string QUIZ_URL = "https://game-portal.example/ingame/all/guess/guess-index.shtml";

        [SerializeField]
        private Text TitleText;

        [SerializeField]
        private Text[] NameText = new Text[MAX_GAMBLE_SIDE_NUM];

        [SerializeField]
        private Text[] VoteRateText = new Text[MAX_GAMBLE_SIDE_NUM];

        [SerializeField]
        private Image[] Image = new Image[MAX_GAMBLE_SIDE_NUM];

        /// <summary>
        /// The serialized length can differ from this initializer, so _UpdateTouKaoBtn checks index
        /// against Length before each access.
        /// </summary>
        [SerializeField]
        private Button[] TouKaoBtn = new Button[2];

        [SerializeField]
        private Text[] TouKaoTextOnBtn = new Text[2];

        [SerializeField]
        private Image[] TouKaoImgOnBtn = new Image[2];

        [SerializeField]
        private Text TimeText;

        [SerializeField]
        private Button StrategyBtn;

        [SerializeField]
        private Button QuizBtn;

        /// <summary>
        /// Side portraits in city war and default modes. They are also reused as half-scale icons
        /// on a ShowTouKaoInfo button.
        /// </summary>
        public Sprite AttackSpt;

        public Sprite DefenseSpt;

        /// <summary>
        /// Country portraits chosen by _GetImageByCountryID in country and emperor modes.
        /// </summary>
        public Sprite QingSpt;

        public Sprite YangSpt;

        public Sprite JingSpt;

        public Sprite YiSpt;

        public Sprite YuSpt;

        /// <summary>
        /// Icon for the AccpetTouKao button. TouKaoSpt below is shared by the CanTouKao and
        /// CannotTouKao buttons.
        /// </summary>
        public Sprite AcceptTouKaoSpt;

        public Sprite TouKaoSpt;

        /// <summary>
        /// Passed to UI_Utl.SetButtonGrey for every shown assist button. Only the CannotTouKao
        /// state turns the grey on.
        /// </summary>
        public Material WarGambleGreyMaterial;

        /// <summary>
        /// Key into WarGambleMgr.Instance.dicWarGambleInfo and into the city war manager's forecast
        /// lookup.
        /// </summary>
        private ulong m_ullWarGambleID;

        /// <summary>
        /// Converted by TimeUtility.GetDateTime for the time label in UpdateUI.
        /// </summary>
        private int m_iEndTime;

        private eWarGambleType m_eWarGambleType;

        /// <summary>
        /// Set in Start. UpdateUI and the click handlers treat null as having no forecast data,
        /// which leaves assist buttons hidden and clicks inert.
        /// </summary>
        private ICityWarMgr m_kCityWarMgr = null;

        public static WarGambleUI GetWarGambleUI()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                GameObject uiGO = uiSys.GetUI(UIID.UIID_WarGambleUI);
                if (uiGO != null)
                {
                    return uiGO.GetComponent<WarGambleUI>();
                }
            }

            return null;
        }

        void Start()
        {
            // The subscription comes before the first UpdateUI, so a forecast that starts later
            // also redraws the panel.
            m_kCityWarMgr = GameKernel.Get<ICityWarMgr>(EServiceType.CityWarMgr);
            if(m_kCityWarMgr != null)
            {
                m_kCityWarMgr.onCityWarForecastStart += _OnCityWarForecast;
            }

            UpdateUI();
        }

        /// <summary>
        /// Removes the handler from the same manager instance fetched in Start. The remaining lines
        /// only drop references to serialized objects and sprites.
        /// </summary>
        void OnDestroy()
        {
            if(m_kCityWarMgr != null)
            {
                m_kCityWarMgr.onCityWarForecastStart -= _OnCityWarForecast;
            }

            TitleText = null;
            TimeText = null;
            StrategyBtn = null;
            QuizBtn = null;

            AttackSpt = null;
            DefenseSpt = null;
            QingSpt = null;
            YangSpt = null;
            JingSpt = null;
            YiSpt = null;
            YuSpt = null;
            AcceptTouKaoSpt = null;
            TouKaoSpt = null;
            WarGambleGreyMaterial = null;

            if (NameText != null)
            {
                for (int i = 0; i < NameText.Length; i++)
                {
                    NameText[i] = null;
                }
                NameText = null;
            }

            if(VoteRateText != null)
            {
                for(int i = 0; i < VoteRateText.Length; i++)
                {
                    VoteRateText[i] = null;
                }
                VoteRateText = null;
            }

            if(Image != null)
            {
                for(int i = 0; i < Image.Length; i++)
                {
                    Image[i] = null;
                }
                Image = null;
            }

            if(TouKaoBtn != null)
            {
                for(int i = 0; i < TouKaoBtn.Length; i++)
                {
                    TouKaoBtn[i] = null;
                }
                TouKaoBtn = null;
            }

            if(TouKaoTextOnBtn != null)
            {
                for(int i = 0; i < TouKaoTextOnBtn.Length; i++)
                {
                    TouKaoTextOnBtn[i] = null;
                }
                TouKaoTextOnBtn = null;
            }

            if(TouKaoImgOnBtn != null)
            {
                for(int i = 0; i < TouKaoImgOnBtn.Length; i++)
                {
                    TouKaoImgOnBtn[i] = null;
                }
                TouKaoImgOnBtn = null;
            }
        }

        /// <summary>
        /// Only stores the values. Nothing is redrawn until UpdateUI runs, from Start or from a
        /// forecast event.
        /// </summary>
        public void InitType(eWarGambleType type, ulong ullWarGambleID, int iEndTime)
        {
            m_eWarGambleType = type;
            m_ullWarGambleID = ullWarGambleID;
            m_iEndTime = iEndTime;
        }

        /// <summary>
        /// The war type is ignored and the whole panel is rebuilt.
        /// </summary>
        private void _OnCityWarForecast(ENMCityWarType type)
        {
            UpdateUI();
        }

        /// <summary>
        /// Camp IDs of sides 0 and 1 from the last successful UpdateUI. OnClickTouKaoBtn compares
        /// the player's family GID with these.
        /// </summary>
        private ulong[] m_aullCampID = new ulong[MAX_GAMBLE_SIDE_NUM];

        /// <summary>
        /// Button state for each side as last drawn. OnClickTouKaoBtn switches on it, so a click
        /// acts on what the player saw.
        /// </summary>
        private ENMTouKaoBtnType[] m_aeTouKaoBtnType = new ENMTouKaoBtnType[MAX_GAMBLE_SIDE_NUM];

        /// <summary>
        /// Rebuilds all widgets from the cached betting info. If the bet ID has no entry, no widget
        /// changes and the previous values stay on screen.
        /// </summary>
        public void UpdateUI()
        {
            CSResBettingInfo info;
            if(WarGambleMgr.Instance.dicWarGambleInfo.TryGetValue(m_ullWarGambleID, out info) == true)
            {
                // 记录两方战队的id
                m_aullCampID[0] = info.astBettingCampInfo[0].ullCampID;
                // astBettingCampInfo must hold at least two entries here.
                m_aullCampID[1] = info.astBettingCampInfo[1].ullCampID;

                // 标题
                if(TitleText != null)
                {
                    // Bet types without a case leave the title text unchanged.
                    switch (m_eWarGambleType)
                    {
                        case eWarGambleType.WangChengWar:
                            {
                                TitleText.text = "王城戰";
                                break;
                            }
                        case eWarGambleType.LingDiWar:
                            {
                                TitleText.text = "領地戰";
                                break;
                            }
                        case eWarGambleType.CountryWar:
                            {
                                TitleText.text = "國  戰";
                                break;
                            }
                        case eWarGambleType.EmperorWar:
                            {
                                TitleText.text = "皇城戰";
                                break;
                            }
                        case eWarGambleType.Battle3v3:
                            {
                                TitleText.text = "戰隊爭霸賽";
                                break;
                            }
                    }
                }

                // 双方战队信息
                for (int side = 0; side < MAX_GAMBLE_SIDE_NUM; side++)
                {
                    // Name
                    if (NameText[side] != null)
                    {
                        // Country and emperor modes treat the camp ID as an ENMCountryID value.
                        // All other modes decode the camp name from its UTF-8 bytes.
                        switch (m_eWarGambleType)
                        {
                            case eWarGambleType.CountryWar:
                            case eWarGambleType.EmperorWar:
                                {
                                    NameText[side].text = ActorUtility.GetCountryNameWithNoBracket((ENMCountryID)info.astBettingCampInfo[side].ullCampID);
                                    break;
                                }
                            case eWarGambleType.WangChengWar:
                            case eWarGambleType.LingDiWar:
                            default:
                                {
                                    NameText[side].text = StringUtility.UTF8BytesToString(ref info.astBettingCampInfo[side].szCampName);
                                    break;
                                }
                        }

                        // 赞同率
                        if (VoteRateText[side] != null)
                        {
                            // Vote rate, portrait and assist button are all nested in the name
                            // check, so a side with no NameText keeps its old values for all of
                            // them. iSuportNum is printed as is with a percent sign, so 45 becomes
                            // "45%".
                            VoteRateText[side].text = info.astBettingCampInfo[side].iSuportNum.ToString() + "%";
                        }

                        // 头像
                        if (Image != null && side < Image.Length && Image[side] != null)
                        {
                            switch (m_eWarGambleType)
                            {
                                case eWarGambleType.CountryWar:
                                case eWarGambleType.EmperorWar:
                                    {
                                        // The country is looked up from the camp ID stored a few
                                        // lines above.
                                        Image[side].sprite = _GetImageByCountryID(m_aullCampID[side]);
                                        break;
                                    }
                                case eWarGambleType.WangChengWar:
                                case eWarGambleType.LingDiWar:
                                default:
                                    {
                                        // Every mode outside country and emperor takes this
                                        // branch, Battle3v3 included: side 0 gets the attack
                                        // sprite and side 1 the defense sprite.
                                        if (side == 0)
                                        {
                                            Image[side].sprite = AttackSpt;
                                        }
                                        else
                                        {
                                            Image[side].sprite = DefenseSpt;
                                        }
                                        break;
                                    }
                            }

                            // Resizes the portrait to the size of the sprite just assigned.
                            Image[side].SetNativeSize();
                        }

                        // 投靠按钮
                        m_aeTouKaoBtnType[side] = ENMTouKaoBtnType.NoTouKao;
                        switch (m_eWarGambleType)
                        {
                            case eWarGambleType.WangChengWar:
                            case eWarGambleType.LingDiWar:
                                {
                                    if (m_kCityWarMgr != null)
                                    {
                                        CityWarForecastInfo forecastInfo = m_kCityWarMgr.GetCityWarForecastInfoByWarGambleID(m_ullWarGambleID);
                                        if (forecastInfo != null)
                                        {
                                            // Only 2v2 city wars get an assist button. The
                                            // opposite side's info is passed too, so the player's
                                            // own family can be found on either side.
                                            if (forecastInfo.bIs2v2 == true)
                                            {
                                                ForecastFamilyInfo sideInfo = forecastInfo.astForecastFamilyInfo[side];
                                                // 1 - side picks the opposite entry: side 0 pairs
                                                // with entry 1, and side 1 with entry 0.
                                                ForecastFamilyInfo otherSideInfo = forecastInfo.astForecastFamilyInfo[1 - side];
                                                m_aeTouKaoBtnType[side] = _GetCityWarTouKaoBtnType(sideInfo, otherSideInfo);
                                            }
                                            else
                                            {
                                                m_aeTouKaoBtnType[side] = ENMTouKaoBtnType.NoTouKao;
                                            }
                                        }
                                    }
                                    break;
                                }
                            case eWarGambleType.CountryWar:
                            case eWarGambleType.EmperorWar:
                                {
                                    m_aeTouKaoBtnType[side] = ENMTouKaoBtnType.NoTouKao;
                                    break;
                                }
                            default:
                                {
                                    m_aeTouKaoBtnType[side] = ENMTouKaoBtnType.NoTouKao;
                                    break;
                                }
                        }
                        // Applied per side right away, so the widgets match m_aeTouKaoBtnType once
                        // the loop ends.
                        _UpdateTouKaoBtn(m_aeTouKaoBtnType[side], side);
                    }
                }

                // 战斗时间
                if (TimeText != null)
                {
                    System.DateTime endTime = TimeUtility.GetDateTime(m_iEndTime);
                    // The custom format prints month and day without padding and the hour in
                    // 24-hour form. For example, 3 July at 20:05 yields 7, 3 and 20:05 around the
                    // literal characters.
                    TimeText.text = endTime.ToString("M月d日HH:mm開戰");
                }

                // 按钮
                if(StrategyBtn != null && QuizBtn != null)
                {
                    // Both link buttons are shown only in country war mode, and only when both are
                    // assigned.
                    if(m_eWarGambleType == eWarGambleType.CountryWar)
                    {
                        bool bIsGray = false;
                        IGrayCtrlSys graySys = GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
                        if (graySys != null)
                        {
                            // When this function ID is greyed, the quiz button is hidden and the
                            // strategy button moves to x = 0, keeping its y and z.
                            bIsGray = graySys.IsGray(ENMFunctionID.ENM_FUNCTION_ID_WAR_BETTING_BUTTON_HIDE);
                        }
                        StrategyBtn.gameObject.SetActive(true);
                        if (true == bIsGray)
                        {
                            StrategyBtn.transform.localPosition = new Vector3(0, StrategyBtn.transform.localPosition.y, StrategyBtn.transform.localPosition.z);
                            QuizBtn.gameObject.SetActive(false);
                        }
                        else
                        {
                            QuizBtn.gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        StrategyBtn.gameObject.SetActive(false);
                        QuizBtn.gameObject.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// Maps five country values to their sprites. Any other value returns null.
        /// </summary>
        private Sprite _GetImageByCountryID(ulong countryID)
        {
            switch ((ENMCountryID)countryID)
            {
                case ENMCountryID.ENM_CID_1:
                    {
                        return QingSpt;
                    }
                case ENMCountryID.ENM_CID_2:
                    {
                        return YangSpt;
                    }
                case ENMCountryID.ENM_CID_3:
                    {
                        return JingSpt;
                    }
                case ENMCountryID.ENM_CID_4:
                    {
                        return YiSpt;
                    }
                case ENMCountryID.ENM_CID_5:
                    {
                        return YuSpt;
                    }
            }

            return null;
        }

        /// <summary>
        /// A side that already has an assisting family gets ShowTouKaoInfo. Otherwise only a family
        /// master gets more than CannotTouKao: AccpetTouKao on their own family's side,
        /// CannotTouKao when their family is the opposite side, and CanTouKao when their family is
        /// on neither side. Non-masters and a null sideInfo get CannotTouKao. For example, a master
        /// of side 1's family sees CannotTouKao on side 0 and AccpetTouKao on side 1.
        /// </summary>
        private ENMTouKaoBtnType _GetCityWarTouKaoBtnType(ForecastFamilyInfo sideInfo, ForecastFamilyInfo otherSideInfo)
        {
            ENMTouKaoBtnType touKaoBtnType = ENMTouKaoBtnType.CannotTouKao;
            if(sideInfo != null)
            {
                if (sideInfo.bHasTouKao)
                {
                    touKaoBtnType = ENMTouKaoBtnType.ShowTouKaoInfo;
                }
                else
                {
                    IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                    if (familySys != null && familySys.GetHeroOfficialPos() == ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER)
                    {
                        if (sideInfo.ullFamilyGID == familySys.familyGID)
                        {
                            touKaoBtnType = ENMTouKaoBtnType.AccpetTouKao;
                        }
                        else if (otherSideInfo.ullFamilyGID == familySys.familyGID)
                        {
                            touKaoBtnType = ENMTouKaoBtnType.CannotTouKao;
                        }
                        else
                        {
                            touKaoBtnType = ENMTouKaoBtnType.CanTouKao;
                        }
                    }
                    else
                    {
                        touKaoBtnType = ENMTouKaoBtnType.CannotTouKao;
                    }
                }
            }
            
            return touKaoBtnType;
        }

        /// <summary>
        /// Sets the button, label and icon for one side. Each widget is skipped if its array is
        /// null, too short, or has an empty slot.
        /// </summary>
        private void _UpdateTouKaoBtn(ENMTouKaoBtnType type, int index)
        {
            switch (type)
            {
                case ENMTouKaoBtnType.NoTouKao:
                    {
                        if(TouKaoBtn != null && index < TouKaoBtn.Length && TouKaoBtn[index] != null)
                        {
                            TouKaoBtn[index].gameObject.SetActive(false);
                        }
                        break;
                    }
                // Reads the forecast again to show the name of the family assisting this side. In
                // country and emperor modes nothing changes.
                case ENMTouKaoBtnType.ShowTouKaoInfo:
                    {
                        switch(m_eWarGambleType)
                        {
                            case eWarGambleType.WangChengWar:
                            case eWarGambleType.LingDiWar:
                                {
                                    if(m_kCityWarMgr != null)
                                    {
                                        CityWarForecastInfo forecastInfo = m_kCityWarMgr.GetCityWarForecastInfoByWarGambleID(m_ullWarGambleID);
                                        if(forecastInfo != null)
                                        {
                                            ForecastFamilyInfo sideInfo = forecastInfo.astForecastFamilyInfo[index];
                                            
                                            if(TouKaoBtn != null && index < TouKaoBtn.Length && TouKaoBtn[index] != null)
                                            {
                                                TouKaoBtn[index].gameObject.SetActive(true);

                                                UI_Utl.SetButtonGrey(TouKaoBtn[index].gameObject, false, WarGambleGreyMaterial);
                                            }
                                            if (TouKaoTextOnBtn != null && index < TouKaoTextOnBtn.Length && TouKaoTextOnBtn[index] != null)
                                            {
                                                TouKaoTextOnBtn[index].text = sideInfo.szTouKaoFamilyName;
                                            }
                                            if (TouKaoImgOnBtn != null && index < TouKaoImgOnBtn.Length && TouKaoImgOnBtn[index] != null)
                                            {
                                                TouKaoImgOnBtn[index].sprite = (index == 0)? AttackSpt: DefenseSpt;
                                                TouKaoImgOnBtn[index].SetNativeSize();
                                                // The icon is the side's attack or defense sprite at
                                                // half its native size on x and y. The z scale
                                                // becomes 0 because the two-argument Vector3 sets z
                                                // to 0.
                                                TouKaoImgOnBtn[index].transform.localScale = new Vector3(0.5f, 0.5f);
                                            }
                                        }
                                    }
                                    break;
                                }
                            case eWarGambleType.CountryWar:
                            case eWarGambleType.EmperorWar:
                                {
                                    break;
                                }
                        }
                        break;
                    }
                // Active button with a fixed accept label and AcceptTouKaoSpt. Clicking it
                // requests the applicant list.
                case ENMTouKaoBtnType.AccpetTouKao:
                    {
                        if (TouKaoBtn != null && index < TouKaoBtn.Length && TouKaoBtn[index] != null)
                        {
                            TouKaoBtn[index].gameObject.SetActive(true);

                            UI_Utl.SetButtonGrey(TouKaoBtn[index].gameObject, false, WarGambleGreyMaterial);
                        }
                        if (TouKaoTextOnBtn != null && index < TouKaoTextOnBtn.Length && TouKaoTextOnBtn[index] != null)
                        {
                            TouKaoTextOnBtn[index].text = "接受助陣";
                        }
                        if (TouKaoImgOnBtn != null && index < TouKaoImgOnBtn.Length && TouKaoImgOnBtn[index] != null)
                        {
                            TouKaoImgOnBtn[index].sprite = AcceptTouKaoSpt;
                            TouKaoImgOnBtn[index].SetNativeSize();
                        }
                        break;
                    }
                // Active button with a fixed assist label. Clicking it opens a confirmation for
                // this side's family.
                case ENMTouKaoBtnType.CanTouKao:
                    {
                        if (TouKaoBtn != null && index < TouKaoBtn.Length && TouKaoBtn[index] != null)
                        {
                            TouKaoBtn[index].gameObject.SetActive(true);

                            UI_Utl.SetButtonGrey(TouKaoBtn[index].gameObject, false, WarGambleGreyMaterial);
                        }
                        if (TouKaoTextOnBtn != null && index < TouKaoTextOnBtn.Length && TouKaoTextOnBtn[index] != null)
                        {
                            TouKaoTextOnBtn[index].text = "助陣";
                        }
                        if (TouKaoImgOnBtn != null && index < TouKaoImgOnBtn.Length && TouKaoImgOnBtn[index] != null)
                        {
                            TouKaoImgOnBtn[index].sprite = TouKaoSpt;
                            TouKaoImgOnBtn[index].SetNativeSize();
                        }
                        break;
                    }
                // The button stays visible but greyed, with a fixed label. OnClickTouKaoBtn
                // ignores this state.
                case ENMTouKaoBtnType.CannotTouKao:
                    {
                        if (TouKaoBtn != null && index < TouKaoBtn.Length && TouKaoBtn[index] != null)
                        {
                            TouKaoBtn[index].gameObject.SetActive(true);

                            UI_Utl.SetButtonGrey(TouKaoBtn[index].gameObject, true, WarGambleGreyMaterial);
                        }
                        if (TouKaoTextOnBtn != null && index < TouKaoTextOnBtn.Length && TouKaoTextOnBtn[index] != null)
                        {
                            TouKaoTextOnBtn[index].text = "暫無助陣";
                        }
                        if (TouKaoImgOnBtn != null && index < TouKaoImgOnBtn.Length && TouKaoImgOnBtn[index] != null)
                        {
                            TouKaoImgOnBtn[index].sprite = TouKaoSpt;
                            TouKaoImgOnBtn[index].SetNativeSize();
                        }
                        break;
                    }
            }
        }

        public void OnClickTouKaoBtn(int index)
        {
            // index is used directly in m_aeTouKaoBtnType, so it must be 0 or 1.
            switch(m_aeTouKaoBtnType[index])
            {
                case ENMTouKaoBtnType.AccpetTouKao:
                    {
                        IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                        // Requests the applicant list only when the player's family GID equals
                        // this side's camp ID and the city war manager exists.
                        if(familySys != null && familySys.familyGID == m_aullCampID[index])
                        {
                            if(m_kCityWarMgr != null)
                            {
                                CityWarMsgSender.RequestCityWarTouKaoList();
                            }
                        }
                        break;
                    }
                case ENMTouKaoBtnType.CanTouKao:
                    {
                        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                        if(uiSys != null && m_kCityWarMgr != null)
                        {
                            CityWarForecastInfo forecastInfo = m_kCityWarMgr.GetCityWarForecastInfoByWarGambleID(m_ullWarGambleID);
                            if(forecastInfo != null)
                            {
                                // The confirmation text includes this side's family name. The
                                // family GID goes to NotifyMessage as the callback argument, so
                                // _OnEnsureTouKao receives it after confirmation.
                                string szConfirmInfo = GameTextManager.Instance.GetGameText(ENMGameTextID.TEXTID_ENSURE_TOUKAO_FAMILY, forecastInfo.astForecastFamilyInfo[index].szFamilyName);
                                uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, szConfirmInfo, false, _OnEnsureTouKao, forecastInfo.astForecastFamilyInfo[index].ullFamilyGID);
                            }
                        }
                        break;
                    }
            }
        }

        void _OnEnsureTouKao(object para)
        {
            // para is the family GID boxed by NotifyMessage in OnClickTouKaoBtn, so the unboxing
            // cast expects a ulong.
            CityWarMsgSender.RequestCityWarTouKao((ulong)para);
        }

        public void OnClickDianZanBtn(int index)
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                // The panel loads asynchronously, so the side index travels as the load callback's
                // parameter.
                uiSys.ReqLoadUI(UIID.UIID_GamblePanelUI, _OnGamblePanelUILoaded, index);
            }
        }

        void _OnGamblePanelUILoaded(object para, GameObject go)
        {
            if(go != null)
            {
                GamblePanelUI panelUI = go.GetComponent<GamblePanelUI>();
                if(panelUI != null)
                {
                    // Unboxes the side passed to ReqLoadUI. The betting panel also receives the
                    // bet ID and type in effect when loading finishes.
                    int side = (int)para;
                    panelUI.InitUI(side, m_ullWarGambleID, m_eWarGambleType);
                }
            }
        }

        public void OnCloseUI()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_WarGambleUI);
            }
        }

        public void OnClickHelpBtn()
        {
            IHelpSys helpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
            if(helpSys != null)
            {
                // Each mode opens its own help page. Bet types without a case open nothing.
                switch (m_eWarGambleType)
                {
                    case eWarGambleType.WangChengWar:
                    case eWarGambleType.LingDiWar:
                        {
                            helpSys.ActiveHelpPage(801);
                            break;
                        }
                    case eWarGambleType.EmperorWar:
                        {
                            helpSys.ActiveHelpPage(802);
                            break;
                        }
                    case eWarGambleType.CountryWar:
                        {
                            helpSys.ActiveHelpPage(201);
                            break;
                        }
                    case eWarGambleType.Battle3v3:
                        {
                            helpSys.ActiveHelpPage(806);
                            break;
                        }

                }
            }
        }

        public void OnClickStrategyBtn()
        {
            SysUtl.OpenUrl(STRATEGY_URL, false, ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR);
        }

        public void OnClickQuizBtn()
        {
            // Appends the zone ID and hero role ID as query parameters. For example, zone 3 and
            // role 1001 give "?partition=3&roleid=1001".
            SysUtl.OpenUrl(QUIZ_URL + "?partition=" + EnterGameData.m_ZoneId.ToString() + "&roleid=" + EnterGameData.m_uiHeroRoleID.ToString(), false, ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR);
        }
    }
}
