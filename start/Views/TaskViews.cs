// Part of the start program (stands for the prefabs under Resources): the task screens, the NPC dialog and the NPC
// models of the start map, built in code with blank art.
using System.Reflection;
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;

namespace GameStart
{
    public static class TaskViews
    {
        /// <summary>
        /// Each under the path UISys registers its UIID by, or the path the code loads it by. The task list and
        /// the NPC dialog of the main screen are built here (the last registration wins over MainScreenViews').
        /// </summary>
        public static void Register()
        {
            Engine.RegisterPrefab("UI/Prefabs/Task/TaskUI_Stable", BuildTask);
            Engine.RegisterPrefab("UI/Prefabs/Task/TaskMainUI", BuildTaskMain);
            Engine.RegisterPrefab("UI/Prefabs/NPC/NPCDialog", BuildNPCDialog);
            // The models of the start map's NPCs (ClientNpcResourceInfo's prefab paths).
            Engine.RegisterPrefab("Actor/Npc/Npc1", BuildNpcModel);
            Engine.RegisterPrefab("Actor/Npc/GatherObj1", BuildNpcModel);
            ActivityViews.Register();
        }

        public static GameObject View(string name)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<RectTransform>();
            return go;
        }

        public static T Part<T>(string name, GameObject parent, bool active = true) where T : Component
        {
            return Node(name, parent, active).AddComponent<T>();
        }

        /// <summary>Numbered parts under one holder, as a row of stars, icons or labels lists them.</summary>
        public static T[] Parts<T>(string name, GameObject parent, int count) where T : Component
        {
            T[] parts = new T[count];
            for (int i = 0; i < count; i++)
            {
                parts[i] = Part<T>(name + (i + 1), parent);
            }
            return parts;
        }

        public static GameObject[] Nodes(string name, GameObject parent, int count)
        {
            GameObject[] nodes = new GameObject[count];
            for (int i = 0; i < count; i++)
            {
                nodes[i] = Node(name + (i + 1), parent);
            }
            return nodes;
        }

        /// <summary>A toggle whose change calls the handler, wired as the inspector wires it.</summary>
        public static Toggle Tab(string name, GameObject parent, bool isOn, UnityAction<bool> onValueChanged, ToggleGroup group = null)
        {
            Toggle toggle = Check(name, parent, isOn);
            toggle.group = group;
            UnityEventTools.AddPersistentListener(toggle.onValueChanged, onValueChanged);
            return toggle;
        }

        /// <summary>A button whose call takes a fixed argument, wired as the inspector wires it.</summary>
        public static Button IntBtn(string name, GameObject parent, UnityAction<int> onClick, int argument)
        {
            Button button = Node(name, parent).AddComponent<Button>();
            UnityEventTools.AddIntPersistentListener(button.onClick, onClick, argument);
            return button;
        }

        /// <summary>Sets a private field the inspector shows ([SerializeField]), as the prefab holds it.</summary>
        public static void Inspector(object component, string field, object value)
        {
            component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
        }

        /// <summary>
        /// FillFields for the private fields the inspector shows ([SerializeField]): a child named after each unset
        /// one whose type is the engine's.
        /// </summary>
        public static void Serialized(Component component)
        {
            foreach (FieldInfo field in component.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                System.Type type = field.FieldType;
                if (field.GetCustomAttributes(typeof(SerializeField), false).Length == 0 || type.Namespace == null
                    || !type.Namespace.StartsWith("UnityEngine") || (field.GetValue(component) as Object) != null)
                {
                    continue;
                }
                if (type == typeof(GameObject))
                {
                    field.SetValue(component, Node(field.Name, component.gameObject));
                }
                else if (type == typeof(Transform) || type == typeof(RectTransform))
                {
                    field.SetValue(component, Node(field.Name, component.gameObject).GetComponent(type));
                }
                else if (typeof(Component).IsAssignableFrom(type) && !type.IsAbstract)
                {
                    field.SetValue(component, Node(field.Name, component.gameObject).AddComponent(type));
                }
            }
        }

