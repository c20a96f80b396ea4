/*
 * Holds the inspector-assigned action buttons of an item tip panel and switches their visibility
 * for each display context. Every method checks each reference for null before calling SetActive,
 * so a prefab that leaves a slot empty simply skips that button. ShowBtnDefault and
 * DonotShowSellBtn set a broad baseline, ShowBtnByChatLink switches the action buttons off, and
 * the Hide methods only deactivate, so they narrow whatever baseline was set before them.
 * OnDestroy drops the references.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia;
using net;

/// <summary>
/// Serializable lets Unity store this plain class as a field of a component and show its fields,
/// labelled by the Header attributes, in the inspector.
/// </summary>
[System.Serializable]
public class BtnGroup
{
    // 装备佩戴按钮
    [Header("装备佩戴按钮")]
    public GameObject WearBtn;

    // 装备脱下按钮
    [Header("装备脱下按钮")]
    public GameObject TakeOffBtn;

    // 装备加工按钮
    [Header("装备加工按钮")]
    public GameObject UseBtn;


    // 装备出售按钮
    [Header("装备出售按钮")]
    public GameObject SellBtn;


    // 装备获取途径按钮
    [Header("装备获取途径按钮")]
    public GameObject GetWayBtn;


    // 宝石镶嵌按钮
    [Header("宝石镶嵌按钮")]
    public GameObject StoneInlaid;

    // 兑换按钮
    [Header("兑换按钮")]
    public GameObject ExchangeBtn;


    // 物品使用按钮
    [Header("物品使用按钮")]
    public GameObject GoodsUseBtn;

    // 物品批量使用按钮
    [Header("物品批量使用按钮")]
    public GameObject GoodsBatchUseBtn;

    // 物品出售按钮
    [Header("物品出售按钮")]
    public GameObject GoodsSellBtn;

    // 物品获取途径按钮
    [Header("物品获取途径按钮")]
    public GameObject GoodsGetWayBtn;

    // 道具合成按钮
    [Header("道具合成按钮")]
    public GameObject ItemHCBtn;

    [Header("装备淬炼按钮")]
    public GameObject StarBtn;
    // 拆解按钮
    [Header("拆解按钮")]
    public GameObject DispartBtn;

    // 升级橙装按钮
    [Header("升级橙装按钮")]
    public GameObject UpgradeOrangeBtn;
    
    /// <summary>
    /// Fields stay null until assigned in the inspector, which is why every method null-checks
    /// them.
    /// </summary>
    public BtnGroup()
    {
    }

    /*默认显示按钮*/
    public void ShowBtnDefault(EnmBagType bagType = EnmBagType.BAG_TYPE_PROP)
    {
        // Wear and take-off are switched only when both are assigned, and exactly one of the two
        // ends up visible.
        if (WearBtn != null && TakeOffBtn != null)
        {
            // Only the prop bag shows wear; every other bag type, such as an item already worn,
            // shows take-off instead.
            if (bagType == EnmBagType.BAG_TYPE_PROP)
            {
                WearBtn.SetActive(true);
                TakeOffBtn.SetActive(false);
            }
            else
            {
                WearBtn.SetActive(false);
                TakeOffBtn.SetActive(true);
            }
        }

        if (UseBtn != null)
        {
            UseBtn.SetActive(true);
        }

        if (SellBtn != null)
        {
            SellBtn.SetActive(true);
        }

        // Both get-way buttons start hidden in this baseline.
        if (GetWayBtn != null)
        {
            GetWayBtn.SetActive(false);
        }

        if (GoodsUseBtn != null)
        {
            GoodsUseBtn.SetActive(true);
        }

        if (GoodsBatchUseBtn != null)
        {
            GoodsBatchUseBtn.SetActive(true);
        }

        if (GoodsSellBtn != null)
        {
            GoodsSellBtn.SetActive(true);
        }

        if (GoodsGetWayBtn != null)
        {
            GoodsGetWayBtn.SetActive(false);
        }

        // Disassemble and orange-upgrade are hidden here, while StoneInlaid, ExchangeBtn,
        // ItemHCBtn and StarBtn keep whatever state they already had.
        if (DispartBtn != null)
        {
            DispartBtn.SetActive(false);
        }

        if (UpgradeOrangeBtn != null)
        {
            UpgradeOrangeBtn.SetActive(false);
        }
    }

    //聊天链接中隐藏操作按钮
    public void ShowBtnByChatLink()
    {
        // Get-way, StarBtn, DispartBtn and UpgradeOrangeBtn are not touched here, so they keep
        // their previous state.
        if (StoneInlaid != null) 
        {
            StoneInlaid.SetActive(false);
        }
        
        if (ExchangeBtn != null) 
        {
            ExchangeBtn.SetActive(false);
        }
        
        if (WearBtn != null)
        {
            WearBtn.SetActive(false);
        }

        if (TakeOffBtn != null)
        {
            TakeOffBtn.SetActive(false);
        }
        
        if (UseBtn != null) 
        {
            UseBtn.SetActive(false);
        }

        if (SellBtn != null) 
        {
            SellBtn.SetActive(false);
        }
        
        if (GoodsUseBtn != null) 
        {
            GoodsUseBtn.SetActive(false);
        }

        if (GoodsBatchUseBtn != null) 
        {
            GoodsBatchUseBtn.SetActive(false);
        }

        if (GoodsSellBtn != null) 
        {
            GoodsSellBtn.SetActive(false);
        }

        if (ItemHCBtn != null)
        {
            ItemHCBtn.SetActive(false);
        }
    }

    //显示按钮，不含出售
    public void DonotShowSellBtn(EnmBagType bagType = EnmBagType.BAG_TYPE_PROP)
    {
        // Same wear/take-off rule as ShowBtnDefault.
        if (WearBtn != null && TakeOffBtn != null)
        {
            if (bagType == EnmBagType.BAG_TYPE_PROP)
            {
                WearBtn.SetActive(true);
                TakeOffBtn.SetActive(false);
            }
            else
            {
                WearBtn.SetActive(false);
                TakeOffBtn.SetActive(true);
            }
        }

        if (UseBtn != null)
        {
            UseBtn.SetActive(true);
        }

        // Unlike ShowBtnDefault, both sell buttons are switched off.
        if (SellBtn != null)
        {
            SellBtn.SetActive(false);
        }

        if (GetWayBtn != null)
        {
            GetWayBtn.SetActive(false);
        }

        if (GoodsUseBtn != null)
        {
            GoodsUseBtn.SetActive(true);
        }

        if (GoodsBatchUseBtn != null)
        {
            GoodsBatchUseBtn.SetActive(true);
        }

        if (GoodsSellBtn != null)
        {
            GoodsSellBtn.SetActive(false);
        }

        if (GoodsGetWayBtn != null)
        {
            GoodsGetWayBtn.SetActive(false);
        }
    }

    /*隐藏物品出售按钮*/
    public void HideGoodsSellBtn()
    {
        if(GoodsSellBtn != null)
        {
            GoodsSellBtn.SetActive(false);
        }
    }

    /*隐藏物品使用按钮*/
    public void HideGoodsUseBtn()
    {
        // Batch use is hidden together with single use.
        if(GoodsUseBtn != null)
        {
            GoodsUseBtn.SetActive(false);
        }

        if (GoodsBatchUseBtn != null)
        {
            GoodsBatchUseBtn.SetActive(false);
        }
    }

    /*隐藏物品批量使用按钮*/
    public void HideGoodsBatchUseBtn()
    {
        if (GoodsBatchUseBtn != null)
        {
            GoodsBatchUseBtn.SetActive(false);
        }
    }

    /*隐藏装备出售按钮*/
    public void HideEquipSellBtn()
    {
        if(SellBtn != null)
        {
            SellBtn.SetActive(false);
        }
    }

    /*隐藏装备加工按钮*/
    public void HideJiaGongBtn()
    {
        if(UseBtn != null)
        {
            UseBtn.SetActive(false);
        }
    }

    /// <summary>
    /// The class is not a MonoBehaviour, so Unity never calls this; the owner must. Only the fields
    /// are cleared; the button GameObjects themselves are not destroyed.
    /// </summary>
    public void OnDestroy()
    {
        WearBtn = null;
        TakeOffBtn = null;
        UseBtn = null;
        SellBtn = null;
        GetWayBtn = null;
        StoneInlaid = null;
        ExchangeBtn = null;
        GoodsUseBtn = null;
        GoodsBatchUseBtn = null;
        GoodsSellBtn = null;
        GoodsGetWayBtn = null;
        ItemHCBtn = null;
        StarBtn = null;
    }
}
