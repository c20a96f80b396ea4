// Part of the start program (stands for the prefabs under Resources): the skill screen with its skill tree, destiny,
// war-book and blood-rune pages, the skill bar set-up and the level-seal tips, built in code with blank art.
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;
using static GameStart.CharacterViews;

namespace GameStart
{
    public static class CharacterSkillViews
    {
        /// <summary>
        /// These paths are the keys the views are loaded by. If a path changes here, it must also
        /// change wherever that view is loaded.
        /// </summary>
        public static void Register()
        {
            Engine.RegisterPrefab("UI/Prefabs/Skill/SkillUI", BuildSkillUI);
            Engine.RegisterPrefab("UI/Prefabs/Skill/SkillTreeUI", BuildSkillTree);
            Engine.RegisterPrefab("UI/Prefabs/Skill/SetupSkillUI", BuildSetupSkill);
            Engine.RegisterPrefab("UI/Prefabs/Others/WarbookUI", BuildWarBook);
            Engine.RegisterPrefab("UI/Prefabs/Others/DestinyInfo", BuildDestinyInfo);
            Engine.RegisterPrefab("UI/Prefabs/Destiny/DestinyTips", BuildDestinyTips);
            Engine.RegisterPrefab("UI/Prefabs/BloodWen/BloodWen", BuildBloodWen);
            Engine.RegisterPrefab("UI/Prefabs/BloodWen/ChooseBloodWen", BuildChooseBloodWen);
        }

        /// <summary>
        /// The skill, destiny, war-book and blood-rune tabs (in EnmSkillTabType order first), each page
        /// a holder its tab loads its prefab into.
        /// </summary>
        static GameObject BuildSkillUI()
        {
            GameObject go = View("SkillUI");
            SkillUI ui = go.AddComponent<SkillUI>();
            ui.m_skillPageObj = Node("SkillPage", go, false);
            ui.m_destinyObj = Node("DestinyPage", go, false);
            ui.m_warBook = Node("WarBookPage", go, false);
            ui.m_bloodPageObj = Node("BloodPage", go, false);
            // The four tabs are made off and joined to one group, so no tab is on until the skill
            // tab is switched on at the end.
            ToggleGroup group = Node("Tabs", go).AddComponent<ToggleGroup>();
            Toggle skill = Check("SkillTab", group.gameObject, false);
            Toggle destiny = Check("DestinyTab", group.gameObject, false);
            Toggle warBook = Check("WarBookTab", group.gameObject, false);
            Toggle blood = Check("BloodTab", group.gameObject, false);
            // A void listener drops the toggle's bool. OnClickSkillBtn, OnWarBookClick and
            // OnClickBloodWenBtn therefore run both when their tab turns on and when it turns off;
            // only the destiny tab's handler is told which.
            UnityEventTools.AddVoidPersistentListener(skill.onValueChanged, ui.OnClickSkillBtn);
            UnityEventTools.AddPersistentListener<bool>(destiny.onValueChanged, ui.OnDestinyTabClick);
            UnityEventTools.AddVoidPersistentListener(warBook.onValueChanged, ui.OnWarBookClick);
            UnityEventTools.AddVoidPersistentListener(blood.onValueChanged, ui.OnClickBloodWenBtn);
            // Index i of toggleList is tab i, so reordering this array changes which tab each
            // index means.
            ui.toggleList = new Toggle[] { skill, destiny, warBook, blood };
            foreach (Toggle toggle in ui.toggleList)
            {
                toggle.group = group;
            }
            ui.m_skillBtn = skill.gameObject;
            ui.m_warbookBtn = warBook.gameObject;
            ui.m_bloodBtn = blood.gameObject;
            ui.m_silverPanelObj = Node("SilverPanel", go, false);
            Btn("CloseBtn", go, ui.OnClickCloseDlg);
            FillFields(ui);
            // Switched on only after FillFields, so any listener it fires finds every field
            // already set. In the group it is the only tab on.
            skill.isOn = true;
            return go;
        }

