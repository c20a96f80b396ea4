/*
 * Alliance panel: CountryAllianceUI fills one CountryAllianceSubUI row for each country ID from 1
 * up to ENM_CID_MAX except the hero's own, showing that country, its first ally and a button to
 * request or dismiss an alliance. RefreshUI works out each row's flags from the country relation
 * and base data, writes them into the row's public fields and then calls SetUp, which turns them
 * into colors, labels and button visibility. The panel subscribes in Start to the relation's
 * ally-change callback and to the country service's country-info callback, rebuilds on either, and
 * unsubscribes in OnDestroy.
 */
namespace CyteTia
{
    using System.Collections.Generic;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// One row of the panel; its flags and IDs are plain inputs written by CountryAllianceUI, and
    /// SetUp only reads them, so they must be set first.
    /// </summary>
    public class  CountryAllianceSubUI : MonoBehaviour
    {
  

        public Text AllianceName = null;
        public GameObject AllianceButton = null;
        public Text ButtonText = null;
        public Text CountryName = null;

        /// <summary>
        /// True when the hero's country has its emperor flag set; SetUp then hides the button
        /// whatever the other flags say.
        /// </summary>
        public bool bHeroCountryEmperor = false;
        /// <summary>
        /// True when this row's country is allied with the hero's country; it makes the row green
        /// and turns the button into dismiss.
        /// </summary>
        public bool bAllyWithHeroCountry = false;
        /// <summary>
        /// Whether the hero's country has any ally; a row without its own ally offers an alliance
        /// request only while this is false.
        /// </summary>
        public bool bHeroCountryHasAlly = false;
		public bool bHasAlly = false;

        /// <summary>
        /// The row's own country; a row left at INVALID is not touched by SetUp. m_RightCountryId
        /// holds that country's first ally, or INVALID for none.
        /// </summary>
        public net.ENMCountryID m_LeftCountryID = net.ENMCountryID.ENM_CID_INVALID;
        public net.ENMCountryID m_RightCountryId = net.ENMCountryID.ENM_CID_INVALID;

#region MyButtonFunction

        public void OnPressAllianceBtn()
        {

			ICountrySys m_countrySys = (ICountrySys)CyteTia.Framework.GameKernel.Get(EServiceType.CountrySys);
			CountryRelation m_countryRelation = m_countrySys.GetCountryRelation();
			if (m_countryRelation == null)
				return;

			// An allied row asks for confirmation in an OK/Cancel box, and DismissAlliance runs
			// only inside its callback, using the relation object captured at the time of the
			// press.
			if (bAllyWithHeroCountry == true)
			{
            	Framework.Singleton<UISys>.Instance.NotifyMessage(
                	ENMMessageBoxType.OK_CANCEL,
                	ENMGameTextID.ENMGameStrTable_International_210228, true, (para) =>
                	{
						m_countryRelation.DismissAlliance(m_LeftCountryID);
                	});
			}
			else
			{
				string new_reason = string.Empty;
				m_countryRelation.RequestAlliance(new_reason, m_LeftCountryID);//請求結盟
				
			}
        }

#endregion

        /// <summary>
        /// INVALID maps to the "無" label, so a row whose country has no ally still shows text in
        /// the ally column.
        /// </summary>
        string GetCountryName(net.ENMCountryID cid)
        {
            if (cid == net.ENMCountryID.ENM_CID_INVALID)
                return "無";

            return CountrySys.GetCountryNameByID(cid);

        }


        void OnDestroy()
        {
            AllianceName = null;
            AllianceButton = null;
            ButtonText = null;
            CountryName = null;
        }

        /// <summary>
        /// Sets names, then decides the button in order: hidden by default, shown as dismiss for an
        /// ally of the hero's country, shown as request when neither this country nor the hero's
        /// has an ally, and finally hidden again for an emperor country. Example: row unallied,
        /// hero unallied, not emperor gives white names and a visible request button.
        /// </summary>
        public void SetUp()
        {
            if (m_LeftCountryID != net.ENMCountryID.ENM_CID_INVALID)
            {
                string name_left = GetCountryName(m_LeftCountryID);
                this.CountryName.text = name_left;

                string name_right = GetCountryName(m_RightCountryId);
                this.AllianceName.text = name_right;

                // Hidden first so rows matching none of the cases below, such as one allied with a
                // third country, show no button.
                AllianceButton.SetActive(false);

                //與英雄架構成結盟
                if (bAllyWithHeroCountry == true)
                {
                    this.CountryName.color = Color.green;
                    this.AllianceName.color = Color.green;
                    AllianceButton.SetActive(true);
                    ButtonText.text = "解盟";
                }
                else
                {
                    if (!bHasAlly)
                    {
                        this.CountryName.color = Color.white;
                        this.AllianceName.color = Color.white;

                        if (bHeroCountryHasAlly)
                        {
                            AllianceButton.SetActive(false);
                        }
                        else
                        {
                            AllianceButton.SetActive(true);
                            ButtonText.text = "結盟";

                        }
                    }
                }

				// Checked after the branches so an emperor country never shows the button, not
				// even to dismiss.
				if (bHeroCountryEmperor == true)
				{
					AllianceButton.SetActive(false);
				}
            }

        }




    }

    public class CountryAllianceUI : MonoBehaviour
    {

        public CountryAllianceSubUI[] SubUIs = null;
        public Text CurrentAlliance = null;
    
