/*
 * A purchase dialog for one shop item. Show asks the UI system to load the dialog, and _OnUILoaded
 * hands the item to _InitUI, which resolves the shop from the item's data source and fills the
 * view through UpdateUI. The add, subtract and Max buttons keep the quantity field between 1 and
 * MAX_VALUE, and each change recolors and reprices the cost through UpdateCost. A Buy click first
 * runs a money check, then a level warning, then a gender warning for equipment. DoBuyIt then
 * sends the captured quantity and closes the dialog, and buy results from the shop refresh the
 * remaining-limit text.
 */
#define YLM_LOG_ERROR_ON

using UnityEngine;
using UnityEngine.UI;
using System;

namespace CyteTia
{
	 public class ShopBuyUI : MonoBehaviour {

		/// <summary>
		/// Upper bound of the quantity field. Add clamps to it and Max starts from it, but a typed
		/// value above it only raises a popup and is not clamped.
		/// </summary>
		private const int MAX_VALUE = 99;

		public IconBox m_Icon;
		public Text m_Title;
		public Text m_Brief;
		public Text m_Price;
		public InputField m_Input;
		public Image m_CurrencyIcon;

		public Text m_LeftCount;
        
		/// <summary>
		/// Quantity parsed from the input when Buy is clicked. RequestPurchaseItem sends this
		/// value, not the field's text at the moment the confirmation chain finishes.
		/// </summary>
		private int m_iPurchaseCount;
		/// <summary>
		/// Stays -1 until the first Buy click, then holds unit price times quantity as passed to
		/// the money check.
		/// </summary>
		private int m_nPurchasedItemTotalCost = -1; //已购买物品的总价格

		//商品信息
		private ShopItemInfo m_ItemInfo;
		
		/// <summary>
		/// Resolved in _InitUI from the item's data source. UpdateUI subscribes to its buy-result
		/// event and OnDestroy unsubscribes.
		/// </summary>
		private IShop m_shop;

		public static void Show(ShopItemInfo item)
		{
			IUISys UISys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
			if (UISys != null)
			{
				// The item travels as the callback parameter, so _OnUILoaded can hand it to the
				// newly loaded instance.
				UISys.ReqLoadUI(UIID.UIID_ShopBuyUI, _OnUILoaded, item, UILayer.UILayer_Illegal);
			}
		}

		public static void _OnUILoaded(object para, GameObject go)
		{
			// A failed load gives a null object, and nothing is initialized then.
			if (go == null)
			{
				return;
			}

			ShopItemInfo iteminfo = (ShopItemInfo)para;
			ShopBuyUI ui = go.GetComponent<ShopBuyUI>();
			if (null != ui)
			{
				ui._InitUI(iteminfo);
			}
		}

		public void _InitUI(ShopItemInfo item)
		{
            m_ItemInfo = item;
			IShopSys shopSys = CyteTia.Framework.GameKernel.Get<IShopSys>(EServiceType.ShopSystem);
			// m_shop must be set before UpdateUI, because UpdateUI subscribes to its event.
			m_shop = shopSys.GetShop(item.dataSource);
			UpdateUI();
		}
		
		public void OnClose()
		{
		    Close();
		}

		public void OnDestroy()
		{
			// Removes the handler so the shop no longer calls into a destroyed dialog.
			m_shop.eventOnResBuy -= OnResBuy;

			m_Icon = null;
			m_Title = null;
			m_Brief = null;
            m_Price = null;
            m_Input = null;
            m_CurrencyIcon = null;

            m_LeftCount = null;
		}

		/// <summary>
		/// Static because it destroys the dialog by UI id through the UI system; both OnClose and
		/// DoBuyIt go through it.
		/// </summary>
		public static void Close()
		{
			IUISys UISys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);

			if (UISys != null)
			{
				UISys.DestroyUI(UIID.UIID_ShopBuyUI);
			}
		}

		public void OnClickAdd()
		{
			int value = int.Parse(m_Input.text);
			// Example: 98 becomes 99, while 99 or any larger value stays at 99.
			if (value >= MAX_VALUE)
			{
				value = MAX_VALUE;
			}
			else
			{
				value += 1;
			}

			m_Input.text = value.ToString();
		}

