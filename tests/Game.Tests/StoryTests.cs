using System.Linq;
using CyteTia;
using CyteTia.Framework;
using net;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// The story job: what plays by itself on the way (a story at a task's step) and the requests it sends the
    /// server. What the elder's task handed in opens (a function unlocked, a guide) is TaskTests' hand-in's.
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
    }
}
