// Part of the start program (stands for the prefabs under Resources): the equipment screen (Equipment.prefab, class
// CyteTia.EquipUpgrade) and the tab panels its loaders load, built in code with blank art.
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;

namespace GameStart
{
    public static partial class ItemViews
    {
        /// <summary>
        /// Each path is the one its loader asks for, and the builder registered under it stands for
        /// that prefab.
        /// </summary>
        static void RegisterEquip()
        {
            Engine.RegisterPrefab("UI/Prefabs/Equip/Equipment", BuildEquipment);
            Engine.RegisterPrefab("UI/Prefabs/Equip/EquipStarUI", BuildEquipStar);
            Engine.RegisterPrefab("UI/Prefabs/Equip/EquipInlaidUI", BuildEquipInlaid);
            Engine.RegisterPrefab("UI/Prefabs/Transfer/TransferUI", BuildTransfer);
            Engine.RegisterPrefab("UI/Prefabs/Others/PropRefineUI", BuildPropRefine);
            Engine.RegisterPrefab("UI/Prefabs/Equip/EquipMJUI", BuildEquipMJ);
            Engine.RegisterPrefab("UI/Prefabs/Equip/EquipEquipUpUI", BuildEquipEquipUp);
            Engine.RegisterPrefab("UI/Prefabs/Others/DazhaoUIRight", BuildDazhaoRight);
        }

        /// <summary>
        /// Builds count children named from 1, each with a T added. For example, ("Gem", holes, 4)
        /// gives Gem1 to Gem4, and element i is named i + 1. A count of 0 returns an empty array.
        /// </summary>
        static T[] Parts<T>(string name, GameObject parent, int count) where T : Component
        {
            T[] parts = new T[count];
            for (int i = 0; i < count; i++)
            {
                parts[i] = Node(name + (i + 1), parent).AddComponent<T>();
            }
            return parts;
        }

        /// <summary>
        /// Same naming as Parts, but the nodes are returned without a component.
        /// </summary>
        static GameObject[] Nodes(string name, GameObject parent, int count)
        {
            GameObject[] nodes = new GameObject[count];
            for (int i = 0; i < count; i++)
            {
                nodes[i] = Node(name + (i + 1), parent);
            }
            return nodes;
        }

        /// <summary>
        /// A material slot as EquipUpgrade.ShowMaterialIconNum fills it and the star panel picks it: its box,
        /// count, name, mark, and the frame and tick of the picked one.
        /// </summary>
        static GameObject Material(string name, GameObject parent)
        {
            // Kuang and Gou take the false flag, since only the picked slot shows its frame and
            // tick.
            GameObject go = Node(name, parent);
            Box("Icon", go);
            Label("TextNum", go);
            Label("MaterialName", go);
            Label("Flag", go);
            Node("Kuang", go, false);
            Node("Gou", go, false);
            return go;
        }

        /// <summary>
        /// Slot i is named name + (i + 1), the 1-based order Parts uses.
        /// </summary>
        static GameObject[] Materials(string name, GameObject parent, int count)
        {
            GameObject[] slots = new GameObject[count];
            for (int i = 0; i < count; i++)
            {
                slots[i] = Material(name + (i + 1), parent);
            }
            return slots;
        }

        /// <summary>A tab toggle calling its click handler and its value handler as it flips.</summary>
        static Toggle EquipTab(string name, GameObject parent, ToggleGroup group, bool isOn, UnityAction onClick, UnityAction<bool> onValue)
        {
            Toggle toggle = Check(name, parent, isOn);
            toggle.group = group;
            if (onClick != null)
            {
                // Both listeners go on onValueChanged, so onClick runs on every flip, when the tab
                // turns off as well as on. It runs before onValue because it is added first.
                UnityEventTools.AddVoidPersistentListener(toggle.onValueChanged, onClick);
            }
            if (onValue != null)
            {
                UnityEventTools.AddPersistentListener(toggle.onValueChanged, onValue);
            }
            return toggle;
        }

