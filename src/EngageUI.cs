/*
 * Runs the two-sided engagement ring panel: a ring goes into the left (source) slot and the right
 * (target) slot, the target side marks itself ready, and the source side can then finish. Clicks
 * only send requests through EngageSys. The notifications registered in Start update the placed
 * flags, ring ids and per-slot counters, and each one ends in CheckReady, which enables the finish
 * button. heroIsLeft maps the local player to a side, and OperatePos records which slot Panel2 is
 * choosing a ring for. Mall purchases of the ring products re-read the bag counts shown in Panel2.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using net;
using pelnelix;
using DG.Tweening;
using CyteTia.Framework;


public class EngageUI:MonoBehaviour
{
	public Text SrcNameText;
	public Text DstNameText;
	public Image SrcIconImage;
	public Image DstIconImage;
	public Text SrcRingText;
	public Text DstRingText;
	public GameObject OverEngage;
	public GameObject ReadyEngage;
	public GameObject CancelReadyEngage;
	public GameObject ConfirmButton;
	public GameObject CancelButton;
	public GameObject ReadyMask;

	public GameObject LeftEffect;
	public GameObject RightEffect;
	public GameObject LeftSelectEff;
	public GameObject RightSelectEff;
	public GameObject Panel1;
	public GameObject Panel2;
	public GameObject PanelCommon;
	public GameObject Ring1Gou;
	public GameObject Ring2Gou;
	public GameObject Ring3Gou;
	public GameObject ConfirmPutRingLeft;
	public GameObject CancelConfirmPutRingLeft;
	public GameObject ConfirmPutRingRight;
	public GameObject CancelConfirmPutRingRight;
	public GameObject HongkuangLeft;
	public GameObject HongkuangRight;

	public IconBox ringIcon1;
	public IconBox ringIcon2;
	public IconBox ringIcon3;
	public Text[] ringNumTextArr;
	public IconBox ringIconLeft;
	public IconBox ringIconRight;

	public GameObject EngageCompleteEffect;
	public GameObject OverButtonEffect;

	public Text WishText;
	public Text OverText;


	private ulong srcID;
	private ulong dstID;
	private bool heroIsLeft;      //当前玩家是否是求婚方

	/// <summary>
	/// Ring id sent on confirm or take-out. FillRingGou cases 1–3 set it to the ticked ring.
	/// </summary>
	private uint OperateID;       //操作的戒指id
	private uint LeftGotRingId;   // 得到的戒指id
	private uint RightGotRingId;  // 得到的戒指id

	/// <summary>
	/// 1 means the left slot and 2 the right. It is set when a slot is clicked and read by preview,
	/// confirm and shortage handling.
	/// </summary>
	private byte OperatePos = 1;  // 操作的位置
	/// <summary>
	/// Bag counts for each entry of ringid, filled by RefreshRingNum. Its fixed size of 3 means
	/// ringid and ringNumTextArr may hold at most three entries.
	/// </summary>
	private int[] ringnum = new int[3];

	/// <summary>
	/// Rings this client has put into each slot. Own put-ins add one and own take-outs subtract
	/// one. _PutRing subtracts this number from the bag count when the same ring is chosen for the
	/// opposite slot.
	/// </summary>
	private int needSubLeft;
	private int needSubRight;

	/// <summary>
	/// Whether each slot holds a ring and whether the other side is ready. CheckReady needs all
	/// three to be true.
	/// </summary>
	private bool LeftRingGot;
	private bool RightRingGot;
	private bool DstReadyGot;

	private ActorAttribute srcAttr;
	private ActorAttribute dstAttr;
	private EngageSys engageSys;
    private IActorManager actorMgr;
	private IGameTextManager gameTextMgr;
	private IGamePropsSys gamePropsSys;
	private PackBag packBag;

	/// <summary>
	/// Backing delegate of RingEffectEvent. It is called directly with 1 (left) or 2 (right) to
	/// hide that slot's effect.
	/// </summary>
	private RingEffect arm;
	private event RingEffect RingEffectEvent
	{
		add
		{
			arm += value;
		}
		remove
		{
			arm -= value;
		}
	}

	/// <summary>
	/// Services resolve first because the attribute lookups, InitPanel and the handlers all use
	/// them. RegisterEvent then subscribes before InitPanel draws the initial state.
	/// </summary>
	public void Start()
	{
		engageSys = GameKernel.Get<EngageSys> (EServiceType.EngageSys);
		actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
		gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
		gamePropsSys = GameKernel.Get<IGamePropsSys> (EServiceType.GamePropsSys);
		packBag = gamePropsSys.GetPack <PackBag>  (net.EnmBagType.BAG_TYPE_PROP);

		srcAttr = actorMgr.GetActorByRoleId(engageSys.SrcRoleId).Attribute;
		dstAttr = actorMgr.GetActorByRoleId(engageSys.DstRoleId).Attribute;

		// heroIsLeft stays false unless the hero is the source role, so the target side gets the
		// ready button in InitPanel.
		if (engageSys.SrcRoleId == CyteTia.ActorUtility.GetHeroRoleID()) {
			heroIsLeft = true;
		}
		// Whichever side the hero is on, this holds the other party's role id. OnClickCancelEngage
		// sends it.
		dstID = heroIsLeft ? (ulong)engageSys.DstRoleId : (ulong)engageSys.SrcRoleId;
	
		SetExtraAwardWithNum (ring1ID, ringIcon1);
		SetExtraAwardWithNum (ring2ID, ringIcon2);
		SetExtraAwardWithNum (ring3ID, ringIcon3);

		RegisterEvent ();
		InitPanel ();
	}

	/// <summary>
	/// Called whenever Panel2 opens and after a matching purchase, so the counts checked in
	/// _PutRing are current.
	/// </summary>
	private void RefreshRingNum()
	{
		for (int i = 0; i < ringid.Length; i++) {
			ringnum[i] = packBag.GetPropsNumByPropsID ((uint) ringid[i]);
			ringNumTextArr [i].text = ringnum [i] + "";
		}
	}

	private void RegisterEvent()
	{
		// Removing before adding keeps a single subscription if RegisterEvent runs again. The shop
		// event below follows the same pattern.
		RingEffectEvent -= HandleRingEffect;
		RingEffectEvent += HandleRingEffect;
		engageSys.m_NotifyOperateEngageRing.RegisterHandler (_OnNotifyOperateEngageRing);
		engageSys.m_NotifyConfirmEngageReady.RegisterHandler (_OnNotifyConfirmEngageReady);
		engageSys.m_NotifyCompleteEngage.RegisterHandler (_OnNotifyCompleteEngage);
		engageSys.m_NotifyCancelEngage.RegisterHandler (_OnNotifyCancelEngage);

		IShopSys shopSys = GameKernel.Get<IShopSys>(EServiceType.ShopSystem);
		if (shopSys != null) {
			IShop shop = shopSys.GetShop (ShopType.eMall);
			shop.eventOnResBuy -= HandleShopRes;
			shop.eventOnResBuy += HandleShopRes;
		}
    }

	/// <summary>
	/// These product ids are the ones BuyRing opens in the mall. After such a purchase, counts are
	/// re-read and Panel2 is closed and reopened for the same OperatePos. This clears an
	/// unconfirmed preview and the ticks, and shows the picker again.
	/// </summary>
	private void HandleShopRes(int productId, int playerLeftCnt, int worldLeftCnt)
	{
		if (productId == 25113 || productId == 25114 || productId == 22124) {
			RefreshRingNum ();
			closePanel2 ();

			openPanel2 ();
		}

	}

	/// <summary>
	/// Mirrors RegisterEvent. OnDestroy calls it so EngageSys and the shop stop calling into this
	/// destroyed panel.
	/// </summary>
	private void UnRegisterEvent()
	{
		RingEffectEvent -= HandleRingEffect;
		engageSys.m_NotifyOperateEngageRing.UnregisterHandler (_OnNotifyOperateEngageRing);
		engageSys.m_NotifyConfirmEngageReady.UnregisterHandler (_OnNotifyConfirmEngageReady);
		engageSys.m_NotifyCompleteEngage.UnregisterHandler (_OnNotifyCompleteEngage);
		engageSys.m_NotifyCancelEngage.UnregisterHandler (_OnNotifyCancelEngage);
		IShopSys shopSys = GameKernel.Get<IShopSys>(EServiceType.ShopSystem);
		if (shopSys != null) {
			IShop shop = shopSys.GetShop (ShopType.eMall);
			shop.eventOnResBuy -= HandleShopRes;
		}
    }

	/// <summary>
	/// Shows Panel1 with the closing message, hides the shared panel, leaves only the confirm
	/// button and plays the completion effect. The name used is the text on the side the hero is
	/// not on.
	/// </summary>
	private void _OnNotifyCompleteEngage(CSMsgResult result, CSPKG msg)
	{
		if (result != CSMsgResult.NoError) {
			return;
		}

		CSNotifyCompleteEngage body = msg.stBody.stCSNotifyCompleteEngage;

		Panel2.SetActive (false);
		Panel1.SetActive (true);
		PanelCommon.SetActive (false);

		string name = "";
		if(heroIsLeft)
			name = DstNameText.text;
		else
			name = SrcNameText.text;

		WishText.gameObject.SetActive (false);
		OverText.gameObject.SetActive (true);

		string formatStr = string.Empty;

		// The other player's name is stored as custom string data before the WishOver text is
		// fetched, so the fetched text is built with it.
		gameTextMgr.SetCustomStringData((int)ENMGameCustomStrID.ENM_GameCustomStrID_CustomStr_EngageBloodMsg, name);
		gameTextMgr.GetGameText((ENMGameTextID)ENMGameTextID.ENM_GameTextID_UI_EngageUI_WishOver, out formatStr);
		OverText.text = formatStr;

		OverEngage.SetActive(false);
		ReadyEngage.SetActive(false);
		CancelReadyEngage.SetActive(false);
		ConfirmButton.SetActive(true);
		CancelButton.SetActive(false);

		EngageCompleteEffect.SetActive (true);
	}


	/// <summary>
	/// A successful cancel notice closes the panel on either side, which covers the side that did
	/// not press cancel.
	/// </summary>
	private void _OnNotifyCancelEngage(CSMsgResult result, CSPKG msg)
	{
		if (result != CSMsgResult.NoError) {
			return;
		}
		Close ();
	}

	/// <summary>
	/// DstReadyGot follows the target side's ready state. On the target's own screen the Ready and
	/// CancelReady buttons swap to match.
	/// </summary>
	private void _OnNotifyConfirmEngageReady(CSMsgResult result, CSPKG msg)
	{
		if (result != CSMsgResult.NoError) {
			return;
		}

		CSNotifyConfirmEngageReady body = msg.stBody.stCSNotifyConfirmEngageReady;
		if (body.bOpType == (byte) EnmEngageConfirmReadyOpType.ENM_ENGAGE_CONFIRM_READY) {
			DstReadyGot = true;
			if (!heroIsLeft) {
				ReadyEngage.SetActive (false);
				CancelReadyEngage.SetActive (true);
			}
		} else {
			DstReadyGot = false;
			if (!heroIsLeft) {
				ReadyEngage.SetActive (true);
				CancelReadyEngage.SetActive (false);
			}
		}

		// 只有求婚方可以检测是否点击立即求婚

		if (heroIsLeft) {
			CheckReady ();
		}
	}

	/// <summary>
	/// bIsMyPos says whether the change is in the local player's own slot, and heroIsLeft turns
	/// that into left or right. Example: heroIsLeft false and bIsMyPos 1 gives the right slot. The
	/// needSub counters change only when bIsMyOperation is 1, so they count this client's own
	/// placements.
	/// </summary>
	private void _OnNotifyOperateEngageRing(CSMsgResult result, CSPKG msg)
	{
		if (result != CSMsgResult.NoError) {
			return;
		}

		CSNotifyOperateEngageRing body = msg.stBody.stCSNotifyOperateEngageRing;

		// 放入
		if (body.bOpType == (byte) EnmEngageRingOpType.ENM_ENGAGE_RING_OP_PUT_IN) {
			// Each put-in branch marks the slot filled and records its ring id. When this client
			// did it, the branch shows the take-out button, then draws the ring and hides that
			// slot's effect.
			if (body.bIsMyPos == 1) {
				if (heroIsLeft) {
					LeftRingGot = true;
					if(body.bIsMyOperation == 1)
						needSubLeft++;
					LeftGotRingId = body.dwItemNo;
					if(body.bIsMyOperation == 1)
						CancelConfirmPutRingLeft.SetActive(true);
					SetExtraAward ((int)body.dwItemNo, ringIconLeft);
					arm(1);
				}
				else {
					RightRingGot = true;
					if(body.bIsMyOperation == 1)
						needSubRight++;
					RightGotRingId = body.dwItemNo;
					if(body.bIsMyOperation == 1)
						CancelConfirmPutRingRight.SetActive(true);
					SetExtraAward ((int)body.dwItemNo, ringIconRight);
					arm(2);
				}
			}

			else {	
				if (heroIsLeft) {
					RightRingGot = true;
					if(body.bIsMyOperation == 1)
						needSubRight++;
					RightGotRingId = body.dwItemNo;
					if(body.bIsMyOperation == 1)
						CancelConfirmPutRingRight.SetActive(true);
					SetExtraAward ((int)body.dwItemNo, ringIconRight);
					arm(2);
				}
				else {
					LeftRingGot = true;
					if(body.bIsMyOperation == 1)
						needSubLeft++;
					LeftGotRingId = body.dwItemNo;
					if(body.bIsMyOperation == 1)
						CancelConfirmPutRingLeft.SetActive(true);
					SetExtraAward ((int)body.dwItemNo, ringIconLeft);
					arm(1);
				}
 			}
		

			// 隐藏戒指购买UI
			ConfirmPutRingLeft.SetActive (false);
			ConfirmPutRingRight.SetActive (false);

			// Any placement returns to Panel1, including one made by the other player.
			// FillRingGou(4) then clears the ticks and selection.
			Panel1.SetActive (true);
			Panel2.SetActive (false);

			FillRingGou (4);

			LeftSelectEff.SetActive (false);	
			RightSelectEff.SetActive (false);
		} 

		// 放回
		else {
			
			// A take-out empties the slot. The counter drops only if this client did it.
			if (body.bIsMyPos == 1) {
				if(heroIsLeft) {
					if (body.bIsMyOperation == 1) {
						needSubLeft--;
					}
					LeftRingGot = false;
					ringIconLeft.Clear (false);
				}
				else {
					if (body.bIsMyOperation == 1) {
						needSubRight--;
					}
					RightRingGot = false;
					ringIconRight.Clear (false);
				}
			} 
			else {
				if(heroIsLeft) {
					if (body.bIsMyOperation == 1) {
						needSubRight--;
					}
					RightRingGot = false;
					ringIconRight.Clear (false);
				}
				else {
					if (body.bIsMyOperation == 1) {
						needSubLeft--;
					}
					LeftRingGot = false;
					ringIconLeft.Clear (false);
				}
			}
		}

		// After either branch, each slot's frame and icon click mode are rebuilt from the flags.
		// An empty slot loses its frame and icon, and a filled one shows tips when clicked.
		if (!RightRingGot) {
			ringIconRight.Clear (false);
			HongkuangRight.SetActive (false);
		} else {
            ringIconRight.EnableIconBox(EnmuIconClickEventType.IconClick_SelectAndShowTips);
            HongkuangRight.SetActive (true);
		}

		if (!LeftRingGot) {
			ringIconLeft.Clear (false);
			HongkuangLeft.SetActive (false);
		} else {
            ringIconLeft.EnableIconBox(EnmuIconClickEventType.IconClick_SelectAndShowTips);
            HongkuangLeft.SetActive (true);
		}

		CheckReady ();
	}

	/// <summary>
	/// pos 1 hides the left effect and pos 2 the right. Other values do nothing.
	/// </summary>
	private void HandleRingEffect(byte pos)
	{
		if (pos == 1) {
			LeftEffect.SetActive (false);
		}
		else if(pos == 2) {
			RightEffect.SetActive (false);
		}
	}

	/// <summary>
	/// index must be 1 to 3, matching ringIcon1–3 and ringid[index - 1]. FillRingGou ticks the ring
	/// and sets OperateID, then _PutRing previews it and checks stock.
	/// </summary>
	public void OnClickSelectRingIndex(int index)
	{
		switch (index) {
		case 1:
			{
				FillRingGou (1);
				break;
			}
		case 2:
			{
				FillRingGou (2);
				OperateID = ring2ID;
				break;
			}
		case 3:
			{
				FillRingGou (3);
				OperateID = ring3ID;
				break;
			}
		}
		_PutRing (index);
	}

	/// <summary>
	/// Previews the chosen ring in the slot being edited, then shows the confirm button only if
	/// enough copies remain.
	/// </summary>
	private void _PutRing(int index)
	{
		if (OperatePos == 1) {
			SetExtraAward ((int)ringid[index - 1], ringIconLeft);
		} else {
			SetExtraAward ((int)ringid[index - 1], ringIconRight);
		}

		// If the opposite slot already holds this same ring, copies this client placed there are
		// subtracted first. Example: owning 2 with needSubRight 1 gives 2 - 1 = 1 > 0, so it is
		// allowed. Owning 1 gives 0, so _NotEnoughRings runs.
		if(OperatePos == 1) {
			if((long) RightGotRingId == ringid[index - 1]) {
				if ((ringnum [index - 1] - needSubRight) > 0) {
					ConfirmPutRingLeft.SetActive (true);
					// Re-enables a preview icon that an earlier shortage disabled.
					if(ringIconLeft.IsDisableIconBox())
						ringIconLeft.EnableIconBox(EnmuIconClickEventType.IconClick_ShowTips);
				} else {
					_NotEnoughRings ();
				}
			} else {
				if ((ringnum [index - 1]) > 0) {
					ConfirmPutRingLeft.SetActive (true);
					if(ringIconLeft.IsDisableIconBox())
						ringIconLeft.EnableIconBox(EnmuIconClickEventType.IconClick_ShowTips);
				} else {
					_NotEnoughRings ();
				}
			}
		} else {
			if((long) LeftGotRingId == ringid[index - 1]) {
				if ((ringnum [index - 1] - needSubLeft) > 0) {
					ConfirmPutRingRight.SetActive (true);
					if(ringIconRight.IsDisableIconBox())
						ringIconRight.EnableIconBox(EnmuIconClickEventType.IconClick_ShowTips);
				} else {
					_NotEnoughRings ();
				}
			} else {
				if ((ringnum [index - 1]) > 0) {
					ConfirmPutRingRight.SetActive (true);
					if(ringIconRight.IsDisableIconBox())
						ringIconRight.EnableIconBox(EnmuIconClickEventType.IconClick_ShowTips);
				} else {
					_NotEnoughRings ();
				}
			}
		}
	}

	/// <summary>
	/// Shows the shortage text, hides both confirm buttons, and disables the preview on the slot
	/// being edited until a later _PutRing finds enough rings.
	/// </summary>
	private void _NotEnoughRings()
	{
		gameTextMgr.ShowGameText ((ENMGameTextID)ENMGameTextID.ENM_GameTextID_DoNoHaveRingMsg);
		ConfirmPutRingLeft.SetActive (false);
		ConfirmPutRingRight.SetActive (false);
		if (OperatePos == 1) {
			ringIconLeft.DisableIconBox ();
		} else {
			ringIconRight.DisableIconBox ();
		}
	}

	/// <summary>
	/// Cases 1–3 tick one ring, select it and set its click to show tips while the other two stay
	/// selectable, and set OperateID to its id. Case 4 clears every tick and selection and leaves
	/// OperateID as it was.
	/// </summary>
	private void FillRingGou(int index)
	{
		switch (index) {
		case 1:
			{
				Ring1Gou.gameObject.SetActive (true);
				Ring2Gou.gameObject.SetActive (false);
				Ring3Gou.gameObject.SetActive (false);

				ringIcon1.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
				ringIcon2.m_eClickEventType = EnmuIconClickEventType.IconClick_Select;
				ringIcon3.m_eClickEventType = EnmuIconClickEventType.IconClick_Select;

				ringIcon1.Selected = true;
				ringIcon2.Selected = false;
				ringIcon3.Selected = false;

				OperateID = ring1ID;
				break;
			}
		case 2:
			{
				Ring1Gou.gameObject.SetActive (false);
				Ring2Gou.gameObject.SetActive (true);
				Ring3Gou.gameObject.SetActive (false);

				ringIcon1.m_eClickEventType = EnmuIconClickEventType.IconClick_Select;
				ringIcon2.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
				ringIcon3.m_eClickEventType = EnmuIconClickEventType.IconClick_Select;

				ringIcon1.Selected = false;
				ringIcon2.Selected = true;
				ringIcon3.Selected = false;

				OperateID = ring2ID;
				break;
			}
		case 3:
			{
				Ring1Gou.gameObject.SetActive (false);
				Ring2Gou.gameObject.SetActive (false);
				Ring3Gou.gameObject.SetActive (true);

				ringIcon1.m_eClickEventType = EnmuIconClickEventType.IconClick_Select;
				ringIcon2.m_eClickEventType = EnmuIconClickEventType.IconClick_Select;
				ringIcon3.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;

				ringIcon1.Selected = false;
				ringIcon2.Selected = false;
				ringIcon3.Selected = true;

				OperateID = ring3ID;
				break;
			}
		case 4:
			{
				Ring1Gou.gameObject.SetActive (false);
				Ring2Gou.gameObject.SetActive (false);
				Ring3Gou.gameObject.SetActive (false);

				ringIcon1.m_eClickEventType = EnmuIconClickEventType.IconClick_Select;
				ringIcon2.m_eClickEventType = EnmuIconClickEventType.IconClick_Select;
				ringIcon3.m_eClickEventType = EnmuIconClickEventType.IconClick_Select;

				ringIcon1.Selected = false;
				ringIcon2.Selected = false;
				ringIcon3.Selected = false;
				break;
			}
		}
	}

	/// <summary>
	/// Opens the mall at a page and product for each ring index 1–3. These products are the ones
	/// HandleShopRes watches to refresh counts.
	/// </summary>
	public void BuyRing(int index)
	{
		IShop shop = ((IShopSys)GameKernel.Get(EServiceType.ShopSystem)).GetShop (ShopType.eMall);
        int curRingId = 0;
		switch (index) {
		case 1:
            {
                curRingId = ring1ID;
			    shop.ShowShopAndActivePage (250, 25113);
                break;
            }
		case 2:
            {
                curRingId = ring2ID;
			    shop.ShowShopAndActivePage (250, 25114);
                break;
            }
		case 3:
            {
                curRingId = ring3ID;
			    shop.ShowShopAndActivePage (220, 22124);
                break;
            }
        }
	}

	/// <summary>
	/// Greys both take-out buttons while the player is ready. OnClickCancelReadyEngage restores
	/// them, and the confirmed state arrives through _OnNotifyConfirmEngageReady.
	/// </summary>
	public void OnClickReadyEngage()
	{
		Panel2.SetActive (false);
		Panel1.SetActive (true);

		UI_Utl.SetButtonGrey (CancelConfirmPutRingLeft, true);
		UI_Utl.SetButtonGrey (CancelConfirmPutRingRight, true);

		engageSys.ReqConfirmReady (EnmEngageConfirmReadyOpType.ENM_ENGAGE_CONFIRM_READY);
	}

	public void OnClickCancelReadyEngage()
	{
		UI_Utl.SetButtonGrey (CancelConfirmPutRingLeft, false);
		UI_Utl.SetButtonGrey (CancelConfirmPutRingRight, false);

		engageSys.ReqConfirmReady (EnmEngageConfirmReadyOpType.ENM_ENGAGE_CANCEL_READY);
	}

	/// <summary>
	/// pos 1 is the left screen slot. The side enum is chosen through heroIsLeft, as in
	/// OnClickConfirmPutRing, and the request sends the ring id recorded for that slot.
	/// </summary>
	public void OnClickCancelConfirmPutRing(int pos)
	{
		if (pos == 1) {
			CancelConfirmPutRingLeft.SetActive (false);
			engageSys.ReqOperateRing (EnmEngageRingOpType.ENM_ENGAGE_RING_OP_TAKE_OUT, 
				heroIsLeft ? EngageRingOperation.ENM_ENGAGE_RING_OP_LEFT : EngageRingOperation.ENM_ENGAGE_RING_OP_RIGHT, LeftGotRingId);
		} else {
			CancelConfirmPutRingRight.SetActive (false);
			engageSys.ReqOperateRing (EnmEngageRingOpType.ENM_ENGAGE_RING_OP_TAKE_OUT, 
				heroIsLeft ? EngageRingOperation.ENM_ENGAGE_RING_OP_RIGHT : EngageRingOperation.ENM_ENGAGE_RING_OP_LEFT, RightGotRingId);
		}
	}

	/// <summary>
	/// Asks to put OperateID into the slot named by OperatePos. The screen slot is sent relative to
	/// heroIsLeft: when the hero is on the right, the left screen slot is sent as RIGHT. Nothing
	/// changes locally until the operate notice arrives.
	/// </summary>
	public void OnClickConfirmPutRing()
	{
		if (OperatePos == 1) {
			engageSys.ReqOperateRing (EnmEngageRingOpType.ENM_ENGAGE_RING_OP_PUT_IN, 
				heroIsLeft ? EngageRingOperation.ENM_ENGAGE_RING_OP_LEFT : EngageRingOperation.ENM_ENGAGE_RING_OP_RIGHT, OperateID);
		} else {
			engageSys.ReqOperateRing (EnmEngageRingOpType.ENM_ENGAGE_RING_OP_PUT_IN, 
				heroIsLeft ? EngageRingOperation.ENM_ENGAGE_RING_OP_RIGHT : EngageRingOperation.ENM_ENGAGE_RING_OP_LEFT, OperateID);
		}
	}

	/// <summary>
	/// Same mapping as OnClickConfirmPutRing, but it asks to take OperateID out.
	/// </summary>
	public void OnClickConfirmCancelPutRing()
	{
		if (OperatePos == 1) {
			engageSys.ReqOperateRing (EnmEngageRingOpType.ENM_ENGAGE_RING_OP_TAKE_OUT, 
				heroIsLeft ? EngageRingOperation.ENM_ENGAGE_RING_OP_LEFT : EngageRingOperation.ENM_ENGAGE_RING_OP_RIGHT, OperateID);
		} else {
			engageSys.ReqOperateRing (EnmEngageRingOpType.ENM_ENGAGE_RING_OP_TAKE_OUT, 
				heroIsLeft ? EngageRingOperation.ENM_ENGAGE_RING_OP_RIGHT : EngageRingOperation.ENM_ENGAGE_RING_OP_LEFT, OperateID);
		}
	}

	public void OnClickReadyMask()
	{
		gameTextMgr.ShowGameText ((ENMGameTextID)ENMGameTextID.ENM_GameTextID_NotReadyEngage);
	}

	public void OnClickOverEngage()
	{
        engageSys.ReqOverEngage();
    }

	/// <summary>
	/// Closes at once after sending the cancel, so this side does not depend on the cancel notice.
	/// </summary>
	public void OnClickCancelEngage()
	{
        engageSys.ReqCancelEngage(dstID);

		Close ();
	}

	/// <summary>
	/// A filled left slot can't be opened for picking and shows a message instead. Otherwise this
	/// hides the left effect, records OperatePos 1 and opens the picker.
	/// </summary>
	public void OnClickLeftRingPos()
	{
		if (LeftRingGot) {
			gameTextMgr.ShowGameText ((ENMGameTextID)ENMGameTextID.ENM_GameTextID_DoNotCancelOtherBoxRing);
			return;
		}

		arm(1);
		OperatePos = 1;

		openPanel2 ();
	}

    /// <summary>
    /// Drops an unconfirmed preview only from empty slots, so placed rings stay. It then clears
    /// effects, confirm buttons and ticks, and returns to Panel1.
    /// </summary>
    public void closePanel2() {
        if(!LeftRingGot) {
            ringIconLeft.Clear (false);
        }

        if(!RightRingGot) {
            ringIconRight.Clear (false);
        }

        LeftSelectEff.SetActive (false);
        RightSelectEff.SetActive (false);

        ConfirmPutRingLeft.SetActive(false);
        ConfirmPutRingRight.SetActive(false);

        FillRingGou (4);
        Panel2.SetActive (false);
        Panel1.SetActive (true);
    }

	public void OnClickRightRingPos()
	{
		if (RightRingGot) {
			gameTextMgr.ShowGameText ((ENMGameTextID)ENMGameTextID.ENM_GameTextID_DoNotCancelOtherBoxRing);
			return;
		}
		
		arm(2);
		OperatePos = 2;

		openPanel2 ();
	}

	/// <summary>
	/// Highlights the slot named by OperatePos and reloads bag counts before any ring is chosen.
	/// </summary>
	private void openPanel2()
	{
		Panel1.SetActive (false);
		Panel2.SetActive (true);

		if (OperatePos == 1) {
			LeftSelectEff.SetActive (true);
			RightSelectEff.SetActive (false);
		} else {
			LeftSelectEff.SetActive (false);
			RightSelectEff.SetActive (true);
		}

		RefreshRingNum ();
	}

	/// <summary>
	/// Builds a prop from the item id and shows it in the box with mode 3. An id of 0 leaves the
	/// box unchanged.
	/// </summary>
	private void SetExtraAward(int _extraAwardID, IconBox m_IconBox)
	{
		if (_extraAwardID != 0)
		{
			IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);

			GameProps gameProps = gamePropsSys.BuildGameProps((uint)_extraAwardID);

			m_IconBox.SetProps(gameProps, 3);
		}
	}

	/// <summary>
	/// Same as SetExtraAward but passes mode 7 to SetProps. Start uses it for the three selectable
	/// rings.
	/// </summary>
	private void SetExtraAwardWithNum(int _extraAwardID, IconBox m_IconBox)
	{
		if (_extraAwardID != 0)
		{
			IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
			GameProps gameProps = gamePropsSys.BuildGameProps((uint)_extraAwardID);
			m_IconBox.SetProps(gameProps, 7);
		}
	}

	// 初始化名字
	private void InitPanel()
	{
			SrcNameText.text = srcAttr.GetStringAttribute ((int) ENMActorAttributeString.ENM_ActorAttributeString_NickName);
			DstNameText.text = dstAttr.GetStringAttribute ((int) ENMActorAttributeString.ENM_ActorAttributeString_NickName);

			// HeroID indexes headIconSprite from 1, so it must lie between 1 and the array's
			// length.
			int srcIndex = srcAttr.GetIntAttribute ((int) ENMActorAttributeInteger.ENM_ActorAttributeInteger_HeroID);
			SrcIconImage.sprite = headIconSprite [srcIndex - 1];

			srcIndex = dstAttr.GetIntAttribute ((int) ENMActorAttributeInteger.ENM_ActorAttributeInteger_HeroID);
			DstIconImage.sprite = headIconSprite [srcIndex - 1];

            // When the hero is on the left, the left label says its ring goes to our side and the
            // right label says the other side. Otherwise the labels are reversed.
            SrcRingText.text="訂婚後\n該戒指歸屬" + (!heroIsLeft ? "對方" : "我方"); 
            DstRingText.text="訂婚後\n該戒指歸屬" + (heroIsLeft ? "對方" : "我方"); 

		WishText.text = gameTextMgr.GetGameText((ENMGameTextID)ENMGameTextID.ENM_GameTextID_UI_EngageUI_WishWord);

		// Only the source side gets the finish button, with its state set by CheckReady. The
		// target side gets the ready button.
		if (heroIsLeft) {
			OverEngage.SetActive (true);
			ReadyEngage.SetActive (false);

			CheckReady ();
		} else {
			OverEngage.SetActive (false);
			ReadyEngage.SetActive (true);
		}

		LeftSelectEff.SetActive (false);	
		RightSelectEff.SetActive (false);
	}

	/// <summary>
	/// Ungreys the finish button and shows its effect only when both slots hold rings and the other
	/// side is ready.
	/// </summary>
	private void CheckReady()
	{
		if (LeftRingGot && RightRingGot && DstReadyGot) {
			UI_Utl.SetButtonGrey (OverEngage, false);

			OverButtonEffect.SetActive (true);
		} else {
			OverButtonEffect.SetActive (false);
			
			UI_Utl.SetButtonGrey (OverEngage, true);
			// After greying, the button is set interactable again, so it still receives clicks
			// while grey.
			OverEngage.GetComponent<Button> ().interactable = true;
		}
	}

	public void OnClickHelpButton()
	{
		IHelpSys helpSys = GameKernel.Get<IHelpSys> (EServiceType.HelpSys);
		if (helpSys != null)
			helpSys.ActiveHelpPage ((uint)EHelpPage.EHELPPAGE_WISH);
	}

	/// <summary>
	/// Unsubscribes first, while engageSys is still set, then drops the scene references and sprite
	/// entries.
	/// </summary>
	void OnDestroy()
	{
		UnRegisterEvent ();

		SrcNameText = null;
		DstNameText = null;
		SrcIconImage = null;
		DstIconImage = null;
		SrcRingText = null;
		DstRingText = null;
		OverEngage = null;
		ReadyEngage = null;
		CancelReadyEngage = null;
		ConfirmButton = null;
		CancelButton = null;
		ReadyMask = null;

		LeftEffect = null;
		RightEffect = null;
		LeftSelectEff = null;
		RightSelectEff = null;
		Panel1 = null;
		Panel2 = null;
		PanelCommon = null;
		Ring1Gou = null;
		Ring2Gou = null;
		Ring3Gou = null;
		ConfirmPutRingLeft = null;
		CancelConfirmPutRingLeft = null;
		ConfirmPutRingRight = null;
		CancelConfirmPutRingRight = null;

		ringIcon1 = null;
		ringIcon2 = null;
		ringIcon3 = null;
		ringIconLeft = null;
		ringIconRight = null;

		WishText = null;
		EngageCompleteEffect = null;

		for (int i = 0; i < headIconSprite.Length; i++) {
			headIconSprite [i] = null;
		}
	}

    #region 固定函数

    /// <summary>
    /// OpenUI asks UISys to load the panel. Close is static, so notice handlers and other code can
    /// also dismiss it.
    /// </summary>
    public static void OpenUI()
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.ReqLoadUI(UIID.UIID_EngageUI);
        }
    }

    public void CloseUI()
    {
        Close();
    }

    /// <summary>
    /// Does nothing when UISys is absent or the panel isn't loaded, so repeated calls are harmless.
    /// </summary>
    public static void Close()
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null && uiSys.GetUI(UIID.UIID_EngageUI) != null)
        {
            uiSys.DestroyUI(UIID.UIID_EngageUI);
        }
    }
    #endregion

    /// <summary>
    /// Item ids for the three ring icons drawn in Start. Counts and previews use the inspector-set
    /// ringid array instead.
    /// </summary>
    private const int ring1ID = 110894;
	private const int ring2ID = 110895;
	private const int ring3ID = 110896;
	public int[] ringid;
	public Sprite[] headIconSprite;
}
