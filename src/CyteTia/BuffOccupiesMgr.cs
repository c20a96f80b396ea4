/*
 * Keeps an occupation state for each NPC, keyed by serial ID, that pairs an asynchronously loaded
 * status panel with scene effects. The effects are chosen by comparing the occupying group to the
 * hero battle mode. RefreshBuffOccupyStatus is the entry point: the first call for an actor
 * creates its entry, hooks the actor's in-sight, out-of-sight and destroy events, creates effects
 * and requests the panel prefab, whose load callback attaches the panel later. Later calls update
 * the panel and rebuild effects when the group changes. The sight events show or hide the panel
 * and create or destroy effects, the destroy event clears the entry, and ClearAll tears everything
 * down.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace CyteTia
{
    class BuffOccupiesMgr
    {
        /// <summary>
        /// Keyed by actor serialID with one entry per actor; the event handlers and the load
        /// callback look this entry up before touching anything.
        /// </summary>
        private Dictionary<int, BuffOccupyData> m_dicBuffOccupyStatus = new Dictionary<int, BuffOccupyData>();

        public BuffOccupiesMgr()
        {

        }

        public void Initialize()
        {
        }
        public void UnInitialize()
        {
            ClearAll();
        }

        public void ClearAll()
        {         
            // Handlers can only be unregistered through a live actor, but entries whose actor is
            // gone are still cleared in the loop.
            IActorManager pActorMgr = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (pActorMgr != null)
            {
                var iter = m_dicBuffOccupyStatus.GetEnumerator();
                while (iter.MoveNext())
                {
                    SceneActor actor = pActorMgr.GetActorByID(iter.Current.Key);
                    if (actor != null)
                    {
                        actor.ActorInSightEvent.UnregisterHandler(OnActorInsight);
                        actor.ActorOutSightEvent.UnregisterHandler(OnActorOutsight);
                        actor.ActorDestoryEvent.UnregisterHandler(OnActorDestory);
                    }
                    // Passes false because removing from the dictionary while its enumerator is
                    // active would throw InvalidOperationException; the whole dictionary is
                    // cleared after the loop instead.
                    ClearOccupyStatus(iter.Current.Key, false);
                }                          
            }

            m_dicBuffOccupyStatus.Clear();
        }

        public void RefreshBuffOccupyStatus(NPCActor npcActor, net.QunYingBuffInfo stQunYingBuffInfo, int iHeroBattleMode)
        {
            if (npcActor == null || stQunYingBuffInfo == null)
                return;

            int iActorID = npcActor.serialID;
            BuffOccupyData stBuffOccu = null;
            // For an existing entry, the panel is refreshed on every call once it has loaded,
            // while effects are rebuilt only when the group differs or no effects exist, for
            // example after an earlier LoadEffect skipped an inactive actor.
            if(m_dicBuffOccupyStatus.TryGetValue(iActorID, out stBuffOccu) == true)
            {
                stBuffOccu.miHeroBattleMode = iHeroBattleMode;
                if (stBuffOccu.mkUIPanel != null)
                {
                    stBuffOccu.mkUIPanel.Refresh(stQunYingBuffInfo.iOccupyGroup, iHeroBattleMode, stQunYingBuffInfo.iOccupyScore, stQunYingBuffInfo.iAttackScore);
                }
                //阵营改变了
                if (stBuffOccu.miCurOccupyGroup != stQunYingBuffInfo.iOccupyGroup || stBuffOccu.mEffectList == null)
                {
                    stBuffOccu.miCurOccupyGroup = stQunYingBuffInfo.iOccupyGroup;

                    // Destroy must run first, because LoadEffect returns early while mEffectList
                    // is non-null.
                    DestoryEffect(stBuffOccu);
                    LoadEffect(npcActor, stBuffOccu);
                }
            }
            else
            {
                BuffOccupyData stNewBuffOccupy = new BuffOccupyData();
                stNewBuffOccupy.miHeroBattleMode = iHeroBattleMode;
                stNewBuffOccupy.miCurOccupyGroup = stQunYingBuffInfo.iOccupyGroup;
                // Stored before the handlers are registered and the load is requested, since
                // OnUIPanelLoaded and the sight handlers both look the entry up by ID.
                m_dicBuffOccupyStatus[iActorID] = stNewBuffOccupy;

                npcActor.ActorInSightEvent.RegisterHandler(OnActorInsight);
                npcActor.ActorOutSightEvent.RegisterHandler(OnActorOutsight);
                npcActor.ActorDestoryEvent.RegisterHandler(OnActorDestory);

                LoadEffect(npcActor, stNewBuffOccupy);
                IResourceManager pResMgr = CyteTia.Framework.GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
                if (pResMgr != null)
                {
                    // The load completes later, so the actor ID, buff info and mode travel in
                    // LoadParam; mkUIPanel stays null until then, and the existing-entry branch
                    // skips panel refreshes in the meantime.
                    LoadParam param = new LoadParam();
                    param.miActorID = iActorID;
                    param.mStQunYingBuffInfo = stQunYingBuffInfo;
                    param.miHeroBattleMode = iHeroBattleMode;
                    //占领状态UI界面和npc绑定								
                    pResMgr.LoadResource("Resources/UI/Prefabs/QunyingBattle/BuffOccupyStatusUIPanel.prefab", typeof(GameObject), OnUIPanelLoaded, param);
                }
            }
        }

        /// <summary>
        /// Load callback in which each guard returns without attaching a panel, including when the
        /// actor or its entry was removed while the prefab was loading.
        /// </summary>
        private void OnUIPanelLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            if (resource == null)
            {
                Debug.Error("加载{0}失败! {1}", resourcePath, error);
                return;
            }

            LoadParam param = customParam as LoadParam;
            if (param == null)
                return;

            IActorManager pActorMgr = CyteTia.Framework.GameKernel.Get<IActorManager>(EServiceType.ActorManager);

            NPCActor pNPCActor = pActorMgr == null ? null : pActorMgr.GetActorByID(param.miActorID) as NPCActor;
            if (pNPCActor == null)
                return;

            Transform pParentTrans = null;
            if (UINameLabelManager.GetInstance() != null)
            {
                pParentTrans = UINameLabelManager.GetInstance().UINameLabelRoot;
            }
            if (pParentTrans == null)
                return;

            BuffOccupyData stBuffOccupyData = null;
            // The entry can be missing if the actor was destroyed during the load.
            if (m_dicBuffOccupyStatus.TryGetValue(param.miActorID, out stBuffOccupyData) == false)
                return;

            GameObject newGameObject = UnityEngine.Object.Instantiate(resource) as GameObject;
            BuffOccupyStatusUIPanel panel = newGameObject == null ? null : newGameObject.GetComponent<BuffOccupyStatusUIPanel>();

            if (panel == null) return;

            stBuffOccupyData.mkUIPanel = panel;
            // Initial visibility follows the actor object's active state at attach time; later
            // changes arrive through the sight events.
            panel.Show(pNPCActor.gameObject != null && pNPCActor.gameObject.activeSelf);
            panel.Init(pNPCActor, pParentTrans);

            // This is the buff info captured when the load was requested, so the panel shows it
            // until the next RefreshBuffOccupyStatus call.
            net.QunYingBuffInfo stQunYingBuffInfo = param.mStQunYingBuffInfo;
            if (stQunYingBuffInfo != null)
            {
                panel.Refresh(stQunYingBuffInfo.iOccupyGroup, param.miHeroBattleMode, stQunYingBuffInfo.iOccupyScore, stQunYingBuffInfo.iAttackScore);
            }

        }

        /// <summary>
        /// Creates effects at most once per entry: it returns while mEffectList is set, and it also
        /// returns for a missing or inactive actor object, leaving mEffectList null so a later call
        /// can retry.
        /// </summary>
        private void LoadEffect(SceneActor npcActor, BuffOccupyData stBuffOccupyData)
        {
            if (npcActor == null || stBuffOccupyData == null)
                return;

            if (stBuffOccupyData.mEffectList != null)
                return;

            if (npcActor.gameObject == null || npcActor.gameObject.activeSelf == false)
                return;

            IEffectManager pEffectManager = CyteTia.Framework.GameKernel.Get<IEffectManager>(EServiceType.EffectManager);

            if (pEffectManager != null)
            {
                int iCurOccupyGroup = stBuffOccupyData.miCurOccupyGroup;
                /*
                阵营类型
                0 无阵营
                1 红方阵营
                2 蓝方阵营
                */

                bool bMyCamp = (iCurOccupyGroup == stBuffOccupyData.miHeroBattleMode);

                // Example: group 0 gives 10089 whatever the mode, group 2 with mode 2 gives 10087,
                // and group 1 with mode 2 gives 10088.
                int iEffectID = 10089;
                if (iCurOccupyGroup != 0)
                {
                    iEffectID = bMyCamp ? 10087 : 10088;
                }
                int iLOD = EffectManager.GetActorEffectLOD(npcActor, false);
                stBuffOccupyData.mEffectList = pEffectManager.CreateEffect(iEffectID, iLOD, true, npcActor.gameObject);
            }
        }

        /// <summary>
        /// Destroys each non-null effect and nulls the list so LoadEffect can run again; without an
        /// effect manager the list is left as it is.
        /// </summary>
        private void DestoryEffect(BuffOccupyData stBuffOccupyData)
        {
            if (stBuffOccupyData == null)
                return;

            if (stBuffOccupyData.mEffectList != null)
            {
                IEffectManager pEffectManager = CyteTia.Framework.GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
                if (pEffectManager != null)
                {
                    List<EffectObject> list = stBuffOccupyData.mEffectList;
                    for(int i = 0;i < list.Count; i++)
                    {
                        if(list[i] != null)
                        {
                            pEffectManager.DestroyEffect(list[i]);
                        }
                    }
                    stBuffOccupyData.mEffectList = null;
                }
            }
        }

        /// <summary>
        /// Destroys the panel's GameObject and the effects; by default it also removes the entry,
        /// but ClearAll passes false.
        /// </summary>
        private void ClearOccupyStatus(int iActorID, bool bRemoveFromDic =true)
        {
            BuffOccupyData stBuffOccupyData = null;
            if(m_dicBuffOccupyStatus.TryGetValue(iActorID, out stBuffOccupyData) == true)
            {
                if (stBuffOccupyData.mkUIPanel != null)
                {
                    UnityEngine.Object.Destroy(stBuffOccupyData.mkUIPanel.gameObject);
                }
                DestoryEffect(stBuffOccupyData);  
                if(bRemoveFromDic == true)
                    m_dicBuffOccupyStatus.Remove(iActorID);

            }
        }

        /// <summary>
        /// Effects exist only while the actor is in sight, since this handler re-creates them and
        /// OnActorOutsight destroys them; the panel is only shown and hidden.
        /// </summary>
        private void OnActorInsight(SceneActor actor)
        {
            if (actor == null)
                return;

            BuffOccupyData stBuffOccupyData = null;
            if(m_dicBuffOccupyStatus.TryGetValue(actor.serialID, out stBuffOccupyData) == true)
            {
                if (stBuffOccupyData.mkUIPanel != null)
                {
                    stBuffOccupyData.mkUIPanel.Show(true);
                }

                LoadEffect(actor, stBuffOccupyData);
            }
        }

        private void OnActorOutsight(SceneActor actor)
        {
            if (actor == null)
                return;

            BuffOccupyData stBuffOccupyData = null;
            if (m_dicBuffOccupyStatus.TryGetValue(actor.serialID, out stBuffOccupyData) == true)
            {
                if (stBuffOccupyData.mkUIPanel != null)
                {
                    stBuffOccupyData.mkUIPanel.Show(false);
                }

                DestoryEffect(stBuffOccupyData);
            }
        }

        /// <summary>
        /// Destroys the entry's panel and effects, then removes the entry.
        /// </summary>
        private void OnActorDestory(SceneActor actor)
        {
            if (actor == null)
                return;

            ClearOccupyStatus(actor.serialID, true);
        }

        /// <summary>
        /// Per-actor state: mode and group decide the effect ID, mkUIPanel is null until the prefab
        /// load finishes, and mEffectList is null whenever no effects are alive.
        /// </summary>
        class BuffOccupyData
        {
            public int miHeroBattleMode;
            public int miCurOccupyGroup;//0无阵营,1红色,2蓝色
            public BuffOccupyStatusUIPanel mkUIPanel;
            public List<EffectObject> mEffectList;
        }

        /// <summary>
        /// Carries request-time values through the asynchronous load to OnUIPanelLoaded.
        /// </summary>
        class LoadParam
        {
            public int miActorID;
            public net.QunYingBuffInfo mStQunYingBuffInfo;
            public int miHeroBattleMode;
        }
    }
}
