// Part of the start program (stands for the prefabs under Resources): the character, skill, mount and assistant
// screens, built in code with blank art.
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;

namespace GameStart
{
    public static class CharacterViews
    {
        /// <summary>
        /// Each under the path UISys registers its UIID by, or the path the code loads it by.
        /// </summary>
        public static void Register()
        {
            Engine.RegisterPrefab("UI/Prefabs/Hero/Hero", BuildHero);
            Engine.RegisterPrefab("UI/Prefabs/Assistant/AssistantCard", BuildAssistantCard);
            Engine.RegisterPrefab("UI/Prefabs/Assistant/AssistantAttr", BuildAssistantAttr);
            Engine.RegisterPrefab("UI/Prefabs/Assistant/AssistantPopUI", BuildAssistantPop);
            Engine.RegisterPrefab("UI/Prefabs/Assistant/AssistantLevelUpUI", BuildAssistantLevelUp);
            Engine.RegisterPrefab("UI/Prefabs/Assistant/ChooseAssistant", BuildChooseAssistant);
            Engine.RegisterPrefab("UI/Prefabs/Assistant/ChooseAssistantShowUI", BuildChooseAssistantShow);
            // The registered object is the Image node itself, not its holder; the holder view
            // stays as its parent.
            Engine.RegisterPrefab("UI/Prefabs/TRANS/TRANS_ICON", () => Part<Image>("TRANS_ICON", View("TRANS_ICON_Holder")).gameObject);
            // The skill, ride and other character screens register through here, so they are
            // registered only when this method runs.
            CharacterSkillViews.Register();
            CharacterRideViews.Register();
            CharacterOtherViews.Register();
        }

        /// <summary>
        /// Adding RectTransform replaces the plain Transform, so the root can hold UI children and
        /// be laid out.
        /// </summary>
        public static GameObject View(string name)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<RectTransform>();
            return go;
        }

        /// <summary>
        /// With active false the node is made inactive, so T's Awake and OnEnable wait until the
        /// node is switched on.
        /// </summary>
        public static T Part<T>(string name, GameObject parent, bool active = true) where T : Component
        {
            return Node(name, parent, active).AddComponent<T>();
        }

        /// <summary>Numbered images under one holder, as a star or level row lists them.</summary>
        public static Image[] Images(string name, GameObject parent, int count)
        {
            // For example, Images("Star", stars, 5) gives a holder Star with Star1 to Star5, and
            // index i holds number i + 1.
            GameObject holder = Node(name, parent);
            Image[] images = new Image[count];
            for (int i = 0; i < count; i++)
            {
                images[i] = Part<Image>(name + (i + 1), holder);
            }
            return images;
        }

        /// <summary>A button whose call takes a fixed argument, wired as the inspector wires it.</summary>
        public static Button IntBtn(string name, GameObject parent, UnityAction<int> onClick, int argument)
        {
            // The argument is stored in the persistent call, so clones made with Instantiate keep
            // it; a lambda added at run time would not be copied.
            Button button = Node(name, parent).AddComponent<Button>();
            UnityEventTools.AddIntPersistentListener(button.onClick, onClick, argument);
            return button;
        }

        /// <summary>Tab toggles of one group, each showing its page while it is on.</summary>
        public static Toggle[] Tabs(GameObject parent, GameObject[] pages)
        {
            ToggleGroup group = Node("Tabs", parent).AddComponent<ToggleGroup>();
            Toggle[] toggles = new Toggle[pages.Length];
            for (int i = 0; i < pages.Length; i++)
            {
                // A toggle starts on exactly when its page starts active.
                toggles[i] = Check(pages[i].name + "Tab", group.gameObject, pages[i].activeSelf);
                toggles[i].group = group;
                // SetActive receives the toggle's value. Choosing a tab turns the previous one off
                // through the group, which hides its page. An empty pages array gives an empty
                // group.
                UnityEventTools.AddPersistentListener<bool>(toggles[i].onValueChanged, pages[i].SetActive);
            }
            return toggles;
        }

