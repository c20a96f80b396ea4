/*
 * Drives a panel that combines several copies of a pack item into a higher item. Clicking a pack
 * item resets the panel and counts its bound and unbound copies. GetHCItem then works out how many
 * targets the copies and any extra material allow, and fills the input, material and result slots
 * and the cost texts. The Once and All buttons pass through a money check, a bound-item prompt and
 * a level prompt before ReqItemHC or ReqItemHCAll starts the inherited wait and sends the request.
 * The reply comes in through OnItemComposed, and OnWaitingStop shows it or a timeout notice; a
 * success plays the effect and then Refresh recounts the slots. m_curConfigid, m_destNum, needNum
 * and m_matID are shared state: filling the slots sets them and the button checks read them.
 */
using System;
using System.Collections;

using UnityEngine;
using UnityEngine.UI;

using CyteTia;
using CyteTia.Framework;
using pelnelix;

using DG.Tweening;

using net;

/// <summary>
/// 物品放入界面
/// </summary>
public class ItemHCUI : LightWaiting
{
    // 等待超时时间(s)
    private const float m_fTimeOut = 5f;

    #region property
    /// <summary>
    /// ItemNotBind is the input slot that Init fills with bound and unbound copies together; ItemHc
    /// shows the target item and its count.
    /// </summary>
    public IconBox ItemNotBind;
    public IconBox ItemBind;
    public IconBox ItemHc;

    public Text MoneyTypeOnce;
    public Text MoneyOnce;

    public Text MoneyTypeAll;
    public Text MoneyAll;

    public Button BtnOnce;
    public Button BtnAll;

    public GameObject EffectSucess;
    public GameObject EffectDoing;
    public Button CloseBtnBind;
    public Button CloseBtnNotBind;
    public CanvasGroup MoneyGroup;
    public GameObject GoBag;

    public IconBox MaterialBox;

    public Image IconOnce;
    public Image IconAll;

    private IGamePropsSys m_iGamePropsSys;
    private IEquipmentSys m_iEquipmentSys;

    /// <summary>
    /// Config id of the selected input item, 0 when none. Reset uses the old value to re-enable bag
    /// icons before zeroing it.
    /// </summary>
    private uint m_curConfigid;
    /// <summary>
    /// Compose id taken from the composition config and sent with each request.
    /// </summary>
    private uint m_curComposeId;

    /// <summary>
    /// Cost of composing all: the config cost times m_destNum, set in InitMoney and checked by
    /// CheckMoney(1).
    /// </summary>
    private int m_allcost;

    // 目标物品合成数量
    private int needNum;
    /// <summary>
    /// Number of targets the current stock allows, as computed by GetHCItem; CheckAllBind compares
    /// it with what unbound copies alone can make.
    /// </summary>
    private int m_destNum;
    /// <summary>
    /// Id of the extra material in Materials[1], or 0 when the recipe has none; both bind checks
    /// branch on it.
    /// </summary>
    private uint m_matID;

    /// <summary>
    /// Cached length of the success animation; it is measured again while it is at most 0.01.
    /// </summary>
    private float m_fSucessTime;

    private IMoneyManager monmgr;

    /// <summary>
    /// Text ids looked up through ItemCommonUtl.GetTextByID for the level confirm, the single and
    /// all cost labels and, further down, the timeout notice.
    /// </summary>
    private int strHighLevelComfirmID = 330066;
    private int strSingleFmtID = 330064;
    private int strAllFmtID = 330065;

    /// <summary>
    /// Set by CheckOnceMoney or CheckAllMoney and read in BindCallBack to choose a single or an all
    /// request, because the check chain runs through callbacks that carry no flag.
    /// </summary>
    private bool m_bSingle;
    /// <summary>
    /// Reply values from OnItemComposed, kept so that ShowResult can use them after the wait stops.
    /// </summary>
    private int m_opResult;
    private byte m_succ;

    private int strTimeOverID = 330067;

    /// <summary>
    /// These values are passed as bytes to GetItemNumInPack; All is what GetBindStatus sends with
    /// each compose request.
    /// </summary>
    private enum BindStatus
    {
        NotBind = 0, // 非绑定包
        Bind = 1, // 绑定包
        All = 2, // 全部
        Error = 3,
    }

    /// <summary>
    /// Count text in the form have/need: red when short, lime when enough.
    /// </summary>
    private string strFmt = "<color=red>{0}/{1}</color>";
    private string strFmt1 = "<color=lime>{0}/{1}</color>";

    private uint m_itemHCHelpId = 307;
    #endregion

    #region MonoBehaviour
    /// <summary>
    /// The services are fetched before RegEvent because RegEvent returns early without the
    /// equipment system. Reset then clears the slots; m_curConfigid is still 0 here, so its
    /// EnableItems call targets id 0.
    /// </summary>
    private void Start()
    {
        m_iGamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
        m_iEquipmentSys = (IEquipmentSys)GameKernel.Get(EServiceType.EquipmentSys);
        RegEvent();
        Reset();
        monmgr = (IMoneyManager)GameKernel.Get(EServiceType.MoneyManager);
    }

