/*
 * Drives the equipment upgrade panel: a piece of equipment picked from the bag is mirrored into
 * the main icon box, which then shows its materials, currency cost, level change, attribute
 * preview and a star-protection toggle backed by a transfer material. SetMainEquip rebuilds all of
 * this state, and the bag refresh and close button both route through it. An upgrade click runs
 * OnClickEquipLevelUp, the money check, MoneyIsEnough, MakeSureBind, MakeSureUpgradeEquip,
 * ComfirmUp and the StartEquipUp coroutine, which sends the request. AfterUpgradeEquipment handles
 * the reply. The check mark's active state is the protection flag that the rate text, confirmation
 * texts and request all read.
 */
using DG.Tweening;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using net;
using CyteTia;
using CyteTia.Framework;
using bralevan;
using pelnelix;

public class EquipEquipUpUI : MonoBehaviour
{
	public IconBox m_kMainIconBox;
	public GameObject m_objCloseBtn;
	public GameObject m_objAttrChange;
	public GameObject m_objLevChange;
	public Text m_textDes;
	public Text m_textUpDes;
	public GameObject m_objEffect;
	public GameObject m_objSuccessEffect;
	public GameObject StarEffectwanmei;
	public GameObject StarEffectOK;
	public Text[] m_textAttrNameOld;
	public Text[] m_textAttrNumOld;
	public Text[] m_textAttrNumNew;
	public Text m_textOldLev;
	public Text m_textNewLev;
	public Text protecttext;
	public Text yixingtext;
	public GameObject m_objDown;
	public GameObject m_objStartUpgradeBtn;
	public GameObject[] m_objMaterialIconBoxs;
	public Image m_imageMoneyType;
	public Text m_textMoneyNum;
	public Text m_textSucRate;
	public CanvasGroup MaterialCanvasGroup;
	public GameObject m_CheckMark;
	public IconBox Material;
	public Bag bagScirpt;
	public GameObject maticon;
	public Text MatNum;
	public Text LeftTimeText;
	/// <summary>
	/// The bag icon box whose item is shown in m_kMainIconBox. It is disabled while held and
	/// re-enabled with the upgrade click event when the slot is cleared or replaced.
	/// </summary>
	private IconBox m_kMainIconSour;
	/// <summary>
	/// Slot of m_kMainIconSour, saved so RefreshIconBoxOnBagRefresh can fetch the box again after
	/// the bag rebuilds. It is set to -1 when the slot is cleared.
	/// </summary>
	private int m_iMainIconSour_SlotIndex;
	/// <summary>
	/// Set when the transfer material found in the pack includes any counted with flag 1;
	/// MoneyIsEnough then asks for bind confirmation if protection is on.
	/// </summary>
	private bool m_bTranStarMatlBind;
	/// <summary>
	/// Currency type and total cost. The cost is the upgrade config's MoneyNum plus the transfer
	/// Cost when the item already has stars.
	/// </summary>
	private EnmMoneyType m_eMoneyType;
	private int m_iMoneyCount;
	/// <summary>
	/// Two slots, one per upgrade material. Entries stay true for an unused second slot, so a
	/// one-material upgrade is judged only by slot 0.
	/// </summary>
	private bool[] m_bEnoughMaterials = new bool[2];
	private bool[] m_bMaterialsBind = new bool[2];
	private int[] m_iMaterialIDs = new int[2];
	/// <summary>
	/// Whether the transfer material covers the transfer config's MatNum. The protection check mark
	/// can only be toggled while this is true.
	/// </summary>
	private bool isMatEnough;
	/// <summary>
	/// Success rate shown when protection is off. It is 100 unless a transfer config supplies Rate.
	/// </summary>
	private int cuerate;

	private void Start()
	{
		// Start and OnDisable both empty the main slot and hide the result effects, so the panel
		// never reopens holding a stale item.
		this.ResetData();
	}

	public void OnDisable()
	{
		this.ResetData();
	}

	private void ResetData()
	{
		// Goes through SetMainEquip(null), which hands the held source box back to the bag.
		this.OnClickCloseBtn();
		this.m_objEffect.SetActive(false);
		this.m_objSuccessEffect.SetActive(false);
		this.StarEffectOK.SetActive(false);
		this.StarEffectwanmei.SetActive(false);
	}

