/*
 * Fills a paged grid of icon boxes with items from the equipment and prop bags, filtered by a
 * selectable category, for linking items into chat. Awake collects up to ms_iNumPage YLIconGrid
 * pages from the children of m_kIconCellRoot and subscribes to the props system's bag-refresh
 * event. Start, each refresh and each category button click all go through ClassifyShowProps,
 * which clears boxes and packs the matching items into consecutive boxes. GetIconBoxFormSlotID
 * maps a flat box index onto a page and a box within it. m_ePropsShowType keeps the last category,
 * so refreshes redraw with the same filter.
 */
using UnityEngine;
using CyteTia;
using net;
using CyteTia.Framework;

public class ChatPropsLink : MonoBehaviour {

    /// <summary>
    /// Parent whose children carry the YLIconGrid pages; if unset, no pages are collected, every
    /// box lookup returns null and nothing is drawn.
    /// </summary>
    public GameObject m_kIconCellRoot;
	YLScrollView m_YLScrollView;
    //背包中显示的道具分类类型
    private Bag.EnmPropsClassify m_ePropsShowType = Bag.EnmPropsClassify.PROPS_SHOW_ALL;

    /// <summary>
    /// Boxes per page; used as the divisor when mapping a flat box index, and times ms_iNumPage as
    /// the total number of boxes ClassifyShowProps handles.
    /// </summary>
    public int ms_iIconboxNumPerPage = 21;
    public int ms_iNumPage = 8;
    /// <summary>
    /// Page slots filled in child order by Awake; its length bounds the page index
    /// GetIconBoxFormSlotID accepts.
    /// </summary>
    YLIconGrid[] m_kIconGridList = new YLIconGrid[PackBag.ms_iNumPage];

