/*
 * Builds a one-line country-war status for the hero's side into m_TextDesc. UpdateMonsterStatus,
 * called from outside, reads the hero's power type, whether the center monster is Wudi, and the
 * small-monster occupy count from CountryWar. It then picks one of four game texts, filling custom
 * slot 1 with either the count or an HP percentage. The StringBuilder created in Start is reused
 * across calls to build that percentage.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine.UI;
using CyteTia;

public class WarBattleMonsterStatus : MonoBehaviour
{
    public Text m_TextDesc;
    /// <summary>
    /// Stays null until Start runs. Every use checks for null, so an early call simply skips the HP
    /// text.
    /// </summary>
    private StringBuilder stringBuilder;

    private void Start()
    {
        stringBuilder = new StringBuilder(256);
    }

    public void UpdateMonsterStatus()
    {
        if (stringBuilder != null)
        {
            // Cleared at the start of each call so the previous percentage is not appended to.
            stringBuilder.Remove(0, stringBuilder.Length);
        }

        ICountrySys iCountrySys = (ICountrySys)Framework.GameKernel.Get(EServiceType.CountrySys);
        if (iCountrySys != null)
        {
            CountryWar countryWar = iCountrySys.GetCountryWar();
            SceneActor mainActor = (Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
            IGameTextManager gameTextManager = (IGameTextManager)Framework.GameKernel.Get(EServiceType.GameTextManager);
            if (countryWar != null && mainActor != null && gameTextManager != null)
            {
                //得到战况
                net.CSResCurBattleInfo kCurInfo = countryWar.GetCurBattleInfo();
                if (kCurInfo != null)
                {
                    // The power type chooses the branch. Any value other than attack or defence
                    // leaves str empty, so the label is cleared.
                    byte powerType = mainActor.Attribute.GetByteAttribute((int)EnmActor_Attri.ACTOR_ATTRI_COUNTRY_POWER);
                    string str = string.Empty;
                    bool bMonsterWudi = countryWar.IsCenterMonsterWudi();
                    int infoNum = countryWar.GetSmallMonsterOccupyNum(powerType);
                    if (powerType == (byte)net.ENMCountryPowerType.ENM_PowerType_Attack)
                    {
                        if (bMonsterWudi)
                        {
                            gameTextManager.SetCustomStringData(1, infoNum.ToString());
                            str = gameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_MONSTERSTATUS_ATTACK_MONSTERWUDI);
                        }
                        else
                        {
                            net.CSResCurBattleInfo curInfo = countryWar.GetCurBattleInfo();
                            if (curInfo != null)
                            {
                                // The HP value is written with a percent sign into slot 1; for
                                // example 42 becomes "42%".
                                int iHp = countryWar.GetCenterMonsterHP();
                                if (stringBuilder != null)
                                {
                                    stringBuilder.Append(iHp.ToString());
                                    stringBuilder.Append("%");
                                    gameTextManager.SetCustomStringData(1, stringBuilder.ToString());
                                    str = gameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_MONSTERSTATUS_ATTACK_MONSTERJIHUO);
                                }
                            }
                            else
                            {
                                str = string.Empty;
                            }
                        }
                    }
                    else if (powerType == (byte)net.ENMCountryPowerType.ENM_PowerType_Defence)
                    {
                        if (bMonsterWudi)
                        {
                            // The defence Wudi text uses no custom slot, while the other three
                            // texts fill slot 1.
                            str = gameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_MONSTERSTATUS_DEFENCE_MONSTERWUDI);
                        }
                        else
                        {
                            gameTextManager.SetCustomStringData(1, infoNum.ToString());
                            str = gameTextManager.GetGameText(ENMGameTextID.TEXTID_COUNTRYWAR_MONSTERSTATUS_DEFENCE_MONSTERJIHUO);
                        }
                    }
                    // The label is written only when the current battle info exists; otherwise it
                    // keeps its previous text.
                    m_TextDesc.text = str;
                }
            }
        }
    }
}
