// Part of the start program (stands for the prefabs under Resources): the big map, the world map, the carter's
// destinations, the map name banner and the walk target's marker effect, built in code with blank art.
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;

namespace GameStart
{
    public static partial class MiscViews
    {
        static void RegisterMaps()
        {
            Engine.RegisterPrefab("UI/Prefabs/Map/Map", BuildMap);
            Engine.RegisterPrefab("UI/Prefabs/Map/WorldMap", BuildWorldMap);
            Engine.RegisterPrefab("UI/Prefabs/Carter/CarterUI", BuildCarter);
            Engine.RegisterPrefab("UI/Prefabs/Map/MapName", BuildMapName);
            Engine.RegisterPrefab("Effect/ui/Leida", () => new GameObject("Leida"));
        }

        /// <summary>
        /// The map of the scene: its picture with the hero's icon, the NPC, monster and teleport point tabs whose rows
        /// (clones of the hidden Item, a Map_ItemInfo with its Text and Image_Sel) fill MenuGrid, the icon and label
        /// templates the map clones, the go-home and transfer buttons, and the world map button.
        /// </summary>
        static GameObject BuildMap()
        {
            GameObject go = View("Map");
            Map ui = go.AddComponent<Map>();
            GameObject area = Node("MapArea", go);
            ui.m_imageSmallMap = Picture("MapImage", area);
            ui.m_imageHeroIcon = Picture("HeroIcon", area);
            ui.m_objNPCIcon = Picture("NPCIcon", area, false).gameObject;
            ui.m_objPathIcon = Picture("PathIcon", area, false).gameObject;
            ui.m_textMonster = Label("MonsterText", area);
            ui.m_textPlain = Label("PlainText", area);
            ui.m_textTrans = Label("TransText", area);
            ui.m_textEpicBoss = Label("EpicBossText", area);
            ui.m_imageEpicBoss = Picture("EpicBossIcon", area, false).gameObject;
            ui.m_TextDynIconGo = Label("DynIconText", area).gameObject;
            foreach (Text template in new Text[] { ui.m_textMonster, ui.m_textPlain, ui.m_textTrans, ui.m_textEpicBoss, ui.m_TextDynIconGo.GetComponent<Text>() })
            {
                template.gameObject.SetActive(false);
            }
            ui.m_leidaObjParent = Node("Leida", area, false);
            ui.m_effectObjLeida = ui.m_leidaObjParent.AddComponent<LightEffectControl>();
            ui.m_effectObjLeida.EffectPath = "Resources/Effect/ui/Leida.prefab";
            ui.m_SpritesIcon = new Sprite[0];

            ui.m_objMapMemu = Node("Menu", go);
            ToggleGroup tabs = Node("Tabs", ui.m_objMapMemu).AddComponent<ToggleGroup>();
            ui.m_btns = new Transform[]
            {
                Tab("NPCToggle", tabs.gameObject, ui.ClickNPCToggle, tabs).transform,
                Tab("MonsterToggle", tabs.gameObject, ui.ClickMonsterToggle, tabs).transform,
                Tab("PointToggle", tabs.gameObject, ui.ClickPointToggle, tabs).transform,
            };
            ui.m_menuGrid = Node("MenuGrid", ui.m_objMapMemu).transform;
            ui.m_Item = Node("Item", ui.m_objMapMemu, false);
            ui.m_Item.AddComponent<Map_ItemInfo>();
            Label("Text", ui.m_Item);
            Node("Image_Sel", ui.m_Item, false);

            ui.m_objGoHome = TransButton("GoHomeButton", go, QuickTrans.EnumTransType.GO_HOME);
            ui.m_objTransfer = TransButton("TransferButton", go, QuickTrans.EnumTransType.TRANSFER);
            ui.m_objTransfer.SetActive(false);
            ui.m_GoWorldMapBtn = Btn("WorldMapButton", go, ui.ClickWorldmap).gameObject;
            Btn("CloseButton", go, ui.Close);
            ui.m_textTitle = Label("Title", go);
            ui.m_GoHeroPos = Node("HeroPos", go);
            ui.m_textHeroPos = Label("Text", ui.m_GoHeroPos);
            BuildMapCmd(ui);
            return go;
        }

