/*
 * Drives the item and equipment tooltip panel. SetGamePropsInfo records the bag type, slot and
 * item. It then sets up every child section and the button group from the item's kind, sell type,
 * stone data, hole count, exchange rights and compose flag. The button handlers below read those
 * three stored fields, so SetGamePropsInfo must run before any button is clicked. Most handlers
 * send a request or open another window through the kernel services, then destroy this panel by
 * its UI id. The panel also closes whenever the props system reports that any item was used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using net;
using pelnelix;

/// <summary>
/// Component on the tooltip prefab. The header-tagged fields are child sections wired in the
/// inspector. OnDestroy tears down each one that is set and then clears the reference.
/// </summary>
public class PropsTipsUI : MonoBehaviour
{
    [Header("道具或者装备tips显示控制")]
    public TipsShowHideControl tipsShowHideControl;

    [Header("道具或者装备共用信息")]
    public PropsCommonAttrDescInfo propsCommonAttr;

    [Header("道具Tips信息")]
    public GoodTips goodsTips;

    [Header("批量使用物品时选择数量")]
    public BatchUseGoodsUI batchUseGoods;

    [Header("装备Tips信息")]
    public EquipTips equipTips;

    [Header("装备对比Tips信息")]
    public EquipCompareTips equipCompareTips;

    [Header("按钮集合")]
    public BtnGroup btnGroup;

    [Header("装备对比Tips根节点")]
    public GameObject equipCompareUI;

    /// <summary>
    /// Item the panel currently describes. It is written by SetGamePropsInfo, even when null, and
    /// read by the use, sell, warehouse, exchange and upgrade handlers.
    /// </summary>
    public CyteTia.GameProps m_kGameProps;
    /// <summary>
    /// Bag type the item sits in. It is forwarded to the move, use, batch-use, compose, dismantle
    /// and split requests, and it picks which tab OpenEquipUpgradeWnd opens.
    /// </summary>
    public net.EnmBagType m_enmBagType;
    /// <summary>
    /// Slot index inside m_enmBagType. It is the source slot for every request and the icon index
    /// looked up in the upgrade window.
    /// </summary>
    public short m_siBagSlot;
    /// <summary>
    /// Nothing in this class writes this flag; it is only passed to equipTips.ShowHide. The caller
    /// must set it before SetGamePropsInfo for it to take effect.
    /// </summary>
    public bool bWatchOtherFlag = false;

    /// <summary>
    /// Typed view of m_kGameProps; it yields null when the item is not a goods item, because of the
    /// as-cast.
    /// </summary>
    public GamePropsItem PropsItem
    {
        get
        {
            return m_kGameProps as GamePropsItem;
        }
    }

    /// <summary>
    /// Typed view of m_kGameProps; it yields null for anything that is not equipment.
    /// </summary>
    public GamePropsEquip PropsEquip
    {
        get
        {
            return m_kGameProps as GamePropsEquip;
        }
    }

    /// <summary>
    /// Subscribes to the props system's use event so the tooltip closes after an item is used.
    /// Removing the handler before adding it keeps a single subscription. If the service is
    /// missing, the panel simply does not auto-close.
    /// </summary>
    private void Start()
    {
        IGamePropsSys gamePropSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
        if (gamePropSys != null)
        {
            gamePropSys.OnPropsUse -= OnPropsUse;
            gamePropSys.OnPropsUse += OnPropsUse;
        }
    }

    /// <summary>
    /// Unsubscribes first, so the props system stops calling into a destroyed panel. It then calls
    /// each section's own OnDestroy method explicitly and nulls the reference, so later null checks
    /// in handlers fail fast.
    /// </summary>
    void OnDestroy()
    {
        IGamePropsSys gamePropSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
        if (gamePropSys != null)
        {
            gamePropSys.OnPropsUse -= OnPropsUse;
        }
        if (null != tipsShowHideControl)
        {
            tipsShowHideControl.OnDestroy();
            tipsShowHideControl = null;
        }
        if (null != propsCommonAttr)
        {
            propsCommonAttr.OnDestroy();
            propsCommonAttr = null;
        }
        if (null != goodsTips)
        {
            goodsTips.OnDestroy();
            goodsTips = null;
        }
        if (null != batchUseGoods)
        {
            batchUseGoods.OnDestroy();
            batchUseGoods = null;
        }
        if (null != equipTips)
        {
            equipTips.OnDestroy();
            equipTips = null;
        }
        if (null != equipCompareTips)
        {
            equipCompareTips.OnDestroy();
            equipCompareTips = null;
        }
        if (null != btnGroup)
        {
            btnGroup.OnDestroy();
            btnGroup = null;
        }
        equipCompareUI = null;
        m_kGameProps = null;
    }

    /// <summary>
    /// The bag, slot and item arguments are ignored, so using any item, not only the one shown,
    /// closes this tooltip.
    /// </summary>
    private void OnPropsUse(GameProps kProps, EnmBagType enmBagType, int iSlot)
    {
        OnBtnCloseUI();
    }

    /// <summary>
    /// Stores the location and item first, then configures the panel in a fixed order. The order
    /// is: button visibility by tips type, then per-kind button rules for goods or equipment, then
    /// the content sections, sell labels, exchange and hole sections, stone text and the compose
    /// button. Later steps can override earlier ones; for example, the stone step hides the use
    /// button that an earlier step may have left visible.
    /// </summary>
    public void SetGamePropsInfo(net.EnmBagType enmBagType, short iBagSlot, CyteTia.GameProps kGameProps, CyteTia.EnmuTipsType tipsType)
    {
        m_enmBagType = enmBagType;
        m_siBagSlot = iBagSlot;
        m_kGameProps = kGameProps;
        // A null item still overwrites the stored fields, so handlers that test m_kGameProps for
        // null do nothing afterwards. No section is refreshed in that case.
        if (kGameProps == null)
        {
            return;
        }
        if (tipsShowHideControl != null)
        {
            tipsShowHideControl.Show(kGameProps, enmBagType);
            // No-button and chat-link tips hide all buttons. Default and no-sell tips let the
            // button group choose by bag type, and the two warehouse types show the warehouse
            // button. Any other type keeps whatever Show set up.
            if (EnmuTipsType.IconTips_NoBtn == tipsType
                || EnmuTipsType.Other_IconTips_NoBtn == tipsType
                || EnmuTipsType.IconTips_ChatLink == tipsType
                )
            {
                tipsShowHideControl.HideBtn();
            }
            else if (EnmuTipsType.IconTips_Default == tipsType)
            {
                if (null != btnGroup)
                {
                    btnGroup.ShowBtnDefault(enmBagType);
                }
            }
            else if (EnmuTipsType.IconTips_NoSellBtn == tipsType)
            {
                if (null != btnGroup)
                {
                    btnGroup.DonotShowSellBtn(enmBagType);
                }
            }
            else if (EnmuTipsType.IconTips_Warehouse_Out == tipsType || EnmuTipsType.IconTips_Warehouse_In == tipsType)
            {
                tipsShowHideControl.ShowWarehouseBtn(tipsType);
            }
            // Goods-only button rules. Each one hides a button that an earlier step may have
            // shown, and each condition is read from the goods base config.
            if (kGameProps.PropsType == EnmItemType.ITEM_TYPE_GOODS)
            {
                GamePropsItem goods = kGameProps as GamePropsItem;
                if (goods != null && null != goods.m_kGoodsBaseInfo)
                {
                    // Selling is hidden only when both money type and price are 0. A price of 50
                    // with money type 0 keeps the sell button.
                    if (0 == goods.m_kGoodsBaseInfo.MoneyType && 0 == goods.m_kGoodsBaseInfo.Price)
                    {
                        btnGroup.HideGoodsSellBtn();
                    }

                    if (0 == goods.m_kGoodsBaseInfo.UseType)
                    {
                        btnGroup.HideGoodsUseBtn();
                    }

                    // Batch use stays only when BatchUse is exactly 1; a value of 0 or 2 both hide
                    // it.
                    if (1 != goods.m_kGoodsBaseInfo.BatchUse)
                    {
                        btnGroup.HideGoodsBatchUseBtn();
                    }

                    if (null != btnGroup.DispartBtn)
                    {
                        // The split button appears only when the item carries the decompose
                        // function id and that function is not grayed out. Both conditions must
                        // hold, so a grayed function hides the button even for decomposable items.
                        bool showDismantle = ItemCommonUtl.ItemHasFunID(goods, (int)Bag_FuncType.FUNC_TYPE_ITEM_FENJIE);
                        //功能屏蔽
                        if (showDismantle)
                        {
                            bool isGray = GameApi.IsGrayFunction((int)GrayBtn.Item_FuJiDecompose);
                            showDismantle = showDismantle && !isGray;
                         }
                        
                        btnGroup.DispartBtn.SetActive(showDismantle);
                    }

                    IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                    // The star button is shown only for base type 2 items that the props system
                    // does not classify as stones. When the props system is unavailable, the
                    // button is hidden.
                    if (goods.m_kGoodsBaseInfo.Type ==2)
                    {
                        if(null!=gamePropsSys && !gamePropsSys.IsStone(goods))
                        {
                            btnGroup.StarBtn.SetActive(true);
                        }
                        else
                        {
                            btnGroup.StarBtn.SetActive(false);
                        }
                    }
                    else
                    {
                        btnGroup.StarBtn.SetActive(false);
                    }
                }
            }
            else if (kGameProps.PropsType == EnmItemType.ITEM_TYPE_EQUIP)
            {
                // Equipment-only rules. Selling uses the same both-zero price test as goods.
                GamePropsEquip equip = kGameProps as GamePropsEquip;
                if (equip != null && null != equip.m_kEquipBaseInfo && 0 == equip.m_kEquipBaseInfo.MoneyType && 0 == equip.m_kEquipBaseInfo.Price)
                {
                    btnGroup.HideEquipSellBtn();
                }
                if (equip != null)
                {
                    // Fashion clothing and mount fashion clothing never show the JiaGong button;
                    // OnBtnJiaGong is its click target.
                    if (equip.IsFashionCloth || equip.IsRideFashionCloth)
                        btnGroup.HideJiaGongBtn();
                }
                // The compare section is opened except for another player's no-button tips and for
                // fashion clothing. The compare root's visibility then follows the boolean
                // CompareWith returns for this item.
                if (tipsType != CyteTia.EnmuTipsType.Other_IconTips_NoBtn && !equip.IsFashionCloth)
                {
                    equipCompareTips.Show(true);
                    equipCompareUI.SetActive(equipCompareTips.CompareWith(equip));
                }
                //如果是血纹强制不显示
                if (equip.IsBloodWen && null != btnGroup)
                {
                    if (null != btnGroup.WearBtn)
                    {
                        btnGroup.WearBtn.SetActive(false);
                    }
                    if (null != btnGroup.TakeOffBtn)
                    {
                        btnGroup.TakeOffBtn.SetActive(false);
                    }
                }

                if (null != btnGroup.UpgradeOrangeBtn)
                {
                    // Offered only for red-color equipment, and only when the equipment system
                    // allows composing orange gear at the item's use level. DelayOpenUpgradeOrange
                    // repeats the same level test when the upgrade window opens.
                    btnGroup.UpgradeOrangeBtn.SetActive(equip != null && equip.Color == (byte)ItemColor.ITEM_COLOR_RED && EquipmentSys.Instance != null && EquipmentSys.Instance.CanComposeOrangeEquip(kGameProps.PropsUseLevel));
                }
            }
        }

        // The content sections are refreshed whether or not tipsShowHideControl exists. Only the
        // button logic above depends on it.
        if (null != propsCommonAttr)
        {
            propsCommonAttr.Show(kGameProps);
        }
        if (null != goodsTips)
        {
            goodsTips.ShowHide(kGameProps);
        }
        if (null != equipTips)
        {
            equipTips.ShowHide(kGameProps, m_enmBagType, m_siBagSlot, bWatchOtherFlag);
        }

        // 装备洗点中，不展示洗点属性部分的 padding 预留空间
        if (equipTips != null && kGameProps != null && equipTips.equipStartInfo != null && equipTips.equipStartInfo.startInfoRoot != null)
        {
            // The star-info block is kept for equipment and for star-transfer items and hidden for
            // everything else.
            equipTips.equipStartInfo.startInfoRoot.SetActive(kGameProps.PropsType == EnmItemType.ITEM_TYPE_EQUIP || kGameProps.IsEquipStarTranItem());
        }

        // Sell type drives both the label here and the action in OnBtnSellProps. Type 3 goes to
        // the shop sale page, 2 to consignment, 4 does nothing, and any other value sells through
        // the bag. Type 3 is tested first, so red equipment with sell type 3 keeps its sell
        // buttons and label.
        if (null!=propsCommonAttr && null != propsCommonAttr.propsPrice && 3 == kGameProps.SellType)
        {
            if (null != btnGroup && null != btnGroup.GoodsSellBtn && null != btnGroup.GoodsSellBtn.transform)
            {
                Transform txtTran = btnGroup.GoodsSellBtn.transform.FindChild("Text");
                if (null != txtTran)
                {
                    Text t = txtTran.GetComponent<Text>();
                    if (null != t)
                    {
                        t.text = "出售賣店";
                    }
                }
            }

            if (null != btnGroup && null != btnGroup.SellBtn && null != btnGroup.SellBtn.transform)
            {
                Transform txtTran = btnGroup.SellBtn.transform.FindChild("Text");
                if (null != txtTran)
                {
                    Text t = txtTran.GetComponent<Text>();
                    if (null != t)
                    {
                        t.text = "出售賣店";
                    }
                }
            }
        }
        else
        {
            // Sell type 4, or equipment whose color is red or above, hides both sell buttons and
            // the price row and shows the no-sell marker. For example, a red equipment piece with
            // sell type 1 lands here, not in the default branch.
            if (null != propsCommonAttr && null != propsCommonAttr.propsPrice && (4 == kGameProps.SellType
                ||(net.EnmItemType.ITEM_TYPE_EQUIP == kGameProps.PropsType && (int)ItemColor.ITEM_COLOR_RED <= kGameProps.Color)))
            {
                if (null != btnGroup && null != btnGroup.GoodsSellBtn)
                {
                    btnGroup.GoodsSellBtn.SetActive(false);
                }
                if (null != btnGroup && null != btnGroup.SellBtn)
                {
                    btnGroup.SellBtn.SetActive(false);
                }
                propsCommonAttr.propsPrice.transform.parent.gameObject.SetActive(false);
                propsCommonAttr.noSell.gameObject.SetActive(true);
            }
          else  if (null != propsCommonAttr && null != propsCommonAttr.propsPrice && 2 == kGameProps.SellType)
            {
                // Sell type 2 gets the consignment label on both the goods and the equipment sell
                // buttons.
                if (null != btnGroup && null != btnGroup.GoodsSellBtn && null != btnGroup.GoodsSellBtn.transform)
                {
                    Transform txtTran = btnGroup.GoodsSellBtn.transform.FindChild("Text");
                    if (null != txtTran)
                    {
                        Text t = txtTran.GetComponent<Text>();
                        if (null != t)
                        {
                            t.text = "寄售賣店";
                        }
                    }
                }

                if (null != btnGroup && null != btnGroup.SellBtn && null != btnGroup.SellBtn.transform)
                {
                    Transform txtTran = btnGroup.SellBtn.transform.FindChild("Text");
                    if (null != txtTran)
                    {
                        Text t = txtTran.GetComponent<Text>();
                        if (null != t)
                        {
                            t.text = "寄售賣店";
                        }
                    }
                }
            }
            
            else
            {
                // Every remaining sell type gets the same label as type 3.
                if (null != btnGroup && null != btnGroup.GoodsSellBtn && null != btnGroup.GoodsSellBtn.transform)
                {
                    Transform txtTran = btnGroup.GoodsSellBtn.transform.FindChild("Text");
                    if (null != txtTran)
                    {
                        Text t = txtTran.GetComponent<Text>();
                        if (null != t)
                        {
                            t.text = "出售賣店";
                        }
                    }
                }

                if (null != btnGroup && null != btnGroup.SellBtn && null != btnGroup.SellBtn.transform)
                {
                    Transform txtTran = btnGroup.SellBtn.transform.FindChild("Text");
                    if (null != txtTran)
                    {
                        Text t = txtTran.GetComponent<Text>();
                        if (null != t)
                        {
                            t.text = "出售賣店";
                        }
                    }
                }
            }
        }
        

        // This method only ever turns the exchange button on, so it depends on the prefab or the
        // button group having it off by default.
        IExChangeSys exChangeSys = GameKernel.Get(EServiceType.ExchangeSys) as IExChangeSys;
        if (null != exChangeSys && exChangeSys.CanExchange(kGameProps.ItemConfigID) && null != btnGroup && null != btnGroup.ExchangeBtn)
        {
            btnGroup.ExchangeBtn.SetActive(true);
        }

        IGamePropsSys ipropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;

        //刷新孔位
        GamePropsEquip equipInfo = kGameProps as GamePropsEquip;
        // The hole count comes from EquipInlaidUI, independently of the stored stone data. The
        // hole section is filled only when the item is equipment, its stone data reports holes,
        // and the computed count is positive.
        int nHoleNum = EquipInlaidUI.GetEquipHoleNum(kGameProps);
        if (null != equipInfo && null != equipInfo.m_kEquipStoneAttr && equipInfo.m_kEquipStoneAttr.bHoleNum > 0 && nHoleNum > 0)
        {
            if (null != equipTips && null != equipTips.equipHoleAttr && null != equipTips.equipHoleAttr.HoleNum && equipTips.equipHoleAttr.HoleList != null)
            {
                equipTips.equipHoleAttr.HoleNum.text = string.Format("凹 槽 ({0})", nHoleNum);
                // HoleList and HoleDisList are walked in parallel by the same index. With nHoleNum
                // 2 and four slots, indices 0 and 1 are filled and shown, while 2 and 3 are hidden
                // and their icons locked.
                for (int i = 0; i < equipTips.equipHoleAttr.HoleList.Length; ++i)
                {
                    HoleItem kItem = equipTips.equipHoleAttr.HoleList[i];
                    IconBox iconBox = equipTips.equipHoleAttr.HoleDisList[i];
                    if (kItem != null)
                    {
                        if (i > nHoleNum - 1)
                        {
                            kItem.Show(false);

                            //icon上加锁
                            iconBox.SetLockInfo(true,null);
                        }
                        else
                        {
                            // The row for hole i is built from the whole stone array plus the hole
                            // index and the number of stones set.
                            kItem.InitWith(equipInfo.m_kEquipStoneAttr.astStone, (byte)i, equipInfo.m_kEquipStoneAttr.bStoneNum);
                            //icon展示图片
                            CSEquipStoneDetail findOut = CyteTia.EquipInlaidUI.GetStoneDetailByHole(ref equipInfo.m_kEquipStoneAttr.astStone, i, equipInfo.m_kEquipStoneAttr.bStoneNum);
                            // An empty hole has no detail, so its icon box is left as it was and
                            // only the row is shown.
                            if (null != findOut)
                            {
                                // Builds a display-only item from the stone's item number, so the
                                // icon box can draw it with the count shown only when above one.
                                GameProps stone = ipropsSys.BuildGameProps(findOut.dwItemNo);
                                iconBox.SetProps(stone, (int)EnmIconRightBottomInfo.PROPS_NUM_ONLY_GREATER_THAN_ONE);
                            }

                            kItem.Show(true);
                        }
                    }
                }
            }
        }
        else if (null != equipTips && null != equipTips.equipHoleAttr && null != equipTips.equipHoleAttr.HoleNum)
        {
            // Items without holes hide the count label and the list. ignoreLayout stops the parent
            // layout group from reserving space for the hidden list.
            equipTips.equipHoleAttr.HoleNum.gameObject.SetActive(false);
            equipTips.equipHoleAttr.HoleDisListRoot.ignoreLayout = true;

            equipTips.equipHoleAttr.HoleDisListRoot.gameObject.SetActive(false);
        }

        //刷新宝石信息
        if (null != ipropsSys && ipropsSys.IsStone(kGameProps))
        {
            // Stone details are looked up by config id. A stone whose two attribute values are
            // both zero changes nothing here.
            C_StoneAttr stoneAttr = ipropsSys.GetStoneAttrById(kGameProps.ItemConfigID);
            if (null != stoneAttr)
            {
                if (stoneAttr.AttrValue1 != 0 || stoneAttr.AttrValue2 != 0)
                {
                    string attrName = string.Empty;
                    GamePropsItem goods = kGameProps as GamePropsItem;
                    if (goods != null && null != goods.m_kGoodsBaseInfo)
                    {
                        // For goods, the type label is replaced by the stone type text from
                        // GamePropsSys when that text is non-null.
                        attrName = GamePropsSys.Instance.GetStoneTypeStrDef(stoneAttr);
                        if (null != attrName && null != propsCommonAttr && null != propsCommonAttr.propsType)
                        {
                            propsCommonAttr.propsType.text = attrName;
                        }
                    }

                    attrName = String.Empty;
                    // Each non-zero attribute adds its name, a line break and a plus value. Values
                    // 30 and 15 give "Name1 \n+30\nName2 \n+15", and only 30 gives "Name1 \n+30".
                    if (stoneAttr.AttrValue1 != 0)
                        attrName += EquipInlaidUI.GetAttrNameById(stoneAttr.AttrID1) + " \n+" + (stoneAttr.AttrValue1);
                    if (stoneAttr.AttrValue2 != 0)
                        attrName += "\n" + EquipInlaidUI.GetAttrNameById(stoneAttr.AttrID2) + " \n+" + (stoneAttr.AttrValue2);
                    propsCommonAttr.stoneAttr.text = attrName.ToString();

                    Transform tran = propsCommonAttr.stoneAttr.transform.parent;
                    if (null != tran)
                    {
                        tran.gameObject.SetActive(true);
                    }

                    // Stones swap the use button for the inlay button, placed at the use button's
                    // local position so it takes the same spot.
                    if (null != btnGroup)
                    {
                        btnGroup.HideGoodsUseBtn();
                    }
                    if (null != btnGroup && null != btnGroup.StoneInlaid && null != btnGroup.GoodsUseBtn)
                    {
                        btnGroup.StoneInlaid.SetActive(true);
                        btnGroup.StoneInlaid.transform.localPosition = btnGroup.GoodsUseBtn.transform.localPosition;
                    }
                }
            }
            else
            {
                // A stone without an attribute config only logs this error with the item id; the
                // rest of the panel stays as configured.
                CyteTia.Debug.Error("PropsTips 找不到宝石属性配置！ 宝石物品id：{0}", kGameProps.ItemConfigID);
            }
        }

        //道具合成
        GamePropsItem tempGoods = kGameProps as GamePropsItem;
        // The compose button appears only for goods whose ComposeFlag is 1, and only once the
        // guide system reports the backpack tab as unlocked.
        if (null != tempGoods && tempGoods.m_kGoodsBaseInfo.ComposeFlag == 1)
        {
            IGuideSystem gSys = GameKernel.Get(EServiceType.GuideSystem) as IGuideSystem;
            if (null != gSys && gSys.IsFunctionTabUnlock((int)Symbols.Symbol_BeiBao) && null != btnGroup && null != btnGroup.ItemHCBtn)
            {
                btnGroup.ItemHCBtn.SetActive(true);
            }
        }
    }

    /// <summary>
    /// 存入仓库
    /// </summary>
    public void OnBtnWarehouseIn()
    {
        // Moves from the prop bag slot into the bank by bag type and item id; no destination slot
        // is passed. The tooltip is then destroyed.
        CyteTia.GamePropsSys.Instance.OnReqMoveWarehouseItem(net.EnmBagType.BAG_TYPE_PROP, m_siBagSlot, net.EnmBagType.BAG_TYPE_BANK, m_kGameProps.PropsID);

        IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
        if (null != uiSys)
        {
            uiSys.DestroyUI(UIID.UIID_PropsTipsUI);
        }
    }

    /// <summary>
    /// 取出仓库物品
    /// </summary>
    public void OnBtnWarehouseOut()
    {
        // The reverse of OnBtnWarehouseIn: the source is the bank slot and the destination is the
        // prop bag.
        CyteTia.GamePropsSys.Instance.OnReqMoveWarehouseItem(net.EnmBagType.BAG_TYPE_BANK, m_siBagSlot, net.EnmBagType.BAG_TYPE_PROP, m_kGameProps.PropsID);

        IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
        if (null != uiSys)
        {
            uiSys.DestroyUI(UIID.UIID_PropsTipsUI);
        }
    }

    /// <summary>
    /// Shared close path used by the use, batch-use, sell, upgrade and use-event handlers. It does
    /// nothing when the UI service is unavailable.
    /// </summary>
    public void OnBtnCloseUI()
    {
        IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
        if (null != uiSys)
        {
            uiSys.DestroyUI(UIID.UIID_PropsTipsUI);
        }
    }

    public void OnBtnExchange()
    {
        // Closes the tooltip before deciding where to go. The choice below depends only on the
        // stored item's function id.
        CyteTia.Framework.Singleton<CyteTia.UISys>.Instance.DestroyUI(CyteTia.UIID.UIID_PropsTipsUI);
        IExChangeSys exChangeSys = GameKernel.Get<IExChangeSys>(EServiceType.ExchangeSys);

        CyteTia.GamePropsItem kGamePropsItem = m_kGameProps as CyteTia.GamePropsItem;
        if (kGamePropsItem != null)
        {
            int nTransferFuncID = kGamePropsItem.GetFuncID();
            // The equipment-exchange function opens the upgrade window with SkillTreeUI's transfer
            // callback. The skill-upgrade function opens the exchange menu at the item's function
            // value, and every other case opens it with 0.
            if (nTransferFuncID == (int)Bag_FuncType.FUNC_TYPE_EQUIP_EXCHANGE)
            {
                CyteTia.Framework.Singleton<CyteTia.UISys>.Instance.ReqLoadUI(CyteTia.UIID.UIID_EquipUpgrade, new CyteTia.UILoadOKDelegate(SkillTreeUI.OnEquipmentLoadedByTransfer));
                return;
            }
            else if (nTransferFuncID == (int)Bag_FuncType.FUNC_TYPE_SKILL_UPGRADE)
            {
                int nSkillTypeID = kGamePropsItem.GetFuncVal();
                if (exChangeSys != null)
                {
                    exChangeSys.JumpToDaZhaoMenu(nSkillTypeID);
                }
                return;
            }
        }

        if (exChangeSys != null)
        {
            exChangeSys.JumpToDaZhaoMenu(0);
        }
    }

    /// <summary>
    /// Inlaying is refused when the item's use level is above the hero level. In that case a
    /// message box shows the needed level and no window opens.
    /// </summary>
    public void OnBtnStoneInlaid()
    {
		//镶嵌宝石需要判断使用等级
		if (null != Framework.Singleton<GameTextManager>.Instance && null != Framework.Singleton<UISys>.Instance && null != m_kGameProps
			&& m_kGameProps.PropsUseLevel > ActorUtility.GetHeroLevel())
        {

            // The level is stored as custom string data before the text is fetched, so the message
            // text can include it.
            Framework.Singleton<GameTextManager>.Instance.SetCustomStringData((int)ENMGameTextCustomStrKey.Custom_Strkey_Int, m_kGameProps.PropsUseLevel.ToString());
            string desc = Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_INLAID_STONE_NEED_LEVEL_ERROR);
            if (!string.IsNullOrEmpty(desc))
            {
                Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, desc);
            }
            return ;
        }
                
        IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
        if (null != uiSys)
        {
            // Opens the upgrade window with UiLoadOk as its load callback, which switches to the
            // inlay tab, and then removes the tooltip.
            uiSys.ReqLoadUI(UIID.UIID_EquipUpgrade, new UILoadOKDelegate(UiLoadOk), null, UILayer.UILayer_Dynamic, new UILoadOKDelegate(UiLoadOk));
            uiSys.DestroyUI(UIID.UIID_PropsTipsUI, false);
        }
    }
    public void OnBtnItemHC()
    {
        // Hands the bag and slot to the UI system's automatic compose flow, then removes the
        // tooltip.
        UISys uiSys = CyteTia.Framework.Singleton<UISys>.Instance;

        if (null != uiSys)
        {
            uiSys.StartAutoItemHC(m_enmBagType, m_siBagSlot);
            uiSys.DestroyUI(UIID.UIID_PropsTipsUI, false);
        }
    }

    public void OnBtnStoneFuse()
    {
        // Same pattern as OnBtnItemHC, starting the automatic stone fuse flow for the stored slot.
        UISys uiSys = CyteTia.Framework.Singleton<UISys>.Instance;

        if (null != uiSys)
        {
            uiSys.StartAutoStoneFuse(m_enmBagType, m_siBagSlot);
            uiSys.DestroyUI(UIID.UIID_PropsTipsUI, false);
        }
    }

    public void OnBtnStoneRefine()
    {
        // Opens the upgrade window and, once it has loaded, selects its star tab through the
        // toggle and the tab handler.
        IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
        if (null != uiSys)
        {
            uiSys.ReqLoadUI(UIID.UIID_EquipUpgrade, null, null, UILayer.UILayer_Dynamic,
            (object para, GameObject ui)
            =>
            {
                if (null != ui)
                {
                    CyteTia.EquipUpgrade euipScirpt = ui.GetComponent<CyteTia.EquipUpgrade>();
                    if (null != euipScirpt)
                    {
                        euipScirpt.m_toggleStar.isOn = true;
                        euipScirpt.OnClickStarTab();
                    }
                    else
                    {
                        CyteTia.Debug.Error("找不到EquipUpgrade脚本!");
                    }
                }
            });
            uiSys.DestroyUI(UIID.UIID_PropsTipsUI);
        }
    }

    public void OnBtnEquipDismantle()
    {
        // Starts the automatic equipment dismantle flow for the stored slot, then removes the
        // tooltip.
        UISys uiSys = CyteTia.Framework.Singleton<UISys>.Instance;

        if (null != uiSys)
        {
            uiSys.StartAutoEquipDismantle(m_enmBagType, m_siBagSlot);
            uiSys.DestroyUI(UIID.UIID_PropsTipsUI, false);
        }
    }

    /// <summary>
    /// Load callback for the upgrade window. Setting the toggle and then calling the tab handler
    /// selects the inlay tab; a missing script only logs an error.
    /// </summary>
    public void UiLoadOk(System.Object para, GameObject ui)
    {
        if (null != ui)
        {
            CyteTia.EquipUpgrade euipScirpt = ui.GetComponent<CyteTia.EquipUpgrade>();
            if (null != euipScirpt)
            {
                euipScirpt.m_toggleInlaid.isOn = true;
                euipScirpt.OnClickInlaidTab();
            }
            else
            {
                CyteTia.Debug.Error("找不到EquipUpgrade脚本!");
            }
        }
    }

    /// <summary>
    /// Returns 1 or 2 for the two egg kinds, selected by the first function parameter's value, and
    /// -1 for anything else, including goods with no function parameters. value[0] is read without a length check.
    /// </summary>
    private int GetFamilyElephantEggItem(GameProps kProp)
    {
        if (kProp.PropsType == EnmItemType.ITEM_TYPE_GOODS)
        {
            GamePropsItem kProps = kProp as GamePropsItem;
            if (kProps != null && kProps.m_kGoodsBaseInfo.FuncParams != null && kProps.m_kGoodsBaseInfo.FuncParams.Length > 0)
            {
                int funcID = kProps.m_kGoodsBaseInfo.FuncParams[0].FauncID;
                int funcValue = kProps.m_kGoodsBaseInfo.FuncParams[0].value[0];
                // A value of 398 or 399 under any other function id still yields -1.
                if (funcID == (int)(Bag_FuncType.FUNC_TYPE_ITEM_USE_BY_CONFIG))
                {
                    if (funcValue == 398 || funcValue == 399)
                    {
                        if (funcValue == 398)
                            return 1;
                        if (funcValue == 399)
                            return 2;
                    }
                }
            }
        }
        return -1;
    }

    /// <summary>
    /// Opens the quantity picker for batch use. The item is re-read from the bag slot instead of
    /// m_kGameProps, so the current slot contents set the limit.
    /// </summary>
    public void OnBtnBatchUseGoods()
    {
        if (null == batchUseGoods)
        {
            return;
        }
        IGamePropsSys propsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
        if (null == propsSys)
        {
            return;
        }
        GameProps props = propsSys.GetProps(m_enmBagType, m_siBagSlot);
        if (null == props)
        {
            return;
        }

        int max = 0;
        // The upper bound is the props system's count for the item's config id. A count of 0 or
        // less leaves the picker closed.
        max = propsSys.GetItemNum(props.ItemConfigID);

        if (max <= 0)
        {
            return;
        }
        batchUseGoods.SetMax(max);

        batchUseGoods.ShowUI(true);
    }

    /// <summary>
    /// This and the following click handlers forward to the batch picker and do nothing when the
    /// panel has no picker.
    /// </summary>
    public void OnChangeValue()
    {
        if (null == batchUseGoods)
        {
            return;
        }
        batchUseGoods.OnChangeValue();
    }

    public void OnClickAdd()
    {
        if (null == batchUseGoods)
        {
            return;
        }
        batchUseGoods.OnAdd();
    }

    public void OnClickSub()
    {
        if (null == batchUseGoods)
        {
            return;
        }
        batchUseGoods.OnSub();
    }

    public void OnClickMax()
    {
        if (null == batchUseGoods)
        {
            return;
        }
        batchUseGoods.OnSetMax();
    }

    public void OnClickOk()
    {
        if (null == batchUseGoods)
        {
            return;
        }
        // The chosen amount is read before the picker is hidden. The batch request is sent for the
        // stored slot, and then the tooltip closes.
        int selectNum = batchUseGoods.GetSelectNum();
        batchUseGoods.ShowUI(false);

        IGamePropsSys gameSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
        if (null != gameSys)
        {
            gameSys.OnReqBatchUseItem(m_enmBagType, m_siBagSlot, selectNum);
        }

        OnBtnCloseUI();
    }

    public void OnClickCancel()
    {
        if (null == batchUseGoods)
        {
            return;
        }
        batchUseGoods.ShowUI(false);
    }

    /// <summary>
    /// Main use action. The checks run in order: a null or unusable item, one special config id
    /// that opens the horn chat panel, cooldown, and then per-kind handling. Most paths end by
    /// closing the tooltip.
    /// </summary>
    public void OnBtnUseProps()
    {
        if (null == m_kGameProps)
        {
            return;
        }

        if (!m_kGameProps.CanUseProps)
        {
            return;
        }

		// This config id is never sent as a use request. It refreshes an already open horn chat
		// panel or loads it.
		if (m_kGameProps.ItemConfigID == 110814)
		{
			IUISys iUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
			if (null != iUISys)
			{
				GameObject uiObject = iUISys.GetUI(UIID.UIID_ChatHornUI);
				if (null != uiObject)
				{
					HornChat hornChat = uiObject.GetComponent<HornChat>();

					if (null != hornChat)
					{
						hornChat.UpdateUI();
					}
				}
				else
				{
					iUISys.ReqLoadUI(UIID.UIID_ChatHornUI);
				}
			}

			OnBtnCloseUI();
			return;
		}

        // An item on cooldown only shows the cooldown text and closes the panel.
        if (m_kGameProps.IsCoolingdown(m_kGameProps.CooldownType))
        {
            IGameTextManager textMgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            if (null != textMgr)
            {
                textMgr.ShowGameText(ENMGameTextID.TEXTID_ITEM_IS_COOLINGDOWN);
            }
            OnBtnCloseUI();
            return;
        }

        IGamePropsSys gameSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
        if (null != gameSys)
        {
            if (m_kGameProps.PropsType == EnmItemType.ITEM_TYPE_EQUIP)
            {
                // Equipment in the prop bag is worn. Equipment in the equip or mount bag is moved
                // to the first free prop-bag cell.
                if (m_enmBagType == EnmBagType.BAG_TYPE_PROP)
                {
                    gameSys.ReqWearEquip(m_siBagSlot);
                }
                else if (m_enmBagType == EnmBagType.BAG_TYPE_EQUIP)
                {
                    PackBase propPack = gameSys.GetPack(EnmBagType.BAG_TYPE_PROP);
                    if (null != propPack)
                    {
                        // A negative cell index means the prop bag has no free cell, so the
                        // bag-full message is shown instead of a move.
                        int iEmptyCell = propPack.GetFirstEmptyCell();
                        if (iEmptyCell >= 0)
                        {
                            gameSys.OnReqMoveItem(m_enmBagType, m_siBagSlot, EnmBagType.BAG_TYPE_PROP, (short)iEmptyCell);
                        }
                        else
                        {
                            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                            if (null != uiSys)
                            {
                                uiSys.NotifyMessage(ENMMessageBoxType.OK, "您的背包已滿！");
                            }
                        }
                    }
                }
                else if (m_enmBagType == EnmBagType.BAG_TYPE_RIDE)
                {
                    // Mount equipment follows the same take-off path as worn equipment, into the
                    // first free prop-bag cell.
                    PackBase propPack = gameSys.GetPack(EnmBagType.BAG_TYPE_PROP);
                    if (null != propPack)
                    {
                        int iEmptyCell = propPack.GetFirstEmptyCell();
                        if (iEmptyCell >= 0)
                        {
                            gameSys.OnReqMoveItem(m_enmBagType, m_siBagSlot, EnmBagType.BAG_TYPE_PROP, (short)iEmptyCell);
                        }
                        else
                        {
                            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
                            if (null != uiSys)
                            {
                                uiSys.NotifyMessage(ENMMessageBoxType.OK, "您的背包已滿！");
                            }
                        }
                    }
                }
            }
            else if (m_kGameProps.PropsType == EnmItemType.ITEM_TYPE_GOODS)
            {
                // Goods without base config close the panel without sending anything.
                GamePropsItem goods = m_kGameProps as GamePropsItem;
                if (null == goods || null == goods.m_kGoodsBaseInfo)
                {
                    OnBtnCloseUI();
                    return;
                }
                // The level check uses the item's use level; a lower hero level shows the level
                // text and closes the panel.
                if (ActorUtility.GetHeroLevel() < goods.PropsUseLevel)
                {
                    CyteTia.Framework.Singleton<CyteTia.GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_LEVEL_NOT_ENOUGH);
                    OnBtnCloseUI();
                    return;
                }
                if (goods.m_kGoodsBaseInfo.FuncParams != null && goods.m_kGoodsBaseInfo.FuncParams.Length > 0)
                {
                    int iFuncID = goods.m_kGoodsBaseInfo.FuncParams[0].FauncID;
                    // The function-id handler gets the first function parameter. A false result
                    // closes the panel and stops here, while true continues to the checks below.
                    bool bIsUseDgWine = gameSys.UseItemByFunID(iFuncID, goods, m_enmBagType, m_siBagSlot);
                    if (!bIsUseDgWine)
                    {
                        OnBtnCloseUI();
                        return;
                    }
                }

                //坐骑栏道具使用 判断坐骑个数
                if (goods.m_kGoodsBaseInfo.SubType == (int)EnmPropsItemSubType.eItemPropsShouLu)
                {
                    //没有坐骑 不能使用
                    IRideSystem rideSys = GameKernel.Get<IRideSystem>(EServiceType.RideSystem);
                    if(rideSys != null)
                    {
                        // With no mount owned, a message is shown and the method returns before
                        // the closing call, so the tooltip stays open.
                        if(rideSys.GetRideCount() == 0 )
                        {
                            string desStr = ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText(ENMGameTextID.TEXTID_FAMILY_HAVE_NOT_RIDE);
                            ((IUISys)GameKernel.Get(EServiceType.UISys)).NotifyMessage(ENMMessageBoxType.OK, desStr);
                            return;
                        } 
                        else
                        {
                            SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)) == null ? null : ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
                            int curMounted = hero == null ? 0 : hero.Attribute.GetIntAttribute((int)enAttrType.enAttr_mounted);
                            // When the hero's mounted attribute is at least the item's use level,
                            // the mount UI opens with the item. Execution then continues to the
                            // egg and use checks.
                            if (curMounted >= m_kGameProps.PropsUseLevel)
                            {
                                rideSys.ShowRideUI(ModelType_Ride.MT_SPIRIT, 1, new object[] { m_kGameProps });
                            }
                        }
                    }
                }
                // 宗族大象蛋，需要展现开启以后的界面
                int eggType = GetFamilyElephantEggItem(goods);
                // Eggs never send a use request here. They load the egg panel, passing the normal
                // or gold type as the load parameter.
                if (eggType > 0)
                {
                    IUISys UISys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (UISys != null)
                    {
                        // The third argument reaches OnLoadEggPanel as its para value.
                        UISys.ReqLoadUI(UIID.UIID_LUA_FamilyElephantGoldEggPannel,
                        OnLoadEggPanel, (eggType == 1 ? EnmEggType.ENM_EGG_NORMAL : EnmEggType.ENM_EGG_GOLD));
                    }
                }
                else if (goods.PropsSubType == EnmPropsItemSubType.eItemPropsWine)
                {
					// Both wine kinds go through their own check with OnMessagboxConfirmUseProps
					// as the confirm callback, so the use request is sent only after confirmation.
					QunYingHui.CheckToUseWine(OnMessagboxConfirmUseProps);
                }
                else if (goods.PropsSubType == EnmPropsItemSubType.eItemPropsXiyanWine)
                {
                    XiYanDrink.CheckToUseWine(OnMessagboxConfirmUseProps);
                }
                else
                {
                    // Every other goods item is used directly for the stored bag and slot, with 0
                    // as the last argument.
                    gameSys.OnReqUseItem(m_enmBagType, m_siBagSlot, 0);
                }
            }
        }
        OnBtnCloseUI();
    }

    public void OnLoadEggPanel(object para, GameObject go)
    {
        // para is the egg type given in OnBtnUseProps. Any type other than gold removes the gold
        // child at once, so only the normal layout remains.
        net.EnmEggType nEggType = (net.EnmEggType)(int)para;
        if (nEggType != EnmEggType.ENM_EGG_GOLD)
        {
            GameObject.DestroyImmediate(go.transform.FindChild("EggType/Gold").gameObject);
        }
    }
    public void OnBtnDispart()
    {
        // Starts the automatic split flow for the stored slot, then removes the tooltip.
        UISys uiSys = CyteTia.Framework.Singleton<UISys>.Instance;

        if (null != uiSys)
        {
            uiSys.StartAutoGoodsDispart(m_enmBagType, m_siBagSlot);
            uiSys.DestroyUI(UIID.UIID_PropsTipsUI, false);
        }
    }

    /// <summary>
    /// Dispatches on sell type to match the labels set in SetGamePropsInfo. Only the default branch
    /// closes the tooltip itself, and type 4 does nothing.
    /// </summary>
    public void OnBtnSellProps()
    {
        if (m_kGameProps == null)
        {
            return;
        }

		if (m_kGameProps.SellType == 3)
        {
            IShopCenterSys pIShopCenterSys = GameKernel.Get(EServiceType.ShopCenterSys) as IShopCenterSys;
            if (null != pIShopCenterSys)
            {
                pIShopCenterSys.JumpToSaleUI((int)m_kGameProps.ItemConfigID);
            }
        }
        else if (m_kGameProps.SellType == 2)
        {
            IConsignmentSys pIConsignmentSys = GameKernel.Get(EServiceType.ConsignmentSys) as IConsignmentSys;
            if (null != pIConsignmentSys)
            {
                pIConsignmentSys.OpenConsignor(CyteTia.EN_ConsignmentStatus.EN_ConsignmentStatus_Sell);
            }
        }
        else if (m_kGameProps.SellType == 4)
        {

        }
        else
        {
            // The default branch closes the tooltip first, then asks the hero window's bag to sell
            // for bound silver, if that window and its bag exist.
            OnBtnCloseUI();
            Hero heroUI = Hero.GetHeroUI();
            if (heroUI != null && heroUI.m_bagScript != null)
            {
                heroUI.m_bagScript.OnBtnClickSellAsBindSilver();
            }
        }
    }

    public void OnBtnJiaGong()
    {
        if (null != m_kGameProps && net.EnmItemType.ITEM_TYPE_EQUIP == m_kGameProps.PropsType )
        {

            CyteTia.GamePropsEquip equipData = m_kGameProps as CyteTia.GamePropsEquip;
            // Equipment worn in the blood-wen slot opens the skill window's blood-wen tab. If no
            // skill window is found, it falls through to the upgrade window below.
            if (equipData != null && equipData.wearPos == EnmProp_WearPos.prop_wear_pos_blood_wen)
            {
                FunclistUI_Stable.Instance.OnClickSkill();
                SkillUI skillUI = SkillUI.GetSkillUI();
                if (skillUI != null)
                {
                    skillUI.m_bloodBtn.GetComponent<Toggle>().isOn = true;
                    skillUI.OnClickBloodWenBtn();
                    OnBtnCloseUI();
                    return;
                }
            }
        }

        // The tooltip is not closed here. OpenEquipUpgradeWnd closes it after the upgrade window
        // is found and the item is selected.
        Framework.Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_EquipUpgrade, new UILoadOKDelegate(EquipUpgradeLoadOK));
    }

    public void OnBtnUpgradeOrange()
    {
        Framework.Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_EquipUpgrade, new UILoadOKDelegate(OpenUpgradeOrange));
    }

    /// <summary>
    /// Starts two coroutines. The item-selection one waits one or two frames, and the orange one
    /// waits four, so the orange tab is set after the item has been selected.
    /// </summary>
    public void OpenUpgradeOrange(object para, GameObject go)
    {
        //打开装备升级界面
        Framework.GameKernel.StartMonoCoroutine(OpenEquipUpgradeWnd());
        
        // The item is passed in when the coroutine starts, so the later check does not read the
        // field after the tooltip has closed.
        Framework.GameKernel.StartMonoCoroutine(DelayOpenUpgradeOrange(go,m_kGameProps));
    }

    private IEnumerator DelayOpenUpgradeOrange(GameObject objUI,CyteTia.GameProps props)
    {
        // Four empty yields wait four frames before touching the window.
        yield return null;
        yield return null;
        yield return null;
        yield return null;
        if (objUI != null)
        {
            CyteTia.EquipUpgrade euipScirpt = objUI.GetComponent<CyteTia.EquipUpgrade>();
            if (euipScirpt != null && euipScirpt.m_togUpToOrange != null)
            {
                // The orange toggle is both shown and selected only when orange composition is
                // allowed at the item's use level; otherwise it is hidden and off.
                bool bShow = EquipmentSys.Instance != null && EquipmentSys.Instance.CanComposeOrangeEquip(props.PropsUseLevel);
                euipScirpt.m_togUpToOrange.gameObject.SetActive(bShow);
                euipScirpt.m_togUpToOrange.isOn = bShow;
            }

        }
    }

    private void EquipUpgradeLoadOK(object para, GameObject go)
    { 
        //打开装备升级界面
        Framework.GameKernel.StartMonoCoroutine(OpenEquipUpgradeWnd());
    }

    private IEnumerator OpenEquipUpgradeWnd()
    {
        // Waits one frame, then finds the upgrade window by UI id instead of using the object
        // passed to the load callback.
        yield return null;
        //打开装备升级界面
        GameObject obj = Framework.Singleton<UISys>.Instance.GetUI(CyteTia.UIID.UIID_EquipUpgrade);
        if (obj != null)
        {
            CyteTia.EquipUpgrade euipScirpt = obj.GetComponent<CyteTia.EquipUpgrade>();
            if (euipScirpt != null)
            {
                // Prop-bag items are selected through the window's bag icons, using the stored
                // slot as the logical index.
                if (m_enmBagType == EnmBagType.BAG_TYPE_PROP)
                {
                    Bag bagScirpt = euipScirpt.m_objBag.GetComponent<Bag>();
                    if (bagScirpt != null)
                    {
                        IconBox iconBox = bagScirpt.GetIconBoxLogicIndex(m_siBagSlot);
                        if (iconBox != null)
                        {
                            euipScirpt.ClickEquipIcon(iconBox);
                        }
                    }
                }
                else if (m_enmBagType == EnmBagType.BAG_TYPE_EQUIP)
                {
                    // For worn equipment, the hero tab is switched and one more frame passes
                    // before its icon boxes are searched.
                    euipScirpt.ChangeHeroTab();
                    yield return null;
                    Transform tranHero = euipScirpt.m_objHero.transform.Find("HeroEquip");
                    if (tranHero != null)
                    {
                        HeroEquip script = tranHero.gameObject.GetComponent<HeroEquip>();
                        if (script != null)
                        {
                            IconBox iconBox = script.GetIconBox(m_siBagSlot);
                            if (iconBox != null)
                            {
                                euipScirpt.ClickEquipIcon(iconBox);
                            }
                        }
                    }
                }
                else if (m_enmBagType == EnmBagType.BAG_TYPE_RIDE)
                {
                    // Mount equipment uses the same pattern with the ride tab and the ride equip
                    // icons.
                    euipScirpt.ChangeRideTab();
                    yield return null;
                    Transform tranRide = euipScirpt.m_objRide.transform.Find("RideEquip");
                    if (tranRide != null)
                    {
                        RideEquip scirpt = tranRide.gameObject.GetComponent<RideEquip>();
                        if (scirpt != null)
                        {
                            IconBox rideBox = scirpt.GetIconBox(m_siBagSlot);
                            if (rideBox != null)
                            {
                                euipScirpt.ClickEquipIcon(rideBox);
                            }
                        }
                    }
                }
            }
            // The tooltip closes only when the upgrade window was found, even if no icon could be
            // selected.
            OnBtnCloseUI();
        }
    }

    public void OnBtnGetWay()
    {

    }

    /// <summary>
    /// Confirm callback for the wine checks. para is ignored, and the stored slot is used with 0 as
    /// the last argument.
    /// </summary>
    private void OnMessagboxConfirmUseProps(object para)
    {
        GamePropsSys.Instance.OnReqUseItem(m_enmBagType, m_siBagSlot, 0);
    }

}
