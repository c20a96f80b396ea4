using System.Linq;
using CyteTia;
using CyteTia.Framework;
using net;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The story and tutorial jobs: what plays by itself on the way (a story at a task's step, a function unlocked)
    /// and the requests it sends the server.
    /// </summary>
    [Collection(InGame.Collection)]
    public class StoryTests
    {
        /// <summary>The stories the client told the server so far that they are in that state.</summary>
        private static int Played(enmPlayState state)
        {
            return InGame.Sent(EnmCmdID.CS_REQ_PLAY_STORY).Count(req => req.stBody.stCSReqPlayStory.bPlayState == (byte)state);
        }

        /// <summary>
        /// The elder's task taken, the server is asked to start its story; once it says so the story plays its two
        /// lines under the cover, whose skip button tells the server the story is over and takes the cover away.
        /// </summary>
        [Fact]
        public void TakingTheEldersTaskPlaysItsStoryWhoseSkipEndsIt()
        {
            InGame.Enter();
            // A story the tests before started (the elder's task taken) ends first, by its own track.
            InGame.RunUntil(() => Played(enmPlayState.START) == Played(enmPlayState.OVER) && Singleton<StorySys>.Instance.CurActiveStory == null, 15);
            int played = InGame.Sent(EnmCmdID.CS_REQ_PLAY_STORY).Count;
            InGame.Deliver(EnmCmdID.CS_CMD_RES_ACCEPT_TASK, body =>
            {
                body.stCSResponseAcceptTask.stTaskInfo.iTaskID = 1;
                body.stCSResponseAcceptTask.stTaskInfo.bStatus = (byte)enmTaskStatus.TASK_STATUS_ACCEPTED;
            });
            CSReqPlayStory start = InGame.Next(EnmCmdID.CS_REQ_PLAY_STORY, played).stBody.stCSReqPlayStory;
            Assert.Equal(new[] { (byte)enmPlayState.START, 1 }, new[] { start.bPlayState, start.iStoryID });
            foreach (string line in new[] { "The road north is closed.", "Take this letter to the innkeeper." })
            {
                InGame.RunUntil(() => StoryChaDialog.GetStoryChaDialog() != null && StoryChaDialog.GetStoryChaDialog().m_DialogText.text == line, 10);
            }
            InGame.RunUntil(() => InGame.Click("SkipButton"), 10);
            // Well before the story's own end (8 s after its start).
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_PLAY_STORY).Count > played + 1, 3);
            CSReqPlayStory over = InGame.Sent(EnmCmdID.CS_REQ_PLAY_STORY).Last().stBody.stCSReqPlayStory;
            Assert.Equal(new[] { (byte)enmPlayState.OVER, 1 }, new[] { over.bPlayState, over.iStoryID });
            InGame.RunUntil(() => SceenCover.GetCurScreenCover() == null, 10);
        }

        /// <summary>
        /// The menu's task list entry opens from level 80: hidden till then, it shows once the server tells the hero's
        /// new level, after the "new function" popup with its name, whose click flies its icon to it.
        /// </summary>
        [Fact]
        public void ReachingItsLevelOpensTheTaskListEntryAfterTheNewFunctionPopup()
        {
            InGame.Enter();
            FunclistUI_Stable menu = Singleton<UISys>.Instance.GetUI<FunclistUI_Stable>(UIID.UIID_FuncListUI);
            GameObject entry = menu.m_pages[1].transform.Find("GridLayout/Button_TaskMain").gameObject;
            InGame.RunUntil(() => !entry.activeSelf, 5);
            // The popup waits for the main screen: the buy-exp offer of the way in is closed first.
            bool offered = InGame.Click("BuyExpUI(Clone)/CloseButton");
            HeroLevel(80);
            FunctionUnlockUI popup = null;
            InGame.RunUntil(() => (popup = Singleton<UISys>.Instance.GetUI<FunctionUnlockUI>(UIID.UIID_FunctionUnlock)) != null && popup.FuncName.text == "Task list");
            Assert.Equal("Task list is open.", popup.FuncDes.text);
            Assert.True(InGame.Click("ClickMask"));
            InGame.RunUntil(() => entry.activeSelf && Singleton<UISys>.Instance.GetUI(UIID.UIID_FunctionUnlock) == null, 5);
            HeroLevel(1);
            if (offered)
            {
                // The offer back as the way in left it, the server's answer to its asking in.
                int asked = InGame.Sent(EnmCmdID.CS_REQ_BUY_EXP_GET_DATA).Count;
                Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_BuyExpUI);
                InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_BUY_EXP_GET_DATA).Count > asked);
                System.Diagnostics.Stopwatch answered = System.Diagnostics.Stopwatch.StartNew();
                InGame.RunUntil(() => answered.ElapsedMilliseconds > 500);
            }
        }

        /// <summary>
        /// At level 75 the guide of the system functions starts: its mask lifts the help entry over itself with the
        /// step's hint. The entry's click opens help, puts the entry back in its menu and brings the next step, a hint
        /// beside the entry, whose click ends the guide: the server is told its group is done.
        /// </summary>
        [Fact]
        public void ReachingItsLevelStartsTheHelpGuideWhoseStepsEndOnTheirClicks()
        {
            InGame.Enter();
            GameObject help = GameObject.Find("GridLayout/Button_Help");
            Transform menu = help.transform.parent;
            int place = help.transform.GetSiblingIndex();
            HeroLevel(75);
            GameObject mask = null;
            InGame.RunUntil(() => (mask = Singleton<UISys>.Instance.GetUI(UIID.UIID_NewGuideMask)) != null && help.transform.parent == mask.transform, 10);
            NewGuideUI hint = null;
            InGame.RunUntil(() => (hint = mask.GetComponentInChildren<NewGuideUI>()) != null && hint.Des.text == "Help is here: click it.", 10);
            int recorded = InGame.Sent(EnmCmdID.CS_REQ_ADD_GUIDE_RECORD).Count;
            // The mask shows a frame before the player can click it: the guide's start runs on into the next frame.
            Engine.Step();
            Assert.True(InGame.Click("Button_Help"));
            InGame.RunUntil(() => Singleton<UISys>.Instance.GetUI(UIID.UIID_NewGuideMask) == null && Singleton<UISys>.Instance.GetUI(UIID.UIID_HelpUI) != null, 10);
            Assert.Equal(new[] { menu, menu.GetChild(place) }, new[] { help.transform.parent, help.transform });
            InGame.RunUntil(() => (hint = help.GetComponentInChildren<NewGuideUI>()) != null && hint.Des.text == "Come back here whenever you need help.", 10);
            // The free step is recorded as it shows; its click ends the group, recorded again.
            InGame.RunUntil(() => InGame.Sent(EnmCmdID.CS_REQ_ADD_GUIDE_RECORD).Count > recorded, 10);
            int shown = InGame.Sent(EnmCmdID.CS_REQ_ADD_GUIDE_RECORD).Count;
            Assert.True(InGame.Click("Button_Help/GuideSmallRight(Clone)/TextArea"));
            Assert.Equal(1, InGame.Next(EnmCmdID.CS_REQ_ADD_GUIDE_RECORD, shown).stBody.stCSReqAddGuideRecord.iGuideID);
            InGame.RunUntil(() => help.GetComponentInChildren<NewGuideUI>() == null, 5);
            Assert.True(InGame.Click("HelpUI(Clone)/CloseButton#1"));
            InGame.RunUntil(() => Singleton<UISys>.Instance.GetUI(UIID.UIID_HelpUI) == null, 5);
            HeroLevel(1);
        }

        /// <summary>The server's notice of the hero's new level.</summary>
        private static void HeroLevel(int level)
        {
            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            InGame.Deliver(EnmCmdID.CS_NOTIFY_PROPERTY_ACTOR, body =>
            {
                body.stCSNotifyActorProp.dwPlayerID = (uint)hero.serialID;
                ActorBaseAttrPair attr = body.stCSNotifyActorProp.stActorProp.astAttr[body.stCSNotifyActorProp.stActorProp.bTotal++];
                attr.nType = (short)MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL;
                attr.stValue.iValue = level;
            });
        }
    }
}
