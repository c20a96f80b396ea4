/*
 * Fills and closes the defender's post-battle settlement panel. The static open methods ask the UI
 * service to load the panel, and the load callback passes seven values to FillInfo on the loaded
 * object's component. The notify overload converts the player's numeric rating with the attack
 * panel's shared GetStrSettlementLevel. FillInfo writes three player counts, three country counts
 * and the letter grade, then lights the matching badge through its own copy of the letter-to-index
 * switch. Closing only destroys the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class SA_FinishUI_DefendSide : MonoBehaviour
{
    public Text mTextPlayerLevel;
    public Text mTextPlayerKuaFuGongXun;
    public Text mTextPlayerJiShaRuqinzhe;
    public Text mTextPlayerDuoDeYinzi;

    public Text mTextCountrySunShiYueShi;
    public Text mTextCountrySunShiGuoKuBaozang;
    public Text mTextCountryJiShaRuqinzhe;

    /// <summary>
    /// Grade badges in the order SS, S, A, B, C at indexes 0 to 4; SetPlayerEffectLevel leaves at
    /// most one active.
    /// </summary>
    public GameObject[] mArrGoEvaluateLevel;


    /// <summary>
    /// Clears all labels and hides every badge so the panel starts blank; the badge array and each
    /// Text must be assigned, as none is null-checked here.
    /// </summary>
    void Awake()
    {
        SetPlayerEffectLevel(-1);
        mTextPlayerLevel.text = string.Empty;
        mTextPlayerKuaFuGongXun.text = string.Empty;
        mTextPlayerJiShaRuqinzhe.text = string.Empty;
        mTextPlayerDuoDeYinzi.text = string.Empty;

        mTextCountrySunShiYueShi.text = string.Empty;
        mTextCountrySunShiGuoKuBaozang.text = string.Empty;
        mTextCountryJiShaRuqinzhe.text = string.Empty;
    }
    void OnDestroy()
    {
        mTextPlayerLevel = null;
        mTextPlayerKuaFuGongXun = null;
        mTextPlayerJiShaRuqinzhe = null;
        mTextPlayerDuoDeYinzi = null;

        mTextCountrySunShiYueShi = null;
        mTextCountrySunShiGuoKuBaozang = null;
        mTextCountryJiShaRuqinzhe = null;

        mArrGoEvaluateLevel = null;
    }



    /// <summary>
    /// 打开战后结算界面
    /// </summary>
    /// <param name="csNotify"></param>
    public static void OpenSAFinishUI_DefendSide(net.CSNotifyNanManDefenderStatement csNotify)
    {
        if (csNotify != null)
        {
            // Only the player has a rating on this side; a server value outside 1 to 5 yields an
            // empty string and so no badge.
            string strPlayerLevel = SA_FinishUI_AttackSide.GetStrSettlementLevel(csNotify.PlayerLevel);

            IUISys ui = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (ui != null)
            {
                // The callback runs with the loaded panel and reads the counts from csNotify at
                // that point; the object must carry this component since the result of
                // GetComponent is used unchecked.
                ui.ReqLoadUI(UIID.UIID_SA_FinishUI_DefendSide, null, null, UILayer.UILayer_Illegal, delegate (object para, GameObject go)
                {
                    SA_FinishUI_DefendSide script = go.GetComponent<SA_FinishUI_DefendSide>();
                    script.FillInfo( strPlayerLevel,csNotify.PlayerKuafuArmMerit, csNotify.PlayerGotSilver, csNotify.PlayerKillNums,csNotify.CountryLossMusician,csNotify.CountryLossTreasure,csNotify.CountryKillNums);
                }, null);
            }
        }
    }
    /// <summary>
    /// 打开战后结算界面
    /// </summary>
    /// <param name="strPlayerLevel">玩家部门评级</param>
    /// <param name="iPlayerKuaFunGongXun">玩家跨服将领功勋</param>
    /// <param name="iPlayerGotSilver">玩家夺得银子</param>
    /// <param name="iPlayerKillNum">玩家击杀入侵者</param>
    /// <param name="iCountryLossMusician">国家损失乐师</param>
    /// <param name="iCountryLossTreasue">国家损失国宝</param>
    /// <param name="iCountryKillNums">国家击杀入侵者</param>
    public static void OpenSAFinishUI_DefendSide(string strPlayerLevel, uint iPlayerKuaFunGongXun, uint iPlayerGotSilver, uint iPlayerKillNum, uint iCountryLossMusician, uint iCountryLossTreasue, uint iCountryKillNums)
    {
        // Takes ready-made values, so strPlayerLevel must already be a letter such as "SS" for a
        // badge to show.
        IUISys ui = GameKernel.Get(EServiceType.UISys) as IUISys;
        if (ui != null)
        {
            ui.ReqLoadUI(UIID.UIID_SA_FinishUI_DefendSide, null, null, UILayer.UILayer_Illegal, delegate (object para, GameObject go)
            {
                SA_FinishUI_DefendSide script = go.GetComponent<SA_FinishUI_DefendSide>();
                script.FillInfo(strPlayerLevel,iPlayerKuaFunGongXun, iPlayerGotSilver, iPlayerKillNum, iCountryLossMusician, iCountryLossTreasue, iCountryKillNums);

            }, null);
        }
    }

    /// <summary>
    /// 填充数值
    /// </summary>
    /// <param name="strPlayerLevel">玩家部门评级</param>
    /// <param name="iPlayerKuaFunGongXun">玩家跨服将领功勋</param>
    /// <param name="iPlayerGotSilver">玩家夺得银子</param>
    /// <param name="iPlayerKillNum">玩家击杀入侵者</param>
    /// <param name="iCountryLossMusician">国家损失乐师</param>
    /// <param name="iCountryLossTreasue">国家损失国宝</param>
    /// <param name="iCountryKillNums">国家击杀入侵者</param>
    public void FillInfo(string strPlayerLevel, uint iPlayerKuaFunGongXun, uint iPlayerGotSilver, uint iPlayerKillNum, uint iCountryLossMusician, uint iCountryLossTreasue, uint iCountryKillNums)
    {
        SetPlayerEffectLevel(GetEffectLevel(strPlayerLevel));
        mTextPlayerLevel.text = strPlayerLevel;

        mTextPlayerKuaFuGongXun.text = iPlayerKuaFunGongXun.ToString();
        // Silver goes through the shared silver formatter after a cast to int, while the other
        // counts use plain ToString.
        mTextPlayerDuoDeYinzi.text = TextUtility.GetSilverStr((int)iPlayerGotSilver);
        mTextPlayerJiShaRuqinzhe.text = iPlayerKillNum.ToString();
        mTextCountrySunShiYueShi.text = iCountryLossMusician.ToString();
        mTextCountrySunShiGuoKuBaozang.text = iCountryLossTreasue.ToString();
        mTextCountryJiShaRuqinzhe.text = iCountryKillNums.ToString();
    }

    /// <summary>
    /// 关闭战后结算界面
    /// </summary>
    public void CloseSAFinishUI()
    {
        // Unlike the attack panel's close, no request to leave the battlefield is sent here.
        IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_SA_FinishUI_DefendSide);
        }
    }

    /// <summary>
    /// 显示玩家战后的几个级别以及相应的显示
    /// 0:SS;1:S;2:A;3:B;4:C;
    /// </summary>
    /// <param name="iPlayerLevel"></param>
    private void SetPlayerEffectLevel(int iPlayerLevel)
    {
        // Hide all first, then show one, so repeated FillInfo calls never leave two badges lit.
        for (int i = 0; i < mArrGoEvaluateLevel.Length; ++i)
        {
            if (mArrGoEvaluateLevel[i] != null)
            {
                mArrGoEvaluateLevel[i].SetActive(false);
            }
        }

        // Out-of-range indexes, such as -1 for an unknown grade, leave everything hidden rather
        // than throwing.
        if (iPlayerLevel >= 0 && iPlayerLevel < mArrGoEvaluateLevel.Length && mArrGoEvaluateLevel[iPlayerLevel] != null)
        {
            mArrGoEvaluateLevel[iPlayerLevel].SetActive(true);
        }
    }

    /// <summary>
    ///  获得级别的显示id
    /// 0:SS;1:S;2:A;3:B;4:C;
    /// </summary>    
    private int GetEffectLevel(string strLevel)
    {
        int iResult = -1;
        // Must agree with SA_FinishUI_AttackSide.GetStrSettlementLevel: server level 1 becomes
        // "SS" and then 0, and level 5 becomes "C" and then 4. "D" gives 5, shown only if the
        // array has a sixth entry; anything else gives -1.
        switch (strLevel)
        {
            case "SS":
                {
                    iResult = 0;
                }
                break;
            case "S":
                {
                    iResult = 1;
                }
                break;
            case "A":
                {
                    iResult = 2;
                }
                break;
            case "B":
                {
                    iResult = 3;
                }
                break;
            case "C":
                {
                    iResult = 4;
                }
                break;
            case "D":
                {
                    iResult = 5;
                }
                break;
            default:
                {
                    return -1;
                }
                break;
        }

        return iResult;
    }
}
