/*
 * On entering this state, pauses auto path finding and disables player AI; on leaving, it resumes
 * path finding only, and player AI is not re-enabled here.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class StoryState : BaseState
    {
        public StoryState()
        {

        }

        protected override void OnEntreState()
        {
            var autoFindPath = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            if (null != autoFindPath)
            {
                autoFindPath.Pause(null);
            }

            var aiSys = GameKernel.Get<IAISys>(EServiceType.AISys);
            if (null != aiSys)
            {
                aiSys.DisablePlayerAI();
            }

        }

        protected override void OnLeaveState()
        {
            // Each service is fetched again from GameKernel and skipped when the lookup gives
            // null.
            var autoFindPath = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            if (null != autoFindPath)
            {
                autoFindPath.Resume(null);
            }

        }

    }
}
