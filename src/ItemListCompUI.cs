/*
 * Lays out a horizontal row of item icons in a scroll view and reuses child cells. Awake reads the
 * scroll width and the layout group's left padding and spacing. Clear deactivates every child and
 * puts it in the free list. Each PushItem takes a free cell or builds one, fills it, and
 * recomputes the row width: the row is centred with scrolling off, or left-aligned with scrolling
 * on. InitByPWorldID clears the list and fills it from a world's award config, either from a
 * gift's contents or from the config's own award items.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
/**
 * 道具列表，用于horizontal layout 显示,需要绑定到containers上
 * 
 * 
 * 使用注意：
 * 
 * itemStyle挂载的source 独立性要保证，不能多个挂载的图集相同路径继承得到
 * 
 */
public class ItemListCompUI : MonoBehaviour
{
    public ScrollRect m_scroll;
    public RectTransform m_contents;
    public GameObject m_itemStyleObj;
    /// <summary>
    /// Cells deactivated by the last Clear, reused from the front by PushItem.
    /// </summary>
    private List<GameObject> m_freeItemList = new List<GameObject>();
    private float m_fItemSpace;
    private float m_fPaddingLeft;
    /// <summary>
    /// Number of cells pushed since the last Clear; used in the width calculation.
    /// </summary>
    private int m_iItemCount = 0;
    /// <summary>
    /// The scroll rect's sizeDelta width, read once in Awake; later resizes are not picked up.
    /// </summary>
    private float m_fScrollLimitWidth;
    /// <summary>
    /// Fixed width of one cell in layout units, used instead of measuring cells.
    /// </summary>
    static private float ms_itemWidth = 76.0f;
    void Awake()
    {
        if (m_scroll != null)
        {
            RectTransform rect = m_scroll.GetComponent<RectTransform>();
            if (rect != null)
                m_fScrollLimitWidth = rect.sizeDelta.x;
        }

        if (m_contents != null)
        {
            HorizontalLayoutGroup group = m_contents.GetComponent<HorizontalLayoutGroup>();
            if (group != null)
            {
                m_fPaddingLeft = group.padding.left;
                m_fItemSpace = group.spacing;
            }
        }
    }

    void OnDestroy()
    {
        m_scroll = null;
        m_contents = null;
        if (m_itemStyleObj != null)
            m_itemStyleObj = null;
        if (m_freeItemList != null)
        {
            for (int i = 0; i < m_freeItemList.Count; i++)
                m_freeItemList[i] = null;
            m_freeItemList = null;
        }
    }

    public void Clear()
    {
        // The free list is emptied before it is refilled, so cells are not listed twice when Clear
        // runs again; every child, including inactive ones, is added back.
        m_freeItemList.Clear();
        if (m_contents != null)
        {
            int iChildCnt = m_contents.transform.childCount;
            for (int i = 0; i < iChildCnt; i++)
            {
                Transform child = m_contents.transform.GetChild(i);
                if (child != null)
                {
                    child.gameObject.SetActive(false);
                    m_freeItemList.Add(child.gameObject);
                }
            }
        }
        m_iItemCount = 0;
    }