        /// <summary>
        /// The bag tab with the equipment page beside it, then the attribute, title, military and
        /// assistant tabs; the bag's and warehouse's insides are the items screens'.
        /// </summary>
        static GameObject BuildHero()
        {
            GameObject go = View("Hero");
            Hero hero = go.AddComponent<Hero>();
            // The equipment page is not a tab page, so it stays shown beside whichever tab is on.
            hero.m_heroEquipPage = BuildHeroEquip(go);
            hero.m_bagObj = Node("BagPage", go);
            hero.m_objWarehouse = Node("Warehouse", go, false);
            // Called only after m_bagObj and m_objWarehouse are both set on the hero.
            ItemViews.BuildBagTab(hero);
            hero.m_heroAttrInfo = BuildHeroAttrInfo(go);
            GameObject titlePage = BuildTitleView(go);
            GameObject militaryPage = BuildMilitary(go);
            hero.m_assistantUI = BuildAssistantUI(go);
            // The order must follow EnmBagTabType, because the red point below indexes the toggles
            // by it. Only the bag page starts active, so Tabs turns only the bag tab on.
            hero.m_tabPages = new GameObject[] { hero.m_bagObj, hero.m_heroAttrInfo.gameObject, titlePage, militaryPage, hero.m_assistantUI.gameObject };
            hero.m_tabToggles = Tabs(go, hero.m_tabPages);
            // This relies on Military's value being the military page's index in the array above,
            // which is 3.
            hero.m_militaryRedPoint = Node("RedPoint", hero.m_tabToggles[(int)EnmBagTabType.Military].gameObject, false);
            hero.m_levelSealRedPoint = Node("LevelSealRedPoint", go, false);
            return go;
        }

        /// <summary>The worn equipment's twelve boxes (the twelfth the blood rune's), the model and fight power.</summary>
        public static GameObject BuildHeroEquip(GameObject parent)
        {
            GameObject go = Node("HeroEquip", parent);
            HeroEquip equip = go.AddComponent<HeroEquip>();
            equip.avatarCamera = Part<Camera>("AvatarCamera", go);
            equip.m_equip = Node("Equip", go);
            Part<AvatarDrag>("Avatar_Image", equip.m_equip);
            GameObject boxes = Node("IconBoxs", go);
            // Twelve boxes, IconBox1 to IconBox12; the twelfth, at index 11, is the blood rune's.
            equip.m_IconBoxs = new IconBox[12];
            for (int i = 0; i < equip.m_IconBoxs.Length; i++)
            {
                equip.m_IconBoxs[i] = Part<IconBox>("IconBox" + (i + 1), boxes);
            }
            equip.m_addBloodWen = Btn("AddBloodWen", go, equip.OnClickAddBlood).gameObject;
            equip.m_addBloodWenTips = Btn("AddBloodWenTips", go, equip.OnClickBloodWenTip).gameObject;
            Btn("FashionBtn", go, equip.OnFashionClick);
            // The suite component goes on the button's own object, next to its Button.
            equip.m_ColorSuiteBtn = Btn("ColorSuiteBtn", go, equip.OnColorSuiteBtnClick).gameObject.AddComponent<ColorSuiteButton>();
            FillFields(equip.m_ColorSuiteBtn);
            equip.m_StarSuiteBtn = Btn("StarSuiteBtn", go, equip.OnStarSuiteBtnClick).gameObject.AddComponent<StarSuiteButton>();
            FillFields(equip.m_StarSuiteBtn);
            FillFields(equip);
            return go;
        }