        /// <summary>The hero's skills (eight slots) and the chosen skill's runes (five), with their upgrade panels.</summary>
        static GameObject BuildSkillTree()
        {
            GameObject go = View("SkillTreeUI");
            SkillTreeUI tree = go.AddComponent<SkillTreeUI>();
            tree.m_skillDescPanel = Node("SkillDescPanel", go);
            tree.m_runneDescPanel = Node("RunneDescPanel", go, false);
            tree.skillToggle = Check("SkillToggle", go, true);
            tree.runneToggle = Check("RunneToggle", go, false);
            // Both listeners drop the bool, and these two toggles share no group, so each handler
            // runs on every change of its own toggle.
            UnityEventTools.AddVoidPersistentListener(tree.skillToggle.onValueChanged, tree.OnClickSkillUpgradeTabBtn);
            UnityEventTools.AddVoidPersistentListener(tree.runneToggle.onValueChanged, tree.OnClickRunneUpgradeTabBtn);
            Btn("SetupSkillBtn", go, tree.OnClickSetupSkill);

            GameObject skills = Node("SkillGroup", tree.m_skillDescPanel);
            tree.m_skillGroup = new SkillEleUIGroup();
            tree.m_skillGroup.m_skillsRootObj = Node("Skills", skills);
            // The count is fixed at eight slots, Skill1 to Skill8, not read from the hero's
            // skills.
            for (int i = 0; i < 8; i++)
            {
                SkillElementUI element = Part<SkillElementUI>("Skill" + (i + 1), tree.m_skillGroup.m_skillsRootObj);
                element.m_Btn = element.gameObject.AddComponent<Button>();
                FillFields(element);
            }
            tree.m_skillGroup.m_upgradeBtn = Btn("UpgradeBtn", skills, tree.OnClickUpgradeSkillBtn);
            tree.m_skillGroup.m_upgradeMaxBtn = Btn("UpgradeMaxBtn", skills, tree.OnClickUpgradeSkillToMaxBtn);
            // The unlock button calls the same handler as the upgrade button.
            tree.m_skillGroup.m_unlockBtn = Btn("UnlockBtn", skills, tree.OnClickUpgradeSkillBtn);
            tree.m_skillGroup.m_SpecialCostitem = Part<IconBox>("SpecialCostItem", skills);
            FillFields(tree.m_skillGroup, skills);

            GameObject runes = Node("RunneGroup", tree.m_runneDescPanel);
            tree.m_runneGroup = new RunneEleUIGroup();
            tree.m_runneGroup.m_runneRootObj = Node("Runnes", runes);
            // Five rune slots, Runne1 to Runne5.
            for (int i = 0; i < 5; i++)
            {
                RunneElemetUI element = Part<RunneElemetUI>("Runne" + (i + 1), tree.m_runneGroup.m_runneRootObj);
                element.m_Btn = element.gameObject.AddComponent<Button>();
                FillFields(element);
            }
            tree.m_runneGroup.m_upgradeBtn = Btn("UpgradeBtn", runes, tree.OnClickUpgradeRunneBtn);
            tree.m_runneGroup.m_runeExchangeButton = Btn("ExchangeBtn", runes, tree.OnClickRunneExchange);
            tree.m_runneGroup.m_costitem = Part<IconBox>("CostItem", runes);
            FillFields(tree.m_runneGroup, runes);
            // Five images, Carreer1 to Carreer5, under a holder also named Carreer.
            tree.m_carreerImglst = Images("Carreer", go, 5);
            FillFields(tree);
            return go;
        }

        /// <summary>The quick-cast slots and the career's skills that can be put in them.</summary>
        static GameObject BuildSetupSkill()
        {
            GameObject go = View("SetupSkillUI");
            SetupSkillUI ui = go.AddComponent<SetupSkillUI>();
            ui.m_slots = new SkillSetupSlotGroup();
            // Both groups use the same slot type: the four quick-cast slots are Slots1 to Slots4
            // and the eight skills are Skills1 to Skills8.
            ui.m_slots.m_slotRoot = SetupSlots("Slots", go, 4);
            ui.m_skills = new SkillSetupSlotGroup();
            ui.m_skills.m_slotRoot = SetupSlots("Skills", go, 8);
            Btn("CloseBtn", go, ui.CloseDlg);
            return go;
        }

