// Part of the start program (stands for the prefabs under Resources): the mount screens (the mount list with its
// attribute, forge, skill and inherit pages, the mount picker and tips, breeding), built in code with blank art.
using System;
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;
using static GameStart.CharacterViews;

namespace GameStart
{
    public static class CharacterRideViews
    {
        /// <summary>The mount screen's pages in tab order, each a prefab under Ride/ named as its class.</summary>
        static readonly string[] ms_SubPanels = { "Ride_Attribute", "Ride_Forge", "Ride_Skill", "RideInherit" };

        public static void Register()
        {
            Engine.RegisterPrefab("UI/Prefabs/Ride/RideUI", BuildRideUI);
            Engine.RegisterPrefab("UI/Prefabs/Ride/Ride_Attribute", BuildRideAttribute);
            Engine.RegisterPrefab("UI/Prefabs/Ride/Ride_Forge", BuildRideForge);
            Engine.RegisterPrefab("UI/Prefabs/Ride/Ride_Skill", BuildRideSkill);
            Engine.RegisterPrefab("UI/Prefabs/Ride/RideInherit", BuildRideInherit);
            Engine.RegisterPrefab("UI/Prefabs/Others/SelectHorse", BuildSelectHorse);
            Engine.RegisterPrefab("UI/Prefabs/Ride/RideTips", BuildRideTips);
            Engine.RegisterPrefab("UI/Prefabs/Ride/BreedUI", BuildBreed);
            Engine.RegisterPrefab("UI/Prefabs/Ride/BreedSelectItem", BuildBreedSelectItem);
        }

        /// <summary>The pages are the game's internal classes: added by name, their fields and calls reached by name.</summary>
        static Component SubPanel(GameObject go)
        {
            // The view's name is taken as the class name, so the name given to View must be the
            // class's exact name in CyteTia.
            return go.AddComponent("CyteTia." + go.name);
        }

        static Button Call(string name, GameObject parent, Component target, string method)
        {
            // The method is found by its name string. It must be a parameterless void instance
            // method on target, spelled exactly as the class spells it, or CreateDelegate throws
            // while the view is built.
            return Btn(name, parent, (UnityAction)Delegate.CreateDelegate(typeof(UnityAction), target, method));
        }

        static Button IntCall(string name, GameObject parent, Component target, string method, int argument)
        {
            // This works like Call, but the method takes one int and receives argument on each
            // click.
            return IntBtn(name, parent, (UnityAction<int>)Delegate.CreateDelegate(typeof(UnityAction<int>), target, method), argument);
        }

        static void Set(Component component, string field, object value)
        {
            // GetField with no flags finds public fields only. A private or misspelled field gives
            // null, and SetValue then throws. The value must fit the field's type.
            component.GetType().GetField(field).SetValue(component, value);
        }

        static IconBox[] Boxes(string name, GameObject parent, int count)
        {
            // The holder is named name and its boxes name1 to nameN, with index 0 being name1.
            GameObject holder = Node(name, parent);
            IconBox[] boxes = new IconBox[count];
            for (int i = 0; i < count; i++)
            {
                boxes[i] = Part<IconBox>(name + (i + 1), holder);
            }
            return boxes;
        }

        static SkillTips Tips(GameObject parent)
        {
            // The tips start hidden.
            SkillTips tips = Part<SkillTips>("SkillTips", parent, false);
            FillFields(tips);
            return tips;
        }

