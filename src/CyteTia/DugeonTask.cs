/*
 * Runs a dungeon activity. Initialize turns the activity's ActivityDetail row into a dungeon id,
 * and that dungeon's PWorldInfo into a map type; these two fields feed every later call. Invole
 * opens the common dungeon-entry UI for that id and hides the activity window. GetLimitTimes and
 * GetCondition query the dungeon manager with the type and the id. Start and OnDestroy subscribe
 * and unsubscribe Refresh on the dungeon-count change event, then call hooks that subclasses may
 * override.
 */
using UnityEngine;
using CyteTia.Framework;
using pelnelix;
using Debug = CyteTia.Debug;

namespace CyteTia
{
    /// <summary>
    /// 副本任務
    /// </summary>
    public class DugeonTask : IActivityAsyn
    {
        /// <summary>
        /// Map type taken from PWorldInfo. It stays 0 if Initialize finds no row.
        /// </summary>
        protected int m_iDungeonType;
        protected uint m_uiDungeonID;

        void Start()
        {
            IDungeonManager dugeonMange = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
            if (null != dugeonMange)
            {
                // Removing the handler before adding it keeps Refresh registered only once, even
                // if Start runs again. Removing a handler that is not registered does nothing.
                dugeonMange.OnDungeonCntChangeEvent -= Refresh;
                dugeonMange.OnDungeonCntChangeEvent += Refresh;
            }
            AfterStart();
        }

        void OnDestroy()
        {
            IDungeonManager dugeonMange = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
            if (null != dugeonMange)
            {
                dugeonMange.OnDungeonCntChangeEvent -= Refresh;
            }
            AfterDestroy();
        }

        public virtual void AfterStart() { }
        public virtual void AfterDestroy() { } 

        public override void Initialize()
        {
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (null!=dataCenter)
            {
                ActivityDetail detail = dataCenter.GetTableDataEx<ActivityDetail>((uint)m_ActivityID);
                if (null != detail)
                {
                    // The dungeon id is taken from the row's FamilyID field.
                    m_uiDungeonID = detail.FamilyID;

                    PWorldInfo info = dataCenter.GetTableDataEx<PWorldInfo>(m_uiDungeonID);
                    if (null!= info)
                    {
                        m_iDungeonType = info.PWorldMapType;
                    }
                }
                else
                {
                    Debug.Error("找不到[{0}]活動配置信息",m_ActivityID);
                }
            }
        }

        public override void Invole()
        {
            PWorldCommonEnterUI.OpenUI(m_uiDungeonID);
            ShowHideActivityUI(false);
        }

        /// <summary>
        /// Shows or hides the activity window through its active flag. It does nothing if the UI
        /// system or the window is absent.
        /// </summary>
        public static void ShowHideActivityUI(bool bShow)
        {
            IUISys uISys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (null != uISys)
            {
                GameObject ret_ui = uISys.GetUI(UIID.UIID_ACTIVITYUI);
                if (null != ret_ui)
                {
                    ret_ui.SetActive(bShow);
                }
            }
        }

        public override int GetLimitTimes()
        {
            int curCount = 0;
            int maxCount = 0;

            IDungeonManager dugeonMange = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
            if (null != dugeonMange)
            {
                // Returns the current count filled in by the manager, or 0 when the manager is
                // missing.
                dugeonMange.GetPWorldCntInfo(m_iDungeonType, m_uiDungeonID, out curCount, out maxCount);
            }
            return curCount;
        }

        public override string GetCondition()
        {
            string ret_str = string.Empty;
            IDungeonManager dugeonMange = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
            if (null != dugeonMange)
            {
                uint nextDungeonID = 0;
                // The condition text is the string returned by the manager's next-challengeable
                // lookup. It stays empty when the manager is missing.
                ret_str = dugeonMange.GetNextCanChanllengePWorldID(m_iDungeonType, m_uiDungeonID,out nextDungeonID);
            }
            return ret_str;
        }
    }
}