        /// <summary>
        /// The equipment screen (CyteTia.EquipUpgrade, the class the equipment system, the icon
        /// boxes and the bag cast it to): on the left the worn equipment, the bag and the mounts' equipment
        /// to pick from; the tabs (compose, star, mingjiang, inlay, transfer, item compose, level-up,
        /// forge, refine), the compose tab's panel and each other tab's loader.
        /// </summary>
        static GameObject BuildEquipment()
        {
            GameObject go = View("Equipment");
            CyteTia.EquipUpgrade ui = go.AddComponent<CyteTia.EquipUpgrade>();
            // The close and help buttons are not kept in fields, only wired to their handlers.
            Btn("CloseBtn", go, ui.OnClickClose);
            Btn("HelpBtn", go, ui.OnClickHelpBtn);
            ui.m_moneyImage = Parts<Image>("MoneyImage", go, 4);

            ui.m_objHero = Node("HeroPanel", go, false);
            // HeroEquip is built before its boxes are retyped below, so the click type applies to
            // every box it created.
            HeroEquip heroEquip = CharacterViews.BuildHeroEquip(ui.m_objHero).GetComponent<HeroEquip>();
            // The worn equipment is picked for the tabs as the bag's is (the click HeroEquip gives its boxes back).
            foreach (IconBox box in heroEquip.m_IconBoxs)
            {
                // With this click type, a click on worn equipment feeds the picked tab the same
                // way a bag click does.
                box.m_eClickEventType = EnmuIconClickEventType.IconClick_EquipUpgrade;
            }
            ui.m_objBag = Node("BagPanel", go);
            Bag bag = BuildBag(ui.m_objBag, null);
            ui.m_objRide = Node("RidePanel", go, false);
            ToggleGroup left = Node("LeftTabs", go).AddComponent<ToggleGroup>();
            ui.m_toggleHero = EquipTab("HeroTab", left.gameObject, left, false, ui.OnClickHeroTab, null);
            // The bag tab starts on, matching BagPanel, the one left panel not given the false
            // flag.
            ui.m_toggleBag = EquipTab("BagTab", left.gameObject, left, true, ui.OnClickBagTab, null);
            ui.m_toggleRide = EquipTab("RideTab", left.gameObject, left, false, ui.OnClickRideTab, null);

            ToggleGroup tabs = Node("Tabs", go).AddComponent<ToggleGroup>();
            // The compose tab starts on, and the HeCheng panel is the one tab panel not given the
            // false flag.
            ui.m_toggltHeCheng = EquipTab("HeChengTab", tabs.gameObject, tabs, true, ui.OnClickHeChengTab, ui.OnHeChengTabValueChange);
            ui.m_toggleStar = EquipTab("StarTab", tabs.gameObject, tabs, false, ui.OnClickStarTab, ui.OnStarTabValueChange);
            ui.m_toggleMingJiang = EquipTab("MingJiangTab", tabs.gameObject, tabs, false, ui.OnClickMingJiangTab, ui.OnMingJiangTabValueChange);
            ui.m_toggleInlaid = EquipTab("InlaidTab", tabs.gameObject, tabs, false, ui.OnClickInlaidTab, ui.OnInlaidTabValueChange);
            ui.m_toggleTranfer = EquipTab("TransferTab", tabs.gameObject, tabs, false, ui.OnClickTransferTab, ui.OnTransferTabValueChange);
            ui.m_toggleItemHC = EquipTab("ItemHCTab", tabs.gameObject, tabs, false, ui.OnClickItemHCTab, ui.OnItemHCTabValueChange);
            ui.m_toggleEquipUpgrade = EquipTab("EquipUpgradeTab", tabs.gameObject, tabs, false, ui.OnClickEquipUpgradeTab, ui.OnEquipUpgradeTabValueChange);
            ui.m_toggleEquipDaZhao = EquipTab("DaZhaoTab", tabs.gameObject, tabs, false, ui.OnClickDaZhaoTab, ui.OnDazhaoTabValueChange);
            ui.m_togglePropRefine = EquipTab("PropRefineTab", tabs.gameObject, tabs, false, ui.OnClickPropRefineTab, ui.OnRefineTabValueChange);
            // The dismantle tab gets no click handler, only its value handler, and is hidden right
            // after being built.
            ui.m_toggleDismantle = EquipTab("DismantleTab", tabs.gameObject, tabs, false, null, ui.OnDismantleTabValueChange);
            ui.m_toggleDismantle.gameObject.SetActive(false);

            // The compose tab: the main equipment, the two spent ones, the materials, the price,
            // the rate, the new name and the buttons.
            GameObject heCheng = ui.m_objHeCheng = Node("HeCheng", go);
            ui.m_kMainIconBox = Box("MainIcon", heCheng);
            ui.m_arrSpendIconBox = new IconBox[] { Box("SpendIcon1", heCheng), Box("SpendIcon2", heCheng) };
            ui.m_arrMaterialIconBox = Materials("Material", heCheng, 2);
            ui.m_arrCloseBtn = new GameObject[3];
            for (int i = 0; i < ui.m_arrCloseBtn.Length; i++)
            {
                // These names run 0 to 2, unlike the 1-based names from Parts. The index i given
                // to ClickIconClose is the array index.
                ui.m_arrCloseBtn[i] = IntBtn("CloseIcon" + i, heCheng, ui.ClickIconClose, i).gameObject;
            }
            ui.m_objHeChengBtn = Btn("HeChengBtn", heCheng, ui.OnClickHeCheng).gameObject;
            ui.m_objOneDoneBtn = Btn("OneDoneBtn", heCheng, ui.OnClickOneDone).gameObject;
            ui.m_objToPurple = Btn("ToPurpleBtn", heCheng, ui.OnClickSelectBtn).gameObject;
            ui.m_objSelectImg = Node("SelectImg", ui.m_objToPurple, false);
            ui.m_textSelectDes = Label("SelectDes", ui.m_objToPurple);
            ui.m_togUpToOrange = Check("UpToOrangeToggle", heCheng, false);
            UnityEventTools.AddPersistentListener(ui.m_togUpToOrange.onValueChanged, ui.OnToggleToOrangeValueChange);
            ui.m_objMoney = Node("Money", heCheng);
            ui.m_imgMoneyType = Img("MoneyType", ui.m_objMoney);
            ui.m_textMoneyNum = Label("MoneyNum", ui.m_objMoney);
            ui.m_objSuccessRate = Node("SuccessRate", heCheng);
            ui.m_textSuccessRate = Label("Rate", ui.m_objSuccessRate);
            ui.m_objNameChange = Node("NameChange", heCheng);
            ui.m_textOldName = Label("OldName", ui.m_objNameChange);
            ui.m_textNewName = Label("NewName", ui.m_objNameChange);

            // Each other tab: its panel's loader, given the screen, the bag and the worn equipment.
            ui.m_objStar = Node("Star", go, false);
            EquipStarUILoader star = ui.m_objStar.AddComponent<EquipStarUILoader>();
            // Each loader gets what its panel needs from the screen: the screen itself, the bag,
            // and, for inlay, transfer and refine, the worn equipment.
            star.EquipmentScript = ui;
            star.bagScirpt = bag;
            ui.m_objEquipInlaid = Node("Inlaid", go, false);
            StartEquipInlaidUI inlaid = ui.m_objEquipInlaid.AddComponent<StartEquipInlaidUI>();
            inlaid.EquipmentScript = ui;
            inlaid.bagScript = bag;
            inlaid.heroEquip = heroEquip;
            ui.m_objTransfer = Node("Transfer", go, false);
            TransferUILoader transfer = ui.m_objTransfer.AddComponent<TransferUILoader>();
            transfer.EquipmentScript = ui;
            transfer.BagScript = bag;
            transfer.EquipScript = heroEquip;
            ui.m_objMingJiang = Node("MingJiang", go, false);
            EquipMJUILoader mingJiang = ui.m_objMingJiang.AddComponent<EquipMJUILoader>();
            mingJiang.EquipmentScript = ui;
            mingJiang.bagScirpt = bag;
            ui.m_objEquipUpgrade = Node("EquipUp", go, false);
            EquipUpgradeLoader equipUp = ui.m_objEquipUpgrade.AddComponent<EquipUpgradeLoader>();
            equipUp.EquipmentScript = ui;
            equipUp.bagScirpt = bag;
            ui.m_objPropRefine = Node("PropRefine", go, false);
            PropRefineLoader refine = ui.m_objPropRefine.AddComponent<PropRefineLoader>();
            refine.EquipmentScript = ui;
            refine.BagScript = bag;
            refine.EquipScript = heroEquip;
            ui.m_objItemHC = Node("ItemHC", go, false);
            ItemHCLoader itemHC = ui.m_objItemHC.AddComponent<ItemHCLoader>();
            // The item-compose loader gets the bag panel itself, not the screen.
            itemHC.GoBag = ui.m_objBag;
            itemHC.BagScript = bag;
            ui.m_objEquipDazhao = Node("DaZhao", go, false);
            ui.m_objRightEquipDazhao = Node("DaZhaoRight", go, false);
            DazhaoUILoader daZhao = ui.m_objEquipDazhao.AddComponent<DazhaoUILoader>();
            daZhao.EquipmentScript = ui;
            // The forge loader builds its right side under DaZhaoRight and is handed the compose
            // panel as EquipUpgradeRight.
            daZhao.RightUIParent = ui.m_objRightEquipDazhao.transform;
            daZhao.EquipUpgradeRight = heCheng;
            // The three effect fields are not assigned anywhere in this method. The loop below
            // reads them only after FillFields has run, and a null entry would throw
            // NullReferenceException.
            FillFields(ui);
            foreach (GameObject effect in new GameObject[] { ui.m_objHeChengSucEffect, ui.m_objHeChengFailEffect, ui.m_objHeChengStartEffect })
            {
                effect.SetActive(false);
            }
            return go;
        }