        /// <summary>A pointer event of the object wired to a call without arguments, as the inspector wires an EventTrigger.</summary>
        public static void Trigger(GameObject go, EventTriggerType type, UnityAction call)
        {
            EventTrigger.Entry entry = new EventTrigger.Entry();
            entry.eventID = type;
            UnityEventTools.AddVoidPersistentListener(entry.callback, call);
            (go.GetComponent<EventTrigger>() ?? go.AddComponent<EventTrigger>()).delegates.Add(entry);
        }

        /// <summary>A scroll list whose template row carries the row class, cloned per entry into its content.</summary>
        public static DynamicScrollContent Scroll<T>(string name, GameObject parent) where T : DynamicScrollItem
        {
            GameObject go = Node(name, parent);
            DynamicScrollContent scroll = go.AddComponent<DynamicScrollContent>();
            scroll.m_ScrollRect = go.AddComponent<ScrollRect>();
            scroll.m_ViewPortRectTrans = Node("ViewPort", go).GetComponent<RectTransform>();
            scroll.m_ViewPortRectTrans.sizeDelta = new Vector2(600f, 600f);
            scroll.m_ContentRoot = Node("Content", scroll.m_ViewPortRectTrans.gameObject).GetComponent<RectTransform>();
            scroll.m_ContentRoot.gameObject.AddComponent<VerticalLayoutGroup>();
            scroll.m_ScrollRect.content = scroll.m_ContentRoot;
            scroll.m_ItemTemplate = Node("Item", scroll.m_ContentRoot.gameObject);
            scroll.m_ItemTemplate.AddComponent<LayoutElement>().preferredHeight = 100f;
            scroll.m_ItemTemplate.AddComponent<T>();
            return scroll;
        }

        /// <summary>An NPC's model: a body and the collider the hero walks up to.</summary>
        static GameObject BuildNpcModel()
        {
            GameObject go = new GameObject("Npc");
            go.AddComponent<PlayerPort>();
            go.AddComponent<CapsuleCollider>();
            new GameObject("Body").transform.SetParent(go.transform, false);
            return go;
        }

        /// <summary>
        /// The task and team tabs keep one on; clicking the shown one opens its window. The task list
        /// (Panel/TaskListPanel, as TaskListPanelUI finds itself) fills its rows TaskItem0, TaskItem1 ... by cloning
        /// the hidden TaskItem beside them; a click on a row goes after its task. The war tabs stand in the task
        /// tab's place while their war is on.
        /// </summary>
        static GameObject BuildTask()
        {
            GameObject go = View("TaskUI_Stable");
            TaskUI_Stable ui = go.AddComponent<TaskUI_Stable>();
            ui.PanelGO = Node("Panel", go);
            ToggleGroup tabs = Node("Tabs", ui.PanelGO).AddComponent<ToggleGroup>();
            ui.TaskToggle = Tab("TaskToggle", tabs.gameObject, true, ui.OnTaskToggleValChanged, tabs);
            Trigger(ui.TaskToggle.gameObject, EventTriggerType.PointerClick, ui.OnTaskToggleClicked);
            ui.CityWarToggle = Tab("CityWarToggle", tabs.gameObject, false, ui.OnCityWarToggleValChanged, tabs);
            ui.CountryWarRewardToggle = Tab("CountryWarRewardToggle", tabs.gameObject, false, ui.OnCountryWarRewardToggleValChanged, tabs);
            ui.SALeftToggle = Tab("SALeftToggle", tabs.gameObject, false, ui.OnSALeftValChanged, tabs);
            foreach (Toggle war in new Toggle[] { ui.CityWarToggle, ui.CountryWarRewardToggle, ui.SALeftToggle })
            {
                war.gameObject.SetActive(false);
            }
            ui.TeamToggle = Check("TeamToggle", tabs.gameObject, false);
            ui.TeamToggle.group = tabs;
            Trigger(ui.TeamToggle.gameObject, EventTriggerType.PointerClick, ui.OnTeamToggleClicked);
            ui.TeamMemberNumText = Label("TeamMemberNum", ui.TeamToggle.gameObject);
            SocialViews.AddTeamMemberPanel(ui);

            ui.TaskList = Node("TaskListPanel", ui.PanelGO);
            TaskListPanelUI list = ui.TaskList.AddComponent<TaskListPanelUI>();
            list.m_ScrollRect = ui.TaskList.AddComponent<ScrollRect>();
            list.m_ViewPortRectTransform = Node("ViewPort", ui.TaskList).GetComponent<RectTransform>();
            list.m_ContentRectTransform = Node("Content", list.m_ViewPortRectTransform.gameObject).GetComponent<RectTransform>();
            list.m_ScrollRect.content = list.m_ContentRectTransform;
            list.m_CommitFlagMaskGO = Node("CommitFlagMask", ui.TaskList, false);
            list.m_CommitFlagContentTransform = Node("CommitFlags", list.m_CommitFlagMaskGO).transform;
            list.OrigTaskItem = Node("TaskItem", list.m_ContentRectTransform.gameObject, false);
            TaskListItemUI row = list.OrigTaskItem.AddComponent<TaskListItemUI>();
            UnityEventTools.AddPersistentListener(list.OrigTaskItem.AddComponent<Button>().onClick, row.OnClickTaskItem);
            row.BkgImage = list.OrigTaskItem.AddComponent<Image>();
            row.ItemEle = list.OrigTaskItem.AddComponent<LayoutElement>();
            row.TaskNameText = Label("TaskName", list.OrigTaskItem);
            row.TaskDescText = Label("TaskDesc", list.OrigTaskItem);
            row.OrigCommitFlagItem = Node("CommitFlag", list.m_CommitFlagContentTransform.gameObject, false);
            row.OrigCommitFlagItem.AddComponent<LayoutElement>();
            Part<Image>("Flag", row.OrigCommitFlagItem);

            ui.CityWarPanelGO = Node("CityWarPanel", ui.PanelGO, false);
            ui.CountryWarRewardPanel = Node("CountryWarRewardPanel", ui.PanelGO, false);
            ui.CountryWarRewardList = Node("CountryWarRewardList", ui.CountryWarRewardPanel);
            ui.SALeftPanelGO = Node("SALeftPanel", ui.PanelGO, false);
            ui.ShowBtn = Btn("ShowButton", go, ui.OnShowBtnClicked);
            ui.HideBtn = Btn("HideButton", go, ui.OnHideBtnClicked);
            return go;
        }

