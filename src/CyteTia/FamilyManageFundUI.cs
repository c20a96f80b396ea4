/*
 * Hosts the family fund window. Its tabs sit in m_Toggles, indexed by the integer value of
 * EnumFamilyManageFundUITab, and TitleText follows the active tab. The static helpers find the
 * window or load it through the UI system and can select a tab. Start shows the allocate tab only
 * to members with the ALLOC_FUND right. It also writes the buy-fund title, chosen by official
 * position, unless a donate or allocate tab handler has already set m_TabTitleApplied. ClosePanel
 * destroys the whole window.
 */
using UnityEngine;
using tsf4g_tdr_csharp;
using UnityEngine.UI;
using bralevan;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    /// <summary>
    /// 家族资金管理界面
    /// </summary>
    public class FamilyManageFundUI : MonoBehaviour
    {
        /// <summary>
        /// Tabs in enum order; ToggleByType uses the enum value directly as the index.
        /// </summary>
        public Toggle[] m_Toggles;

        [SerializeField]
        Text TitleText;

        [SerializeField]
        Toggle AllocFundToggle;

        // 其他页签已设置标题时为 true
        bool m_TabTitleApplied;

        /// <summary>
        /// Returns the component only if the window is already loaded; it never starts a load.
        /// </summary>
        public static FamilyManageFundUI GetFamilyManageFundUI()
        {
            IUISys uiSystem = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSystem != null)
            {
                GameObject goFundUI = uiSystem.GetUI(UIID.UIID_FamilyManageFundUI);
                if (goFundUI != null)
                {
                    return goFundUI.GetComponent<FamilyManageFundUI>();
                }
            }
            return null;
        }

        // 打开家族资金管理界面
        public static void OpenUI(EnumFamilyManageFundUITab tab)
        {
            IUISys uiSystem = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSystem != null)
            {
                // The tab is selected inside the load callback, once the window object exists.
                uiSystem.ReqLoadUI(UIID.UIID_FamilyManageFundUI,
                    delegate (object uiPara, GameObject go)
                {
                    var ui = go.GetComponent<FamilyManageFundUI>();
                    if (ui != null)
                    {
                        ui.ToggleByType(tab);
                    }
                });
            }
        }
        // Use this for initialization
        void Start()
        {
            IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (familySys != null && AllocFundToggle != null)
            {
                    AllocFundToggle.gameObject.SetActive(familySys.IfHasRight(ENMFamilyRight.ALLOC_FUND));
                    // A tab handler may already have set a title before Start runs, so the default
                    // buy-fund title is written only when no such title was recorded.
                    if (!m_TabTitleApplied)
                    {
                        // The family master gets one title and every other position gets another.
                        // The buy-fund tab handler repeats the same choice.
                        if (familySys.GetHeroOfficialPos() == ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER)
                        {
                            TitleText.text = "購買流通資金";
                        }
                        else
                        {
                            TitleText.text = "購買家族資金";
                        }
                    }
            }
        }

        void OnDestroy()
        {
            if (m_Toggles != null)
            {
                for (int i = 0; i < m_Toggles.Length; i++)
                {
                    m_Toggles[i] = null;
                }
                m_Toggles = null;
            }
            TitleText = null;
            AllocFundToggle = null;
        }

        // 关闭页面
        public void ClosePanel()
        {
            IUISys uiSystem = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSystem != null)
            {
                uiSystem.DestroyUI(UIID.UIID_FamilyManageFundUI);
            }
        }

        // 页签值改变
        public void OnBuyFundToggleValChanged(bool check)
        {
            // Unlike the donate and allocate handlers, this one leaves m_TabTitleApplied
            // unchanged.
            if (check && TitleText != null)
            {
                IFamilySys familySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                if (familySys.GetHeroOfficialPos() == ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER)
                {
                    TitleText.text = "購買流通資金";
                }
                else
                {
                    TitleText.text = "購買家族資金";
                }
            }
        }

        public void OnDonateItemToggleValChanged(bool check)
        {
            if (check && TitleText != null)
            {
                TitleText.text = "捐獻家族物資";
                m_TabTitleApplied = true;
            }
        }

        public void OnAllocFundToggleValChanged(bool check)
        {
            if (check && TitleText != null)
            {
                TitleText.text = "分配家族資金";
                m_TabTitleApplied = true;
            }
        }

        /// <summary>
        /// 选中特定标签
        /// </summary>
        public void ToggleByType(EnumFamilyManageFundUITab eType)
        {
            // A tab value with no matching toggle slot is ignored rather than throwing. That
            // covers a null or empty array, an out-of-range index and an unassigned slot.
            int index = (int)eType;
            if (m_Toggles == null || m_Toggles.Length == 0 || 
                index < 0 || index >= m_Toggles.Length || m_Toggles[index] == null)
                return;

            m_Toggles[index].isOn = true;
        }
    }
}