        /// <summary>
        /// The six mount slots (each its icon, lock and frame), the page tabs (their pages loaded under Frame/Root),
        /// the mount's equipment and model, and the free, mount and help buttons.
        /// </summary>
        static GameObject BuildRideUI()
        {
            GameObject go = View("RideUI");
            RideUI ui = go.AddComponent<RideUI>();
            // The pages are loaded under Frame/Root. Nothing keeps a reference to it, so the path
            // itself must stay.
            Node("Root", Node("Frame", go));
            ui.m_SubPanelNameList.AddRange(ms_SubPanels);
            ui.m_SubPannelTab = Node("SubPannelTab", go);
            ToggleGroup group = ui.m_SubPannelTab.AddComponent<ToggleGroup>();
            for (int i = 0; i < ms_SubPanels.Length; i++)
            {
                Toggle tab = Check(ms_SubPanels[i] + "Tab", ui.m_SubPannelTab, i == 0);
                tab.group = group;
                // The index is bound in place of the toggle's bool, so OnSelectSubPannelTab gets i
                // whenever the tab changes, turning off as well as on.
                UnityEventTools.AddIntPersistentListener(tab.onValueChanged, ui.OnSelectSubPannelTab, i);
            }
            // Children 1 and 2 are the Ride_Forge and Ride_Skill tabs only while the tabs are this
            // node's first children, in ms_SubPanels order.
            ui.m_XiLianTabButton = ui.m_SubPannelTab.transform.GetChild(1).gameObject;
            ui.m_ForgeGuard = Btn("ForgeGuard", ui.m_SubPannelTab.transform.GetChild(1).gameObject, ui.OnclickForgeGuard).gameObject;
            ui.m_SkillGuard = Btn("SkillGuard", ui.m_SubPannelTab.transform.GetChild(2).gameObject, ui.OnclickSkillGuard).gameObject;
            GameObject icons = Node("RideIcons", go);
            // The slot count is RideUI's own array length, and each slot's index reaches
            // OnRideIconSelected.
            for (int i = 0; i < ui.m_RideIcons.Length; i++)
            {
                GameObject slot = Node("RideSlot" + (i + 1), icons);
                Button icon = IntBtn("RideIcon" + (i + 1), slot, ui.OnRideIconSelected, i);
                ui.m_RideIcons[i] = icon.gameObject.AddComponent<IconBox>();
                // Lock and Kuang sit on the slot and JiaoBiao on the icon. All three start hidden.
                Node("Lock", slot, false);
                Node("Kuang", slot, false);
                Node("JiaoBiao", icon.gameObject, false);
            }
            ui.m_FreeButton = Btn("FreeButton", go, ui.OnClickFree);
            ui.m_MountButton = Btn("MountButton", go, ui.OnClickMount);
            ui.m_MountButtonText = Label("Text", ui.m_MountButton.gameObject);
            Btn("CloseBtn", go, ui.OnClickClose);
            Btn("HelpBtn", go, ui.OnHelp);
            ui.EquipRoot = Node("EquipRoot", go);
            ui.m_RideEquip = Part<RideEquip>("RideEquip", ui.EquipRoot);
            // These are six equipment boxes, IconBoxs1 to IconBoxs6.
            ui.m_RideEquip.m_IconBoxs = Boxes("IconBoxs", ui.m_RideEquip.gameObject, 6);
            ui.m_RideEquip.m_ColorSuiteBtn = Part<ColorSuiteButton>("ColorSuiteBtn", ui.m_RideEquip.gameObject);
            FillFields(ui.m_RideEquip.m_ColorSuiteBtn);
            ui.m_RideEquip.m_StarSuiteBtn = Part<StarSuiteButton>("StarSuiteBtn", ui.m_RideEquip.gameObject);
            FillFields(ui.m_RideEquip.m_StarSuiteBtn);
            ui.m_RideEquip.m_ColorSuiteEff = Part<SuiteColorEff>("ColorSuiteEff", ui.m_RideEquip.gameObject);
            FillFields(ui.m_RideEquip);
            // This follows FillFields on the equipment, since m_equip is not set by hand above and
            // the drag image is made under it.
            ui.m_RideEquip.m_RideAvatarDrag = Part<AvatarDrag>("Avatar_Image", ui.m_RideEquip.m_equip);
            return go;
        }