        /// <summary>
        /// The star tab: the picked equipment, its stars now and next, its attributes, the star
        /// materials, the guarantee material, the price and rate, and the button.
        /// </summary>
        static GameObject BuildEquipStar()
        {
            GameObject go = View("EquipStarUI");
            EquipStarUI ui = go.AddComponent<EquipStarUI>();
            ui.m_kStarMainIconBox = Box("MainIcon", go);
            ui.m_objStarCloseEquipBtn = Node("CloseBtn", go);
            GameObject attrs = Node("Attrs", go);
            ui.m_textAttrName = Parts<Text>("AttrName", attrs, 4);
            ui.m_textAttrBaseValue = Parts<Text>("AttrBase", attrs, 4);
            ui.m_textAttrStarValue = Parts<Text>("AttrStar", attrs, 4);
            ui.m_textAttrNewStarValue = Parts<Text>("AttrNewStar", attrs, 4);
            ui.m_MatIconRoot = Node("Materials", go);
            ui.m_arrStarMaterialIconBox = Materials("Material", ui.m_MatIconRoot, 4);
            ui.m_MatIconRootPos = new float[6];
            ui.m_objBaoDiRoot = Node("BaoDi", go);
            ui.m_objBaoDiMat = Material("BaoDiMat", ui.m_objBaoDiRoot);
            ui.m_objBaoDiSelRoot = Btn("BaoDiSelect", ui.m_objBaoDiRoot, ui.ClickUseBaoDi).gameObject;
            ui.m_objBaoDiSelGou = Node("Gou", ui.m_objBaoDiSelRoot, false);
            ui.m_ProtectTips = Label("ProtectTips", go).gameObject;
            // Both fields point at the same button object.
            ui.m_objUpgradeStarBtn = ui.m_BtnUpStar = Btn("UpgradeStarBtn", go, ui.OnClickUpgradeStar).gameObject;
            Btn("HelpBtn", go, ui.OnClickStarHelpBtn);
            FillFields(ui);
            return go;
        }

