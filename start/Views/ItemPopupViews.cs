// Part of the start program (stands for the prefabs under Resources): the items' popups (gifts, use and wear
// guides, gained and important items, set bonuses, where an item comes from), built in code with blank art.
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
        static void RegisterPopups()
        {
            // Each builder is registered under the Resources path its screen is loaded by, so the
            // string has to match that path exactly.
            Engine.RegisterPrefab("UI/Prefabs/Gift/GiftContentUI", BuildGiftContent);
            Engine.RegisterPrefab("UI/Prefabs/Activity/CommonGiftContentUI", BuildCommonGiftContent);
            Engine.RegisterPrefab("UI/Prefabs/Gift/ChooseOneGiftUI", BuildChooseOneGift);
            Engine.RegisterPrefab("UI/Prefabs/Gift/GiftItemUI", BuildItemGift);
            Engine.RegisterPrefab("UI/Prefabs/PropsGuide/GuideWearEquipment", BuildGuideWear);
            Engine.RegisterPrefab("UI/Prefabs/PropsGuide/GuideComposeEquipment", BuildGuideCompose);
            Engine.RegisterPrefab("UI/Prefabs/PropsGuide/GuideUseItem", BuildGuideUseItem);
            Engine.RegisterPrefab("UI/Prefabs/PropsGuide/GuideStoneInlaid", BuildGuideStoneInlaid);
            Engine.RegisterPrefab("UI/Prefabs/Gather/GetItemTweenUI", BuildGetItemTween);
            Engine.RegisterPrefab("UI/Prefabs/ImportantPopUI/GetImportantItemShowUI", BuildImportantItemShow);
            Engine.RegisterPrefab("UI/Prefabs/ImportantPopUI/ImportantPopUI", BuildImportantPop);
            Engine.RegisterPrefab("UI/Prefabs/EquipSuite/SuiteAddonTipsUI", BuildSuiteTips);
            Engine.RegisterPrefab("UI/Prefabs/Enhance/EnhanceDetail", BuildEnhanceDetail);
            Engine.RegisterPrefab("UI/Prefabs/Enhance/EnhanceBlock", BuildEnhanceBlock);
            Engine.RegisterPrefab("UI/Prefabs/Enhance/EnhanceConfirm", BuildEnhanceConfirm);
            Engine.RegisterPrefab("UI/Prefabs/Activity/AchieveChannelUI", BuildAchieveChannel);
        }

        /// <summary>A gift box's contents, two pages of ten, and the OK button.</summary>
        static GameObject BuildGiftContent()
        {
            GameObject go = View("GiftContentUI");
            GiftContentUI ui = go.AddComponent<GiftContentUI>();
            ui.m_texGiftName = Label("GiftName", go);
            ui.m_kIconCellRoot = Node("Cells", go);
            // One grid per page, named from Page1. The page count is the component's own, so
            // changing ms_iNumPage adds or removes grids here with no other edit.
            for (int i = 0; i < ui.ms_iNumPage; i++)
            {
                YLIconGrid grid = Node("Page" + (i + 1), ui.m_kIconCellRoot).AddComponent<YLIconGrid>();
                grid.m_iIconRowNum = 2;
                // Columns are the boxes per page over the two rows, so one grid holds exactly one
                // page: ten boxes give 10 / 2 = 5 columns. Integer division drops the remainder,
                // so an odd count per page loses its last box. The row count is set first because
                // it is the divisor.
                grid.m_iIconColNum = ui.ms_iIconboxNumPerPage / grid.m_iIconRowNum;
                grid.m_eClickEventType = EnmuIconClickEventType.IconClick_None;
            }
            Btn("SureBtn", go, ui.OnClickSure);
            return go;
        }

        /// <summary>An activity's extra reward: its items and the OK button.</summary>
        static GameObject BuildCommonGiftContent()
        {
            GameObject go = View("CommonGiftContentUI");
            CommonGiftContentUI ui = go.AddComponent<CommonGiftContentUI>();
            ui.m_texGiftName = Label("GiftName", go);
            ui.m_listIconBox = Parts<IconBox>("Item", Node("Items", go), 5);
            Btn("SureBtn", go, ui.OnClickSure);
            return go;
        }

        /// <summary>A pick-one gift: a button for each choice the server lists.</summary>
        static GameObject BuildChooseOneGift()
        {
            GameObject go = View("ChooseOneGiftUI");
            ChooseOneGiftUI ui = go.AddComponent<ChooseOneGiftUI>();
            for (int i = 0; i < 4; i++)
            {
                // The name counts from 1 and the argument from 0, so Choice1 passes 0 to
                // OnClickSelectGift. There are always four buttons, whatever the number of
                // choices.
                IntBtn("Choice" + (i + 1), go, ui.OnClickSelectGift, i);
            }
            return go;
        }

        /// <summary>A gift box that bursts into its items: the item shown, the card, the price and the buttons.</summary>
        static GameObject BuildItemGift()
        {
            GameObject go = View("GiftItemUI");
            ItemGift ui = go.AddComponent<ItemGift>();
            ui.m_iCon = Node("Icon", go, false);
            Box("IconBox", ui.m_iCon);
            ui.m_iConEffect = Node("IconEffect", go, false);
            // These are empty arrays rather than null, so a loop over either group runs zero times
            // instead of throwing.
            ui.m_IconGroup = new GameObject[0];
            ui.m_IconEffectGroup = new GameObject[0];
            FillFields(ui);
            return go;
        }

        /// <summary>A guide's countdown and close; the guide's own action button.</summary>
        static GameObject Guide<T>(string name, UnityAction<T> action, out T ui) where T : UIPropGuide
        {
            GameObject go = View(name);
            ui = go.AddComponent<T>();
            ui.m_CountDownLabel = Label("CountDown", go);
            Btn("CloseBtn", go, ui.Close);
            // The action runs last, once the component exists and its countdown and close are
            // wired. The lambda can then hang the guide's own button on g.gameObject, the view
            // root. The out parameter hands the same component back for the fields each guide adds
            // afterwards.
            action(ui);
            return go;
        }

        static GameObject BuildGuideWear()
        {
            UIPropGuideWear ui;
            // g is the component that also lands in ui, so WearBtn sits on the view root beside
            // CloseBtn.
            GameObject go = Guide<UIPropGuideWear>("GuideWearEquipment", g => Btn("WearBtn", g.gameObject, g.OnWearBtnClick), out ui);
            ui.propIconBox = Box("Icon", go);
            FillFields(ui);
            return go;
        }

        static GameObject BuildGuideCompose()
        {
            UIPropGuideCompose ui;
            GameObject go = Guide<UIPropGuideCompose>("GuideComposeEquipment", g => Btn("ComposeBtn", g.gameObject, g.OnComposeBtnClick), out ui);
            ui.leftPropIconBox = Box("LeftIcon", go);
            ui.rightPropIconBox = Box("RightIcon", go);
            return go;
        }

        static GameObject BuildGuideUseItem()
        {
            UIPropGuideUseItem ui;
            GameObject go = Guide<UIPropGuideUseItem>("GuideUseItem", g => Btn("UseBtn", g.gameObject, g.OnUseItemBtnClick), out ui);
            ui.Icon = Box("Icon", go);
            FillFields(ui);
            return go;
        }

        static GameObject BuildGuideStoneInlaid()
        {
            UIPropGuideStoneInlaid ui;
            GameObject go = Guide<UIPropGuideStoneInlaid>("GuideStoneInlaid", g => Btn("InlaidBtn", g.gameObject, g.OnInlaidBtnClick), out ui);
            ui.stoneIconBox = Box("StoneIcon", go);
            ui.equipIconBox = Box("EquipIcon", go);
            return go;
        }

        /// <summary>A gained item flying to the bag button: its box and name.</summary>
        static GameObject BuildGetItemTween()
        {
            GameObject go = View("GetItemTweenUI");
            GetItemTweenUI ui = go.AddComponent<GetItemTweenUI>();
            ui.m_RootItem = Node("Item", go).transform;
            // The box and the name are built under the Item node held in m_RootItem, so moving
            // that transform carries both.
            ui.m_IconBox = Box("Icon", ui.m_RootItem.gameObject);
            ui.m_NameText = Label("Name", ui.m_RootItem.gameObject);
            return go;
        }

        /// <summary>An important gained item: its icon and text, the price and the buttons.</summary>
        static GameObject BuildImportantItemShow()
        {
            GameObject go = View("GetImportantItemShowUI");
            GetImportantItemShowUI ui = go.AddComponent<GetImportantItemShowUI>();
            ui.m_iCon = Node("Icon", go, false);
            Box("IconBox", ui.m_iCon);
            ui.m_ChooseBtn = Btn("ChooseBtn", go, ui.OnContinuChoose).gameObject;
            // As in the gift view, these are empty arrays rather than null, so a loop over them
            // runs zero times.
            ui.m_IconGroup = new GameObject[0];
            ui.m_IconEffectGroup = new GameObject[0];
            ui.EffectEndObj = new GameObject[0];
            FillFields(ui);
            return go;
        }

        /// <summary>A new set reached: its title and condition, the pieces, the general's name and set attributes.</summary>
        static GameObject BuildImportantPop()
        {
            GameObject go = View("ImportantPopUI");
            ImportantPopUI ui = go.AddComponent<ImportantPopUI>();
            // There are eight piece boxes and, inside the general's panel, four set attribute
            // lines.
            ui.m_IconBoxList = Parts<IconBox>("Icon", Node("Icons", go), 8);
            ui.MJPanel = Node("MJPanel", go, false);
            ui.m_MjName = Label("MjName", ui.MJPanel);
            ui.m_SuitAttrs = Parts<Text>("SuitAttr", ui.MJPanel, 4);
            Btn("CloseBtn", go, ui.OnClickClose);
            FillFields(ui);
            return go;
        }

        /// <summary>A set's bonuses: the title and the first line, the template of the lines cloned after it.</summary>
        static GameObject BuildSuiteTips()
        {
            GameObject go = View("SuiteAddonTipsUI");
            UIEquipSuiteTips ui = go.AddComponent<UIEquipSuiteTips>();
            Btn("Background", go, ui.OnBackgroundClick);
            ui.m_TitleText = Label("Title", go);
            ui.m_ContentRootTrans = Node("Content", go).transform;
            // The template line is made as a child of Content, the root kept for the set's lines,
            // and it is the only line the view starts with.
            ui.m_TextItem = Label("TextItem", ui.m_ContentRootTrans.gameObject).gameObject;
            return go;
        }

        static EnhanceAttribute Attribute(string name, GameObject parent)
        {
            EnhanceAttribute attribute = Node(name, parent).AddComponent<EnhanceAttribute>();
            // There are four name labels and four value labels under the same node. The current,
            // next and suit blocks all share this shape.
            attribute.m_attributeName = Parts<Text>("Name", attribute.gameObject, 4);
            attribute.m_attributeValue = Parts<Text>("Value", attribute.gameObject, 4);
            return attribute;
        }

        /// <summary>The strengthen suite now and next, their attributes and the rules.</summary>
        static GameObject BuildEnhanceDetail()
        {
            GameObject go = View("EnhanceDetail");
            EnhanceDetail ui = go.AddComponent<EnhanceDetail>();
            ui.m_CurrentAttr = Attribute("CurrentAttr", go);
            ui.m_NextAttr = Attribute("NextAttr", go);
            Btn("CloseBtn", go, ui.OnClose);
            FillFields(ui);
            return go;
        }

        static GameObject BuildEnhanceBlock()
        {
            GameObject go = View("EnhanceBlock");
            EnhanceBlock ui = go.AddComponent<EnhanceBlock>();
            ui.m_BlockInfo = Label("BlockInfo", go);
            Btn("GetSuitBtn", go, ui.OnGetSuit);
            Btn("SeeDetailBtn", go, ui.OnSeeDetail);
            return go;
        }

        static GameObject BuildEnhanceConfirm()
        {
            GameObject go = View("EnhanceConfirm");
            EnhanceConfirm ui = go.AddComponent<EnhanceConfirm>();
            ui.m_suitAttr = Attribute("SuitAttr", go);
            ui.m_costTips = Label("CostTips", go);
            ui.m_timeTips = Label("TimeTips", go);
            Btn("ConfirmBtn", go, ui.OnConfirm);
            Btn("SeeDetailBtn", go, ui.OnSeeDetail);
            return go;
        }

        /// <summary>Where an item comes from: its name and one button cloned from the template per channel.</summary>
        static GameObject BuildAchieveChannel()
        {
            GameObject go = View("AchieveChannelUI");
            AchieveChannelUI ui = go.AddComponent<AchieveChannelUI>();
            ui.m_ItemName = Label("ItemName", go);
            ui.m_ChannelRoot = Node("Channels", go).transform;
            // The template is kept inactive. It carries its own Text child, so each clone has a
            // label to fill.
            ui.m_ChannelTemplate = Node("ChannelTemplate", go, false).AddComponent<Button>();
            Btn("CloseBtn", go, ui.Close);
            Label("Text", ui.m_ChannelTemplate.gameObject);
            return go;
        }
    }
}