        /// <summary>The chosen mount's name, levels, stats, stars and skills; rename, release and breed.</summary>
        static GameObject BuildRideAttribute()
        {
            GameObject go = View("Ride_Attribute");
            Component panel = SubPanel(go);
            // Method and field names here are strings and must match the class's spelling as it
            // stands, odd spellings included. The compiler does not check them.
            Call("ChangeNameBtn", go, panel, "OnClickChangeName");
            Call("SellBtn", go, panel, "OnClickSell");
            // Call returns the button, which is stored as the breed button.
            Set(panel, "m_BreedButton", Call("BreedButton", go, panel, "OnClickFuck"));
            // The rename panel starts hidden. Its field, confirm, cancel and close buttons live
            // inside it.
            GameObject rename = Node("ChangeNamePanel", go, false);
            Set(panel, "m_ChangeNamePanel", rename);
            Set(panel, "m_InputField", Field("InputField", rename).GetComponent<InputField>());
            Call("ConfirmBtn", rename, panel, "OnConfimrChangeName");
            Call("CancelBtn", rename, panel, "OnclickRenameCancel");
            Call("CloseBtn", rename, panel, "OnCloseChangeName");
            // There are ten skill boxes. Each gets a Button whose click passes its index to
            // OnClickSkill(int).
            IconBox[] skills = Boxes("SkillIcons", go, 10);
            for (int i = 0; i < skills.Length; i++)
            {
                Node("Lock", skills[i].gameObject, false);
                UnityEventTools.AddIntPersistentListener(skills[i].gameObject.AddComponent<Button>().onClick,
                    (UnityAction<int>)Delegate.CreateDelegate(typeof(UnityAction<int>), panel, "OnClickSkill"), i);
            }
            Set(panel, "SkillIcons", skills);
            Set(panel, "m_SkillTips", Tips(go));
            // The star count is cast from RideUI.m_nMaxGrowthStars. The field takes a Transform,
            // so the holder is looked up by name after it is made.
            Images("StarRoot", go, (int)RideUI.m_nMaxGrowthStars);
            Set(panel, "StarRoot", go.transform.Find("StarRoot"));
            FillFields(panel);
            return go;
        }

        /// <summary>The forge page: the five stats with their bars, forge and save, and the mount to feed.</summary>
        static GameObject BuildRideForge()
        {
            GameObject go = View("Ride_Forge");
            Component panel = SubPanel(go);
            Set(panel, "m_ForgeBTN", Call("ForgeBTN", go, panel, "OnClickForge").gameObject);
            // The caption goes under the button, found by its name.
            Label("Text", go.transform.Find("ForgeBTN").gameObject);
            Set(panel, "m_SaveBTN", Call("SaveBTN", go, panel, "OnClickSave").gameObject);
            Label("Text", go.transform.Find("SaveBTN").gameObject);
            // The select button also carries the IconBox that shows the chosen mount.
            Set(panel, "m_RideSelectBTN", Call("RideSelectBTN", go, panel, "OnEatRideOpen").gameObject.AddComponent<IconBox>());
            Node("Image", go.transform.Find("RideSelectBTN").gameObject);
            Set(panel, "m_DaweiWanSelectBTN", Call("DaweiWanSelectBTN", go, panel, "OnCheckDaWeiWan").gameObject.AddComponent<IconBox>());
            // The feeding panel starts hidden, with its list and a hidden row inside.
            GameObject eat = Node("EathorsePanel", go, false);
            Set(panel, "m_EathorsePanel", eat);
            Call("CloseBtn", eat, panel, "OnEatRideCloseBtn");
            Set(panel, "m_EateRideScroolview", Node("EateRideScroolview", eat));
            Set(panel, "m_EateRideItem", Node("EateRideItem", eat, false));
            FillFields(panel);
            return go;
        }

