/*
 * Lets the player pick a ride-skill book from the prop bag and request that the selected ride
 * learn the book's skill. SetBookItem stores the skill id and cost and enables the confirm button.
 * OnComfirmLearn runs a money check, rejects a skill the ride already has, asks for confirmation
 * on a non-major ride, snapshots the current skill ids into lastskillid and sends the request.
 * When OnLearnOk reports success, the book count drops and Fly sends an effect toward the new or
 * replaced slot, and OnFlyHit then redraws the icons. The learn and tween callbacks are attached
 * in OnEnable and detached in OnDisable, so results reach the panel only while it is enabled.
 */
#define YLM_LOG_ERROR_ON

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
	/// <summary>
	/// Sub-panel of the ride window; the host calls Init, ToggleShowHide, UpdateSubPanel and
	/// OnForceFocousSubpanel through the RideSubPanel overrides.
	/// </summary>
	internal class Ride_Skill : RideSubPanel
	{
		public GameObject m_SkillBookPanel;
		public GameObject m_SkillBookItem;
		public GameObject m_SkillBookScroolview;
		public IconBox m_BookSelectBTN;
		public GameObject m_SelectHint;
		/// <summary>
		/// Ten slots: ShowSkill fills one per skill the ride has and locks the rest.
		/// </summary>
		public IconBox[] SkillIcons = new IconBox[10];
		public SkillTips m_SkillTips;
		public Text m_SkillCost;
		public Image m_SkillMoneyType;
		public Transform m_flyeffect;
		public Transform m_Bornffect;
		public Transform m_Xuandingffect;
		/// <summary>
		/// Cost of the chosen book, picked by book color from the skill-grid entry for the next
		/// slot; SetBookItem sets it and the money check in OnComfirmLearn reads it.
		/// </summary>
		private int Curcost;
		public Button SkillComfirm;
		/// <summary>
		/// GID of the ride being shown; each action fetches a fresh RideInfo with it.
		/// </summary>
		private ulong m_CurSelectRide = 0;
		/// <summary>
		/// Skill id from the chosen book; zero means no book is ready, and OnComfirmLearn stops
		/// there.
		/// </summary>
		private uint m_uiCurLearnId = 0;
		/// <summary>
		/// Book handed in by OnForceFocousSubpanel; the next UpdateSubPanel with a different ride
		/// info selects it, then clears it.
		/// </summary>
		private GameProps forceshowProps = null;
		/// <summary>
		/// Vertical step between book rows; also the amount the scroll content grows per new row.
		/// </summary>
		private float m_SkillBookItemHeight = 94;

		private IRideSystem m_rideSystem = null;
		/// <summary>
		/// Compared by reference, so passing the same RideInfo object again skips the refresh.
		/// </summary>
		private RideInfo lastinfo = null;
		/// <summary>
		/// Resting position of the fly effect, captured in OnEnable; Fly starts the tween here and
		/// OnFlyEnd returns the effect here.
		/// </summary>
		private Vector3 m_flystartpos = Vector3.zero;
		/// <summary>
		/// Skill ids as they were before the learn request; OnLearnOk compares against them to find
		/// the slot to animate.
		/// </summary>
		private List<int> lastskillid = new List<int>();

		public override void Init()
		{
			m_rideSystem = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
			if (m_rideSystem == null)
			{
				Debug.Error("獲取坐騎系統接口失敗。");
				return;
			}
		}

		/// <summary>
		/// Started by OnFlyHit; hides the arrival effect one second after it appears.
		/// </summary>
		System.Collections.IEnumerator DisableXUexijieshu()
		{
			yield return new WaitForSeconds(1.0f);
			m_Bornffect.gameObject.SetActive(false);
			yield break;
		}

		/// <summary>
		/// Tween end callback: shows the arrival effect where the flyer stopped, resets the book
		/// slot and redraws the icons.
		/// </summary>
		void OnFlyHit()
		{
			m_Bornffect.gameObject.SetActive(true);
			m_Bornffect.transform.localPosition = m_flyeffect.transform.localPosition;
			clearAdd();
			// Must be hidden before ShowSkill, which returns without drawing while this effect is
			// active.
			m_Xuandingffect.gameObject.SetActive(false);
			if (m_rideSystem != null)
				ShowSkill(m_rideSystem.GetRideInfo(m_CurSelectRide));
			StartCoroutine(DisableXUexijieshu());
		}

		/// <summary>
		/// Registered as the tween's delay callback; hides the flyer and puts it back at its start
		/// position.
		/// </summary>
		void OnFlyEnd()
		{
			m_flyeffect.gameObject.SetActive(false);
			m_flyeffect.transform.localPosition = m_flystartpos;
		}

		public void OnClickSkill(int slot)
		{
			RideInfo selectedRideInfo = m_rideSystem.GetRideInfo(m_CurSelectRide);
			// Slots at or past the skill count are locked, so clicks on them show nothing.
			if (slot < selectedRideInfo.iSkillList.Length)
			{
				m_SkillTips.ShowTips(selectedRideInfo.iSkillList[slot], selectedRideInfo);
			}
		}

		public void OnEnable()
		{
			// Each += here has a matching -= in OnDisable, so repeated enable and disable does not
			// stack handlers.
			m_flyeffect.GetComponent<PosTween>().m_DelayCallBack += OnFlyEnd;
			m_flyeffect.GetComponent<PosTween>().m_OnTweenEndCallBack += OnFlyHit;

			m_flystartpos = m_flyeffect.localPosition;
			if (null == m_rideSystem)
			{
				// Init may have run before the ride system existed, so the lookup is retried here.
				m_rideSystem = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
			}
			m_rideSystem.m_OnLearnOKCallback += OnLearnOk;
		}

		public void OnDisable()
		{
			if (m_rideSystem != null)
			{
				m_rideSystem.m_OnLearnOKCallback -= OnLearnOk;
			}
			m_flyeffect.GetComponent<PosTween>().m_DelayCallBack -= OnFlyEnd;
			m_flyeffect.GetComponent<PosTween>().m_OnTweenEndCallBack -= OnFlyHit;
		}

		/// <summary>
		/// Success handler for a learn request. It first uses up one of the held book, then resets
		/// cost and currency for the next slot and picks the slot to animate.
		/// </summary>
		void OnLearnOk(int CurSkillCount)
		{
			//删除缓存的技能书
			IGamePropsSys propsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
			if (propsSys != null)
			{
				var pack = propsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
				if (pack != null)
				{
					// When the held stack reaches zero, the bag cell holding that config id is
					// looked up and removed.
					m_BookSelectBTN.Props.Count--;
					if (m_BookSelectBTN.Props.Count == 0)
					{
						int StoreIndex = -1;
						if (pack.GetPropsByPropsID(m_BookSelectBTN.Props.ItemConfigID, ref StoreIndex))
						{
							pack.RemoveCellProps(StoreIndex);
						}
					}
				}
			}

			RideInfo selectedRideInfo = m_rideSystem.GetRideInfo(m_CurSelectRide);
			m_SkillCost.text = "0";
			// The skill count is used as the grid index, so the currency shown is the one for the
			// next empty slot.
			m_SkillMoneyType.sprite = ((ICurrencySys)GameKernel.Get(EServiceType.CurrencySys)).GetCurrencyIcon((net.EnmMoneyType)m_rideSystem.GetSkillGridInfo(selectedRideInfo.iSkillList.Length).Type);
			m_uiCurLearnId = 0;

			// More skills than in the snapshot means a new slot was filled. Example: the snapshot
			// held 3 ids and the list now has 4, so Fly(4) targets SkillFrame4, the fourth slot.
			if (selectedRideInfo.iSkillList.Length > lastskillid.Count)
			{
#region 增加的新技能位
				//播放动画
				Fly(selectedRideInfo.iSkillList.Length);

#endregion
			}
			else
			{
#region 技能覆盖
				// Same count means a skill was replaced; the first index whose id differs picks
				// the slot. Example: a difference at index 1 gives Fly(2). If no id differs,
				// nothing is animated.
				for (int i = 0; i < selectedRideInfo.iSkillList.Length; ++i)
				{
					if (selectedRideInfo.iSkillList[i] != lastskillid[i])
					{
						//播放动画
						Fly(i + 1);
						break;
					}
				}
#endregion
			}
		}

		public void OnComfirmLearn()
		{
			// With no book chosen, the hint is shown and both its tweens are started, and nothing
			// is sent.
			if (m_BookSelectBTN.Props == null)
			{
				m_SelectHint.SetActive(true);
				m_SelectHint.GetComponent<SizeTween>().BeginTween();
				m_SelectHint.GetComponent<AlphaTween>().BeginTween();
				return;
			}

			// The button is greyed before the money check, so a second click cannot start another
			// request; only SetBookItem enables it again.
			SkillComfirm.interactable = false;
			UI_Utl.SetButtonGrey(SkillComfirm.gameObject, true);
			if (m_uiCurLearnId == 0)
			{
				return;
			}
			else
			{
				RideInfo CurRideInfo = m_rideSystem.GetRideInfo(m_CurSelectRide);
				pelnelix.SkillGrid selectedSkill = m_rideSystem.GetSkillGridInfo(CurRideInfo.iSkillList.Length);
				// Currency comes from the grid entry for the next slot and the amount from
				// Curcost; the remaining checks run inside the callback passed to the money check.
				MoneyManager.Instance.CheckMoneyIsEnough((net.EnmMoneyType)selectedSkill.Type, Curcost, () =>
				{
					for (int i = 0; i < CurRideInfo.iSkillList.Length; ++i)
					{
						// The book's skill is already on this ride: a message is shown and no
						// request is sent.
						if (m_uiCurLearnId == CurRideInfo.iSkillList[i])
						{
							IGameTextManager textMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
							textMgr.ShowGameText(ENMGameTextID.MESSAGEBOX_LEARNED_SKILL);
							return;
						}
					}

					// A ride that is not the major ride goes through an OK/Cancel box, which
					// passes CurRideInfo back to ComfirmLearn.
					if (m_CurSelectRide != m_rideSystem.GetMajorRideGID())
					{
						string message = ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText(ENMGameTextID.MESSAGEBOX_SKILL_NOTMAJORRIDE);
						Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, message, false, ComfirmLearn, CurRideInfo);
					}
					else
					{
						ComfirmLearn(CurRideInfo);
					}
				});
			}
		}

		/// <summary>
		/// Takes object so that it can serve as the message-box callback. The snapshot must be
		/// taken before the request, or OnLearnOk would have nothing to compare against.
		/// </summary>
		private void ComfirmLearn(object p)
		{
			RideInfo CurRideInfo = (RideInfo)p;
			lastskillid.Clear();
			for (int i = 0; i < CurRideInfo.iSkillList.Length; ++i)
			{
				lastskillid.Add(CurRideInfo.iSkillList[i]);
			}
			m_rideSystem.RequestLearnSkill(m_CurSelectRide, m_uiCurLearnId);
		}

		private int GetSkillCost(int skillcount)
		{
			return 0;
		}

		public void OnHelp()
		{
			IHelpSys helpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
			if (helpSys != null)
			{
				helpSys.ActiveHelpPage(403);
			}
		}

		/// <summary>
		/// Only items whose first function id is 22 are treated as skill books; value[0] of that
		/// function holds the skill id. The cost depends on the book color (1 to 4) and on the grid
		/// entry for the next slot. Example: for a ride with 2 skills and a color-3 book, Curcost
		/// is LevelThreeConsume of grid entry 2. Any other color leaves Curcost unchanged.
		/// </summary>
		private void SetBookItem(GameProps props)
		{
			#region 设置需要
			GamePropsItem item = props as GamePropsItem;
			if (null != item)
			{
				if (item.m_kGoodsBaseInfo.FuncParams[0].FauncID == 22)
				{
					uint skillid = 0;
					RideInfo info = m_rideSystem.GetRideInfo(m_CurSelectRide);
					skillid = (uint)item.m_kGoodsBaseInfo.FuncParams[0].value[0];
					m_BookSelectBTN.SetProps(item, 67);
					Text txt = m_BookSelectBTN.transform.FindChild("ItemName").GetComponent<Text>();
					txt.gameObject.SetActive(true);
					txt.text = item.PropsName;
					GameObject topic = (m_BookSelectBTN.transform.FindChild("Image").gameObject);
					topic.SetActive(false);
					txt.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)item.m_kGoodsBaseInfo.Color);
					switch (item.m_kGoodsBaseInfo.Color)
					{
						case 1:
							Curcost = (int)m_rideSystem.GetSkillGridInfo(info.iSkillList.Length).LevelOneConsume;
							break;
						case 2:
							Curcost = (int)m_rideSystem.GetSkillGridInfo(info.iSkillList.Length).LevelTwoConsume;
							break;
						case 3:
							Curcost = (int)m_rideSystem.GetSkillGridInfo(info.iSkillList.Length).LevelThreeConsume;
							break;
						case 4:
							Curcost = (int)m_rideSystem.GetSkillGridInfo(info.iSkillList.Length).LevelFourConsume;
							break;
					}
					// Closes the book list now that a book is chosen; the book slot itself keeps
					// the chosen item.
					CLeanPanel();
					m_BookSelectBTN.transform.FindChild("Text").gameObject.SetActive(false);
					SkillComfirm.interactable = true;
					UI_Utl.SetButtonGrey(SkillComfirm.gameObject, false);
					net.EnmMoneyType mtype = (net.EnmMoneyType)m_rideSystem.GetSkillGridInfo(info.iSkillList.Length).Type;
					m_SkillCost.text = TextUtility.GetPriceStr(mtype, Curcost, false);
					m_uiCurLearnId = skillid;
				}
				else
				{
					Debug.Error("馬技能書功能值不為22，這個值策劃說好不改的");
				}
			}
			else
			{
				Debug.Error("馬技能書不是物品？？");
			}
			#endregion
		}

		public void OnSelectSkillBook(GameObject item)
		{
			// Each row keeps its book in the IconBox on its Icon child, which AddSkillBookItem
			// fills.
			var iconchild = item.transform.FindChild("Icon");
			if (iconchild != null)
			{
				IconBox box = iconchild.GetComponent<IconBox>();
				if (box != null)
				{
					SetBookItem(box.Props);
				}
			}
		}

		public override void OnForceFocousSubpanel(int reason, params object[] paras)
		{
			// Only reason 1 (a skill book) is handled; the book is applied later, in
			// UpdateSubPanel.
			if (reason == 1)//ForceFocousReason = 1 技能书
			{
				forceshowProps = paras[0] as GameProps;
			}

		}

		public void OnSkillBookOpen()
		{
			RideInfo info = m_rideSystem.GetRideInfo(m_CurSelectRide);
			// A ride in state 3 blocks the book list and shows the travel message instead.
			if (info.bRideState == 3)
			{
				IGameTextManager textSys = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
				textSys.ShowGameText(ENMGameTextID.MESSAGEBOX_RIDE_TRAVEL);
				return;
			}
			IGamePropsSys propsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
			if (propsSys != null)
			{
				var pack = propsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
				if (pack != null)
				{
					List<GamePropsItem> AllPropsBySubType = pack.GetAllPropsBySubType(EnmPropsItemSubType.eItemStoneRideSkill);

					// With no books in the bag, the acquisition channel opens and the book button
					// is deselected.
					if (AllPropsBySubType.Count == 0)
					{
						IAchieveChannelSys achievesys = (IAchieveChannelSys)GameKernel.Get(EServiceType.AchieveChannelSys);
						achievesys.ShowAchieveChannel(33);
						m_BookSelectBTN.Selected = false;
						return;
					}
					// Counts only non-null entries, so the rows stay contiguous even if the bag
					// list holds nulls.
					int index = 0;
					for (int i = 0; i < AllPropsBySubType.Count; ++i)
					{
						if (AllPropsBySubType[i] != null)
						{
							AddSkillBookItem(index, AllPropsBySubType[i]);
							index++;
						}
						else
						{
							Debug.Error("GetAllPropsBySubType返回的子類型物品有null");
						}
					}
					m_SkillBookPanel.SetActive(true);
				}
			}
		}

		public void OnSkillBookCloseBtn()
		{
			clearAdd();
			CLeanPanel();
		}

		/// <summary>
		/// Rows are only deactivated, not destroyed, so AddSkillBookItem can reuse them the next
		/// time the list opens.
		/// </summary>
		private void CLeanPanel()
		{
			m_SkillBookPanel.SetActive(false);
			m_BookSelectBTN.Selected = false;
			for (int childindex = 0; childindex < m_SkillBookScroolview.transform.childCount; ++childindex)
			{
				m_SkillBookScroolview.transform.GetChild(childindex).gameObject.SetActive(false);
			}
		}

		/// <summary>
		/// Puts the book slot back to its empty placeholder look and greys confirm; m_uiCurLearnId
		/// is left as it is.
		/// </summary>
		private void clearAdd()
		{
			m_BookSelectBTN.Clear(false);
			m_SkillCost.text = "0";
			GameObject topic = (m_BookSelectBTN.transform.FindChild("Image").gameObject);
			topic.SetActive(true);
			m_BookSelectBTN.transform.FindChild("Text").gameObject.SetActive(true);
			m_BookSelectBTN.transform.FindChild("ItemName").gameObject.SetActive(false);
			SkillComfirm.interactable = false;
			UI_Utl.SetButtonGrey(SkillComfirm.gameObject, true);
		}

		/// <summary>
		/// Reuses the child at position addcount when one exists, otherwise clones the template. A
		/// clone goes below the existing rows. Example: with 3 rows it is placed 3 × 94 = 282 units
		/// lower, and the content grows by 94.
		/// </summary>
		private void AddSkillBookItem(int addcount, GamePropsItem item)
		{
			int childcount = m_SkillBookScroolview.transform.childCount;
			GameObject child = null;
			if (addcount < childcount)
			{
				child = m_SkillBookScroolview.transform.GetChild(addcount).gameObject;
				child.SetActive(true);
			}
			else
			{
				child = GameObject.Instantiate(m_SkillBookItem) as GameObject;
				RectTransform rect = child.GetComponent<RectTransform>();
				Vector3 oldposition = rect.localPosition;
				Vector2 oldanchoredPos = rect.anchoredPosition;
				Vector2 oldsizedelta = rect.sizeDelta;
				// Reparenting can change local position, scale and size, so the template's values
				// are saved before and restored after.
				child.transform.SetParent(m_SkillBookScroolview.transform);

				child.transform.localScale = Vector3.one;
				child.GetComponent<RectTransform>().localPosition = oldposition;
				child.GetComponent<RectTransform>().anchoredPosition = oldanchoredPos;
				child.GetComponent<RectTransform>().sizeDelta = oldsizedelta;
				child.transform.localPosition -= new Vector3(0, childcount * m_SkillBookItemHeight, 0);

				RectTransform rt = m_SkillBookScroolview.GetComponent<RectTransform>();
				Vector2 sz = rt.sizeDelta;
				rt.sizeDelta = sz + new Vector2(0, m_SkillBookItemHeight);
			};
			Transform icontrans = child.transform.FindChild("Icon");
			if (icontrans != null)
			{
				IconBox icon = icontrans.GetComponent<IconBox>();
				icon.SetProps(item, 67);
				// Books of color 1 or lower get no quality frame or effect layer.
				if (item.Color <= 1)
				{
					//颜色不是白色，已经在icon处设置
					icon.ClearLayer(EnumIconBoxLayer.PropsColor_Layer, false);
					icon.ClearLayer(EnumIconBoxLayer.PropsEffect_Layer, false);
				}
				icon.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
				icon.SelectionType = EnmuIconSelectionType.RadioSelection;
			}
			Text txt = child.transform.FindChild("Name").GetComponent<Text>();
			txt.text = item.m_kGoodsBaseInfo.ItemName;
		}

		public override void ToggleShowHide(bool isshow, RideInfo info)
		{
			if (null == info)
			{
				return;
			}

			// Refreshes only when showing a different RideInfo object; hiding, or showing the same
			// object again, changes nothing.
			if (isshow && lastinfo != info)
			{
				clearAdd();
				net.EnmMoneyType mtype = (net.EnmMoneyType)m_rideSystem.GetSkillGridInfo(info.iSkillList.Length).Type;
				m_CurSelectRide = info.ullRideGID;

				ShowSkill(info);
				m_SkillCost.text = "0";
				m_SkillMoneyType.sprite = ((ICurrencySys)GameKernel.Get(EServiceType.CurrencySys)).GetCurrencyIcon(mtype);

				lastinfo = info;
			}
		}

		/// <summary>
		/// id is a 1-based slot number that matches a sibling named SkillFrame plus id. The tween
		/// ends 36 units right of and 36 units below that frame's local position. Turning on the
		/// selection effect freezes ShowSkill until OnFlyHit hides it.
		/// </summary>
		public void Fly(int id)
		{
			m_Xuandingffect.gameObject.SetActive(true);
			m_Bornffect.gameObject.SetActive(false);
			m_flyeffect.gameObject.SetActive(true);
			PosTween tween = m_flyeffect.GetComponent<PosTween>();
			tween.Startpos = m_flystartpos;
			Transform move = m_flyeffect.parent.FindChild("SkillFrame" + id);
			tween.Endpos = new Vector3(move.localPosition.x + 36, move.localPosition.y - 36, 0);
			tween.BeginTween();

		}

		/// <summary>
		/// Returns without drawing while the selection effect is on, so icons update only after the
		/// fly animation lands. Slots below the skill count get their icon and quality layers and
		/// are unlocked; the rest up to ten are cleared, made non-selectable and locked.
		/// </summary>
		private void ShowSkill(RideInfo selectedRideInfo)
		{
			int i = 0;
			if (m_Xuandingffect.gameObject.activeSelf)
			{
				return;
			}
			for (i = 0; i < selectedRideInfo.iSkillList.Length; ++i)
			{

				RideSkillInfo info = m_rideSystem.GetRideSkillInfo(selectedRideInfo.iSkillList[i]);
				SkillIcons[i].Selected = false;
				if (info != null)
				{
					SkillIcons[i].SetIconImage(EnumIconBoxLayer.PropsImage_Layer, info.m_icon);
					SkillIcons[i].SelectionType = EnmuIconSelectionType.RadioSelection;
					if (info.m_Color > 1)
					{
						SkillIcons[i].SetIconQualityColor(info.m_Color);
					}
					else
					{
						SkillIcons[i].ClearLayer(EnumIconBoxLayer.PropsColor_Layer, false);
						SkillIcons[i].ClearLayer(EnumIconBoxLayer.PropsEffect_Layer, false);
					}
				}
				else
				{
					Debug.Error("找不到坐騎技能ID" + selectedRideInfo.iSkillList[i]);
				}
				SkillIcons[i].transform.FindChild("Lock").gameObject.SetActive(false);
			}

			for (; i < 10; ++i)
			{
				SkillIcons[i].Selected = false;
				SkillIcons[i].ClearLayer(EnumIconBoxLayer.PropsImage_Layer, false);
				SkillIcons[i].ClearLayer(EnumIconBoxLayer.PropsColor_Layer, false);
				SkillIcons[i].ClearLayer(EnumIconBoxLayer.PropsEffect_Layer, false);
				SkillIcons[i].SelectionType = EnmuIconSelectionType.NonSelectable;
				SkillIcons[i].transform.FindChild("Lock").gameObject.SetActive(true);
			}
		}

		/// <summary>
		/// Acts only when a different RideInfo object arrives. The learn id and cost are reset only
		/// when the ride GID changes. A null info clears the book slot and is stored, but draws
		/// nothing.
		/// </summary>
		public override void UpdateSubPanel(RideInfo selectedRideInfo)
		{
			if (lastinfo != selectedRideInfo)
			{
				clearAdd();
				if (selectedRideInfo != null)
				{
					if (m_CurSelectRide != selectedRideInfo.ullRideGID)
					{
						m_uiCurLearnId = 0;
						m_SkillCost.text = "0";
					}
					m_CurSelectRide = selectedRideInfo.ullRideGID;
					ShowSkill(selectedRideInfo);
					if (null != forceshowProps)
					{
						// Runs after ShowSkill so that SetBookItem reads the skill count of the
						// newly selected ride.
						SetBookItem(forceshowProps);
						forceshowProps = null;
					}
				}
				lastinfo = selectedRideInfo;
			}
		}

	}
}