    /// <summary>
    /// Unsubscribes first, then drops the serialized UI references.
    /// </summary>
    private void OnDestroy()
    {
        UnRegEvent();
        ItemNotBind = null;
        ItemBind = null;
        ItemHc = null;
        MoneyTypeOnce = null;
        MoneyOnce = null;
        MoneyTypeAll = null;
        MoneyAll = null;
        BtnOnce = null;
        BtnAll = null;
        EffectSucess = null;
        EffectDoing = null;
        CloseBtnBind = null;
        CloseBtnNotBind = null;
        MoneyGroup = null;
        GoBag = null;

        MaterialBox = null;

        IconOnce = null;
        IconAll = null;
    }

    public void Update()
    {
    }

    #endregion

    /// <summary>
    /// 注册事件
    /// </summary>
    private void RegEvent()
    {
        // Without the equipment system nothing is subscribed, including WaitingStop and the
        // reconnect handler, so replies, timeouts and reconnects then go unhandled here.
        if (m_iEquipmentSys == null)
        {
            return;
        }
        m_iEquipmentSys.OnItemComposed += OnItemComposed;
        WaitingStop += OnWaitingStop;

        if (Framework.Singleton<UISys>.Instance != null)
        {
            Framework.Singleton<UISys>.Instance.OnSrvReConnectedEventHandler.RegisterHandler(OnSrvReConnected);
        }
    }

    /// <summary>
    /// 注销事件
    /// </summary>
    private void UnRegEvent()
    {
        // Uses the same guard as RegEvent, so it removes exactly the handlers RegEvent could have
        // added.
        if (m_iEquipmentSys == null)
        {
            return;
        }
        m_iEquipmentSys.OnItemComposed -= OnItemComposed;
        WaitingStop -= OnWaitingStop;

        if (Framework.Singleton<UISys>.Instance != null)
        {
            Framework.Singleton<UISys>.Instance.OnSrvReConnectedEventHandler.UnregisterHandler(OnSrvReConnected);
        }
    }

    /// <summary>
    /// Hiding the panel clears the selection and gives the bag icons back.
    /// </summary>
    public void OnDisable()
    {
        Reset();
    }

    /// <summary>
    /// 重置!
    /// </summary>
    private void Reset()
    {
        // Emptying the slot props first means the later Props checks in CheckReset, Refresh and
        // UpdateNotBindIconBox see empty slots.
        ItemNotBind.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
        ItemBind.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
        ItemHc.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
        MaterialBox.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
        // DisableOpBtns also makes the close buttons non-interactable; the lines below make them
        // interactable again, so after Reset only Once and All stay grey.
        DisableOpBtns();
        // In this order the paired hide helpers leave one of the two slot objects active, because
        // each one refuses to hide its slot when the other is already inactive.
        HideItemNotBind();
        HideItemBind();
        CloseBtnBind.gameObject.SetActive(false);
        CloseBtnNotBind.gameObject.SetActive(false);
        MaterialBox.gameObject.SetActive(false);
        if (EffectDoing.activeSelf)
        {
            EffectDoing.SetActive(false);
        }
        if (EffectSucess.activeSelf)
        {
            EffectSucess.SetActive(false);
        }
        MoneyGroup.alpha = 0f;
        CloseBtnBind.interactable = true;
        CloseBtnNotBind.interactable = true;
        // Runs before m_curConfigid is zeroed so that the bag re-enables icons for the item that
        // was selected; swapping these lines would target id 0.
        EnableItems(m_curConfigid, 0, true, true);
        m_curConfigid = 0;
        m_curComposeId = 0;
    }

    /// <summary>
    /// 关闭相关按钮点击功能(只有关闭按钮使用)
    /// </summary>
    private void DisableOpBtns()
    {
        // Called from Reset and while a request is pending in ReqItemHC and ReqItemHCAll.
        UI_Utl.SetButtonGrey(BtnOnce.gameObject, true);
        UI_Utl.SetButtonGrey(BtnAll.gameObject, true);
        CloseBtnBind.interactable = false;
        CloseBtnNotBind.interactable = false;
    }

    /// <summary>
    /// Used after a timeout, when no reply came and the player may try again.
    /// </summary>
    private void EnableOpBtns()
    {
        UI_Utl.SetButtonGrey(BtnOnce.gameObject, false);
        UI_Utl.SetButtonGrey(BtnAll.gameObject, false);
        CloseBtnBind.interactable = true;
        CloseBtnNotBind.interactable = true;
    }

    /// <summary>
    /// After a normal stop only the close buttons come back. The compose buttons stay grey unless a
    /// later Refresh regrades them, which the success path does after its effect.
    /// </summary>
    private void EnableItemCloseBtn()
    {
        CloseBtnBind.interactable = true;
        CloseBtnNotBind.interactable = true;
    }

    /// <summary>
    /// 物品监测
    /// </summary>
    /// <param name="item"></param>
    public void OnPackItemClick(IconBox item)
    {
        // Reset runs first so that the previous item's bag icons are re-enabled and its slots
        // cleared before Init reads the new item.
        Reset();
        Init(item);
        if (AudioManager.Instance != null)
        {
            AudioManager.Instance.PlayEvent((int)EnmAudioEvent.YIPIN_CLICK);
        }
    }

