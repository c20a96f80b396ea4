/*
 * Fills a gift contents panel. Awake collects icon grids from the children of m_kIconCellRoot, and
 * Start writes the gift's name and one icon for each entry in the props system's gift list.
 * Entries are laid out ms_iIconboxNumPerPage to a grid, and entries beyond the collected grids are
 * not shown. A confirm click destroys the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using net;
using CyteTia;
using CyteTia.Framework;
public class GiftContentUI : MonoBehaviour
{
    public Text m_texGiftName = null;
    public GameObject m_kIconCellRoot = null;

    public uint m_iGiftID = 0;
    public int ms_iIconboxNumPerPage = 10;

    //爆包之前两页
    public int ms_iNumPage = 2;
    /// <summary>
    /// Sized by PackBag.ms_iNumPage, while Awake fills at most ms_iNumPage entries.
    /// </summary>
    YLIconGrid[] m_kIconGridList = new YLIconGrid[PackBag.ms_iNumPage];
    // Use this for initialization
    void Awake()
    {
        if(m_kIconCellRoot != null)
        {
            // i counts the grids found and j the children scanned. Children without a YLIconGrid
            // are skipped, so the grids fill the array in child order without gaps.
            for (int i = 0, j = 0; j < m_kIconCellRoot.transform.childCount && i < ms_iNumPage; j++)
            {
                Transform kTransform = m_kIconCellRoot.transform.GetChild(j);
                if (kTransform)
                {
                    YLIconGrid kIconGirid = kTransform.GetComponent<YLIconGrid>();
                    if (kIconGirid)
                    {
                        m_kIconGridList[i] = kIconGirid;
                        i++;
                    }


                }
            }
        }
    }
    void Start()
    {
        BuildGiftItems();
    }
    void BuildGiftItems()
    {
        // 填充标题名
        if (m_texGiftName != null && m_iGiftID != 0)
        {
            m_texGiftName.text = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys).GetPropsItemNameByItemID(m_iGiftID);
        }
        var kList = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys).GetPropsItemGift();
        if (kList != null)
        {
            for (int i = 0; i < kList.Count; i++)
            {
                // Maps the list index to a grid and a cell; with 10 per page, entry 13 lands in
                // grid 1, cell 3.
                IconBox kIconBox = GetIconBoxFormSlotID(i);
                GameProps kProps = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys).BuildGameProps(kList[i].stBaseAttr);
                
                if (kProps != null && kIconBox != null)
                {
                    kIconBox.SetProps(kProps, (int)(EPropFrameFlags.Epff_ClearStack | EPropFrameFlags.Epff_Compose));
                }
            }
        }
    }
    CyteTia.IconBox GetIconBoxFormSlotID(int iIndex)
    {
        // Returns null when that page has no grid, and BuildGiftItems then skips the entry.
        int iPage = iIndex / ms_iIconboxNumPerPage;
        if (iPage < m_kIconGridList.Length)
        {
            YLIconGrid kGrid = m_kIconGridList[iPage];
            if (kGrid != null)
            {
                int iTempIndex = iIndex % ms_iIconboxNumPerPage;
                return kGrid.GetIconBox(iTempIndex);
            }
        }
        return null;
    }
    public void OnClickSure()
    {
        IUISys kUiSystem = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (kUiSystem != null)
        {
            kUiSystem.DestroyUI(UIID.UIID_GiftContentUI);
        }
    }
    void OnDestroy()
    {
        m_texGiftName = null;
        m_kIconCellRoot = null;
        if (m_kIconGridList != null)
        {
            for (int i = 0; i < m_kIconGridList.Length; i++)
            {
                m_kIconGridList[i] = null;
            }
        }
    }
}
