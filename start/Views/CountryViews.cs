// Part of the start program (stands for the prefabs under Resources): the society screen with its country tab, the
// king's and officials' screens and the country treasury, built in code with blank art; the war and PvP screens are
// in CountryWarViews.cs and PvpViews.cs.
using System;
using System.Reflection;
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using CyteTia;
using net;
using static GameStart.SceneBuilder;

namespace GameStart
{
    public static class CountryViews
    {
        /// <summary>
        /// Each under the path UISys registers its UIID by, or the path the code loads it by. The country panel is
        /// the society screen's country tab and also the official screen UISys registers.
        /// </summary>
        public static void Register()
        {
            Engine.RegisterPrefab("UI/Prefabs/Society/SocietyMainUI", BuildSociety);
            Engine.RegisterPrefab("UI/Prefabs/Society/CountryPanel", BuildCountryPanel);
            Engine.RegisterPrefab("UI/Prefabs/Country/CountryOfficialMainUI", BuildCountryPanel);
            Engine.RegisterPrefab("UI/Prefabs/Country/King", BuildKing);
            Engine.RegisterPrefab("UI/Prefabs/Country/AppointOfficial", BuildAppointOfficial);
            Engine.RegisterPrefab("UI/Prefabs/Country/UIViewRankToAppoint", BuildViewRankToAppoint);
            Engine.RegisterPrefab("UI/Prefabs/Country/Announce", BuildAnnounce);
            Engine.RegisterPrefab("UI/Prefabs/Country/AllianceUI", BuildAlliance);
            Engine.RegisterPrefab("UI/Prefabs/Country/ManageCountryTreasuryUI", BuildManageTreasury);
            Engine.RegisterPrefab("UI/Prefabs/Country/CountryTreasuryInvestUI", BuildTreasuryInvest);
            Engine.RegisterPrefab("UI/Prefabs/Country/CountryTreasuryDetailUI", BuildTreasuryDetail);
            Engine.RegisterPrefab("UI/Prefabs/Country/CountryTreasuryDivisionUI", BuildTreasuryDivision);
            Engine.RegisterPrefab("UI/Prefabs/Country/CountryChangeTaxUI", BuildChangeTax);
            Engine.RegisterPrefab("UI/Prefabs/Country/CountryTaxDivisionUI", BuildTaxDivision);
            Engine.RegisterPrefab("UI/Prefabs/Country/EmigrateUI", BuildEmigrate);
            Engine.RegisterPrefab("UI/Prefabs/Society/WorldPanel", BuildWorldPanel);
            Engine.RegisterPrefab("UI/Prefabs/Country/SnatchBookGuideUI", BuildSnatchBookGuide);
            Engine.RegisterPrefab("UI/Prefabs/Others/ChangePrize", BuildChangePrize);
            Engine.RegisterPrefab("UI/Prefabs/Activity/CountryConvey", BuildCountryConvey);
            Engine.RegisterPrefab("UI/Prefabs/Activity/CountryConveyButton", BuildCountryConveyButton);
            Engine.RegisterPrefab("UI/Prefabs/Statuary/StatuaryWish", BuildStatuaryWish);
            Engine.RegisterPrefab("UI/Prefabs/Statuary/StatuaryRespectUI", BuildStatuaryRespect);
            Engine.RegisterPrefab("UI/Prefabs/Society/EscortAgencyDetailPanel", BuildEscortAgencyDetail);
            Engine.RegisterPrefab("UI/Prefabs/EscortAgency/KingEscortAgencyManager", BuildKingEscortAgencyManager);
            CountryWarViews.Register();
            PvpViews.Register();
        }

        internal static GameObject View(string name)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<RectTransform>();
            return go;
        }

        /// <summary>A prefab's root named after it, carrying its class.</summary>
        internal static T Screen<T>(string name) where T : Component
        {
            return View(name).AddComponent<T>();
        }