        /// <summary>
        /// Cached in Start; RefreshUI returns early while either is null.
        /// </summary>
        CountryRelation m_countryRelation = null;
        CountryOfficial m_countryOfficial = null;

        // Use this for initialization
        void Start()
        {
            // Both are fetched before RefreshUI because it depends on them and on the hero being
            // present.
            m_countryRelation = ((ICountrySys)CyteTia.Framework.GameKernel.Get(EServiceType.CountrySys)).GetCountryRelation();
        	m_countryOfficial = ((ICountrySys)CyteTia.Framework.GameKernel.Get(EServiceType.CountrySys)).GetCountryOfficial();

            RefreshUI();

            if (m_countryRelation != null)
            {
                // Removing before adding keeps exactly one subscription even if the handler is
                // already attached; the country-info callback below uses the same pattern.
                m_countryRelation.AllyChangeCallBack -= OnAllianceChange;
                m_countryRelation.AllyChangeCallBack += OnAllianceChange;
            }

            ICountrySys countrySys = (ICountrySys)CyteTia.Framework.GameKernel.Get(EServiceType.CountrySys);
            countrySys.GetCountryInfoCallBack -= OnAllianceChange;
            countrySys.GetCountryInfoCallBack += OnAllianceChange;

        }

        void OnDestroy()
        {

            ICountrySys countrySys = (ICountrySys)CyteTia.Framework.GameKernel.Get(EServiceType.CountrySys);
            if (countrySys != null)
            {
                countrySys.GetCountryInfoCallBack -= OnAllianceChange;
            }

            if (m_countryRelation != null)
            {
                m_countryRelation.AllyChangeCallBack -= OnAllianceChange;
            }

            SubUIs = null;
            CurrentAlliance = null;

            m_countryRelation = null;
			m_countryOfficial = null;

        }

        #region MyButtonFunction

        public void OnClose()
        {
            ((IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys)).DestroyUI(UIID.UIID_AllyUI);
        }

        #endregion

        /// <summary>
        /// Reads the hero's country, shows its first ally (or "無") in CurrentAlliance, then fills a
        /// row for every other country and lets each row lay itself out.
        /// </summary>
        public void RefreshUI()
        {
            SceneActor hero = ((IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager)).GetHero();

            if (hero == null || m_countryRelation == null || m_countryOfficial == null)
            {
                return;
            }

            // The hero's country is stored as a byte attribute and cast to the country-ID enum.
            net.ENMCountryID cID = (net.ENMCountryID)hero.Attribute.GetByteAttribute(ENM_AttributeDefine.ENM_AttributeDefine_country);

            List<AllyInfo> allyList = m_countryRelation.GetCountryAllies(cID);
            bool bHasAlly = false;
            // Only the first entry of the ally list is shown; bHasAlly is passed to every row as
            // the hero-country flag.
            if (allyList != null && allyList.Count > 0)
            {
                string allyname = CountrySys.GetCountryNameByID(allyList[0].m_AllyCountryId);
                CurrentAlliance.text = allyname;
                bHasAlly = true;
            }
            else
            {
                CurrentAlliance.text = "無";
                bHasAlly = false;
            }
            
			ICountrySys countrySys = CyteTia.Framework.GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
            
            CountryBaseData data = countrySys.GetCountryBase().GetCountryBaseData(cID);
            // With no base data the rows stay as they were, even though CurrentAlliance has
            // already been updated.
            if (data == null) return;

            bool bEmperorFlag = data.bEmperorFlag == 1;
			
            // index counts filled rows separately from i because the hero's country is skipped.
            // Example: IDs 1 to 4 with the hero in country 2 give rows 0, 1, 2 for countries 1, 3,
            // 4, so SubUIs needs one slot per country ID other than the hero's.
            int index = 0;

            for (int i = 1; i < (int)net.ENMCountryID.ENM_CID_MAX; ++i)
            {
                if (i == (int)cID)
                    continue;


                var subCountryAllianceUI = this.SubUIs[index];

                //設定全部 都可以看
				subCountryAllianceUI.gameObject.SetActive(true);
                net.ENMCountryID leftCid = (net.ENMCountryID)i;
                subCountryAllianceUI.m_LeftCountryID = leftCid;
				subCountryAllianceUI.bHeroCountryHasAlly = bHasAlly;
                subCountryAllianceUI.bAllyWithHeroCountry = m_countryRelation.IsAlliance(leftCid, cID, false);
                subCountryAllianceUI.bHeroCountryEmperor = bEmperorFlag;

                // The row's right column is the row country's own first ally, not the hero's.
                List<AllyInfo> allyRightList = m_countryRelation.GetCountryAllies(leftCid);
                if (allyRightList != null && allyRightList.Count > 0)
                {
                    subCountryAllianceUI.m_RightCountryId = allyRightList[0].m_AllyCountryId;
                    subCountryAllianceUI.bHasAlly = true;
                }
                else
                {
                    subCountryAllianceUI.m_RightCountryId = net.ENMCountryID.ENM_CID_INVALID;
                    subCountryAllianceUI.bHasAlly = false;
                }

                // Called last, once all the flags for this row are assigned.
                subCountryAllianceUI.SetUp();
                index++;
            }
        }

        /// <summary>
        /// Shared handler for both subscribed callbacks; every change rebuilds all the rows.
        /// </summary>
        public void OnAllianceChange()
        {
            RefreshUI();
        }

    }
}
