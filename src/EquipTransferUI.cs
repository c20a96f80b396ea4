using CyteTia;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System;
using System.Collections;
using System.Collections.Generic;
using CyteTia.Framework;
using net;
using pelnelix;

public class EquipTransferUI : LightWaiting
{
	/// <summary>
	/// Seconds passed to StartWaiting in ComfirmTransfer as the limit for one transfer request;
	/// EffectDoing is the object shown during that wait.
	/// </summary>
	private const float m_fTimeOut = 60f;
	/// <summary>
	/// The star and gem toggles. Many checks below test the toggle reference for null before
	/// reading its state, so a panel without one of them behaves as if that toggle were off.
	/// </summary>
	public Toggle m_toggleTransferStar;
	public Toggle m_toggleTransferStone;
	/// <summary>
	/// Gem-hole widgets for the source and the target. SetStoneInfo does nothing unless the icon
	/// and quality-text arrays hold exactly four entries; a background array may be null, but if
	/// present it must also hold four.
	/// </summary>
	public IconBox[] m_srcEquipStoneHoles;
	public IconBox[] m_dstEquipStoneHoles;
	public Text[] m_srcStoneQualitys;
	public Text[] m_dstStoneQualitys;
	public GameObject[] m_srcHoleBgs;
	public GameObject[] m_dstHoleBgs;
    public Image moneyimg;
	public IconBox SrcEquip;
	public IconBox DestEquip;
	public IconBox Material;

	/// <summary>
	/// Set by InfoInit: true when the pack holds bound units of the star material. ReqEquipTransfer
	/// uses it, together with the checkmark, to decide whether the bind warning applies.
	/// </summary>
	private bool m_bTranStarMatlBind;

	/// <summary>
	/// Getter returns false when the toggle is missing; setter does nothing then. Assigning
	/// Toggle.isOn raises the toggle's onValueChanged when the value actually changes, so any
	/// handler bound to it runs again as a result of these assignments.
	/// </summary>
	public bool bTransferStarToggleOn
	{
		get{ return m_toggleTransferStar != null && m_toggleTransferStar.isOn; }
		set
		{
			if (m_toggleTransferStar != null)
			{
				m_toggleTransferStar.isOn = value;
			}
		}
	}

	public bool bTransferStoneToggleOn
	{
		get{ return m_toggleTransferStone != null && m_toggleTransferStone.isOn; }
		set
		{
			if (m_toggleTransferStone != null)
			{
				m_toggleTransferStone.isOn = value;
			}
		}
	}
	
	public Text MoneyType;
	public Text Money;
	public Text m_centerTips;
	public Text yixingtext;
	public Text protecttext;
	public Button BtnTransfer;
	public Text RightText;
    /// <summary>
    /// Seconds since the success effect was created. Update adds frame time until it passes
    /// m_EffectDelTime (3 seconds) and then destroys the effect; ShowSuccEffect resets it to 0.
    /// </summary>
    private float m_EffectLastedTime = 0;
    private float m_EffectDelTime = 3;
    private EffectObject m_SuccEffectObj = null;
	public GameObject  EffectSucess;
	public GameObject  EffectOK;
	public GameObject  EffectNoStar;
	public GameObject  EffectDoing;
	public GameObject  m_CheckMark;
	public CanvasGroup TransferInfo;
	public Text SucessText;
	public CanvasGroup MaterialCanvasGroup;
	public Bag BagScript;

	public HeroEquip EquipScript;
	public RideEquip RideEquipScript;

	///hintId
	private int strNoStarErrorId = 330069;
	/// <summary>
	/// These numbers are text ids. They are either cast to ENMGameTextID or passed to
	/// ItemCommonUtl.GetTextByID whenever the matching message is shown.
	/// </summary>
	private int strLowStarErrorID = 330070;
	private int strFullMsgId = 330068;
	private int strHighStarErrorID = 330071;
	private int strConfirmStarID = 330072;
	private int strTimeOverID = 330067;
	private int strDiffEquipTypeID = 330089;
	private int strTips = 330154;
	private int strErrStartLessThan = 330113;
	private int strErrOldNoStone = 330114;
	private int strErrNewNoHole = 330115;
	private int strErrOldNoStar = 330116;
	private int strCantTransStone= 330145;
	private int strBindTips = 330191;
	/// <summary>
	/// Set by InfoInit. When true, OnClickCheckMark flips the checkmark. When false, the same click
	/// opens the acquisition channel for the required material instead.
	/// </summary>
	private bool isMatEnough = false;
	/// <summary>
	/// Raised by ShowResult only for status 255 and read in OnSuccessEffectFinish to decide whether
	/// the protect-star text is shown.
	/// </summary>
	private bool showprotect = false;
	///hintId 结束
	public EquipStarInfo EquipStarInfoSrc;
	public EquipStarInfo EquipStarInfoDest;
	/// <summary>
	/// The bag or equipped icon the source came from, with its slot index (-1 for none).
	/// EnablePackItem uses it to re-enable the icon when the slot empties.
	/// RefreshIconBoxOnBagRefresh re-fetches it by index. OnSuccessEffectFinish reloads the slot
	/// from it. The two m_ibPackDst fields play the same role for the target.
	/// </summary>
	private IconBox m_ibPackSrc = null;
	private int m_ibPackSrc_SlotIndex = -1;
	private IconBox m_ibPackDst = null;
	private int m_ibPackDst_SlotIndex = -1;
	public Text MatNum;
	public Text SuccessRate;
	/// <summary>
	/// Success rate from the transfer config, stored by InfoInit. It is shown whenever the
	/// checkmark is off; with the checkmark on the panel shows 100% instead.
	/// </summary>
	private int cuerate;
	private IEquipmentSys m_iEquipmentSys;
	private IGamePropsSys m_iGamePropsSys;
	public PlayUIAnimation AniPlayer;
	/// <summary>
	/// Stored by OnEquipTransfered and read by ShowResult: result 0 means success, and any other
	/// value is shown as a text id. Status starts at 255, the value ShowResult pairs with EffectOK
	/// and the protect text.
	/// </summary>
	private int m_opResult;
	private byte m_opStatus = (byte)255;
	private uint m_transferHelpId = 306;
    public UnityEvent OnResetEvent;