        /// <summary>
        /// The inlay tab: the picked equipment and its holes (a gem box, its close button, quality
        /// and toggle each), the recommended gems, the tips and the button.
        /// </summary>
        static GameObject BuildEquipInlaid()
        {
            GameObject go = View("EquipInlaidUI");
            EquipInlaidUI ui = go.AddComponent<EquipInlaidUI>();
            ui.m_mainEquip = Box("MainEquip", go);
            ui.m_mainCloseBtn = Btn("MainCloseBtn", go, ui.DisSelectEquip).gameObject;
            GameObject holes = Node("Holes", go);
            ui.m_gemIconBoxs = Parts<IconBox>("Gem", holes, 4);
            ui.m_gemCloseBtns = Nodes("GemClose", holes, 4);
            ui.m_gemToggles = Parts<Toggle>("HoleToggle", holes, 4);
            // One group spans all four hole toggles, so at most one hole is picked at a time.
            // Every hole reports through the same OnToggleValueChange.
            ToggleGroup holeGroup = holes.AddComponent<ToggleGroup>();
            foreach (Toggle hole in ui.m_gemToggles)
            {
                hole.group = holeGroup;
                UnityEventTools.AddPersistentListener(hole.onValueChanged, ui.OnToggleValueChange);
            }
            ui.m_IconBgs = Nodes("IconBg", holes, 4);
            ui.m_gemHoleQuality = Parts<Text>("HoleQuality", holes, 4);
            ui.m_redPointsParent = Nodes("RedPoint", holes, 4);
            ui.m_btn = Btn("InlaidBtn", go, ui.OnClickBtn);
            // The button's caption label is created but not stored. FillFields runs after it.
            Label("Text", ui.m_btn.gameObject);
            Btn("DefaultGemsBtn", go, ui.OnClickDefaultGems);
            Btn("HelpBtn", go, ui.OnHelpBtnClick);
            ui.m_gridRecomedGems = Node("RecomedGems", go);
            // Two templates with the same layout, one normal and one gray, both starting hidden.
            ui.m_objTmpGem = GemTemplate("TmpGem", go, ui);
            ui.m_objGrayTmpGem = GemTemplate("GrayTmpGem", go, ui);
            FillFields(ui);
            return go;
        }