        /// <summary>The three stat tabs, the point buttons of the five stats and the double-exp panel.</summary>
        static HeroAttrInfo BuildHeroAttrInfo(GameObject parent)
        {
            // Built inactive so that the bag tab is the only tab showing at first.
            GameObject go = Node("AttrPage", parent, false);
            HeroAttrInfo info = go.AddComponent<HeroAttrInfo>();
            Btn("NorBtn", go, info.OnClickNorBtn);
            Btn("JinjieBtn", go, info.OnClickJinjieBtn);
            Btn("SpeBtn", go, info.OnClickSpeBtn);
            info.m_btnZL_Add = Btn("AddZL", go, info.AddZL_Click);
            info.m_btnZL_Cut = Btn("CutZL", go, info.CutZL_Click);
            info.m_btnLL_Add = Btn("AddLL", go, info.AddLL_Click);
            info.m_btnLL_Cut = Btn("CutLL", go, info.CutLL_Click);
            info.m_btnJS_Add = Btn("AddJS", go, info.AddJS_Click);
            info.m_btnJS_Cut = Btn("CutJS", go, info.CutJS_Click);
            info.m_btnTZ_Add = Btn("AddTZ", go, info.AddTZ_Click);
            info.m_btnTZ_Cut = Btn("CutTZ", go, info.CutTZ_Click);
            info.m_btnMJ_Add = Btn("AddMJ", go, info.AddMJ_Click);
            info.m_btnMJ_Cut = Btn("CutMJ", go, info.CutMJ_Click);
            info.m_btnAutoAdd = Btn("AutoAddBtn", go, info.OnClickAutoAdd);
            info.m_btnClear = Btn("ClearBtn", go, info.OnClickClear);
            info.m_btnOK = Btn("OKBtn", go, info.OnClickOK);
            info.m_btnCancel = Btn("CancelBtn", go, info.OnClickCancelAddPoint);
            info.m_btnShuangBei = Btn("ShuangBeiBtn", go, info.OnClickShuangBeiBtn);
            info.m_goShuangBeiShow = Node("ShuangBeiShow", go, false);
            Btn("CloseBtn", info.m_goShuangBeiShow, info.OnClickShuangBeiBtnClose);
            Btn("RechargeBtn", go, info.OnClickRecharge);
            Btn("AttrHelpBtn", go, info.OnClickAttrHelpBtn);
            Btn("SpecAttrHelpBtn", go, info.OnClickSpecAttrHelpBtn);
            // Two sprite slots, left empty because the art is blank.
            info.m_shuangbeiArr = new Sprite[2];
            FillFields(info);
            // Both are set only by FillFields in this method, so hiding them must follow it; the
            // normal attributes show first.
            info.m_JinjieAttr.SetActive(false);
            info.m_SpeAttr.SetActive(false);
            return info;
        }

