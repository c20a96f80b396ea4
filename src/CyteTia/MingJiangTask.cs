/*
 * Dungeon activity of type 5 with no fixed dungeon ID. Invoking it opens the boss challenge enter
 * UI and hides the activity UI.
 */
using UnityEngine;

namespace CyteTia
{
    public class MingJiangTask : DugeonTask
    {
        public override void Initialize()
        {
            base.m_iDungeonType = 5;
            base.m_uiDungeonID = 0;
        }

        public override void Invole()
        {
            BossChallengeEnterUI.OpenUI();
            DugeonTask.ShowHideActivityUI(false);
        }
    }
}
