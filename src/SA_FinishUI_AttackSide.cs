/*
 * Fills and closes the attacker's post-battle settlement panel. A static open method asks the UI
 * service to load the panel, and its load callback passes ten values to this component on the
 * loaded object. The notify overload first turns the server's numeric ratings into letter grades.
 * FillInfo writes the numbers as text and lights one grade badge by mapping the letter back to a
 * badge index, so the two switch methods must stay in step with each other and with the badge
 * array order. Closing destroys the panel and then asks the assault service to leave the
 * battlefield.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class SA_FinishUI_AttackSide : MonoBehaviour
{
    /// <summary>
    /// Player-side labels; the Country labels below hold the matching totals for the whole country.
    /// </summary>
    public Text mTextPlayerLevel;
    public Text mTextPlayerKuaFuGongXun;
    public Text mTextPlayerQiangDeLeShi;
    public Text mTextPlayerLueDeGuoKu;
    public Text mTextPlayerJiShaYuanJuMin;

    public Text mTextCountryLevel;
    public Text mTextCountryKuaFuGongXun;
    public Text mTextCountryQiangDeLeShi;
    public Text mTextCountryLueDeGuoKu;
    public Text mTextCountryJiShaYuanJuMin;

    /// <summary>
    /// Grade badges indexed 0 SS, 1 S, 2 A, 3 B, 4 C, matching GetEffectLevel; SetPlayerEffectLevel
    /// leaves at most one of them active.
    /// </summary>
    public GameObject[] mArrGoEvaluateLevel;


    /// <summary>
    /// Blanks every label and hides all badges so the panel starts empty until FillInfo runs; the
    /// array and all ten Text fields must be assigned, as they are used without null checks.
    /// </summary>
    void Awake()
    {
        SetPlayerEffectLevel(-1);
        mTextPlayerLevel.text = string.Empty;
        mTextPlayerKuaFuGongXun.text = string.Empty;
        mTextPlayerQiangDeLeShi.text = string.Empty;
        mTextPlayerLueDeGuoKu.text = string.Empty;
        mTextPlayerJiShaYuanJuMin.text = string.Empty;

        mTextCountryLevel.text = string.Empty;
        mTextCountryKuaFuGongXun.text = string.Empty;
        mTextCountryQiangDeLeShi.text = string.Empty;
        mTextCountryLueDeGuoKu.text = string.Empty;
        mTextCountryJiShaYuanJuMin.text = string.Empty;
    }
    void OnDestroy()
    {
        mTextPlayerLevel = null;
        mTextPlayerKuaFuGongXun = null;
        mTextPlayerQiangDeLeShi = null;
        mTextPlayerLueDeGuoKu = null;
        mTextPlayerJiShaYuanJuMin = null;

        mTextCountryLevel = null;
        mTextCountryKuaFuGongXun = null;
        mTextCountryQiangDeLeShi = null;
        mTextCountryLueDeGuoKu = null;
        mTextCountryJiShaYuanJuMin = null;

        mArrGoEvaluateLevel = null;
    }



    /// <summary>
    /// 打开战后结算界面
    /// </summary>
    /// <param name="csNotify"></param>
    public static void OpenSAFinishUI_AttackSide(net.CSNotifyNanManInvaderStatement csNotify)
    {
        // A null message opens nothing.
        if(csNotify != null)
        {
            // Ratings are converted before the load request is made; a server value outside 1 to 5
            // becomes an empty string, which later hides every badge and leaves the grade label
            // blank.
            string strPlayerLevel = GetStrSettlementLevel(csNotify.PlayerLevel);
            // CountryLevel is cast to int so it can go through the same mapping as the player
            // level.
            string strCountryLevel = GetStrSettlementLevel((int)csNotify.CountryLevel);

            IUISys ui = GameKernel.Get(EServiceType.UISys) as IUISys;
            if(ui != null)
            {
                // The callback receives the loaded panel object and reads the counts from csNotify
                // when it runs; the object must carry this component because the result of
                // GetComponent is used without a check.
                ui.ReqLoadUI(UIID.UIID_SA_FinishUI_AttackSide, null, null, UILayer.UILayer_Illegal, delegate (object para, GameObject go)
                {
                    SA_FinishUI_AttackSide script = go.GetComponent<SA_FinishUI_AttackSide>();
                    script.FillInfo(strPlayerLevel, csNotify.PlayerKuafuArmMerit, csNotify.PlayerGotMusician
                        , csNotify.PlayerGotTreasure, csNotify.PlayerKillNums
                        , strCountryLevel, csNotify.CountryScore, csNotify.CountryGotMusician
                        , csNotify.CountryGotTreasure, csNotify.CountryKillNums);

                }, null);
            }
        }
    }
    /// <summary>
    /// 打开战后结算界面
    /// </summary>
    /// <param name="strPlayerLevel">玩家部门评级</param>
    /// <param name="iPlayerKuaFunGongXun">玩家跨服将领功勋</param>
    /// <param name="iPlayerQiangDeLeShi">玩家抢得乐师</param>
    /// <param name="iPlayerLueDeGuoKu">玩家掠得国库宝藏</param>
    /// <param name="iPlayerJiShaYuanJuMin">玩家击杀原居民</param>
    /// <param name="strCountryLevel">镇海国部门评级</param>
    /// <param name="iCountryKuaFunGongXun">镇海国跨服将领功勋</param>
    /// <param name="iCountryQiangDeLeShi">镇海国抢得乐师</param>
    /// <param name="iCountryLueDeGuoKu">镇海国掠得国库宝藏</param>
    /// <param name="iCountryJiShaYuanJuMin">镇海国击杀原居民</param>
    public static void OpenSAFinishUI_AttackSide(string strPlayerLevel, uint iPlayerKuaFunGongXun, uint iPlayerQiangDeLeShi, uint iPlayerLueDeGuoKu, uint iPlayerJiShaYuanJuMin
        , string strCountryLevel, uint iCountryKuaFunGongXun, uint iCountryQiangDeLeShi, uint iCountryLueDeGuoKu, uint iCountryJiShaYuanJuMin)
    {
        // Same load path as the notify overload but with values already prepared, so
        // strPlayerLevel must already be a letter grade such as "S" for a badge to show.
        IUISys ui = GameKernel.Get(EServiceType.UISys) as IUISys;
        if (ui != null)
        {
            ui.ReqLoadUI(UIID.UIID_SA_FinishUI_AttackSide, null, null, UILayer.UILayer_Illegal, delegate (object para, GameObject go)
            {
                SA_FinishUI_AttackSide script = go.GetComponent<SA_FinishUI_AttackSide>();
                script.FillInfo(strPlayerLevel, iPlayerKuaFunGongXun, iPlayerQiangDeLeShi, iPlayerLueDeGuoKu, iPlayerJiShaYuanJuMin
                    , strCountryLevel, iCountryKuaFunGongXun, iCountryQiangDeLeShi, iCountryLueDeGuoKu, iCountryJiShaYuanJuMin);

            }, null);
        }
    }

    /// <summary>
    /// 填充数值
    /// </summary>
    /// <param name="strPlayerLevel">玩家部门评级</param>
    /// <param name="iPlayerKuaFunGongXun">玩家跨服将领功勋</param>
    /// <param name="iPlayerQiangDeLeShi">玩家抢得乐师</param>
    /// <param name="iPlayerLueDeGuoKu">玩家掠得国库宝藏</param>
    /// <param name="iPlayerJiShaYuanJuMin">玩家击杀原居民</param>
    /// <param name="strCountryLevel">镇海国部门评级</param>
    /// <param name="iCountryKuaFunGongXun">镇海国跨服将领功勋</param>
    /// <param name="iCountryQiangDeLeShi">镇海国抢得乐师</param>
    /// <param name="iCountryLueDeGuoKu">镇海国掠得国库宝藏</param>
    /// <param name="iCountryJiShaYuanJuMin">镇海国击杀原居民</param>
    public void FillInfo(string strPlayerLevel, uint iPlayerKuaFunGongXun, uint iPlayerQiangDeLeShi, uint iPlayerLueDeGuoKu, uint iPlayerJiShaYuanJuMin
        , string strCountryLevel, uint iCountryKuaFunGongXun, uint iCountryQiangDeLeShi, uint iCountryLueDeGuoKu, uint iCountryJiShaYuanJuMin)
    {
        // Example: strPlayerLevel "A" maps to index 2, so only badge 2 is shown and the label
        // reads "A".
        SetPlayerEffectLevel(GetEffectLevel(strPlayerLevel));
        mTextPlayerLevel.text = strPlayerLevel;
        mTextPlayerKuaFuGongXun.text = iPlayerKuaFunGongXun.ToString();
        mTextPlayerQiangDeLeShi.text = iPlayerQiangDeLeShi.ToString();
        mTextPlayerLueDeGuoKu.text = iPlayerLueDeGuoKu.ToString();
        mTextPlayerJiShaYuanJuMin.text = iPlayerJiShaYuanJuMin.ToString();

        mTextCountryLevel.text = strCountryLevel;
        mTextCountryKuaFuGongXun.text = iCountryKuaFunGongXun.ToString();
        mTextCountryQiangDeLeShi.text = iCountryQiangDeLeShi.ToString();
        mTextCountryLueDeGuoKu.text = iCountryLueDeGuoKu.ToString();
        mTextCountryJiShaYuanJuMin.text = iCountryJiShaYuanJuMin.ToString();
    }

    /// <summary>
    /// 关闭战后结算界面
    /// </summary>
    public void CloseSAFinishUI()
    {
        // Each service is checked on its own, so the leave request is still sent when the UI
        // service is missing, and the panel is still destroyed when the assault service is
        // missing.
        IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
        if(uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_SA_FinishUI_AttackSide);
        }

        ISavageAssaultSys savageAssaultSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
        if(savageAssaultSys != null)
        {
            savageAssaultSys.ReqLeaveNanManBattleField();
        }

    }

    /// <summary>
    /// 显示玩家战后的几个级别以及相应的显示
    /// 0:SS;1:S;2:A;3:B;4:C;
    /// </summary>
    /// <param name="iPlayerLevel"></param>
    private void SetPlayerEffectLevel(int iPlayerLevel)
    {
        // Hiding everything first keeps at most one badge visible across repeated calls.
        for (int i = 0; i < mArrGoEvaluateLevel.Length; ++i)
        {
            if (mArrGoEvaluateLevel[i] != null)
            {
                mArrGoEvaluateLevel[i].SetActive(false);
            }
        }

        // Negative or too-large indexes, including the -1 used for unknown grades, leave all
        // badges hidden instead of throwing.
        if (iPlayerLevel >= 0 && iPlayerLevel < mArrGoEvaluateLevel.Length && mArrGoEvaluateLevel[iPlayerLevel] != null)
        {
            mArrGoEvaluateLevel[iPlayerLevel].SetActive(true);
        }
    }



    /// <summary>
    /// 获得玩家部分战后评级的字符串，目前服务器回的是1-5级别
    /// </summary>
    /// <param name="iLevel"></param>
    /// <returns></returns>
    public  static string  GetStrSettlementLevel(int iLevel)
    {
        string strResult = string.Empty;
        // Server levels run from best to worst: 1 gives "SS" and 5 gives "C"; for example 3 gives
        // "A". Any other value returns an empty string.
        switch (iLevel)
        {
            case 1:
                {
                    strResult = "SS";
                }
                break;
            case 2:
                {
                    strResult = "S";
                }
                break;
            case 3:
                {
                    strResult = "A";
                }
                break;
            case 4:
                {
                    strResult = "B";
                }
                break;
            case 5:
                {
                    strResult = "C";
                }
                break;
            default:
                {
                    return string.Empty;
                }
                break;
        }

        return strResult;
    }

    /// <summary>
    ///  获得级别的显示id
    /// 0:SS;1:S;2:A;3:B;4:C;
    /// </summary>    
    private int GetEffectLevel(string strLevel)
    {
        int iResult = -1;
        // Inverse of GetStrSettlementLevel shifted down by one, so server level 2 becomes "S" and
        // then index 1. "D" maps to 5, which is shown only if the badge array has a sixth entry;
        // unknown or empty input returns -1.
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
