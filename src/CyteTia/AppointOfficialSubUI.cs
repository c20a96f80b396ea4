/*
 * Drives one row of the official-appointment panel, bound to one seat of one official ID. Init
 * must run first: it finds the "Name", "NameText" and "Button" children, fills in the title and
 * the generic description, and hooks the button's click. RefreshUI, run after Init and on every
 * change, does three things. It shows the button only when the hero may appoint this official, and
 * picks appoint or depose mode from whether the seat has holder data. It then sets the button
 * label and sprite. On press, m_bAppoint decides between opening the rank view that carries the
 * official ID and asking for confirmation before deposing.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class AppointOfficialSubUI : MonoBehaviour
    {        
        public Text m_OfficialNameText = null;
        public Text m_OfficialDescriptionText = null;
        public Text m_ButtonText = null;
        /// <summary>
        /// SetOfficialID and OfficialIndex together name one seat; the index tells apart the
        /// several seats of an official ID that allows more than one holder.
        /// </summary>
        public net.ENMCountryOfficialID SetOfficialID;
        public int OfficialIndex;
        public Sprite m_AppointImg = null;
        public Sprite m_DeposeImg = null;
        Button m_Button = null;
        /// <summary>
        /// Set only by RefreshUI. It is true when the seat has no holder data (appoint mode) and
        /// false when it is filled (depose mode). Until the first RefreshUI it stays false, so a
        /// press then takes the depose path.
        /// </summary>
        bool m_bAppoint = false;
        GameObject m_ButtonGo = null;

        /// <summary>
        /// Passed in through Init and used for holder lookup and deposing. Button visibility in
        /// RefreshUI instead asks the service for its current CountryOfficial each time.
        /// </summary>
        CountryOfficial m_CountryOfficial = null;

        SceneActor m_HeroActor = null;

        void OnDestroy()
        {
            m_OfficialNameText = null;
            m_OfficialDescriptionText = null;
            m_ButtonText = null;
            m_AppointImg = null;
            m_DeposeImg = null;
            m_Button = null;
            m_ButtonGo = null;
        }

        /// <summary>
        /// Caches m_ButtonGo, m_Button and m_ButtonText, which RefreshUI and OnPressButton use
        /// later. A child that is missing leaves its field as the inspector set it. Each call adds
        /// one more click listener.
        /// </summary>
        public void Init(net.ENMCountryOfficialID officialId, int idx, CountryOfficial countryOfficial, SceneActor heroActor, bool bSeperator = false)
        {
            SetOfficialID = officialId;
            OfficialIndex = idx;
            m_CountryOfficial = countryOfficial;
            m_HeroActor = heroActor;
            
            ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
            // The king's gender matters only for the queen seat below.
            net.ENMGender enmGender = countrySys.GetCountryBase().GetHeroCountryBaseData().enmKingGender;
            Transform sf = transform;

            Transform goname = sf.FindChild("Name");
            if (null != goname)
            {
                m_OfficialNameText = goname.GetComponent<Text>();                
                if (null != m_OfficialNameText)
                {
                    if (net.ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_QUEEN == SetOfficialID)
                    {
                        // A female or invalid king gender gives the female title form, and a male
                        // king gives the male form. So the queen-seat title follows the king's
                        // gender.
                        net.ENMGender showGender = (net.ENMGender.ENM_GENDER_FEMALE == enmGender) || (net.ENMGender.ENM_GENDER_INVALID == enmGender) ? net.ENMGender.ENM_GENDER_FEMALE : net.ENMGender.ENM_GENDER_MALE;
                        m_OfficialNameText.text = CountryOfficial.GetOfficialName(SetOfficialID, showGender);
                    }
                    else
                    {
                        m_OfficialNameText.text = CountryOfficial.GetOfficialName(SetOfficialID, net.ENMGender.ENM_GENDER_INVALID);
                    }
                }
            }            

            Transform goDescription = sf.FindChild("NameText");
            if(null != goDescription)
            {
                m_OfficialDescriptionText = goDescription.GetComponent<Text>();
                if(null != m_OfficialDescriptionText)
                {
                    // This generic text is only the start: RefreshUI puts the holder's role name
                    // here when the seat is filled.
                    m_OfficialDescriptionText.text = CountryOfficial.GetOfficalDescription(SetOfficialID);
                }
            }

            Transform trans= sf.FindChild("Button");
            if (null != trans)
            { 
                m_ButtonGo = trans.gameObject;
                m_Button = trans.GetComponent<Button>();
                m_Button.onClick.AddListener(OnPressButton);

                if (null != trans)
                {
                    Transform textTrans = trans.FindChild("Text");
                    if (null != textTrans)
                    {
                        m_ButtonText = textTrans.GetComponent<Text>();
                    }
                }
            }
        }

        public void RefreshUI()
        {
            ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
            CountryOfficial countryOfficial = countrySys.GetCountryOfficial();
            // The button is hidden whenever the hero lacks the right to appoint this ID, in either
            // mode.
            if (countryOfficial.CanActorAppointOfficial(SetOfficialID, m_HeroActor))
            {
                m_ButtonGo.SetActive(true);
            }
            else
            {
                m_ButtonGo.SetActive(false);
            }

            // The ID must lie strictly between INVALID and MAX. If this or any null check fails,
            // the description and m_bAppoint keep their earlier values.
            if (SetOfficialID < net.ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_MAX
                    && SetOfficialID > net.ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_INVALID
                    && null != m_HeroActor
                    && null != m_CountryOfficial
                    && null != m_OfficialDescriptionText)
            {
                CountryOfficialData data = m_CountryOfficial.GetOfficialDataByOfficialID(SetOfficialID, OfficialIndex);
                // Holder data present: show the holder's role name and switch to depose mode. No
                // holder: show the generic description and switch to appoint mode.
                if (null != data)
                {
                    m_OfficialDescriptionText.text = data.m_RoleName;
                    m_bAppoint = false;
                }
                else
                {
                    m_OfficialDescriptionText.text = CountryOfficial.GetOfficalDescription(SetOfficialID);
                    m_bAppoint = true;
                }
            }

            // The label and sprite are set only when the button text was found. In that case
            // m_Button is also expected to be set.
            if (null != m_ButtonText)
            {
                string context = string.Empty;
                Sprite sprite = m_AppointImg;

                if (m_bAppoint)
                {
                    context = "任 命";
                    sprite = m_AppointImg;
                }
                else
                {
                    context = "罷 免";
                    sprite = m_DeposeImg;
                }

                m_ButtonText.text = context;
                m_Button.image.sprite = sprite;                
            }
        }

        public void OnPressButton()
        {
            // An ID outside the valid range is passed on as INVALID.
            net.ENMCountryOfficialID targetID = net.ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_INVALID;
            if (SetOfficialID < net.ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_MAX
                    && SetOfficialID > net.ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_INVALID)
            {
                targetID = SetOfficialID;
            }

            if (m_bAppoint)
            {
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                // targetID is handed over as the load parameter and comes back as para in
                // OnViewRankToAppointLoaded.
                uiSys.ReqLoadUI(UIID.UIID_COUNTRY_VIEWRANK_TO_APPOINT, OnViewRankToAppointLoaded, targetID, UILayer.UILayer_Illegal, null, null);

            }
            else if(null != m_CountryOfficial)
            {
                string strContext = string.Empty;
                if (null != m_OfficialDescriptionText)
                {
                    strContext = m_OfficialDescriptionText.text;
                }

                // In depose mode the description holds the holder's role name. An empty name shows
                // no confirmation box.
                if (strContext != string.Empty)
                {
                    // Captures the ID and name at press time. The OK callback gets them back as
                    // OKpara and does not read the row again.
                    DeposeOfficerMessageBox para = new DeposeOfficerMessageBox();
                    para.m_targetID = targetID;
                    para.m_targetName = strContext;

                    MessageBoxUI msg = new MessageBoxUI();
                    msg.notification = "您確認要罷免" + strContext + "的官職麼？";
                    msg.msgboxType = ENMMessageBoxType.OK_CANCEL;
                    msg.OKcallBack = OnOKCallBack;
                    msg.CancelCallBack = OnCancelCallBack;
                    msg.OKpara = para;                    

                    IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    uiSys.NotifyMessage(msg);
                }
            }
        }

        /// <summary>
        /// Returns the same label text that RefreshUI picks for the current mode.
        /// </summary>
        string GetButtonContext()
        {
            string context = string.Empty;

            if(m_bAppoint)
            {
                context = "任 命";

            }
            else
            {
                context = "罷 免";
            }

            return context;
        }

        public void OnViewRankToAppointLoaded(object para, GameObject go)
        {
            UIViewRankToAppoint ui = go.GetComponent<UIViewRankToAppoint>();
            if(null != ui)
            {
                // The cast expects para to be the boxed official ID passed to ReqLoadUI in
                // OnPressButton.
                ui.officialIdToAppoint = (net.ENMCountryOfficialID)para;
            }
        }

        void OnOKCallBack(object para)
        {
            DeposeOfficerMessageBox msg = para as DeposeOfficerMessageBox;

            if(null == msg)
            {
                return;
            }

            if(null == m_CountryOfficial)
            {
                return;
            }

            // Deposes using the ID and name captured when the confirmation box opened.
            m_CountryOfficial.DeposeOfficial(msg.m_targetID, msg.m_targetName);
        }

        void OnCancelCallBack(object para)
        {

        }
    }
}