        /// <summary>
        /// The title tab: type toggles, the title list (its text panel cloned per title), the chosen
        /// title's property and effect, the activate buttons and the activate choice.
        /// </summary>
        static GameObject BuildTitleView(GameObject parent)
        {
            GameObject go = Node("TitlePage", parent, false);
            TitleViewUI view = go.AddComponent<TitleViewUI>();
            // m_TypeCount is read from the new component, so it is the value the component starts
            // with.
            view.m_TitleToggle = new Toggle[view.m_TypeCount];
            view.RedPoints = new GameObject[view.m_TypeCount];
            GameObject toggles = Node("TitleToggles", go);
            for (int i = 0; i < view.m_TypeCount; i++)
            {
                // Only the first type's toggle starts on.
                view.m_TitleToggle[i] = Check("TitleToggle" + (i + 1), toggles, i == 0);
                // Each red point hangs under its own toggle and starts hidden.
                view.RedPoints[i] = Node("RedPoint", view.m_TitleToggle[i].gameObject, false);
            }
            view.m_ActiveBtn = Btn("ActiveBtn", go, view.OnClickActiveBtn);
            Label("Text", view.m_ActiveBtn.gameObject);
            Btn("PropertyBtn", go, view.OnClickPropertyBtn);
            view.m_ActiveTitleUI = Part<ActiveTitleUI>("ActiveTitle", go, false);
            view.m_ActiveAttr = Btn("ActiveAttr", view.m_ActiveTitleUI.gameObject, view.m_ActiveTitleUI.OnClickActiveAttr);
            view.m_ActiveView = Btn("ActiveView", view.m_ActiveTitleUI.gameObject, view.m_ActiveTitleUI.OnClickActiveView);
            view.m_ActiveBoth = Btn("ActiveBoth", view.m_ActiveTitleUI.gameObject, view.m_ActiveTitleUI.OnClickActiveBoth);
            view.m_ActiveAttrText = Label("Text", view.m_ActiveAttr.gameObject);
            view.m_ActiveViewText = Label("Text", view.m_ActiveView.gameObject);
            view.m_ActiveBothText = Label("Text", view.m_ActiveBoth.gameObject);
            // Inactive template, cloned per title.
            view.TitleTextPrefab = Node("TitleTextPrefab", go, false);
            view.TitleTextPrefab.AddComponent<TitleName>();
            FillFields(view.TitleTextPrefab.GetComponent<TitleName>());
            Node("ImageUnSelected", view.TitleTextPrefab);
            Node("Image", view.TitleTextPrefab);
            // The nesting gives the path XiaoShuangPannel/PreviewPanel/Layout.
            GameObject layout = Node("Layout", Node("PreviewPanel", Node("XiaoShuangPannel", go)));
            foreach (string name in new string[] { "TitleSpecial", "TitleNormal" })
            {
                GameObject title = Node(name, layout);
                Label("Text", title);
                Part<Image>("Image", title);
            }
            view.m_BtnStatesSprite = new Sprite[2];
            FillFields(view);
            return go;
        }

        /// <summary>The rank's detail, its attribute, award and rank rows cloned from their templates.</summary>
        static GameObject BuildMilitary(GameObject parent)
        {
            GameObject go = Node("MilitaryPage", parent, false);
            MilitaryUI military = go.AddComponent<MilitaryUI>();
            military.m_ReqLevelUp = Btn("ReqLevelUp", go, military.ReqLevelUpClick);
            military.m_ReqAward = Btn("ReqAward", go, military.ReqAwardClick);
            // The three templates start inactive and are cloned per row.
            military.m_AttributeTemplate = Node("AttributeTemplate", go, false);
            foreach (string name in new string[] { "Id", "Value", "Next", "NextValue" })
            {
                Label(name, military.m_AttributeTemplate);
            }
            Node("Arrow", military.m_AttributeTemplate);
            military.m_AwardTemplate = Node("AwardTemplate", go, false);
            Label("Id", military.m_AwardTemplate);
            Part<Image>("Image", military.m_AwardTemplate);
            Label("Value", military.m_AwardTemplate);
            Part<IconBox>("AwardIconBox", Node("Scale", military.m_AwardTemplate));
            military.m_RankTemplate = Node("RankTemplate", go, false);
            military.m_RankTemplate.AddComponent<Button>();
            Part<Image>("Icon", military.m_RankTemplate);
            Part<Image>("IconBg", military.m_RankTemplate);
            Label("Text", military.m_RankTemplate);
            Part<Image>("Bg", military.m_RankTemplate);
            // Eight empty sprite slots in each array.
            military.m_SpriteRankBg = new Sprite[8];
            military.m_IconColorArr = new Sprite[8];
            FillFields(military);
            return go;
        }