        /// <summary>A recommended gem as EquipInlaidUI clones and fills it: its toggle, box, attributes and quality.</summary>
        static GameObject GemTemplate(string name, GameObject parent, EquipInlaidUI ui)
        {
            GameObject go = Node(name, parent, false);
            // The listener is persistent, so it is serialized with the template and every clone of
            // it calls the same OnRecomedGemsValueChange.
            UnityEventTools.AddPersistentListener(Check("Toggle", go, false).onValueChanged, ui.OnRecomedGemsValueChange);
            Box("IconBox", go);
            Label("Info", go);
            Label("GemQualityText", go);
            return go;
        }

        /// <summary>
        /// The transfer tab: the equipment giving and the one taking the stars and gems, their
        /// stars and holes, what is moved, the material, the price and the button.
        /// </summary>
        static GameObject BuildTransfer()
        {
            GameObject go = View("TransferUI");
            EquipTransferUI ui = go.AddComponent<EquipTransferUI>();
            ui.SrcEquip = Box("SrcEquip", go);
            ui.DestEquip = Box("DestEquip", go);
            ui.Material = Box("Material", go);
            GameObject holes = Node("Holes", go);
            ui.m_srcEquipStoneHoles = Parts<IconBox>("SrcHole", holes, 4);
            ui.m_dstEquipStoneHoles = Parts<IconBox>("DstHole", holes, 4);
            ui.m_srcStoneQualitys = Parts<Text>("SrcQuality", holes, 4);
            ui.m_dstStoneQualitys = Parts<Text>("DstQuality", holes, 4);
            ui.m_srcHoleBgs = Nodes("SrcHoleBg", holes, 4);
            ui.m_dstHoleBgs = Nodes("DstHoleBg", holes, 4);
            ui.EquipStarInfoSrc = new EquipStarInfo();
            ui.EquipStarInfoSrc.startInfoRoot = Node("SrcStars", go);
            // Both star rows name their images Star1 to Star5. They differ only by parent,
            // SrcStars or DestStars.
            ui.EquipStarInfoSrc.stars = Parts<Image>("Star", ui.EquipStarInfoSrc.startInfoRoot, 5);
            ui.EquipStarInfoDest = new EquipStarInfo();
            ui.EquipStarInfoDest.startInfoRoot = Node("DestStars", go);
            ui.EquipStarInfoDest.stars = Parts<Image>("Star", ui.EquipStarInfoDest.startInfoRoot, 5);
            // Both transfer toggles start on, so stars and gems are moved unless the player turns
            // one off.
            ui.m_toggleTransferStar = Check("TransferStarToggle", go, true);
            UnityEventTools.AddPersistentListener(ui.m_toggleTransferStar.onValueChanged, ui.OnToggleTransferStarChange);
            ui.m_toggleTransferStone = Check("TransferStoneToggle", go, true);
            UnityEventTools.AddPersistentListener(ui.m_toggleTransferStone.onValueChanged, ui.OnToggleTransferStoneChange);
            ui.BtnTransfer = Btn("TransferBtn", go, ui.OnClickTransfer);
            ui.m_CheckMark = Btn("CheckMark", go, ui.OnClickCheckMark).gameObject;
            Btn("EquipOutBtn", go, ui.EquipOutput);
            Btn("HelpBtn", go, ui.OnHelpBtnClick);
            ui.AniPlayer = go.AddComponent<PlayUIAnimation>();
            ui.OnWaitingStopNormal = new UnityEvent();
            UnityEventTools.AddPersistentListener(ui.OnWaitingStopNormal, ui.OnStopWaitingNormal);
            ui.OnWaitingStopByTimeOut = new UnityEvent();
            UnityEventTools.AddPersistentListener(ui.OnWaitingStopByTimeOut, ui.OnStopWaitingByTimeOut);
            // OnResetEvent is created without a listener.
            ui.OnResetEvent = new UnityEvent();
            FillFields(ui);
            return go;
        }

