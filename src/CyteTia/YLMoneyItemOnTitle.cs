/*
 * Shows one currency amount with its icon in a title bar and keeps it current. Start subscribes a
 * handler chosen by m_MoneyType to the hero attribute events or to a family or country system
 * event, and OnDestroy removes that same handler; m_DisableRefresh turns both steps off. UpdateUI
 * reads the current amount straight from its service and formats it. Each handler rewrites only
 * the text, and only when the event's attribute type matches its own. ChangeType swaps
 * subscriptions and redraws, while SetMoneyText lets callers set the text directly.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    // 标题栏上的某个货币类型显示
    public class YLMoneyItemOnTitle : MonoBehaviour
    {
        /// <summary>
        /// Attribute type the Exploit handler compares against, whereas UpdateUI reads the Exploit
        /// amount through HeroAttributeEnum.PROWESS.
        /// </summary>
        private const int EXPLOIT_CHANGE_ATTR_TYPE = 916;

        /// <summary>
        /// Chooses the subscription, formatting, icon and help page; change it at runtime through
        /// ChangeType so the subscriptions follow.
        /// </summary>
        public enmClientMoneyType m_MoneyType;
		/// <summary>
		/// When true, no handlers are added or removed, so the text changes only through UpdateUI
		/// or SetMoneyText.
		/// </summary>
		[Header("表明是否根据事件自动更新显示")]
		public bool m_DisableRefresh = false;

        [SerializeField]
        private Image IconImage;
        [SerializeField]
        private Text MoneyText;

        /// <summary>
        /// Subscribing here rather than in OnEnable makes exactly one subscription per lifetime,
        /// matched by the single removal in OnDestroy.
        /// </summary>
        void Start()
        {
			if (!m_DisableRefresh)
			{
				_RegisterEventByType(m_MoneyType);
			}

        }

		/// <summary>
		/// Reads current values on every activation; Unity calls OnEnable before Start, so the
		/// first draw happens before any handler is registered.
		/// </summary>
		void OnEnable()
		{

			UpdateUI();

		}

        /// <summary>
        /// Removes the handler for the current m_MoneyType, which ChangeType keeps equal to the
        /// type that was subscribed.
        /// </summary>
        void OnDestroy()
        {
			if(!m_DisableRefresh)
			{
				_UnRegisterEventByType(m_MoneyType);
			}

			IconImage = null;
			MoneyText = null;
        }

		/// <summary>
		/// The old handler is removed before the new type is stored, because _UnRegisterEventByType
		/// picks the handler from its argument; reversing the order would leave the old handler
		/// attached. The redraw at the end makes the icon and amount match the new type at once.
		/// </summary>
		public void ChangeType(enmClientMoneyType type)
		{
			if (!m_DisableRefresh)
			{
				_UnRegisterEventByType(m_MoneyType);
			}
			m_MoneyType = type;
			if (!m_DisableRefresh)
			{
				_RegisterEventByType(type);
			}

			UpdateUI();
		}




        /// <summary>
        /// Maps a money type to one handler and its event source. The five hero money types use the
        /// long attribute event, Salary uses the int attribute event, and the family and country
        /// types use their system's data-change event. A missing service skips registration
        /// silently, and unlisted types register nothing.
        /// </summary>
        void _RegisterEventByType(enmClientMoneyType type)
        {
            switch (type)
            {
                case enmClientMoneyType.Gold:
                    {
                        var heroActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                        if (heroActorManager != null)
                        {
                            SceneActor hero = heroActorManager.GetHero();
                            hero.Attribute.OnModifyLongAttributeEvent.RegisterHandler(_OnHeroGoldChange);
                        }
                    }
                    break;
                case enmClientMoneyType.BindGold:
                    {
                        var heroActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                        if (heroActorManager != null)
                        {
                            SceneActor hero = heroActorManager.GetHero();
                            hero.Attribute.OnModifyLongAttributeEvent.RegisterHandler(_OnHeroBindGoldChange);
                        }
                    }
                    break;
                case enmClientMoneyType.Silver:
                    {
                        var heroActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                        if (heroActorManager != null)
                        {
                            SceneActor hero = heroActorManager.GetHero();
                            hero.Attribute.OnModifyLongAttributeEvent.RegisterHandler(_OnHeroSilverChange);
                        }
                    }
                    break;
                case enmClientMoneyType.BindSilver:
                    {
                        var heroActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                        if (heroActorManager != null)
                        {
                            SceneActor hero = heroActorManager.GetHero();
                            hero.Attribute.OnModifyLongAttributeEvent.RegisterHandler(_OnHeroBindSilverChange);
                        }
                    }
                    break;
                case enmClientMoneyType.Exploit:
                    {
                        var heroActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                        if (heroActorManager != null)
                        {
                            SceneActor hero = heroActorManager.GetHero();
                            hero.Attribute.OnModifyLongAttributeEvent.RegisterHandler(_OnHeroExploitChange);
                        }
                    }
                    break;
				case enmClientMoneyType.Salary:
					{
						var heroActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
						if(heroActorManager != null)
						{
							SceneActor hero = heroActorManager.GetHero();
							hero.Attribute.OnModifyIntAttributeEvent.RegisterHandler(_OnHeroSalaryChange);
						}
					}
					break;
                // Both family types listen to onFamilyDataChanged with different handlers, so each
                // needs its own matching removal.
                case enmClientMoneyType.FamilyFundAndTreasury:
                    IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                    if (familySys != null)
                    {
						familySys.onFamilyDataChanged += _OnFamilyFundAndTreasuryChange;
                    }
                    break;
                case enmClientMoneyType.CountrySilver:
                    ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
                    if (countrySys != null)
                    {
                        countrySys.eventHeroCountryDataChanged += _OnCountrySilverChange;
                    }
                    break;
				case enmClientMoneyType.FamilyTreasury:
					IFamilySys treasurySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
					if(treasurySys != null)
					{
						treasurySys.onFamilyDataChanged += _OnFamilyTreasuryChange;
					}
					break;
            }
        }

        /// <summary>
        /// Mirror of _RegisterEventByType: each case removes the handler its counterpart added,
        /// from the same source, so an edit to one switch needs the same edit in the other.
        /// </summary>
        void _UnRegisterEventByType(enmClientMoneyType type)
        {
            switch (type)
            {
                case enmClientMoneyType.Gold:
                    {
                        var heroActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                        if (heroActorManager != null)
                        {
                            SceneActor hero = heroActorManager.GetHero();
                            hero.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(_OnHeroGoldChange);
                        }
                    }
                    break;
                case enmClientMoneyType.BindGold:
                    {
                        var heroActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                        if (heroActorManager != null)
                        {
                            SceneActor hero = heroActorManager.GetHero();
                            hero.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(_OnHeroBindGoldChange);
                        }
                    }
                    break;
                case enmClientMoneyType.Silver:
                    {
                        var heroActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                        if (heroActorManager != null)
                        {
                            SceneActor hero = heroActorManager.GetHero();
                            hero.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(_OnHeroSilverChange);
                        }
                    }
                    break;
                case enmClientMoneyType.BindSilver:
                    {
                        var heroActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                        if (heroActorManager != null)
                        {
                            SceneActor hero = heroActorManager.GetHero();
                            hero.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(_OnHeroBindSilverChange);
                        }
                    }
                    break;
                case enmClientMoneyType.Exploit:
                    {
                        var heroActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                        if (heroActorManager != null)
                        {
                            SceneActor hero = heroActorManager.GetHero();
                            hero.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(_OnHeroExploitChange);
                        }
                    }
                    break;
				case enmClientMoneyType.Salary:
					{
						var heroActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
						if(heroActorManager != null)
						{
							SceneActor hero = heroActorManager.GetHero();
							hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(_OnHeroSalaryChange);
						}
					}
					break;
                case enmClientMoneyType.FamilyFundAndTreasury:
                    IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                    if (familySys != null)
                    {
                        familySys.onFamilyDataChanged -= _OnFamilyFundAndTreasuryChange;
                    }
                    break;
                case enmClientMoneyType.CountrySilver:
                    ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
                    if (countrySys != null)
                    {
                        countrySys.eventHeroCountryDataChanged -= _OnCountrySilverChange;
                    }
                    break;
				case enmClientMoneyType.FamilyTreasury:
					IFamilySys treasurySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
					if(treasurySys != null)
					{
						treasurySys.onFamilyDataChanged -= _OnFamilyTreasuryChange;
					}
					break;
            }
        }

        /// <summary>
        /// Every hero long-attribute change reaches this handler, so it filters on the attribute
        /// type and ignores the rest; the other hero handlers follow the same pattern.
        /// </summary>
        void _OnHeroGoldChange(int iType, long oldValue, long newValue)
        {
            if (iType == (int)HeroAttributeEnum.GOLD_MONEY)
            {
                _SetText(newValue.ToString());
            }
        }

        void _OnHeroBindGoldChange(int iType, long oldValue, long newValue)
        {
            if (iType == (int)HeroAttributeEnum.BINDGOLD_MONEY)
            {
                _SetText(newValue.ToString());
            }
        }

        /// <summary>
        /// Silver amounts are cast to int and formatted with TextUtility.GetSilverStr, matching
        /// UpdateUI's formatting for this type.
        /// </summary>
        void _OnHeroSilverChange(int iType, long oldValue, long newValue)
        {
            if (iType == (int)HeroAttributeEnum.TAEL_MONEY)
            {
                _SetText(TextUtility.GetSilverStr((int)newValue));
            }
        }

        void _OnHeroBindSilverChange(int iType, long oldValue, long newValue)
        {
            if (iType == (int)HeroAttributeEnum.TICKET_MONEY)
            {
                _SetText(TextUtility.GetSilverStr((int)newValue));
            }
        }

        /// <summary>
        /// Compares against EXPLOIT_CHANGE_ATTR_TYPE rather than a HeroAttributeEnum member.
        /// </summary>
        void _OnHeroExploitChange(int iType, long oldValue, long newValue)
        {
            if (iType == EXPLOIT_CHANGE_ATTR_TYPE)
            {
                _SetText(newValue.ToString());
            }
        }


		/// <summary>
		/// Salary comes from the int attribute event and the ATTR_NOBILITY attribute, and is shown
		/// as a plain number.
		/// </summary>
		void _OnHeroSalaryChange(int iType, int oldValue, int newValue)
		{
			if(iType == (int)HeroAttributeEnum.ATTR_NOBILITY)
			{
				_SetText(newValue.ToString());
			}
		}

        /// <summary>
        /// The event carries only the attribute that changed, so the total is rebuilt from the new
        /// value plus the other amount read from familyData. For example, a treasury update to 500
        /// with iFamilyFund at 200 shows GetSilverStr(700). Other attribute types leave the text
        /// alone.
        /// </summary>
        void _OnFamilyFundAndTreasuryChange(int iType, net.FamilyBaseAttrValue value)
        {
            IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            FamilyData data = familySys.familyData;

            if (iType == (int)net.FamilyBase_ENUM.Familybase_enum_attrtype_fETreasuryMoney)
            {
                _SetText(TextUtility.GetSilverStr(value.iValue + data.iFamilyFund));
            }
            else if (iType == (int)net.FamilyBase_ENUM.Familybase_enum_attrtype_fEFamilyFund)
            {
                _SetText(TextUtility.GetSilverStr(value.iValue + data.iTreasuryMoney));
            }
        }

        /// <summary>
        /// Only the country silver attribute updates the text; other country data changes are
        /// ignored.
        /// </summary>
        void _OnCountrySilverChange(int iType, net.CountryBaseAttrValue data)
        {
            if (iType == (int)net.CountryBase_ENUM.Countrybase_enum_attrtype_shCountrySilver)
            {
                _SetText(TextUtility.GetSilverStr(data.iValue));
            }
        }

		/// <summary>
		/// Shows the treasury alone, so fund changes that reach this shared event are ignored here.
		/// </summary>
		void _OnFamilyTreasuryChange(int iType, net.FamilyBaseAttrValue value)
		{
			if(iType == (int)net.FamilyBase_ENUM.Familybase_enum_attrtype_fETreasuryMoney)
			{
				_SetText(TextUtility.GetSilverStr(value.iValue));
			}
		}


        /// <summary>
        /// All text updates pass through here; they do nothing when MoneyText was never assigned or
        /// has been cleared in OnDestroy.
        /// </summary>
        void _SetText(string str)
        {
			if(MoneyText != null)
			{
	            MoneyText.text = str;
			}
        }

		/// <summary>
		/// Pulls the current amount for m_MoneyType directly instead of waiting for an event, and
		/// refreshes the icon as well.
		/// </summary>
		public void UpdateUI()
		{
			if(IconImage != null)
			{
				// 货币Icon加载
				ICurrencySys currencySys = GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);
				if (currencySys != null)
				{
					IconImage.sprite = currencySys.GetCurrencyIcon(m_MoneyType);
					// The shared CommonMaterial is applied together with the sprite, but only when
					// the currency service exists.
					IconImage.material = PublicResource.data.CommonMaterial;

				}

				// Runs even when the currency service is missing, resizing whatever sprite is
				// already assigned.
				IconImage.SetNativeSize();
			}

			// 货币数量显示
			string strText = string.Empty;

			// An unlisted type or a missing service leaves strText empty, so the text is cleared
			// rather than left as it was.
			switch (m_MoneyType)
			{
			case enmClientMoneyType.Gold:
				IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
				if (actorMgr != null)
				{
					SceneActor hero = actorMgr.GetHero();
					// Gold and BindGold are shown as plain numbers, while the two silver types go
					// through GetSilverStr.
					long iGold = hero.Attribute.GetLongAttribute((int)HeroAttributeEnum.GOLD_MONEY);
					strText = iGold.ToString();
				}
				break;
			case enmClientMoneyType.BindGold:
				IActorManager bindgoldMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
				if (bindgoldMgr != null)
				{
					SceneActor hero = bindgoldMgr.GetHero();
					long iBgold = hero.Attribute.GetLongAttribute((int)HeroAttributeEnum.BINDGOLD_MONEY);
					strText = iBgold.ToString();
				}
				break;
			case enmClientMoneyType.Silver:
				IActorManager silverMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
				if (silverMgr != null)
				{
					SceneActor hero = silverMgr.GetHero();
					long iSilver = hero.Attribute.GetLongAttribute((int)HeroAttributeEnum.TAEL_MONEY);
					strText = TextUtility.GetSilverStr((int)iSilver);
				}
				break;
			case enmClientMoneyType.BindSilver:
				IActorManager bindsilverMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
				if (bindsilverMgr != null)
				{
					SceneActor hero = bindsilverMgr.GetHero();
					long iBsilver = hero.Attribute.GetLongAttribute((int)HeroAttributeEnum.TICKET_MONEY);
					strText = TextUtility.GetSilverStr((int)iBsilver);
				}
				break;
			case enmClientMoneyType.Exploit:
				IActorManager exploitMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
				if (exploitMgr != null)
				{
					SceneActor hero = exploitMgr.GetHero();
					strText = hero.Attribute.GetLongAttribute((int)HeroAttributeEnum.PROWESS).ToString();
				}
				break;
			case enmClientMoneyType.Salary:
				IActorManager salaryMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
				if (salaryMgr != null)
				{
					SceneActor hero = salaryMgr.GetHero();
					strText = hero.Attribute.GetIntAttribute((int)HeroAttributeEnum.ATTR_NOBILITY).ToString();
				}
				break;
			case enmClientMoneyType.FamilyFundAndTreasury:
				IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
				if (familySys != null)
				{
					FamilyData data = familySys.familyData;
					// Sums treasury and fund the same way the change handler does, so the first
					// draw and later updates agree.
					strText = TextUtility.GetSilverStr(data.iTreasuryMoney + familySys.familyData.iFamilyFund);
				}
				break;
			case enmClientMoneyType.CountrySilver:
				ICountrySys countrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
				if (countrySys != null)
				{
					// Each level of the country lookup is checked for null, and a missing level
					// leaves the text empty.
					CountryBase countryBase = countrySys.GetCountryBase();
					if (countryBase != null)
					{
						CountryBaseData heroCountryBaseData = countryBase.GetHeroCountryBaseData();
						if (heroCountryBaseData != null)
						{
							strText = TextUtility.GetSilverStr(heroCountryBaseData.iCountrySilver);
						}
					}
				}
				break;
			case enmClientMoneyType.FamilyTreasury:
				IFamilySys treasurySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
				if(treasurySys != null)
				{
					strText = TextUtility.GetSilverStr(treasurySys.familyData.iTreasuryMoney);
				}
				break;
			}


			_SetText(strText);
		}

		/// <summary>
		/// Opens a help page for the two family types, which share one page, and for Salary. Other
		/// types, or a missing help service, do nothing.
		/// </summary>
		public void OnClickIcon()
		{
			IHelpSys helpSys = GameKernel.Get(EServiceType.HelpSys) as IHelpSys;
			if(helpSys == null)
			{
				return;
			}

			switch(m_MoneyType)
			{
			case enmClientMoneyType.FamilyFundAndTreasury:
			case enmClientMoneyType.FamilyTreasury:
				helpSys.ActiveHelpPage(703);
				break;
			case enmClientMoneyType.Salary:
				helpSys.ActiveHelpPage(704);
				break;
			}
		}

		/// <summary>
		/// A later matching event, or any UpdateUI call including the one in OnEnable, replaces
		/// this text.
		/// </summary>
		public void SetMoneyText(string strText)
		{
			_SetText(strText);
		}
    }
}
