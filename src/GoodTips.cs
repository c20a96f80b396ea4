/*
 * Passes a goods item to the basic attribute panel, ignoring null props, non-goods props and props
 * that are not GamePropsItem.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

[System.Serializable]
public class GoodTips
{
    // 道具基础属性
    [Header("道具基础属性")]
    public GoodsBaseAttrDescInfo goodsBaseAttr;

    public GoodTips()
    {
    }

    /*通用道具显示*/
    public void ShowHide(GameProps kItem)
    {
        if (kItem == null)
        {
            return;
        }

        // Equipment props return here without touching the panel.
        if (kItem.PropsType != net.EnmItemType.ITEM_TYPE_GOODS)
        {
            return;
        }

        GamePropsItem kItemData = kItem as GamePropsItem;
        if (kItemData == null)
        {
            return;
        }

        if (goodsBaseAttr != null)
        {
            goodsBaseAttr.Show(kItemData);
        }
    }

    public void OnDestroy()
    {
        if (goodsBaseAttr != null)
        {
            goodsBaseAttr.OnDestroy();
            goodsBaseAttr = null;
        }
    }
}