        /// <summary>The skill page: the mount's skill slots, the book to learn from and learn.</summary>
        static GameObject BuildRideSkill()
        {
            GameObject go = View("Ride_Skill");
            Component panel = SubPanel(go);
            // These are the same skill boxes as on the attribute page: ten, each passing its index
            // to OnClickSkill.
            IconBox[] skills = Boxes("SkillIcons", go, 10);
            for (int i = 0; i < skills.Length; i++)
            {
                Node("Lock", skills[i].gameObject, false);
                UnityEventTools.AddIntPersistentListener(skills[i].gameObject.AddComponent<Button>().onClick,
                    (UnityAction<int>)Delegate.CreateDelegate(typeof(UnityAction<int>), panel, "OnClickSkill"), i);
            }
            Set(panel, "SkillIcons", skills);
            Set(panel, "m_SkillTips", Tips(go));
            // SkillComfirm is both the button name and the field name, spelled as the class has
            // it.
            Set(panel, "SkillComfirm", Call("SkillComfirm", go, panel, "OnComfirmLearn"));
            Set(panel, "m_BookSelectBTN", Call("BookSelectBTN", go, panel, "OnSkillBookOpen").gameObject.AddComponent<IconBox>());
            Call("HelpBtn", go, panel, "OnHelp");
            // The book panel starts hidden, holding the list and a hidden row.
            GameObject books = Node("SkillBookPanel", go, false);
            Set(panel, "m_SkillBookPanel", books);
            Call("CloseBtn", books, panel, "OnSkillBookCloseBtn");
            Set(panel, "m_SkillBookScroolview", Node("SkillBookScroolview", books));
            Set(panel, "m_SkillBookItem", Node("SkillBookItem", books, false));
            FillFields(panel);
            return go;
        }

        /// <summary>The inherit page: refine and skill tabs, the source and target mounts, inherit.</summary>
        static GameObject BuildRideInherit()
        {
            GameObject go = View("RideInherit");
            Component panel = SubPanel(go);
            // The refine page shows first, and the skill page starts hidden.
            Set(panel, "m_RefineTab", Node("RefineTab", go));
            Set(panel, "m_SkillTab", Node("SkillTab", go, false));
            // The array order follows the argument: index 0 is the refine tab passing 0, and index
            // 1 is the skill tab passing 1.
            Set(panel, "m_TabGroup", new GameObject[] { IntCall("RefineTabBtn", go, panel, "OnChangeTab", 0).gameObject, IntCall("SkillTabBtn", go, panel, "OnChangeTab", 1).gameObject });
            // Each picker is a button that also shows the chosen mount as an IconBox. The refine
            // and skill tabs each have their own source and target.
            Set(panel, "m_srcSelected", Call("SrcSelected", go, panel, "OnClickSelectSrcHorse").gameObject.AddComponent<IconBox>());
            Set(panel, "m_dstSelected", Call("DstSelected", go, panel, "OnClickSelectDstHorse").gameObject.AddComponent<IconBox>());
            Set(panel, "m_srcSelectedForSkill", Call("SrcSelectedForSkill", go, panel, "OnClickSelectSrcHorseForSkill").gameObject.AddComponent<IconBox>());
            Set(panel, "m_dstSelectedForSkill", Call("DstSelectedForSkill", go, panel, "OnClickSelectDstHorseForSkill").gameObject.AddComponent<IconBox>());
            Set(panel, "m_BtnRefineInherit", Call("BtnRefineInherit", go, panel, "OnClickRefine"));
            Set(panel, "m_BtnSkillInherit", Call("BtnSkillInherit", go, panel, "OnClickSkillInherit"));
            // There are ten source and ten target skill boxes, with ten lock images beside them.
            Set(panel, "m_SrcSkillRidelIcon", Boxes("SrcSkillIcons", go, 10));
            Set(panel, "m_DstSkillRideIcon", Boxes("DstSkillIcons", go, 10));
            Set(panel, "m_SkillLockIcon", Images("SkillLock", go, 10));
            Set(panel, "m_SkillTips", Tips(go));
            FillFields(panel);
            return go;
        }