	/// <summary>
	/// Services are fetched before RegEvent because RegEvent returns early without the equipment
	/// system. Reset then releases any pack icons and hides the effects, and the button stays grey
	/// until InfoInit enables it.
	/// </summary>
	void Start()
	{
		m_iGamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
		m_iEquipmentSys = GameKernel.Get(EServiceType.EquipmentSys) as IEquipmentSys;
		RegEvent();
		Reset();
		BtnTransfer.interactable = false;
		UI_Utl.SetButtonGrey(BtnTransfer.gameObject, true);
        if (Singleton<GameTextManager>.Instance != null && m_centerTips != null)		
        {   
            m_centerTips.text = Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)strTips);
        }
	}
    /// <summary>
    /// Counts only while an effect exists and the limit has not been reached. At 60 frames per
    /// second the effect is destroyed after about 180 frames. If no effect manager is found, the
    /// counter stays above 3, so counting stops and the effect is kept.
    /// </summary>
    void Update()
    {
        if (m_SuccEffectObj != null && m_EffectLastedTime < m_EffectDelTime)
        {
            m_EffectLastedTime += Time.deltaTime;
            if (m_EffectLastedTime > m_EffectDelTime)
            {
                IEffectManager iEffectM = GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
                if (iEffectM != null)
                {
                    iEffectM.DestroyEffect(m_SuccEffectObj);
                    m_SuccEffectObj = null;
                    m_EffectLastedTime = 0;
                }
            }
        }
    }
	public void OnEnable()
	{
		// The coroutine waits one frame (yield return null) before filtering icons and subscribing
		// to the equip panels' OnStarted events; OnDisable removes these same subscriptions.
		StartCoroutine(DelayEnable());
	}
	
	IEnumerator DelayEnable()
	{
		yield return null;
		DisableByToogle();
		if(EquipScript != null)
		{
			EquipScript.OnStarted += OnEquipStarted;
		}
		if(RideEquipScript != null)
		{
			RideEquipScript.OnStarted += OnRideEquipStarted;
		}
	}

	/// <summary>
	/// Checkmark click. With enough material it just flips the mark and updates the rate text.
	/// Otherwise it opens the acquisition channel for the material of the source's star level and
	/// returns without touching the texts.
	/// </summary>
	public void OnClickCheckMark()
	{
		IGameTextManager gameText = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
		if (isMatEnough) {
			m_CheckMark.SetActive(!m_CheckMark.activeInHierarchy);	
		}else {
			// A star-transfer goods item supplies its star level through GetFuncVal, while
			// equipment uses bCurrStar. Both then look up the transfer config for that level and
			// ride/body type to find MatId.
			if (SrcEquip.Props != null && SrcEquip.Props.PropsType == net.EnmItemType.ITEM_TYPE_GOODS ) {
				GamePropsItem item = SrcEquip.Props as GamePropsItem;
				if (item != null && item.IsEquipStarTranItem()) {
					EquipTransfer trans = GetTransferConfig (item.GetFuncVal (), GetTransferType (SrcEquip.Props));
					IAchieveChannelSys iachieveChannel = GameKernel.Get (EServiceType.AchieveChannelSys) as IAchieveChannelSys;
					if (iachieveChannel != null && trans != null) {
						iachieveChannel.ShowAchieveChannel ((int)trans.MatId, 0);
					}
				}
			} else {
				GamePropsEquip equipProps = SrcEquip.Props as GamePropsEquip;
				if (equipProps != null && equipProps.m_kCSEquipAddStarAttr != null) {
					EquipTransfer trans = GetTransferConfig (equipProps.m_kCSEquipAddStarAttr.bCurrStar, GetTransferType (SrcEquip.Props));
					IAchieveChannelSys iachieveChannel = GameKernel.Get (EServiceType.AchieveChannelSys) as IAchieveChannelSys;
					if (iachieveChannel != null && trans != null) {
						iachieveChannel.ShowAchieveChannel ((int)trans.MatId, 0);
					}
				}
			}
			return;
		}
		// Checkmark on shows 100% with green text; off shows the configured rate cuerate with red
		// text. InfoInit sets the same pair of states.
		if (m_CheckMark.activeInHierarchy) {
			SuccessRate.text = 100 + "%";
			yixingtext.text = gameText.GetGameText (ENMGameTextID.ENM_TransferEquipYixing);
			yixingtext.color = Color.green;
		} else {
			SuccessRate.text = cuerate + "%";
			yixingtext.text = gameText.GetGameText (ENMGameTextID.ENM_TransferEquipJinghua);
			yixingtext.color = Color.red;
		}
	}


	/// <summary>
	/// Handler for EquipScript.OnStarted, subscribed in DelayEnable. When a source is placed, it
	/// re-applies the body-equip filter for that source; otherwise nothing is filtered here.
	/// </summary>
	void OnEquipStarted()
	{
		GamePropsEquip dstProp = null;
		if(SrcEquip.Props != null)
		{
			DisableEquipForSrc(SrcEquip.Props);
		}else if(DestEquip.Props != null)
		{
			dstProp = DestEquip.Props as GamePropsEquip;
		}
	}

	/// <summary>
	/// Handler for RideEquipScript.OnStarted. With a source, it re-applies the ride filter for it.
	/// With no source but a target, it disables ride icons that don't match the target. With no
	/// source, it finally re-applies the toggle-based filter.
	/// </summary>
	void OnRideEquipStarted()
	{
		GamePropsEquip dstProp = null;
		if(SrcEquip.Props != null)
		{
			DisableRideForSrc(SrcEquip.Props);	
		}else if(DestEquip.Props != null)
		{
			dstProp = DestEquip.Props as GamePropsEquip;
		}
		if(dstProp != null)
		{
			DisableRideEquip(dstProp);
		}
		if(SrcEquip.Props == null)
		{
			DisableByToogle();
		}
	}

    void OnDestroy()
    {
		// Events are removed before the references are cleared. The clearing loops index each
		// array directly, so they expect every serialized array to be assigned.
		UnRegEvent();
		m_toggleTransferStar = null;
		m_toggleTransferStone = null;
		m_srcEquipStoneHoles = null;
		m_dstEquipStoneHoles = null;
		for (int i = 0; i < m_srcStoneQualitys.Length; ++i)
		{
			m_srcStoneQualitys[i] = null;
		}
		m_srcStoneQualitys = null;
		for (int i = 0; i < m_dstStoneQualitys.Length; ++i)
		{
			m_dstStoneQualitys[i] = null;
		}
		m_dstStoneQualitys = null;
		for (int i = 0; i < m_srcHoleBgs.Length; ++i)
		{
			m_srcHoleBgs[i] = null;
		}
		m_srcHoleBgs = null;
		for (int i = 0; i < m_dstHoleBgs.Length; ++i)
		{
			m_dstHoleBgs[i] = null;
		}
		m_dstHoleBgs = null;
		moneyimg = null;
		SrcEquip = null;
		DestEquip = null;
		Material = null;
		MoneyType = null;
		Money = null;
		m_centerTips = null;
		yixingtext = null;
		protecttext = null;
		BtnTransfer = null;
		RightText = null;
		EffectSucess = null;
		EffectOK = null;
		EffectNoStar = null;
		EffectDoing = null;
		m_CheckMark = null;
		TransferInfo = null;
		SucessText = null;
		MaterialCanvasGroup = null;
		BagScript = null;
		EquipScript = null;
		RideEquipScript = null;
		EquipStarInfoSrc = null;
		EquipStarInfoDest = null;
		m_ibPackSrc = null;
		m_ibPackDst = null;
		MatNum = null;
		SuccessRate = null;
    }
    // -------------------------------------------------- pravite----------------------------------

	private void RegEvent()
	{
		// Both subscriptions depend on the equipment system. UnRegEvent returns on the same
		// condition, so registration and removal always stay paired.
		if(m_iEquipmentSys == null)
		{
			return;
		}
		m_iEquipmentSys.OnEquipTransfered += OnEquipTransfered;
		// -----------------------------------网络重连事件----------------------------
		if (Singleton<UISys>.Instance != null) {
			Singleton<UISys>.Instance.OnSrvReConnectedEventHandler.RegisterHandler (OnSrvReConnected);
		}
	}
	
	private void UnRegEvent()
	{
		if(m_iEquipmentSys == null)
		{
			return;
		}
		m_iEquipmentSys.OnEquipTransfered -= OnEquipTransfered;
		// -----------------------------------网络重连事件----------------------------
		if (Singleton<UISys>.Instance != null) {
			Singleton<UISys>.Instance.OnSrvReConnectedEventHandler.UnregisterHandler (OnSrvReConnected);
		}
	}

	//used to kill time counter
	private void OnEquipTransfered(int result, int status)  
	{
		// Stores the server's answer so ShowResult can read it later, whether it runs right away
		// or after the wait ends.
		m_opResult = result;
		m_opStatus = (byte)status;
		// While a request wait is running, this only ends the wait; OnStopWaitingNormal further
		// down is the method that then calls ShowResult. Without a running wait, the result is
		// shown at once.
		if(IsWaiting())
		{
			StopWaiting();
		}else
		{
			ShowResult();
		}
	}

	private void ShowResult()
	{
		// Result 0 plays one of three animations chosen by status. Any other result is passed to
		// NotifyMessage as a text id.
		if(m_opResult == 0)	//强化成功
		{
            showprotect = false;
            ShowSuccEffect();
			// Status 0 plays EffectSucess, 1 plays EffectNoStar, and 255 plays EffectOK and arms
			// the protect text. Any other status plays no animation, but the sound and the
			// OnFinish subscription below still happen.
			switch(m_opStatus)
			{
				case 0: AniPlayer.StartEffect(EffectSucess); break;	//转移加新
				case 255: AniPlayer.StartEffect(EffectOK); showprotect = true; break;	//转移归零
				case 1: AniPlayer.StartEffect(EffectNoStar); break;	//转移归零+转移宝石
				default:break;
			}
            if (Singleton<AudioManager>.Instance != null)
			{
				Singleton<AudioManager>.Instance.PlayEvent((ushort)(ENM_Sound_ID.ENMSoundID_ZhuangbeiZhuanyi));				
			}
			// OnSuccessEffectFinish removes itself from OnFinish when it runs, so each success
			// attaches one handler that fires once.
			AniPlayer.OnFinish += OnSuccessEffectFinish;	
		}else
		{
			IUISys iUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
			iUISys.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)m_opResult, true, null);			
		}
	}
   
    void ShowSuccEffect()
    {
        // Creates an effect on the target icon that is destroyed manually rather than
        // automatically. Resetting m_EffectLastedTime restarts Update's three-second countdown to
        // its destruction.
        IEffectManager iEffectM = GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
        if (iEffectM != null)
        {
            EffectDesc effectDesc = new EffectDesc();
            effectDesc.m_EffectPrefabPath = "Resources/Effect/ui/Y_UI_daojulingqu.preafab";
            effectDesc.m_bAutoPlay = true;
            effectDesc.m_bManuallyDestroy = true;
            m_SuccEffectObj = iEffectM.CreateEffect(effectDesc, DestEquip.gameObject);
            m_EffectLastedTime = 0;
        }
    }

	//动画播放结束，需要恢复ui的状态
	void OnSuccessEffectFinish()
	{
		// Hides the info panel and greys the button. It then reloads both slots from the
		// remembered pack icons, so they show the items' state after the transfer.
		AniPlayer.OnFinish -= OnSuccessEffectFinish;
		TransferInfo.alpha = 0;
		TransferInfo.blocksRaycasts = false;
		BtnTransfer.interactable = false;
		UI_Utl.SetButtonGrey(BtnTransfer.gameObject, true);
		SetSrcEquip(m_ibPackSrc);
		SetDstEquip(m_ibPackDst);
		protecttext.enabled = false;
		// The protect text appears only after a status-255 success when the target's
		// bStarBeforeMove is above 0. That one value fills custom string slots 1 and 2; for
		// example, a value of 4 puts "4" in both.
		if(showprotect)
		{
			GamePropsEquip dstProp = null;
			dstProp = DestEquip.Props as GamePropsEquip;
			if(dstProp != null && dstProp.m_kCSEquipAddStarAttr != null && dstProp.m_kCSEquipAddStarAttr.bStarBeforeMove > 0)
			{
				protecttext.enabled = true;
				IGameTextManager gameText = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
				gameText.SetCustomStringData(1,dstProp.m_kCSEquipAddStarAttr.bStarBeforeMove.ToString());
				gameText.SetCustomStringData(2,dstProp.m_kCSEquipAddStarAttr.bStarBeforeMove.ToString());
				protecttext.text = gameText.GetGameText(ENMGameTextID.ENM_SHOW_EQUIP_PROTECT_STAR);
			}
		}
	}

	public void OnEquipClick(IconBox equip)
	{
		IUISys iUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
		// With both slots full, a message is shown and the method returns before Init, so the
		// panel is not refreshed.
		if(SrcEquip.Props != null && DestEquip.Props != null)   //强化位置已满
		{			
			string message = ItemCommonUtl.GetTextByID(strFullMsgId);
			iUISys.NotifyMessage(ENMMessageBoxType.OK,message, true, null);
			return;
		}else  //强化位置未满
		{	
			//设置背包格子
			if(SrcEquip.Props == null)   //强化位置第一个装备
			{
                CheckSrcInputCondition(equip);
                SetSrcEquip(equip);
			}else  //是第二个装备
			{
                CheckDstInputCondition(equip);
				SetDstEquip(equip);
				DisableAll();
			}
		}
		// Re-evaluates cost, material, rate and button state for the new slot contents.
		Init();
	}

    void SetSrcEquip(IconBox equip)
	{
		// The slot is cleared before anything else, so passing null simply empties it.
		SrcEquip.Clear(false);
		m_ibPackSrc = equip;
		RightText.enabled = false;
        // Null source: the slot index is forgotten, all bag and equip icons are re-enabled and
        // then re-filtered by the toggles, and the target's pack icon is disabled again if one is
        // remembered.
        if (equip == null)
        {
            m_ibPackSrc_SlotIndex = -1;
            BagScript.EnableAllProps();
            EnableEqupAndRide();
            DisableByToogle();		    
            if (m_ibPackDst != null)
            {
                m_ibPackDst.DisableIconBox();
            }
        }
        else
        {
            m_ibPackSrc_SlotIndex = equip.SlotIndex;
            // Combines the shared layer mask with the hide-level and hide-star bits;
            // EquipStarInfoSrc shows the star level beside the icon instead.
            SrcEquip.SetProps(equip.Props, ItemCommonUtl.GetIconBoxLayerMask() | (int)ENM_IconBoxLayerMask.EIbLM_HideEquipLv | (int)ENM_IconBoxLayerMask.EIbLM_HideEquipStar);
            SetStoneInfo(equip.Props, m_srcEquipStoneHoles, m_srcStoneQualitys, m_srcHoleBgs);
            GamePropsEquip equipProps = equip.Props as GamePropsEquip;
            GamePropsItem gamePropsItem = equip.Props as GamePropsItem;
            if (equipProps != null)
            {
                int starLv = equipProps.m_kCSEquipAddStarAttr != null ? equipProps.m_kCSEquipAddStarAttr.bCurrStar : 0;
                EquipStarInfoSrc.Show(starLv, 0);
            }
            else if (gamePropsItem != null && gamePropsItem.IsEquipStarTranItem())
            {
                EquipStarInfoSrc.Show(gamePropsItem.GetFuncVal(), 0);
            }
            // With no target yet, toggles are switched on to match what the source can offer. The
            // gem toggle turns on if it has stones; the star toggle turns on if it has stars or is
            // a star-transfer item. The icons are then re-filtered for those toggle states.
            if (DestEquip.Props == null) //未选中目标装备
            {
                if (equipProps != null && EquipInlaidUI.GetEquipStoneNum(equipProps) > 0 && m_toggleTransferStone != null)
                {
                    bTransferStoneToggleOn = true;
                }
                if (equipProps != null && equipProps.m_kCSEquipAddStarAttr != null && equipProps.m_kCSEquipAddStarAttr.bCurrStar > 0 && m_toggleTransferStar != null)
                {
                    bTransferStarToggleOn = true;
                }
                if (gamePropsItem != null && gamePropsItem.IsEquipStarTranItem() && m_toggleTransferStar != null)
                {
                    bTransferStarToggleOn = true;
                }
                // Order matters: first everything is enabled, then the source's own icon is
                // disabled, and then the bag, body and ride filters remove every candidate that
                // cannot receive from this source.
                BagScript.EnableAllProps();
                m_ibPackSrc.DisableIconBox();
                bool bStar = false;
                if (m_toggleTransferStar != null)
                {
                    bStar = bTransferStarToggleOn;
                }
                bool bStone = false;
                if (m_toggleTransferStone != null)
                {
                    bStone = bTransferStoneToggleOn;
                }
                BagScript.TransferDisableForSrc(equip.Props, bStar, bStone);
                DisableEquipForSrc(equip.Props);
                DisableRideForSrc(equip.Props);
            }
            else
            {
                // A target is already in place, so the whole bag is locked.
                DisableAll();
            }
            if (Singleton<AudioManager>.Instance != null)
            {
                Singleton<AudioManager>.Instance.PlayEvent((ushort)(ENM_Sound_ID.ENMSoundID_ZhuangbeiTianjiayingshi));
            }
        }
	}

	bool CheckSrcInputCondition(IconBox equip, bool bMsg = true)
	{
		// Returns false at the first failed rule, showing its message only when bMsg is true;
		// InfoInit calls it with false for a silent check. Rules apply in order: no stars with
		// star-only transfer; a ride/body mismatch with the target; a target star level not below
		// the source; and a gem-only transfer into a target without holes.
		IUISys iUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
		//添加没有星级的衣服，却选中了宝石转移
		int starNum = GetPropsStarNum(equip.Props);
		if(starNum <= 0 && m_toggleTransferStone != null && bTransferStoneToggleOn == false && m_toggleTransferStar != null && bTransferStarToggleOn)
		{
			if(bMsg)
			{
				string message = ItemCommonUtl.GetTextByID(strNoStarErrorId);
				iUISys.NotifyMessage(ENMMessageBoxType.OK,message, true, null);
			}
			return false;
		}
		if(DestEquip.Props != null && equip.Props != null)
		{
			GamePropsEquip destP = DestEquip.Props as GamePropsEquip;
			bool srcIsRide = false;
			// Equipment reports its ride flag directly, while goods report it through
			// IsRideEquipStarTranItem. This decides which target kind is allowed.
			if(equip.Props.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
			{
				GamePropsEquip srcP = equip.Props as GamePropsEquip;
				if(srcP != null)
				{
					srcIsRide = srcP.IsRideEquip;
				}
			}else
			{
				srcIsRide = equip.Props.IsRideEquipStarTranItem();
			}
			if(destP != null && destP.IsRideEquip != srcIsRide)
			{
				if(bMsg)
				{
					string message = ItemCommonUtl.GetTextByID(strDiffEquipTypeID);
					iUISys.NotifyMessage(ENMMessageBoxType.OK,message, true, null);
				}
				return false;
			}
			//添加转移星级目标小于原来星级
			if(destP != null && destP.m_kCSEquipAddStarAttr != null && destP.m_kCSEquipAddStarAttr.bCurrStar >= starNum && m_toggleTransferStar != null && bTransferStarToggleOn)
			{
				if(bMsg)
				{
					string message = ItemCommonUtl.GetTextByID(strLowStarErrorID);
					iUISys.NotifyMessage(ENMMessageBoxType.OK,message, true, null);
				}
				return false;
			}
			//添加有宝石的衣服，却不选转移宝石
			if(destP != null && EquipInlaidUI.GetEquipHoleNum(destP) == 0 && m_toggleTransferStone != null && bTransferStoneToggleOn &&  m_toggleTransferStar != null && bTransferStarToggleOn == false)
			{
				if(bMsg)
			    {
				    string message = "目標裝備需要有寶石孔！";
				    iUISys.NotifyMessage(ENMMessageBoxType.OK,message, true, null);
                }
				return false;
			}
		}
		return true;
	}

	void SetDstEquip(IconBox equip)
	{
		// Expects a non-null icon, because equip.Props and SlotIndex are read without a check. The
		// icon is remembered with its slot index for later re-enabling and bag refreshes.
		DestEquip.Clear(false);
		DestEquip.SetProps(equip.Props, ItemCommonUtl.GetIconBoxLayerMask() | (int)ENM_IconBoxLayerMask.EIbLM_HideEquipLv | (int)ENM_IconBoxLayerMask.EIbLM_HideEquipStar);
		SetStoneInfo(equip.Props, m_dstEquipStoneHoles, m_dstStoneQualitys, m_dstHoleBgs);
		GamePropsEquip equipProps = equip.Props as GamePropsEquip;
		if(equipProps != null)
		{
			int starLv = equipProps.m_kCSEquipAddStarAttr != null ? equipProps.m_kCSEquipAddStarAttr.bCurrStar : 0;
			EquipStarInfoDest.Show(starLv, 0);
		}
		m_ibPackDst = equip;
		m_ibPackDst_SlotIndex = equip.SlotIndex;
		//禁用该装备，已经在dst中的装备无法被点击
		m_ibPackDst.DisableIconBox();
		if (Singleton<AudioManager>.Instance != null)
		{
			Singleton<AudioManager>.Instance.PlayEvent((ushort)(ENM_Sound_ID.ENMSoundID_ZhuangbeiTianjiayingshi));		
		}
	}

    /// <summary>
    /// Switches both toggles off and clears both sets of hole widgets. ClearDstEquipStoneInfo
    /// clears only the target holes and leaves the toggles alone.
    /// </summary>
    public void ClearSrcEquipStoneInfo()
    {
		if(m_toggleTransferStar != null && bTransferStarToggleOn)
			bTransferStarToggleOn = false;
		if(m_toggleTransferStone != null && bTransferStoneToggleOn)
			bTransferStoneToggleOn = false;
        ClearStoneInfo(m_srcEquipStoneHoles);
        ClearStoneInfo(m_dstEquipStoneHoles);
    }

	public void ClearDstEquipStoneInfo()
    {
        ClearStoneInfo(m_dstEquipStoneHoles);
    }	

	/// <summary>
	/// Empties each hole's icon and blanks its child named "Text" when it exists. A null array or
	/// null entries are skipped.
	/// </summary>
	private void ClearStoneInfo(IconBox[] holes)
	{
		if (holes == null)
		{
			return;
		}
		for (int i = 0; i < holes.Length; ++i)
		{
			if (holes[i] != null)
			{
				holes[i].SetProps(null, (int)ENM_IconBoxLayerMask.EIbLM_ICON | (int)ENM_IconBoxLayerMask.EIbLM_ICON_EXT);
				Transform text = holes[i].transform.FindChild("Text");
				if (text != null)
				{
					Text t = text.GetComponent<Text>();
					if (t != null)
					{
						t.text = string.Empty;
					}
				}
			}
		}
	}

	/// <summary>
	/// Centers every direct child on the icon with both anchors at 0.5 and sets sizeDelta to the
	/// parent's rect size. With centered anchors the child then matches the parent exactly; an
	/// 80x80 icon gives 80x80 children at its center.
	/// </summary>
	private void SetChildSizeFromParent(IconBox icon)
	{
		if(icon == null || icon.GetComponent<RectTransform>() == null)
		{
			return;
		}
		Vector2 Sizedel = icon.GetComponent<RectTransform>().rect.size;
		for(int i = 0; i < icon.transform.childCount; ++i)
		{
			Transform child = icon.transform.GetChild(i);
			if(child != null)
			{
				RectTransform rect = child.GetComponent<RectTransform>();
				if(rect != null)
				{
					//设置成比例用，防止屏幕分辨率变化
					rect.anchorMin = new Vector2(0.5f, 0.5f);
					rect.anchorMax = new Vector2(0.5f, 0.5f);
					rect.anchoredPosition = Vector2.zero;
					rect.sizeDelta = Sizedel;
				}
			}
		}
	}
    
    /// <summary>
    /// 根据装备信息显示宝石详细信息
    /// </summary>
    /// <param name="prop">装备</param>
    /// <param name="gemHoles"></param>
    /// <param name="gemQualityTexts"></param>
    /// <param name="holeBgs"></param>
    private void SetStoneInfo(GameProps prop, IconBox[] gemHoles, Text[] gemQualityTexts, GameObject[] holeBgs)
    {
        // Any failed condition returns without changing the widgets. This includes non-equipment
        // props, so a goods source leaves the holes as they were.
        if (prop == null || gemHoles == null || gemHoles.Length != 4 || gemQualityTexts == null || gemQualityTexts.Length != 4 || (holeBgs != null && holeBgs.Length != 4) || prop.PropsType != net.EnmItemType.ITEM_TYPE_EQUIP)
        {
            return;
        }
        GamePropsEquip equipProp = prop as GamePropsEquip;
        if (equipProp == null)
            return;
        // First pass: holes at or beyond holeNum are locked, with their background and quality
        // text hidden. Open holes only have their background hidden. For example, holeNum 2 keeps
        // holes 0 and 1 open and locks 2 and 3.
        int holeNum = EquipInlaidUI.GetEquipHoleNum(prop);
        Text qualityText;
        for (byte i = 0; i < 4; i++)
        {
            qualityText = gemQualityTexts[i];
            if (i >= holeNum)
            {
                gemHoles[i].SetLockInfo(true, null);
                if (holeBgs != null && holeBgs[i] != null)
                {
                    holeBgs[i].SetActive(false);
                }
                if (qualityText != null)
                {
                    qualityText.gameObject.SetActive(false);
                }
                continue;
            }
            if (holeBgs != null && holeBgs[i] != null)
            { 
                holeBgs[i].SetActive(false);
            }
        }
        // Second pass fills open holes from the stone record. A hole with a valid item number and
        // attributes gets the gem icon and its quality text; other holes are emptied. Without a
        // stone record, open holes are left untouched.
        CSEquipStoneAttr info = equipProp.m_kEquipStoneAttr;
        if (info != null)
        {
            IGamePropsSys itemSrv = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (itemSrv == null)
            {
                return;
            }
            for (int i = 0; i < holeNum; ++i)
            {
                CSEquipStoneDetail item = EquipInlaidUI.GetStoneDetailByHole(ref info.astStone, i, info.bStoneNum);
                Text gemQualityText = gemQualityTexts[i];
                if (item != null && item.bAttrNum != 0 && item.dwItemNo != 0)
                {
                    GameProps gemProps = itemSrv.BuildGameProps(item.dwItemNo);
                    gemHoles[i].SetProps(gemProps, (int)ENM_IconBoxLayerMask.EIbLM_ICON | (int)ENM_IconBoxLayerMask.EIbLM_ICON_EXT);
                    if (prop != null)
                    {
                        C_StoneAttr stoneAttr = itemSrv.GetStoneAttrById(gemProps.ItemConfigID);

                        if (stoneAttr != null && gemQualityText != null)
                        {
                            gemQualityText.text = EquipInlaidUI.GetQualityStr(stoneAttr.ItemQuality);
                            gemQualityText.gameObject.SetActive(true);
                        }
                    }
                }
                else
                {
                    gemHoles[i].SetProps(null, (int)ENM_IconBoxLayerMask.EIbLM_ICON | (int)ENM_IconBoxLayerMask.EIbLM_ICON_EXT);
                    if (gemQualityText != null)
                    {
                        gemQualityText.gameObject.SetActive(false);
                    }
                }
            }
        }

        // Runs for all four holes, locked ones included, so every hole's children match its icon
        // size.
        for (int i = 0; i < 4; i++)
        {
            SetChildSizeFromParent(gemHoles[i]);
        }
    }
	
	bool CheckDstInputCondition(IconBox equip, bool bMsg = true)
	{
		// Same rules as the source check, seen from the target's side. With no source, both the
		// star count and the ride flag stay at 0/false. A ride target is then rejected as a type
		// mismatch, and with the star toggle on any target's star level, even 0, is already not
		// below 0.
		GamePropsEquip destProps = equip.Props as GamePropsEquip;
		bool bCheckDstProps = false;
		int starNum = GetPropsStarNum(SrcEquip.Props);
		if(SrcEquip.Props != null)
		{
			if(SrcEquip.Props.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
			{
				GamePropsEquip srcEquipProps = SrcEquip.Props as GamePropsEquip;
				if(srcEquipProps != null)
				{
					bCheckDstProps = srcEquipProps.IsRideEquip;
				}
			}else
			{
				bCheckDstProps = SrcEquip.Props.IsRideEquipStarTranItem();
			}
		}
		IUISys iUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
		//添加左右装备不同类如果不同装备类型提示
		if(destProps != null && destProps.IsRideEquip != bCheckDstProps)
		{
			if(bMsg)
			{
				string message = ItemCommonUtl.GetTextByID(strDiffEquipTypeID);
				iUISys.NotifyMessage(ENMMessageBoxType.OK,message, true, null);
			}
			return false;
		}
		//添加转移星级目标小于原来星级
		if(destProps != null && destProps.m_kCSEquipAddStarAttr != null && destProps.m_kCSEquipAddStarAttr.bCurrStar >= starNum && m_toggleTransferStar != null && bTransferStarToggleOn)
		{
			if(bMsg)
			{
				string message = ItemCommonUtl.GetTextByID(strHighStarErrorID);
				iUISys.NotifyMessage(ENMMessageBoxType.OK,message, true, null);
			}
			return false;
		}
		//添加有宝石的衣服，却不选转移宝石
		if(destProps != null && EquipInlaidUI.GetEquipHoleNum(destProps) == 0 && m_toggleTransferStone != null && bTransferStoneToggleOn && m_toggleTransferStar != null && bTransferStarToggleOn == false)
		{
			if(bMsg)
			{
				string message = "目標裝備需要有寶石孔！";
				iUISys.NotifyMessage(ENMMessageBoxType.OK,message, true, null);
			}
			return false;
		}
		return true;
	}
	
	public void EquipOutput()
	{
		// Refresh runs InfoInit and then EnablePackItem, so the panel text is recomputed before
		// the icons are released and re-filtered.
		Refresh();
		protecttext.enabled = false;
		if (Singleton<AudioManager>.Instance != null)
		{
			Singleton<AudioManager>.Instance.PlayEvent((ushort)(ENM_Sound_ID.ENMSoundID_ZhuangbeiQuxiao));		
		}
	}

	public void Refresh()
	{
		InfoInit();
		EnablePackItem();
	}

	void EnablePackItem()
	{
		// Each slot that is now empty gives its remembered pack icon back to the bag and forgets
		// it.
		if(SrcEquip.Props == null && m_ibPackSrc != null)
		{
			m_ibPackSrc.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
			m_ibPackSrc = null;
			m_ibPackSrc_SlotIndex = -1;
		}
		// A target cannot stay without a source. It is cleared here, before the check below, so
		// the target's pack icon is released in this same pass.
		if(SrcEquip.Props == null && DestEquip.Props != null)
		{
			DestEquip.SetProps(null,ItemCommonUtl.GetIconBoxLayerMask());
		}
		if(DestEquip.Props == null && m_ibPackDst != null)
		{
			m_ibPackDst.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
			m_ibPackDst = null;
			m_ibPackDst_SlotIndex = -1;
		}
		// The filter depends on what is still filled. Both slots empty: toggle filter. Both full:
		// bag locked. Source only: the toggle handlers run again with the current states to
		// rebuild filters and messages.
		if(SrcEquip.Props == null && DestEquip.Props == null)
		{
			BagScript.EnableAllProps();
			EnableEqupAndRide();
		    DisableByToogle();
		}
		else if(SrcEquip.Props != null && DestEquip.Props != null)
		{
			DisableAll();
		}else if(SrcEquip.Props != null && DestEquip.Props == null)
		{
			OnToggleTransferStarChange(m_toggleTransferStar != null && bTransferStarToggleOn);
			OnToggleTransferStoneChange(m_toggleTransferStone != null && bTransferStoneToggleOn);
		}
	}

	void Init()
	{
		InfoInit();
	}
	
	void InfoInit()
	{
		//添加检测选择的装备判断条件
		if (SrcEquip.Props != null && DestEquip.Props != null && CheckSrcInputCondition(SrcEquip, false) && CheckDstInputCondition(DestEquip, false)) 
		{
			TransferInfo.alpha = 1;
			TransferInfo.blocksRaycasts = true;			
			// With stars to move, the config for that level and ride/body type drives the display.
			// isMatEnough starts true and the checkmark starts off.
			int starNum = GetPropsStarNum(SrcEquip.Props);
			if (starNum > 0) 
			{
				EquipTransfer trans = GetTransferConfig (starNum, GetTransferType (SrcEquip.Props));
				isMatEnough = true;
				IGameTextManager gameText = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
				m_CheckMark.SetActive (false);
				yixingtext.text = gameText.GetGameText (ENMGameTextID.ENM_TransferEquipJinghua);
				yixingtext.color = Color.red;
				if (trans != null) 
				{
					if (trans.MatId != 0) 
					{
						
						// Unbound units are counted first and bound units of the same config are
						// added on top; the material icon shows as bound if any bound unit exists.
						// For example, 2 unbound and 3 bound against MatNum 4 gives "5/4" in green
						// with isMatEnough true.
						int ownedNum = Singleton<GamePropsSys>.Instance.GetItemNumInPack (trans.MatId, (int)EnmBindStatus.NoBind);
						GameProps prop = Singleton<GamePropsSys>.Instance.BuildGameProps (trans.MatId);
						MaterialCanvasGroup.alpha = 1;
						MaterialCanvasGroup.blocksRaycasts = true;
						int bindnum = Singleton<GamePropsSys>.Instance.GetItemNumInPack (prop.ItemConfigID, (int)EnmBindStatus.IsBind);
						if (bindnum>0) 
						{
							prop.SetBindStatus((int)EnmBindStatus.IsBind);
							ownedNum += bindnum;
							m_bTranStarMatlBind = true;
						} 
						else 
						{
							prop.SetBindStatus((int)EnmBindStatus.NoBind);
							prop.BindAttr = (int)EnmBindStatus.IsBind;
							m_bTranStarMatlBind = false;
                        }
						Material.SetProps(prop, (int)ENM_IconBoxLayerMask.EIbLM_ICON | (int)ENM_IconBoxLayerMask.EIbLM_ICON_EXT | (int)ENM_IconBoxLayerMask.EIbLM_ICON_BIND);	
						
						BtnTransfer.interactable = true;
						UI_Utl.SetButtonGrey(BtnTransfer.gameObject, false);
						MatNum.text = ownedNum + "/" + trans.MatNum;
						// A material count of 0 hides the material panel. ownedNum >= 0 then always
						// holds, so the mark stays on.
						if (trans.MatNum == 0) {
							MaterialCanvasGroup.alpha = 0;
							MaterialCanvasGroup.blocksRaycasts = false;
						} 
						//不足变红
						if (ownedNum >= trans.MatNum) {
							isMatEnough = true;								
							MatNum.color = Color.green;
						} else {
							isMatEnough = false;
							MatNum.color = Color.red;
						}
					} 
					else 
					{
						// With no material in the config, the material panel is hidden. The button
						// stays grey if gem transfer is on but the source has no stones, or if
						// both toggles are off; otherwise it is enabled.
						Material.SetProps (null, ItemCommonUtl.GetIconBoxLayerMask ());
						MaterialCanvasGroup.alpha = 0;
						MaterialCanvasGroup.blocksRaycasts = false;
						if (m_toggleTransferStone != null && bTransferStoneToggleOn && EquipInlaidUI.GetEquipStoneNum (SrcEquip.Props) == 0) {
							BtnTransfer.interactable = false;
							UI_Utl.SetButtonGrey (BtnTransfer.gameObject, true);
						} else {
							if (m_toggleTransferStone != null && bTransferStarToggleOn == false && bTransferStoneToggleOn == false) {
								BtnTransfer.interactable = false;
								UI_Utl.SetButtonGrey (BtnTransfer.gameObject, true);
							} else {
								BtnTransfer.interactable = true;
								UI_Utl.SetButtonGrey (BtnTransfer.gameObject, false);
							}
						} 
					}
					// isMatEnough is still true here when no material is configured, so that case
					// also shows the checkmark, green text and 100%.
					cuerate = trans.Rate;
					if (isMatEnough) {
						m_CheckMark.SetActive (true);	
						SuccessRate.text = 100 + "%";
						yixingtext.text = gameText.GetGameText (ENMGameTextID.ENM_TransferEquipYixing);
						yixingtext.color = Color.green;
					} else {
						m_CheckMark.SetActive (false);
						SuccessRate.text = cuerate + "%";
						yixingtext.text = gameText.GetGameText (ENMGameTextID.ENM_TransferEquipJinghua);
						yixingtext.color = Color.red;
					}
					// With star transfer on, the config's cost and currency are shown, in red when
					// the cost exceeds the player's money. Otherwise the cost shows as 0, the rate
					// as 100%, and the material panel is hidden.
					if (m_toggleTransferStar != null && bTransferStarToggleOn) 
					{	
						moneyimg.sprite = Singleton<CurrencySys>.Instance.GetCurrencyIcon ((net.EnmMoneyType)(int)trans.MoneyType);
						Money.text = TextUtility.GetPriceNumStr ((net.EnmMoneyType)trans.MoneyType, trans.Cost);
						IMoneyManager iMoneySys = GameKernel.Get (EServiceType.MoneyManager) as IMoneyManager;
						if (iMoneySys != null) 
						{
							long playerMoney = iMoneySys.GetPlayerMoneyCount ((net.EnmMoneyType)(int)trans.MoneyType, true);
							if (trans.Cost > playerMoney) 
							{
								Money.color = Color.red;
							} 
							else 
							{
								Money.color = Color.white;
							}
						}
					} 
					else 
					{
						moneyimg.sprite = Singleton<CurrencySys>.Instance.GetCurrencyIcon ((net.EnmMoneyType)(int)trans.MoneyType);
						Money.text = TextUtility.GetPriceNumStr ((net.EnmMoneyType)trans.MoneyType, 0);
						Money.color = Color.white;
						SuccessRate.text = 100 + "%";
						MaterialCanvasGroup.alpha = 0;
						MaterialCanvasGroup.blocksRaycasts = false;
					}
				}
			} 
			else if (SrcEquip.Props != null) 
			{
				// No stars to move, so only gems can transfer. The button is enabled here only for
				// a gem transfer from a source that has stones. The zero-cost bind-silver display
				// below is applied in both cases.
				if (m_toggleTransferStone != null && bTransferStoneToggleOn && EquipInlaidUI.GetEquipStoneNum (SrcEquip.Props) > 0) 
				{	
					moneyimg.sprite = Singleton<CurrencySys>.Instance.GetCurrencyIcon ((net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER));
					Money.text = TextUtility.GetPriceNumStr ((net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER), 0);
					Money.color = Color.white;
					SuccessRate.text = 100 + "%";
					BtnTransfer.interactable = true;
					MaterialCanvasGroup.alpha = 0;
					MaterialCanvasGroup.blocksRaycasts = false;
					UI_Utl.SetButtonGrey (BtnTransfer.gameObject, false);
				} 
				moneyimg.sprite = Singleton<CurrencySys>.Instance.GetCurrencyIcon ((net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER));				
				Money.text = TextUtility.GetPriceNumStr ((net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER), 0);
				Money.color = Color.white;
				SuccessRate.text = 100 + "%";
				MaterialCanvasGroup.alpha = 0;
				MaterialCanvasGroup.blocksRaycasts = false;
			}
		}else//在检查条件失败后更新显示
		{
				TransferInfo.alpha = 0;
				TransferInfo.blocksRaycasts = false;
				BtnTransfer.interactable = false;
				UI_Utl.SetButtonGrey(BtnTransfer.gameObject, true);
		}
		// Success text is hidden on every refresh.
		SucessText.gameObject.SetActive(false);
	}	
	
	public void OnDisable()
	{
		// Clears both slots, the material icon and both sets of hole widgets; clearing the source
		// stones also switches both toggles off. It then removes the OnStarted subscriptions made
		// in DelayEnable and re-enables every bag and equip icon.
		protecttext.enabled = false;
		Reset();
		SrcEquip.Clear(false);
		DestEquip.Clear(false);
		Material.Clear(false);
		ClearSrcEquipStoneInfo();
		ClearDstEquipStoneInfo();
		if(BtnTransfer.interactable)
		{
			BtnTransfer.interactable = false;
			UI_Utl.SetButtonGrey(BtnTransfer.gameObject, true);
		}
		if(EquipScript != null)
		{
			EquipScript.OnStarted -= OnEquipStarted;
		}
		if(RideEquipScript != null)
		{
			RideEquipScript.OnStarted -= OnRideEquipStarted;
		}
		BagScript.EnableAllProps();
		EnableEqupAndRide();
	}

	/// <summary>
	/// Null and any type other than equipment or goods give Char. Equipment uses IsRideEquip and
	/// goods use IsRideEquipStarTranItem to pick Ride.
	/// </summary>
	TransferType GetTransferType(GameProps prop)
	{
		if(prop == null)
		{
			return TransferType.Char;
		}
		TransferType t = TransferType.Char;
		if(prop.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
		{
			GamePropsEquip item = prop as GamePropsEquip;
			t = item.IsRideEquip ? TransferType.Ride : TransferType.Char;
		}else if (prop.PropsType == net.EnmItemType.ITEM_TYPE_GOODS)
		{
			t = prop.IsRideEquipStarTranItem() ? TransferType.Ride : TransferType.Char;
		}
		return t;
	}

	private EquipTransfer GetTransferConfig(int starLv, TransferType tType)
	{
		// Returns null without the equipment service; every caller checks for null before using
		// the result.
		if(m_iEquipmentSys == null)
		{
			return null;
		}
		return m_iEquipmentSys.GetEquipTransfer(starLv, tType);
	}
		
	private void Reset()
	{
        // Runs OnResetEvent and releases the pack icons of any empty slots. It then hides the four
        // animation objects and the success effect; the effect is only hidden here, and Update
        // still destroys it later.
        if (OnResetEvent != null)
        {
            OnResetEvent.Invoke();
        }
		EnablePackItem();
		EffectSucess.SetActive(false);
		EffectOK.SetActive(false);
		EffectNoStar.SetActive(false);
		EffectDoing.SetActive(false);
        if (m_SuccEffectObj != null && m_SuccEffectObj.m_GameObject != null)
        {
            m_SuccEffectObj.m_GameObject.SetActive(false);
        }			
	}

	public void OnClickTransfer()
	{	
		//TIPS 必要提示等级不足选择转移星级不能提交。
		//TIPS 装备无星级且等级未必要也不能提交 转移无星装备						
		if(CheckSrcInputCondition(m_ibPackSrc) == false)
		{
			return;
		}
		if(CheckDstInputCondition(m_ibPackDst) == false)
		{
			return;
		}
		//检查转移必须消耗的是否满足
		ReqEquipTransfer();
	}

	void ComfirmTransfer(object p)
	{
		// Sends the pack icons, the material icon, both toggle states and the checkmark state to
		// the service. It then starts the 60-second wait with EffectDoing shown.
		bool _check_mark = (m_CheckMark.activeInHierarchy == true);
		m_iEquipmentSys.ReqEquipTransfer(m_ibPackSrc, m_ibPackDst, Material, bTransferStarToggleOn, bTransferStoneToggleOn, _check_mark);
		StartWaiting(m_fTimeOut, EffectDoing);
	}

	void  CheckSubmitCondition()
	{
		// If the target already has stars and star transfer is on, an OK/Cancel prompt shows the
		// target's star count formatted into the text; a target at 3 stars fills the placeholder
		// with "3". Otherwise the flow goes straight on.
		GamePropsEquip dstProp = null;
		dstProp = DestEquip.Props as GamePropsEquip;
		if((dstProp != null)
			&& (dstProp.m_kCSEquipAddStarAttr != null)
			&& (dstProp.m_kCSEquipAddStarAttr.bCurrStar > 0)
		    && (m_toggleTransferStar != null)
		    && (bTransferStarToggleOn))
		{
			string strContent= ItemCommonUtl.GetTextByID(strConfirmStarID);
			string msgContent = string.Format(strContent,((int)dstProp.m_kCSEquipAddStarAttr.bCurrStar).ToString());
			IUISys iUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
			iUISys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, msgContent, true, SubmitConfirmCallBack);
		}else
		{
			SubmitConfirmCallBack(null);
		}
	}
	//不勾选计时牌消耗
	void SubmitConfirmCallBack(object param)
	{
		// Prompts once more when star transfer is on, the checkmark is off and the material panel
		// is visible. OK on that prompt calls ComfirmTransfer; in every other case the request is
		// sent directly.
		if(m_CheckMark.activeInHierarchy == false && bTransferStarToggleOn && MaterialCanvasGroup.alpha != 0)
		{
            IGameTextManager iTextMgr = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
            string hintContent = iTextMgr.GetGameText(ENMGameTextID.ENM_Equip_TransferEquipMaterial);
            Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, hintContent, false, ComfirmTransfer, null, null, null, false, false);
			return;
        }
		else
		{
			ComfirmTransfer(null);
		}
	}
	void comfirmTransfer(object para)
	{
		// Entry point after the bind warning; the callback argument is ignored and the overwrite
		// check comes next.
		CheckSubmitCondition ();
	}
	private void ReqEquipTransfer()
	{
		if (m_iEquipmentSys == null)
		{
			return;
		}

		// Does nothing unless both toggles exist. The star path runs when the source has stars and
		// star transfer is on. The gem path runs otherwise, if the source has stones. Any other
		// combination sends nothing.
		if (null != m_toggleTransferStar && null != m_toggleTransferStone)
		{
		    GameProps prop = m_ibPackSrc.Props;
		    int starLv = GetPropsStarNum(prop);
		    if (null != prop && starLv > 0 && bTransferStarToggleOn)
		    {
			    EquipTransfer trans = GetTransferConfig(starLv, GetTransferType(prop));
			    if(trans != null)
			    {  // check consumption
				    // The rest of the flow runs inside the callback given to CheckMoneyIsEnough,
				    // with the config's currency and cost.
				    Singleton<MoneyManager>.Instance.CheckMoneyIsEnough((net.EnmMoneyType)trans.MoneyType, trans.Cost, delegate(){
						// The bind warning applies when the source is bound, or when the checkmark
						// is on and bound material exists, and the target is unbound. Its OK leads
						// to comfirmTransfer; without the warning the flow continues directly.
						bool mat_switch_on = ((SrcEquip.Props.BindStatus != GamePropsBindStatus.NoBind) || (m_CheckMark.activeInHierarchy == true && m_bTranStarMatlBind));
						if(mat_switch_on && (DestEquip.Props.BindStatus == GamePropsBindStatus.NoBind) )
						{
							IGameTextManager gameText = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
							string strInfo = gameText.GetGameText((ENMGameTextID)strBindTips);
							Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strInfo, false, comfirmTransfer, null, null, null, false, false);						
						}
						else
						{
							comfirmTransfer(null);
						}
					});
			    }
		    }
		    else if (null != prop && EquipInlaidUI.GetEquipStoneNum(prop) > 0)
		    {
				bool mat_switch_on = ((SrcEquip.Props.BindStatus != GamePropsBindStatus.NoBind) || (m_CheckMark.activeInHierarchy == true && m_bTranStarMatlBind));
				if(mat_switch_on && (DestEquip.Props.BindStatus == GamePropsBindStatus.NoBind) )
				{
					IGameTextManager gameText = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
					string strInfo = gameText.GetGameText((ENMGameTextID)strBindTips);
					Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strInfo, false, comfirmTransfer, null, null, null, false, false);						
				}
				else
				{
					comfirmTransfer(null);
				}
            }
		}
	}

	public void GrayTransferBtn()
	{
		UI_Utl.SetButtonGrey(BtnTransfer.gameObject, true);
	}

	public void UngrayTransferBtn()
	{
		UI_Utl.SetButtonGrey(BtnTransfer.gameObject, false);
	}
	
	public void OnStopWaitingByTimeOut()
	{
		// Un-greys the button and shows the time-over text once the request wait runs out.
		UnityEngine.Debug.Log("OnStopWaitingByTimeOut");
		UngrayTransferBtn();
		
		string message = ItemCommonUtl.GetTextByID(strTimeOverID);
		IUISys iUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
		iUISys.NotifyMessage(ENMMessageBoxType.OK,message, true, null);
	}

	public void OnStopWaitingNormal()
	{
		ShowResult();
	}
	
	public void OnToggleTransferStarChange(bool isOn)
	{
		// InfoInit runs first, before any toggle is switched back off below. With no source, only
		// the toggle filter is re-applied.
		InfoInit();
		if(SrcEquip.Props == null)
		{
			DisableByToogle();
		}else if(SrcEquip.Props != null && DestEquip.Props == null)
		{
			// Source only: a star toggle without source stars, or a gem toggle without source
			// stones, is switched off with a message. Only if both are valid are the bag, body and
			// ride filters rebuilt.
			if(bTransferStarToggleOn && GetPropsStarNum(SrcEquip.Props) <= 0)
			{
				Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)strErrOldNoStar, true, null);
				bTransferStarToggleOn = false;
			}else if(bTransferStoneToggleOn && EquipInlaidUI.GetEquipStoneNum(SrcEquip.Props) == 0)
			{
				Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)strErrOldNoStone, true, null);
				bTransferStoneToggleOn = false;
			}else if(BagScript != null && m_ibPackSrc != null)
			{
				BagScript.EnableAllProps();
				m_ibPackSrc.DisableIconBox();
				BagScript.TransferDisableForSrc(SrcEquip.Props, bTransferStarToggleOn, bTransferStoneToggleOn);
				DisableEquipForSrc(SrcEquip.Props);
				DisableRideForSrc(SrcEquip.Props);
			}
		}else
		{
			GamePropsEquip dstProp = DestEquip.Props as GamePropsEquip;
			GamePropsEquip srcProp = SrcEquip.Props as GamePropsEquip;
			// Both slots filled: gem transfer needs target holes, source stones and matching equip
			// sides. Star transfer needs the source level above the target level. A failing toggle
			// is switched off, and the bag is then locked.
			if(bTransferStoneToggleOn &&(
			                       EquipInlaidUI.GetEquipHoleNum(DestEquip.Props) == 0 
			                       || EquipInlaidUI.GetEquipStoneNum(SrcEquip.Props) == 0
			                       || EquipInlaidUI.GetEquipSide(srcProp) != EquipInlaidUI.GetEquipSide(dstProp)))
			{
				// The message follows a fixed priority: missing source stones first, then
				// differing sides, then the missing target holes as the default. For example, a
				// source with stones, same side and a target with 0 holes shows strErrNewNoHole.
				int strError = strErrNewNoHole;
				if(EquipInlaidUI.GetEquipStoneNum(SrcEquip.Props) == 0)
				{
					strError = strErrOldNoStone;
				}else if(EquipInlaidUI.GetEquipSide(srcProp) != EquipInlaidUI.GetEquipSide(dstProp))
				{
					strError = strCantTransStone;
				}
				Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)strError, true, null);
				bTransferStoneToggleOn = false;
			}
			else if(bTransferStarToggleOn && dstProp != null && dstProp.m_kCSEquipAddStarAttr != null && GetPropsStarNum(SrcEquip.Props) <= dstProp.m_kCSEquipAddStarAttr.bCurrStar)
			{
				Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)strErrStartLessThan, true, null);
				bTransferStarToggleOn = false;
			}
			DisableAll();
		}
		// When the toggle that fired is now off and the other one is off too, the button is greyed
		// and, with a source placed, every bag and equip icon is locked.
		if(!isOn && !bTransferStarToggleOn && !bTransferStoneToggleOn)
		{
			GrayTransferBtn();
			if(SrcEquip.Props != null)
			{
				DisableBagAndEquip();
			}
		}
		// The material panel is shown only with star transfer on and a configured material count
		// above 0, and the rate shows cuerate. Gem-only shows 100%, and with neither toggle on the
		// rate is blank.
		if(bTransferStarToggleOn)
		{
			MaterialCanvasGroup.alpha = 1;
			MaterialCanvasGroup.blocksRaycasts = true;

			if (!ShouldShowMatCanvas()) {
				MaterialCanvasGroup.alpha = 0;
				MaterialCanvasGroup.blocksRaycasts = false;
			}

			SuccessRate.text = cuerate+"%";
		}else
		{
			MaterialCanvasGroup.alpha = 0;
			MaterialCanvasGroup.blocksRaycasts = false;
			if(bTransferStoneToggleOn)
			{
				SuccessRate.text = "100%";
			}
			else
			{
				SuccessRate.text = string.Empty;
			}
		}
	}

	private bool ShouldShowMatCanvas() {
		// Config lookup for the source's star level and type; a missing config or a material count
		// of 0 hides the material panel.
		EquipTransfer trans = GetTransferConfig (GetPropsStarNum(SrcEquip.Props), GetTransferType (SrcEquip.Props));
		return trans != null && trans.MatNum > 0;
	}

	public void OnToggleTransferStoneChange(bool isOn)
	{
		// Same flow as OnToggleTransferStarChange, except that the source-only branch rebuilds the
		// bag and body-equip filters but does not call DisableRideForSrc.
		InfoInit();
		if(SrcEquip.Props == null)
		{
			DisableByToogle();
		}else if(SrcEquip.Props != null && DestEquip.Props == null)
		{
			if(bTransferStarToggleOn && GetPropsStarNum(SrcEquip.Props) <= 0)
			{
				Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)strErrOldNoStar, true, null);
				bTransferStarToggleOn = false;
			}else if(SrcEquip.Props != null && bTransferStoneToggleOn && EquipInlaidUI.GetEquipStoneNum(SrcEquip.Props) == 0)
			{	
				Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)strErrOldNoStone, true, null);
				bTransferStoneToggleOn = false;
			}else if(BagScript != null && m_ibPackSrc != null)
			{
				BagScript.EnableAllProps();
				m_ibPackSrc.DisableIconBox();
				BagScript.TransferDisableForSrc(SrcEquip.Props, bTransferStarToggleOn, bTransferStoneToggleOn);
				DisableEquipForSrc(SrcEquip.Props); 
			}
		}else
		{
			GamePropsEquip dstProp = DestEquip.Props as GamePropsEquip;
			GamePropsEquip srcProp = SrcEquip.Props as GamePropsEquip;
			if(bTransferStoneToggleOn && (
			                       EquipInlaidUI.GetEquipHoleNum(DestEquip.Props) == 0 
			                       || EquipInlaidUI.GetEquipStoneNum(SrcEquip.Props) == 0
			                       || EquipInlaidUI.GetEquipSide(srcProp) != EquipInlaidUI.GetEquipSide(dstProp)))
			{
				int strError = strErrNewNoHole;
				if(EquipInlaidUI.GetEquipStoneNum(SrcEquip.Props) == 0)
				{
					strError = strErrOldNoStone;
				}else if(EquipInlaidUI.GetEquipSide(srcProp) != EquipInlaidUI.GetEquipSide(dstProp))
				{
					strError = strCantTransStone;
				}
				Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)strError, true, null);
				bTransferStoneToggleOn = false;
			}
			else if(bTransferStarToggleOn && dstProp != null && dstProp.m_kCSEquipAddStarAttr != null && GetPropsStarNum(SrcEquip.Props) <= dstProp.m_kCSEquipAddStarAttr.bCurrStar)
			{
				Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)strErrStartLessThan, true, null);
				bTransferStarToggleOn = false;
			}
			DisableAll();
		}
		if(!isOn && !bTransferStarToggleOn && !bTransferStoneToggleOn)
		{
			GrayTransferBtn();
			if(SrcEquip.Props != null)
			{
				DisableBagAndEquip();
			}
		}
		if(bTransferStarToggleOn)
		{
			MaterialCanvasGroup.alpha = 1;
			MaterialCanvasGroup.blocksRaycasts = true;

			if (!ShouldShowMatCanvas()) {
				MaterialCanvasGroup.alpha = 0;
				MaterialCanvasGroup.blocksRaycasts = false;
			}

			SuccessRate.text = cuerate+"%";
		}else
		{
			MaterialCanvasGroup.alpha = 0;
			MaterialCanvasGroup.blocksRaycasts = false;
			if(bTransferStoneToggleOn)
			{
				SuccessRate.text = "100%";
			}
			else
			{
				SuccessRate.text = string.Empty;
			}
		}
	}

	public void OnSrvDisConnected(eYlmConnectorType type)
	{
	}
	public void OnSrvReConnected(eYlmConnectorType type)
	{
		// Only a reconnect of the logic service refreshes the panel; other connector types are
		// ignored.
		if (type == eYlmConnectorType.LogicService) {
			Refresh();
		}
	}

	void DisableEquipAndRide(GamePropsEquip propsEquip)
	{
		// Applies the body-equip and the ride-equip filters for one piece of equipment.
		DisableEquipIcon(propsEquip);
		DisableRideEquip(propsEquip);
	}

	void DisableRideEquip(GamePropsEquip propsEquip)
	{
		// Disables each filled ride icon whose ride flag differs from the given equipment. With
		// gem transfer on, every filled ride icon is disabled.
		if(RideEquipScript != null)
		{
			for(int i = 0; i < RideEquipScript.m_IconBoxs.Length; ++i)
			{
				GamePropsEquip boxEquip = RideEquipScript.m_IconBoxs[i].Props as GamePropsEquip;
				if(boxEquip == null)
				{
					continue;
				}
				if(propsEquip.IsRideEquip != boxEquip.IsRideEquip || (m_toggleTransferStone != null && bTransferStoneToggleOn != false))
				{
					RideEquipScript.m_IconBoxs[i].DisableIconBox();
				}
			}
		}
	}

	void DisableEquipIcon(GamePropsEquip propsEquip)
	{
		// Disables filled body-equip icons whose ride flag differs from the given equipment;
		// matching icons keep their current state.
		if(EquipScript != null)
		{
			for(int i = 0; i < EquipScript.m_IconBoxs.Length; ++i)
			{
				GamePropsEquip boxEquip = EquipScript.m_IconBoxs[i].Props as GamePropsEquip;
				if(boxEquip == null)
				{
					continue;
				}
				if(propsEquip.IsRideEquip != boxEquip.IsRideEquip)
				{
					EquipScript.m_IconBoxs[i].DisableIconBox();
				}
			}
		}
	}

	void EnableEqupAndRide()
	{
		// Re-enables each filled icon that is currently disabled, in both the body and ride
		// panels. Empty slots and enabled icons are skipped.
		if(EquipScript != null)
		{
			int slotIndex = 0;
			int nMaxEquipSlot = EquipScript.m_IconBoxs.Length;
			while(slotIndex < nMaxEquipSlot)
			{
				IconBox equipIconBox = EquipScript.m_IconBoxs[slotIndex];
				if(equipIconBox.Props == null || !equipIconBox.IsDisableIconBox())
				{
					++slotIndex;
					continue;
				}
				equipIconBox.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
				++slotIndex;
			}
		}
		if(RideEquipScript != null)
		{
			int slotIndex = 0;
			int nMaxRideSlot = RideEquipScript.m_IconBoxs.Length;
			while(slotIndex < nMaxRideSlot)
			{
				IconBox rideIconBox = RideEquipScript.m_IconBoxs[slotIndex];
				if(rideIconBox.Props == null || !rideIconBox.IsDisableIconBox())
				{
					++slotIndex;
					continue;
				}
				rideIconBox.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
				++slotIndex;
			}
		}
	}

	void EnableEquipAndRideExcept(GameProps prop)
	{
		// Same as EnableEqupAndRide but skips the icon holding this exact props object (reference
		// equality). A null prop leaves everything unchanged.
		if(prop == null)
		{
			return;
		}
		if(EquipScript != null)
		{
			int slotIndex = 0;
			int nMaxEquipSlot = EquipScript.m_IconBoxs.Length;
			while(slotIndex < nMaxEquipSlot)
			{
				IconBox equipIconBox = EquipScript.m_IconBoxs[slotIndex];
				if(equipIconBox.Props == null || equipIconBox.Props == prop || !equipIconBox.IsDisableIconBox())
				{
					++slotIndex;
					continue;
				}
				equipIconBox.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
				++slotIndex;
			}
		}
		if(RideEquipScript != null)
		{
			int slotIndex = 0;
			int nMaxRideSlot = RideEquipScript.m_IconBoxs.Length;
			while(slotIndex < nMaxRideSlot)
			{
				IconBox rideIconBox = RideEquipScript.m_IconBoxs[slotIndex];
				if(rideIconBox.Props == null || rideIconBox.Props == prop || !rideIconBox.IsDisableIconBox())
				{
					++slotIndex;
					continue;
				}
				rideIconBox.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
				++slotIndex;
			}
		}	
	}

	void DisableByToogle()
	{
		// Needs both toggles and the bag. Everything is first enabled and then filtered: star
		// only, gems only, or both. With neither toggle on, only the button is greyed and all
		// icons stay enabled.
		if(m_toggleTransferStar == null || m_toggleTransferStone == null || BagScript == null)
		{
			return;
		}
		BagScript.EnableAllProps();
		EnableEqupAndRide();
		if(bTransferStarToggleOn == true && bTransferStoneToggleOn == false)
		{
			DisableNoStar();
		}else if(bTransferStarToggleOn == false && bTransferStoneToggleOn == true)
		{
			DisableNoStone();
		}else if(bTransferStarToggleOn == true && bTransferStoneToggleOn == true)
		{
			DisableNoStarAndNoStone();
		}else
		{
			GrayTransferBtn();
		}
	}

	/// 转星级与转宝石共有的无法点击的icon
	void DisableNoStarAndNoStone()
	{
		// With both toggles on, only equipment with more than 0 stars and at least one stone stays
		// clickable. Every non-equipment bag item is disabled, star-transfer goods included.
		if(BagScript == null)
		{
			return;
		}
		int totalSlot = BagScript.GetTotalIconBoxInBag();
		for (int slotIndex = 0; slotIndex < totalSlot; slotIndex++) 			
		{
			IconBox pkIconBox = BagScript.GetIconBoxFormSlotID(slotIndex);
			GameProps unitProp = pkIconBox.Props;
			if (unitProp != null && !pkIconBox.IsDisableIconBox()) 			
			{					
				if (unitProp.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
				{			
					GamePropsEquip equipProps = unitProp as GamePropsEquip;
					if((equipProps != null && (equipProps.m_kCSEquipAddStarAttr == null || equipProps.m_kCSEquipAddStarAttr.bCurrStar <= 0))
						|| ( equipProps != null && EquipInlaidUI.GetEquipStoneNum(equipProps) == 0))
					{
						pkIconBox.DisableIconBox();
					}					
				}
				else
				{
					pkIconBox.DisableIconBox();
				}
			}
		}
		if(EquipScript != null)
		{
			int iMaxEquipSlot = EquipScript.m_IconBoxs.Length;
			for(int i = 0; i < iMaxEquipSlot; ++i)
			{
				IconBox pkIconBox = EquipScript.m_IconBoxs[i];
				GamePropsEquip equipProps = pkIconBox.Props as GamePropsEquip;
				if(( equipProps != null && (equipProps.m_kCSEquipAddStarAttr == null || equipProps.m_kCSEquipAddStarAttr.bCurrStar <= 0))
						|| ( equipProps != null && EquipInlaidUI.GetEquipStoneNum(equipProps) == 0))
				{
					pkIconBox.DisableIconBox();
				}	
			}
		}
		if(RideEquipScript != null)
		{
			int iMaxRideEquipSlot = RideEquipScript.m_IconBoxs.Length;
			for(int i = 0; i < iMaxRideEquipSlot; ++i)
			{
				IconBox pkIconBox = RideEquipScript.m_IconBoxs[i];
				GamePropsEquip equipProps = pkIconBox.Props as GamePropsEquip;
				if(equipProps != null)
				{
					if((equipProps.m_kCSEquipAddStarAttr == null || equipProps.m_kCSEquipAddStarAttr.bCurrStar <= 0)
					|| ( EquipInlaidUI.GetEquipStoneNum(equipProps) == 0))
					{
						pkIconBox.DisableIconBox();
					}	
				}
			}
		}
	}

	void DisableNoStone()
	{
		// Gem-only filter: bag equipment without stones and all non-equipment are disabled; body
		// and ride icons without stones are disabled too.
		if(BagScript == null)
		{
			return;
		}
		int totalSlot = BagScript.GetTotalIconBoxInBag();
		for (int slotIndex = 0; slotIndex < totalSlot; slotIndex++) 			
		{
			IconBox pkIconBox = BagScript.GetIconBoxFormSlotID(slotIndex);
			GameProps unitProp = pkIconBox.Props;
			if (unitProp != null && !pkIconBox.IsDisableIconBox()) 			
			{					
				if (unitProp.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
				{			
					GamePropsEquip equipProps = unitProp as GamePropsEquip;
					if(equipProps != null && EquipInlaidUI.GetEquipStoneNum(equipProps) == 0)					
					{
						pkIconBox.DisableIconBox();
					}					
				}
				else
				{
					pkIconBox.DisableIconBox();
				}
			}
		}
		if(EquipScript != null)
		{
			int iMaxEquipSlot = EquipScript.m_IconBoxs.Length;
			for(int i = 0; i < iMaxEquipSlot; ++i)
			{
				IconBox pkIconBox = EquipScript.m_IconBoxs[i];
				if(pkIconBox.Props != null && !pkIconBox.IsDisableIconBox() && EquipInlaidUI.GetEquipStoneNum(pkIconBox.Props) == 0)
				{
					pkIconBox.DisableIconBox();
				}	
			}
		}
		if(RideEquipScript != null)
		{
			int iMaxRideEquipSlot = RideEquipScript.m_IconBoxs.Length;
			for(int i = 0; i < iMaxRideEquipSlot; ++i)
			{
				IconBox pkIconBox = RideEquipScript.m_IconBoxs[i];
				if(pkIconBox.Props != null && !pkIconBox.IsDisableIconBox() && EquipInlaidUI.GetEquipStoneNum(pkIconBox.Props) == 0)
				{
					pkIconBox.DisableIconBox();
				}	
			}
		}
	}

	void DisableNoStar()
	{
		// Star-only filter: equipment with more than 0 stars stays clickable, and in the bag so do
		// star-transfer goods. Equipment without a star record counts as 0 stars.
		if(BagScript == null)
		{
			return;
		}
		int totalSlot = BagScript.GetTotalIconBoxInBag();
		for (int slotIndex = 0; slotIndex < totalSlot; slotIndex++) 			
		{
			IconBox pkIconBox = BagScript.GetIconBoxFormSlotID(slotIndex);
			GameProps unitProp = pkIconBox.Props;
			if (unitProp != null && !pkIconBox.IsDisableIconBox()) 			
			{					
				if (unitProp.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
				{			
					GamePropsEquip equipProps = unitProp as GamePropsEquip;
					if(equipProps != null)					
					{
						if(equipProps.m_kCSEquipAddStarAttr == null || equipProps.m_kCSEquipAddStarAttr.bCurrStar <= 0)
						{
							pkIconBox.DisableIconBox();
						}
					}					
				}else if(!unitProp.IsEquipStarTranItem())
				{
					pkIconBox.DisableIconBox();
				}
			}
		}
		if(EquipScript != null)
		{
			int iMaxEquipSlot = EquipScript.m_IconBoxs.Length;
			for(int i = 0; i < iMaxEquipSlot; ++i)
			{
				IconBox pkIconBox = EquipScript.m_IconBoxs[i];
				GamePropsEquip equipProps = pkIconBox.Props as GamePropsEquip;
				if(pkIconBox.Props != null && !pkIconBox.IsDisableIconBox() && equipProps != null)
				{
					if(equipProps.m_kCSEquipAddStarAttr == null || equipProps.m_kCSEquipAddStarAttr.bCurrStar <= 0)
					{
						pkIconBox.DisableIconBox();
					}
				}	
			}
		}
		if(RideEquipScript != null)
		{
			int iMaxRideEquipSlot = RideEquipScript.m_IconBoxs.Length;
			for(int i = 0; i < iMaxRideEquipSlot; ++i)
			{
				IconBox pkIconBox = RideEquipScript.m_IconBoxs[i];
				GamePropsEquip equipProps = pkIconBox.Props as GamePropsEquip;
				if(pkIconBox.Props != null && !pkIconBox.IsDisableIconBox() && equipProps != null)
				{
					if(equipProps.m_kCSEquipAddStarAttr == null ||
					   equipProps.m_kCSEquipAddStarAttr.bCurrStar <= 0)
					{
						pkIconBox.DisableIconBox();
					}
				}	
			}
		}

	}

	void DisableForDst(GamePropsEquip  dstProp)
	{
		// Keeps only bag equipment of the target's ride kind that has a star record and a higher
		// level than the target. With a target at 4, a bag item at 5 stays enabled and one at 4 is
		// disabled.
		if(BagScript == null || dstProp == null)
		{
			return;
		}
		int totalSlot = BagScript.GetTotalIconBoxInBag();
		for (int slotIndex = 0; slotIndex < totalSlot; slotIndex++) 			
		{
			IconBox pkIconBox = BagScript.GetIconBoxFormSlotID(slotIndex);
			GameProps unitProp = pkIconBox.Props;
			if (unitProp != null && !pkIconBox.IsDisableIconBox()) 			
			{					
				if (unitProp.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
				{			
					GamePropsEquip srcProp = unitProp as GamePropsEquip;
					if(dstProp.IsRideEquip != srcProp.IsRideEquip || srcProp.m_kCSEquipAddStarAttr == null
					   || (dstProp.m_kCSEquipAddStarAttr != null && dstProp.m_kCSEquipAddStarAttr.bCurrStar >= srcProp.m_kCSEquipAddStarAttr.bCurrStar))
					{
						pkIconBox.DisableIconBox();
					}					
				}
				else
				{
					pkIconBox.DisableIconBox();
				}
			}
		}
	}

	void DisableEquipForSrc(GameProps srcProps)
	{
		// For each filled body-equip icon, the icon is disabled when it cannot receive from the
		// source. This means a ride/body mismatch; with star transfer on, a level not below the
		// source; or, with gem transfer on, a source without stones or on a different side.
		// Otherwise the icon is re-enabled unless it holds the source itself.
		if(EquipScript == null)
		{
			return;
		}
		if(srcProps == null)
		{
			return;
		}
		for(int i = 0; i < EquipScript.m_IconBoxs.Length; ++i)
		{
			IconBox pkIconBox = EquipScript.m_IconBoxs[i];
			GamePropsEquip equipProps = pkIconBox.Props as GamePropsEquip;
			
			if(equipProps == null)
			{
				continue;
			}
			if(srcProps.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
			{
				GamePropsEquip srcEquip = srcProps as GamePropsEquip;
				// Star comparison example: a source at 6 disables an icon at 6 and leaves one at 5
				// enabled. If either side has no star record, the star rule is skipped.
				if(srcEquip.IsRideEquip != equipProps.IsRideEquip || 
				   (m_toggleTransferStar != null && bTransferStarToggleOn != false && srcEquip.m_kCSEquipAddStarAttr != null && equipProps.m_kCSEquipAddStarAttr != null && srcEquip.m_kCSEquipAddStarAttr.bCurrStar <= equipProps.m_kCSEquipAddStarAttr.bCurrStar) 
				   || (m_toggleTransferStone != null && bTransferStoneToggleOn != false && (EquipInlaidUI.GetEquipStoneNum(srcEquip) == 0 || EquipInlaidUI.GetEquipSide(srcEquip) != EquipInlaidUI.GetEquipSide(equipProps))))
				{
					pkIconBox.DisableIconBox();
				}else if(pkIconBox.Props != null && pkIconBox.Props != SrcEquip.Props)
				{
					pkIconBox.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
				}
			}
			else if(srcProps.PropsType == net.EnmItemType.ITEM_TYPE_GOODS && srcProps.IsEquipStarTranItem())
			{
				GamePropsItem srcP = srcProps as GamePropsItem;
				if(srcP.IsRideEquipStarTranItem() != equipProps.IsRideEquip || (equipProps.m_kCSEquipAddStarAttr != null && srcP.GetFuncVal() <= equipProps.m_kCSEquipAddStarAttr.bCurrStar))
				{
					pkIconBox.DisableIconBox();
				}else if(pkIconBox.Props != null && pkIconBox.Props != SrcEquip.Props)
				{
					pkIconBox.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
				}
			}
		}
	}

	/// <summary>
	/// This ride filter checks the source's gem count, while the body filter checks the source's
	/// gems and equip side.
	/// </summary>
	void DisableRideForSrc(GameProps srcProp)
	{
		if(srcProp == null)
		{
			return;
		}
		if(RideEquipScript != null)
		{
			for(int i = 0; i < RideEquipScript.m_IconBoxs.Length; ++i)
			{
				IconBox pkIconBox = RideEquipScript.m_IconBoxs[i];
				GamePropsEquip equipProps = pkIconBox.Props as GamePropsEquip;
				if(equipProps == null)
				{
					continue;
				}
				// Same per-icon decision as DisableEquipForSrc, including the goods branch, with
				// the gem rule reduced as the summary above says.
				if(srcProp.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
				{
					GamePropsEquip srcEquip = srcProp as GamePropsEquip;
					if(srcEquip.IsRideEquip != equipProps.IsRideEquip || 
					   (m_toggleTransferStar != null && bTransferStarToggleOn != false && srcEquip.m_kCSEquipAddStarAttr != null && equipProps.m_kCSEquipAddStarAttr != null && srcEquip.m_kCSEquipAddStarAttr.bCurrStar <= equipProps.m_kCSEquipAddStarAttr.bCurrStar) 
					   || (m_toggleTransferStone != null && bTransferStoneToggleOn != false && EquipInlaidUI.GetEquipStoneNum(srcEquip) == 0))
					{
						pkIconBox.DisableIconBox();
					}else if(pkIconBox.Props != null && pkIconBox.Props != SrcEquip.Props)
					{
						pkIconBox.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
					}
				}
				else if(srcProp.PropsType == net.EnmItemType.ITEM_TYPE_GOODS && srcProp.IsEquipStarTranItem())
				{
					GamePropsItem srcP = srcProp as GamePropsItem;
					if(srcP.IsRideEquipStarTranItem() != equipProps.IsRideEquip || (equipProps.m_kCSEquipAddStarAttr != null && srcP.GetFuncVal() <= equipProps.m_kCSEquipAddStarAttr.bCurrStar))
					{
						pkIconBox.DisableIconBox();
					}else if(pkIconBox.Props != null && pkIconBox.Props != SrcEquip.Props)
					{
						pkIconBox.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
					}
				}
			}
		}
	}

	void DisableAll()
	{
		// Locks every filled bag icon; body and ride icons keep their state, unlike
		// DisableBagAndEquip.
		if(BagScript == null)
		{
			return;
		}
		int totalSlot = BagScript.GetTotalIconBoxInBag();
		for (int slotIndex = 0; slotIndex < totalSlot; slotIndex++) 			
		{
			IconBox pkIconBox = BagScript.GetIconBoxFormSlotID(slotIndex);
			GameProps unitProp = pkIconBox.Props;
			if (unitProp != null && !pkIconBox.IsDisableIconBox()) 			
			{					
				pkIconBox.DisableIconBox();		
			}
		}
	}

	void DisableBagAndEquip()
	{
		// Locks every filled icon in the bag, the body panel and the ride panel; already disabled
		// and empty icons are skipped.
		if(BagScript == null)
		{
			return;
		}
		int totalSlot = BagScript.GetTotalIconBoxInBag();
		for (int slotIndex = 0; slotIndex < totalSlot; slotIndex++) 			
		{
			IconBox pkIconBox = BagScript.GetIconBoxFormSlotID(slotIndex);
			GameProps unitProp = pkIconBox.Props;
			if (unitProp != null && !pkIconBox.IsDisableIconBox()) 			
			{					
				pkIconBox.DisableIconBox();		
			}
		}
		if(EquipScript != null)
		{
			int iMaxEquipSize = EquipScript.m_IconBoxs.Length;
			for(int i = 0; i < iMaxEquipSize; ++i)
			{
				IconBox equipIcon = EquipScript.m_IconBoxs[i];
				if(equipIcon.Props != null && !equipIcon.IsDisableIconBox())
				{
					equipIcon.DisableIconBox();
				}
			}
		}
		if(RideEquipScript != null)
		{
			int iMaxRideSize = RideEquipScript.m_IconBoxs.Length;
			for(int i = 0; i < iMaxRideSize; ++i)
			{
				IconBox equipIcon = RideEquipScript.m_IconBoxs[i];
				if(equipIcon.Props != null && !equipIcon.IsDisableIconBox())
				{
					equipIcon.DisableIconBox();
				}
			}
		}	
	}

	void DisableToggles()
	{
		// Reads both toggle references without null checks.
		m_toggleTransferStar.interactable = false;
		m_toggleTransferStone.interactable = false;
	}

	void EnableToggles()
	{
		m_toggleTransferStar.interactable = true;
		m_toggleTransferStone.interactable = true;
	}
//help
	public void OnHelpBtnClick()
	{
		IHelpSys help = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
		if(help != null)
		{
			help.ActiveHelpPage(m_transferHelpId);
		}
	}

    public void RefreshIconBoxOnBagRefresh()
    {
        // Only icons from the props bag are re-fetched by their saved slot index, so the
        // remembered references point at the bag's current icons. Equipped icons are kept as they
        // are, and InfoInit then recomputes the panel.
        if (m_ibPackSrc != null && m_ibPackSrc.BagType == EnmBagType.BAG_TYPE_PROP)
        {
            m_ibPackSrc = BagScript.GetIconBoxLogicIndex(m_ibPackSrc_SlotIndex);
        }
        if (m_ibPackDst != null && m_ibPackDst.BagType == EnmBagType.BAG_TYPE_PROP)
        {
            m_ibPackDst = BagScript.GetIconBoxLogicIndex(m_ibPackDst_SlotIndex);
        }

        InfoInit();
    }

    int GetPropsStarNum(GameProps props)
    {
        // Equipment gives bCurrStar, or 0 without a star record. Star-transfer goods give
        // GetFuncVal. Null or any other item gives 0. For example, a star-transfer goods item
        // whose value is 5 counts as 5 stars.
        int starNum = 0;
        if (props != null)
        {
            if (props.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
            {
                GamePropsEquip equip = props as GamePropsEquip;
                if (equip != null && equip.m_kCSEquipAddStarAttr != null)
                {
                    starNum = equip.m_kCSEquipAddStarAttr.bCurrStar;
                }
            }
            else if (props.PropsType == net.EnmItemType.ITEM_TYPE_GOODS && props.IsEquipStarTranItem())
            {
                GamePropsItem item = props as GamePropsItem;
                if (item != null)
                {
                    starNum = item.GetFuncVal();
                }
            }
        }
        return starNum;
    }
}
