// Part of the start program (stands for the prefabs under Resources): the settings screen and its tabs, the big map,
// world map, carter and map-name screens, the voice room console and its music player, the QGameKit panel and the
// country's JWW and YSDF panels, built in code with blank art.
using System.Reflection;
using UnityEditor.Events;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;

namespace GameStart
{
    public static partial class MiscViews
    {
        /// <summary>
        /// Each under the path UISys registers it by, or the path its screen loads it by.
        /// </summary>
        public static void Register()
        {
            Engine.RegisterPrefab("UI/Prefabs/Others/SettingUI", BuildSetting);
            Engine.RegisterPrefab("UI/Prefabs/SystemSetting/General", BuildGeneral);
            Engine.RegisterPrefab("UI/Prefabs/SystemSetting/Draw", BuildDraw);
            Engine.RegisterPrefab("UI/Prefabs/SystemSetting/Sound", BuildSound);
            Engine.RegisterPrefab("UI/Prefabs/SystemSetting/AI", BuildAI);
            Engine.RegisterPrefab("UI/Prefabs/SystemSetting/Suggest", BuildSuggest);
            RegisterMaps();
            RegisterOthers();
        }

        static GameObject View(string name)
        {
            GameObject go = new GameObject(name);
            go.AddComponent<RectTransform>();
            return go;
        }

        static Image Picture(string name, GameObject parent, bool active = true)
        {
            return Node(name, parent, active).AddComponent<Image>();
        }

        /// <summary>The component with each of its unset engine-typed public fields a child named after it.</summary>
        static T Filled<T>(GameObject go) where T : Component
        {
            T component = go.AddComponent<T>();
            FillFields(component);
            return component;
        }

        /// <summary>A toggle whose onValueChanged carries the handler, as the inspector wires it.</summary>
        static Toggle Tab(string name, GameObject parent, UnityAction<bool> onValueChanged, ToggleGroup group = null)
        {
            Toggle toggle = Check(name, parent, false);
            toggle.group = group;
            UnityEventTools.AddPersistentListener(toggle.onValueChanged, onValueChanged);
            return toggle;
        }

        /// <summary>A slider over 0..max whose onValueChanged calls a handler without arguments, as the inspector wires it.</summary>
        static Slider Bar(string name, GameObject parent, float max, UnityAction onValueChanged)
        {
            Slider slider = Node(name, parent).AddComponent<Slider>();
            slider.maxValue = max;
            if (onValueChanged != null)
            {
                UnityEventTools.AddVoidPersistentListener(slider.onValueChanged, onValueChanged);
            }
            return slider;
        }

        /// <summary>Sets a private field the inspector shows ([SerializeField]), as the prefab holds it.</summary>
        static void Inspector(object component, string field, object value)
        {
            component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
        }

        /// <summary>
        /// A combo box: the shown text, the list under its mask and the button each item is cloned from.
        /// </summary>
        static ComboBox ComboBox(string name, GameObject parent, string[] items)
        {
            Button combo = Node(name, parent).AddComponent<Button>();
            ComboBox box = combo.gameObject.AddComponent<ComboBox>();
            UnityEventTools.AddPersistentListener(combo.onClick, box.ShowHideDownList);
            box.ItemStringArray = items;
            box.ShowedText = Label("Text", combo.gameObject);
            box.MaskPanel = Node("Mask", combo.gameObject);
            GameObject list = Node("DownList", box.MaskPanel);
            list.AddComponent<GridLayoutGroup>();
            Inspector(box, "DownListPanel", list);
            Button item = Node("OrigButton", list).AddComponent<Button>();
            Label("Text", item.gameObject);
            Inspector(box, "OrigButton", item);
            return box;
        }

        /// <summary>
        /// The settings window: one tab toggle per panel (the panels are loaded under RootPanel when their tab turns
        /// on), the submit and feedback buttons, and the feedback confirmation that closes the window.
        /// </summary>
        static GameObject BuildSetting()
        {
            GameObject go = View("SettingUI");
            SystemSettingUI ui = go.AddComponent<SystemSettingUI>();
            ui.m_RootPanel = Node("RootPanel", go);
            ToggleGroup tabs = Node("Tabs", go).AddComponent<ToggleGroup>();
            ui.m_GeneralToggle = Tab("GeneralToggle", tabs.gameObject, ui.OnToggleGeneralChange, tabs);
            ui.m_DrawToggle = Tab("DrawToggle", tabs.gameObject, ui.OnToggleDrawChange, tabs);
            Tab("SoundToggle", tabs.gameObject, ui.OnToggleSoundChange, tabs);
            ui.m_AIToggle = Tab("AIToggle", tabs.gameObject, ui.OnToggleAIChange, tabs);
            Tab("SuggestToggle", tabs.gameObject, ui.OnToggleSuggestChange, tabs);
            ui.m_uiSubmitBtn = Btn("SubmitButton", go, ui.SubmitSetting).gameObject;
            ui.m_uiSuggestBtn = Btn("SuggestButton", go, ui.SubmitSuggestion).gameObject;
            ui.m_uiFeedBackPannel = Node("FeedBackPanel", go, false);
            Btn("OKButton", ui.m_uiFeedBackPannel, ui.CloseSettingUI);
            Btn("CloseButton", go, ui.CloseSettingUI);
            return go;
        }