        /// <summary>
        /// The current main task: its name, goal, rewards (three kinds and three item boxes), difficulty stars,
        /// the releasing NPC and the play text; OK accepts, goes or hands in as the task stands, and the skip
        /// toggle swaps it for the skip-with-tokens button.
        /// </summary>
        static GameObject BuildTaskMain()
        {
            GameObject go = View("TaskMainUI");
            TaskMainUI ui = go.AddComponent<TaskMainUI>();
            ui.TaskNameText = Label("TaskName", go);
            ui.TaskGoalText = Label("TaskGoal", go);
            ui.TaskAwardPanel = Node("TaskAwardPanel", go);
            ui.AwardTextGoArray = Nodes("Award", ui.TaskAwardPanel, 3);
            ui.AwardTypeIconImageArray = new Image[3];
            ui.AwardNumTextArray = new Text[3];
            for (int i = 0; i < 3; i++)
            {
                ui.AwardTypeIconImageArray[i] = Part<Image>("Icon", ui.AwardTextGoArray[i]);
                ui.AwardNumTextArray[i] = Label("Num", ui.AwardTextGoArray[i]);
            }
            ui.AwardItemGroup = Node("AwardItems", ui.TaskAwardPanel);
            ui.IconBoxArray = Parts<IconBox>("IconBox", ui.AwardItemGroup, 3);
            ui.StarsGroup = Node("Stars", go);
            Parts<Image>("Star", ui.StarsGroup, 3);
            ui.TaskImage = Part<Image>("NpcPortrait", go);
            ui.TaskDescText = Label("TaskDesc", go);
            ui.NoTimeToggle = Tab("NoTimeToggle", go, false, ui.OnNoTimeToggleValueChanged);
            ui.OKCompleteButton = Btn("OKButton", go, ui.OnOKCompleteButtonClicked);
            ui.TextInOKButton = Label("Text", ui.OKCompleteButton.gameObject);
            ui.DirectlyCompleteButton = Btn("DirectlyCompleteButton", go, ui.OnDirectlyCompleteButtonClicked);
            ui.DirectlyCompleteButton.gameObject.SetActive(false);
            Btn("CloseButton", go, ui.OnClosePanel);
            return go;
        }

