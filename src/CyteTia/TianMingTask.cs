/*
 * Activity entry for a dungeon task. Invole opens ClimbTowerPWorldEnterUI and hides the activity
 * UI, and the red point follows ClimbTowerDungeon.ShowAwardRedPoint. AfterStart and AfterDestroy
 * set and clear the static Instance, so OnAwardFlagChange can be reached to Refresh.
 */
namespace CyteTia
{
    public class TianMingTask : DugeonTask
    {
        static TianMingTask ms_Instance;
        /// <summary>
        /// Null before AfterStart and after AfterDestroy, so callers must check it.
        /// </summary>
        static public TianMingTask Instance { get { return ms_Instance; } }
        override public bool bNeedShowRedPoint
        {
            get
            {
                return ClimbTowerDungeon.ShowAwardRedPoint();
            }
        }
        
        override public void AfterStart()
        {
            ms_Instance = this;

        }

        override public void AfterDestroy()
        {
            ms_Instance = null;
        }

        override public void Initialize()
        {
            m_iDungeonType = 8;
            m_uiDungeonID = 0;
        }

        override public void Invole()
        {
            ClimbTowerPWorldEnterUI.OpenUI();
            DugeonTask.ShowHideActivityUI(false);
        }

        public void OnAwardFlagChange()
        {
            Refresh();
        }
    }
}