    /// <summary>
    /// 物品初始化
    /// </summary>
    /// <param name="item"></param>
    private void Init_Backup(IconBox item)
    {
        // Counts bound and unbound copies separately, and a zero count hides the matching slot;
        // the button greying mirrors Init.
        m_curConfigid = item.Props.ItemConfigID;
        int numbind = GetNum(m_curConfigid, (byte)BindStatus.Bind);
        if (numbind > 0)
        {
            SetBindIconBox(item, numbind);
        }
        else
        {
            if (ItemBind.gameObject.activeSelf)
            {
                ItemBind.gameObject.SetActive(false);
            }
        }
        int numnotbind = GetNum(m_curConfigid, (byte)BindStatus.NotBind);
        if (numnotbind > 0)
        {
            SetNotBindIconBox(item, numnotbind);
        }
        else
        {
            if (ItemNotBind.gameObject.activeSelf)
            {
                ItemNotBind.gameObject.SetActive(false);
            }
        }

        if (GetHCItem(m_curConfigid, numbind, numnotbind))
        {
            // 打开，可以
            UI_Utl.SetButtonGrey(BtnOnce.gameObject, false);
            UI_Utl.SetButtonGrey(BtnAll.gameObject, false);
        }
        else
        {
            // 关闭，不可合成
            UI_Utl.SetButtonGrey(BtnOnce.gameObject, true);
            UI_Utl.SetButtonGrey(BtnAll.gameObject, true);
            MoneyGroup.alpha = 0f; ;
        }
    }

    /// <summary>
    /// 物品初始化（优先使用绑定物品）
    /// </summary>
    /// <param name="item"></param>
    private void Init(IconBox item)
    {
        // Unlike Init_Backup, both counts go into the single ItemNotBind slot. When neither count
        // is positive the slot is hidden and GetHCItem returns false, which greys the buttons.
        m_curConfigid = item.Props.ItemConfigID;
        int numnotbind = GetNum(m_curConfigid, (byte)BindStatus.NotBind);
        int numbind = GetNum(m_curConfigid, (byte)BindStatus.Bind);
        if (numbind + numnotbind > 0)
        {
            SetCombineInconBox(item, numbind, numnotbind);
        }
        else
        {
            if (ItemNotBind.gameObject.activeSelf)
            {
                ItemNotBind.gameObject.SetActive(false);
            }
        }

        // GetHCItem also fills the result, material and cost displays. Its false return covers a
        // missing recipe, too few copies or too little material, and a target count of zero.
        if (GetHCItem(m_curConfigid, numbind, numnotbind))
        {
            // 打开，可以
            UI_Utl.SetButtonGrey(BtnOnce.gameObject, false);
            UI_Utl.SetButtonGrey(BtnAll.gameObject, false);
        }
        else
        {
            // 关闭，不可合成
            UI_Utl.SetButtonGrey(BtnOnce.gameObject, true);
            UI_Utl.SetButtonGrey(BtnAll.gameObject, true);
            MoneyGroup.alpha = 0f; ;
        }
    }

    private void EnableItems(uint id, int bindStatus, bool ignoreBind, bool enable)
    {
        // Forwards to the Bag component on GoBag; does nothing when GoBag has no Bag.
        Bag bag = GoBag.GetComponent<Bag>();
        if (bag != null)
        {
            bag.EnableIBByCfgIDAndBindStatus(id, bindStatus, ignoreBind, enable);
        }
    }

    private void ResetClickType()
    {
        Bag bag = GoBag.GetComponent<Bag>();
        if (bag != null)
        {
            bag.ResetAllIconBoxsHeCheng();
        }
    }

    /// <summary>
    /// 获取物品数量
    /// </summary>
    /// <param name="configId"></param>
    /// <param name="bindStatus"></param>
    /// <returns></returns>
    private int GetNum(uint configId, byte bindStatus)
    {
        // Returns 0 when the props system is missing, so every count-based check then treats the
        // item as absent.
        if (m_iGamePropsSys != null)
        {
            return m_iGamePropsSys.GetItemNumInPack(configId, bindStatus);
        }
        return 0;
    }

    private void SetBindIconBox(IconBox item, int num)
    {
    }

    private void UpdateBindIconBox(int num)
    {
        // An empty slot is skipped. A positive count updates the number shown; zero empties and
        // hides the slot.
        if (ItemBind.Props == null)
        {
            return;
        }
        if (num > 0)
        {
            ItemBind.Props.Count = num;
            ItemBind.SetIconText(EnumIconBoxLayer.PropsNum_Layer, num.ToString());
            // Disables the bag icons for bound (status 1) copies of this item.
            EnableItems(m_curConfigid, 1, false, false);
        }
        else
        {
            ItemBind.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
            CloseBtnBind.gameObject.SetActive(false);
            HideItemBind();
        }
    }

    private void SetNotBindIconBox(IconBox item, int num)
    {
    }

