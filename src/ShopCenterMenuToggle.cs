/*
 * A top-level shop menu entry that expands into a group of sub-menu toggles. Start reads the menu
 * name and sub-menu names for its category from the shop center service, then clones ShopCenter's
 * sub-toggle template under m_Parent once per name. Turning the toggle on moves the clones
 * directly after itself in sibling order, shows them and selects the first. Turning it off
 * deselects and hides them. In both cases every active toggle in the shop center's central grid is
 * switched off.
 */
using UnityEngine.UI;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using UnityEngine;

public class ShopCenterMenuToggle : MonoBehaviour
{
	/// <summary>
	/// The enum values double as the category IDs passed to the shop center service.
	/// </summary>
	public enum ToogleType
	{
		Equip = 1,
		Gem = 2,
		Enhance = 3
	}

    public ToogleType m_Type;
    public ShopCenter m_ShopCenter;

	private Toggle m_Toggle;
    private List<ShopMenuSubItem> m_SubItemLst;
	private List<string> m_SubToggleNames;

    public Transform m_Parent;
    public Text label;

	private string m_MenuName;

    private void Start()
    {
        // Expects a Toggle on the same object; this is the toggle handed to
        // ShopCenter.OnClickToggle.
        m_Toggle = GetComponent<Toggle>();
        _InitSelf();
        _SetSubToggles();
    }

    public void OnToogleValueChanged(bool isOn)
    {
        if (isOn)
        {
            UnFoldSubMenu();
            m_ShopCenter.OnClickToggle(m_Toggle);
        }
        else FoldSubMenu();

        // Runs on both expand and collapse, clearing every active toggle in the central grid.
        foreach (var toggle in m_ShopCenter.m_CentralAreaGrid.ActiveToggles())
        {
            toggle.isOn = false;
        }
    }

    public void UnFoldSubMenu()
    {
        int l_iCurIndex = this.transform.GetSiblingIndex();
        for (int i = 0; i < m_SubItemLst.Count; i++)
        {
            Toggle tmpToggle = m_SubItemLst[i].transform.GetComponent<Toggle>();
            tmpToggle.transform.SetParent(m_Parent);
            tmpToggle.transform.localScale = Vector3.one;
            tmpToggle.transform.localPosition = Vector3.zero;
            // For example, if this toggle sits at sibling index 3, its sub-items take 4, 5 and 6,
            // so they appear directly below it under the shared parent.
            tmpToggle.transform.SetSiblingIndex(l_iCurIndex + i + 1);
            tmpToggle.gameObject.SetActive(true);
            // Selecting the first sub-item means the group never opens with no sub-menu chosen.
            if (i == 0) tmpToggle.isOn = true;
        }
    }

    public void FoldSubMenu()
    {
        for (int i = 0; i < m_SubItemLst.Count; i++)
        {
            Toggle tmpToggle = m_SubItemLst[i].transform.GetComponent<Toggle>();
            if (tmpToggle != null) tmpToggle.isOn = false;
            tmpToggle.gameObject.SetActive(false);            
        }
    }

    private void _InitSelf()
    {
        IShopCenterSys shopSys = (IShopCenterSys)GameKernel.Get(EServiceType.ShopCenterSys);
        switch (m_Type)
        {
            case ToogleType.Equip:
                m_MenuName = shopSys.GetMenuNameById((int)m_Type);                
                // GetHashCode on an int-based enum value returns the underlying int, so this
                // passes the same ID as (int)m_Type.
                m_SubToggleNames = shopSys.GetSubNamesByCategoryId(ToogleType.Equip.GetHashCode());
                break;
            case ToogleType.Gem:
                m_MenuName = shopSys.GetMenuNameById((int)m_Type);
                m_SubToggleNames = shopSys.GetSubNamesByCategoryId(ToogleType.Gem.GetHashCode());
                break;
            case ToogleType.Enhance:
                m_MenuName = shopSys.GetMenuNameById((int)m_Type);                
                m_SubToggleNames = shopSys.GetSubNamesByCategoryId(ToogleType.Enhance.GetHashCode());
                break;
            // Any other value leaves m_SubToggleNames unassigned.
            default:
                m_MenuName = null;
                break;
        }

        if (label != null)
            label.text = m_MenuName;       
    }

    private void _SetSubToggles()
    {
        m_SubItemLst = new List<ShopMenuSubItem>();
        for (int i = 0; i < m_SubToggleNames.Count; i++)
        {
            string l_strSubMenu = m_SubToggleNames[i];
            // A missing ShopCenter or template skips each name, so the sub-item list can end up
            // shorter than the name list.
            if (m_ShopCenter == null || m_ShopCenter.m_SubToggle == null) continue;
            var l_goItem = Instantiate(m_ShopCenter.m_SubToggle.gameObject) as GameObject;
            if (l_goItem == null) continue;
            ShopMenuSubItem l_CommonItem = l_goItem.GetComponent<ShopMenuSubItem>();
            l_CommonItem.SetMenuNames(m_MenuName, l_strSubMenu);
            l_goItem.transform.localPosition = Vector3.zero;
            l_goItem.transform.localScale = Vector3.one;
            // SetParent keeps the world position by default, so the local position and scale set
            // above may be recomputed; UnFoldSubMenu applies zero position and unit scale again
            // after its own SetParent.
            l_goItem.transform.SetParent(m_Parent);            
            m_SubItemLst.Add(l_CommonItem);
        }
    }

    private void OnDestroy()
    {
        m_ShopCenter = null;
        m_Toggle = null;
        if (m_SubItemLst != null)
        {
            for (int i = 0; i < m_SubItemLst.Count; i++)
                m_SubItemLst[i] = null;
            m_SubItemLst = null;
        }
        if (m_SubToggleNames != null)
        {
            for (int i = 0; i < m_SubToggleNames.Count; i++)
                m_SubToggleNames[i] = null;
            m_SubToggleNames = null;
        }

        m_Parent = null;
        label = null;
        m_MenuName = null;
    }
}