        /// <summary>
        /// The map's war command part (Zhihui, hidden until the map opens in a war): the info and command toggles, the
        /// attack, gather and defence markers and toggles, the select-all toggle, the family grid with its hidden row
        /// and the member grid with its hidden row; the map's picture takes the clicks that place an order.
        /// </summary>
        static void BuildMapCmd(Map map)
        {
            map.CmdPanelGo = Node("Zhihui", map.gameObject, false);
            MapCmd cmd = map.CmdPanelGo.AddComponent<MapCmd>();
            cmd.m_MapComponent = map;
            map.m_imageSmallMap.gameObject.AddComponent<Map_MiniMap>().m_ScriptMapCmd = cmd;
            cmd.m_imgAttackCmd = Picture("AttackFlag", map.CmdPanelGo, false);
            cmd.m_imgGatherCmd = Picture("GatherFlag", map.CmdPanelGo, false);
            cmd.m_imgDefenceCmd = Picture("DefenceFlag", map.CmdPanelGo, false);
            cmd.m_CmdToggleGroup = Node("ToggleGroup", map.CmdPanelGo);
            ToggleGroup group = cmd.m_CmdToggleGroup.AddComponent<ToggleGroup>();
            cmd.m_InfoToggle = Check("InfoToggle", cmd.m_CmdToggleGroup, false);
            cmd.m_InfoToggle.group = group;
            UnityEventTools.AddVoidPersistentListener(cmd.m_InfoToggle.onValueChanged, cmd.OnInfoToggleChanged);
            cmd.m_CmdToggle = Check("CmdToggle", cmd.m_CmdToggleGroup, false);
            cmd.m_CmdToggle.group = group;
            UnityEventTools.AddVoidPersistentListener(cmd.m_CmdToggle.onValueChanged, cmd.OnCmdToggleChanged);
            cmd.m_DescText = Label("DescText", map.CmdPanelGo);

            cmd.m_GoCmdPanel = Node("CmdPanel", map.CmdPanelGo, false);
            cmd.m_AttackToggle = Tab("AttackToggle", cmd.m_GoCmdPanel, cmd.OnAttackToggleValChanged);
            cmd.m_GatherToggle = Tab("GatherToggle", cmd.m_GoCmdPanel, cmd.OnGatherToggleValChanged);
            cmd.m_DefenseToggle = Tab("DefenseToggle", cmd.m_GoCmdPanel, cmd.OnDefenseToggleValChanged);
            cmd.m_QJTJToggle = Tab("AllToggle", cmd.m_GoCmdPanel, cmd.OnQJTJToggleValChanged);
            cmd.m_FamilyListGO = Node("FamilyList", cmd.m_GoCmdPanel, false);
            cmd.m_CmdPanelMemberTitle = Node("Title", cmd.m_FamilyListGO);
            cmd.m_CmdPanelMemListGridGo = Node("Grid", cmd.m_FamilyListGO);
            cmd.m_CmdPanelFamilyMemberGo = Tab("FamilyItem", cmd.m_FamilyListGO, cmd.OnFamilyToggleValChanged).gameObject;
            cmd.m_CmdPanelFamilyMemberGo.SetActive(false);
            WarBattleCmdFamilyInfo family = cmd.m_CmdPanelFamilyMemberGo.AddComponent<WarBattleCmdFamilyInfo>();
            family.FamilyName = Label("Name", cmd.m_CmdPanelFamilyMemberGo);
            family.FamilyNum = Label("Num", cmd.m_CmdPanelFamilyMemberGo);
            family.FamilyStrengh = Label("Strength", cmd.m_CmdPanelFamilyMemberGo);
            cmd.m_MemberListGO = Node("MemberList", cmd.m_GoCmdPanel, false);
            cmd.m_CmdPanelFamilyListGridGo = Node("Grid", cmd.m_MemberListGO);
            cmd.m_MemberItemGO = Tab("MemberItem", cmd.m_CmdPanelFamilyListGridGo, cmd.OnMemberToggleValChanged).gameObject;
            cmd.m_MemberItemGO.SetActive(false);
            WarBattleCmdMemberInfo member = cmd.m_MemberItemGO.AddComponent<WarBattleCmdMemberInfo>();
            member.NameText = Label("Name", cmd.m_MemberItemGO);
            member.PosText = Label("Pos", cmd.m_MemberItemGO);
            member.PowerText = Label("Power", cmd.m_MemberItemGO);
        }