        /// <summary>
        /// The parts left of the class's inspector fields, each a child named after its field: the public ones
        /// (FillFields), the private ones the inspector shows ([SerializeField]) and the elements of engine-typed
        /// arrays the class sizes itself (numbered from 1).
        /// </summary>
        internal static GameObject Done(Component ui)
        {
            FillFields(ui);
            foreach (FieldInfo field in ui.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                Type type = field.FieldType;
                if (!field.IsPublic && field.IsDefined(typeof(SerializeField), false) && field.GetValue(ui) == null)
                {
                    field.SetValue(ui, Make(type, field.Name, ui.gameObject));
                }
                Array array = field.GetValue(ui) as Array;
                if (array != null && (field.IsPublic || field.IsDefined(typeof(SerializeField), false)))
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        if (array.GetValue(i) == null)
                        {
                            array.SetValue(Make(type.GetElementType(), field.Name + (i + 1), ui.gameObject), i);
                        }
                    }
                }
            }
            return ui.gameObject;
        }

        /// <summary>A child of that name holding an engine part of that type; null for any other type.</summary>
        static object Make(Type type, string name, GameObject parent)
        {
            if (type.Namespace == null || !type.Namespace.StartsWith("UnityEngine"))
            {
                return null;
            }
            if (type == typeof(GameObject))
            {
                return Node(name, parent);
            }
            if (type == typeof(InputField))
            {
                return Field(name, parent).GetComponent<InputField>();
            }
            if (type == typeof(Transform) || type == typeof(RectTransform))
            {
                return Node(name, parent).GetComponent(type);
            }
            return typeof(Component).IsAssignableFrom(type) && !type.IsAbstract ? Node(name, parent).AddComponent(type) : null;
        }

        internal static T Part<T>(string name, GameObject parent, bool active = true) where T : Component
        {
            return Node(name, parent, active).AddComponent<T>();
        }

        /// <summary>A button whose call takes a fixed argument, wired as the inspector wires it.</summary>
        internal static Button IntBtn(string name, GameObject parent, UnityAction<int> onClick, int argument)
        {
            Button button = Node(name, parent).AddComponent<Button>();
            UnityEventTools.AddIntPersistentListener(button.onClick, onClick, argument);
            return button;
        }

        /// <summary>A toggle of the group whose change calls the handler, wired as the inspector wires it.</summary>
        internal static Toggle Tab(string name, ToggleGroup group, bool isOn, UnityAction<bool> onValueChanged)
        {
            Toggle toggle = Check(name, group.gameObject, isOn);
            toggle.group = group;
            UnityEventTools.AddPersistentListener(toggle.onValueChanged, onValueChanged);
            return toggle;
        }

        /// <summary>An input field whose edits call the handlers without arguments, as the inspector wires them.</summary>
        internal static InputField Input(string name, GameObject parent, UnityAction onValueChanged, UnityAction onEditEnd)
        {
            InputField field = Field(name, parent).GetComponent<InputField>();
            UnityEventTools.AddVoidPersistentListener(field.onValueChange, onValueChanged);
            UnityEventTools.AddVoidPersistentListener(field.onEndEdit, onEditEnd);
            return field;
        }

        /// <summary>A scroll list whose template item carries the row class, its fields filled.</summary>
        internal static DynamicScrollContent Scroll(string name, GameObject parent, Type itemClass)
        {
            GameObject go = Node(name, parent);
            DynamicScrollContent scroll = go.AddComponent<DynamicScrollContent>();
            scroll.m_ScrollRect = go.AddComponent<ScrollRect>();
            scroll.m_ViewPortRectTrans = Node("ViewPort", go).GetComponent<RectTransform>();
            scroll.m_ContentRoot = Node("Content", scroll.m_ViewPortRectTrans.gameObject).GetComponent<RectTransform>();
            scroll.m_ContentRoot.gameObject.AddComponent<VerticalLayoutGroup>();
            scroll.m_ScrollRect.content = scroll.m_ContentRoot;
            scroll.m_ItemTemplate = Node("Item", scroll.m_ContentRoot.gameObject);
            scroll.m_ItemTemplate.AddComponent<LayoutElement>();
            FillFields(scroll.m_ItemTemplate.AddComponent(itemClass));
            return scroll;
        }

        /// <summary>A combo box: the shown choice, and the hidden down list its buttons are cloned into.</summary>
        internal static ComboBox Combo(string name, GameObject parent)
        {
            Button button = Node(name, parent).AddComponent<Button>();
            ComboBox combo = button.gameObject.AddComponent<ComboBox>();
            UnityEventTools.AddPersistentListener(button.onClick, combo.ShowHideDownList);
            combo.ItemStringArray = new string[0];
            combo.ShowedText = Label("Text", combo.gameObject);
            combo.MaskPanel = Node("Mask", combo.gameObject, false);
            GameObject list = Node("DownList", combo.MaskPanel);
            list.AddComponent<GridLayoutGroup>();
            Inspector(combo, "DownListPanel", list);
            Button item = Node("OrigButton", list).AddComponent<Button>();
            Label("Text", item.gameObject);
            Inspector(combo, "OrigButton", item);
            return combo;
        }

        /// <summary>Sets a private field the inspector shows ([SerializeField]), as the prefab holds it.</summary>
        internal static void Inspector(object component, string field, object value)
        {
            component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
        }

        /// <summary>The money shown in a screen's title bar: its icon and amount.</summary>
        internal static YLMoneyItemOnTitle Money(string name, GameObject parent)
        {
            YLMoneyItemOnTitle money = Part<YLMoneyItemOnTitle>(name, parent);
            Inspector(money, "IconImage", Part<Image>("Icon", money.gameObject));
            Inspector(money, "MoneyText", Label("Money", money.gameObject));
            return money;
        }

        /// <summary>
        /// Six tabs in the order of eSocietyTab, each loading its panel under PanelRoot; the country tab is on.
        /// </summary>
        static GameObject BuildSociety()
        {
            SocietyMainUI ui = Screen<SocietyMainUI>("SocietyMainUI");
            GameObject go = ui.gameObject;
            ui.m_PanelRootTrans = Node("PanelRoot", go).transform;
            ui.m_YlMoneyItemOnTitle = Money("Money", go);
            ToggleGroup tabs = Part<ToggleGroup>("Tabs", go);
            ui.m_ToggleList = new Toggle[]
            {
                Tab("CountryTab", tabs, true, ui.OnCountryToggleValueChanged),
                Tab("WarTab", tabs, false, ui.OnWarToggleValueChanged),
                Tab("EscortTab", tabs, false, ui.OnEscortAgencyDetailToggleValueChanged),
                Tab("WorldTab", tabs, false, ui.OnWorldToggleValueChange),
                Tab("SavageAssaultTab", tabs, false, ui.OnSavageAssaultToggleValueChange),
                Tab("JuntuanTab", tabs, false, ui.OnJuntuanToggleValueChanged),
            };
            Btn("HelpButton", go, ui.OnClickHelpButton);
            Btn("CloseButton", go, ui.OnBtnCloseClick);
            return go;
        }

        /// <summary>
        /// The eight seats of the court (the seat's own Text is its title), the duty tip, the tabs of the court and
        /// the rosters (one scroll list of OfficialRow items) and the power button.
        /// </summary>
        static GameObject BuildCountryPanel()
        {
            CountryOfficialMainUI ui = Screen<CountryOfficialMainUI>("CountryOfficialMainUI");
            GameObject go = ui.gameObject;
            ToggleGroup tabs = Part<ToggleGroup>("Tabs", go);
            Tab("GuanYuanTab", tabs, true, ui.OnGuanYuanToggled);
            Tab("TaiChangFengGuanTab", tabs, false, ui.OnTaiChangFengGuanToggled);
            Tab("TaiChangTab", tabs, false, ui.OnTaiChangToggled);
            Tab("JinWeiJunTab", tabs, false, ui.OnJinWeiJunToggled);
            Tab("WuHuJiangTab", tabs, false, ui.OnWuHuJiangToggled);
            Tab("ZhiHuiGuanTab", tabs, false, ui.OnZhiHuiGuanToggled);
            ui.m_MainOfficialGo = Node("MainOfficial", go);
            ui.m_OfficialNameItemArr = new OfficialNameItem[8];
            ui.m_BtnsOfficialDuty = new Button[8];
            for (int i = 0; i < ui.m_OfficialNameItemArr.Length; i++)
            {
                Text title = Label("Official" + (i + 1), ui.m_MainOfficialGo);
                OfficialNameItem item = title.gameObject.AddComponent<OfficialNameItem>();
                ui.m_OfficialNameItemArr[i] = item;
                item.m_TitleName = title;
                item.m_RoleName = Label("RoleName", title.gameObject);
                item.m_NameBgTrans = Node("NameBg", title.gameObject).GetComponent<RectTransform>();
                ui.m_BtnsOfficialDuty[i] = IntBtn("DutyButton", title.gameObject, ui.OnClickShowOfficialDuty, i);
            }
            ui.m_ScrollPanelGo = Node("ScrollPanel", go, false);
            ui.m_ScrollContent = Scroll("Rows", ui.m_ScrollPanelGo, typeof(OfficialScrollItem));
            ui.m_TaiChangFengGuanPanelGo = Node("TaiChangFengGuanPanel", go, false);
            ui.m_goOfficialDutyTip = Btn("OfficialDutyTip", go, ui.OnClickCloseTip).gameObject;
            Label("dutyDes", ui.m_goOfficialDutyTip);
            ui.m_goOfficialDutyTip.SetActive(false);
            ui.m_PowerBtn = Btn("PowerButton", go, ui.OnBtnPowerClick).gameObject.AddComponent<PowerButton>();
            ui.m_PowerBtn.m_powerText = Label("Text", ui.m_PowerBtn.gameObject);
            Btn("CloseButton", go, ui.OnCloseBtnClick);
            return go;
        }

        /// <summary>The ruler's powers, one button each, shown as the hero's offices grant them.</summary>
        static GameObject BuildKing()
        {
            King ui = Screen<King>("King");
            GameObject go = ui.gameObject;
            ui.m_AllyBtnGo = Btn("AllyButton", go, ui.OnBtnAlliance).gameObject;
            ui.m_WarBtnGo = Btn("WarButton", go, ui.OnBtnLauchWar).gameObject;
            ui.m_OfficialBtnGo = Btn("OfficialButton", go, ui.OnBtnApointOfficer).gameObject;
            ui.m_AnnounceBtnGo = Btn("AnnounceButton", go, ui.OnBtnNotice).gameObject;
            ui.m_EscortBtnGo = Btn("EscortButton", go, ui.OnBtnEscortAgencManager).gameObject;
            ui.m_TreasureBtnGo = Btn("TreasureButton", go, ui.OnBtnCountryTreasury).gameObject;
            ui.m_AuctionBtnGo = Btn("AuctionButton", go, ui.OnBtnAuction).gameObject;
            Btn("CloseButton", go, ui.OnBtnCloseDlg);
            return Done(ui);
        }

        /// <summary>One row a seat the hero may fill, cloned from the template row (Name, NameText, Button/Text).</summary>
        static GameObject BuildAppointOfficial()
        {
            AppointOfficialUI ui = Screen<AppointOfficialUI>("AppointOfficial");
            GameObject go = ui.gameObject;
            GameObject rows = Node("Rows", go);
            ui.m_SubUITemplate = Part<AppointOfficialSubUI>("Row", rows);
            Label("Name", ui.m_SubUITemplate.gameObject);
            Label("NameText", ui.m_SubUITemplate.gameObject);
            Button appoint = Part<Button>("Button", ui.m_SubUITemplate.gameObject);
            appoint.image = appoint.gameObject.AddComponent<Image>();
            Label("Text", appoint.gameObject);
            Btn("CloseButton", go, ui.OnClose);
            return go;
        }

        /// <summary>The family-leader and power rankings (a row's toggle copies its name), the name field and appoint.</summary>
        static GameObject BuildViewRankToAppoint()
        {
            UIViewRankToAppoint ui = Screen<UIViewRankToAppoint>("UIViewRankToAppoint");
            GameObject go = ui.gameObject;
            ToggleGroup tabs = Part<ToggleGroup>("Tabs", go);
            Tab("FamilyToggle", tabs, true, ui.OnFamilyToggleChanged);
            Tab("PowerRankToggle", tabs, false, ui.OnPowerRankToggleChanged);
            ui.m_InputField = Field("NameInput", go).GetComponent<InputField>();
            ui.m_ScrollContent = Scroll("Ranks", go, typeof(RankScrollItem));
            RankScrollItem row = ui.m_ScrollContent.m_ItemTemplate.GetComponent<RankScrollItem>();
            row.m_InputFieldText = ui.m_InputField;
            UnityEventTools.AddPersistentListener(Check("Toggle", row.gameObject, false).onValueChanged, row.OnValueChanged);
            Btn("AppointButton", go, ui.OnAppointBtnClick);
            Btn("CloseButton", go, ui.OnBtnCloseClick);
            return Done(ui);
        }

        static GameObject BuildAnnounce()
        {
            Announce ui = Screen<Announce>("Announce");
            ui.InputField = Field("AnnounceInput", ui.gameObject).GetComponent<InputField>();
            Btn("SendButton", ui.gameObject, ui.OnSendAnnounceReq);
            Btn("CloseButton", ui.gameObject, ui.OnClose);
            return ui.gameObject;
        }

        /// <summary>The other four countries, one row each with its ally and the ally or dismiss button.</summary>
        static GameObject BuildAlliance()
        {
            CountryAllianceUI ui = Screen<CountryAllianceUI>("AllianceUI");
            GameObject go = ui.gameObject;
            ui.SubUIs = new CountryAllianceSubUI[MACROS_COMM_MACRO.MAX_COUNTRY_NUM - 1];
            for (int i = 0; i < ui.SubUIs.Length; i++)
            {
                CountryAllianceSubUI row = Part<CountryAllianceSubUI>("Country" + (i + 1), go);
                row.AllianceButton = Btn("AllianceButton", row.gameObject, row.OnPressAllianceBtn).gameObject;
                row.ButtonText = Label("Text", row.AllianceButton);
                FillFields(row);
                ui.SubUIs[i] = row;
            }
            Btn("CloseButton", go, ui.OnClose);
            return Done(ui);
        }

        static GameObject BuildManageTreasury()
        {
            ManageCountryTreasuryUI ui = Screen<ManageCountryTreasuryUI>("ManageCountryTreasuryUI");
            GameObject go = ui.gameObject;
            Btn("DetailsButton", go, ui.OnShowDetails);
            Btn("DistributeButton", go, ui.OnDistributeTreasury);
            Btn("ChargeButton", go, ui.OnChargeTreasury);
            ui.changeCityTaxBtn = Btn("ChangeCityTaxButton", go, ui.OnChangeCityTax).gameObject;
            ui.changeCountryTaxBtn = Btn("ChangeCountryTaxButton", go, ui.OnChangeCountryTax).gameObject;
            Btn("CloseButton", go, ui.OnClickClose);
            return Done(ui);
        }

        /// <summary>The amount to deposit, in units of 10000 silver.</summary>
        static GameObject BuildTreasuryInvest()
        {
            CountryTreasuryInvestUI ui = Screen<CountryTreasuryInvestUI>("CountryTreasuryInvestUI");
            ui.inputField = Input("AmountInput", ui.gameObject, ui.OnValueChanged, ui.OnEditEnd);
            Btn("OKButton", ui.gameObject, ui.OnOK);
            Btn("CancelButton", ui.gameObject, ui.OnCancel);
            return ui.gameObject;
        }

        /// <summary>The detail lines are clones of the hidden DetailInfo line.</summary>
        static GameObject BuildTreasuryDetail()
        {
            CountryTreasuryDetailUI ui = Screen<CountryTreasuryDetailUI>("CountryTreasuryDetailUI");
            ui.m_ScrollRoot = Node("ScrollRoot", ui.gameObject);
            ui.m_DetailInfo = Node("DetailInfo", ui.gameObject, false);
            Label("Text", ui.m_DetailInfo);
            Btn("CloseButton", ui.gameObject, ui.OnClickClose);
            return ui.gameObject;
        }

        /// <summary>The officials' share of the drawable silver (the slider), the king's the rest.</summary>
        static GameObject BuildTreasuryDivision()
        {
            CountryTreasuryDivisionUI ui = Screen<CountryTreasuryDivisionUI>("CountryTreasuryDivisionUI");
            GameObject go = ui.gameObject;
            ui.slider = Part<Slider>("Slider", go);
            UnityEventTools.AddVoidPersistentListener(ui.slider.onValueChanged, ui.OnSliderChanged);
            Btn("OKButton", go, ui.OnClickOK);
            Btn("CancelButton", go, ui.OnClickCancel);
            Btn("ChangeTaxButton", go, ui.OnClickChangeTax);
            return Done(ui);
        }

        /// <summary>One row a city, cloned from the hidden row with the city's name and its rate's combo box.</summary>
        static GameObject BuildChangeTax()
        {
            CountryChangeTaxUI ui = Screen<CountryChangeTaxUI>("CountryChangeTaxUI");
            GameObject go = ui.gameObject;
            ui.taxListRoot = Node("TaxList", go).transform;
            ui.taxUIPrefab = Node("TaxRow", go, false);
            CountryTaxUI row = ui.taxUIPrefab.AddComponent<CountryTaxUI>();
            row.nameText = Label("Name", ui.taxUIPrefab);
            row.comboBox = Combo("Rate", ui.taxUIPrefab);
            Btn("OKButton", go, ui.OnClickOK);
            Btn("CloseButton", go, ui.OnClickClose);
            return go;
        }

        /// <summary>One row an office, cloned from the hidden row: its name, its salary rate and the +/- buttons.</summary>
        static GameObject BuildTaxDivision()
        {
            CountryTaxDivisionUI ui = Screen<CountryTaxDivisionUI>("CountryTaxDivisionUI");
            GameObject go = ui.gameObject;
            ui.taxListRoot = Node("TaxList", go).transform;
            ui.taxUIPrefab = Node("TaxRow", go, false);
            CountryTaxDivisionRateUI row = ui.taxUIPrefab.AddComponent<CountryTaxDivisionRateUI>();
            row.inputField = Input("RateInput", ui.taxUIPrefab, row.OnValueChanged, row.OnEditEnd);
            row.addButton = Btn("AddButton", ui.taxUIPrefab, row.OnAdd);
            row.subButton = Btn("SubButton", ui.taxUIPrefab, row.OnSub);
            FillFields(row);
            ui.okBtn = Btn("OKButton", go, ui.OnClickOK);
            Btn("CloseButton", go, ui.OnClickClose);
            return go;
        }

        /// <summary>
        /// The five countries (a row each: power, emblem with its Image and Name, the day's movers, the price and its
        /// select button, the hero's place), the hero's icon the row clones, and the confirm tip.
        /// </summary>
        static GameObject BuildEmigrate()
        {
            EmigrateUI ui = Screen<EmigrateUI>("EmigrateUI");
            GameObject go = ui.gameObject;
            int countries = MACROS_COMM_MACRO.MAX_COUNTRY_NUM;
            ui.m_HeroHeadSprite = new Sprite[0];
            ui.m_HeroCountrySprite = new Sprite[countries];
            ui.m_CountryPowerType = new Sprite[countries];
            ui.m_CountryLogoSprite = new Sprite[countries];
            ui.m_CountryLogoText = new string[countries];
            ui.m_EmigrateArr = new EmigrateUI.EmigrateCountryItem[countries];
            for (int i = 0; i < countries; i++)
            {
                ui.m_CountryLogoText[i] = CountrySys.GetCountryNameByID((ENMCountryID)(i + 1));
                EmigrateUI.EmigrateCountryItem row = new EmigrateUI.EmigrateCountryItem();
                row.m_ItemRoot = Node("Country" + (i + 1), go).transform;
                row.m_CountryLogo = Node("m_CountryLogo", row.m_ItemRoot.gameObject);
                Part<Image>("Image", row.m_CountryLogo);
                Label("Name", row.m_CountryLogo);
                row.m_SelectBtn = Part<Button>("m_SelectBtn", row.m_ItemRoot.gameObject).gameObject;
                FillFields(row, row.m_ItemRoot.gameObject);
                ui.m_EmigrateArr[i] = row;
            }
            HeroHeadIcon icon = Part<HeroHeadIcon>("HeroIcon", go, false);
            ui.m_HeroIcon = Done(icon);
            ui.m_Tips = Node("Tips", go, false);
            ui.m_DoEmigrateText = Label("Text", ui.m_Tips);
            ui.m_Think = Btn("ThinkButton", ui.m_Tips, ui.OnClickThinkAgain);
            ui.m_DoEmigrate = Part<Button>("DoEmigrateButton", ui.m_Tips);
            Btn("HelpButton", go, ui.OnClickHelpButton);
            Btn("CloseButton", go, ui.CloseEmigratePanel);
            return go;
        }

        /// <summary>The king statues of the world, a row each country, cloned from the hidden row.</summary>
        static GameObject BuildWorldPanel()
        {
            WorldTabUI ui = Screen<WorldTabUI>("WorldPanel");
            ui.m_rowParent = Node("Rows", ui.gameObject).transform;
            ui.m_rowTmp = Done(Part<StatuaryInfoRow>("Row", ui.gameObject, false));
            return ui.gameObject;
        }

        /// <summary>The king's statue: the rewards (icons cloned into two grids), the wish's price and the wish button.</summary>
        static GameObject BuildStatuaryWish()
        {
            StatuaryWishMainPanel ui = Screen<StatuaryWishMainPanel>("StatuaryWish");
            GameObject go = ui.gameObject;
            ui.ContentRectTrans = Node("Content", go).GetComponent<RectTransform>();
            ui.Grid1RectTrans = Node("Grid1", ui.ContentRectTrans.gameObject).GetComponent<RectTransform>();
            ui.Grid2RectTrans = Node("Grid2", ui.ContentRectTrans.gameObject).GetComponent<RectTransform>();
            ui.glg = ui.Grid1RectTrans.gameObject.AddComponent<GridLayoutGroup>();
            ui.csf = ui.Grid2RectTrans.gameObject.AddComponent<ContentSizeFitter>();
            ui.wishItemPrefab = Part<IconBox>("WishItem", go, false).gameObject;
            ui.wishConsume = Part<CurrencyUnit>("WishConsume", go);
            FillFields(ui.wishConsume);
            ui.wishBtn = Btn("WishButton", go, ui.OnClickWishBtn);
            Btn("CloseButton", go, ui.OnClickCloseBtn);
            return Done(ui);
        }

        static GameObject BuildStatuaryRespect()
        {
            StatuaryRespectUI ui = Screen<StatuaryRespectUI>("StatuaryRespectUI");
            Btn("RespectButton", ui.gameObject, ui.OnClickRespectBtn);
            Btn("CloseButton", ui.gameObject, ui.OnClickCloseBtn);
            return Done(ui);
        }

        /// <summary>
        /// The escort runs of the day, a record each cloned from the hidden template (open time, agency, icons, funds
        /// and the family's open button).
        /// </summary>
        static GameObject BuildEscortAgencyDetail()
        {
            EscortAgencyDetailUI ui = Screen<EscortAgencyDetailUI>("EscortAgencyDetailPanel");
            GameObject go = ui.gameObject;
            ui.m_RecordGroupScrollRect = Part<ScrollRect>("RecordScroll", go).gameObject;
            ui.m_RecordGroup = Node("RecordGroup", ui.m_RecordGroupScrollRect);
            ui.m_RecordGroupScrollRect.GetComponent<ScrollRect>().content = ui.m_RecordGroup.GetComponent<RectTransform>();
            ui.m_RecordTemplate = Node("Record", ui.m_RecordGroup, false);
            Part<Image>("OpenButton", ui.m_RecordTemplate).gameObject.AddComponent<Button>();
            foreach (string text in new string[] { "OpenTime", "EscortAgencyName", "StartupFunds", "SurplusFunds" })
            {
                Label(text, ui.m_RecordTemplate);
            }
            Node("KingEscortIcon", ui.m_RecordTemplate, false);
            Node("DiscountIcon", ui.m_RecordTemplate, false);
            ui.m_RecordGroupHeight = 400;
            ui.m_RecordItemHeight = 80;
            return go;
        }

        /// <summary>
        /// The king's escort times: three toggles, each with its combo box of the allowed start times. The class is
        /// internal to the game, so its parts and calls are found by name.
        /// </summary>
        static GameObject BuildKingEscortAgencyManager()
        {
            Component ui = View("KingEscortAgencyManager").AddComponent(typeof(SocietyMainUI).Assembly.GetType("CyteTia.KingEscortAgencyManagerUI"));
            GameObject go = ui.gameObject;
            for (int i = 1; i <= 3; i++)
            {
                Toggle toggle = Check("OpenTimeToggle" + i, go, false);
                UnityEventTools.AddPersistentListener(toggle.onValueChanged, (UnityAction<bool>)Delegate.CreateDelegate(typeof(UnityAction<bool>), ui, "OnOpenTimeToggleValueChanged" + i));
                ui.GetType().GetField("m_OpenTimeToggle" + i).SetValue(ui, toggle);
                ui.GetType().GetField("m_OpenTimeComboBoxGameObject" + i).SetValue(ui, Combo("OpenTimeComboBox" + i, go).gameObject);
            }
            Btn("OKButton", go, (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), ui, "OnClickOKButton"));
            Btn("CloseButton", go, (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), ui, "OnClickCloseButton"));
            return Done(ui);
        }

        /// <summary>The book-snatching event's monks (one a country): each a button with its head, blood bar and name.</summary>
        static GameObject BuildSnatchBookGuide()
        {
            SnatchBookUI ui = Screen<SnatchBookUI>("SnatchBookGuideUI");
            ui.m_SpriteArr = new Sprite[3];
            ui.m_Layout = Node("Layout", ui.gameObject);
            ui.m_MonkArr = new MonkUI[MACROS_COMM_MACRO.MAX_COUNTRY_NUM];
            for (int i = 0; i < ui.m_MonkArr.Length; i++)
            {
                MonkUI monk = new MonkUI();
                monk.m_button = Part<Button>("Monk" + (i + 1), ui.m_Layout);
                monk.m_gameObject = monk.m_button.gameObject;
                FillFields(monk, monk.m_gameObject);
                ui.m_MonkArr[i] = monk;
            }
            return ui.gameObject;
        }

        /// <summary>The prize exchange's five quality icons, each with its lit frame, and the failure text.</summary>
        static GameObject BuildChangePrize()
        {
            ChangePrize ui = Screen<ChangePrize>("ChangePrize");
            ui.m_imageIcon = new Image[5];
            ui.m_imageSel = new Image[5];
            ui.m_textFail = Label("FailText", ui.gameObject);
            ui.m_textFail.gameObject.SetActive(false);
            return Done(ui);
        }
    

        /// <summary>
        /// The national convoy: the panel before a run (its fee, escort and join button), the finished panel (the way
        /// to rob) and the run's reward panel.
        /// </summary>
        static GameObject BuildCountryConvey()
        {
            CountryConveyUI ui = Screen<CountryConveyUI>("CountryConvey");
            GameObject go = ui.gameObject;
            ui.m_PanelNotFinish = Node("PanelNotFinish", go);
            ui.m_JoinButton = Btn("JoinButton", ui.m_PanelNotFinish, ui.OnClickJoinButton);
            Label("Text", ui.m_JoinButton.gameObject);
            ui.m_JoinButton.gameObject.AddComponent<Image>();
            Btn("EscortAgencyButton", ui.m_PanelNotFinish, ui.OnClickShowEscortAgency);
            ui.m_PanelFinish = Node("PanelFinish", go, false);
            Btn("GotoRobButton", ui.m_PanelFinish, ui.OnClickGotoRob);
            ui.m_PanelReward = Node("PanelReward", go, false);
            Btn("ConfirmButton", ui.m_PanelReward, ui.OnClickConfirmReward);
            ui.m_RewardPanel = new CountryConveyUI.RewardPanel();
            FillFields(ui.m_RewardPanel, ui.m_PanelReward);
            Btn("CloseButton", go, ui.OnClickCloseButton);
            return Done(ui);
        }

        /// <summary>
        /// The convoy's button on the main screen while a carry runs: the convoy, insure, change, follow and armed
        /// escort skill buttons, and the car's five quality images (the class reads Image0-4 and Image1_0-4).
        /// </summary>
        static GameObject BuildCountryConveyButton()
        {
            CountryConveyButton ui = Screen<CountryConveyButton>("CountryConveyButton");
            GameObject go = ui.gameObject;
            ui.m_CountryConveyButton = Btn("ConveyButton", go, ui.OnClickCountryConvey).gameObject;
            ui.m_InsureButton = Btn("InsureButton", go, ui.OnClickInsure).gameObject;
            ui.m_ChangeButton = Btn("ChangeButton", go, ui.OnClickChangeButton).gameObject;
            Part<Image>("Image", ui.m_ChangeButton);
            ui.m_FollowButton = Btn("FollowButton", go, ui.OnClickFollowButton).gameObject;
            ui.m_ArmedEscortSkillButton = Btn("ArmedEscortSkillButton", go, ui.OnClickArmedEscortSkillButton).gameObject;
            ui.m_ColorQualityImageGroup = Node("ColorQualityImageGroup", go);
            for (int i = 0; i < 5; i++)
            {
                Part<Image>("Image" + i, ui.m_ColorQualityImageGroup);
                Part<Image>("Image1_" + i, ui.m_ColorQualityImageGroup);
            }
            ui.m_HPImage = Part<Image>("HPImage", go).gameObject;
            ui.m_HurtSilverCarGuide = Node("HurtSilverCarGuide", go, false);
            ui.m_HurtEffect = Node("HurtEffect", go, false);
            return Done(ui);
        }
    }
}