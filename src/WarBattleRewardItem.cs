/*
 * Fills one war achievement row. The honor title and description come from the country war's honor
 * resource, and each prop-type award becomes an icon in the next free slot. Icons are hidden in
 * Awake and again at the start of every build, so a reused row loses icons left from its previous
 * achievement. If the country service, the war or the honor resource is missing, the texts are
 * left unchanged and no icon is shown.
 */
using UnityEngine;
using UnityEngine.UI;

public class WarBattleRewardItem : MonoBehaviour
{
    public Text m_DescText;
    public Text m_DescDetail;
    public Text m_AwardText;
    public CyteTia.IconBox[] m_AwardIcon;
    // Use this for initialization
    private void Awake()
    {
        for (int i = 0; i < m_AwardIcon.Length; i++)
        {
            m_AwardIcon[i].gameObject.SetActive(false);
        }
    }
    public void BuildWarAward(net.WarAchieve stWarAchieve)
    {
        for (int i = 0; i < m_AwardIcon.Length; i++)
        {
            m_AwardIcon[i].gameObject.SetActive(false);
        }

        CyteTia.ICountrySys countryService = (CyteTia.ICountrySys)CyteTia.Framework.GameKernel.Get(EServiceType.CountrySys);
        if (null != countryService)
        {
            CyteTia.CountryWar war = countryService.GetCountryWar();
            if (null != war)
            {
                bralevan.ResWarHonor resHonor = war.GetResWarHonor(stWarAchieve.bHonorID, stWarAchieve.bHonorLevel);
                if (null != resHonor)
                {
                    m_DescText.text = war.GetCompressedBinString(resHonor.HonorTitle);
                    m_DescDetail.text = war.GetCompressedBinString(resHonor.HonorDesc);

                    // nIndex counts filled slots separately from i, because non-prop awards are
                    // skipped and must leave no gaps: with awards [exp, prop A, prop B], A goes to
                    // slot 0 and B to slot 1.
                    int nIndex = 0;
                    for (int i = 0; i < stWarAchieve.stWarAwardInfo.Length; i++)
                    {
                        if (stWarAchieve.stWarAwardInfo[i].bAwardType == (byte)bralevan.ENM_WAR_AWARD_TYPE.ENM_WAR_AWARD_PROPS)
                        {
                            CyteTia.IGamePropsSys gamePropsService = (CyteTia.IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys);
                            if (null != gamePropsService)
                            {
                                // A null result skips the award without using up a slot.
                                CyteTia.GameProps props = gamePropsService.BuildGameProps((uint)stWarAchieve.stWarAwardInfo[i].iAwardID);
                                if (null != props)
                                {
                                    // The count is set from the award number before SetProps reads
                                    // the props.
                                    props.Count = stWarAchieve.stWarAwardInfo[i].iAwardNum;

                                    // Awards beyond the icon count are dropped: with three slots,
                                    // a fourth prop award is not shown.
                                    if (nIndex < m_AwardIcon.Length)
                                    {
                                        m_AwardIcon[nIndex].SetProps(props, (byte)YLIconType.ICON_DEFAULT);
                                        m_AwardIcon[nIndex].gameObject.SetActive(true);
                                        nIndex++;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    //指定獎勵類型，獲取獎勵道具名稱
    private string GetAchieveAwardNameByType(bralevan.ENM_WAR_AWARD_TYPE enmType, int iID, int iCount)
    {
        string strResult = string.Empty;
        // Only five award types produce text, each a label followed by the amount; any other type,
        // props included, returns an empty string. Silver formats its amount through
        // TextUtility.GetSilverStr, while the rest append the plain integer.
        switch (enmType)
        {
            case bralevan.ENM_WAR_AWARD_TYPE.ENM_WAR_AWARD_EXP:
                {
                    strResult = "經驗" + iCount.ToString();
                }
                break;
            case bralevan.ENM_WAR_AWARD_TYPE.ENM_WAR_AWARD_BIND_GOLD:
                {
                    strResult = "金券" + iCount.ToString();
                }
                break;
            case bralevan.ENM_WAR_AWARD_TYPE.ENM_WAR_AWARD_ARMMERIT:
                {
                    strResult = "武勳" + iCount.ToString();
                }
                break;
            case bralevan.ENM_WAR_AWARD_TYPE.ENM_WAR_AWARD_SILVER:
                {
                    strResult = "銀子" + CyteTia.TextUtility.GetSilverStr(iCount);
                }
                break;
            case bralevan.ENM_WAR_AWARD_TYPE.ENM_WAR_AWARD_SALARY:
                {
                    strResult = "工資" + iCount.ToString();
                }
                break;
        }
        return strResult;
    }
}
