/*
 * Drives a country-war panel. Start pulls the relation, official and war-state objects from the
 * country service, paints the panel once, and subscribes to the service's country-info callback so
 * later notifications repaint it. RefreshUI() is the one repaint path: it first fills the
 * description line from the war-state message, then fills one sub-panel for each country other
 * than the hero's own. Each sub-panel's war button, ally label, reason text and tripod button are
 * switched from that country's state code, the server clock and the hero's war permission. The war
 * button path sends a launch request unless the target is the hero's own country, and OnDestroy
 * unsubscribes and drops every reference.
 */
using System.Collections.Generic;
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class CountryUI : MonoBehaviour
    {
        #region Field
        /// <summary>
        /// Cached from the country service in Start. RefreshUI returns before touching any
        /// sub-panel while this or m_countryOfficial is null.
        /// </summary>
        CountryRelation m_countryRelation;
        CountryOfficial m_countryOfficial;
        /// <summary>
        /// Latest war-state message. The overload RefreshUI(CSResWarCountryState) replaces it only
        /// with a non-null message, so a null message keeps the previous state on screen.
        /// </summary>
        net.CSResWarCountryState m_countryWarState;
        #endregion

        //信物價格
        private int iTripodApplyCountrySilver = 0;
        /// <summary>
        /// Copied from the war-state message on each RefreshUI that has a state, so it reads 0
        /// until the first state arrives.
        /// </summary>
        public int TripodApplyCountrySilver
        {
            get
            {
                return this.iTripodApplyCountrySilver;
            }
        }

        /// <summary>
        /// Slots are filled in ascending country-ID order, skipping the hero's country. RefreshUI
        /// stops as soon as there are more countries than slots.
        /// </summary>
        public CountrySubUI[] SubUIs;
        public Text DescText;
        /// <summary>
        /// Indexed by country ID minus one, so country 3 uses element 2. The hero's country is
        /// never drawn, but the array is still indexed by the full ID range.
        /// </summary>
        public Sprite[] countryLogoArr;

        /// <summary>
        /// The three lookups come before RefreshUI so the first paint already has state to show.
        /// Subscribing afterwards means callback-driven repaints only start once the panel is
        /// populated.
        /// </summary>
        void Start()
        {
            // Each lookup casts the service result without a null check, so the country service
            // must be registered before this panel starts.
            m_countryRelation = ((ICountrySys)GameKernel.Get(EServiceType.CountrySys)).GetCountryRelation();
            m_countryOfficial = ((ICountrySys)GameKernel.Get(EServiceType.CountrySys)).GetCountryOfficial();
            m_countryWarState = ((ICountrySys)GameKernel.Get(EServiceType.CountrySys)).GetCountryWar().GetWarCountryState();

            RefreshUI();

            ICountrySys countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            // Removing the handler before adding it keeps exactly one subscription if Start runs
            // again on a panel that already subscribed. Removing an unregistered delegate does
            // nothing.
            countrySys.GetCountryInfoCallBack -= new Action(OnAllianceChange);
            countrySys.GetCountryInfoCallBack += OnAllianceChange;
        }

        void OnDestroy()
        {
            // The null check lets teardown continue when the service lookup returns nothing.
            // Without the unsubscribe, the service would keep calling OnAllianceChange on a
            // destroyed panel.
            ICountrySys countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            if (countrySys != null)
            {
                countrySys.GetCountryInfoCallBack -= new Action(OnAllianceChange);
            }

            // Clearing the cached objects and inspector references makes any late call after
            // destruction stop at the null guards in RefreshUI.
            m_countryRelation = null;
            m_countryOfficial = null;
            m_countryWarState = null;
            SubUIs = null;
            DescText = null;
            countryLogoArr = null;
        }

        /// <summary>
        /// Reads the hero's country from a byte attribute and compares it with the requested
        /// target. A different country sends ReqLauchWar with a first argument of 1 and the target
        /// narrowed to a byte. The same country shows an OK message box instead. If there is no
        /// actor manager or no hero, nothing happens.
        /// </summary>
        public void OnReqLauchWar(int iCountryID)
        {
            IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (null != actorManager && null != actorManager.GetHero())
            {
                int iSelfCountryID = actorManager.GetHero().Attribute.GetByteAttribute((int)net.ENMAttribute.ENM_Attribute_CountryID);
                if (iSelfCountryID != iCountryID)
                {
                    ICountrySys countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
                    if (countrySys != null)
                    {
                        countrySys.GetCountryWar().ReqLauchWar(1, (byte)iCountryID);
                    }
                }
                else
                {

                    // The message text is a fixed literal rather than a text-table entry, and the
                    // remaining arguments are passed as they stand.
                    IUISys sys = (IUISys)GameKernel.Get(EServiceType.UISys);
                    if (sys != null)
                    {
                        sys.NotifyMessage(ENMMessageBoxType.OK, "不能對自己國家發起國戰!!", true, null, null, null, null, false, true, 30, null, null);
                    }
                }
            }

        }

        /// <summary>
        /// Closes this panel by asking the UI service to destroy its UI id. OnDestroy then runs and
        /// removes the callback subscription.
        /// </summary>
        public void OnBtnCloseDlg()
        {
            IUISys sys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (sys != null)
            {
                sys.DestroyUI(UIID.UIID_CountryUI, false);
            }
        }

        /// <summary>
        /// Entry point for a fresh server message. Storing it before the repaint means later
        /// callback repaints through OnAllianceChange reuse this same state.
        /// </summary>
        public void RefreshUI(net.CSResWarCountryState kCSResWarCountryState)
        {
            if (kCSResWarCountryState != null)
            {
                m_countryWarState = kCSResWarCountryState;
                RefreshUI();
            }
        }

        /// <summary>
        /// 根據協議資料刷新UI
        /// </summary>
        public void RefreshUI()
        {
            // First phase: the description text is only touched when a war state exists. Otherwise
            // DescText keeps whatever it showed before.
            if (m_countryWarState != null)
            {
                // Refreshed on every repaint, so TripodApplyCountrySilver always matches the last
                // state that was painted.
                iTripodApplyCountrySilver = m_countryWarState.iTripodApplyCountrySilver;

                IGameTextManager gameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                string strInfo = string.Empty;
                if (gameTextManager != null)
                {
                    // Each of the four text IDs picks a different template and fills numbered
                    // placeholder slots in the order that template expects. For 210074, slot 1 is
                    // the month, 2 the day, 3 the "HH:mm" time and 4 the defending country's name.
                    // The slots must be set before GetGameText reads them. An ID matching none of
                    // the four leaves DescText unchanged.
                    if (m_countryWarState.iTextID == 210074)
                    {
                        // The start time is a UTC timestamp converted to local time, so the month,
                        // day and clock shown follow the device's time zone.
                        DateTime time = TimeUtility.UtcTimeStampToLocalDateTime(m_countryWarState.iStartTime);
                        gameTextManager.SetCustomStringData(1, time.Month.ToString());
                        gameTextManager.SetCustomStringData(2, time.Day.ToString());
                        // Zero-pads by hand. Hour 9 becomes "09" and minute 5 becomes "05", giving
                        // "09:05". The 210075 and 210077 branches get the same result with
                        // ToString("00").
                        string strHour = time.Hour >= 10 ? time.Hour.ToString() : "0" + time.Hour.ToString();
                        string strMinute = time.Minute >= 10 ? time.Minute.ToString() : "0" + time.Minute.ToString();
                        gameTextManager.SetCustomStringData(3, string.Format("{0}:{1}", strHour, strMinute));
                        gameTextManager.SetCustomStringData(4, CountrySys.GetCountryNameByID((net.ENMCountryID)m_countryWarState.iDefenceCountry));
                        //10月1日15：00之后，你可以向捕鄧國發起對捕鄧國的國戰
                        if (gameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_ATTACK_LAUNCHTIME, out strInfo))
                        {
                            // DescText is only overwritten when the template lookup succeeds. A
                            // failed lookup keeps the previous text.
                            DescText.text = strInfo;
                        }
                    }
                    else if (m_countryWarState.iTextID == 210076)
                    {
                        DateTime time = TimeUtility.UtcTimeStampToLocalDateTime(m_countryWarState.iStartTime);
                        // Unlike 210074, this template takes the attacking country's name first,
                        // then month, day and time in slots 2 to 4.
                        gameTextManager.SetCustomStringData(1, CountrySys.GetCountryNameByID((net.ENMCountryID)m_countryWarState.iAttackCountry));
                        gameTextManager.SetCustomStringData(2, time.Month.ToString());
                        gameTextManager.SetCustomStringData(3, time.Day.ToString());
                        string strHour = time.Hour >= 10 ? time.Hour.ToString() : "0" + time.Hour.ToString();
                        string strMinute = time.Minute >= 10 ? time.Minute.ToString() : "0" + time.Minute.ToString();
                        gameTextManager.SetCustomStringData(4, string.Format("{0}:{1}", strHour, strMinute));
                        //10月1日15：00之後，浮桑國對你發起國戰，你可以向浮桑國發起對浮桑國的戰爭狀態。
                        if (gameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_DEFENCE_LAUNCHTIME, out strInfo))
                        {
                            DescText.text = strInfo;
                        }
                    }
                    else if (m_countryWarState.iTextID == 210075)
                    {
                        DateTime time = TimeUtility.UtcTimeStampToLocalDateTime(m_countryWarState.iStartTime);
                        // This template uses five slots: attacker, month, day, time and defender.
                        // The 210077 branch fills the same five slots in the same order, but reads
                        // a different template.
                        gameTextManager.SetCustomStringData(1, CountrySys.GetCountryNameByID((net.ENMCountryID)m_countryWarState.iAttackCountry));
                        gameTextManager.SetCustomStringData(2, time.Month.ToString());
                        gameTextManager.SetCustomStringData(3, time.Day.ToString());
                        gameTextManager.SetCustomStringData(4, string.Format("{0}:{1}", time.Hour.ToString("00"), time.Minute.ToString("00")));
                        gameTextManager.SetCustomStringData(5, CountrySys.GetCountryNameByID((net.ENMCountryID)m_countryWarState.iDefenceCountry));
                        //浮桑國對我方國戰防守方發起進攻連接10月1日15：00，之后，你可以向捕鄧國發起對捕鄧國的國戰狀態。
                        if (gameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_ALLY_ATTACK_LAUNCHTIME, out strInfo))
                        {
                            DescText.text = strInfo;
                        }
                    }
                    else if (m_countryWarState.iTextID == 210077)
                    {
                        DateTime time = TimeUtility.UtcTimeStampToLocalDateTime(m_countryWarState.iStartTime);
                        gameTextManager.SetCustomStringData(1, CountrySys.GetCountryNameByID((net.ENMCountryID)m_countryWarState.iAttackCountry));
                        gameTextManager.SetCustomStringData(2, time.Month.ToString());
                        gameTextManager.SetCustomStringData(3, time.Day.ToString());
                        gameTextManager.SetCustomStringData(4, string.Format("{0}:{1}", time.Hour.ToString("00"), time.Minute.ToString("00")));
                        gameTextManager.SetCustomStringData(5, CountrySys.GetCountryNameByID((net.ENMCountryID)m_countryWarState.iDefenceCountry));
                        //浮桑國對我方國戰進攻方發起防守連接10月1日15：00之后，你可以向浮桑國發起對浮桑國的國戰狀態。
                        if (gameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_ALLY_DEFENCE_LAUNCHTIME, out strInfo))
                        {
                            DescText.text = strInfo;
                        }
                    }
                }
            }

            // Second phase. It needs the hero and both cached country objects, and returns early,
            // leaving every sub-panel as it was, when any of them is missing.
            SceneActor heroActor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
            if (null == heroActor || null == m_countryRelation || null == m_countryOfficial)
            {
                return;
            }
            // The hero is assumed to be a PlayerActor. Its country ID is read from the same byte
            // attribute that OnReqLauchWar uses.
            PlayerActor playerActor = heroActor as PlayerActor;
            net.ENMCountryID countryID = (net.ENMCountryID)playerActor.Attribute.GetByteAttribute((int)net.ENMAttribute.ENM_Attribute_CountryID);
            int iSubID = 0;

            // Builds a lookup from country ID to that country's entry, reading only the first
            // bCountryNum entries of astWarCountryState. The hero's own country is left out, so it
            // never drives a sub-panel. The dictionary stays null when there is no war state.
            Dictionary<byte, net.WarCountryState> dicCountryState = null;
            if (m_countryWarState != null)
            {
                //國家ID索引
                dicCountryState = new Dictionary<byte, net.WarCountryState>();
                dicCountryState.Clear();
                for (int i = 0; i < m_countryWarState.bCountryNum; i++)
                {
                    if ((int)m_countryWarState.astWarCountryState[i].bCountryID == (int)countryID)
                    {
                        continue;
                    }
                    // Dictionary.Add throws ArgumentException if two entries share a country ID.
                    // That exception aborts the repaint part-way through.
                    dicCountryState.Add(m_countryWarState.astWarCountryState[i].bCountryID, m_countryWarState.astWarCountryState[i]);
                }
            }
            #region 遍歷UI
            // iSubID advances only for countries that are actually drawn. For example, with IDs 1
            // to 3 in range and the hero in country 2, country 1 fills SubUIs[0] and country 3
            // fills SubUIs[1].
            iSubID = 0;
            for (int i = (int)net.ENMCountryID.ENM_CountryID_Begin; i < (int)net.ENMCountryID.ENM_CountryID_End; i++)
            {
                if (i == (int)countryID)
                {
                    continue;
                }
                if (i >= (int)net.ENMCountryID.ENM_CountryID_End)
                {
                    continue;
                }
                // Returning here ends the whole repaint, so any country past the last slot gets no
                // panel at all.
                if (SubUIs.Length <= iSubID)
                {
                    return;
                }
                net.ENMCountryID subCountryID = (net.ENMCountryID)i;
                CountrySubUI subUI = SubUIs[iSubID];
                // The logo and the short country name are set for every drawn slot, whether or not
                // the war state lists that country.
                subUI.CountryBackGround.sprite = countryLogoArr[(int)subCountryID - 1];

                if (null != subUI.CountryName)
                {
                    subUI.CountryName.text = CountrySys.GetCountryFirstNameByID(subCountryID);
                }
                if (null == subUI)
                {
                    return;
                }
                // Records which country this slot now shows, replacing the value from any earlier
                // repaint.
                subUI.countryID = i;
                //判斷按鈕狀態
                ICountrySys sys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
                // The service is looked up again for each slot. Permission checks use the official
                // object it returns now, not the cached m_countryOfficial.
                if (null == sys)
                {
                    return;
                }

                CountryOfficial official = sys.GetCountryOfficial();
                // Hiding the tripod button first means only state 6 turns it back on. Any other
                // state, or a country missing from the dictionary, leaves it hidden.
                if (null != subUI.TripOdBtn)
                {
                    subUI.TripOdBtn.gameObject.SetActive(false);
                }

                if (null != m_countryWarState)
                {
                    if (null != dicCountryState)
                    {
                        // A country absent from the message keeps whatever war button, ally label
                        // and reason text visibility it had before. The same holds when
                        // NoWarReasonText is null or the state code is outside 0 to 6.
                        if (dicCountryState.ContainsKey((byte)i))
                        {
                            if (null != subUI.NoWarReasonText)
                            {
                                switch (dicCountryState[(byte)i].bCountryState)
                                {
                                    // State 0 checks a single panel-wide time, iCanLaunchWarTime,
                                    // against the server clock. If that time has not yet arrived,
                                    // a cooldown text is shown and the war button is hidden.
                                    case 0:
                                        {//可發起對對方国家国战，0
                                            if (null != m_countryWarState)
                                            {
                                                // Server seconds are truncated to int here, and the
                                                // comparison below mixes that int with the message's
                                                // timestamp.
                                                int iServerTimeStamp = (int)NetworkSys.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
                                                if (m_countryWarState.iCanLaunchWarTime > iServerTimeStamp)
                                                {
                                                    IGameTextManager gameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                                                    string strText = null;
                                                    // Remaining wait is the launch time minus now. For
                                                    // example, launch time 1000 and server time 400
                                                    // gives 600 seconds, which GetLeftTimeStringDay
                                                    // turns into the string placed in slot 1.
                                                    int iCanLaunchWarSec = (int)(m_countryWarState.iCanLaunchWarTime - iServerTimeStamp);
                                                    string strTime = TimeUtility.GetLeftTimeStringDay(iCanLaunchWarSec);
                                                    gameTextManager.SetCustomStringData(1, strTime);
                                                    if (gameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_NOATTACK_CD, out strText))
                                                    {
                                                        if (null != subUI.NoWarReasonText.gameObject)
                                                        {
                                                            subUI.NoWarReasonText.gameObject.SetActive(true);
                                                            subUI.NoWarReasonText.text = strText;
                                                        }
                                                    }
                                                    if (null != subUI.AllyText.gameObject)
                                                    {
                                                        subUI.AllyText.gameObject.SetActive(false);
                                                    }
                                                    if (null != subUI.WarBtn)
                                                    {
                                                        subUI.WarBtn.gameObject.SetActive(false);
                                                    }
                                                }
                                                else
                                                {
                                                    if (null != subUI.NoWarReasonText.gameObject)
                                                    {
                                                        subUI.NoWarReasonText.gameObject.SetActive(false);
                                                    }
                                                    if (null != subUI.AllyText.gameObject)
                                                    {
                                                        subUI.AllyText.gameObject.SetActive(false);
                                                    }
                                                    // Once the cooldown has passed, the war button is
                                                    // shown only if the hero's office grants the war
                                                    // power. Otherwise it is hidden, even though the
                                                    // target itself is open to attack.
                                                    if (null != subUI.WarBtn)
                                                    {
                                                        if (official.Permission(playerActor, net.ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_WAR))
                                                        {
                                                            subUI.WarBtn.gameObject.SetActive(true);
                                                        }
                                                        else
                                                        {
                                                            subUI.WarBtn.gameObject.SetActive(false);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (null != subUI.NoWarReasonText.gameObject)
                                                {
                                                    subUI.NoWarReasonText.gameObject.SetActive(false);
                                                }
                                                if (null != subUI.AllyText.gameObject)
                                                {
                                                    subUI.AllyText.gameObject.SetActive(false);
                                                }
                                                if (null != subUI.WarBtn)
                                                {
                                                    if (official.Permission(playerActor, net.ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_WAR))
                                                    {
                                                        subUI.WarBtn.gameObject.SetActive(true);
                                                    }
                                                    else
                                                    {
                                                        subUI.WarBtn.gameObject.SetActive(false);
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    case 1:
                                        {//對方國家為我方同盟國，按鈕置灰  
                                            // State 1 replaces the reason text with a green "盟國"
                                            // label by wrapping the literal in colour start and
                                            // end tags. The war button stays hidden.
                                            string strStart = TextUtility.GetTextColorStart(ENMCOLOR.Green);
                                            string strEnd = TextUtility.GetTextColorEnd();
                                            if (null != subUI.NoWarReasonText.gameObject)
                                            {
                                                subUI.NoWarReasonText.gameObject.SetActive(false);
                                            }
                                            if (null != subUI.AllyText.gameObject)
                                            {
                                                subUI.AllyText.gameObject.SetActive(true);
                                                subUI.AllyText.text = strStart + "盟國" + strEnd;
                                            }
                                            if (null != subUI.WarBtn)
                                            {
                                                subUI.WarBtn.gameObject.SetActive(false);
                                            }
                                        }
                                        break;
                                    // State 2 formats this country's own iParamTime, converted
                                    // from UTC to local time, into slots 1 to 3: month, day and
                                    // "HH:mm". These fill the template shown in the reason text.
                                    case 2:
                                        {
                                            IGameTextManager gameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                                            string strText = null;
                                            DateTime time = TimeUtility.UtcTimeStampToLocalDateTime(dicCountryState[(byte)i].iParamTime);
                                            gameTextManager.SetCustomStringData(1, time.Month.ToString());
                                            gameTextManager.SetCustomStringData(2, time.Day.ToString());
                                            string strHour = time.Hour >= 10 ? time.Hour.ToString() : "0" + time.Hour.ToString();
                                            string strMinute = time.Minute >= 10 ? time.Minute.ToString() : "0" + time.Minute.ToString();
                                            gameTextManager.SetCustomStringData(3, string.Format("{0}:{1}", strHour, strMinute));
                                            if (gameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_NOATTACK_LAUNCHED, out strText))
                                            {
                                                if (null != subUI.NoWarReasonText.gameObject)
                                                {
                                                    subUI.NoWarReasonText.gameObject.SetActive(true);
                                                    subUI.NoWarReasonText.text = strText;
                                                }
                                            }
                                            if (null != subUI.AllyText.gameObject)
                                            {
                                                subUI.AllyText.gameObject.SetActive(false);
                                            }
                                            if (null != subUI.WarBtn)
                                            {
                                                subUI.WarBtn.gameObject.SetActive(false);
                                            }
                                        }
                                        break;
                                    case 3:
                                        {
                                            IGameTextManager gameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                                            string strText = null;
                                            // State 3 fills the same three time slots from
                                            // iParamTime, then puts the other party's name in slot
                                            // 4.
                                            DateTime time = TimeUtility.UtcTimeStampToLocalDateTime(dicCountryState[(byte)i].iParamTime);
                                            gameTextManager.SetCustomStringData(1, time.Month.ToString());
                                            gameTextManager.SetCustomStringData(2, time.Day.ToString());
                                            string strHour = time.Hour >= 10 ? time.Hour.ToString() : "0" + time.Hour.ToString();
                                            string strMinute = time.Minute >= 10 ? time.Minute.ToString() : "0" + time.Minute.ToString();
                                            gameTextManager.SetCustomStringData(3, string.Format("{0}:{1}", strHour, strMinute));
                                            string strCountryName = string.Empty;
                                            // Shows whichever side of this country's war is not
                                            // this country. If country 3 is attacking country 5,
                                            // the slot for country 3 gets country 5's name. If
                                            // country 3 is defending, it gets the attacker's name.
                                            if (i == (int)dicCountryState[(byte)i].iAttackCountry)
                                            {
                                                // This name comes from ActorUtility without
                                                // brackets, unlike the CountrySys names used in the
                                                // description line.
                                                strCountryName = ActorUtility.GetCountryNameWithNoBracket((net.ENMCountryID)dicCountryState[(byte)i].iDefenceCountry);
                                            }
                                            else
                                            {
                                                strCountryName = ActorUtility.GetCountryNameWithNoBracket((net.ENMCountryID)dicCountryState[(byte)i].iAttackCountry);
                                            }
                                            gameTextManager.SetCustomStringData(4, strCountryName);
                                            if (gameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_NOATTACK_LAUNCHED_BYOTHER, out strText))
                                            {
                                                if (null != subUI.NoWarReasonText.gameObject)
                                                {
                                                    subUI.NoWarReasonText.gameObject.SetActive(true);
                                                    subUI.NoWarReasonText.text = strText;
                                                }
                                            }
                                            if (null != subUI.AllyText.gameObject)
                                            {
                                                subUI.AllyText.gameObject.SetActive(false);
                                            }
                                            if (null != subUI.WarBtn)
                                            {
                                                subUI.WarBtn.gameObject.SetActive(false);
                                            }
                                        }
                                        break;
                                    // State 4 is a cooldown specific to this country. Unlike state
                                    // 0, it uses this entry's iParamTime rather than the
                                    // panel-wide launch time.
                                    case 4:
                                        {
                                            IGameTextManager gameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                                            string strText = null;
                                            // Remaining seconds are this entry's iParamTime minus
                                            // the server clock. For example, 5000 minus 4200 gives
                                            // 800 seconds, formatted into slot 1. No check stops a
                                            // negative result from being passed along.
                                            int iCanLaunchWarSec = (int)dicCountryState[(byte)i].iParamTime - (int)NetworkSys.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
                                            string strTime = TimeUtility.GetLeftTimeStringDay(iCanLaunchWarSec);
                                            gameTextManager.SetCustomStringData(1, strTime);
                                            if (gameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_NOATTACK_CD, out strText))
                                            {
                                                if (null != subUI.NoWarReasonText.gameObject)
                                                {
                                                    subUI.NoWarReasonText.gameObject.SetActive(true);
                                                    subUI.NoWarReasonText.text = strText;
                                                }
                                            }
                                            if (null != subUI.AllyText.gameObject)
                                            {
                                                subUI.AllyText.gameObject.SetActive(false);
                                            }
                                            if (null != subUI.WarBtn)
                                            {
                                                subUI.WarBtn.gameObject.SetActive(false);
                                            }
                                        }
                                        break;
                                    // State 5 shows a fixed literal instead of a text-table
                                    // template. The war button and ally label are both hidden.
                                    case 5:
                                        {//本方已有國戰，不可再次發起國戰
                                            string strText = "本方已有國戰，不可再次發起國戰";
                                            if (null != subUI.NoWarReasonText.gameObject)
                                            {
                                                subUI.NoWarReasonText.gameObject.SetActive(true);
                                                subUI.NoWarReasonText.text = strText;
                                            }
                                            if (null != subUI.AllyText.gameObject)
                                            {
                                                subUI.AllyText.gameObject.SetActive(false);
                                            }
                                            if (null != subUI.WarBtn)
                                            {
                                                subUI.WarBtn.gameObject.SetActive(false);
                                            }
                                        }
                                        break;
                                    // State 6 is the only case that shows the tripod button. Every
                                    // other control in the slot is hidden.
                                    case 6://捕获信物，可以申请开启国战。
                                        {
                                            if (null != subUI.NoWarReasonText.gameObject)
                                            {
                                                subUI.NoWarReasonText.gameObject.SetActive(false);
                                            }
                                            if (null != subUI.AllyText.gameObject)
                                            {
                                                subUI.AllyText.gameObject.SetActive(false);
                                            }
                                            if (null != subUI.WarBtn.gameObject)
                                            {
                                                subUI.WarBtn.gameObject.SetActive(false);
                                            }
                                            if (null != subUI.TripOdBtn)
                                            {
                                                subUI.TripOdBtn.gameObject.SetActive(true);
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }

                //遍歷子項
                iSubID += 1;
            }
            #endregion
        }

        #region 聯盟狀態修改
        /// <summary>
        /// Registered on the service's country-info callback in Start. It repaints from the cached
        /// m_countryWarState rather than fetching a new state, so only relation, official and hero
        /// data can change the result.
        /// </summary>
        public void OnAllianceChange()
        {
            RefreshUI();
        }
        #endregion

    }
}
