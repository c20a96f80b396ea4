/*
 * Dungeon activity of type 6 with no fixed dungeon ID. Invoking it opens YingXiongShiHuaEnterUI
 * and hides the activity UI.
 */
using UnityEngine;

namespace CyteTia
{
    public class ShiHuaTask : DugeonTask
    {
        public override void Initialize()
        {
            base.m_iDungeonType = 6;
            base.m_uiDungeonID = 0;
        }

        public override void Invole()
        {
            YingXiongShiHuaEnterUI.OpenUI();
            DugeonTask.ShowHideActivityUI(false);
        }
    }
}
