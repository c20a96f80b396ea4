/*
 * Fills one row of a scrolling list of flag-cutting maps from a net.ClientCutFlagMapInfo held as
 * the row's data. The map's state picks the text colour, whether the status label or the attack
 * button is shown, and the button's grey state. The attack button sends an apply request for that
 * map's country and map ID.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class QueryTaiChangItemUI : DynamicScrollItem
    {
        [SerializeField]
        Text MapNameText;
        [SerializeField]
        Text FamilyNameText;
        [SerializeField]
        Text CountryNameText;
        [SerializeField]
        Text StateText;
        [SerializeField]
        Button AttackButton;

        public override void SetContent()
        {
            net.ClientCutFlagMapInfo mapInfo = m_Data as net.ClientCutFlagMapInfo;
            // Map, family and country names are bright green when the map can be applied for, and
            // red in every other state.
            Color col = mapInfo.bStat == (byte)net.EnmCutFlagMapStat.ENM_CUT_FLAG_CAN_APPLY ? new Color(0.0235294119f, 1, 0 ) : Color.red;
            if (MapNameText != null)
            {
                MapNameText.text = Scene.GetSceneNameByID(mapInfo.iMapID);
                MapNameText.color = col;
            }
            if (FamilyNameText != null && CountryNameText != null)
            {
                string familyName = StringUtility.UTF8BytesToString(ref mapInfo.szOccupyFamilyName);

                // A map with no occupying family shows the same placeholder in both the family and
                // country columns.
                if (string.IsNullOrEmpty(familyName))
                {
                    FamilyNameText.text = "無";
                    CountryNameText.text = "無";
                }
                else
                {
                    FamilyNameText.text = familyName;
                    CountryNameText.text = ActorUtility.GetCountryNameWithNoBracket((net.ENMCountryID)mapInfo.bOccupyCountryID);
                }

                FamilyNameText.color = col;
                CountryNameText.color = col;
            }

            if (StateText != null && AttackButton != null)
            {
                // Only the can-apply state shows the attack button. The other three listed states
                // hide the button and show a status label instead. A state outside these four
                // leaves both widgets as they were.
                switch ((net.EnmCutFlagMapStat)mapInfo.bStat)
                {
                    case net.EnmCutFlagMapStat.ENM_CUT_FLAG_CAN_APPLY:
                        StateText.gameObject.SetActive(false);
                        ICountrySys countrySys = Framework.GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
                        // If the country system or its relation data is missing, the button's grey
                        // state is not changed.
                        if (countrySys != null)
                        {
                            CountryRelation countryRelation = countrySys.GetCountryRelation();
                            if (countryRelation != null)
                            {
                                // Greys the button when the map's country counts as allied with
                                // the hero's country. Otherwise the button is enabled.
                                if (countryRelation.IsAlliance((net.ENMCountryID)ActorUtility.GetHeroCountryID(), (net.ENMCountryID)mapInfo.bCountryID, true))
                                {
                                    UI_Utl.SetButtonGrey(AttackButton.gameObject, true);
                                }
                                else
                                {
                                    UI_Utl.SetButtonGrey(AttackButton.gameObject, false);
                                }
                            }
                        }
                        AttackButton.gameObject.SetActive(true);
                        break;
                    case net.EnmCutFlagMapStat.ENM_CUT_FLAG_CUTTING:
                        StateText.gameObject.SetActive(true);
                        StateText.text = "攻佔中";
                        StateText.color = Color.red;
                        AttackButton.gameObject.SetActive(false);
                        break;
                    case net.EnmCutFlagMapStat.ENM_CUT_FLAG_OCCUPY:
                        StateText.gameObject.SetActive(true);
                        StateText.text = "已攻佔";
                        StateText.color = Color.red;
                        AttackButton.gameObject.SetActive(false);
                        break;
                    // A successful defence is shown in the same green as an open map, while
                    // cutting and occupied use red.
                    case net.EnmCutFlagMapStat.ENM_CUT_FLAG_DEFEND_SUCC:
                        StateText.gameObject.SetActive(true);
                        StateText.text = "守護成功";
                        StateText.color = new Color(0.0235294119f, 1, 0 );
                        AttackButton.gameObject.SetActive(false);
                        break;
                }
            }
        }

        /// <summary>
        /// Sends the map's own country ID and map ID taken from the row data.
        /// </summary>
        public void OnClickButton()
        {
            net.ClientCutFlagMapInfo mapInfo = m_Data as net.ClientCutFlagMapInfo;
            TaiChangMgr.RequestApplyCutFlag(mapInfo.bCountryID, mapInfo.iMapID);
        }
    }
}