        /// <summary>
        /// The refine tab: the picked equipment, its attribute now and after, the four materials
        /// to pick from, the cost and the button.
        /// </summary>
        static GameObject BuildPropRefine()
        {
            GameObject go = View("PropRefineUI");
            PropRefineUI ui = go.AddComponent<PropRefineUI>();
            ui.SrcEquip = Box("SrcEquip", go);
            Btn("EquipRemoveBtn", go, ui.EquipRemove);
            ui.MatCanvasGroup = Node("Mats", go).AddComponent<CanvasGroup>();
            ui.Mats = new IconBox[4];
            ui.MatNames = new Text[4];
            ui.MatNums = new Text[4];
            for (int i = 0; i < ui.Mats.Length; i++)
            {
                // The button is named Mat1 to Mat4, but YLIconClick receives the 0-based i. For
                // example, Mat3 passes 2, which indexes Mats, MatNames and MatNums.
                Button mat = IntBtn("Mat" + (i + 1), ui.MatCanvasGroup.gameObject, ui.YLIconClick, i);
                // The IconBox goes on the button's own object, so the icon and the click target
                // are one node.
                ui.Mats[i] = mat.gameObject.AddComponent<IconBox>();
                ui.MatNames[i] = Label("Name", mat.gameObject);
                ui.MatNums[i] = Label("Num", mat.gameObject);
            }
            ui.RefineBtn = Btn("RefineBtn", go, ui.OnClickRefine);
            Btn("HelpBtn", go, ui.OnHelpBtnClick);
            ui.AniPlayer = go.AddComponent<PlayUIAnimation>();
            ui.OnWaitingStart = new UnityEvent();
            UnityEventTools.AddPersistentListener(ui.OnWaitingStart, ui.OnEffectWaitingStart);
            ui.OnWaitingStopNormal = new UnityEvent();
            UnityEventTools.AddPersistentListener(ui.OnWaitingStopNormal, ui.OnStopWaitingNormal);
            ui.OnWaitingStopByTimeOut = new UnityEvent();
            UnityEventTools.AddPersistentListener(ui.OnWaitingStopByTimeOut, ui.OnStopWaitingByTimeOut);
            // Green marks a picked material name, white the rest, and red a cost that is not
            // covered.
            ui.MatNameSelColor = Color.green;
            ui.MatNameNormalColor = Color.white;
            ui.CostNotEnoughColor = Color.red;
            FillFields(ui);
            return go;
        }