        /// <summary>The mounts to pick from, one row cloned per mount (its icon, id, name and power).</summary>
        static GameObject BuildSelectHorse()
        {
            GameObject go = View("SelectHorse");
            SelectHorse ui = go.AddComponent<SelectHorse>();
            ui.m_RideScroolview = Node("RideScroolview", go);
            ui.m_RideItem = Node("RideItem", go, false);
            // The row is a hidden template, and its parts are built once here.
            Part<IconBox>("Icon", ui.m_RideItem);
            Text id = Label("GId", ui.m_RideItem);
            Label("Name", ui.m_RideItem);
            Label("Power", ui.m_RideItem);
            // Each button passes the row's GId text, and the handler reads the mount from it. When
            // a row is cloned, Unity points the reference at the clone's own GId, so each row
            // passes its own.
            UnityEventTools.AddObjectPersistentListener<Text>(Node("SelectBtn", ui.m_RideItem).AddComponent<Button>().onClick, ui.OnSelectHorse, id);
            UnityEventTools.AddObjectPersistentListener<Text>(Node("TipsBtn", ui.m_RideItem).AddComponent<Button>().onClick, ui.OnSeeTips, id);
            Btn("CloseBtn", go, ui.OnClickClose);
            return go;
        }

        /// <summary>A mount's tips: its stats, skills, growth stars and the use, sell and warehouse buttons.</summary>
        static GameObject BuildRideTips()
        {
            GameObject go = View("RideTips");
            // The tips live on a Tips child, not the view root, and all their parts go under it.
            RideTips tips = Part<RideTips>("Tips", go);
            GameObject root = tips.gameObject;
            tips.m_SellBtn = Btn("SellBtn", root, tips.OnBtnSellProps).gameObject;
            tips.m_UseBtn = Btn("UseBtn", root, tips.OnBtnUseProps).gameObject;
            tips.m_WarehouseInBtn = Btn("WarehouseInBtn", root, tips.OnBtnWarehouseIn).gameObject;
            tips.m_WarehouseOutBtn = Btn("WarehouseOutBtn", root, tips.OnBtnWarehouseOut).gameObject;
            Btn("CloseBtn", root, tips.OnCloseTips);
            tips.m_Icon = Part<IconBox>("Icon", root);
            tips.m_SkillRoot = Node("SkillRoot", root);
            tips.m_SkillList = new Text[10];
            for (int i = 0; i < tips.m_SkillList.Length; i++)
            {
                tips.m_SkillList[i] = Label("Skill" + (i + 1), tips.m_SkillRoot);
            }
            // There are two star rows, each RideUI.m_nMaxGrowthStars long. They are found by name
            // because the fields take Transforms.
            Images("GrowStar1", root, (int)RideUI.m_nMaxGrowthStars);
            Images("GrowStar2", root, (int)RideUI.m_nMaxGrowthStars);
            tips.m_GrowStar1 = root.transform.Find("GrowStar1");
            tips.m_GrowStar2 = root.transform.Find("GrowStar2");
            FillFields(tips);
            return go;
        }