	private void OnDestroy()
	{
		// Releases the serialized and cached references so the destroyed component no longer
		// points at UI objects.
		this.m_kMainIconBox = null;
		this.m_objCloseBtn = null;
		this.m_objAttrChange = null;
		this.m_objLevChange = null;
		this.m_textDes = null;
		this.m_textUpDes = null;
		this.m_objEffect = null;
		this.m_objSuccessEffect = null;
		this.StarEffectwanmei = null;
		this.StarEffectOK = null;
		for (int i = 0; i < this.m_textAttrNameOld.Length; i++)
		{
			this.m_textAttrNameOld[i] = null;
		}
		this.m_textAttrNameOld = null;
		for (int j = 0; j < this.m_textAttrNumOld.Length; j++)
		{
			this.m_textAttrNumOld[j] = null;
		}
		this.m_textAttrNumOld = null;
		for (int k = 0; k < this.m_textAttrNumNew.Length; k++)
		{
			this.m_textAttrNumNew[k] = null;
		}
		this.m_textAttrNumNew = null;
		this.m_textOldLev = null;
		this.m_textNewLev = null;
		this.protecttext = null;
		this.yixingtext = null;
		this.m_objDown = null;
		this.m_objStartUpgradeBtn = null;
		if (this.m_objMaterialIconBoxs != null)
		{
			for (int l = 0; l < this.m_objMaterialIconBoxs.Length; l++)
			{
				this.m_objMaterialIconBoxs[l] = null;
			}
			this.m_objMaterialIconBoxs = null;
		}
		this.m_imageMoneyType = null;
		this.m_textMoneyNum = null;
		this.m_textSucRate = null;
		this.MaterialCanvasGroup = null;
		this.m_CheckMark = null;
		this.Material = null;
		this.bagScirpt = null;
		this.maticon = null;
		this.MatNum = null;
		this.m_kMainIconSour = null;
		this.LeftTimeText = null;
	}