		public void OnClickSubstact()
		{
			int value = int.Parse(m_Input.text);
			// 1 is the floor: 0 or a negative value resets to 1, and 5 becomes 4.
			if (value <= 1)
			{
				value = 1;
			}
			else
			{
				value -= 1;
			}

			m_Input.text = value.ToString();
		}

		public void OnValueChaned(string val)
		{
			int value = int.Parse(val);
			// A value above 99 only shows a popup; the text is kept and UpdateCost still prices
			// it.
			if (value > MAX_VALUE)
			{
				IGameTextManager textMgr = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
				textMgr.ShowGameText("輸入數量超出範圍", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White);
			}

			UpdateCost();
		}

		public void OnClickMax()
		{
			//取3者的最小值
			int val = MAX_VALUE;
			// A negative player limit is skipped, so it adds no cap.
			if (m_ItemInfo.iPlayerLimitCnt >= 0)
			{
				val = val <= m_ItemInfo.iPlayerLimitCnt ? val : m_ItemInfo.iPlayerLimitCnt;
			}

			//钱够买几个
			int count = GetMaxCountAffordable();
			// If the balance in the item's own money type affords none, the Ex variant retries
			// with a gold or silver balance for money types 2 and 4.
			if (count <= 0)
			{
				count = GetMaxCountAffordableEx();
			}
			if (count <= 0)
			{
				// The result never goes below 1. Example: cap 99, player limit 5, balance 300 at
				// price 100 gives min(99, 5, 3) = 3.
				count = 1;
			}
			val = val >= count ? count : val;

			m_Input.text = val.ToString();

			UpdateCost();
		}

		public void UpdateUI()
		{
			if (m_ItemInfo == null)
			{
				return;
			}

			IGamePropsSys m_PropsSys = CyteTia.Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
			GameProps game_props = m_PropsSys.BuildGameProps((uint)m_ItemInfo.iItemID);
			if (game_props == null)
			{
				Debug.Error("m_ItemInfo.iItemID: " + m_ItemInfo.iItemID + " 不存在， 商城配置错误！");
				return;
			}

			game_props.SetBindStatus(0); //设置为商品绑定属性
			game_props.SetBindAttr(m_ItemInfo.bIsBind);

			m_Icon.SetProps(game_props, 591);
			m_Brief.text = m_ItemInfo.strBrief;
			m_Title.text = game_props.PropsName;
			UpdateCost();
			UpdateLeft();

			ICurrencySys currencySys = CyteTia.Framework.GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);
			if (currencySys != null)
			{
				m_CurrencyIcon.sprite = currencySys.GetCurrencyIcon((net.EnmMoneyType)m_ItemInfo.bMoneyType);
			}