    private void SetCombineInconBox(IconBox item, int bindNum, int notBindNum)
    {
        // The slot gets props built from the config id, with the count set to the sum of both
        // kinds; for example 2 bound plus 5 unbound shows 7.
        GameProps props = m_iGamePropsSys.BuildGameProps(item.Props.ItemConfigID);
        props.Count = bindNum + notBindNum;
        // Any bound copy marks the whole slot bound; only with none is it shown unbound with the
        // innate bind attribute.
        if (bindNum > 0)
        {
            props.SetBindStatus(1);
        }
        else
        {
            props.SetBindStatus(0);
            props.SetBindAttr((int)EnmItemBindAttr.EnmItemBindAttr_Innate);
        }
        if (!ItemNotBind.gameObject.activeSelf)
        {
            ItemNotBind.gameObject.SetActive(true);
        }
        ItemNotBind.SetProps(props, ItemCommonUtl.GetIconBoxLayerMask());
        CloseBtnNotBind.gameObject.SetActive(true);
        // Disables the matching bag icons (status 0, bind not ignored); RemoveNotBindItem and
        // Reset re-enable them.
        EnableItems(item.Props.ItemConfigID, 0, false, false);
    }

    private void UpdateNotBindIconBox(int bindNum, int notBindNum)
    {
        // Refresh calls this to show the stock that remains after a compose; an empty slot is left
        // alone.
        if (ItemNotBind.Props == null)
        {
            return;
        }
        int totalNum = bindNum + notBindNum;
        if (totalNum > 0)
        {
            ItemNotBind.Props.Count = totalNum;
            ItemNotBind.SetIconText(EnumIconBoxLayer.PropsNum_Layer, totalNum.ToString());
            EnableItems(m_curConfigid, 0, false, false);
            // With no bound copies left, PropsLock_Layer is cleared to match the unbound state.
            if (bindNum == 0)
            {
                ItemNotBind.ClearLayer(EnumIconBoxLayer.PropsLock_Layer, false);
            }
        }
        else
        {
            ItemNotBind.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
            CloseBtnNotBind.gameObject.SetActive(false);
            HideItemNotBind();
        }
    }

    /// <summary>
    /// 获取合成道具的配置
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    private ClientItemComposition GetItemCompositionConfig(uint id)
    {
        // Keyed by the input item's config id; null means the item has no recipe or the system is
        // missing.
        if (m_iEquipmentSys != null)
        {
            return m_iEquipmentSys.GetClientItemComposition(id);
        }
        return null;
    }