        /// <summary>
        /// Each slot is its own root object and carries its own button; a count of zero leaves an
        /// empty root.
        /// </summary>
        static GameObject SetupSlots(string name, GameObject parent, int count)
        {
            GameObject root = Node(name, parent);
            for (int i = 0; i < count; i++)
            {
                SetupSlotElementUI slot = Part<SetupSlotElementUI>(name + (i + 1), root);
                slot.m_btn = slot.gameObject.AddComponent<Button>();
                slot.m_rootObj = slot.gameObject;
                FillFields(slot);
            }
            return root;
        }

        /// <summary>The five books (a row cloned from the template for each) and the chosen book's learn panel.</summary>
        static GameObject BuildWarBook()
        {
            GameObject go = View("WarbookUI");
            WarBookUI ui = go.AddComponent<WarBookUI>();
            ui.m_ScrollRoot = Node("ScrollRoot", go);
            ui.templateObject = Node("Template", go, false);
            WarBookItemUI item = ui.templateObject.AddComponent<WarBookItemUI>();
            Toggle toggle = ui.templateObject.AddComponent<Toggle>();
            // The template starts inactive and is cloned per book. Its listener is persistent, so
            // each clone's copy calls the clone's own WarBookItemUI; a listener added with
            // AddListener would not be copied.
            UnityEventTools.AddPersistentListener<bool>(toggle.onValueChanged, item.OnBookSelected);
            item.iconBoxBook = Part<IconBox>("IconBoxBook", ui.templateObject);
            FillFields(item);
            ui.okButton = Btn("OKButton", go, ui.OnClickOK);
            // This IconBoxBook sits on the page itself and is separate from the one inside the
            // template.
            ui.iconBoxBook = Part<IconBox>("IconBoxBook", go);
            ui.iconBoxItem = Part<IconBox>("IconBoxItem", go);
            FillFields(ui);
            return go;
        }

        /// <summary>
        /// The destiny page: a toggle per destiny type, the chosen one's totem (its holes, lines and
        /// effects per stage) and its attribute rows with the upgrade cost.
        /// </summary>
        static GameObject BuildDestinyInfo()
        {
            GameObject go = View("DestinyInfo");
            DestinyMainPanel main = go.AddComponent<DestinyMainPanel>();
            // Toggle i stands for destiny type i + 1, so the type with value 0 gets no toggle or
            // totem. With Destiny_Max at 5 there would be four of each.
            int types = (int)EnmDestinyType.Destiny_Max - 1;
            // One attribute row per stage, and per totem one hole, one effect and one line per
            // stage.
            int stages = DestinyCommDef.DESTINY_ATTRIBUTE_ADD_COUNT;

            GameObject attributes = Node("AttributePanel", go);
            main.attributePanel = attributes.AddComponent<DestinyAttributePanel>();
            main.attributePanel.destinyScript = main;
            main.attributePanel.m_rectAttrList = Node("AttrList", attributes).GetComponent<RectTransform>();
            main.attributePanel.attributeList = new DestinyAttribute[stages];
            for (int i = 0; i < stages; i++)
            {
                main.attributePanel.attributeList[i] = Part<DestinyAttribute>("Attribute" + (i + 1), main.attributePanel.m_rectAttrList.gameObject);
                FillFields(main.attributePanel.attributeList[i]);
            }
            main.attributePanel.upgradeBtn = Btn("UpgradeBtn", attributes, main.attributePanel.OnClickBtnUpgradeDestiny);
            main.attributePanel.m_itemIcon = Part<IconBox>("ItemIcon", attributes);
            FillFields(main.attributePanel);

            GameObject totems = Node("TotemPanel", go);
            main.totemPanel = totems.AddComponent<DestinyTotemPanel>();
            main.totemPanel.totemList = new DestinyTotem[types];
            // One light image per destiny type, BkLightEff1 onwards.
            main.totemPanel.m_BkLightEff = Images("BkLightEff", totems, types);
            main.toggleList = new DestinyToggle[types];
            GameObject toggles = Node("Toggles", go);
            for (int i = 0; i < types; i++)
            {
                DestinyTotem totem = Part<DestinyTotem>("Totem" + (i + 1), totems);
                totem.destinyTotemPanel = main.totemPanel;
                totem.holeList = new GameObject[stages];
                totem.effectList = new GameObject[stages];
                totem.lineList = new DestinyLine[stages];
                for (int j = 0; j < stages; j++)
                {
                    totem.holeList[j] = Node("Hole" + (j + 1), totem.gameObject);
                    totem.effectList[j] = Node("Effect" + (j + 1), totem.gameObject, false);
                }
                // Lines come in a second loop because line j ends at hole j + 1, which must
                // already exist.
                for (int j = 0; j < stages; j++)
                {
                    // Made inactive so that DestinyLine's Awake and OnEnable wait until start and
                    // end are set and the object is switched on below.
                    totem.lineList[j] = Node("Line" + (j + 1), totem.gameObject, false).AddComponent<DestinyLine>();
                    totem.lineList[j].gameObject.AddComponent<Image>();
                    totem.lineList[j].start = totem.holeList[j].transform;
                    // The modulo closes the ring: with six stages, Line6 runs from Hole6 back to
                    // Hole1.
                    totem.lineList[j].end = totem.holeList[(j + 1) % stages].transform;
                    totem.lineList[j].gameObject.SetActive(true);
                }
                // totemList, toggleList and the light images share index i for the same destiny
                // type.
                main.totemPanel.totemList[i] = totem;

                DestinyToggle toggle = Part<DestinyToggle>("Destiny" + (i + 1), toggles);
                toggle.destinyScript = main;
                toggle.destinyType = (EnmDestinyType)(i + 1);
                toggle.toggleComp = toggle.gameObject.AddComponent<Toggle>();
                UnityEventTools.AddPersistentListener<bool>(toggle.toggleComp.onValueChanged, toggle.OnToggleValueChange);
                FillFields(toggle);
                main.toggleList[i] = toggle;
            }
            FillFields(main.totemPanel);
            FillFields(main);
            return go;
        }

