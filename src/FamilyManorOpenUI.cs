/*
 * A dialog for acquiring a family manor with either gold or family funds. Start fills both cost
 * labels from game config values. Each button passes its money type to the family building
 * manager's OnReqGetManor and then calls CloseDlg.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using bralevan;
using net;
using tsf4g_tdr_csharp;

public class FamilyManorOpenUI : MonoBehaviour
{
    public Text m_kUseGoldText;

    public Text m_kUseFamilySilverText;

    void Start()
    {
        if (m_kUseGoldText != null)
        {
            GameBaseConfData conf = SysUtl.GetGameConfData((uint)GameBaseConfKey.KEY_FAMILY_MANOR_GIVE_GOLD);
            if (conf != null)
            {
                // If the config entry is missing, the label keeps its scene text.
                m_kUseGoldText.text = string.Format("消耗{0}金子", conf.value);
            }
        }

        if (m_kUseFamilySilverText != null)
        {
            GameBaseConfData conf = SysUtl.GetGameConfData((uint)GameBaseConfKey.KEY_FAMILY_MANOR_GIVE_FAMILYMONEY);
            if (conf != null)
            {
                m_kUseFamilySilverText.text = string.Format("消耗{0}家族資金", conf.value);
            }
        }
    }

    public void CloseDlg()
    {
        IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
        if (uiSys != null)
        {
        }
    }

    // 使用金币获取领地
    public void OnGetManorUseGold()
    {
        IFamilySys familySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
        // The request is skipped when the family system or its building manager is absent, but
        // CloseDlg is still called.
        FamilyBuildingMgr buildMgr = familySys == null ? null : familySys.GetFamilyBuildingMgr();
        if (buildMgr != null)
        {
            buildMgr.OnReqGetManor(EnmMoneyType.ENM_MONEY_TYPE_GOLD);
        }

        CloseDlg();
    }

    // 使用家族资金获取领地
    public void OnGetManorUseFamilySilver()
    {
        IFamilySys familySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
        FamilyBuildingMgr buildMgr = familySys == null ? null : familySys.GetFamilyBuildingMgr();
        if (buildMgr != null)
        {
            buildMgr.OnReqGetManor(EnmMoneyType.ENM_MONEY_TYPE_SILVER);
        }

        CloseDlg();
    }

}