    /// <summary>
    /// 配置高级物品，和特殊道具
    /// </summary>
    /// <param name="bindNum"></param>
    /// <param name="notBindNum"></param>
    /// <returns>物品信息是否填充成功</returns>
    private bool GetHCItem(uint configId, int bindNum, int notBindNum)
    {
        // Returns true when the input and any extra material cover one compose and at least one
        // target can be made. As side effects it fills ItemHc, MaterialBox, the input count text
        // and the cost texts.
        ClientItemComposition config = GetItemCompositionConfig(configId);
        if (config == null)
        {
            return false;
        }

        // Empty input clears the result and material slots and returns before InitMoney, so the
        // caller hides the costs.
        if (bindNum + notBindNum == 0)
        {
            ItemHc.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
            MaterialBox.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
            return false;
        }

        m_curComposeId = config.ComposeID;
        uint destConfigID = config.DstItemID;
        int destNum = 0;
        // Targets from the input are the total times DstItemNum divided by Materials[0].Num, using
        // integer division. For example 7 copies, 3 per compose and 1 target each give 7*1/3 = 2.
        // A zero per-compose count leaves destNum at 0.
        if (config.Materials[0].Num != 0)
        {
            destNum = (bindNum + notBindNum) * (int)config.DstItemNum / (int)config.Materials[0].Num;
        }

        bool ret = true;

        int bind_Material = 0;
        int nonbind_Materail = 0;
        //材料
        if (config.Materials.Length > 1 && config.Materials[1].CfgId != 0)
        {
			// An extra material is Materials[1] with a non-zero id; its stock caps destNum.
			MaterialBox.gameObject.SetActive(true);

            #region 修正额外材料
            uint uiMaterialID = config.Materials[1].CfgId;
            m_matID = uiMaterialID;
            int needExMatNum = config.Materials[1].Num;
            // Bound and unbound stock of the material both count as available.
            bind_Material = GetNum(uiMaterialID, (byte)BindStatus.Bind);
            nonbind_Materail = GetNum(uiMaterialID, (byte)BindStatus.NotBind);
            int num_Material_can_use = bind_Material + nonbind_Materail;
            GameProps gprop_material = m_iGamePropsSys.BuildGameProps(uiMaterialID);

            // As with the input slot, any bound material makes the slot show as bound.
            if (bind_Material > 0)
            {
                gprop_material.SetBindStatus(1);
            }
            else
            {
                gprop_material.SetBindStatus(0);
                gprop_material.SetBindAttr((int)EnmItemBindAttr.EnmItemBindAttr_Innate);
            }
          
            MaterialBox.SetProps(gprop_material, ItemCommonUtl.GetIconBoxLayerMask());
            var strItemInfoFmt6 = string.Empty;
            // Text is have/need for one compose; for example owning 1 of 2 needed shows 1/2 in red
            // and makes the result false.
            if (needExMatNum > num_Material_can_use)
            {
                strItemInfoFmt6 = string.Format(strFmt, num_Material_can_use, needExMatNum);
                ret = false;
            }
            else
            { 
                strItemInfoFmt6 = string.Format(strFmt1, num_Material_can_use, needExMatNum); 
            }
            MaterialBox.SetIconText(EnumIconBoxLayer.PropsNum_Layer, strItemInfoFmt6);

            // The cap is the stock divided by the per-compose need, for example 5/2 = 2; destNum
            // is lowered to it when larger, so 3 from the input would drop to 2.
            int num_Material_max = num_Material_can_use / needExMatNum;
            destNum =  destNum<=num_Material_max ?destNum :  num_Material_max;

            #endregion
        }else{
            // With no extra material the slot is hidden and m_matID is set to 0, which both bind
            // checks read as having no material.
            MaterialBox.gameObject.SetActive(false);
            m_matID = 0;
        }

        // 配置普通物品
        var strItemInfoFmt7 = string.Empty;
        // Refresh passes 0 bound and the full stock as unbound, so the total is the same either
        // way.
        int total = bindNum + notBindNum;
        // Kept in needNum for CheckAllBind and CheckOnceBind.
        needNum = config.Materials[0].Num;
        if (needNum > total)
        {
            strItemInfoFmt7 = string.Format(strFmt, total, needNum);
            ret = false;
        }
        else
        {
            strItemInfoFmt7 = string.Format(strFmt1, total, needNum);
        }
        ItemNotBind.SetIconText(EnumIconBoxLayer.PropsNum_Layer, strItemInfoFmt7);

        // 配置高级物品
        if (destNum <= 0)
        {
            ret = false;
        }

        // A result slot that is still empty gets new props, marked bound if any bound input or
        // bound material was counted.
        if (ItemHc.Props == null)
        {
            GameProps hccfg = m_iGamePropsSys.BuildGameProps(destConfigID);
            hccfg.Count = destNum;
            if (bindNum > 0|| bind_Material>0)
            {
                hccfg.SetBindStatus(1);
            }
            else
            {
                hccfg.SetBindStatus(0);
                hccfg.SetBindAttr((int)EnmItemBindAttr.EnmItemBindAttr_Innate);
            }
            ItemHc.SetProps(hccfg, ItemCommonUtl.GetIconBoxLayerMask());
            ItemHc.SetIconText(EnumIconBoxLayer.PropsNum_Layer, destNum.ToString());
        }
        else
        {
            // An already filled result slot only has its count and bind state updated. The bind
            // state is re-read from the bag's bound input count, which replaces the bindNum
            // argument and leaves bound material out.
            ItemHc.Props.Count = destNum;
            bindNum = GetNum(m_curConfigid, (byte)BindStatus.Bind);
            if (bindNum != 0)
            {
                ItemHc.Props.SetBindStatus(1);
            }
            else
            {
                ItemHc.Props.SetBindStatus(0);
                ItemHc.Props.SetBindAttr((int)EnmItemBindAttr.EnmItemBindAttr_Innate);
                ItemHc.ClearLayer(EnumIconBoxLayer.PropsLock_Layer, false);
            }
            ItemHc.SetIconText(EnumIconBoxLayer.PropsNum_Layer, destNum.ToString());
        }

        // InitMoney also stores destNum in m_destNum, which the All check uses later.
        InitMoney(config.MoneyType, config.Cost, destNum);
        return ret;
    }

    /// <summary>
    /// 初始化货币
    /// </summary>
    private void InitMoney(byte moneyType, int cost, int destNum)
    {
        // The single cost is the config cost and the all cost is that cost times destNum; for
        // example 100 and 3 give 300.
        m_destNum = destNum;
        var typeString = ItemCommonUtl.GetTextByID(strSingleFmtID);
        MoneyTypeOnce.text = typeString;
        // The amounts are formatted through the bound-silver case of GetMoney, while the icons
        // follow the recipe's money type.
        MoneyOnce.text = GetMoney(EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, cost);

        typeString = ItemCommonUtl.GetTextByID(strAllFmtID);
        MoneyTypeAll.text = typeString;

        InitMoneyIcon((EnmMoneyType)moneyType);
        m_allcost = cost * destNum;
        MoneyAll.text = GetMoney(EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, m_allcost);
        MoneyGroup.alpha = 1f;

        // Each amount is coloured against the player's bound-silver count from the money manager;
        // without a manager both show as enough.
        if (monmgr != null)
        {
            long count = monmgr.GetPlayerMoneyCount(EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, true);
            if (cost > count)
            {
                MoneyOnce.color = ConsignmentCommDef.ColorNotEnough;
            }
            else
            {
                MoneyOnce.color = ConsignmentCommDef.ColorEnough;
            }
            if (m_allcost > count)
            {
                MoneyAll.color = ConsignmentCommDef.ColorNotEnough;
            }
            else
            {
                MoneyAll.color = ConsignmentCommDef.ColorEnough;
            }
        }
        else
        {
            MoneyOnce.color = ConsignmentCommDef.ColorEnough;
            MoneyAll.color = ConsignmentCommDef.ColorEnough;
        }
    }