        /// <summary>
        /// The assistant tab: the cards (AssistantCard.prefab, cloned per assistant), the chosen one's
        /// level, stars, cost and attributes, and the level-up, fight and draw buttons.
        /// </summary>
        static AssistantUI BuildAssistantUI(GameObject parent)
        {
            GameObject go = Node("AssistantPage", parent, false);
            AssistantUI ui = go.AddComponent<AssistantUI>();
            ui.m_objAssistantCardRect = Node("CardRect", go).GetComponent<RectTransform>();
            // The grid lays out the card rect's children, and the cards go into Container under
            // it.
            ui.m_objAssistantCardRect.gameObject.AddComponent<GridLayoutGroup>();
            ui.m_objContainer = Node("Container", ui.m_objAssistantCardRect.gameObject);
            // Five star images from Stars and ten sub-level images from SubLevels.
            ui.m_starUI = Stars("Stars", go);
            ui.m_subLevUI = SubLevels("SubLevels", go);
            ui.m_objAttrTemplate = BaseAttr("AttrTemplate", go);
            ui.m_objGreyAttrTemplate = BaseAttr("GreyAttrTemplate", go);
            ui.m_btnSelAssistantFight = Btn("SelFightBtn", go, ui.OnClickChooseFightAssistant);
            ui.m_objUpBtn = Btn("UpBtn", go, ui.OnClickUpLevel).gameObject;
            Btn("QuestionBtn", go, ui.OnClickQuestion);
            Btn("FightValueDetailBtn", go, ui.OnClickFightValueDetail);
            Btn("GetAssistantCardBtn", go, ui.OnClickGetAssistantCard);
            Btn("GotoLevelUpBtn", go, ui.OnClickGotoLevelUp);
            Btn("FujiangzhaomuBtn", go, ui.OnClickFujiangzhaomu);
            FillFields(ui);
            return ui;
        }

        public static AssistantStarUI Stars(string name, GameObject parent)
        {
            AssistantStarUI stars = Part<AssistantStarUI>(name, parent);
            stars.m_arrImg = Images("Star", stars.gameObject, 5);
            return stars;
        }

        public static AssistantSubLevUI SubLevels(string name, GameObject parent)
        {
            AssistantSubLevUI levels = Part<AssistantSubLevUI>(name, parent);
            levels.m_arrImg = Images("SubLev", levels.gameObject, 10);
            return levels;
        }

        static AssistantBaseAttr BaseAttr(string name, GameObject parent)
        {
            AssistantBaseAttr attr = Part<AssistantBaseAttr>(name, parent);
            FillFields(attr);
            return attr;
        }

        /// <summary>One assistant's card: name, stars, head and its tags; a click selects it.</summary>
        static GameObject BuildAssistantCard()
        {
            GameObject go = View("AssistantCard");
            AssistantCard card = go.AddComponent<AssistantCard>();
            card.m_starUI = Stars("Stars", go);
            FillFields(card);
            return go;
        }

        static GameObject BuildAssistantAttr()
        {
            GameObject go = View("AssistantAttr");
            AssistantAttrWindows window = go.AddComponent<AssistantAttrWindows>();
            window.m_attrTemplate = BaseAttr("AttrTemplate", Node("Attrs", go));
            Btn("CloseBtn", go, window.OnClickCloseBtn);
            FillFields(window);
            return go;
        }
        /// <summary>The new assistant's card shown on its own; close and share.</summary>
        static GameObject BuildAssistantPop()
        {
            GameObject go = View("AssistantPopUI");
            AssistantPopUI pop = go.AddComponent<AssistantPopUI>();
            // A fresh card is built here, not loaded by the registered path. Parenting with false
            // keeps its local position and scale, and it stays hidden as the template.
            pop.m_AssistantPrefab = BuildAssistantCard().GetComponent<AssistantCard>();
            pop.m_AssistantPrefab.transform.SetParent(go.transform, false);
            pop.m_AssistantPrefab.gameObject.SetActive(false);
            Btn("CloseBtn", go, pop.OnCloseBtnClick);
            Btn("ShareBtn", go, pop.OnShareBtnClick);
            FillFields(pop);
            return go;
        }