        /// <summary>
        /// The mingjiang tab: the picked equipment, its mingjiang attributes now and rolled, the
        /// five materials, the cost, and the roll and save buttons.
        /// </summary>
        static GameObject BuildEquipMJ()
        {
            GameObject go = View("EquipMJUI");
            EquipMJUI ui = go.AddComponent<EquipMJUI>();
            ui.m_kMingJiangMainIconBox = Box("MainIcon", go);
            ui.m_kMingJiangCloseBtn = Btn("CloseBtn", go, ui.OnClickMingJiangClose).gameObject;
            ui.m_btnMingJiangStart = Btn("StartBtn", go, ui.OnClickMingJiangStartBtn);
            ui.m_btnMingJiangSave = Btn("SaveBtn", go, ui.OnClickMingJiangSaveBtn);
            // Refresh calls the same handler as Start.
            ui.m_btnMingJiangRefresh = Btn("RefreshBtn", go, ui.OnClickMingJiangStartBtn);
            Btn("GetMaterialBtn", go, ui.OnClickGetMaterial);
            Btn("HelpBtn", go, ui.OnClickMingJiangHelpBtn);
            GameObject attrs = Node("Attrs", go);
            ui.m_objMingJiangAttr_L = Nodes("AttrL", attrs, 6);
            ui.m_textMingJiangAttrName_L = new Text[6];
            ui.m_textMingJiangAttrValue_L = new Text[6];
            for (int i = 0; i < ui.m_objMingJiangAttr_L.Length; i++)
            {
                ui.m_textMingJiangAttrName_L[i] = Label("Name", ui.m_objMingJiangAttr_L[i]);
                ui.m_textMingJiangAttrValue_L[i] = Label("Value", ui.m_objMingJiangAttr_L[i]);
            }
            ui.m_textMingJiangAttrName_R = Parts<Text>("AttrNameR", attrs, 6);
            ui.m_textMingJiangAttrValue_R = Parts<Text>("AttrValueR", attrs, 6);
            ui.m_objMaterial = Node("Materials", go);
            ui.m_MatGrid = ui.m_objMaterial.AddComponent<GridLayoutGroup>();
            // The slot count is read from the component's own m_uiMaterialID right after
            // AddComponent, so it must already be set by then. Slot i, its icon, name and select
            // entries, and pick.m_iIndex all share index i with that array.
            int count = ui.m_uiMaterialID.Length;
            ui.m_ParentMaterials = Nodes("Material", ui.m_objMaterial, count);
            ui.m_arrObjIcon = new IconBox[count];
            ui.m_arrTextMatName = new Text[count];
            ui.m_arrMatSelect = new GameObject[count];
            for (int i = 0; i < count; i++)
            {
                ui.m_arrObjIcon[i] = Box("Icon", ui.m_ParentMaterials[i]);
                // The count label is created but not stored in a field.
                Label("TextNum", ui.m_ParentMaterials[i]);
                ui.m_arrTextMatName[i] = Label("Name", ui.m_ParentMaterials[i]);
                ui.m_arrMatSelect[i] = Node("Select", ui.m_ParentMaterials[i], false);
                EquipMJUIClickMaterial pick = ui.m_ParentMaterials[i].AddComponent<EquipMJUIClickMaterial>();
                pick.m_kMJScript = ui;
                // Each slot's click component holds the screen and its index, so a click can be
                // matched back to slot i.
                pick.m_iIndex = i;
            }
            FillFields(ui);
            return go;
        }

        /// <summary>
        /// The level-up tab: the picked equipment, its level and attributes now and after, the
        /// materials, the price and rate, and the button.
        /// </summary>
        static GameObject BuildEquipEquipUp()
        {
            GameObject go = View("EquipEquipUpUI");
            EquipEquipUpUI ui = go.AddComponent<EquipEquipUpUI>();
            ui.m_kMainIconBox = Box("MainIcon", go);
            GameObject attrs = Node("Attrs", go);
            ui.m_textAttrNameOld = Parts<Text>("AttrName", attrs, 6);
            ui.m_textAttrNumOld = Parts<Text>("AttrOld", attrs, 6);
            ui.m_textAttrNumNew = Parts<Text>("AttrNew", attrs, 6);
            ui.m_objMaterialIconBoxs = Materials("Material", go, 3);
            ui.Material = Box("Material", go);
            ui.m_objStartUpgradeBtn = Btn("UpgradeBtn", go, ui.OnClickEquipLevelUp).gameObject;
            ui.m_CheckMark = Btn("CheckMark", go, ui.OnClickCheckMark).gameObject;
            Btn("HelpBtn", go, ui.OnClickHelpBtn);
            ui.MaterialCanvasGroup = Node("MaterialGroup", go).AddComponent<CanvasGroup>();
            FillFields(ui);
            return go;
        }