        /// <summary>A go-home or transfer button: its scroll count and cool-down mask.</summary>
        static GameObject TransButton(string name, GameObject parent, QuickTrans.EnumTransType type)
        {
            GameObject go = Node(name, parent);
            QuickTrans trans = go.AddComponent<QuickTrans>();
            trans.m_transType = type;
            trans.m_Button = go.AddComponent<Button>();
            UnityEventTools.AddPersistentListener(trans.m_Button.onClick, trans.OnBtnClick);
            trans.m_ButtonImg = go.AddComponent<Image>();
            trans.m_CoolDownMask = Picture("CoolDownMask", go, false);
            trans.itemNumText = Label("ItemNum", go);
            return go;
        }

        /// <summary>
        /// One piece per map of the map table (maps 1 to 3), each a button that flies or walks there; the scene map
        /// and the list buttons.
        /// </summary>
        static GameObject BuildWorldMap()
        {
            GameObject go = View("WorldMap");
            WorldMap ui = go.AddComponent<WorldMap>();
            ui.m_sceneMapBtn = Btn("SceneMapButton", go, ui.OnClickMapBtn).gameObject;
            ui.m_viewListBtn = Btn("ViewListButton", go, ui.OnClickViewListBtn).gameObject;
            Btn("CloseButton", go, ui.OnClickCloseBtn);
            GameObject pieces = Node("Pieces", go);
            ui.m_pieces = new WorldMapPiece[3];
            for (int i = 0; i < ui.m_pieces.Length; i++)
            {
                GameObject piece = Node("Map" + (i + 1), pieces);
                piece.AddComponent<Image>();
                WorldMapPiece map = piece.AddComponent<WorldMapPiece>();
                UnityEventTools.AddPersistentListener(piece.AddComponent<Button>().onClick, map.OnClick);
                map.MapId = i + 1;
                map.m_recoTextInBG = Label("Level", piece);
                map.m_occupyFlag = Picture("OccupyFlag", piece);
                map.m_occupyCountry = Label("OccupyCountry", piece);
                ui.m_pieces[i] = map;
            }
            return go;
        }

        /// <summary>
        /// The carter's destinations: clones of the hidden DestinationButton (its label under Text) in the grid; the
        /// panel grows with them.
        /// </summary>
        static GameObject BuildCarter()
        {
            GameObject go = View("CarterUI");
            CarterUI ui = go.AddComponent<CarterUI>();
            ui.m_PanelTransform = Node("Panel", go).GetComponent<RectTransform>();
            ui.m_BGTrans = Node("BG", ui.m_PanelTransform.gameObject).GetComponent<RectTransform>();
            ui.m_FrameTrans = Node("Frame", ui.m_PanelTransform.gameObject).GetComponent<RectTransform>();
            ui.m_HoleBG = Node("HoleBG", ui.m_BGTrans.gameObject).GetComponent<RectTransform>();
            ui.m_ScrollRectTransform = Node("ScrollRect", ui.m_PanelTransform.gameObject).GetComponent<RectTransform>();
            ui.m_DestinationGridTransform = Node("Grid", ui.m_ScrollRectTransform.gameObject).GetComponent<RectTransform>();
            ui.m_DestinationGridLayoutGroup = ui.m_DestinationGridTransform.gameObject.AddComponent<GridLayoutGroup>();
            ui.m_DestinationButton = Node("DestinationButton", go, false);
            ui.m_DestinationButton.AddComponent<Button>();
            Label("Text", ui.m_DestinationButton);
            Btn("CloseButton", go, ui.CloseCarterPanel);
            return go;
        }

        /// <summary>The country and map names shown on entering a map: two seconds, then a one-second fade.</summary>
        static GameObject BuildMapName()
        {
            GameObject go = View("MapName");
            MapNameUI ui = Filled<MapNameUI>(go);
            ui.m_stayTime = 2f;
            ui.m_alphaTime = 1f;
            return go;
        }
    }
}