			// Removing before adding keeps a single subscription when UpdateUI runs more than
			// once.
			m_shop.eventOnResBuy -= OnResBuy;
			m_shop.eventOnResBuy += OnResBuy;
		}

		public void OnClickBuy()
		{
            m_iPurchaseCount = int.Parse(m_Input.text);
			if (m_ItemInfo == null)
			{
				return;
			}
            
			// A nonzero actual price overrides the original price, the same rule that UpdateCost
			// and IsMoneyEnough use. Example: actual 0, original 50, quantity 3 gives 150.
			m_nPurchasedItemTotalCost = (m_ItemInfo.iActualPrice != 0) ?
				m_ItemInfo.iActualPrice * m_iPurchaseCount :
				m_ItemInfo.iOriPrice * m_iPurchaseCount;

			IMoneyManager MoneyManager = CyteTia.Framework.GameKernel.Get<IMoneyManager>(EServiceType.MoneyManager);
              if (MoneyManager != null)
              {
                  // The confirmation chain continues only through the passed callback.
                  MoneyManager.CheckMoneyIsEnough((net.EnmMoneyType)m_ItemInfo.bMoneyType, m_nPurchasedItemTotalCost, OnShopDialog_MessageboxCallBack);
              }
		}

		private void OnResBuy(int iProductID, int iPlayerLeft, int iWorldLeft)
		{
			// Results for other products of the same shop are ignored.
			if (iProductID != m_ItemInfo.iProductID)
			{
				return;
			}

			// Server-reported remaining counts replace the local ones, so later Max and UpdateCost
			// calls use the new limits.
			m_ItemInfo.iPlayerLimitCnt = iPlayerLeft;
			m_ItemInfo.iWorldLimitCnt = iWorldLeft;
			UpdateLeft();
		}

        private void UpdateLeft()
        {

            // A negative count shows nothing for that kind. Counts shown are green above zero and
            // red at zero, and the text is empty when both counts are negative.
            if (m_ItemInfo.iPlayerLimitCnt >= 0)
            {
                if (m_ItemInfo.iWorldLimitCnt >= 0)
                {
                    if (m_ItemInfo.iPlayerLimitCnt > 0 && m_ItemInfo.iWorldLimitCnt > 0)
                    {
                        m_LeftCount.text = string.Format("剩餘購買數量:<color=#00ff00>{0}</color> 全服剩餘<color=#00ff00>{1}</color>",
                                m_ItemInfo.iPlayerLimitCnt, m_ItemInfo.iWorldLimitCnt);
                    }
                    else if (m_ItemInfo.iPlayerLimitCnt == 0 && m_ItemInfo.iWorldLimitCnt > 0)
                    {
                        m_LeftCount.text = string.Format("剩餘購買數量:<color=#ff0000>{0}</color> 全服剩餘<color=#00ff00>{1}</color>",
                                m_ItemInfo.iPlayerLimitCnt, m_ItemInfo.iWorldLimitCnt);
                    }
                    else if (m_ItemInfo.iPlayerLimitCnt > 0 && m_ItemInfo.iWorldLimitCnt == 0)
                    {
                        m_LeftCount.text = string.Format("剩餘購買數量:<color=#00ff00>{0}</color> 全服剩餘<color=#ff0000>{1}</color>",
                                m_ItemInfo.iPlayerLimitCnt, m_ItemInfo.iWorldLimitCnt);
                    }
                    else if (m_ItemInfo.iPlayerLimitCnt == 0 && m_ItemInfo.iWorldLimitCnt == 0)
                    {
                        m_LeftCount.text = string.Format("剩餘購買數量:<color=#ff0000>{0}</color> 全服剩餘<color=#ff0000>{1}</color>",
                                m_ItemInfo.iPlayerLimitCnt, m_ItemInfo.iWorldLimitCnt);
                    }  
                }
                else
                {
                    if (m_ItemInfo.iPlayerLimitCnt > 0)
                    {
                        m_LeftCount.text = string.Format("剩餘購買數量:<color=#00ff00>{0}</color>",
                                m_ItemInfo.iPlayerLimitCnt);
                    }
                    else
                    {
                        m_LeftCount.text = string.Format("剩餘購買數量:<color=#ff0000>{0}</color>",
                                m_ItemInfo.iPlayerLimitCnt);
                    }
                }
            }
			else
			{
                if (m_ItemInfo.iWorldLimitCnt >= 0)
                {
                    if (m_ItemInfo.iWorldLimitCnt > 0)
                    {
                        m_LeftCount.text = string.Format("全服剩餘<color=#00ff00>{0}</color>",
                                m_ItemInfo.iWorldLimitCnt);
                    }
                    else
                    {
                        m_LeftCount.text = string.Format("全服剩餘<color=#ff0000>{0}</color>",
                                m_ItemInfo.iWorldLimitCnt);
                    }
                }
                else
                {
					m_LeftCount.text = string.Empty;
                }
			}
		}

		private void OnShopDialog_MessageboxCallBack()
		{
			IGamePropsSys m_PropsSys = CyteTia.Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
			GameProps game_props = m_PropsSys.BuildGamePropsForMallUI((uint)m_ItemInfo.iItemID);
			if (game_props == null)
			{
				Debug.Error("m_Item.iItemID: " + m_ItemInfo.iItemID + " 不存在， 商城配置错误！");
				return;
			}

            //角色等级是否低于商品使用等级
            if (ActorUtility.GetHeroLevel() < game_props.PropsUseLevel)
			{
				IUISys uiSys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
				if (uiSys != null)
				{
					// game_props is passed along so that LevelCheck gets the same argument on the
					// confirmed path as on the direct path.
					uiSys.NotifyMessage(
						ENMMessageBoxType.OK_CANCEL, (ENMGameTextID)280064, false,
						LevelCheck, game_props);
				}
			}
			else
			{
				LevelCheck(game_props);
			}
            
		}

		/// <summary>
		/// Runs after the level step. For equipment it compares the item's gender with the hero's,
		/// and a missing hero ends the game with a message box.
		/// </summary>
		private void LevelCheck(object o)
		{
			IActorManager actorManager = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
			SceneActor actor = actorManager.GetHero();
			if (actor == null)
			{
				Debug.Error("取不到角色性别？？？");
				SysUtl.NotifyQuitGame(ENMMessageBoxType.OK, "角色異常，請聯繫客服");
				return;
			}

			GameProps game_props = (GameProps)o;
			if (game_props.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
			{
				GamePropsEquip equip_props = o as GamePropsEquip;
				byte character_gender = actor.Attribute.GetByteAttribute((int)attribute_def.ACTOR_ATTR_GENDER);
                // An equip Gender of 3 skips the comparison and buys at once. A mismatch asks for
                // confirmation first, and confirming calls DoBuyIt.
                if (equip_props.Gender == 3)
                {
                    DoBuyIt();
                }
                else if (character_gender != equip_props.Gender)
                {
                    IUISys uiSys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (uiSys != null)
                    {
                        uiSys.NotifyMessage(
                            ENMMessageBoxType.OK_CANCEL, (ENMGameTextID)280065, false,
                            DoBuyIt);
                    }
                }
                else
                {
                    DoBuyIt();
                }
			}
			else
			{
				DoBuyIt();
			}
		}

		
		/// <summary>
		/// The optional parameter lets this method serve both as a direct call and as the message
		/// box callback.
		/// </summary>
		void DoBuyIt(object o = null)
		{
            RequestPurchaseItem();
            Close();
		}

		protected void RequestPurchaseItem()
		{
			if (m_shop != null && m_ItemInfo != null)
			{
                m_shop.RequestPurchaseItem(m_ItemInfo, m_iPurchaseCount);
			}
		}

		private void UpdateCost()
		{
			// Parses the field on each call, so color and cost follow the current text.
			int val = int.Parse(m_Input.text);

			if (IsMoneyEnough(val))
			{
				// The price shows warm yellow when affordable and red otherwise.
				m_Price.color = new Color32(255, 220, 81, 234);
			}
			else
			{
				m_Price.color = Color.red;
			}



			// Long multiplication keeps a large price times quantity from wrapping before display.
			long cost = (m_ItemInfo.iActualPrice != 0) ?
                    (long)m_ItemInfo.iActualPrice * val :
                    (long)m_ItemInfo.iOriPrice * val;

			if (m_ItemInfo.bMoneyType == (int)net.EnmMoneyType.ENM_MONEY_TYPE_SILVER
				|| m_ItemInfo.bMoneyType == (int)net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER)
			{
				m_Price.text = TextUtility.GetSilverStr((int)cost);
			}
			else
			{
				m_Price.text = cost.ToString();
			}

			// Going over a non-negative player limit only shows a warning; nothing is clamped.
			if (m_ItemInfo.iPlayerLimitCnt >= 0 && m_ItemInfo.iPlayerLimitCnt < val)
			{
				IGameTextManager textMgr = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
				textMgr.ShowGameText("輸入數量超出範圍", enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White);
			}
		}

		/// <summary>
		/// Reads the hero's balance for a money type from actor attributes. Unlisted types fall
		/// back to ActorUtility, and the result is 0 when there is no hero.
		/// </summary>
		private long GetMoney(net.EnmMoneyType bMoneyType)
		{
			IActorManager actorManager = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
			SceneActor actor = actorManager.GetHero();
			long currMoney = 0;
            if (actor != null)
            {
                switch (bMoneyType)
                {
                    case net.EnmMoneyType.ENM_MONEY_TYPE_GOLD:
                        {
                            currMoney = (long)actor.Attribute.GetLongAttribute((int)attribute_def.ACTOR_ATTR_TOTALGOLD);
                        }
                        break;
                    case net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD:
                        {
                            currMoney = (long)actor.Attribute.GetLongAttribute((int)attribute_def.ACTOR_ATTR_BIND_GOLD);
                        }
                        break;
                    case net.EnmMoneyType.ENM_MONEY_TYPE_SILVER:
                        {
                            currMoney = (long)actor.Attribute.GetLongAttribute((int)attribute_def.ACTOR_ATTR_SILVER);
                        }
                        break;
                    case net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER:
                        {
                            currMoney = (long)actor.Attribute.GetLongAttribute((int)attribute_def.ACTOR_ATTR_BIND_SILVER);
                        }
                        break;
                    case net.EnmMoneyType.ENM_MONEY_TYPE_ARM_MERIT:
                        {
                            currMoney = (long)actor.Attribute.GetLongAttribute((int)attribute_def.ACTOR_ATTR_POINT_TOTALK);
                        }
                        break;
                    case net.EnmMoneyType.ENM_MONEY_TYPE_FAMILY_SALARY: // 帮贡
                        {
                            currMoney = (long)actor.Attribute.GetIntAttribute((int)attribute_def.ACTOR_ATTR_SCHOOL_CONTRIBUTE);
                        }
                        break;
                    case net.EnmMoneyType.ENM_MONEY_TYPE_KUAFU_ARMMERIT:
                        currMoney = (long)actor.Attribute.GetLongAttribute((int)attribute_def.ACTOR_ATTR_NEED_KUAFU_ARMMERIT);
                        break;
                    default:
                        currMoney = (long)ActorUtility.GetActorMoneyByType(actor, bMoneyType);
                        break;
                }
            }
			return currMoney;
		}


		private bool IsMoneyEnough(int nBuyCount)
		{
			bool canBuy = false;

			if (m_ItemInfo != null)
			{
				long currMoney = GetMoney((net.EnmMoneyType)m_ItemInfo.bMoneyType);

				long totalPrice = (m_ItemInfo.iActualPrice != 0) ?
					    (long)m_ItemInfo.iActualPrice * nBuyCount :
					    (long)m_ItemInfo.iOriPrice * nBuyCount;

				// A balance equal to the total price counts as enough.
				if (currMoney < totalPrice)
				{
					canBuy = false;
				}
				else
				{
					canBuy = true;
				}
			}

			return canBuy;
		}

		private int GetMaxCountAffordableEx()
		{
			if (m_ItemInfo == null)
			{
				return 0;
			}

			// ENM_MONEY_TYPE_MAX marks money types that have no fallback balance, and those return
			// 0.
			net.EnmMoneyType payType = net.EnmMoneyType.ENM_MONEY_TYPE_MAX;
			if (m_ItemInfo.bMoneyType == 2)
			{
				payType = net.EnmMoneyType.ENM_MONEY_TYPE_GOLD;
			}
			else if (m_ItemInfo.bMoneyType == 4)
			{
				payType = net.EnmMoneyType.ENM_MONEY_TYPE_SILVER;
			}

			if (payType == net.EnmMoneyType.ENM_MONEY_TYPE_MAX)
			{
				return 0;
			}

			long currMoney = GetMoney(payType);

			if (currMoney < 0)
			{
				return 0;
			}

			// A zero actual price means the original price applies. A fully free item returns
			// int.MaxValue, which OnClickMax then caps at 99 or the player limit. Example: balance
			// 1000, actual 0, original 300 gives 3.
			if (m_ItemInfo.iActualPrice == 0)
			{
				if (m_ItemInfo.iOriPrice == 0)
				{
					return Int32.MaxValue;
				}

				return (int)(currMoney / m_ItemInfo.iOriPrice);
			}

			return (int)(currMoney / m_ItemInfo.iActualPrice);
		}

		/// <summary>
		/// Same division as the Ex variant, but uses the balance in the item's own money type.
		/// </summary>
		private int GetMaxCountAffordable()
		{
			if (m_ItemInfo == null)
			{
				return 0;
			}

			long currMoney = GetMoney((net.EnmMoneyType)m_ItemInfo.bMoneyType);

			if (currMoney < 0)
			{
				return 0;
			}

			if (m_ItemInfo.iActualPrice == 0)
			{
				if (m_ItemInfo.iOriPrice == 0)
				{
					return Int32.MaxValue;
				}

				return (int)(currMoney / m_ItemInfo.iOriPrice);
			}

			return (int)(currMoney / m_ItemInfo.iActualPrice);
		}
	}
}
