/*
 * A shop sub-menu toggle that fills the shop center's central grid with the goods for its parent
 * menu name and its own name. On enable it binds to ShopCenter's shared list of goods currently
 * shown. When turned on, it asks the shop center service for goods by those names and destroys
 * every item in the shared list. It then clones the goods template once per entry, registers
 * ShopCenter.OnClickGoods on each clone and records it in the list. Because the list is shared,
 * switching sub-menus also replaces items that another sub-item created.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using Debug = CyteTia.Debug;
public class ShopMenuSubItem : MonoBehaviour 
{
	private string m_ParentMenuName;
	private string m_MenuName;

    public Text label;
    public Transform m_CentralAreaGrid;
    public GoodsItem m_goodsItemTmp;

    public ShopCenter m_ShopCenter;

    private List<GoodsItem> m_CurShowingGoods;

    void OnEnable()
    {
        if (label != null)
            m_MenuName = label.text;
        if (m_ShopCenter != null)
            m_CurShowingGoods = m_ShopCenter.CurShowingGoodsItem;
        else Debug.Error("未正確配置m_ShopCenter!");
    }

	public void SetMenuNames(string parentName, string selfName)
	{
        // Spaces are stripped from the parent name only, so GetGoods receives a parent key without
        // spaces and the sub name unchanged.
        m_ParentMenuName = parentName.Replace(" ", string.Empty);
		m_MenuName = selfName;
        if (label != null)
            label.text = m_MenuName;
	}

    public void OnMenuValueChanged(bool isOn)
    {
        // When turned off, only SwitchInfoOrTips(false) is called and the grid keeps its current
        // goods.
        if (isOn == true)
        {
            IShopCenterSys shopCenter = (IShopCenterSys)GameKernel.Get(EServiceType.ShopCenterSys);
            if (shopCenter != null)
            {
                List<GoodsItem.GoodsItemInfo> infoLst = shopCenter.GetGoods(m_ParentMenuName, m_MenuName);
                UpdateCenterAreaGoods(infoLst); 
            }
            
        }
        else m_ShopCenter.SwitchInfoOrTips(isOn);
    }

    public void UpdateCenterAreaGoods(List<GoodsItem.GoodsItemInfo> infoLst)
    {
        // Clearing runs before the null check, so a null goods list leaves the grid empty.
        RemoveAllGoodsItem();
        if (infoLst == null) return;
        for (int i = 0; i < infoLst.Count; i++)
        {
            GoodsItem tmpItem = AddGoodsItem();
            if (tmpItem != null)
            {
                tmpItem.UpdateInfo(infoLst[i]);
            }
        }
    }

    private GoodsItem AddGoodsItem()
    {
        if (m_goodsItemTmp == null)
        {
            Debug.Error("未正確配置m_GoodsItemTmp");
            return null;
        }
        var itemGo = Instantiate(m_goodsItemTmp) as GoodsItem;
        if (itemGo != null)
        {
            itemGo.transform.SetParent(m_CentralAreaGrid);
            itemGo.transform.localScale = Vector3.one;
            itemGo.transform.localPosition = Vector3.zero;
            itemGo.gameObject.SetActive(true);
            if (m_ShopCenter == null) Debug.Error("m_ShopCenter == null!!!");
            else itemGo.RegisterDelagate(m_ShopCenter.OnClickGoods);
            // Adding the clone to the shared list lets the next RemoveAllGoodsItem, from any
            // sub-item, destroy it.
            m_CurShowingGoods.Add(itemGo);
        }
        return itemGo;
    }

    private void RemoveAllGoodsItem()
    {
        if (m_CurShowingGoods == null) return;
        for (int i = 0; i < m_CurShowingGoods.Count; i++)
        {
            GoodsItem item = m_CurShowingGoods[i];
            if (item != null)
            {
                // Detaches the click handler registered in AddGoodsItem before the item is
                // destroyed at once.
                item.UnregisterDelegate(m_ShopCenter.OnClickGoods);
                DestroyImmediate(item.gameObject);
            }
        }
        m_CurShowingGoods.Clear();
    }

    private void _OnSpriteResourceLoaded(Sprite sprite, string error, string resourcePath, object customParam)
    {
        // customParam is expected to be the GoodsItem whose image receives the loaded sprite.
        GoodsItem item = (GoodsItem)customParam;
        if (item == null || sprite == null)
        {
            Debug.Error("Load Sprite " + sprite + " Error : " + error);
            return;
        }
        item.m_GoodsImg.sprite = sprite;
    }

    void OnDestroy()
    {
        m_ParentMenuName = null;
        m_MenuName = null;
        label = null;
        m_CentralAreaGrid = null;
        m_goodsItemTmp = null;
        m_ShopCenter = null;
        if (m_CurShowingGoods != null)
        {
            for (int i = 0; i < m_CurShowingGoods.Count; i++)
                m_CurShowingGoods[i] = null;
            m_CurShowingGoods = null;
        }
    }
}