        /// <summary>
        /// The forge tab's right side: the exchange menus in three levels cloned from their hidden templates (level 1
        /// under the first parent, levels 2 and 3 under the second), the recipes cloned from the hidden recipe under
        /// the item parent, the picked recipe's equipment, attributes, three materials with their counts, the price
        /// and the forge button.
        /// </summary>
        static GameObject BuildDazhaoRight()
        {
            GameObject go = View("DazhaoUIRight");
            DazhaoRightUI ui = go.AddComponent<DazhaoRightUI>();
            // Level 1 clones go under Menu1, and levels 2 and 3 under Menu2.
            ui.m_ParentLst = new Transform[] { Node("Menu1", go).transform, Node("Menu2", go).transform };
            UnityAction<bool>[] levels = { ui.OnToggleValueChangeLevel1, ui.OnToggleValueChangeLevel2, ui.OnToggleValueChangeLevel3 };
            // Index i of levels, groups and m_TmpToggles all belong to menu level i + 1. Level 3
            // gets its own group on a separate node, so a level-3 pick does not clear the level-2
            // pick made under the same parent.
            ToggleGroup[] groups = { ui.m_ParentLst[0].gameObject.AddComponent<ToggleGroup>(), ui.m_ParentLst[1].gameObject.AddComponent<ToggleGroup>(), Node("Menu3Group", go).AddComponent<ToggleGroup>() };
            ui.m_TmpToggles = new GameObject[levels.Length];
            for (int i = 0; i < levels.Length; i++)
            {
                Toggle toggle = Check("MenuLevel" + (i + 1), go, false);
                // Each template is hidden and given its group and persistent listener before any
                // clone is made. The listener is serialized with the toggle, so clones carry it.
                toggle.gameObject.SetActive(false);
                toggle.group = groups[i];
                UnityEventTools.AddPersistentListener(toggle.onValueChanged, levels[i]);
                toggle.gameObject.AddComponent<ExchangeHelper>();
                Label("Label", toggle.gameObject);
                ui.m_TmpToggles[i] = toggle.gameObject;
            }
            ui.m_itemsScroll = Node("Items", go).AddComponent<ScrollRect>();
            ui.m_ItemParent = Node("Content", ui.m_itemsScroll.gameObject).transform;
            ui.m_TmpItem = Node("DazhaoItem", go, false);
            DazhaoItem item = ui.m_TmpItem.AddComponent<DazhaoItem>();
            item.ToggleComponent = ui.m_TmpItem.AddComponent<Toggle>();
            // The group sits on Content, the recipe parent, so every recipe cloned there shares it
            // and only one recipe is picked at a time.
            item.ToggleComponent.group = ui.m_ItemParent.gameObject.AddComponent<ToggleGroup>();
            UnityEventTools.AddPersistentListener(item.ToggleComponent.onValueChanged, item.OnToggleValueChange);
            item.m_dstIconBox = Box("DstIcon", ui.m_TmpItem);
            // The recipe template's own fields are filled before the panel's.
            FillFields(item);
            ui.m_DazhaoIconBox = Box("DazhaoIcon", go);
            GameObject attrs = Node("Attrs", go);
            ui.m_AttrHorizonGroup = Nodes("Attr", attrs, 4);
            ui.m_AttrIds = new Text[4];
            ui.m_AttrVars = new Text[4];
            for (int i = 0; i < ui.m_AttrIds.Length; i++)
            {
                ui.m_AttrIds[i] = Label("Name", ui.m_AttrHorizonGroup[i]);
                ui.m_AttrVars[i] = Label("Value", ui.m_AttrHorizonGroup[i]);
            }
            GameObject[] materials = Nodes("Material", go, 3);
            ui.m_Materials = new IconBox[3];
            ui.m_MaterialNumText = new Text[3];
            for (int i = 0; i < materials.Length; i++)
            {
                ui.m_Materials[i] = Box("Icon", materials[i]);
                ui.m_MaterialNumText[i] = Label("Num", materials[i]);
            }
            ui.m_MoneyParent = Node("Money", go);
            ui.m_MoneyImg = Img("MoneyImg", ui.m_MoneyParent);
            ui.m_MoneyText = Label("MoneyText", ui.m_MoneyParent);
            ui.m_DazhaoButton = Btn("DazhaoBtn", go, ui.OnClickDazhao);
            ui.m_FilterParent = Node("Filter", go);
            ui.m_FilterToggle = Check("FilterToggle", ui.m_FilterParent, false);
            UnityEventTools.AddPersistentListener(ui.m_FilterToggle.onValueChanged, ui.OnFilterToggleValueChange);
            Btn("HelpBtn", go, ui.OnClickHelpBtn);
            FillFields(ui);
            return go;
        }
    }
}
