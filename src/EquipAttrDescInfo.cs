/*
 * Fills the attribute sections of an equipment tooltip from server attribute structs: base
 * attributes with bonus text, soul attributes with four-, eight- and ten-piece suit tiers, one
 * refine attribute, and hole rows. Each class is a serializable holder of Inspector-assigned UI
 * references. The owning tooltip calls its Set method to fill it and OnDestroy to release the
 * references. Row text comes from GamePropsTipsHepler.GetAttrValue, which receives the row index
 * by ref. Hidden titles get LayoutElement.ignoreLayout, and hidden suit rows shrink their tier
 * root by 24 so the tooltip leaves no gaps.
 */
using UnityEngine;
using System;
using CyteTia;
using CyteTia.Framework;
using net;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Tips上装备基础属性信息
/// </summary>
[Serializable]
public class EquipBaseAttrDescInfo
{
    /// <summary>
    /// Title text above the base rows; it is hidden and dropped from layout when the item has no
    /// base attributes.
    /// </summary>
    [Header("基础属性Title")]
    public Text BaseAttrTitle;
    /// <summary>
    /// One row per base attribute slot; the array length caps how many base attributes can show.
    /// </summary>
    [Header("基础属性")]
    public EquipBaseAttrItem[] BaseAttrList;
    public EquipBaseAttrDescInfo()
    { }
    /// <summary>
    /// 设置装备的基础属性
    /// </summary>
    /// <param name="kBaseAttr"></param>
    /// <param name="kEquipAddStarAttr"></param>
    /// <param name="wearPos"></param>
    /// <param name="BagType"></param>
    public void SetBaseAttr(CSEquipBaseAttr kBaseAttr, CSEquipAddStarAttr kEquipAddStarAttr, int wearPos, EnmBagType BagType, bool bWatchOther = false)
    {
        // An item with no base data, or an attribute count of zero or less, hides the whole
        // section and returns. Every BaseAttrList element is dereferenced here without a null
        // check, so each slot must be assigned.
        if (kBaseAttr == null || kBaseAttr.bAttrNum <= 0)
        {
            if (null != BaseAttrTitle)
            {
                LayoutElement layout = BaseAttrTitle.gameObject.GetComponent<LayoutElement>();

                if (layout != null)
                {
                    // ignoreLayout makes the parent layout group skip the title, so the hidden
                    // title leaves no empty space; the shown branch below sets it back to false.
                    layout.ignoreLayout = true;
                }

                BaseAttrTitle.gameObject.SetActive(false);
            }
            if (null != BaseAttrList)
            {
                for (int i = 0; i < BaseAttrList.Length; i++)
                {
                    BaseAttrList[i].Show(false);
                }
            }

            return;
        }

        if (null != BaseAttrTitle)
        {
            LayoutElement layout = BaseAttrTitle.gameObject.GetComponent<LayoutElement>();

            if (layout != null)
            {
                layout.ignoreLayout = false;
            }

            BaseAttrTitle.gameObject.SetActive(true);
        }

        if (BaseAttrList != null)
        {
            // Breed bonuses are looked up only for an item in the equip bag at the blood-vein wear
            // position; otherwise breedInfo stays null and no breed "+N" is added. bWatchOther
            // reads another player's data from ActorManager instead of the player's own data from
            // GamePropsSys.
            CSNotifyBreedXueWenAttr breedInfo = null;
            //只有已穿戴的血纹属性才能查看
            if (BagType == EnmBagType.BAG_TYPE_EQUIP && wearPos == (int)EnmWearPos.WEAR_POS_BLOODVEMA)
            {
                if (bWatchOther == true)
                {
                    ActorManager actorMgr = GameKernel.Get<ActorManager>(EServiceType.ActorManager);
                    breedInfo = actorMgr.GetOtherBloodWenInfo();
                }else
                {
                    breedInfo = GamePropsSys.Instance.GetBloodWenFosterInfo();//获取玩家身上血纹转生属性
                }
                
            }


            // Each row index is handed to GetAttrValue, which formats the entry at that index out
            // of bAttrNum entries and returns false when the row should be hidden. Because i is
            // passed by ref, the helper can move the counter, and the row written below is the one
            // at the index it leaves.
            for (int i = 0; i < BaseAttrList.Length; i++)
            {
                string attrKey = string.Empty;
                string attrValue = string.Empty;

                if (GamePropsTipsHepler.GetAttrValue(kBaseAttr.astAttr, kBaseAttr.bAttrNum, ref i, ref attrKey, ref attrValue, false))
                {
                    BaseAttrList[i].Show(true);
                    BaseAttrList[i].SetAttrName(attrKey);
                    BaseAttrList[i].SetAttrValue(attrValue);
                    // Clearing the bonus text first keeps a row reused from a previously shown
                    // item from keeping a stale "+N".
                    BaseAttrList[i].SetUpValue(string.Empty);

                    // This id links the row to breed and add-star entries, which are matched by
                    // attribute id rather than by position.
                    int attrId = kBaseAttr.astAttr[i].iAttrId;
                    if (breedInfo != null)
                    {
                        for (int j = 0; j < breedInfo.stBreedAttr.bAttrNum; j++)
                        {
                            CSAttrPairInfo info = breedInfo.stBreedAttr.astAttr[j];
                            if (info.iAttrId == attrId)
                            {
                                //填充血纹增加的属性
                                int convert = Singleton<EquipmentSys>.Instance.GetBloodWenConvert(info.iAttrId, false);
                                // Integer division drops the remainder: an iValue of 250 with a
                                // convert of 100 shows "+2". GetBloodWenConvert must return a
                                // nonzero value, since zero throws DivideByZeroException.
                                int addValue = info.iValue / convert;
                                BaseAttrList[i].SetUpValue("+" + addValue);
                                // Only the first breed entry with this id is used.
                                break;
                            }
                        }
                    }

                    // Add-star bonuses are applied after the breed bonus, so a matching add-star
                    // entry replaces the breed text. Each later match overwrites the earlier one,
                    // so the last matching entry in astAttr wins.
                    if (kEquipAddStarAttr != null && i < kBaseAttr.astAttr.Length)
                    {
                        // Stopping at both bAttrNum and the array length keeps a count larger than
                        // the array from indexing past its end.
                        for (int j = 0; j < kEquipAddStarAttr.bAttrNum && j < kEquipAddStarAttr.astAttr.Length; j++)
                        {

                            CSAttrPairInfo info = kEquipAddStarAttr.astAttr[j];
                            if (info == null)
                                continue;

                            if (info.iAttrId == attrId)
                            {
                                // A star entry with the row's own id shows its value directly.
                                BaseAttrList[i].SetUpValue("+" + info.iValue);
                            }
                            else if (info.iAttrId == (int)EnmAttrAssignType.ATTR_ASSIGN_GJL)
                            {
                                //攻击
                                if (attrId == (int)EnmAttrAssignType.ATTR_ASSIGN_GJ || attrId == (int)EnmAttrAssignType.ATTR_ASSIGN_GJSD)
                                {
                                    // A single GJL entry supplies the bonus for both the GJ row
                                    // and the GJSD row.
                                    BaseAttrList[i].SetUpValue("+" + info.iValue);
                                }
                            }
                            else if (info.iAttrId == (int)EnmAttrAssignType.ATTR_ASSIGN_FY)
                            {
                                //防御
                                if (attrId == (int)EnmAttrAssignType.ATTR_ASSIGN_WFFY || attrId == (int)EnmAttrAssignType.ATTR_ASSIGN_FFFY)
                                {
                                    // A single FY entry supplies the bonus for both the WFFY row
                                    // and the FFFY row.
                                    BaseAttrList[i].SetUpValue("+" + info.iValue);
                                }
                            }
                            else if (info.iAttrId == (int)EnmAttrAssignType.ATTR_ASSIGN_WFFY_DX || info.iAttrId == (int)EnmAttrAssignType.ATTR_ASSIGN_FFFY_DX)
                            {
                                //对敌方单体物攻、法攻强度附加的基础防御百分比
                                if (attrId == (int)EnmAttrAssignType.ATTR_ASSIGN_WFFY_DX || attrId == (int)EnmAttrAssignType.ATTR_ASSIGN_FFFY_DX)
                                {
                                    // Either DX id matches both DX rows, so a WFFY_DX bonus also
                                    // appears on an FFFY_DX row, and the reverse.
                                    BaseAttrList[i].SetUpValue("+" + info.iValue);
                                }
                            }
                            else if (info.iAttrId == (int)EnmAttrAssignType.ATTR_ASSIGN_WFFY_BW || info.iAttrId == (int)EnmAttrAssignType.ATTR_ASSIGN_FFFY_BW)
                            {
                                //对敌方群攻物攻、法攻强度附加的基础防御百分比
                                if (attrId == (int)EnmAttrAssignType.ATTR_ASSIGN_WFFY_BW || attrId == (int)EnmAttrAssignType.ATTR_ASSIGN_FFFY_BW)
                                {
                                    // The BW pair follows the same rule: either BW id fills both
                                    // BW rows.
                                    BaseAttrList[i].SetUpValue("+" + info.iValue);
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Rows the helper rejects are hidden, so slots beyond the item's attribute
                    // count do not show stale values.
                    BaseAttrList[i].Show(false);
                }
            }
        }
    }
    /// <summary>
    /// Lets each row release its own references, then drops the array and title. A second call
    /// finds the fields null and only reassigns null.
    /// </summary>
    public void OnDestroy()
    {
        BaseAttrTitle = null;
        if (BaseAttrList != null)
        {
            for (int i = 0; i < BaseAttrList.Length; i++)
            {
                if (BaseAttrList[i] != null)
                {
                    BaseAttrList[i].OnDestroy();
                    BaseAttrList[i] = null;
                }
            }

            BaseAttrList = null;
        }
    }
}
/// <summary>
/// Tips上装备将魂属性信息
/// </summary>
[Serializable]
public class EquipSoulAttrDescInfo
{
    /// <summary>
    /// Section title for the whole soul block; it is hidden and dropped from layout when the item
    /// carries no soul.
    /// </summary>
    [Header("将魂属性Title")]
    public Text SoulAttrTitle;
    [Header("将魂基础属性Title")]
    public Text SoulBaseAttrTitle;
    /// <summary>
    /// Rows for the soul's own base attributes, filled the same way as the equipment base rows.
    /// </summary>
    [Header("将魂基础属性")]
    public AttrItem[] SoulAttrList;
    [Header("将魂套装属性Title")]
    public Text SoulSuitAttrTitle;
    /// <summary>
    /// Suit tier rows. Element 0's AttrRoot acts as the container of the whole tier and is shown,
    /// hidden or greyed as one unit.
    /// </summary>
    [Header("将魂四件套属性")]
    public AttrItem[] Soul4SuitList;
    [Header("将魂八件套属性")]
    public AttrItem[] Soul8SuitList;
    [Header("将魂十件套属性")]
    public AttrItem[] Soul10SuitList;

    public EquipSoulAttrDescInfo()
    {
    }

    /// <summary>
    /// 设置装备上的将魂属性
    /// </summary>
    /// <param name="kProp"></param>
    /// <param name="BagType"></param>
    /// <param name="WatchOtherFlag"></param>
    public void SetSoulAttr(GamePropsEquip kProp, EnmBagType BagType, bool WatchOtherFlag = false)
    {
        // kProp is dereferenced before any check, so it must not be null.
        CSEquipMingJiangAttr equipMingJiangAttr = kProp.m_kEquipMingJiangAttr;

        // All three suit arrays are required; without them the method returns before changing any
        // UI.
        if (Soul4SuitList == null || Soul8SuitList == null || Soul10SuitList == null) { return; }

        // A bMingJiangID of 0 means no soul is attached. The section is then hidden and the method
        // returns. SoulBaseAttrTitle, SoulSuitAttrTitle and element 0 of each suit array are used
        // here without null checks.
        if (equipMingJiangAttr == null || equipMingJiangAttr.bMingJiangID == 0)
        {
            if (null != SoulAttrTitle)
            {
                LayoutElement layout = SoulAttrTitle.gameObject.GetComponent<LayoutElement>();

                if (layout != null)
                {
                    layout.ignoreLayout = true;
                }
                SoulAttrTitle.gameObject.SetActive(false);
            }            
            SoulBaseAttrTitle.gameObject.SetActive(false);
            SoulSuitAttrTitle.gameObject.SetActive(false);
            if (null != SoulAttrList)
            {
                for (int i = 0; i < SoulAttrList.Length; i++)
                {
                    SoulAttrList[i].Show(false);
                }
            }
            Soul4SuitList[0].AttrRoot.gameObject.SetActive(false);
            Soul8SuitList[0].AttrRoot.gameObject.SetActive(false);
            Soul10SuitList[0].AttrRoot.gameObject.SetActive(false);

            return;
        }

        IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
        if (null != SoulAttrTitle)
        {
            LayoutElement layout = SoulAttrTitle.gameObject.GetComponent<LayoutElement>();

            if (layout != null)
            {
                layout.ignoreLayout = false;
            }

            SoulAttrTitle.gameObject.SetActive(true);
        }

        // The soul base rows follow the same GetAttrValue pattern as the equipment base rows, with
        // the counter passed by ref.
        if (SoulAttrList != null)
        {
            //将魂有浮动属性
            for (int i = 0; i < SoulAttrList.Length; i++)
            {
                string attrKey = string.Empty;
                string attrValue = string.Empty;

                if (GamePropsTipsHepler.GetAttrValue(equipMingJiangAttr.stBaseAttr.astAttr, equipMingJiangAttr.stBaseAttr.bAttrNum, ref i, ref attrKey, ref attrValue, false))
                {
                    SoulAttrList[i].Show(true);
                    SoulAttrList[i].SetAttrName(attrKey);
                    SoulAttrList[i].SetAttrValue(attrValue);
                }
                else
                {
                    SoulAttrList[i].Show(false);
                }
            }
        }
        ActorManager actorMgr = GameKernel.Get<ActorManager>(EServiceType.ActorManager);

        // Only items in the equip bag count as worn. Items in any other bag take the not-worn
        // paths below: a derived level, a fixed "(1/4)" count and greyed suit tiers.
        bool isSelef = (BagType == EnmBagType.BAG_TYPE_EQUIP);//是否是查看自己装备/取数据的方式不一样
        int eMingJiangId = equipMingJiangAttr.bMingJiangID;//将魂id

        MingJiangSuiteInfo mingJiangSuiteInfo = null;
        // The suit config is read from ActorManager when viewing another player and from
        // GamePropsSys otherwise. The result is dereferenced without a null check. Its bEquipLevel
        // is replaced by a level derived from the item's use level when it is 0 or the item is not
        // worn.
        if (WatchOtherFlag == true)
        {
            mingJiangSuiteInfo = actorMgr.GetWatchOtherMingJiangSuitInfoByID(eMingJiangId);//获取将魂的配置信息
        }else
        {
            mingJiangSuiteInfo = gamePropsSys.GetMingJiangSuitInfoByID(eMingJiangId);//获取将魂的配置信息
        }
        

        //根据 外观 获取将魂等级 1-5
        int mingJiangLevel = mingJiangSuiteInfo.bEquipLevel;

        //如果是服务端发过来的 属性等级是0（就可能是查看别人装备）
        if (mingJiangLevel == 0 || isSelef == false)
        {
            //根据装备等级 获得套装处于哪个属性等级1-5
            mingJiangLevel = (int)gamePropsSys.GetMingJiangLevelSec(kProp.PropsUseLevel);
        }

        string mingJiangName = gamePropsSys.GetMingJiangNameByID(eMingJiangId);
        // The subtitle joins the soul name, "的" and the item's type string.
        SoulBaseAttrTitle.text = mingJiangName + "的" + kProp.PropsTypeString;

        //如果是自己装备的将魂显示 自己装备的将魂套装数量，如果是查看别人 是装备栏位 (如果穿多了 只显示8/10 不显示 11/14)
        if (isSelef == true)
        {
            // A worn item shows the suit count string from whichever source owns the data. Any
            // other item always shows the fixed "(1/4)" count.
            if (WatchOtherFlag == true)
            {
                SoulSuitAttrTitle.text = mingJiangName + "套裝(" + actorMgr.GetWatchOtherMingJiangSuitNumString(eMingJiangId, EnmEquipBagSlot.INVAILD_GRID, false) + ")";

            }
            else
            {
                SoulSuitAttrTitle.text = mingJiangName + "套裝(" + gamePropsSys.GetMingJiangSuitNumString(eMingJiangId, EnmEquipBagSlot.INVAILD_GRID, false) + ")";
            }
        }
        else
        {
            SoulSuitAttrTitle.text = mingJiangName + "套裝(1/4)";
        }

        // The subtitle color follows the soul's color grade from the server attribute.
        SoulBaseAttrTitle.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)equipMingJiangAttr.stBaseAttr.bMingJiangColor);

        //只有穿上这个将魂才生效
        if (isSelef == false)
        {
            // Suit bonuses apply only while the item is worn, so for any other item all three
            // tiers are shown but greyed.
            Soul4SuitList[0].AttrRoot.gameObject.SetActive(true);
            Soul8SuitList[0].AttrRoot.gameObject.SetActive(true);
            Soul10SuitList[0].AttrRoot.gameObject.SetActive(true);

            UI_Utl.SetButtonGrey(Soul4SuitList[0].AttrRoot.gameObject, true, null);
            UI_Utl.SetButtonGrey(Soul8SuitList[0].AttrRoot.gameObject, true, null);
            UI_Utl.SetButtonGrey(Soul10SuitList[0].AttrRoot.gameObject, true, null);
        }
        else
        {
            // bEquipNum decides the tiers. At 10, only the ten-piece tier is shown and active. At
            // 8, the eight-piece tier is active, the ten-piece tier is greyed and the four-piece
            // tier is hidden. At 4, the four-piece tier is active and the other two are greyed.
            // Any other value, such as 6, shows all three greyed.
            if (mingJiangSuiteInfo.bEquipNum == 10)
            {
                Soul4SuitList[0].AttrRoot.gameObject.SetActive(false);
                Soul8SuitList[0].AttrRoot.gameObject.SetActive(false);
                Soul10SuitList[0].AttrRoot.gameObject.SetActive(true);
                UI_Utl.SetButtonGrey(Soul10SuitList[0].AttrRoot.gameObject, false, null);
            }
            else if (mingJiangSuiteInfo.bEquipNum == 8)
            {
                Soul4SuitList[0].AttrRoot.gameObject.SetActive(false);
                Soul8SuitList[0].AttrRoot.gameObject.SetActive(true);
                Soul10SuitList[0].AttrRoot.gameObject.SetActive(true);

                UI_Utl.SetButtonGrey(Soul8SuitList[0].AttrRoot.gameObject, false, null);
                UI_Utl.SetButtonGrey(Soul10SuitList[0].AttrRoot.gameObject, true, null);
            }
            else if (mingJiangSuiteInfo.bEquipNum == 4)
            {
                Soul4SuitList[0].AttrRoot.gameObject.SetActive(true);
                Soul8SuitList[0].AttrRoot.gameObject.SetActive(true);
                Soul10SuitList[0].AttrRoot.gameObject.SetActive(true);

                UI_Utl.SetButtonGrey(Soul4SuitList[0].AttrRoot.gameObject, false, null);
                UI_Utl.SetButtonGrey(Soul8SuitList[0].AttrRoot.gameObject, true, null);
                UI_Utl.SetButtonGrey(Soul10SuitList[0].AttrRoot.gameObject, true, null);
            }
            else
            {
                Soul4SuitList[0].AttrRoot.gameObject.SetActive(true);
                Soul8SuitList[0].AttrRoot.gameObject.SetActive(true);
                Soul10SuitList[0].AttrRoot.gameObject.SetActive(true);

                UI_Utl.SetButtonGrey(Soul4SuitList[0].AttrRoot.gameObject, true, null);
                UI_Utl.SetButtonGrey(Soul8SuitList[0].AttrRoot.gameObject, true, null);
                UI_Utl.SetButtonGrey(Soul10SuitList[0].AttrRoot.gameObject, true, null);
            }
        }
        // A scratch array of three pairs is reused for all three tiers. Each suit list may hold at
        // most three rows, and attrKeys and attrValues need at least as many entries as each list
        // has rows.
        CSAttrPairInfo[] attrPairInfo = new CSAttrPairInfo[3];
        for (int i = 0; i < 3; i++)
        {
            attrPairInfo[i] = new CSAttrPairInfo();
        }

        // Keys are shared by every tier. Only the values change with the tier and the computed
        // level.
        int[] attrKeys = gamePropsSys.GetMingJiangSuitKeys(eMingJiangId);
        int[] attrValues = gamePropsSys.GetMingJiangSuitValues(eMingJiangId, mingJiangLevel, EnmMingJiangSuiteType.MING_JIANG_SUITE_TYPE_4);

        for (int i = 0; i < Soul4SuitList.Length; i++)
        {
            attrPairInfo[i].iAttrId = attrKeys[i];
            attrPairInfo[i].iValue = attrValues[i];
        }

        // Each row is formatted from the whole three-pair array, with the counter passed by ref as
        // in the base rows.
        for (int i = 0; i < Soul4SuitList.Length; i++)
        {
            //不显示附属属性条目
            string attrKey = string.Empty;
            string attrValue = string.Empty;

            // A zero key or zero value means the tier has no attribute in that slot. HideSuitRow
            // hides the row and shrinks the tier root.
            if (attrKeys[i] == 0 || attrValues[i] == 0)
            {
                HideSuitRow(Soul4SuitList[i]);
            }
            else if (GamePropsTipsHepler.GetAttrValue(attrPairInfo, attrPairInfo.Length, ref i, ref attrKey, ref attrValue, true))
            {
                // ShowSuitRow restores both the row and its 24 units of tier height.
                ShowSuitRow(Soul4SuitList[i]);
                Soul4SuitList[i].SetAttrName(attrKey);
                Soul4SuitList[i].SetAttrValue(attrValue);
            }
            else
            {
                // This path only calls Show(false) and leaves the tier root's minHeight unchanged,
                // unlike HideSuitRow.
                Soul4SuitList[i].Show(false);
            }
        }


        // The eight-piece values overwrite the same scratch pairs. The keys are copied again
        // alongside them.
        attrValues = gamePropsSys.GetMingJiangSuitValues(eMingJiangId, mingJiangLevel, EnmMingJiangSuiteType.MING_JIANG_SUITE_TYPE_8);
        for (int i = 0; i < Soul8SuitList.Length; i++)
        {
            attrPairInfo[i].iAttrId = attrKeys[i];
            attrPairInfo[i].iValue = attrValues[i];
        }

        for (int i = 0; i < Soul8SuitList.Length; i++)
        {
            //不显示附属属性条目
            string attrKey = string.Empty;
            string attrValue = string.Empty;

            if (attrKeys[i] == 0 || attrValues[i] == 0)
            {
                HideSuitRow(Soul8SuitList[i]);
            }
            else if (GamePropsTipsHepler.GetAttrValue(attrPairInfo, attrPairInfo.Length, ref i, ref attrKey, ref attrValue, true))
            {
                ShowSuitRow(Soul8SuitList[i]);
                Soul8SuitList[i].SetAttrName(attrKey);
                Soul8SuitList[i].SetAttrValue(attrValue);
            }
            else
            {
                Soul8SuitList[i].Show(false);
            }
        }

        // The ten-piece tier repeats the same fill-then-format pass with its own values.
        attrValues = gamePropsSys.GetMingJiangSuitValues(eMingJiangId, mingJiangLevel, EnmMingJiangSuiteType.MING_JIANG_SUITE_TYPE_10);
        for (int i = 0; i < Soul10SuitList.Length; i++)
        {
            attrPairInfo[i].iAttrId = attrKeys[i];
            attrPairInfo[i].iValue = attrValues[i];
        }

        for (int i = 0; i < Soul10SuitList.Length; i++)
        {
            //不显示附属属性条目
            string attrKey = string.Empty;
            string attrValue = string.Empty;

            if (attrKeys[i] == 0 || attrValues[i] == 0)
            {
                HideSuitRow(Soul10SuitList[i]);
            }
            else
            {
                attrPairInfo[i].iAttrId = attrKeys[i];
                attrPairInfo[i].iValue = attrValues[i];

                if (GamePropsTipsHepler.GetAttrValue(attrPairInfo, attrPairInfo.Length, ref i, ref attrKey, ref attrValue, true))
                {
                    ShowSuitRow(Soul10SuitList[i]);
                    Soul10SuitList[i].SetAttrName(attrKey);
                    Soul10SuitList[i].SetAttrValue(attrValue);
                }
                else
                {
                    Soul10SuitList[i].Show(false);
                }
            }
        }
    }

    /// <summary>
    /// The row is the parent of the name label. The root's minHeight drops by 24 only while the row
    /// is still active, so hiding an already hidden row does not shrink twice. With three active
    /// rows and a minHeight of 72, one hide gives 48, and hiding that row again leaves 48.
    /// </summary>
    private static void HideSuitRow(AttrItem item)
    {
        LayoutElement layout = item.AttrRoot.GetComponent<LayoutElement>();
        GameObject row = item.AttrName.transform.parent.gameObject;
        if (layout != null && row.activeSelf)
        {
            layout.minHeight -= 24;
        }
        row.SetActive(false);
    }

    /// <summary>
    /// Mirror of HideSuitRow. It returns early for an active row, so each show adds 24 once,
    /// keeping minHeight in step with the number of visible rows.
    /// </summary>
    private static void ShowSuitRow(AttrItem item)
    {
        GameObject row = item.AttrName.transform.parent.gameObject;
        if (row.activeSelf)
        {
            return;
        }
        LayoutElement layout = item.AttrRoot.GetComponent<LayoutElement>();
        if (layout != null)
        {
            layout.minHeight += 24;
        }
        row.SetActive(true);
    }

    /// <summary>
    /// Releases every row through its own OnDestroy before nulling the arrays and titles. Null
    /// arrays and null elements are skipped.
    /// </summary>
    public void OnDestroy()
    {
        SoulAttrTitle = null;
        SoulBaseAttrTitle = null;
        if (SoulAttrList != null)
        {
            for (int i = 0; i < SoulAttrList.Length; i++)
            {
                if (SoulAttrList[i] != null)
                {
                    SoulAttrList[i].OnDestroy();
                    SoulAttrList[i] = null;
                }
            }

            SoulAttrList = null;
        }

        SoulSuitAttrTitle = null;

        if (Soul4SuitList != null)
        {
            for (int i = 0; i < Soul4SuitList.Length; i++)
            {
                if (Soul4SuitList[i] != null)
                {
                    Soul4SuitList[i].OnDestroy();
                    Soul4SuitList[i] = null;
                }
            }

            Soul4SuitList = null;
        }

        if (Soul8SuitList != null)
        {
            for (int i = 0; i < Soul8SuitList.Length; i++)
            {
                if (Soul8SuitList[i] != null)
                {
                    Soul8SuitList[i].OnDestroy();
                    Soul8SuitList[i] = null;
                }
            }

            Soul8SuitList = null;
        }

        if (Soul10SuitList != null)
        {
            for (int i = 0; i < Soul10SuitList.Length; i++)
            {
                if (Soul10SuitList[i] != null)
                {
                    Soul10SuitList[i].OnDestroy();
                    Soul10SuitList[i] = null;
                }
            }

            Soul10SuitList = null;
        }
    }
}
/// <summary>
/// Tips上装备精炼属性信息
/// </summary>
[Serializable]
public class EquipPropRefineDescInfo
{
    [Header("精炼属性Title")]
    public Text RefineAttrTitle;
    /// <summary>
    /// A single row; only one refine attribute is ever shown.
    /// </summary>
    [Header("精炼属性")]
    public AttrItem RefineAttrList;
    public EquipPropRefineDescInfo()
    { }
    /// <summary>
    /// 设置装备精炼属性
    /// </summary>
    /// <param name="equip"></param>
    public void SetRefineAttr(GamePropsEquip equip)
    {
        // A null equip leaves kRefineAttr null and leads to the "無" placeholder below.
        CSEquipRefineAttr kRefineAttr = null;
        if (equip != null)
        {
            kRefineAttr = equip.m_propRefineAttr;
        }
        if (equip != null)
        {
            // Ride equipment and blood-vein items never show the refine section.
            if (equip.IsRideEquip || equip.IsBloodWen)
            {
                if (RefineAttrTitle != null)
                {
                    RefineAttrTitle.gameObject.SetActive(false);
                }
                if (RefineAttrList != null)
                {
                    RefineAttrList.Show(false);
                }
                return;
            }
        }

        // Without refine data, items of normal or advanced color hide the section. A null equip or
        // an item of any higher color shows the title with a "無" placeholder row.
        if (equip == null || kRefineAttr == null || kRefineAttr.bAttrNum <= 0)
        {
            if (equip != null)
            {
                if (equip.Color == (int)EnmPropsColorType.ePropColor_Normal || equip.Color == (int)EnmPropsColorType.ePropColor_Advanced)
                {
                    if (RefineAttrTitle != null)
                    {
                        RefineAttrTitle.gameObject.SetActive(false);
                    }
                    if (RefineAttrList != null)
                    {
                        RefineAttrList.Show(false);
                    }
                    return;
                }
            }
            if (null != RefineAttrTitle)
            {
                RefineAttrTitle.gameObject.SetActive(true);
            }
            if (RefineAttrList != null)
            {
                RefineAttrList.Show(true);
                RefineAttrList.SetAttrName("無");
                RefineAttrList.SetAttrValue(string.Empty);
            }

            return;
        }

        if (null != RefineAttrTitle)
        {
            RefineAttrTitle.gameObject.SetActive(true);
        }
        
        if (RefineAttrList != null)
        {
            string attrKey = string.Empty;
            string attrValue = string.Empty;
            // Starting at index 0 shows the first refine entry. If the helper rejects it, the row
            // keeps whatever visibility and text it had before.
            int iIndex = 0;
            if (GamePropsTipsHepler.GetAttrValue(kRefineAttr.astAttr, kRefineAttr.bAttrNum, ref iIndex, ref attrKey, ref attrValue, false))
            {
                RefineAttrList.Show(true);
                RefineAttrList.SetAttrName(attrKey);
                RefineAttrList.SetAttrValue(attrValue);
            }
        }
    }
    /// <summary>
    /// Releases the single refine row before dropping both references.
    /// </summary>
    public void OnDestroy()
    {
        RefineAttrTitle = null;
        if (RefineAttrList != null)
        {
            RefineAttrList.OnDestroy();
            RefineAttrList = null;
        }
    }
}
/// <summary>
/// Tips上装备宝石等属性信息
/// </summary>
[Serializable]
public class EquipHoleAttrDescInfo
{
    /// <summary>
    /// Text for the hole count; SetHoleInfo does not change it.
    /// </summary>
    [Header("装备孔数目")]
    public Text HoleNum;
    [Header("装备孔")]
    public HoleItem[] HoleList;
    [Header("宝石展示")]
    public IconBox[] HoleDisList;
    /// <summary>
    /// Layout root of the gem display; SetHoleInfo does not change it or HoleDisList.
    /// </summary>
    [Header("宝石展示根节点")]
    public LayoutElement HoleDisListRoot;

    public EquipHoleAttrDescInfo()
    { }
    /// <summary>
    /// 设置装备打孔信息
    /// </summary>
    public void SetHoleInfo()
    {
        if (HoleList != null)
        {
            for (int i = 0; i < HoleList.Length; i++)
            {
                HoleList[i].Show(false);
            }
        }
    }
    /// <summary>
    /// Hole rows are released through their own OnDestroy. The gem icon boxes are only
    /// dereferenced, without an OnDestroy call.
    /// </summary>
    public void OnDestroy()
    {
        HoleNum = null;
        if (HoleList != null)
        {
            for (int i = 0; i < HoleList.Length; i++)
            {
                if (HoleList[i] != null)
                {
                    HoleList[i].OnDestroy();
                    HoleList[i] = null;
                }
            }

            HoleList = null;
        }

        if (HoleDisList != null)
        {
            for (int i = 0; i < HoleDisList.Length; i++)
            {
                HoleDisList[i] = null;
            }

            HoleDisList = null;
        }

        HoleDisListRoot = null;
    }
}