	// Use this for initialization
    void Awake()
    {
        if (m_kIconCellRoot != null)
        {
            int iGridNum = 0;
            for (int i = 0; i < m_kIconCellRoot.transform.childCount; ++i)
            {
                // Stops once ms_iNumPage pages are found, so extra children are ignored; children
                // without a YLIconGrid are skipped without using up a page, keeping the found
                // pages packed at the front of the list.
                if (iGridNum >= ms_iNumPage)
                {
                    break;
                }

                Transform kChild = m_kIconCellRoot.transform.GetChild(i);
                if (!kChild)
                {
                    continue;
                }

                YLIconGrid kCell = kChild.GetComponent<YLIconGrid>();
                if (kCell)
                {
                    m_kIconGridList[iGridNum] = kCell;
                    ++iGridNum;
                }
            }
        }

        // Subscribed here and removed in OnDestroy, so a destroyed component is not called back
        // when the bag changes.
        CyteTia.IGamePropsSys gpm = (CyteTia.IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
        if (gpm != null)
        {
            gpm.OnRefreshBag += OnRefreshBag;
        }
		// Cached for OnBtnClickClassify, which checks it for null in case no child carries a
		// YLScrollView.
		m_YLScrollView = this.gameObject.GetComponentInChildren<CyteTia.YLScrollView> ();
    }

    void Start()
    {
        // First draw uses the stored category, which defaults to PROPS_SHOW_ALL.
        ClassifyShowProps(m_ePropsShowType);
    }

    void OnDestroy()
    {
        CyteTia.IGamePropsSys gpm = (CyteTia.IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
        if (gpm != null)
        {
            gpm.OnRefreshBag -= OnRefreshBag;
        }

        m_kIconCellRoot = null;
        if (m_kIconGridList != null)
        {
            for (int i = 0; i < m_kIconGridList.Length; ++i)
            {
                m_kIconGridList[i] = null;
            }
        }
		m_YLScrollView = null;
    }

    /// <summary>
    /// Bag-change handler; redraws with the stored category so the current filter survives
    /// refreshes.
    /// </summary>
    void OnRefreshBag()
    {
        Initiate();
    }

    void Initiate()
    {
        ClassifyShowProps(m_ePropsShowType);
    }

    //点击某分类按钮
    public void OnBtnClickClassify(int iClassifyType)
    {
        // The button's int is cast straight to the category enum; a value outside the four handled
        // cases makes IsValidClassify reject every item, so the grid ends up empty.
        ClassifyShowProps((Bag.EnmPropsClassify)iClassifyType);
		// Returns to the first page because the packed results always start at box 0.
		if (m_YLScrollView != null) {
			m_YLScrollView.ScrollToFirstPage ();
		}
    }

    /// <summary>
    /// Stores the category, then writes matching items into boxes 0, 1, 2 and on with no gaps,
    /// recording on each box the bag and slot it came from. A missing props system or pack returns
    /// early and leaves the boxes as they were.
    /// </summary>
    private void ClassifyShowProps(Bag.EnmPropsClassify enmPropsClassfiy)
    {
        m_ePropsShowType = enmPropsClassfiy;

        CyteTia.IGamePropsSys gpm = (CyteTia.IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
        if (gpm == null)
        {
            return;
        }

        PackBase pack = gpm.GetPack(EnmBagType.BAG_TYPE_PROP);

        // Total boxes across all pages, e.g. 8 pages × 21 = 168 with the default field values.
        int iNumSlot = ms_iNumPage * ms_iIconboxNumPerPage;

        //全部：优先显示装备，然后显示其它道具
        if (enmPropsClassfiy == Bag.EnmPropsClassify.PROPS_SHOW_ALL)
        {
            // ALL mode lists every equipment bag item first, with the equipped overlay, then every
            // prop bag item, continuing from the same write cursor.
            pack = gpm.GetPack(EnmBagType.BAG_TYPE_EQUIP);
            if (pack == null)
            {
                return;
            }

            int iValidIconBoxIndex = 0;
            int iEquipPackSize = pack.GetPackSize();
            for (int iSlotIndex = 0; iSlotIndex < iEquipPackSize; iSlotIndex++)
            {
                // The write cursor never runs ahead of iSlotIndex, so clearing box iSlotIndex
                // never wipes an item already written this pass; a null box means the grid has run
                // out.
                IconBox iconBox = GetIconBoxFormSlotID(iSlotIndex);
                if (iconBox == null)
                {
                    break;
                }
                iconBox.Clear(false);

                GameProps propsItem = gpm.GetProps(EnmBagType.BAG_TYPE_EQUIP, iSlotIndex);
                bool bIsValidClassify = IsValidClassify(enmPropsClassfiy, propsItem, true);
                if (bIsValidClassify)
                {
                    IconBox iconBoxValid = GetIconBoxFormSlotID(iValidIconBoxIndex);
                    if (iconBoxValid != null)
                    {
                        iconBoxValid.BagType = EnmBagType.BAG_TYPE_EQUIP;
                        iconBoxValid.SlotIndex = iSlotIndex;
                        SetIconBoxProps(iconBoxValid, propsItem, true);
                        ++iValidIconBoxIndex;
                    }
                }
            }//for

            pack = gpm.GetPack(EnmBagType.BAG_TYPE_PROP);
            if (pack == null)
            {
                return;
            }

            int iPropPackSize = pack.GetPackSize();
            for (int iSlotIndex = 0; iSlotIndex < iPropPackSize; iSlotIndex++)
            {
                // This pass clears from the write cursor onward. Boxes left over from an earlier,
                // longer list are emptied after the loop.
                IconBox iconBox = GetIconBoxFormSlotID(iValidIconBoxIndex);
                if (iconBox == null)
                {
                    break;
                }
                iconBox.Clear(false);

                GameProps propsItem = gpm.GetProps(EnmBagType.BAG_TYPE_PROP, iSlotIndex);
                bool bIsValidClassify = IsValidClassify(enmPropsClassfiy, propsItem);
                if (bIsValidClassify)
                {
                    IconBox iconBoxValid = GetIconBoxFormSlotID(iValidIconBoxIndex);
                    if (iconBoxValid != null)
                    {
                        iconBoxValid.BagType = EnmBagType.BAG_TYPE_PROP;
                        iconBoxValid.SlotIndex = iSlotIndex;
                        SetIconBoxProps(iconBoxValid, propsItem);
                        ++iValidIconBoxIndex;
                    }
                }
            }//for

            // E.g. with 30 items written, boxes 30 to 167 are cleared.
            for (int iBoxIndex = iValidIconBoxIndex; iBoxIndex < iNumSlot; iBoxIndex++)
            {
                IconBox iconBoxRest = GetIconBoxFormSlotID(iBoxIndex);
                if (iconBoxRest == null)
                {
                    break;
                }
                iconBoxRest.Clear(false);
            }
        }
        else
        {
            pack = gpm.GetPack(EnmBagType.BAG_TYPE_PROP);
            if (pack == null)
            {
                return;
            }

            int iValidIconBoxIndex = 0;
            // Walks prop bag slots up to the box count rather than the pack size, clearing box
            // iSlotIndex on each step; since the cursor never passes it, every box up to the end
            // of the grid is cleared before or as matches are written.
            for (int iSlotIndex = 0; iSlotIndex < iNumSlot; iSlotIndex++)
            {
                IconBox iconBox = GetIconBoxFormSlotID(iSlotIndex);
                if (iconBox == null)
                {
                    break;
                }
                iconBox.Clear(false);

                GameProps propsItem = gpm.GetProps(EnmBagType.BAG_TYPE_PROP, iSlotIndex);
                bool bIsValidClassify = IsValidClassify(enmPropsClassfiy, propsItem);
                if (bIsValidClassify)
                {
                    IconBox iconBoxValid = GetIconBoxFormSlotID(iValidIconBoxIndex);
                    if (iconBoxValid != null)
                    {
                        iconBoxValid.BagType = EnmBagType.BAG_TYPE_PROP;
                        iconBoxValid.SlotIndex = iSlotIndex;
                        SetIconBoxProps(iconBoxValid, propsItem);
                        ++iValidIconBoxIndex;
                    }
                }
            }//for
        }
    }//ClassifyShowProps

    /// <summary>
    /// Page is index / per-page and box is index % per-page, e.g. index 45 with 21 per page gives
    /// page 2, box 3. Returns null past the page list or for an empty page slot.
    /// </summary>
    IconBox GetIconBoxFormSlotID(int iGrid)
    {
        int iGridIconPageIndex = iGrid / ms_iIconboxNumPerPage;
        if (iGridIconPageIndex < m_kIconGridList.Length)
        {
            YLIconGrid pIconGrid = m_kIconGridList[iGridIconPageIndex];
            if (pIconGrid != null)
            {
                int iGridIconSlot = iGrid % ms_iIconboxNumPerPage;
                return pIconGrid.GetIconBox(iGridIconSlot);
            }
        }

        return null;
    }

	//根据分类方式，判断此道具是否为有效道具
    bool IsValidClassify(Bag.EnmPropsClassify enmPropsClassfiy, GameProps kGameProps, bool bEquip = false)
    {
        if (kGameProps == null)
        {
            return false;
        }

        EnmItemType eItemType = kGameProps.PropsType;

        switch(enmPropsClassfiy)
        {
            case Bag.EnmPropsClassify.PROPS_SHOW_ALL:
                return true;
            case Bag.EnmPropsClassify.PROPS_SHOW_EQUIP:
                if (eItemType == EnmItemType.ITEM_TYPE_EQUIP)
                {
                    return true;
                }
                break;
            case Bag.EnmPropsClassify.PROPS_SHOW_STONE:
                if (eItemType == EnmItemType.ITEM_TYPE_GOODS)
                {
                    GamePropsItem kGoodsProp = kGameProps as GamePropsItem;
                    if (kGoodsProp != null && kGoodsProp.PropsMainType == EnmPropsItemMainType.ITEM_PROPS_STONE)
                    {
                        return true;
                    }
                }
                break;
            case Bag.EnmPropsClassify.PROPS_SHOW_MATERIAL:
                if (eItemType == EnmItemType.ITEM_TYPE_GOODS)
                {
                    GamePropsItem kGoodsProp = kGameProps as GamePropsItem;
                    if (kGoodsProp != null && kGoodsProp.PropsMainType == EnmPropsItemMainType.ITEM_PROPS_MATERIAL)
                    {
                        return true;
                    }
                }
                break;
        }

        return false;
    }//IsValidClassify

    /// <summary>
    /// Passes the flag set 3 to SetProps, adding 256 when the item's CooldownType is positive; with
    /// bEquiped it also sets the Equiped_Layer image. A null box is ignored.
    /// </summary>
    void SetIconBoxProps(IconBox kIconBox, GameProps kProps, bool bEquiped = false)
    {
        if (kIconBox != null)
        {
            int iShowFlags = 3;
            if (kProps != null && kProps.CooldownType > 0)
            {
                iShowFlags |= 256;
            }
            kIconBox.SetProps(kProps, iShowFlags);

            if (bEquiped)
            {
                string sEquipedIcon = "Equip_RGB";
                kIconBox.SetIconImage(EnumIconBoxLayer.Equiped_Layer, sEquipedIcon);
            }
        }
    }//SetIconBoxProps
}//ChatPropsLink