        /// <summary>The server's level seal: sealed or broken, its level, time and bonuses.</summary>
        static GameObject BuildDestinyTips()
        {
            GameObject go = View("DestinyTips");
            DestinyTips tips = go.AddComponent<DestinyTips>();
            Btn("CloseBtn", go, tips.CloseDestinyTips);
            Btn("BottomBtn", go, tips.OnClickBottomBtn);
            FillFields(tips);
            return go;
        }

        /// <summary>
        /// The blood-rune page: the level list, the base and foster tabs, the runes of the chosen level (a toggle the code
        /// sets and a button each), the chosen rune's attributes and foster bars, and the exchange and foster buttons.
        /// </summary>
        static GameObject BuildBloodWen()
        {
            GameObject go = View("BloodWen");
            BloodWen ui = go.AddComponent<BloodWen>();
            ui.m_mainIcon = Part<IconBox>("MainIcon", go);
            ui.toggle_base = Check("BaseTab", go, true);
            ui.toggle_foster = Check("FosterTab", go, false);
            // The group sits on the page root, so choosing the foster tab turns the base tab off.
            ToggleGroup group = go.AddComponent<ToggleGroup>();
            ui.toggle_base.group = group;
            ui.toggle_foster.group = group;
            // Only the base tab listens, and it gets its bool. It receives true when base is
            // chosen and false when foster takes over, so one handler covers both tabs.
            UnityEventTools.AddPersistentListener<bool>(ui.toggle_base.onValueChanged, ui.OnMainTabChanged);
            ui.m_melbeRex = CountryViews.Combo("LevelCombo", go);
            ui.m_goFosterDown = Node("m_goFosterDown", go);
            ui.m_btnOnce = Btn("FosterOnceBtn", ui.m_goFosterDown, ui.OnClickFosterOnce).gameObject;
            ui.m_btnFifth = Btn("FosterFifthBtn", ui.m_goFosterDown, ui.OnClickFosterFifth).gameObject;
            ui.m_goBaseDown = Node("m_goBaseDown", go);
            ui.m_btnDown = Btn("ExchangeBtn", ui.m_goBaseDown, ui.OnClickExchange).gameObject;
            Btn("HelpBtn", go, ui.OnClickBloodWenHelpBtn);
            // Three attribute rows; name, base value, added value and foster bar share the same
            // index.
            ui.attrs_base_name = new Text[3];
            ui.attrs_value_base = new Text[3];
            ui.attrs_value_add = new Text[3];
            ui.fosterItems = new BloodWenFosterItem[3];
            GameObject attrs = Node("Attrs", go);
            for (int i = 0; i < 3; i++)
            {
                ui.attrs_base_name[i] = Label("AttrName" + (i + 1), attrs);
                ui.attrs_value_base[i] = Label("AttrBase" + (i + 1), attrs);
                ui.attrs_value_add[i] = Label("AttrAdd" + (i + 1), attrs);
                ui.fosterItems[i] = Part<BloodWenFosterItem>("Foster" + (i + 1), attrs);
                FillFields(ui.fosterItems[i]);
            }
            // One item per BLOOD_TYPE value below MAX. Item i's button passes i to
            // OnClickBloodWenItem as a persistent int argument.
            ui.bloodWenItems = new BloodWenItem[(int)BLOOD_TYPE.MAX];
            GameObject items = Node("Items", go);
            ToggleGroup itemGroup = items.AddComponent<ToggleGroup>();
            for (int i = 0; i < ui.bloodWenItems.Length; i++)
            {
                BloodWenItem item = Part<BloodWenItem>("Item" + (i + 1), items);
                item.m_toggle = item.gameObject.AddComponent<Toggle>();
                item.m_toggle.group = itemGroup;
                UnityEventTools.AddIntPersistentListener(item.gameObject.AddComponent<Button>().onClick, ui.OnClickBloodWenItem, i);
                item.Icon = Part<IconBox>("Icon", item.gameObject);
                FillFields(item);
                ui.bloodWenItems[i] = item;
            }
            ui.m_costExchange = Cost("CostExchange", go);
            ui.m_costFoster0 = Cost("CostFoster0", go);
            ui.m_costFoster1 = Cost("CostFoster1", go);
            // These four are direct children of the page. Find only looks at direct children by
            // name, so the names below must match these and the parent must stay the page root.
            foreach (string name in new string[] { "MatExchange0", "MatExchange1", "MatFoster0", "MatFoster1" })
            {
                Part<IconBox>(name, go);
            }
            ui.m_matExchange0 = go.transform.Find("MatExchange0").gameObject;
            ui.m_matExchange1 = go.transform.Find("MatExchange1").gameObject;
            ui.m_matFoster0 = go.transform.Find("MatFoster0").gameObject;
            ui.m_matFoster1 = go.transform.Find("MatFoster1").gameObject;
            FillFields(ui);
            // m_goFoster is not set in this method before FillFields, so hiding it must come after
            // that call.
            ui.m_goFoster.SetActive(false);
            return go;
        }

