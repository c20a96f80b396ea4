/*
 * Decides whether entry functions and UI tabs are unlocked, and announces newly unlocked tabs
 * through the static TabUnlockEventHandler. Init creates and loads a FunctionUnlockConfig, then
 * subscribes to task completion and game-state changes. Each state change rebuilds tabFinishedList
 * by checking every tab id, and a login-to-adventure change also rebinds the level listener to the
 * current hero. Level changes and finished tasks then fire the event once per tab, because
 * tabFinishedList records each tab when it is reported or found unlocked, and already-recorded
 * tabs are skipped.
 */
using pelnelix;
using net;
using System.Collections.Generic;
using System;
using CyteTia.Framework;

namespace CyteTia
{
    public class FunctionUnlockModule
    {
        /// <summary>
        /// Attribute id passed to GetIntAttribute for the hero level, and compared with iType in
        /// OnChangeIntAttr.
        /// </summary>
        private const int ACTORATTRIBUTE_LEVEL = 89;
        private const int TAB_UNLOCK_FIRST = 1;
        /// <summary>
        /// Same tab id range as in FunctionUnlockConfig: ids 1 through 28.
        /// </summary>
        private const int TAB_UNLOCK_END = 29;

        public delegate void TabUnlockEvent(int entryid, string name);
        /// <summary>
        /// Static, so subscribers hear from every instance; the arguments are the tab's EntryID and
        /// its text, looked up through szFunctionName.
        /// </summary>
        public static event TabUnlockEvent TabUnlockEventHandler;

        PlayerActor m_hero;

        ITaskSystem m_taskSystem;
        FunctionUnlockConfig m_functionUnlockConfig;

        /// <summary>
        /// Tab ids already reported or found unlocked; entries are only removed when
        /// TabFinishedListInit rebuilds the set.
        /// </summary>
        HashSet<int> tabFinishedList = new HashSet<int>();
       

