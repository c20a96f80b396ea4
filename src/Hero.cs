using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using UnityEngine.UI;

/// <summary>
/// Hero screen (UIID_Hero): the bag with the equipment page beside it, and the attribute, title,
/// military and assistant tabs. Sell-for-bound-silver mode swaps the equipment page for the colour
/// toggles of the sell list.
/// </summary>
public class Hero : MonoBehaviour
{
    public Bag m_bagScript;
    public GameObject m_bagObj;
    public GameObject m_heroEquipPage;
    public GameObject m_objWarehouse;
    public AssistantUI m_assistantUI;
    public HeroAttrInfo m_heroAttrInfo;

    /// <summary>
    /// Tab toggles and their pages, both indexed by EnmBagTabType.
    /// </summary>
    public Toggle[] m_tabToggles;
    public GameObject[] m_tabPages;

    /// <summary>
    /// Classify toggles of the bag, indexed by Bag.EnmPropsClassify (all, equip, stone, material,
    /// fujiang).
    /// </summary>
    public Toggle[] m_classifyToggles;

    /// <summary>
    /// Colour toggles of sell mode (white, blue, yellow, green) and the panel holding them.
    /// </summary>
    public Toggle[] toggleEqupip;
    public GameObject m_sellBindSilverRoot;

    public GameObject m_militaryRedPoint;
    public GameObject m_levelSealRedPoint;

    public static Hero GetHeroUI()
    {
        return Singleton<UISys>.Instance.GetUI<Hero>(UIID.UIID_Hero);
    }

    /// <summary>
    /// Turns the tab on and shows its page only.
    /// </summary>
    public void ToggleBagType(EnmBagTabType type)
    {
        int index = (int)type;
        if (m_tabToggles != null && index < m_tabToggles.Length && m_tabToggles[index] != null)
        {
            m_tabToggles[index].isOn = true;
        }
        if (m_tabPages != null)
        {
            for (int i = 0; i < m_tabPages.Length; i++)
            {
                if (m_tabPages[i] != null)
                {
                    m_tabPages[i].SetActive(i == index);
                }
            }
        }
    }

    public void OnClickAssistantBtn()
    {
        if (m_assistantUI != null)
        {
            m_assistantUI.gameObject.SetActive(true);
            m_assistantUI.ShowAssistantActivityUI();
        }
    }

    public HeroAttrInfo GetHeroAttrInfo()
    {
        if (m_heroAttrInfo == null)
        {
            m_heroAttrInfo = GetComponentInChildren<HeroAttrInfo>(true);
        }
        return m_heroAttrInfo;
    }

    /// <summary>
    /// The military tab shows a red point while a level-up or the reward can be taken.
    /// </summary>
    public void RefreshMilitaryRedPoint()
    {
        if (m_militaryRedPoint == null)
        {
            return;
        }
        MilitaryManager military = Singleton<MilitaryManager>.Instance;
        m_militaryRedPoint.SetActive(military.CanMilitaryLevelUp() || military.m_CanAcquireAward);
    }

    public void OnOpenLevelSealFirstTime()
    {
        if (m_levelSealRedPoint != null)
        {
            m_levelSealRedPoint.SetActive(true);
        }
    }

    /// <summary>
    /// Turns on the classify toggle of the bag's current filter and the others off.
    /// </summary>
    public void ResetToggles(Bag.EnmPropsClassify type)
    {
        if (m_classifyToggles == null)
        {
            return;
        }
        for (int i = 0; i < m_classifyToggles.Length; i++)
        {
            if (m_classifyToggles[i] != null)
            {
                m_classifyToggles[i].isOn = (i == (int)type);
            }
        }
    }

    public void SwitchToSellBindSilver()
    {
        if (m_heroEquipPage != null)
        {
            m_heroEquipPage.SetActive(false);
        }
        if (m_sellBindSilverRoot != null)
        {
            m_sellBindSilverRoot.SetActive(true);
        }
    }

    public void SwitchToNormalBag()
    {
        if (m_sellBindSilverRoot != null)
        {
            m_sellBindSilverRoot.SetActive(false);
        }
        if (m_heroEquipPage != null)
        {
            m_heroEquipPage.SetActive(true);
        }
    }

    public void SelectIconBoxToSellAsBindSilver(IconBox iconBox)
    {
        if (m_bagScript != null)
        {
            m_bagScript.SelectIconBoxToSellAsBindSilver(iconBox);
        }
    }

    public void UpdateToSellItemInfoAfterRsp()
    {
        if (m_bagScript != null)
        {
            m_bagScript.UpdateAfterSellRsp();
        }
    }
}