    public bool PushItem(uint uiItemID, int iItemCnt, byte bColor, byte bPrefix, byte bBindStatus, bool bShowTips = true, string strExtraDes = null)
    {
        if (m_contents == null)
            return false;

        IGamePropsSys propsSys = Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
        if (propsSys != null)
        {
            GameProps props = propsSys.BuildGameProps(uiItemID);
            if (props != null)
            {
                // A count of 0 or less shows as 1, and an equipment colour of 0 becomes 1. Prefix
                // and bind status are applied only when above 0.
                props.Count = (iItemCnt <= 0) ? 1 : iItemCnt;
                if (props.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
                    props.Color = (bColor <= 0) ? (byte)1 : bColor;
                if (bPrefix > 0)
                    props.Quality = bPrefix;
                if (bBindStatus > 0)
                    props.SetBindStatus(bBindStatus);
                // Returns false when the props service is missing or no props can be built for the
                // ID.
                return PushItem(props, bShowTips, strExtraDes);
            }
        }
        return false;
    }

    public bool PushItem(GameProps props, bool bShowTips = true, string strExtraDes = null)
    {
        if (m_contents == null || props == null)
            return false;

        GameObject itemobj = null;
        if (m_freeItemList.Count > 0)
        {
            // The oldest free cell is reused first.
            itemobj = m_freeItemList[0];
            m_freeItemList.RemoveAt(0);
        }

        // Without a style prefab, a cell is built in code with a background Image and an IconBox.
        if (m_itemStyleObj != null)
        {
            if (itemobj == null)
            {
                itemobj = Instantiate(m_itemStyleObj) as GameObject;
            }

            if (itemobj == null)
                return false;

            // The local transform is reset after parenting, so reused cells lose any old offset,
            // scale or rotation.
            itemobj.transform.SetParent(m_contents, false);
            itemobj.transform.localScale = Vector3.one;
            itemobj.transform.localRotation = Quaternion.identity;
            itemobj.transform.localPosition = Vector3.zero;
            itemobj.SetActive(true);

            ItemDataUI myitemData = itemobj.GetComponent<ItemDataUI>();
            if (myitemData != null)
            {
                myitemData.SetProps(props, bShowTips);
                myitemData.SetDesc(strExtraDes);
            }
        }
        else
        {
            if (itemobj == null)
            {
                // A cell built in code gets a RectTransform and the UI layer. The Image and
                // IconBox below are added only if missing, so reused cells keep theirs.
                itemobj = new GameObject();
                itemobj.AddComponent<RectTransform>();
                itemobj.layer = LayerMask.NameToLayer("UI");
            }

            itemobj.transform.SetParent(m_contents, false);
            itemobj.transform.localScale = Vector3.one;
            itemobj.transform.localRotation = Quaternion.identity;
            itemobj.transform.localPosition = Vector3.zero;
            itemobj.SetActive(true);


            Image img = itemobj.GetComponent<Image>();
            if (img == null)
            {
                img = itemobj.AddComponent<Image>();
            }
            if (img != null)
            {
                img.sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, "item_bg_RGB");
                img.material = PublicResource.data.CommonMaterial;
                img.SetNativeSize();
            }


            IconBox iconbox = itemobj.GetComponent<IconBox>();
            if (iconbox == null)
            {
                iconbox = itemobj.AddComponent<IconBox>();
            }
            if (iconbox != null)
            {
                if (bShowTips)
                {
                    iconbox.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                    iconbox.m_eTipsType = EnmuTipsType.IconTips_NoBtn;
                }
                else
                {
                    iconbox.m_eClickEventType = EnmuIconClickEventType.IconClick_None;
                }
                iconbox.SetProps(props);
            }
        }
        m_iItemCount++;
        // Example: padding 10, spacing 4 and 3 items give 10+76*3+2*4 = 246. With a scroll width
        // of 400 the leftover is 154, so scrolling is turned off and the contents move 77 to
        // centre the row. With 6 items the width is 486, scrolling is on and the position is zero.
        // A leftover of exactly 0 takes the scrolling branch.
        float fPanelWidth = m_fPaddingLeft + ms_itemWidth * m_iItemCount + (m_iItemCount - 1) * m_fItemSpace;
        float fValue = m_fScrollLimitWidth - fPanelWidth;
        if (fValue > 0)
        {
            if (m_scroll != null)
            {
                m_scroll.enabled = false;
            }
            m_contents.anchoredPosition = new Vector2(fValue /2, 0.0f);
        }
        else
        {
            if (m_scroll != null)
            {
                m_scroll.enabled = true;
            }
            m_contents.anchoredPosition = Vector2.zero;
        }

        return true;
    }

    /// <summary>
    /// Static; a null list does nothing.
    /// </summary>
    public static void InitByPWorldID(ItemListCompUI ui, uint uiPWorldID)
    {
        if (ui == null)
            return;

        // Clearing comes first, so every early return below leaves an empty list.
        ui.Clear();

        IDungeonManager kIDungeonManager = Framework.GameKernel.Get<IDungeonManager>(EServiceType.DungeonManager);
        if (kIDungeonManager == null)
            return;
        pelnelix.PWorldAwardConfData confData = kIDungeonManager.GetPWorldAwardConf(uiPWorldID);
        if (confData == null)
            return;

        // A nonzero AwardItemShowID uses the gift's contents. Entries that are null or have item
        // ID 0 are skipped, counts of 0 or less show as 1, and both services must be present or
        // nothing is added.
        if (confData.AwardItemShowID != 0)
        {
            FuliSys fuliSys = Framework.GameKernel.Get<FuliSys>(EServiceType.FuliSys);
            IGamePropsSys kIGamePropsSys = Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (kIGamePropsSys != null && fuliSys != null)
            {
                pelnelix.FuliGift giftData = fuliSys.GetFuliGiftByGiftID(confData.AwardItemShowID);
                if (giftData != null)
                {
                    for (int i = 0; i < giftData.GiftContent.Length; i++)
                    {
                        pelnelix.GiftItem item = giftData.GiftContent[i];
                        if (item == null || item.ItemID == 0)
                            continue;
                        GameProps propData = kIGamePropsSys.BuildGameProps((uint)item.ItemID);
                        if (propData != null)
                        {
                            propData.Count = (item.ItemNum <= 0) ? 1 : item.ItemNum;
                            ui.PushItem(propData);
                        }
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < confData.AwardItem.Length; i++)
            {
                pelnelix.PWorldAwardItemNode node = confData.AwardItem[i];
                if (node != null)
                {
                    // The per-field overload applies the colour, prefix and bind-status rules to
                    // each config node.
                    ui.PushItem(node.ItemNo, node.ItemCount, node.ItemColor, node.ItemPrefix, node.ItemBindStatus);
                }
            }
        }
    }
}