        /// <summary>The display toggles, the chat region with its select button, the policy links, rename and relogin.</summary>
        static GameObject BuildGeneral()
        {
            GameObject go = View("General");
            SysGeneral ui = go.AddComponent<SysGeneral>();
            ui.ReLoginBtn = Btn("ReLoginButton", go, ui.OnClickReLoginBtn);
            FillFields(ui);
            Btn("SelectRegionButton", go, ui.OnClickSelectRegion);
            Btn("PrivacyButton", go, ui.OnClickPrivacy);
            Btn("ServiceButton", go, ui.OnClickService);
            Btn("AllowButton", go, ui.OnClickAllow);
            Btn("ReNameButton", go, ui.OnClickReName);
            return go;
        }

        /// <summary>
        /// The three draw modes are one choice; the bloom toggle has the label and the hint it greys and shows where
        /// the device allows no bloom.
        /// </summary>
        static GameObject BuildDraw()
        {
            GameObject go = View("Draw");
            SysDraw ui = go.AddComponent<SysDraw>();
            ToggleGroup modes = Node("Modes", go).AddComponent<ToggleGroup>();
            modes.allowSwitchOff = true;
            ui.m_uiDrawFirst = Check("m_uiDrawFirst", modes.gameObject, false);
            ui.m_uiSpeedFirst = Check("m_uiSpeedFirst", modes.gameObject, false);
            ui.m_uiAutoFirst = Check("m_uiAutoFirst", modes.gameObject, false);
            foreach (Toggle mode in new Toggle[] { ui.m_uiDrawFirst, ui.m_uiSpeedFirst, ui.m_uiAutoFirst })
            {
                mode.group = modes;
            }
            ui.m_uiNotHighResolutionAndTexture = Check("m_uiNotHighResolutionAndTexture", go, false);
            ui.m_uiBloom = Check("m_uiBloom", go, false);
            Label("Label", ui.m_uiBloom.gameObject);
            Node("DisableHint", ui.m_uiBloom.gameObject, false);
            return go;
        }

        /// <summary>Music, effects and voice: each an on toggle and a 0-100 slider with its number.</summary>
        static GameObject BuildSound()
        {
            GameObject go = View("Sound");
            SysSound ui = go.AddComponent<SysSound>();
            ui.m_uiBGM = Check("m_uiBGM", go, false);
            ui.m_uiBGMSlider = Bar("m_uiBGMSlider", go, 100f, ui.OnBGMSliderValueChanged);
            ui.m_uiBGMText = Label("m_uiBGMText", go);
            ui.m_uiSound = Check("m_uiSound", go, false);
            ui.m_uiSoundSlider = Bar("m_uiSoundSlider", go, 100f, ui.OnGameSoundSliderValueChanged);
            ui.m_uiSoundText = Label("m_uiSoundText", go);
            ui.m_uiSpeaker = Check("m_uiSpeaker", go, false);
            ui.m_uiSpeakerSlider = Bar("m_uiSpeakerSlider", go, 100f, ui.OnSpeakerSliderValueChanged);
            ui.m_uiSpeakerText = Label("m_uiSpeakerText", go);
            return go;
        }

        /// <summary>
        /// Auto-combat: the pill and pick-up toggles, the attack range choice (one item per range the settings
        /// know) and the back-to-town sliders (0-30 minutes, 5-100 percent).
        /// </summary>
        static GameObject BuildAI()
        {
            GameObject go = View("AI");
            SysAI ui = go.AddComponent<SysAI>();
            ui.m_uiEatPillSlider = Bar("m_uiEatPillSlider", go, 100f, ui.OnEatPillSliderValueChanged);
            ui.m_uiAutoBackWorld = Bar("m_uiAutoBackWorld", go, 30f, ui.OnAutoBackWorldValueChanged);
            ui.m_uiAutoBackWorldGap = Bar("m_uiAutoBackWorldGap", go, 100f, ui.OnAutoBackWorldGapValueChanged);
            ui.m_uiAutoBackWorldGap.minValue = 5f;
            string[] ranges = new string[MiscSettingSys.ATK_RANGE_ARR.Length];
            for (int i = 0; i < ranges.Length; i++)
            {
                ranges[i] = MiscSettingSys.ATK_RANGE_ARR[i].ToString();
            }
            ui.m_uiAutuKillMonster = ComboBox("m_uiAutuKillMonster", go, ranges);
            FillFields(ui);
            return go;
        }

        /// <summary>The feedback form: account, phone, the four kinds (one choice) and the text.</summary>
        static GameObject BuildSuggest()
        {
            GameObject go = View("Suggest");
            SysSuggest ui = go.AddComponent<SysSuggest>();
            ToggleGroup kinds = Node("Kinds", go).AddComponent<ToggleGroup>();
            ui.m_uiAccountType = Check("m_uiAccountType", kinds.gameObject, true);
            ui.m_uiItemType = Check("m_uiItemType", kinds.gameObject, false);
            ui.m_uiLoginSystemType = Check("m_uiLoginSystemType", kinds.gameObject, false);
            ui.m_uiOtherType = Check("m_uiOtherType", kinds.gameObject, false);
            foreach (Toggle kind in new Toggle[] { ui.m_uiAccountType, ui.m_uiItemType, ui.m_uiLoginSystemType, ui.m_uiOtherType })
            {
                kind.group = kinds;
            }
            FillFields(ui);
            return go;
        }
    }
}