	/// <summary>
	/// Bag click handler. Only GamePropsEquip items are considered. Items whose Color is below 5
	/// get a notice instead of being placed.
	/// </summary>
	public void OnClickEquip(IconBox iconBox)
	{
		GamePropsEquip gamePropsEquip = iconBox.Props as GamePropsEquip;
		if (gamePropsEquip != null)
		{
			if (gamePropsEquip.Color < 5)
			{
				Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, ENMGameTextID.TEXT_BEST_EQUIP_NOT_UP, true, null, null, null, null, false, true, 30, null, null, false, null, true);
			}
			else
			{
				this.SetMainEquip(iconBox, true);
			}
		}
	}

	/// <summary>
	/// Called after the bag changes. Icon boxes from the prop bag are re-fetched by saved slot
	/// index so the panel follows what now sits in that slot. SetMainEquip then redraws silently. A
	/// null result clears the panel.
	/// </summary>
	public void RefreshIconBoxOnBagRefresh()
	{
		if (this.m_kMainIconSour != null && this.m_kMainIconSour.BagType == EnmBagType.BAG_TYPE_PROP && this.bagScirpt != null)
		{
			this.m_kMainIconSour = this.bagScirpt.GetIconBoxLogicIndex(this.m_iMainIconSour_SlotIndex);
		}
		this.SetMainEquip(this.m_kMainIconSour, false);
	}

	/// <summary>
	/// Returns null when EquipmentSys has no instance, so callers must null-check the result.
	/// </summary>
	private EquipTransfer GetTransferConfig(int starLv, TransferType tType)
	{
		EquipmentSys instance = Singleton<EquipmentSys>.Instance;
		if (instance != null)
		{
			return instance.GetEquipTransfer(starLv, tType);
		}
		return null;
	}

	/// <summary>
	/// Ride equipment looks up TRANSFER_RIDE transfer entries, and everything else looks up
	/// TRANSFER_EQUIP.
	/// </summary>
	private TransferType GetTransferType(GamePropsEquip prop)
	{
		return (!prop.IsRideEquip) ? TransferType.TRANSFER_EQUIP : TransferType.TRANSFER_RIDE;
	}

	/// <summary>
	/// When the transfer material is sufficient, this toggles protection. Otherwise it opens the
	/// acquisition channel for the transfer material and returns without touching the rate text.
	/// </summary>
	public void OnClickCheckMark()
	{
		if (this.isMatEnough)
		{
			this.m_CheckMark.SetActive(!this.m_CheckMark.activeInHierarchy);
		}
		else
		{
			if (this.m_kMainIconBox.Props != null)
			{
				GamePropsEquip gamePropsEquip = this.m_kMainIconBox.Props as GamePropsEquip;
				if (gamePropsEquip != null && gamePropsEquip.m_kCSEquipAddStarAttr != null)
				{
					EquipTransfer transferConfig = this.GetTransferConfig((int)gamePropsEquip.m_kCSEquipAddStarAttr.bCurrStar, this.GetTransferType(gamePropsEquip));
					if (transferConfig != null)
					{
						IAchieveChannelSys achieveChannelSys = (IAchieveChannelSys)GameKernel.Get(EServiceType.AchieveChannelSys);
						achieveChannelSys.ShowAchieveChannel((int)transferConfig.MatId, 0);
					}
				}
			}
			return;
		}
		IGameTextManager igameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
		// With protection on the rate reads 100%. Without it, the rate reads cuerate, for example
		// 60% when the transfer config's Rate is 60.
		if (this.m_CheckMark.activeInHierarchy)
		{
			this.m_textSucRate.text = 100 + "%";
			this.yixingtext.text = igameTextManager.GetGameText(ENMGameTextID.TEXTID_NEEDTRANSFER);
			this.yixingtext.color = Color.green;
		}
		else
		{
			this.m_textSucRate.text = this.cuerate + "%";
			this.yixingtext.text = igameTextManager.GetGameText(ENMGameTextID.TEXTID_NOTRANSFER);
			this.yixingtext.color = Color.red;
		}
	}

	/// <summary>
	/// Central rebuild of the panel. A non-null source fills every section. A null source clears
	/// the slot, releases the held box and hides the upgrade sections. Both paths end by refreshing
	/// the remaining-times text.
	/// </summary>
	private void SetMainEquip(IconBox iconBoxSour, bool bPlaySound = true)
	{
		if (iconBoxSour != null)
		{
			// Before replacing an item, the previous source box is re-enabled so it can be clicked
			// again in the bag.
			if (this.m_kMainIconBox.Props != null)
			{
				this.m_kMainIconBox.Clear(false);
				if (this.m_kMainIconSour != null)
				{
					this.m_kMainIconSour.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
					this.m_kMainIconSour = null;
				}
			}
			this.m_kMainIconBox.SetProps(iconBoxSour.Props, 12367);
			if (bPlaySound)
			{
				Singleton<AudioManager>.Instance.PlayEvent(28);
			}
			this.m_kMainIconSour = iconBoxSour;
			this.m_iMainIconSour_SlotIndex = iconBoxSour.SlotIndex;
			// The source box is disabled so the same item cannot be picked twice while shown here.
			iconBoxSour.DisableIconBox();
			this.m_objCloseBtn.SetActive(true);
			this.m_textDes.gameObject.SetActive(false);
			this.Setprotecttest();
			GamePropsEquip gamePropsEquip = iconBoxSour.Props as GamePropsEquip;
			EquipUpgradeConf equipUpgradeConf = Singleton<EquipmentSys>.Instance.GetEquipmentUpgradeConf(gamePropsEquip);
			int equipmentUpgradeLimitLevel = Singleton<EquipmentSys>.Instance.GetEquipmentUpgradeLimitLevel(gamePropsEquip.IsRideEquip);
			// The upgrade sections appear only when an upgrade config exists and the item's use
			// level is within the limit for its kind (ride or not). Otherwise the cannot-upgrade
			// text is shown.
			if (equipUpgradeConf != null && gamePropsEquip.PropsUseLevel <= equipmentUpgradeLimitLevel)
			{
				this.m_objAttrChange.SetActive(true);
				this.m_objLevChange.SetActive(true);
				this.m_objDown.SetActive(true);
				this.m_bMaterialsBind[0] = (this.m_bMaterialsBind[1] = false);
				this.m_iMaterialIDs[0] = equipUpgradeConf.MaterialID;
				this.m_iMaterialIDs[1] = equipUpgradeConf.MaterialID1;
				int[] array = new int[]
				{
					equipUpgradeConf.MaterialNum,
					equipUpgradeConf.MaterialNum1
				};
				// A second material ID of 0 means the upgrade needs one material. In that case
				// only the first material icon box is shown.
				int num = (this.m_iMaterialIDs[1] == 0) ? 1 : 2;
				for (int i = 0; i < this.m_iMaterialIDs.Length; i++)
				{
					this.m_bEnoughMaterials[i] = true;
					this.m_objMaterialIconBoxs[i].SetActive(i < num);
					if (i < num)
					{
						GameProps gameProps = Singleton<GamePropsSys>.Instance.BuildGameProps((uint)this.m_iMaterialIDs[i]);
						// ShowMaterialIconNum fills the icon box and returns whether the owned
						// count meets the required count for that slot.
						this.m_bEnoughMaterials[i] = EquipUpgrade.ShowMaterialIconNum(this.m_objMaterialIconBoxs[i], gameProps, (uint)array[i], false);
						// A slot is flagged bound when its built item has a non-zero BindStatus
						// and the config's first MaterialNum is positive. These flags trigger the
						// bind confirmation in MoneyIsEnough.
						if (gameProps.BindStatus != 0 && equipUpgradeConf.MaterialNum > 0)
						{
							this.m_bMaterialsBind[i] = true;
						}
						else
						{
							this.m_bMaterialsBind[i] = false;
						}
					}
				}
				this.cuerate = 100;
				this.m_textSucRate.text = "100%";
				// Items with star data get the protection section. It starts with protection off
				// and the no-transfer text in red. Items without star data hide the material icon.
				if (gamePropsEquip != null && gamePropsEquip.m_kCSEquipAddStarAttr != null)
				{
					this.maticon.SetActive(true);
					EquipTransfer transferConfig = this.GetTransferConfig((int)gamePropsEquip.m_kCSEquipAddStarAttr.bCurrStar, this.GetTransferType(gamePropsEquip));
					this.isMatEnough = true;
					IGameTextManager igameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
					this.m_CheckMark.SetActive(false);
					this.yixingtext.text = igameTextManager.GetGameText(ENMGameTextID.TEXTID_NOTRANSFER);
					this.yixingtext.color = Color.red;
					if (transferConfig != null && transferConfig.MatId != 0u)
					{
						// Example: 3 counted with flag 0 plus 2 counted with flag 1 gives matCount
						// 5. Against MatNum 4 this shows "5/4" in green and marks the material
						// enough.
						int matCount = Singleton<GamePropsSys>.Instance.GetItemNumInPack(transferConfig.MatId, 0);
						GameProps matProps = Singleton<GamePropsSys>.Instance.BuildGameProps(transferConfig.MatId);
						this.MaterialCanvasGroup.alpha = 1f;
						int boundMatCount = Singleton<GamePropsSys>.Instance.GetItemNumInPack(matProps.ItemConfigID, 1);
						// When any flag-1 count exists, the displayed material is marked bound.
						// Otherwise it is shown unbound with BindAttr 1.
						if (boundMatCount > 0)
						{
							matProps.SetBindStatus(1);
							matCount += boundMatCount;
							this.m_bTranStarMatlBind = true;
						}
						else
						{
							matProps.SetBindStatus(0);
							matProps.BindAttr = 1;
							this.m_bTranStarMatlBind = false;
						}
						this.Material.SetProps(matProps, 75);
						this.MatNum.text = matCount + "/" + transferConfig.MatNum;
						if (matCount >= transferConfig.MatNum)
						{
							this.isMatEnough = true;
							this.MatNum.color = Color.green;
						}
						else
						{
							this.isMatEnough = false;
							this.MatNum.color = Color.red;
						}
						// A transfer entry that needs 0 material hides the material icon. With
						// matCount >= 0 it also counts as enough, so protection is switched on by
						// default.
						if (transferConfig.MatNum == 0)
						{
							this.maticon.SetActive(false);
						}
					}
					// cuerate takes the config Rate even when the material count is short, so
					// toggling protection off later shows this rate.
					if (transferConfig != null)
					{
						this.cuerate = transferConfig.Rate;
					}
					// Enough transfer material switches protection on by default, showing 100% and
					// the green needs-transfer text. Otherwise the check mark stays off from the
					// reset above.
					if (this.isMatEnough)
					{
						this.m_CheckMark.SetActive(true);
						this.m_textSucRate.text = "100%";
						this.yixingtext.text = igameTextManager.GetGameText(ENMGameTextID.TEXTID_NEEDTRANSFER);
						this.yixingtext.color = Color.green;
					}
					else
					{
						this.m_textSucRate.text = transferConfig.Rate + "%";
					}
				}
				else
				{
					this.maticon.SetActive(false);
				}
				this.m_iMoneyCount = equipUpgradeConf.MoneyNum;
				this.m_eMoneyType = (EnmMoneyType)equipUpgradeConf.MoneyType;
				// Items with at least one star add the transfer Cost. For example, MoneyNum 1000
				// and Cost 500 give 1500. The cost text turns red when the player holds less than
				// this.
				if (gamePropsEquip.m_kCSEquipAddStarAttr != null && gamePropsEquip.m_kCSEquipAddStarAttr.bCurrStar > 0)
				{
					TransferType transferType = (!gamePropsEquip.IsRideEquip) ? TransferType.TRANSFER_EQUIP : TransferType.TRANSFER_RIDE;
					EquipmentSys instance = Singleton<EquipmentSys>.Instance;
					EquipTransfer equipTransfer = instance.GetEquipTransfer((int)gamePropsEquip.m_kCSEquipAddStarAttr.bCurrStar, transferType);
					if (equipTransfer != null)
					{
						this.m_iMoneyCount += equipTransfer.Cost;
					}
				}
				this.m_imageMoneyType.sprite = Singleton<CurrencySys>.Instance.GetCurrencyIcon(this.m_eMoneyType);
				this.m_textMoneyNum.text = TextUtility.GetPriceNumStr(this.m_eMoneyType, this.m_iMoneyCount);
				IMoneyManager imoneyManager = (IMoneyManager)GameKernel.Get(EServiceType.MoneyManager);
				if (imoneyManager != null)
				{
					long playerMoneyCount = imoneyManager.GetPlayerMoneyCount(this.m_eMoneyType, true);
					if ((long)this.m_iMoneyCount > playerMoneyCount)
					{
						this.m_textMoneyNum.color = Color.red;
					}
					else
					{
						this.m_textMoneyNum.color = Color.white;
					}
				}
				// The new level turns red when the hero's level is below the level the item
				// reaches after the upgrade. MakeSureBind uses the same comparison to pick its
				// warning.
				int equipLevelUpResultLevel = Singleton<EquipmentSys>.Instance.GetEquipLevelUpResultLevel(gamePropsEquip);
				this.m_textOldLev.text = "Lv" + gamePropsEquip.PropsUseLevel;
				this.m_textNewLev.text = "Lv" + equipLevelUpResultLevel;
				IActorManager iactorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
				if (iactorManager != null)
				{
					SceneActor hero = iactorManager.GetHero();
					int heroLevel = hero.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL);
					if (heroLevel >= equipLevelUpResultLevel)
					{
						this.m_textNewLev.color = GamePropsTipsHepler.GetTipsColor(EnmPropsColorType.COLOR_PURPLE);
					}
					else
					{
						this.m_textNewLev.color = Color.red;
					}
				}
				// Old values come from the client-side copy of the item and new values from the
				// item after a ten-level upgrade. Each row pairs the same attribute index from
				// both.
				GamePropsEquip tenLevelUpEquip = Singleton<EquipmentSys>.Instance.GetTenLevelUpEquip(gamePropsEquip);
				GamePropsEquip clientLocalEquip = Singleton<EquipmentSys>.Instance.GetClientLocalEquip(gamePropsEquip);
				for (int j = 0; j < (int)clientLocalEquip.m_kEquipBaseAttr.bAttrNum; j++)
				{
					string attrName = string.Empty;
					string attrValue = string.Empty;
					// j is passed by ref, so GetAttrValue can move it on. When j then equals the
					// row count, the value is written into the previous row. Rows with no value
					// are blanked.
					if (GamePropsTipsHepler.GetAttrValue(clientLocalEquip.m_kEquipBaseAttr.astAttr, (int)clientLocalEquip.m_kEquipBaseAttr.bAttrNum, ref j, ref attrName, ref attrValue, false))
					{
						if (j < this.m_textAttrNameOld.Length)
						{
							this.m_textAttrNameOld[j].text = attrName;
							this.m_textAttrNumOld[j].text = attrValue;
						}
						else if (j - 1 < this.m_textAttrNameOld.Length)
						{
							this.m_textAttrNameOld[j - 1].text = attrName;
							this.m_textAttrNumOld[j - 1].text = attrValue;
						}
					}
					else if (j < this.m_textAttrNameOld.Length)
					{
						this.m_textAttrNameOld[j].text = string.Empty;
						this.m_textAttrNumOld[j].text = string.Empty;
					}
					if (tenLevelUpEquip != null && tenLevelUpEquip.m_kEquipBaseAttr != null)
					{
						if (GamePropsTipsHepler.GetAttrValue(tenLevelUpEquip.m_kEquipBaseAttr.astAttr, (int)tenLevelUpEquip.m_kEquipBaseAttr.bAttrNum, ref j, ref attrName, ref attrValue, false))
						{
							if (j < this.m_textAttrNumNew.Length)
							{
								this.m_textAttrNumNew[j].text = attrValue;
							}
							else if (j - 1 < this.m_textAttrNumNew.Length)
							{
								this.m_textAttrNumNew[j - 1].text = attrValue;
							}
						}
						else if (j < this.m_textAttrNumNew.Length)
						{
							this.m_textAttrNumNew[j].text = string.Empty;
						}
					}
					else if (j < this.m_textAttrNumNew.Length)
					{
						this.m_textAttrNumNew[j].text = string.Empty;
					}
				}
				// When row 1 is fully empty, row 0 moves to y = -13 so a single attribute sits
				// centered. Otherwise it returns to y = -1.
				if (1 < this.m_textAttrNameOld.Length && 1 < this.m_textAttrNumOld.Length && 1 < this.m_textAttrNumNew.Length)
				{
					if (string.IsNullOrEmpty(this.m_textAttrNameOld[1].text) && string.IsNullOrEmpty(this.m_textAttrNumOld[1].text) && string.IsNullOrEmpty(this.m_textAttrNumNew[1].text))
					{
						this.m_textAttrNameOld[0].gameObject.transform.localPosition = new Vector3(this.m_textAttrNameOld[0].gameObject.transform.localPosition.x, -13f, 0f);
						this.m_textAttrNumOld[0].gameObject.transform.localPosition = new Vector3(this.m_textAttrNumOld[0].gameObject.transform.localPosition.x, -13f, 0f);
						this.m_textAttrNumNew[0].gameObject.transform.localPosition = new Vector3(this.m_textAttrNumNew[0].gameObject.transform.localPosition.x, -13f, 0f);
					}
					else
					{
						this.m_textAttrNameOld[0].gameObject.transform.localPosition = new Vector3(this.m_textAttrNameOld[0].gameObject.transform.localPosition.x, -1f, 0f);
						this.m_textAttrNumOld[0].gameObject.transform.localPosition = new Vector3(this.m_textAttrNumOld[0].gameObject.transform.localPosition.x, -1f, 0f);
						this.m_textAttrNumNew[0].gameObject.transform.localPosition = new Vector3(this.m_textAttrNumNew[0].gameObject.transform.localPosition.x, -1f, 0f);
					}
				}
				this.m_textUpDes.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_EQUIP_UPGRADED);
			}
			else
			{
				this.m_objAttrChange.SetActive(false);
				this.m_objLevChange.SetActive(false);
				this.m_objDown.SetActive(false);
				this.m_textUpDes.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_EQUIP_CANNOT_UPGRADED);
			}
		}
		else
		{
			this.m_kMainIconBox.Clear(false);
			this.m_objCloseBtn.SetActive(false);
			this.m_textDes.gameObject.SetActive(true);
			if (this.m_kMainIconSour != null)
			{
				this.m_kMainIconSour.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
				this.m_kMainIconSour = null;
				this.m_iMainIconSour_SlotIndex = -1;
				Singleton<AudioManager>.Instance.PlayEvent(29);
			}
			this.m_objAttrChange.SetActive(false);
			this.m_objLevChange.SetActive(false);
			this.m_objDown.SetActive(false);
			this.m_textUpDes.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_EQUIP_UPGRADED);
		}
		this.UpdateLeftTime();
	}

	/// <summary>
	/// Clearing the slot also hides the protected-star text that Setprotecttest may have enabled.
	/// </summary>
	public void OnClickCloseBtn()
	{
		this.SetMainEquip(null, true);
		this.protecttext.enabled = false;
	}

	public void OnClickHelpBtn()
	{
		Singleton<HelpSys>.Instance.ActiveHelpPage(308u);
	}

	/// <summary>
	/// Both material flags must be true. Example: with slot 1 short, the acquisition channel opens
	/// for material 1. With only slot 0 short, it opens for material 0. When both are enough, the
	/// currency check runs, and MoneyIsEnough is its callback.
	/// </summary>
	public void OnClickEquipLevelUp()
	{
		if (this.m_kMainIconSour != null)
		{
			bool enoughMaterials = this.m_bEnoughMaterials[1] && this.m_bEnoughMaterials[0];
			int id = (!this.m_bEnoughMaterials[1]) ? this.m_iMaterialIDs[1] : this.m_iMaterialIDs[0];
			if (!enoughMaterials)
			{
				Singleton<AchieveChannelSys>.Instance.ShowAchieveChannel(id, 0);
			}
			else
			{
				Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(this.m_eMoneyType, this.m_iMoneyCount, new Action(this.MoneyIsEnough));
			}
		}
		else
		{
			// Fixed prompt asking the player to place equipment first. It is also used by the
			// later steps when the slot has been emptied in the meantime.
			Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "請先放入需要升級的紫色裝備", true, null, null, null, null, false, true, 30, null, null, false, null, true, 0u);
		}
	}

	/// <summary>
	/// Only an unbound main item can need a bind warning. Bound upgrade materials always ask for
	/// confirmation. The bound transfer material asks only when protection is on. Every other case
	/// goes straight to MakeSureBind.
	/// </summary>
	private void MoneyIsEnough()
	{
		if (this.m_kMainIconSour != null && this.m_kMainIconSour.Props != null)
		{
			if (this.m_kMainIconSour.Props.BindStatus == 0)
			{
				if (this.m_bMaterialsBind[0] || this.m_bMaterialsBind[1])
				{
					Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_BIND_TIP, true, new MessageboxCallBack(this.MakeSureBind), null, null, null, false, true, 30, null, null, false, null, true);
				}
				else if (this.m_CheckMark.activeInHierarchy)
				{
					if (this.m_bTranStarMatlBind)
					{
						Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_BIND_TIP, true, new MessageboxCallBack(this.MakeSureBind), null, null, null, false, true, 30, null, null, false, null, true);
					}
					else
					{
						this.MakeSureBind(null);
					}
				}
				else
				{
					this.MakeSureBind(null);
				}
			}
			else
			{
				this.MakeSureBind(null);
			}
		}
		else
		{
			Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "請先放入需要升級的紫色裝備", true, null, null, null, null, false, true, 30, null, null, false, null, true, 0u);
		}
	}

	/// <summary>
	/// Picks the final confirmation text. It starts from the protection on/off pair, then switches
	/// to the ride-with-stars pair, then to the under-level texts when the hero is below the
	/// resulting level. OK continues to MakeSureUpgradeEquip.
	/// </summary>
	private void MakeSureBind(object para)
	{
		if (this.m_kMainIconSour != null && this.m_kMainIconSour.Props != null)
		{
			ENMMessageBoxType enmMessageBoxType = ENMMessageBoxType.OK_CANCEL;
			ENMGameTextID enmGameTextID = (!this.m_CheckMark.activeInHierarchy) ? ENMGameTextID.TEXTID_NOT_CAN_UPGRADE_1 : ENMGameTextID.TEXTID_NOT_CAN_UPGRADE;
			bool bSkipMessage = false;
			MessageboxCallBack okHandler = new MessageboxCallBack(this.MakeSureUpgradeEquip);
			GamePropsEquip gamePropsEquip = this.m_kMainIconSour.Props as GamePropsEquip;
			// For ride equipment with stars, protection off and a transfer MatNum of 0, no
			// confirmation is shown and the upgrade proceeds directly.
			if (gamePropsEquip != null && gamePropsEquip.IsRideEquip && gamePropsEquip.m_kCSEquipAddStarAttr != null && gamePropsEquip.m_kCSEquipAddStarAttr.bCurrStar > 0)
			{
				enmGameTextID = ((!this.m_CheckMark.activeInHierarchy) ? ENMGameTextID.TEXTID_NOT_CAN_UPGRADE_3 : ENMGameTextID.TEXTID_NOT_CAN_UPGRADE_2);
				if (enmGameTextID == ENMGameTextID.TEXTID_NOT_CAN_UPGRADE_3)
				{
					EquipTransfer transferConfig = this.GetTransferConfig((int)gamePropsEquip.m_kCSEquipAddStarAttr.bCurrStar, this.GetTransferType(gamePropsEquip));
					if (transferConfig != null && transferConfig.MatNum == 0)
					{
						bSkipMessage = true;
					}
				}
			}
			IActorManager iactorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
			if (iactorManager != null)
			{
				SceneActor hero = iactorManager.GetHero();
				int heroLevel = hero.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL);
				int equipLevelUpResultLevel = Singleton<EquipmentSys>.Instance.GetEquipLevelUpResultLevel(gamePropsEquip);
				// The hero-level warning always overrides an earlier skip, except the same
				// zero-MatNum ride case in the prop bag. Custom string slot 1 carries the
				// resulting level into the text.
				if (heroLevel < equipLevelUpResultLevel)
				{
					bSkipMessage = false;
					Singleton<GameTextManager>.Instance.SetCustomStringData(1, equipLevelUpResultLevel.ToString());
					if (this.m_kMainIconSour.BagType == EnmBagType.BAG_TYPE_PROP)
					{
						enmGameTextID = ((!this.m_CheckMark.activeInHierarchy) ? ENMGameTextID.TEXTID_NOT_CAN_UPGRADE_1_1 : ENMGameTextID.TEXTID_NOT_CAN_UPGRADE_1_2);
						if (gamePropsEquip != null && gamePropsEquip.IsRideEquip)
						{
							enmGameTextID = ((!this.m_CheckMark.activeInHierarchy) ? ENMGameTextID.TEXTID_NOT_CAN_UPGRADE_1_3 : ENMGameTextID.TEXTID_NOT_CAN_UPGRADE_1_4);
							if (enmGameTextID == ENMGameTextID.TEXTID_NOT_CAN_UPGRADE_1_3 && gamePropsEquip.m_kCSEquipAddStarAttr != null)
							{
								EquipTransfer transferConfig2 = this.GetTransferConfig((int)gamePropsEquip.m_kCSEquipAddStarAttr.bCurrStar, this.GetTransferType(gamePropsEquip));
								if (transferConfig2 != null && transferConfig2.MatNum == 0)
								{
									bSkipMessage = true;
								}
							}
						}
					}
					else
					{
						// Outside the prop bag, the under-level case shows an OK-only box with no
						// handler, so the upgrade stops here.
						enmGameTextID = ENMGameTextID.TEXTID_NOT_CAN_UPGRADE_1_5;
						enmMessageBoxType = ENMMessageBoxType.OK;
						okHandler = null;
					}
				}
			}
			if (!bSkipMessage)
			{
				Singleton<UISys>.Instance.NotifyMessage(enmMessageBoxType, enmGameTextID, true, okHandler, null, null, null, false, true, 30, null, null, false, null, true);
			}
			else
			{
				this.MakeSureUpgradeEquip(null);
			}
		}
		else
		{
			Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "請先放入需要升級的紫色裝備", true, null, null, null, null, false, true, 30, null, null, false, null, true, 0u);
		}
	}

	private void MakeSureUpgradeEquip(object para)
	{
		this.ComfirmUp(null);
	}

	/// <summary>
	/// The bag position and item ID are taken now and passed into the coroutine. GameKernel runs
	/// the coroutine, not this component.
	/// </summary>
	private void ComfirmUp(object p)
	{
		if (this.m_kMainIconSour != null && this.m_kMainIconSour.Props != null)
		{
			ItemPos itemPos = new ItemPos();
			itemPos.iBag = (int)this.m_kMainIconSour.BagType;
			itemPos.iSlot = this.m_kMainIconSour.SlotIndex;
			ulong propsID = this.m_kMainIconSour.Props.PropsID;
			GameKernel.StartMonoCoroutine(this.StartEquipUp(itemPos, propsID));
		}
		else
		{
			Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "請先放入需要升級的紫色裝備", true, null, null, null, null, false, true, 30, null, null, false, null, true, 0u);
		}
	}

	private IEnumerator StartEquipUp(ItemPos mainitem, ulong ullGID)
	{
		bool a = true;
		// Toggling an already active effect off and on restarts it.
		if (this.m_objEffect.activeSelf)
		{
			this.m_objEffect.SetActive(false);
			this.m_objEffect.SetActive(true);
		}
		else
		{
			this.m_objEffect.SetActive(true);
		}
		Singleton<AudioManager>.Instance.PlayEvent(67);
		// The upgrade button stays grey from here until AfterUpgradeEquipment re-enables it.
		CyteTia.UI_Utl.SetButtonGrey(this.m_objStartUpgradeBtn, true, PublicResource.data.CommonGreyMaterial);
		yield return new WaitForSeconds(1.2f);
		// The protection flag is read after the 1.2-second wait, so a toggle during the effect
		// changes what is sent.
		Singleton<EquipmentSys>.Instance.ReqUpgradeEquipment(mainitem, ullGID, this.m_CheckMark.activeInHierarchy == a);
		yield break;
	}

	/// <summary>
	/// Deactivates an already active object before reactivating it, so a repeated result replays
	/// the effect.
	/// </summary>
	private void SetEffect(GameObject obj)
	{
		if (obj.activeSelf)
		{
			obj.SetActive(false);
			obj.SetActive(true);
		}
		else
		{
			obj.SetActive(true);
		}
	}

	/// <summary>
	/// Reads m_kMainIconSour.Props, so it needs a held source. The protected-star text appears only
	/// when bStarBeforeMove is above 0, and both custom string slots receive that value.
	/// </summary>
	private void Setprotecttest()
	{
		this.protecttext.enabled = false;
		GamePropsEquip gamePropsEquip = null;
		gamePropsEquip = (this.m_kMainIconSour.Props as GamePropsEquip);
		if (gamePropsEquip != null && gamePropsEquip.m_kCSEquipAddStarAttr != null && gamePropsEquip.m_kCSEquipAddStarAttr.bStarBeforeMove > 0)
		{
			this.protecttext.enabled = true;
			IGameTextManager igameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
			igameTextManager.SetCustomStringData(1, gamePropsEquip.m_kCSEquipAddStarAttr.bStarBeforeMove.ToString());
			igameTextManager.SetCustomStringData(2, gamePropsEquip.m_kCSEquipAddStarAttr.bStarBeforeMove.ToString());
			this.protecttext.text = igameTextManager.GetGameText(ENMGameTextID.TEXTID_UP_FAIL_TO_PROTECT_STAR);
		}
	}

	/// <summary>
	/// Reply handler. An iResult of 0 is success and picks an effect from bStarStatus. A non-zero
	/// iResult is shown as a game text ID.
	/// </summary>
	public void AfterUpgradeEquipment(CSResEquipUpgrade resData)
	{
		CyteTia.UI_Utl.SetButtonGrey(this.m_objStartUpgradeBtn, false, PublicResource.data.CommonGreyMaterial);
		if (resData.iResult == 0)
		{
			// A bStarStatus of 1 plays the plain success effect. A value of -1 plays StarEffectOK
			// and refreshes the protected-star text.
			if (resData.bStarStatus == 1)
			{
				this.SetEffect(this.m_objSuccessEffect);
			}
			else if (resData.bStarStatus == -1)
			{
				this.SetEffect(this.StarEffectOK);
				this.Setprotecttest();
			}
			else if (resData.bStarStatus == 0)
			{
				GamePropsEquip gamePropsEquip = null;
				gamePropsEquip = (this.m_kMainIconSour.Props as GamePropsEquip);
				if (gamePropsEquip != null && gamePropsEquip.m_kCSEquipAddStarAttr != null)
				{
					// m_kCSEquipAddStarAttr is null-checked here, like the other paths.
					EquipTransfer transferConfig = this.GetTransferConfig((int)gamePropsEquip.m_kCSEquipAddStarAttr.bCurrStar, this.GetTransferType(gamePropsEquip));
					if (transferConfig != null)
					{
						// With status 0, a transfer MatNum of 0 plays the plain success effect and
						// any other MatNum plays StarEffectwanmei. An item without star data also
						// gets StarEffectwanmei.
						if (transferConfig.MatNum == 0)
						{
							this.SetEffect(this.m_objSuccessEffect);
						}
						else
						{
							this.SetEffect(this.StarEffectwanmei);
						}
					}
				}
				else
				{
					this.SetEffect(this.StarEffectwanmei);
				}
			}
			Singleton<AudioManager>.Instance.PlayEvent(62);
		}
		else
		{
			Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)resData.iResult, true, null, null, null, null, false, true, 30, null, null, false, null, true);
		}
	}

	/// <summary>
	/// Shows the item's UpgradeUseTime against the global iMaxUpgradeTimes. The text is rebuilt
	/// even when hidden, using 0 when no item is held.
	/// </summary>
	private void UpdateLeftTime()
	{
		int num = 0;
		int iMaxUpgradeTimes = Singleton<GamePropsSys>.Instance.m_EquipMaxOpTimes.iMaxUpgradeTimes;
		if (this.m_kMainIconSour != null && this.m_kMainIconSour.Props != null)
		{
			GamePropsEquip gamePropsEquip = this.m_kMainIconSour.Props as GamePropsEquip;
			if (gamePropsEquip != null)
			{
				num = gamePropsEquip.UpgradeUseTime;
			}
			this.LeftTimeText.gameObject.SetActive(true);
		}
		else
		{
			this.LeftTimeText.gameObject.SetActive(false);
		}
		this.LeftTimeText.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXT_UPGRADE_LEFT_TIME, new string[]
		{
			num.ToString(),
			iMaxUpgradeTimes.ToString()
		});
	}
}
