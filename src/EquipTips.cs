/*
 * Sends a prop shown in an item tip to the sub-panels that describe equipment: base attributes,
 * extra attributes, tempering stars, soul, holes and refinement. Goods reach only the star panel,
 * and only when they are star transfer items; other goods leave every panel untouched. Each panel
 * is optional and skipped when unassigned, and OnDestroy tears all of them down.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using net;

[System.Serializable]
public class EquipTips
{
    // 装备基础属性
    [Header("装备基础属性")]
    public EquipBaseAttrDescInfo equipBaseAttr;

    // 精炼属性
    [Header("精炼属性")]
    public EquipPropRefineDescInfo equipPropRefineAttr;
    

    // 装备基础额外属性
    [Header("装备基础额外属性")]
    public EquipBaseExtraAttrDescInfo equipBaseExtraAttr;

    // 淬炼信息
    [Header("淬炼信息")]
    public EquipStarInfo equipStartInfo;

    // 装备将魂属性
    [Header("装备将魂属性")]
    public EquipSoulAttrDescInfo equipSoulArrt;

    // 装备打孔属性
    [Header("装备打孔属性")]
    public EquipHoleAttrDescInfo equipHoleAttr;

    public EquipTips()
    {
    }

    /*显示装备*/
    public void ShowHide(GameProps kProps, EnmBagType BagType, int SlotIndex, bool WatchOtherFlag = false)
    {
        if (kProps == null)
            return;

        // A star transfer item shows its function value as the current star count, with 0 as the
        // second value.
        if (kProps.PropsType == EnmItemType.ITEM_TYPE_GOODS)
        {
            GamePropsItem PropsItem = kProps as GamePropsItem;
            if (PropsItem != null && PropsItem.IsEquipStarTranItem() && equipStartInfo != null)
            {
                equipStartInfo.Show(PropsItem.GetFuncVal(), 0);
            }
            // Returning here keeps goods away from the equipment panels.
            return;
        }
        // Any non-goods prop that is not a GamePropsEquip is ignored.
        GamePropsEquip kEquip = kProps as GamePropsEquip;
        if (kEquip == null)
            return;

        if (equipBaseAttr != null)
        {
            // 装备基础属性
            equipBaseAttr.SetBaseAttr(kEquip.m_kEquipBaseAttr, kEquip.m_kCSEquipAddStarAttr, kEquip.wearPos, BagType, WatchOtherFlag);
        }

        if (equipBaseExtraAttr != null)
        {
            // 装备基础额外属性
            equipBaseExtraAttr.Show(kEquip);
        }

        // Equipment without star data still calls Show with zeros instead of skipping the call.
        if (equipStartInfo != null)
        {
            // 淬炼加成
            if (kEquip.m_kCSEquipAddStarAttr != null)
                equipStartInfo.Show(kEquip.m_kCSEquipAddStarAttr.bCurrStar, kEquip.m_kCSEquipAddStarAttr.bStarBeforeMove);
            else
                equipStartInfo.Show(0, 0);
        }

        if (equipSoulArrt != null)
        {
            //  装备将魂属性
            equipSoulArrt.SetSoulAttr(kEquip, BagType, WatchOtherFlag);
        }

        if (equipHoleAttr != null)
        {
            // The hole panel is called without the item.
            equipHoleAttr.SetHoleInfo();
        }

        if (equipPropRefineAttr != null)
        {
            equipPropRefineAttr.SetRefineAttr(kEquip);
        }
    }

    /// <summary>
    /// Each panel's own OnDestroy runs before its reference is cleared; the owner must call this,
    /// since the class is not a MonoBehaviour.
    /// </summary>
    public void OnDestroy()
    {
        if (equipBaseAttr != null)
        {
            equipBaseAttr.OnDestroy();
            equipBaseAttr = null;
        }

        if (equipPropRefineAttr != null)
        {
            equipPropRefineAttr.OnDestroy();
            equipPropRefineAttr = null;
        }

        if (equipBaseExtraAttr != null)
        {
            equipBaseExtraAttr.OnDestroy();
            equipBaseExtraAttr = null;
        }

        if (equipStartInfo != null)
        {
            equipStartInfo.OnDestroy();
            equipStartInfo = null;
        }

        if (equipSoulArrt != null)
        {
            equipSoulArrt.OnDestroy();
            equipSoulArrt = null;
        }

        if (equipHoleAttr != null)
        {
            equipHoleAttr.OnDestroy();
            equipHoleAttr = null;
        }
    }
}