        public void Init()
        {
            
            // Configuration lookups depend on the loads started here having completed.
            m_functionUnlockConfig = new FunctionUnlockConfig();
            m_functionUnlockConfig.Initialize();
            
            m_taskSystem = (ITaskSystem)GameKernel.Get(EServiceType.TaskSystem);
            if(null != m_taskSystem)
            {
                m_taskSystem.eventOnTaskFinish.RegisterHandler(OnTaskFinish);
            }
            if(Singleton<GameState>.Instance != null)
                Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(OnSceneChange);
        }
        /// <summary>
        /// Unsubscribes from every source that Init or OnSceneChange registered with.
        /// </summary>
        public void Uninit()
        {
            if(null != m_hero)
            {
                m_hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnChangeIntAttr);
            }
            if (null != m_taskSystem)
            {
                m_taskSystem.eventOnTaskFinish.UnregisterHandler(OnTaskFinish);
            }
            if (Singleton<GameState>.Instance != null)
                Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(OnSceneChange);
        }
        private void OnSceneChange(ENMGameState oldStat, ENMGameState newStat, int oldSceneId, int value)
        {
            // The hero is rebound only on the login-to-adventure change. The old handler is
            // removed first so the previous hero no longer calls OnChangeIntAttr, then the cache
            // is cleared so CheckHero fetches the current hero.
            if ((oldStat == ENMGameState.GS_LOGIN) && (newStat == ENMGameState.GS_ADVENTURE))
            {
                if (null != m_hero)
                {
                    m_hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnChangeIntAttr);
                    m_hero = null;
                }
                if (CheckHero())
                {
                    m_hero.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnChangeIntAttr);
                }
            }
            // Runs on every state change. It rebuilds the unlocked set from current level and task
            // state without firing TabUnlockEventHandler.
            TabFinishedListInit();
        }

        /// <summary>
        /// Caches the hero from the actor manager on first success and returns false while no hero
        /// exists.
        /// </summary>
        bool CheckHero()
        {
            if (null == m_hero)
            {
                m_hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHeroPlayer();
            }
            if (null == m_hero)
                return false;

            return true;
        }  
        //属性变化
        private void OnChangeIntAttr(int iType,int iOld,int iNew)
        {
            //Tab 的式解锁
            if (iType == ACTORATTRIBUTE_LEVEL)
            {
                // Scans every tab id after a level change; tabs already in tabFinishedList are
                // skipped, so each tab fires at most once.
                for (int i = TAB_UNLOCK_FIRST; i != TAB_UNLOCK_END; i++)
                {
                    if (FindInTabFinishedList(i))
                        continue;
                    pelnelix.TabUnlock cfg = GetTabUnlock(i);
                    //判断当前解锁是否已经解锁了
                    if(cfg!=null && IsMatchTabLevel(cfg,iNew))
                    {
                        // The tab is recorded before the event fires, so a handler that calls
                        // IsFunctionTabUnlock already sees it as unlocked.
                        AddToTabFinishedList(cfg.ID);
                        if (null!=TabUnlockEventHandler)
                        {
                            TabUnlockEventHandler(cfg.EntryID, GetTabUnlockCfgString(cfg.szFunctionName));
                        }
                    }
                }
           }
        }

        private void OnTaskFinish(TaskData data)
        {
            // Uses the task-to-tab map built when the tab table loaded; tasks that no tab depends
            // on are ignored.
            pelnelix.TabUnlock tabUnlockCfg = m_functionUnlockConfig.GetTabUnlockInfoByTaskID(data.TaskBase.iTaskID);
            if(tabUnlockCfg == null)
            {
                return;
            }

            if (FindInTabFinishedList(tabUnlockCfg.ID))
            {
                return;
            }

            // Recording the tab here stops a later level change from announcing the same tab
            // again.
            AddToTabFinishedList(tabUnlockCfg.ID);
            if (null != tabUnlockCfg && null != TabUnlockEventHandler)
            {
                TabUnlockEventHandler(tabUnlockCfg.EntryID, GetTabUnlockCfgString(tabUnlockCfg.szFunctionName));
            }
        }

        public pelnelix.FunctionUnlock GetFunctionUnlock(int id)
        {
            return m_functionUnlockConfig.GetFunctionUnlock(id);
        }
        //获取Tab解锁方式
        public pelnelix.TabUnlock GetTabUnlock(int id)
        {
            return m_functionUnlockConfig.GetTabUnlock(id);
        }
        //获取UI Function解锁信息
        public string GetFuncUnlockCfgString(int stringId)
        {
            return m_functionUnlockConfig.GetFunctionUnlockText(stringId);
        }
        //获取UI Tab解锁信息
        public string GetTabUnlockCfgString(int stringId)
        {
            return m_functionUnlockConfig.GetTabUnlockText(stringId);
        }

        //判断Tab Function 是否开启
        public bool IsFunctionTabUnlock(int tabId)
        {
            if(FindInTabFinishedList(tabId))
            {
                return true;
            }

            pelnelix.TabUnlock cfg = GetTabUnlock(tabId);
            if (null == cfg)
                return true;
            bool canUnlock = false;
            int index = 0;
            for (index = 0; index < cfg.Conditions.Length; index++)
            {
                switch (cfg.Conditions[index].Type)
                {
                    case (int)ENM_FUNCUNLOCK_CDNTYPE.FUNCUNLOCK_LEVEL:
                        {
                            // With no hero available, a level condition cannot be met.
                            if (CheckHero())
                            {
                                int lv = m_hero.Attribute.GetIntAttribute(ACTORATTRIBUTE_LEVEL);
                                if (lv >= cfg.Conditions[index].Value)
                                    canUnlock = true;
                            }
                        }
                        break;
                    case (int)ENM_FUNCUNLOCK_CDNTYPE.FUNCUNLOCK_TASK:
                        {
                            if (m_taskSystem != null && m_taskSystem.IsTaskAllFinished(cfg.Conditions[index].Value))
                                canUnlock = true;
                        }
                        break;
                }
            }
            if(canUnlock)
            {
                AddToTabFinishedList(cfg.ID);
            }
            return canUnlock;
        }
        //判断主城图标及其他功能是否开启，只取前2个条件判断,任一条件满足即可解锁，否则不可解锁
        public bool IsFunctionUnlock(int cfgId)
        {
            pelnelix.FunctionUnlock tc= GetFunctionUnlock(cfgId);
            if (null == tc)
                return true;

            bool canUnlock = false;
            int index = 0;
            for (index = 0; index < 2; index++)
            {
                switch (tc.Conditions[index].Type)
                {
                    case (int)ENM_FUNCUNLOCK_CDNTYPE.FUNCUNLOCK_NONE:
                        break;
                    case (int)ENM_FUNCUNLOCK_CDNTYPE.FUNCUNLOCK_LEVEL:
                        {
                            if (CheckHero())
                            {
                                int lv = m_hero.Attribute.GetIntAttribute(ACTORATTRIBUTE_LEVEL);
                                if (lv >= tc.Conditions[index].Value)
                                    canUnlock = true;
                            }
                        }
                        break;
                    case (int)ENM_FUNCUNLOCK_CDNTYPE.FUNCUNLOCK_TASK:
                        {
                            if(m_taskSystem!=null && m_taskSystem.IsTaskAllFinished(tc.Conditions[index].Value))
                                canUnlock = true;
                        }
                        break;
                }
            }
            return canUnlock;
        }
        //判断当前Tab解锁是否已经解锁了
        public bool IsMatchTabLevel(pelnelix.TabUnlock cfg, int lv)
        {
            for (int i = 0; i < cfg.Conditions.Length; i++)
            {
                if (null != m_hero)
                {
                    int heroLevel = m_hero.Attribute.GetIntAttribute(ACTORATTRIBUTE_LEVEL);
                    if (cfg.Conditions[i].Type == (int)ENM_FUNCUNLOCK_CDNTYPE.FUNCUNLOCK_LEVEL && heroLevel >= cfg.Conditions[i].Value)
                    {
                        return true;
                        
                    }
                }
            }
            return false;
        }

        //判断当前Tab任务解锁完成后是否已经解锁了
        private bool IsMatchTabTaskFinish(pelnelix.TabUnlock cfg, int taskId)
        {
            for (int i = 0; i < cfg.Conditions.Length; i++)
            {
                if (null != m_taskSystem && cfg.Conditions[i].Type == (int)ENM_FUNCUNLOCK_CDNTYPE.FUNCUNLOCK_TASK && m_taskSystem.IsTaskAllFinished(cfg.Conditions[i].Value))
                {
                    return true;
                }
            }
            return false;
        }

        bool FindInTabFinishedList(int tabId)
        {
            return tabFinishedList.Contains(tabId);
        }

        void AddToTabFinishedList(int tabId)
        {
            tabFinishedList.Add(tabId);
        }

        /// <summary>
        /// Clears the set and re-evaluates ids 1 to 28; IsFunctionTabUnlock adds each unlocked tab
        /// as a side effect.
        /// </summary>
        void TabFinishedListInit()
        {
            tabFinishedList.Clear();
            for (int index = TAB_UNLOCK_FIRST; index != TAB_UNLOCK_END; index++)
            {
                IsFunctionTabUnlock(index);
            }
        }
    }
}