        /// <summary>The assistant before and after its level-up: stars, levels, cards and the attribute rows.</summary>
        static GameObject BuildAssistantLevelUp()
        {
            GameObject go = View("AssistantLevelUpUI");
            AssistantLevelUpUI ui = go.AddComponent<AssistantLevelUpUI>();
            // Built and hidden the same way as the pop-up's card.
            ui.m_AssistantPrefab = BuildAssistantCard().GetComponent<AssistantCard>();
            ui.m_AssistantPrefab.transform.SetParent(go.transform, false);
            ui.m_AssistantPrefab.gameObject.SetActive(false);
            ui.m_SrcSubLev = SubLevels("SrcSubLev", go);
            ui.m_ToSubLev = SubLevels("ToSubLev", go);
            ui.m_SingleContainer = Node("SingleContainer", go);
            ui.m_PairsContainer = Node("PairsContainer", go);
            // Each template starts inactive inside the container its rows go into.
            ui.m_SingleTemp = LevelUpAttr("SingleTemp", ui.m_SingleContainer);
            ui.m_PairsTemp = LevelUpAttr("PairsTemp", ui.m_PairsContainer);
            Btn("CloseBtn", go, ui.OnCloseBtnClick);
            Btn("ShareBtn", go, ui.OnShareBtnClick);
            FillFields(ui);
            return go;
        }

        static AssistantLevelUpAttr LevelUpAttr(string name, GameObject parent)
        {
            AssistantLevelUpAttr attr = Part<AssistantLevelUpAttr>(name, parent, false);
            FillFields(attr);
            return attr;
        }

        /// <summary>
        /// The draw screen: the pool's items (one row cloned per item), the silver, gold and gold-five
        /// draw buttons with their price and tips, and the money held.
        /// </summary>
        static GameObject BuildChooseAssistant()
        {
            GameObject go = View("ChooseAssistant");
            ChooseAssistantUI ui = go.AddComponent<ChooseAssistantUI>();
            ui.m_Grid1RectTrans = Node("Grid1", go).GetComponent<RectTransform>();
            ui.m_Grid1RectTrans.gameObject.AddComponent<GridLayoutGroup>();
            ui.m_AssistItemPrefab = Node("AssistItem", go, false);
            ChooseAssistantItem item = ui.m_AssistItemPrefab.AddComponent<ChooseAssistantItem>();
            item.m_IconBox = Part<IconBox>("IconBox", ui.m_AssistItemPrefab);
            FillFields(item);
            ui.m_ButtonIcons = new Image[3];
            ui.m_ButonPicArr = new Sprite[3];
            GameObject[] buttons = new GameObject[3];
            // Button i passes i to OnChooseBtnClick, and its icon image sits on the button's own
            // object.
            for (int i = 0; i < 3; i++)
            {
                buttons[i] = IntBtn("ChooseBtn" + (i + 1), go, ui.OnChooseBtnClick, i).gameObject;
                ui.m_ButtonIcons[i] = buttons[i].AddComponent<Image>();
            }
            ui.m_ChooseBtn1 = buttons[0];
            ui.m_ChooseBtn2 = buttons[1];
            ui.m_ChooseBtn3 = buttons[2];
            Btn("CloseBtn", go, ui.OnCloseBtnClick);
            FillFields(ui);
            return go;
        }

        /// <summary>The draw's result: one icon cloned per card won, the important card shown large.</summary>
        static GameObject BuildChooseAssistantShow()
        {
            GameObject go = View("ChooseAssistantShowUI");
            ChooseAssistantShowUI ui = go.AddComponent<ChooseAssistantShowUI>();
            // The background is a button that calls OnClickBkg.
            Btn("Bkg", go, ui.OnClickBkg);
            ui.m_iCon = Node("Icon", go, false);
            ui.m_iCon.AddComponent<Image>();
            Part<Image>("IconImage", ui.m_iCon);
            Part<Image>("IconColor", ui.m_iCon);
            Label("Name", ui.m_iCon);
            ui.m_OKBtn = Btn("OKBtn", go, ui.OnClose).gameObject;
            ui.m_ChooseBtn = Btn("ChooseBtn", go, ui.OnContinuChoose).gameObject;
            // Both buttons are listed as EffectEndObj.
            ui.EffectEndObj = new GameObject[] { ui.m_OKBtn, ui.m_ChooseBtn };
            FillFields(ui);
            return go;
        }
    }
}