        /// <summary>
        /// Breeding: the six mount slots, the chosen and matched mounts with their breeding items,
        /// the breed, foal and add-friend buttons and the breeding state.
        /// </summary>
        static GameObject BuildBreed()
        {
            GameObject go = View("BreedUI");
            BreedUI ui = go.AddComponent<BreedUI>();
            GameObject icons = Node("RideIcons", go);
            // Three arrays are indexed alike: slot i has its icon, standby text and JiaoBiao at i,
            // all sized by RideUI.m_nMaxRideSlots.
            ui.m_RideIcons = new IconBox[RideUI.m_nMaxRideSlots];
            ui.m_RideIconStandbyTexts = new Text[ui.m_RideIcons.Length];
            ui.m_JiaoBiao = new GameObject[ui.m_RideIcons.Length];
            for (int i = 0; i < ui.m_RideIcons.Length; i++)
            {
                GameObject slot = Node("RideSlot" + (i + 1), icons);
                Button icon = IntBtn("RideIcon" + (i + 1), slot, ui.OnRideIconSelected, i);
                ui.m_RideIcons[i] = icon.gameObject.AddComponent<IconBox>();
                ui.m_RideIconStandbyTexts[i] = Label("Standby", icon.gameObject);
                Node("Kuang", slot, false);
                // The G image on each icon starts hidden and is not kept in a field.
                Part<Image>("G", icon.gameObject, false);
                ui.m_JiaoBiao[i] = Node("JiaoBiao", icon.gameObject, false);
            }
            ui.m_GrowthStarImages = Images("GrowthStars", go, (int)RideUI.m_nMaxGrowthStars);
            ui.m_Selected = Btn("Selected", go, ui.OnSeeSelectedTips).gameObject.AddComponent<IconBox>();
            ui.m_Matched = Btn("Matched", go, ui.OnSeeOtherTips).gameObject.AddComponent<IconBox>();
            ui.m_BreedItem = Btn("BreedItem", go, ui.OnSelectItem).gameObject.AddComponent<IconBox>();
            ui.m_BreedItemOther = Part<IconBox>("BreedItemOther", go);
            ui.m_SmallHorse = Btn("SmallHorse", go, ui.OnClickGetSmallHorse).gameObject.AddComponent<IconBox>();
            ui.m_BreedButton = Btn("BreedButton", go, ui.OnClickBreed);
            ui.m_AddFriendButton = Btn("AddFriendButton", go, ui.OnClickAddFriend).gameObject;
            ui.m_RemoveCryBtn = Btn("RemoveCryBtn", go, ui.OnRemoveCry).gameObject;
            ui.RemoveRideBtn = Btn("RemoveRideBtn", go, ui.OnClickRemoveRide).gameObject;
            Btn("CloseBtn", go, ui.OnClickClose);
            Btn("HelpBtn", go, ui.OnHelp);
            // There are two heart effects, both starting hidden.
            ui.m_HeartEffect = new GameObject[2];
            for (int i = 0; i < 2; i++)
            {
                ui.m_HeartEffect[i] = Node("HeartEffect" + (i + 1), go, false);
            }
            // There are two positions, both (0, 0, 0) here.
            ui.m_AnglePos = new Vector3[2];
            FillFields(ui);
            return go;
        }

        /// <summary>The breeding items to pick from, a button each.</summary>
        static GameObject BuildBreedSelectItem()
        {
            GameObject go = View("BreedSelectItem");
            BreedSelectItem ui = go.AddComponent<BreedSelectItem>();
            // m_BreedItem is read right after AddComponent, so it holds only what the class itself
            // starts it with. When it is null, there are three slots.
            int count = ui.m_BreedItem != null ? ui.m_BreedItem.Length : 3;
            ui.m_RideIcons = new IconBox[count];
            ui.m_ItemName = new Text[count];
            ui.m_SelectButton = new Button[count];
            for (int i = 0; i < count; i++)
            {
                GameObject item = Node("Item" + (i + 1), go);
                ui.m_RideIcons[i] = Part<IconBox>("Icon", item);
                ui.m_ItemName[i] = Label("Name", item);
                // Each button passes the item value m_BreedItem[i], not the slot index, or 0 when
                // there is no item list. The index stays in range because count is that list's
                // length.
                ui.m_SelectButton[i] = IntBtn("SelectButton", item, ui.OnSelectItem, ui.m_BreedItem != null ? ui.m_BreedItem[i] : 0);
            }
            Btn("CloseBtn", go, ui.OnClickClose);
            return go;
        }
    }
}
