/*
 * Runs a two-slot stone fuse panel. Bag clicks fill slot 0 and then slot 1, and each slot
 * remembers its bag slot index, config id and bind state. The icon0 and icon1 properties re-read
 * the live bag box through those indexes. After each change, FilterIcons limits the bag to the
 * chosen stone's level and greys out the stacks already in use, RefreshState picks the Fuse or
 * Auto button, and InitMoney shows the cost. Fusing runs OnClickFuse, CheckMoney, CheckBind,
 * BindCallBack and then ReqFuse, which starts the inherited wait. The server reply arrives in
 * OnStoneFused and is shown directly or through OnWaitingStop. On success, an effect coroutine
 * ends in CheckReset.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using pelnelix;
using CyteTia;
using CyteTia.Framework;

public class StoneFuseUI : LightWaiting
{
    /// <summary>
    /// Seconds passed to StartWaiting in ReqFuse. If no reply arrives in time, the wait ends with
    /// the Timeout stop type.
    /// </summary>
    const float m_fTimeOut = 5f;    // 请求至服务器返回结果超时时间，从请求至动画显示
	
	public GameObject   EffectSucess;
    public GameObject EffectDoing;
	public CanvasGroup  MoneyGroup;
    public Bag          bagScript;

    IGamePropsSys       m_iGamePropsSys;
    IEquipmentSys       m_iEquipmentSys;
    /// <summary>
    /// Cost amount set by InitMoney and zeroed by Reset. CheckMoney sends this value, not a fresh
    /// lookup, to CheckMoneyIsEnough.
    /// </summary>
    int                 m_allcost;
	/// <summary>
	/// Cached length of the success animation. It is measured only while it is still at or below
	/// 0.01, so an effect without an Animator is measured again every time.
	/// </summary>
	float               m_fSucessTime;
    /// <summary>
    /// Game text id of the timeout message looked up in TimeOutProcess.
    /// </summary>
    int                 strTimeOverID = 330067;
    /// <summary>
    /// Bag logic index of the item in each slot, where -1 means empty. The icon0 and icon1
    /// properties resolve through these indexes.
    /// </summary>
    int                 slotIndex0 = -1;
    int                 slotIndex1 = -1;

    /// <summary>
    /// Text id of the message shown when a click arrives while both slots are full.
    /// </summary>
    int strFullMsgId = 330068;
    int tipsID = 330235;

    [HideInInspector]
	public GameObject   stoneFuse;
	public IconBox    icFuse0;
	public IconBox    icFuse1;
	public IconBox    icResult;
	public Button       btClose0;
	public Button       btClose1;
	public Button       btAuto;
	public Button       btFuse;
	public Text         tips;
    public Text         tipsNoItem;
	public CurrencyUnit       cost;

    /// <summary>
    /// Set on each slot click and kept after that slot is closed, so Reset can still re-enable the
    /// matching bag items before zeroing them.
    /// </summary>
    uint m_curConfigid0 = 0;
    byte m_bindState0 = 0;
    uint m_curConfigid1 = 0;
    byte m_bindState1 = 0;

    IMoneyManager monmgr = null;

    /// <summary>
    /// Stone level set by FilterIcons and used to look up the cost. Only one of level0 and level1
    /// is ever filled, so this is slot 0's level if that slot is filled and otherwise slot 1's.
    /// </summary>
    int level;

    /// <summary>
    /// Never returns null: an empty slot or a missing bag gives a fresh IconBox, so callers test
    /// only Props.
    /// </summary>
    IconBox icon0
    {
        get
        {
            if (bagScript != null)
            {
                IconBox icon = bagScript.GetIconBoxLogicIndex(slotIndex0);
                if (icon != null)
                {
                    return icon;
                }
            }
            return new IconBox();
        }
    }

    /// <summary>
    /// Same lookup as icon0, for slot 1 through slotIndex1.
    /// </summary>
    IconBox icon1
    {
        get
        {
            if (bagScript != null)
            {
                IconBox icon = bagScript.GetIconBoxLogicIndex(slotIndex1);
                if (icon != null)
                {
                    return icon;
                }
            }
            return new IconBox();
        }
    }

    /// <summary>
    /// Unregistering comes first because UnRegEvent does nothing once m_iEquipmentSys is null.
    /// </summary>
    void OnDestroy()
    {
        UnRegEvent();
        EffectSucess = null;
        EffectDoing = null;
        m_iGamePropsSys = null;
        monmgr = null;
        m_iEquipmentSys = null;
        MoneyGroup = null;
        bagScript = null;
        stoneFuse = null;
        icFuse0 = null;
        icFuse1 = null;
        icResult = null;
        btClose0 = null;
        btClose1 = null;
        btAuto = null;
        btFuse = null;
        tips = null;
        tipsNoItem = null;
        cost = null;
    }

    /// <summary>
    /// The services are fetched before RegEvent because RegEvent returns early when the equipment
    /// service is missing.
    /// </summary>
    void Start()
    {
        m_iGamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
        m_iEquipmentSys = (IEquipmentSys)GameKernel.Get(EServiceType.EquipmentSys);

        string tipsText = Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)tipsID);
        if (!string.IsNullOrEmpty(tipsText))
        {
            tips.text = tipsText;
        }

        RegEvent();
        Reset();

        monmgr = (IMoneyManager)GameKernel.Get(EServiceType.MoneyManager);
    }

    /// <summary>
    /// Only m_iEquipmentSys is checked here; the props service is used directly without a check.
    /// </summary>
    void RegEvent()
    {
        if (m_iEquipmentSys == null)
        {
            return;
        }

        m_iEquipmentSys.OnStoneFused += OnStoneFused;
        m_iGamePropsSys.OnRefreshBag += OnRefreshBag;
        WaitingStop += OnWaitingStop;

        if (Singleton<UISys>.Instance != null)
        {
            Singleton<UISys>.Instance.OnSrvReConnectedEventHandler.RegisterHandler(OnSrvReConnected);
        }
    }

    void UnRegEvent()
    {
        if (m_iEquipmentSys == null)
        {
            return;
        }

        m_iEquipmentSys.OnStoneFused -= OnStoneFused;
        m_iGamePropsSys.OnRefreshBag -= OnRefreshBag;
        WaitingStop -= OnWaitingStop;

        if (Singleton<UISys>.Instance != null)
        {
            Singleton<UISys>.Instance.OnSrvReConnectedEventHandler.UnregisterHandler(OnSrvReConnected);
        }
    }

    /// <summary>
    /// After a bag change, a slot's index is dropped when the box at that index no longer holds the
    /// recorded config id. The slot icons are left as they are; later calls to icon0 and icon1 then
    /// see no item.
    /// </summary>
    void OnRefreshBag()
    {
        IconBox slot0 = bagScript.GetIconBoxLogicIndex(slotIndex0);
        IconBox slot1 = bagScript.GetIconBoxLogicIndex(slotIndex1);

        if (slot0 == null || slot0.Props == null || slot0.Props.ItemConfigID != m_curConfigid0)
        {
            slotIndex0 = -1;
        }

        if (slot1 == null || slot1.Props == null || slot1.Props.ItemConfigID != m_curConfigid1)
        {
            slotIndex1 = -1;
        }
    }

	public void OnDisable()
	{
        Reset();
	}


    /// <summary>
    /// When clearResult is false (as passed by CheckReset), the last fused result stays visible.
    /// EnableItems runs with the recorded config ids and ignoreBind true before those ids are
    /// zeroed, so every greyed bag stack of them comes back. The slot indexes are cleared before
    /// RefreshState and FilterIcons so both of them see empty slots.
    /// </summary>
    void Reset(bool clearResult = true)
    {
        icFuse0.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
        icFuse1.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());

        if (clearResult)
        {
            icResult.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
        }

        btClose0.gameObject.SetActive(false);
        btClose1.gameObject.SetActive(false);

        btClose0.interactable = true;
        btClose1.interactable = true;

        if (EffectDoing.activeSelf == true)
        {
            EffectDoing.SetActive(false);
        }

        if (EffectSucess.activeSelf == true)
        {
            EffectSucess.SetActive(false);
        }

        MoneyGroup.alpha = 0.0f;
        m_allcost = 0;

        EnableItems(m_curConfigid0, 0, true, true);
        EnableItems(m_curConfigid1, 0, true, true);

        m_curConfigid0 = 0;
        m_curConfigid1 = 0;
        m_bindState0 = 0;
        m_bindState1 = 0;
        slotIndex0 = -1;
        slotIndex1 = -1;

        RefreshState();

        FilterIcons();
    }
    
    /// <summary>
    /// Used while a fuse request is waiting, so the slots and buttons cannot change until the reply
    /// or the timeout arrives.
    /// </summary>
    void DisableOpBtns()
    {
        UI_Utl.SetButtonGrey(btAuto.gameObject, true, null);
        UI_Utl.SetButtonGrey(btFuse.gameObject, true, null);
        btClose0.interactable = false;
        btClose1.interactable = false;
    }

    void EnableOpBtns()
    {
        UI_Utl.SetButtonGrey(btAuto.gameObject, false, null);
        UI_Utl.SetButtonGrey(btFuse.gameObject, false, null);
        btClose0.interactable = true;
        btClose1.interactable = true;
    }

    /// <summary>
    /// After a normal stop, only the close buttons come back. Fuse and Auto stay grey until the
    /// next RefreshState ungreys whichever of them is shown.
    /// </summary>
    void EnableItemCloseBtn()
    {
        btClose0.interactable = true;
        btClose1.interactable = true;
    }

    /// <summary>
    /// Entry point for both bag clicks and OnClickAuto. The slot is filled before the sound plays.
    /// </summary>
    public void OnPackItemClick(IconBox item)
    {
        OnClickIcon(item);
        if (Singleton<AudioManager>.Instance != null)
        {
            Singleton<AudioManager>.Instance.PlayEvent(28);
        }
    }

    void EnableItems(uint id, int bindStatus, bool ignoreBind, bool enable)
    {
        if (bagScript != null)
        {
            bagScript.EnableIBByCfgIDAndBindStatus(id, bindStatus, ignoreBind, enable);
        }
    }

    void ResetClickType()
    {
        if (bagScript != null)
        {
            bagScript.ResetAllIconBoxsFuse();
        }
    }

    /// <summary>
    /// Does nothing when no cost entry exists for the current level. The cost is compared with the
    /// player's bound silver; for example, a cost of 500 against 300 bound silver gives the
    /// not-enough color. Without a money manager, the enough color is used.
    /// </summary>
    void InitMoney()
    {
		StoneFuseCost stoneFuseCost = Singleton<EquipmentSys>.Instance.GetStoneFuseCostByLevel(level);
		if(stoneFuseCost != null)
		{
			cost.UpdateCurrencyUnit((net.EnmMoneyType)stoneFuseCost.MoneyType, stoneFuseCost.MoneyCount);
			m_allcost = stoneFuseCost.MoneyCount;
			MoneyGroup.alpha = 1.0f;

			if(monmgr != null)
			{
				long curBindCoinSilver = monmgr.GetPlayerMoneyCount(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER);
				if(m_allcost > curBindCoinSilver)
				{
					cost.moneyValue.color = ConsignmentCommDef.ColorNotEnough;
				}
				else
				{
					cost.moneyValue.color = ConsignmentCommDef.ColorEnough;
				}
			}
			else
			{
			  cost.moneyValue.color = ConsignmentCommDef.ColorEnough;
			}
		}
    }

    void StartSuccessEffect()
    {
        EffectSucess.SetActive(true);
        StartCoroutine(StopSuccessEffect());
    }

    /// <summary>
    /// Slot 0's item takes priority. The bag is filtered to that stone's level, and every stack in
    /// a slot (matched by config id and bind status) is disabled so it cannot be picked again.
    /// </summary>
    public void FilterIcons()
    {
        GameProps prop0 = icon0.Props;
        GameProps prop1 = icon1.Props;
        GamePropsSys propSys = Singleton<GamePropsSys>.Instance;
        byte level0 = 0;
        byte level1 = 0;

        if (prop0 != null)
        {
            level0 = propSys.GetStoneLevelById(prop0.ItemConfigID);
            bagScript.FilterStoneLevel(level0);
            bagScript.EnableIBByCfgIDAndBindStatus(prop0.ItemConfigID, prop0.BindStatus, false, false);

            if (prop1 != null)
            {
                bagScript.EnableIBByCfgIDAndBindStatus(prop1.ItemConfigID, prop1.BindStatus, false, false);
            }
        }
        else if (prop1 != null)
        {
            level1 = propSys.GetStoneLevelById(prop1.ItemConfigID);
            bagScript.FilterStoneLevel(level1);
            bagScript.EnableIBByCfgIDAndBindStatus(prop1.ItemConfigID, prop1.BindStatus, false, false);
        }
        else
        {
            bagScript.FilterStoneLevel(100);
        }

        // Example: slot 0 holds a level-3 stone, so level0 is 3 and level1 stays 0, which makes
        // level 3.
        level = level0 + level1;
    }

    /// <summary>
    /// Fills the first empty slot, preferring slot 0. If both slots are full, the method shows a
    /// message and changes nothing. FilterIcons must run before InitMoney because InitMoney reads
    /// the level that FilterIcons sets.
    /// </summary>
    public void OnClickIcon(IconBox item)
    {
        GameProps prop0 = icon0.Props;
        GameProps prop1 = icon1.Props;

        // 若两个item格子非空，弹窗提示
        if (prop0 != null && prop1 != null)
        {
            string errorMsg = ItemCommonUtl.GetTextByID(strFullMsgId);
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            uiSys.NotifyMessage(ENMMessageBoxType.OK, errorMsg, true);
            return;
        }
        else if(prop0 == null)
        {
			icFuse0.SetProps(item.Props, ItemCommonUtl.GetIconBoxLayerMask());
			slotIndex0 = item.SlotIndex;
			btClose0.gameObject.SetActive(true);
			icFuse0.SetIconText(EnumIconBoxLayer.PropsNum_Layer, icFuse0.Props.Count.ToString());
			m_curConfigid0 = item.Props.ItemConfigID;
			m_bindState0 = item.Props.BindStatus;
        }
        else
        {
			icFuse1.SetProps(item.Props, ItemCommonUtl.GetIconBoxLayerMask());
			slotIndex1 = item.SlotIndex;
			btClose1.gameObject.SetActive(true);
			icFuse1.SetIconText(EnumIconBoxLayer.PropsNum_Layer, icFuse1.Props.Count.ToString());
			m_curConfigid1 = item.Props.ItemConfigID;
			m_bindState1 = item.Props.BindStatus;
        }

        FilterIcons();
        RefreshState();
        InitMoney();
    }

    /// <summary>
    /// Clears slot 0 and re-enables bag stacks that match its recorded config id and bind state.
    /// CheckReset then resets the whole panel if both slots are empty, or refreshes it otherwise.
    /// </summary>
    public void OnClickClose0()
    {
        icFuse0.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
        slotIndex0 = -1;
        btClose0.gameObject.SetActive(false);
        EnableItems(m_curConfigid0, m_bindState0, false, true);
        CheckReset();
        
        if(Singleton<AudioManager>.Instance != null)
        {
            Singleton<AudioManager>.Instance.PlayEvent(29);
        }
    }

    /// <summary>
    /// Mirror of OnClickClose0 for slot 1.
    /// </summary>
    public void OnClickClose1()
    {
        icFuse1.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
        slotIndex1 = -1;
        btClose1.gameObject.SetActive(false);
        EnableItems(m_curConfigid1, m_bindState1, false, true);
        CheckReset();

        if (Singleton<AudioManager>.Instance != null)
        {
            Singleton<AudioManager>.Instance.PlayEvent(29);
        }
    }

    /// <summary>
    /// Waits until the end of the frame so the Animator of the just-activated effect reports its
    /// clip before the length is read. The effect is then hidden after that length.
    /// </summary>
    IEnumerator StopSuccessEffect()
    {
        yield return new WaitForEndOfFrame();

        if (m_fSucessTime <= 0.01f)
        {
            m_fSucessTime = GetEffectTime(EffectSucess);
        }
        
        yield return new WaitForSeconds(m_fSucessTime);
        ShowSucess();
    }

    /// <summary>
    /// Hides the effect and restores the bag boxes' fuse state. CheckReset then either keeps the
    /// result icon with Reset(false) or re-syncs slots that still hold stones.
    /// </summary>
    void ShowSucess()
    {
        EffectSucess.SetActive(false);
        ResetClickType();
        CheckReset();
    }

    IEquipmentSys GetEquipmentSys()
    {
        return (IEquipmentSys)GameKernel.Get(EServiceType.EquipmentSys);
    }

    /// <summary>
    /// Returns before any waiting starts when the service is missing. With only one slot filled,
    /// the same bag type, slot and PropsID are sent as both sources. RefreshState shows Fuse for a
    /// single slot only when its Count is at least 2.
    /// </summary>
    void ReqFuse()
    {
        IEquipmentSys sys = GetEquipmentSys();
        if (sys == null)
        {
            return;
        }

        StartWaiting(m_fTimeOut, EffectDoing);
        DisableOpBtns();

        if (icon0.Props != null)
        {
            if (icon1.Props != null)
            {
                sys.ReqFuseStone((int)icon0.BagType, icon0.SlotIndex, icon0.Props.PropsID
                    , (int)icon1.BagType, icon1.SlotIndex, icon1.Props.PropsID);
            }
            else
            {
                sys.ReqFuseStone((int)icon0.BagType, icon0.SlotIndex, icon0.Props.PropsID
                    , (int)icon0.BagType, icon0.SlotIndex, icon0.Props.PropsID);
            }
        }
        else
        {
            sys.ReqFuseStone((int)icon1.BagType, icon1.SlotIndex, icon1.Props.PropsID
                , (int)icon1.BagType, icon1.SlotIndex, icon1.Props.PropsID);
        }
    }

    void CheckReset()
    {
        // 两个都为
        if (icon0.Props == null && icon1.Props == null)
        {
            Reset(false);
            return;
        }

        Refresh();
    }

    /// <summary>
    /// The reply is stored first because ShowResult reads these fields. If a wait is running, it is
    /// stopped here instead, and the result is shown from the Normal case of OnWaitingStop.
    /// </summary>
    void OnStoneFused(int result, net.ItemPos pos, GameProps prop, byte succ)
    {
        m_opResult = result;
        m_succ = succ;
        resultProp = prop;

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
    /// Normal shows the stored result and frees the close buttons. Timeout shows the timeout
    /// message and re-enables every operation button. Any other stop type throws.
    /// </summary>
    void OnWaitingStop(int id, EnmStopType stopType)
    {
        switch (stopType)
        {
            case EnmStopType.Normal:
                ShowResult();
                EnableItemCloseBtn();
                break;

            case EnmStopType.Timeout:
                TimeOutProcess();
                EnableOpBtns();
                break;

            default:
                throw new ArgumentOutOfRangeException("stopType", stopType, null);
        }
    }

    void TimeOutProcess()
    {
        string strTimeOut = ItemCommonUtl.GetTextByID(strTimeOverID);


        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        uiSys.NotifyMessage(ENMMessageBoxType.OK, strTimeOut, true);
    }

    /// <summary>
    /// Last server reply. A result of 0 means the call itself succeeded, and then m_succ decides
    /// whether the fuse worked. A nonzero result is shown as a game text id.
    /// </summary>
    int m_opResult = 0;
    byte m_succ = 0;
    GameProps resultProp = null;

    /// <summary>
    /// A zero result with m_succ 0 shows nothing and leaves the previous result icon in place.
    /// </summary>
    void ShowResult()
    {
        if (m_opResult == 0)
        {
            if (m_succ != 0)
            {
                StartSuccessEffect();

                if (Singleton<AudioManager>.Instance != null)
                {
                    // 鑲嵌成功音效
                    Singleton<AudioManager>.Instance.PlayEvent(33);
                }

                if (resultProp != null)
                {
                    icResult.SetProps(resultProp);
                }
            }
        }
        else
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            uiSys.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)m_opResult, true); ;
        }
    }

    /// <summary>
    /// Recounts each slot's stone in the pack by config id and bind status. A slot keeps its icon
    /// with the new count, for example 5 before a fuse that used 2 shows 3, and that stack stays
    /// disabled in the bag. A slot is cleared when none are left.
    /// </summary>
    void Refresh()
    {
        GameProps prop0 = icon0.Props;
        GameProps prop1 = icon1.Props;

        int packNum = 0;

        if (prop0 == null && prop1 == null)
        {
            RefreshState();
            FilterIcons();
            return;
        }

        if (prop0 != null)
        {
            packNum = m_iGamePropsSys.GetItemNumInPack(prop0.ItemConfigID, prop0.BindStatus);
            if (packNum > 0)
            {
                icFuse0.SetIconText(EnumIconBoxLayer.PropsNum_Layer, packNum.ToString());
                EnableItems(prop0.ItemConfigID, prop0.BindStatus, false, false);
            }
            else
            {
                icFuse0.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
                slotIndex0 = -1;
                btClose0.gameObject.SetActive(false);
            }
        }
        else
        {
            icFuse0.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
            slotIndex0 = -1;
            btClose0.gameObject.SetActive(false);
        }

        if (prop1 != null)
        {
            packNum = m_iGamePropsSys.GetItemNumInPack(prop1.ItemConfigID, prop1.BindStatus);
            if (packNum > 0)
            {
                icFuse1.SetIconText(EnumIconBoxLayer.PropsNum_Layer, packNum.ToString());
                EnableItems(prop1.ItemConfigID, prop1.BindStatus, false, false);
            }
            else
            {
                icFuse1.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
                slotIndex1 = -1;
                btClose1.gameObject.SetActive(false);
            }
        }
        else
        {
            icFuse1.SetProps(null, ItemCommonUtl.GetIconBoxLayerMask());
            slotIndex1 = -1;
            btClose1.gameObject.SetActive(false);
        }

        RefreshState();
        FilterIcons();
    }

    /// <summary>
    /// Sums the Count of the filled slots. Two stones, whether in one stack of 2 or more or in one
    /// stack per slot, show Fuse. A total of 1 shows Auto so a second stone can be added.
    /// </summary>
    void RefreshState()
    {
        GameProps prop0 = icon0.Props;
        GameProps prop1 = icon1.Props;

        int gemCount = 0;
        if (prop0 == null && prop1 == null)
        {
            tipsNoItem.gameObject.SetActive(true);
            btFuse.gameObject.SetActive(false);
            btAuto.gameObject.SetActive(false);
            btClose0.gameObject.SetActive(false);
            btClose1.gameObject.SetActive(false);
            return;
        }

        if (prop0 != null)
        {
            gemCount += prop0.Count;
            btClose0.gameObject.SetActive(true);
        }
        else
        {
            btClose0.gameObject.SetActive(false);
        }

        if (prop1 != null)
        {
            gemCount += prop1.Count;
            btClose1.gameObject.SetActive(true);
        }
        else
        {
            btClose1.gameObject.SetActive(false);
        }

        if (gemCount >= 2)
        {
            tipsNoItem.gameObject.SetActive(false);

            btFuse.gameObject.SetActive(true);
            UI_Utl.SetButtonGrey(btFuse.gameObject, false, null);

            btAuto.gameObject.SetActive(false);
        }
        else
        {
            tipsNoItem.gameObject.SetActive(false);
            btFuse.gameObject.SetActive(false);

            btAuto.gameObject.SetActive(true);
            UI_Utl.SetButtonGrey(btAuto.gameObject, false, null);
        }
    }

    // 自动添加
    public void OnClickAuto()
    {
        GameProps prop0 = icon0.Props;
        GameProps prop1 = icon1.Props;
        IconBox icon = null;

        if (prop0 == null && prop1 == null)
        {
            return;
        }

        if (prop0 != null && prop1 != null)
        {
            return;
        }

        if (prop0 != null)
        {
            icon = bagScript.GetStoneAuto(prop0);
            if (icon != null)
            {
                OnPackItemClick(icon);
            }
            else
            {
                Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_STONFEFUSE_NO_SUITABLE);
            }
        }
        else
        {
            icon = bagScript.GetStoneAuto(prop1);
            if (icon != null)
            {
                OnPackItemClick(icon);
            }
            else
            {
                Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_STONFEFUSE_NO_SUITABLE);
            }
        }
    }

    // 鑲嵌
    public void OnClickFuse()
    {
        CheckMoney();
    }

    /// <summary>
    /// Nothing happens when the money manager or the cost entry is missing. Otherwise CheckBind
    /// runs as the callback of the money check.
    /// </summary>
    void CheckMoney(object para = null)
    {
		StoneFuseCost stoneFuseCost = Singleton<EquipmentSys>.Instance.GetStoneFuseCostByLevel(level);
        if (monmgr != null && stoneFuseCost != null)
        {
			monmgr.CheckMoneyIsEnough((net.EnmMoneyType)stoneFuseCost.MoneyType, m_allcost, CheckBind);
        }
    }

    /// <summary>
    /// With both slots filled, BindConfirm decides whether to prompt. When it returns false, the
    /// method proceeds at once. With one slot filled, a pack holding exactly one bound copy of that
    /// stone asks for confirmation first.
    /// </summary>
    void CheckBind()
    {
        GameProps prop0 = icon0.Props;
        GameProps prop1 = icon1.Props;

        int bindCount = 0;
        if (icon0.Props != null)
        {
            if (icon1.Props != null)
            {
                GameProps[] scrProps = new GameProps[2] { icon0.Props, icon1.Props };

                if (!GameProps.BindConfirm(scrProps, true, BindCallBack))
                {
                    BindCallBack();
                }
            }
            else
            {
                bindCount = m_iGamePropsSys.GetItemNumInPack(prop0.ItemConfigID, 1);
                if (bindCount == 1)
                {
                    Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                        ENMGameTextID.TEXTID_BIND_TIP, true, BindCallBack);
                }
                else
                {
                    BindCallBack();
                }
            }
        }
        else
        {
            bindCount = m_iGamePropsSys.GetItemNumInPack(prop1.ItemConfigID, 1);
            if (bindCount == 1)
            {
                Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL,
                    ENMGameTextID.TEXTID_BIND_TIP, true, BindCallBack);
            }
            else
            {
                BindCallBack();
            }
        }
    }

    /// <summary>
    /// Re-checks that at least one slot is still filled, since the slots may have changed while the
    /// dialogs were open.
    /// </summary>
    void BindCallBack(object para = null)
    {
        if (ConditionMatch())
        {
            ReqFuse();
        }
    }

    bool ConditionMatch()
    {
        if (icon0.Props == null && icon1.Props == null)
        {
            return false;
        }

        return true;
    }
	
	/// <summary>
	/// Returns the length of the first clip playing on layer 0, or 0 when there is no Animator or
	/// no clip.
	/// </summary>
	float GetEffectTime(GameObject goEffect)
	{
		Animator animator = goEffect.GetComponent<Animator>();
		if(animator == null)
		{
			return 0;
		}
		
		AnimationInfo[] aci = animator.GetCurrentAnimationClipState(0);
		if(aci.Length <= 0)
		{
			return 0;
		}
		
		return aci[0].clip.length;
	}

	public void OnSrvDisConnected(eYlmConnectorType type)
    {

    }

    /// <summary>
    /// Only a reconnect of the EYCT_CONNECTOR type re-syncs the slots with the pack.
    /// </summary>
    public void OnSrvReConnected(eYlmConnectorType type)
    {
        if (type == eYlmConnectorType.EYCT_CONNECTOR){
            Refresh();
        }
    }

    #region 帮助按钮
    /// <summary>
    /// Help page id passed to ActiveHelpPage when the help service is available.
    /// </summary>
    private uint m_itemHCHelpId = 310;
    public void OnHelpBtnClick()
    {
        IHelpSys helpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
        if (helpSys != null)
            helpSys.ActiveHelpPage(m_itemHCHelpId);
    }
    #endregion
}