        static CurrencyUnit Cost(string name, GameObject parent)
        {
            CurrencyUnit cost = Part<CurrencyUnit>(name, parent);
            FillFields(cost);
            return cost;
        }

        /// <summary>The three rune materials to pick from, confirm and close.</summary>
        static GameObject BuildChooseBloodWen()
        {
            GameObject go = View("ChooseBloodWen");
            ChooseBloodWen ui = go.AddComponent<ChooseBloodWen>();
            // The name and select arrays take the icon array's length, so all three stay the same
            // size: one per BLOOD_TYPE below MAX.
            ui.lstIcon = new IconBox[(int)BLOOD_TYPE.MAX];
            ui.lstName = new Text[ui.lstIcon.Length];
            ui.m_arrMatSelect = new GameObject[ui.lstIcon.Length];
            for (int i = 0; i < ui.lstIcon.Length; i++)
            {
                // Button i passes i to SelectMaterial, and its Select marker starts hidden.
                GameObject material = IntBtn("Material" + (i + 1), go, ui.SelectMaterial, i).gameObject;
                ui.lstIcon[i] = Part<IconBox>("Icon", material);
                ui.lstName[i] = Label("Name", material);
                ui.m_arrMatSelect[i] = Node("Select", material, false);
            }
            Btn("CloseBtn", go, ui.OnClickClose);
            Btn("ConfirmBtn", go, ui.OnClickConfirm);
            return go;
        }
    }
}
