// Part of the start program (stands for the prefabs under Resources): the story screens (the story's cover with its
// skip button, its dialog and the speaker's portrait), the elder's story with the control track that drives it, the
// "new function" popup and the unlock triggers of the menu's entries, the guide's mask, hint and light and the carrier
// pigeon's guide, built in code with blank art.
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using static GameStart.SceneBuilder;
using static GameStart.TaskViews;

namespace GameStart
{
    public static class ActivityStoryViews
    {
        public static void Register()
        {
            Engine.RegisterPrefab("UI/Prefabs/Story/ScreenCover", BuildScreenCover);
            Engine.RegisterPrefab("UI/Prefabs/Story/StoryChaDialog", BuildStoryChaDialog);
            Engine.RegisterPrefab("UI/Prefabs/Story/Portrait/Elder", () => View("Elder").AddComponent<Image>().gameObject);
            // The elder's story (c_storyconf.bin's story 1) and the control prefab StorySys hangs under it by the
            // story's path with "ctrl_" before its name.
            Engine.RegisterPrefab("Story/ElderStory", () => new GameObject("ElderStory"));
            Engine.RegisterPrefab("Story/ctrl_ElderStory", BuildElderStoryControl);
            Engine.RegisterPrefab("UI/Prefabs/Funclist/FunctionUnlockUI", BuildFunctionUnlock);
            // The guide's parts: the mask of a forced step, and the hint and light that guide/new_guide_path.bin names
            // by their widget types (12, a small hint right of the button; 101, a plain light).
            Engine.RegisterPrefab("UI/Prefabs/Guide/GuideMask", BuildGuideMask);
            Engine.RegisterPrefab("UI/Prefabs/Guide/GuideSmallRight", BuildGuideHint);
            Engine.RegisterPrefab("UI/Prefabs/Guide/GuideHighLight", () => View("GuideHighLight").AddComponent<Image>().gameObject);
            Engine.RegisterPrefab("UI/Prefabs/Guide/FlyBirdGuide", BuildFlyBirdGuide);
        }

        /// <summary>
        /// A menu entry that shows once the function of that id in guide/function_unlock.bytes is open: its trigger
        /// hides it until then and flies its icon in when it opens.
        /// </summary>
        public static void Unlocks(GameObject entry, int cfgId)
        {
            FunctionUnlockTrigger trigger = entry.AddComponent<FunctionUnlockTrigger>();
            trigger.CfgId = cfgId;
            trigger.FunctionEntry = entry;
            trigger.IconImage = entry.AddComponent<Image>();
            // The help entry is the one the guide of the main screen's system functions points at (guide/new_guide.bin).
            if (cfgId == 1)
            {
                entry.AddComponent<NewGuideTrigger>().TriggerID = GuideTriggerID.Main_XiTong;
            }
        }

        /// <summary>
        /// The mask of a forced guide step: the lit button is moved over it; a click on the mask shows its words a
        /// while, and its finish button shows when the step takes too long.
        /// </summary>
        static GameObject BuildGuideMask()
        {
            GameObject go = View("GuideMask");
            GuideMaskUI ui = go.AddComponent<GuideMaskUI>();
            Btn("Mask", go, ui.OnMaskClick);
            ui.TextGroup = Node("TextGroup", go).AddComponent<CanvasGroup>();
            ui.TextGroup.alpha = 0f;
            Label("Text", ui.TextGroup.gameObject).text = "Click the lit button.";
            ui.FinishBtn = Btn("FinishBtn", go, ui.OnFinishClick).gameObject;
            return go;
        }

        /// <summary>A guide step's hint beside the lit button: its words and the arrow, whose click ends a timed step.</summary>
        static GameObject BuildGuideHint()
        {
            GameObject go = View("GuideSmallRight");
            NewGuideUI ui = go.AddComponent<NewGuideUI>();
            ui.Orientation = NewGuideUI.WidgetOrientation.Right;
            ui.TextArea = Btn("TextArea", go, ui.OnClick).transform;
            ui.Des = Label("Des", ui.TextArea.gameObject);
            Node("Arrow", ui.TextArea.gameObject);
            return go;
        }

        /// <summary>The carrier pigeon's guide: the hand that runs along the command bar.</summary>
        static GameObject BuildFlyBirdGuide()
        {
            GameObject go = View("FlyBirdGuide");
            FlyBirdGuideUI ui = go.AddComponent<FlyBirdGuideUI>();
            FillFields(ui);
            ui.ShowObject.SetActive(false);
            return go;
        }

        /// <summary>
        /// The "new function" popup: the function's icon, name and words over a dimmed screen, whose click flies the
        /// icon to its entry at once.
        /// </summary>
        static GameObject BuildFunctionUnlock()
        {
            GameObject go = View("FunctionUnlockUI");
            FunctionUnlockUI ui = go.AddComponent<FunctionUnlockUI>();
            ui.ClickMaskGroup = Btn("ClickMask", go, ui.OnBgClick).gameObject.AddComponent<CanvasGroup>();
            FillFields(ui);
            return go;
        }

        /// <summary>
        /// The bars that close in on the screen while a story plays: the lower one holds the skip button; the story's
        /// name, the scene's lines and the QTE parts its code sets.
        /// </summary>
        static GameObject BuildScreenCover()
        {
            GameObject go = View("ScreenCover");
            SceenCover cover = go.AddComponent<SceenCover>();
            FillFields(cover);
            cover.m_TimeAni = 0.5f;
            cover.m_LstSceneDesc = new System.Collections.Generic.List<Text> { Label("SceneDesc1", go), Label("SceneDesc2", go) };
            Btn("SkipButton", cover.m_ButtonCover, cover.OnClickSkipStory);
            return go;
        }

        /// <summary>A line of the story: the speaker's portrait, name and words.</summary>
        static GameObject BuildStoryChaDialog()
        {
            GameObject go = View("StoryChaDialog");
            FillFields(go.AddComponent<StoryChaDialog>());
            return go;
        }

        /// <summary>
        /// The story's control: StoryControlScript with its track, whose events open the cover, say the two lines of
        /// c_storydialogconf.bin and end the story.
        /// </summary>
        static GameObject BuildElderStoryControl()
        {
            GameObject go = new GameObject("ctrl_ElderStory");
            go.AddComponent<StoryControlScript>();
            StoryTrack track = go.AddComponent<StoryTrack>();
            track.m_Times = new float[] { 0f, 0f, 0.2f, 1.5f, 8f };
            track.m_Events = new string[] { "OnStartStory", "LoadStoryScreenCover", "LoadStoryDialog", "LoadStoryDialog", "OnEndStory" };
            track.m_Arguments = new int[] { 0, 0, 1, 2, 0 };
            return go;
        }
    }

    /// <summary>
    /// Stands for a story's animation clip: an animation is engine content, so this track plays only the clip's
    /// events, each sent to its object at its time (an argument of 0 is none).
    /// </summary>
    public class StoryTrack : MonoBehaviour
    {
        public float[] m_Times;
        public string[] m_Events;
        public int[] m_Arguments;
        private float m_Elapsed;
        private int m_Next;

        void Update()
        {
            m_Elapsed += Time.deltaTime;
            while (m_Next < m_Times.Length && m_Times[m_Next] <= m_Elapsed)
            {
                int i = m_Next++;
                if (m_Arguments[i] != 0)
                {
                    gameObject.SendMessage(m_Events[i], m_Arguments[i]);
                }
                else
                {
                    gameObject.SendMessage(m_Events[i]);
                }
            }
        }
    }
}