        /// <summary>
        /// The NPC's words (a click on them closes the dialog) and its six action buttons, numbered from 1 as the
        /// handler takes them; the task panel (ConversationPanel/TaskPanel, as NpcTaskUI finds itself) shows the
        /// task of an action with its accept and hand-in buttons.
        /// </summary>
        static GameObject BuildNPCDialog()
        {
            GameObject go = View("NPCDialog");
            NPCDialog ui = go.AddComponent<NPCDialog>();
            ui.m_ConversationPanelGameObj = Btn("ConversationPanel", go, ui.OnClickConversationPanel).gameObject;
            ui.m_ConversationText = Label("Text", ui.m_ConversationPanelGameObj);
            ui.m_PortraitImage = Part<Image>("Portrait", go);
            ui.m_PortraitNameText = Label("PortraitName", go);
            ui.m_TaskPanel = Node("TaskPanel", ui.m_ConversationPanelGameObj, false);
            ui.m_NpcTalkPanel = Node("NpcTalkPanel", go);
            ui.m_ActionBtnBg = Part<Image>("ActionButtons", ui.m_NpcTalkPanel);
            ui.m_ActionBtnBkgTransform = ui.m_ActionBtnBg.rectTransform;
            for (int i = 0; i < ui.m_ActionBtns.Length; i++)
            {
                Button button = IntBtn("ActionButton" + (i + 1), ui.m_ActionBtnBg.gameObject, ui.OnClickActionBtn, i + 1);
                ui.m_ActionBtns[i] = button;
                ui.m_ActionBtnGameObjs[i] = button.gameObject;
                ui.m_ActionBtnBkgs[i] = button.gameObject.AddComponent<Image>();
                ui.m_ActionBtnIcons[i] = Part<Image>("Icon", button.gameObject);
                ui.m_ActionBtnTexts[i] = Label("Text", button.gameObject);
            }
            ui.m_ActionBtn1 = ui.m_ActionBtnGameObjs[0].GetComponent<RectTransform>();
            ui.m_TaskAcceptBtn = Node("TaskAccept", ui.m_NpcTalkPanel).GetComponent<RectTransform>();

            NpcTaskUI task = ui.m_TaskPanel.AddComponent<NpcTaskUI>();
            Trigger(ui.m_TaskPanel, EventTriggerType.PointerClick, task.OnClickTaskPanel);
            task.TaskNameText = Label("TaskName", ui.m_TaskPanel);
            task.MainTextScrollPanelRectTrans = Node("ScrollPanel", ui.m_TaskPanel).GetComponent<RectTransform>();
            task.SelfScrollRect = ui.m_TaskPanel.AddComponent<ScrollRect>();
            task.SelfScrollRect.content = task.MainTextScrollPanelRectTrans;
            task.MainTextMask = Part<UnityEngine.UI.Mask>("MainTextMask", task.MainTextScrollPanelRectTrans.gameObject);
            task.MainText = Label("MainText", task.MainTextMask.gameObject);
            task.ScrollImage = Part<Image>("ScrollHint", ui.m_TaskPanel, false);
            task.AwardDescPanel = Node("AwardDescPanel", ui.m_TaskPanel);
            task.AwardStaticText = Label("AwardStatic", task.AwardDescPanel);
            task.AwardText = Label("Award", task.AwardDescPanel);
            task.AwardPanelGO = Node("AwardPanel", task.AwardDescPanel);
            task.IconGroupGrid = Part<GridLayoutGroup>("IconGroup", task.AwardPanelGO);
            task.IconBoxArray = Parts<IconBox>("IconBox", task.IconGroupGrid.gameObject, 3);
            task.SelectAwardPanelGO = Node("SelectAwardPanel", task.AwardDescPanel, false);
            task.AcceptButton = Btn("AcceptButton", ui.m_TaskPanel, task.OnClickAccpetnBtn);
            task.CommitButton = Btn("CommitButton", ui.m_TaskPanel, task.OnClickCommitBtn);
            task.NoButtonCountDownText = Label("CountDown", ui.m_TaskPanel);
            task.CountDownTextArray = new Text[] { Label("CountDown", task.AcceptButton.gameObject), Label("CountDown", task.CommitButton.gameObject) };
            task.AlwaysCountDownTextArray = new Text[] { task.NoButtonCountDownText };
            return go;
        }
    }
}