    /// <summary>
    /// 获取玛尼串
    /// </summary>
    /// <param name="moneyType"></param>
    /// <param name="money"></param>
    /// <returns></returns>
    private string GetMoney(EnmMoneyType moneyType, int money)
    {
        // Only the two silver types produce text; any other type yields an empty string.
        string mstr = string.Empty;

        switch (moneyType)
        {
            case EnmMoneyType.ENM_MONEY_TYPE_SILVER:
            case EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER:
                {
                    mstr = TextUtility.GetSilverStr(money);
                    break;
                }
        }
        return mstr;
    }

    /// <summary>
    /// 初始化货币图标
    /// </summary>
    private void InitMoneyIcon(EnmMoneyType moneyType)
    {
        // Both cost lines share one icon.
        ICurrencySys currencys = GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);
        IconOnce.sprite = currencys.GetCurrencyIcon(moneyType);
        IconAll.sprite = IconOnce.sprite;
    }

    /// <summary>
    /// Shows the success effect and starts a coroutine that hides it once the animation length has
    /// passed.
    /// </summary>
    private void StartSuccessEffect()
    {
        EffectSucess.SetActive(true);
        StartCoroutine(StopSuccessEffect());
    }

    private IEnumerator StopSuccessEffect()
    {
        // 结束当前帧
        yield return new WaitForEndOfFrame();

        // The end-of-frame wait puts the measurement a frame after the effect was activated. A
        // measured 0 leaves the cache at 0, so the wait is zero and the length is measured again
        // next time.
        if (m_fSucessTime <= 0.01f)
        {
            m_fSucessTime = GetEffectTime(EffectSucess);
        }
        yield return new WaitForSeconds(m_fSucessTime);

        ShowSucess();
    }

    /// <summary>
    /// The bag click states are reset and the slots recounted only after the effect ends, so the
    /// new counts appear after the animation.
    /// </summary>
    private void ShowSucess()
    {
        EffectSucess.SetActive(false);
        ResetClickType();
        Refresh();
    }

    /// <summary>
    /// The equipment system is fetched again here, and a missing one ends the call before any wait
    /// starts. The wait uses m_fTimeOut (5 s) and EffectDoing, and the buttons stay disabled until
    /// OnWaitingStop.
    /// </summary>
    private void ReqItemHC()
    {
        var equipmentSys = GetEquipmentSys();
        if (equipmentSys == null)
        {
            return;
        }

        StartWaiting(m_fTimeOut, EffectDoing);
        DisableOpBtns();
        equipmentSys.ReqComposeItem(m_curComposeId, GetBindStatus());
    }

    /// <summary>
    /// Every request asks for all copies, bound and unbound (BindStatus.All = 2).
    /// </summary>
    private int GetBindStatus()
    {
        return (int)BindStatus.All;
    }

    private IEquipmentSys GetEquipmentSys()
    {
        return (IEquipmentSys)GameKernel.Get(EServiceType.EquipmentSys);
    }
    #region BtnClick

    /// <summary>
    /// 合成全部点击事件
    /// </summary>
    public void OnClickItemHCAll()
    {
        CheckAllMoney();
    }

    /// <summary>
    /// 银两检测
    /// </summary>
    private void CheckAllMoney(object para = null)
    {
        // The flag is set here because the continuation chain of money check, bind check and
        // BindCallBack carries no argument for it.
        m_bSingle = false;
        CheckMoney(1);
    }

    /// <summary>
    /// 绑定物品检测
    /// </summary>
    private void CheckAllBind()
    {
        // Prompts when both kinds are present and unbound copies alone cannot make m_destNum. For
        // example 2 bound, 4 unbound, 3 per compose and m_destNum 2 give 4/3 = 1 < 2, so the
        // prompt shows.
        int numbind = GetNum(m_curConfigid, (byte)BindStatus.Bind);
        int numnotbind = GetNum(m_curConfigid, (byte)BindStatus.NotBind);

		// Unbound stock of the extra material; with no extra material it is m_destNum itself,
		// which makes the second test false.
		int total_material = m_matID!=0 ? GetNum(m_matID,(byte)BindStatus.NotBind) : m_destNum;

		if (numbind > 0 && numnotbind > 0 && m_destNum > (numnotbind / needNum))
        {
            Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_BIND_TIP, true, BindCallBack);
        }
		else if(numnotbind >0 && total_material<m_destNum)
		{
			// Second case: unbound copies are present but the unbound material cannot cover
			// m_destNum. OK on either prompt leads to BindCallBack.
			Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_BIND_TIP, true, BindCallBack);
		}
        else
        {
            BindCallBack();
        }
    }

    public void OnClickItemHC()
    {
        CheckOnceMoney();
    }

    /// <summary>
    /// 银两检测
    /// </summary>
    private void CheckOnceMoney(object para = null)
    {
        m_bSingle = true;
        CheckMoney(0);
    }

    /// <summary>
    /// 绑定物品检测
    /// </summary>
    private void CheckOnceBind()
    {
        // Prompts when fewer bound copies than needNum exist while some bound copy or bound
        // material does. For example 1 bound with 3 needed prompts; 0 bound and no bound material
        // goes straight on. Without an extra material total_material is 0.
        int numbind = GetNum(m_curConfigid, (byte)BindStatus.Bind);
		int total_material = m_matID !=0 ? GetNum(m_matID,(byte)BindStatus.Bind) : 0 ;

        if (numbind < needNum && ( numbind > 0 || total_material !=0))
        {
            Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_BIND_TIP, true, BindCallBack);
        }
        else
        {
            BindCallBack();
        }
    }

    /// <summary>
    /// 合成高级装备全部
    /// </summary>
    private void ReqItemHCAll()
    {
        // Same wait and button handling as ReqItemHC, with the all request.
        var equipmentSys = GetEquipmentSys();
        if (equipmentSys == null)
        {
            return;
        }
        StartWaiting(m_fTimeOut, EffectDoing);
        DisableOpBtns();
        equipmentSys.ReqComposeItemAll(m_curComposeId, GetBindStatus());
    }

    private bool ConditionMatch(bool single)
    {
        // Compares the result item's use level with the hero's level and needs ItemHc.Props to be
        // set. If the use level is higher it shows a confirm whose OK sends the request through
        // the submit callbacks, and returns false so that BindCallBack sends nothing now.
        var str = ItemCommonUtl.GetTextByID(strHighLevelComfirmID);
		SceneActor actor = ((IActorManager)(GameKernel.Get(EServiceType.ActorManager))).GetHero();
		if (ItemHc.Props.PropsUseLevel > actor.Attribute.GetIntAttribute((int)EnmActorNumericAttrType.ENM_Attr_Level))
        {
            if (single)
            {
                
                ((IUISys)GameKernel.Get(EServiceType.UISys)).NotifyMessage(ENMMessageBoxType.OK_CANCEL, str, true, SubmitConfirmCallBack);
            }
            else
            {
                ((IUISys)GameKernel.Get(EServiceType.UISys)).NotifyMessage(ENMMessageBoxType.OK_CANCEL, str, true, SubmitAllConfirmCallBack);
            }
            return false;
        }
        return true;
    }

    /// <summary>
    /// 检测货币
    /// </summary>
    /// <param name="type"></param>
    private void CheckMoney(int type = 0)
    {
        // Type 0 checks the single config cost and continues to CheckOnceBind; any other value
        // checks m_allcost and continues to CheckAllBind. A missing manager or recipe ends the
        // chain with no message.
        var monSys = (IMoneyManager)GameKernel.Get(EServiceType.MoneyManager);
        if (monSys != null)
        {
            ClientItemComposition clientItem = GetItemCompositionConfig(m_curConfigid);
            if (clientItem == null)
            {
                return;
            }
            if (type == 0)
            {
                monSys.CheckMoneyIsEnough((EnmMoneyType)clientItem.MoneyType, clientItem.Cost, CheckOnceBind);
            }
            else
            {
                monSys.CheckMoneyIsEnough((EnmMoneyType)clientItem.MoneyType, m_allcost, CheckAllBind);
            }
        }
    }
    #endregion

    #region MessageBoxCallBack

    /// <summary>
    /// 绑定物品注意！回调
    /// </summary>
    /// <param name="para"></param>
    private void BindCallBack(object para = null)
    {
        // Reached directly or from OK on the bind prompt; the level check is the last step before
        // the request.
        if (m_bSingle)
        {
            if (ConditionMatch(true))
            {
                ReqItemHC();
            }
            return;
        }
        else
        {
            if (ConditionMatch(false))
            {
                ReqItemHCAll();
            }
            return;
        }

    }

    /// <summary>
    /// 确认信息提交！
    /// </summary>
    /// <param name="param"></param>
    private void SubmitConfirmCallBack(object param)
    {
        ReqItemHC();
    }

    /// <summary>
    /// 全部的消息提交
    /// </summary>
    /// <param name="param"></param>
    private void SubmitAllConfirmCallBack(object param)
    {
        ReqItemHCAll();
    }
    #endregion

    /// <summary>
    /// 删除绑定使用的物品
    /// </summary>
    public void RemoveBindItem()
    {
        // Clears the bound slot and re-enables bound bag icons (status 1); CheckReset then chooses
        // between a full Reset and a Refresh.
        ItemBind.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
        HideItemBind();
        CloseBtnBind.gameObject.SetActive(false);
        EnableItems(m_curConfigid, 1, false, true);
        CheckReset();
        if (AudioManager.Instance != null)
        {
            AudioManager.Instance.PlayEvent((int)EnmAudioEvent.YIPIN_REMOVE);
        }
    }

    /// <summary>
    /// 删除不绑定使用的物品
    /// </summary>
    public void RemoveNotBindItem()
    {
        // Same as RemoveBindItem for the input slot, re-enabling status 0 bag icons.
        ItemNotBind.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
        HideItemNotBind();
        CloseBtnNotBind.gameObject.SetActive(false);
        EnableItems(m_curConfigid, 0, false, true);
        CheckReset();
        if (AudioManager.Instance != null)
        {
            AudioManager.Instance.PlayEvent((int)EnmAudioEvent.YIPIN_REMOVE);
        }
    }

    private void HideItemBind()
    {
        // Leaves ItemBind shown when ItemNotBind is already hidden, so these helpers never hide
        // the last visible slot of the pair.
        if (!ItemNotBind.gameObject.activeSelf)
        {
            return;
        }

        ItemBind.gameObject.SetActive(false);
    }

    private void HideItemNotBind()
    {
        // Mirror of HideItemBind for ItemNotBind.
        if (!ItemBind.gameObject.activeSelf)
        {
            return;
        }

        ItemNotBind.gameObject.SetActive(false);
    }

    private void CheckReset()
    {
        // When both slots are empty the panel is reset; the second test then also holds, so
        // Refresh runs too with m_curConfigid already 0. With one empty slot it only refreshes.
        if (ItemBind.Props == null && ItemNotBind.Props == null)
        {
            Reset();
        }
        if (ItemBind.Props == null || ItemNotBind.Props == null)
        {
            Refresh();
        }
    }

    /// <summary>
    /// Stores the reply first. If a wait is running it is stopped, and stops are handled by
    /// OnWaitingStop, subscribed in RegEvent; a reply with no wait running shows its result at
    /// once, for example one arriving after the timeout.
    /// </summary>
    private void OnItemComposed(int result, byte succ)
    {
        m_opResult = result;
        m_succ = succ;
        if (IsWaiting())
        {
            StopWaiting();
        }
        else
        {
            ShowResult();
        }
    }

    /// <summary>
    /// Normal shows the stored reply and makes the close buttons usable; Timeout shows the timeout
    /// text and re-enables all buttons. Any other stop type throws.
    /// </summary>
    private void OnWaitingStop(int id, EnmStopType stopType)
    {
        switch (stopType)
        {
            case EnmStopType.Normal:
                {
                    ShowResult();
                    EnableItemCloseBtn();
                }
                break;

            case EnmStopType.Timeout:
                {
                    TimeOutProcess();
                    EnableOpBtns();
                }
                break;

            default:
                throw new ArgumentOutOfRangeException("stopType", stopType, null);
        }
    }

    private void TimeOutProcess()
    {
        var str = ItemCommonUtl.GetTextByID(strTimeOverID);
        ((IUISys)GameKernel.Get(EServiceType.UISys)).NotifyMessage(ENMMessageBoxType.OK, str);
    }

    /// <summary>
    /// A non-zero result is a text id shown as an error. Zero with succ set plays the effect and
    /// the sound; zero with succ 0 shows nothing.
    /// </summary>
    private void ShowResult()
    {
        if (m_opResult != 0)
        {
            // 提示错误信息
            ((IUISys)GameKernel.Get(EServiceType.UISys)).NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)m_opResult);
        }
        else
        {
            if (m_succ != 0)
            {
                StartSuccessEffect();
                if (AudioManager.Instance != null)
                {
                    AudioManager.Instance.PlayEvent((int)EnmAudioEvent.YIPIN_HECHENG);
                }
            }
        }
    }

    private void Refresh()
    {
        int itemNum = 0;
        // Only a filled input slot is recounted, and GetItemNum gives the whole stock that is
        // passed to GetHCItem as one number.
        if (ItemNotBind.Props != null)
        {
            int bindnum = GetNum(m_curConfigid, (byte)BindStatus.Bind);
            int notbindnum = GetNum(m_curConfigid, (byte)BindStatus.NotBind);
            itemNum = m_iGamePropsSys.GetItemNum(m_curConfigid);
            UpdateNotBindIconBox(bindnum, notbindnum);
        }
        // The target is recomputed even when the input slot is empty. In that case itemNum stays 0,
        // and GetHCItem clears the result and material slots and returns false.
        if (GetHCItem(m_curConfigid, 0, itemNum))
        {
            // 打开，可以
            UI_Utl.SetButtonGrey(BtnOnce.gameObject, false);
            UI_Utl.SetButtonGrey(BtnAll.gameObject, false);
        }
        else
        {
            // 关闭，不可合成
            UI_Utl.SetButtonGrey(BtnOnce.gameObject, true);
            UI_Utl.SetButtonGrey(BtnAll.gameObject, true);
            MoneyGroup.alpha = 0f; ;
        }
    }

    /// <summary>
    /// Length in seconds of the first clip on layer 0; 0 without an Animator or a current clip.
    /// </summary>
    private float GetEffectTime(GameObject goEffect)
    {
        var animator = goEffect.GetComponent<Animator>();
        if (animator == null)
        {
            return 0f;
        }
        var aniinfo = animator.GetCurrentAnimationClipState(0);
        if (aniinfo.Length <= 0)
        {
            return 0f;
        }
        return aniinfo[0].clip.length;
    }

    public void OnSrvDisConnected(eYlmConnectorType type)
    {
        // Donothing!

    }

    /// <summary>
    /// Only a reconnect of the Gate connection triggers Refresh.
    /// </summary>
    public void OnSrvReConnected(eYlmConnectorType type)
    {
        if (type == eYlmConnectorType.Gate)
        {
            Refresh();
        }
    }

    /// <summary>
    /// 帮助信息显示
    /// </summary>
    public void OnHelpBtnClick()
    {
        // Opens help page m_itemHCHelpId when the help system is present.
        var helpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
        if (helpSys != null)
        {
            helpSys.ActiveHelpPage(m_itemHCHelpId);
        }
    }
}
