/*
 * Fills one row of a map list from the TaiChangCityInfo bound to the scroll item: map name,
 * occupier, and either a status label or an attack button. The attack button sends a request using
 * the map ID kept from the last SetContent.
 */
using net;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class TaiChangListItemUI : DynamicScrollItem
    {
        [SerializeField]
        Text MapNameText;
        [SerializeField]
        Text RoleNameText;
        [SerializeField]
        Text FamilyNameText;
        [SerializeField]
        Text StateText;
        [SerializeField]
        Button AttackButton;

        TaiChangCityInfo m_CityData;


        public override void SetContent()
        {
            // m_CityData is kept so that OnClickAttackBtn can use its map ID later.
            m_CityData = m_Data as TaiChangCityInfo;

            if (MapNameText != null)
            {
                MapNameText.text = m_CityData.szMapName + "太常";
            }

            if(RoleNameText != null && FamilyNameText != null)
            {
                // A zero family GID means the city is unoccupied, shown as vacant with no family.
                if(m_CityData.ullOccupyFamilyGID != 0)
                {
                    RoleNameText.text = m_CityData.szMasterRoleName;
                    FamilyNameText.text = m_CityData.szOccupyFamilyName;
                }
                else
                {
                    RoleNameText.text = "空缺";
                    FamilyNameText.text = "無";
                }
            }

            if (StateText != null && AttackButton != null)
            {
                int heroFamilyOccupyMapID = Singleton<FamilySys>.Instance.familyData.iOccupyMapID;
                // A city held by the hero's own family takes precedence over the city type check.
                if (heroFamilyOccupyMapID == m_CityData.iMapID)
                {
                    StateText.text = "已佔領";
                    StateText.gameObject.SetActive(true);
                    AttackButton.gameObject.SetActive(false);
                }
                else
                {
                    ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
                    // Without the country system, the label and button keep whatever state they
                    // already had.
                    if (countrySys != null)
                    {
                        enmTaiChangCityType eType = countrySys.taiChangMgr.GetTaiChangCityType(m_CityData.iMapID);
                        // Royal cities show a cannot-capture label. Every other type gets the
                        // attack button.
                        if (eType == enmTaiChangCityType.Royal)
                        {
                            StateText.text = "不可攻佔";
                            StateText.gameObject.SetActive(true);
                            AttackButton.gameObject.SetActive(false);
                        }
                        else
                        {
                            StateText.gameObject.SetActive(false);
                            AttackButton.gameObject.SetActive(true);
                        }
                    }
                }
            }
        }

        public void OnClickAttackBtn()
        {
            CityWarMsgSender.RequestCheckBidCityWar(m_CityData.iMapID);
        }
    }
}
