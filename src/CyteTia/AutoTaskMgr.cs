/*
 * Sends the player's hero toward the current objective of a chosen task. AutoTask reads the task's
 * state and path data from the task system, then picks a destination FindPathInfo and an action to
 * perform on arrival. TaskAutoFindPath hands both to the auto-find-path service. Init subscribes
 * to input, escort-notification and follow-failure events, and UnInit removes them. The current
 * task id and the last chosen destination are state shared with the event and path-failure
 * callbacks, so those callbacks only do useful work after AutoTask, or the curTaskID setter, has
 * set that state.
 */
namespace CyteTia
{
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using CyteTia.Framework;
    using bralevan;

    public class AutoTaskMgr
    {
        private const float FIND_PATH_INTERVAL = 1f;
        /// <summary>
        /// Id of the task being auto-run, with zero meaning none. AutoTask sets it after issuing a
        /// request, and any detected input resets it to zero. The escort and follow-failure
        /// handlers compare against it before acting.
        /// </summary>
        private int m_iCurTaskID;
        /// <summary>
        /// Destination chosen by the latest AutoTask call. It is reset to null at the start of each
        /// call. The gather and combat failure retries read its NPC number, map id and country
        /// limit to pick another location.
        /// </summary>
        private FindPathInfo m_stCurFindPathInfo;

        public AutoTaskMgr()
        {
        }

        /// <summary>
        /// There is no static field here. The instance is the one held by the TaskSystem singleton,
        /// so its lifetime follows that system's.
        /// </summary>
        public static AutoTaskMgr Instance
        {
            get
            {
                return Singleton<TaskSystem>.Instance.m_AutoTaskMgr;
            }
        }

        /// <summary>
        /// Has no validation. Setting a task id makes the escort and follow-failure handlers act
        /// for that task, and setting zero disables both.
        /// </summary>
        public int curTaskID
        {
            get
            {
                return this.m_iCurTaskID;
            }
            set
            {
                this.m_iCurTaskID = value;
            }
        }

        /// <summary>
        /// Looks up each of the three services and subscribes only if the service is present, so a
        /// missing service silently skips its subscription. UnInit passes delegates built from the
        /// same three methods to remove them.
        /// </summary>
        public void Init()
        {
            InputPort port = (InputPort) GameKernel.Get(EServiceType.InputPort);
            if (port != null)
            {
                port.m_OnInputDetected.RegisterHandler(new OnInputDetectedEvent(this._OnInputDetected));
            }
            ITaskSystem system = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (system != null)
            {
                system.eventOnTaskNotifyEscort.RegisterHandler(new OnTaskEscortEvent(this._OnTaskNotifyEscort));
            }
            IFollowSys followSys = GameKernel.Get<IFollowSys>(EServiceType.FollowSys);
            if (followSys != null)
            {
                followSys.m_OnFollowFailedEvent += new Action<int>(this._OnFollowFailed);
            }
        }

        /// <summary>
        /// Mirror of Init. Each service is looked up again and unsubscribed only if present.
        /// </summary>
        public void UnInit()
        {
            InputPort port = (InputPort) GameKernel.Get(EServiceType.InputPort);
            if (port != null)
            {
                port.m_OnInputDetected.UnregisterHandler(new OnInputDetectedEvent(this._OnInputDetected));
            }
            ITaskSystem system = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (system != null)
            {
                system.eventOnTaskNotifyEscort.UnregisterHandler(new OnTaskEscortEvent(this._OnTaskNotifyEscort));
            }
            IFollowSys followSys = GameKernel.Get<IFollowSys>(EServiceType.FollowSys);
            if (followSys != null)
            {
                followSys.m_OnFollowFailedEvent -= new Action<int>(this._OnFollowFailed);
            }
        }

        /// <summary>
        /// Acts only when the notified task is the one being auto-run. It then asks the follow
        /// service to follow the given NPC, passing 1 and 5f, the same arguments AutoTask uses for
        /// escort tasks.
        /// </summary>
        private void _OnTaskNotifyEscort(int iTaskID, ulong ullNpcGID)
        {
            if (iTaskID == this.m_iCurTaskID)
            {
                IFollowSys sys = GameKernel.Get<IFollowSys>(EServiceType.FollowSys);
                if (sys != null)
                {
                    sys.ReqFollow(ullNpcGID, 1, 5f);
                    this.m_iCurTaskID = iTaskID;
                }
            }
        }

        /// <summary>
        /// The result code is not inspected. If a task is still being auto-run and both the
        /// find-path-info and task-data lookups succeed, it falls back to pathing to that task's
        /// commit destination and opening the NPC dialog there.
        /// </summary>
        private void _OnFollowFailed(int result)
        {
            if (this.m_iCurTaskID != 0)
            {
                ITaskSystem system = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
                TaskFindPathInfo stInfo = null;
                TaskData stTaskData = null;
                if (((system != null) && system.GetFindPathInfoByTaskID(this.m_iCurTaskID, out stInfo)) && system.GetTaskDataByID(this.m_iCurTaskID, out stTaskData))
                {
                    this.TaskAutoFindPath(stInfo.stCommitFindPathInfo, eOperationOnDestination.InteractWithNpc);
                }
            }
        }

        /// <summary>
        /// Any input sender clears the current task id, so escort notifications and follow failures
        /// stop triggering follow-ups after manual input. It makes no call to the path or follow
        /// services itself.
        /// </summary>
        private void _OnInputDetected(eInputSenderType senderType)
        {
            this.m_iCurTaskID = 0;
        }

        /// <summary>
        /// Chooses a destination and arrival action from the task's state, then starts path
        /// finding, highlights the task and shows path points on the map. It returns without effect
        /// if the hero is following an army, or if the hero, its CmdQueue, or the find-path, task,
        /// NPC-manager or data-center-gated services are missing. The CmdQueue and find-path
        /// service are only checked for presence here.
        /// </summary>
        public void AutoTask(int iTaskID)
        {
            IFollowArmySys followArmySys = GameKernel.Get<IFollowArmySys>(EServiceType.FollowArmySys);
            // followArmySys is used here without a null check, unlike in TaskAutoFindPath.
            if (!followArmySys.isFollowArmy)
            {
                IActorManager manager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                if (manager != null)
                {
                    SceneActor actor = manager.GetHero();
                    if (actor != null)
                    {
                        CmdQueue component = actor.GetActorComponent<CmdQueue>();
                        if (component == null)
                        {
                            // Logs an error and stops when the hero has no command queue.
                            Debug.Error("自動任務cmdqueue為空！");
                        }
                        else
                        {
                            IAutoFindPathSys findPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
                            if (findPathSys != null)
                            {
                                ITaskSystem system = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
                                if (system != null)
                                {
                                    INPCManager npcMgr = GameKernel.Get(EServiceType.NPCManager) as INPCManager;
                                    if (npcMgr != null)
                                    {
                                        // The current scene id is the key for the map
                                        // configuration row checked next.
                                        int currentSceneID = (GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr).GetCurrentSceneID();
                                        IDataCenter center = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
                                        if (center != null)
                                        {
                                            pelnelix.MapConf conf = center.GetTableData<pelnelix.MapConf>((uint) currentSceneID, 0) as pelnelix.MapConf;
                                            // A map row with bDisableFindPath equal to 1 shows a
                                            // text and returns before any state changes.
                                            // m_stCurFindPathInfo and m_iCurTaskID keep their
                                            // previous values. A missing row lets path finding
                                            // continue.
                                            if ((conf != null) && (conf.bDisableFindPath == 1))
                                            {
                                                IGameTextManager manager4 = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                                                if (manager4 != null)
                                                {
                                                    manager4.ShowGameText(ENMGameTextID.TEXTID_CANT_FIND_PATH_IN_CURRENT_SCENE);
                                                }
                                                return;
                                            }
                                        }
                                        // Cleared so that a branch which picks no destination
                                        // leaves null. TaskAutoFindPath then does nothing, while
                                        // the task id, highlight and map display below are still
                                        // updated.
                                        this.m_stCurFindPathInfo = null;
                                        eOperationOnDestination type = eOperationOnDestination.None;
                                        TaskFindPathInfo stInfo = null;
                                        TaskData stTaskData = null;
                                        // Both lookups must succeed; otherwise nothing further
                                        // happens, including the highlight and map updates.
                                        if (system.GetFindPathInfoByTaskID(iTaskID, out stInfo) && system.GetTaskDataByID(iTaskID, out stTaskData))
                                        {
                                            // TaskState 2 with at least one doing-phase entry uses
                                            // the doing destinations. State 3 with a commit entry
                                            // uses the commit destination. Every other case goes
                                            // through the acceptance check and the release
                                            // destination.
                                            if ((stTaskData.TaskState == 2) && ((stInfo.astDoingFindPathInfo != null) && (stInfo.astDoingFindPathInfo.Length > 0)))
                                            {
                                                ulong escortNpcId;
                                                IFollowSys followSys;
                                                List<ClientNpcDistributionInfo> clientNpcDistributionInfos;
                                                ClientNpcDistributionInfo distributionInfo;
                                                IActivitySystem system2;
                                                CountryConvey convey;
                                                // With exactly one subtask, the destination depends
                                                // on the TaskType enum. SubTaskNum of zero or less
                                                // leaves the destination null.
                                                if (stTaskData.SubTaskNum == 1)
                                                {
                                                    switch (((TaskType) stTaskData.TaskBase.bTaskType))
                                                    {
                                                        // Escort tasks follow the escort NPC instead of
                                                        // pathing, and the destination stays null. The later
                                                        // TaskAutoFindPath call is therefore a no-op for
                                                        // them.
                                                        case TaskType.TASK_TYPE_ESCORT:
                                                            if (system.GetEscortNpcIdByTaskId(iTaskID, out escortNpcId))
                                                            {
                                                                followSys = GameKernel.Get<IFollowSys>(EServiceType.FollowSys);
                                                                if (followSys != null)
                                                                {
                                                                    followSys.ReqFollow(escortNpcId, 1, 5f);
                                                                    this.m_iCurTaskID = iTaskID;
                                                                }
                                                            }
                                                            break;

                                                        case TaskType.TASK_TYPE_KILL_PLAYER:
                                                            // Uses only the first distribution entry for this
                                                            // fixed NPC number. It builds a destination at that
                                                            // birth position with the MyCountryPlayer limit. The
                                                            // immediate flag is false, so TaskAutoFindPath will
                                                            // not search for a live NPC.
                                                            clientNpcDistributionInfos = npcMgr.GetNpcDistributionInfos(0xc3a2);
                                                            if ((clientNpcDistributionInfos != null) && (clientNpcDistributionInfos.Count > 0))
                                                            {
                                                                distributionInfo = clientNpcDistributionInfos[0];
                                                                this.m_stCurFindPathInfo = new FindPathInfo(distributionInfo.iMapID, distributionInfo.iBirthPosX, distributionInfo.iBirthPosZ, eTaskNpcCountryLimit.MyCountryPlayer, eFindPathType.NPC, 0xc3a2, false);
                                                                type = eOperationOnDestination.InteractWithNpc;
                                                            }
                                                            break;

                                                        case TaskType.TASK_TYPE_SPECIAL:
                                                            // One function id starts following the silver car
                                                            // through the country convey system and leaves the
                                                            // destination null. Every other special task uses
                                                            // the first doing-phase entry.
                                                            switch (stTaskData.TaskBase.iTaskFuncID)
                                                            {
                                                                case 0xbbb:
                                                                    system2 = (IActivitySystem) GameKernel.Get(EServiceType.ActivitySystem);
                                                                    if (system2 != null)
                                                                    {
                                                                        convey = system2.GetCountryConvey();
                                                                        convey.RequestFollowSilverCar();
                                                                    }
                                                                    break;

                                                                default:
                                                                    this.m_stCurFindPathInfo = stInfo.astDoingFindPathInfo[0];
                                                                    break;
                                                            }
                                                            break;

                                                        default:
                                                            this.m_stCurFindPathInfo = stInfo.astDoingFindPathInfo[0];
                                                            break;
                                                    }
                                                }
                                                else if (stTaskData.SubTaskNum > 1)
                                                {
                                                    // For raw task types 2, 9 or 3, this picks the first
                                                    // subtask whose current progress is below its total.
                                                    // Subtask progress and doing destinations are
                                                    // indexed in parallel by i. For example, progress
                                                    // 5/5, 2/4, 0/3 selects index 1. Other types, or all
                                                    // subtasks complete, leave the destination null.
                                                    for (int i = 0; i < stTaskData.SubTaskNum; i++)
                                                    {
                                                        if ((stTaskData.TaskBase.bTaskType == 2) || (stTaskData.TaskBase.bTaskType == 9))
                                                        {
                                                            if (stTaskData.SubTaskProgressArray[i].iCurProgress < stTaskData.SubTaskProgressArray[i].iTotalProgress)
                                                            {
                                                                this.m_stCurFindPathInfo = stInfo.astDoingFindPathInfo[i];
                                                                break;
                                                            }
                                                        }
                                                        else if ((stTaskData.TaskBase.bTaskType == 3) && (stTaskData.SubTaskProgressArray[i].iCurProgress < stTaskData.SubTaskProgressArray[i].iTotalProgress))
                                                        {
                                                            this.m_stCurFindPathInfo = stInfo.astDoingFindPathInfo[i];
                                                            break;
                                                        }
                                                    }
                                                }
                                                // The arrival action is chosen from the raw
                                                // bTaskType for both the single- and multi-subtask
                                                // cases. It replaces a type set earlier, such as the
                                                // kill-player branch's, only when the value matches
                                                // one of these cases. Unmatched values keep whatever
                                                // was set, which is None by default.
                                                switch (stTaskData.TaskBase.bTaskType)
                                                {
                                                    case 1:
                                                    case 4:
                                                        type = eOperationOnDestination.InteractWithNpc;
                                                        break;

                                                    case 2:
                                                    case 9:
                                                        type = eOperationOnDestination.Combat;
                                                        break;

                                                    case 3:
                                                        // Only evaluated when a destination exists. Plant
                                                        // gather functions gather. Otherwise an NPC whose
                                                        // property NpcType is 1 is fought and a gather NPC
                                                        // is gathered. Anything else stays None and is a
                                                        // plain walk.
                                                        if (this.m_stCurFindPathInfo != null)
                                                        {
                                                            eTaskFuncID funcID = (eTaskFuncID) stTaskData.TaskBase.iTaskFuncID;
                                                            if ((funcID == eTaskFuncID.PlantGather) || (funcID == eTaskFuncID.PlantSpecial))
                                                            {
                                                                type = eOperationOnDestination.Gather;
                                                            }
                                                            else
                                                            {
                                                                ClientNpcPropertyInfo npcPropertyInfo = npcMgr.GetNpcPropertyInfo(this.m_stCurFindPathInfo.uiNpcNo);
                                                                if ((npcPropertyInfo != null) && (npcPropertyInfo.NpcType == 1))
                                                                {
                                                                    type = eOperationOnDestination.Combat;
                                                                }
                                                                else if (npcMgr.IsGatherNpc(this.m_stCurFindPathInfo.uiNpcNo))
                                                                {
                                                                    type = eOperationOnDestination.Gather;
                                                                }
                                                            }
                                                        }
                                                        break;

                                                    // Only the four listed function ids set an action;
                                                    // any other function id keeps None.
                                                    case 0x63:
                                                        switch ((eTaskFuncID) stTaskData.TaskBase.iTaskFuncID)
                                                        {
                                                            case eTaskFuncID.JiMao:
                                                            case eTaskFuncID.HotSprint:
                                                                type = eOperationOnDestination.InteractWithNpc;
                                                                break;

                                                            case eTaskFuncID.StealPig:
                                                                type = eOperationOnDestination.Gather;
                                                                break;

                                                            case eTaskFuncID.TaoNi:
                                                                type = eOperationOnDestination.Combat;
                                                                break;
                                                        }
                                                        break;
                                                }
                                            }
                                            else if ((stTaskData.TaskState == 3) && (stInfo.stCommitFindPathInfo != null))
                                            {
                                                // The commit destination is always paired with
                                                // opening the NPC dialog.
                                                this.m_stCurFindPathInfo = stInfo.stCommitFindPathInfo;
                                                type = eOperationOnDestination.InteractWithNpc;
                                            }
                                            else
                                            {
                                                // An acceptable task paths to its release
                                                // destination and opens the dialog. A level mismatch
                                                // shows a text carrying the minimum accept level,
                                                // and the destination stays null. Other reasons show
                                                // nothing and also leave it null.
                                                ENMTaskCannotAcceptReason reason = system.IsTaskCanAccept(iTaskID);
                                                if (reason == ENMTaskCannotAcceptReason.TaskCannotAcceptReason_None)
                                                {
                                                    this.m_stCurFindPathInfo = stInfo.stReleaseFindPathInfo;
                                                    type = eOperationOnDestination.InteractWithNpc;
                                                }
                                                else if (reason == ENMTaskCannotAcceptReason.LevelNotMatch)
                                                {
                                                    IGameTextManager manager5 = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                                                    if (manager5 != null)
                                                    {
                                                        manager5.ShowGameText(ENMGameTextID.TEXTID_TASK_LEVEL_LIMIT, new string[] { stTaskData.TaskBase.bAcceptMinLevel.ToString() });
                                                    }
                                                }
                                            }
                                            // Reached for every branch once both lookups succeed.
                                            // The task id is recorded after the request is issued,
                                            // even when the destination was null and nothing was
                                            // started.
                                            this.TaskAutoFindPath(this.m_stCurFindPathInfo, type);
                                            this.m_iCurTaskID = iTaskID;
                                            TaskListPanelUI taskListPanelUI = TaskListPanelUI.GetTaskListPanelUI();
                                            if (taskListPanelUI != null)
                                            {
                                                taskListPanelUI.SetTaskHighlight(iTaskID);
                                            }
                                            Map mapUI = Map.GetMapUI();
                                            if (mapUI != null)
                                            {
                                                // Passes 30 as the delay before path points are
                                                // shown.
                                                mapUI.ShowPathPointsWithDelay(30);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Does nothing when info is null or when the hero is following an army; a missing
        /// follow-army service counts as not following. When bImmediatelyFindPos is set, info.iX
        /// and info.iZ are overwritten on the passed object itself. Any holder of that reference,
        /// including m_stCurFindPathInfo when called from AutoTask, sees the new coordinates. It
        /// then starts the find-path request that matches the arrival action.
        /// </summary>
        public void TaskAutoFindPath(FindPathInfo info, eOperationOnDestination type)
        {
            if (info != null)
            {
                IFollowArmySys followArmySys = GameKernel.Get<IFollowArmySys>(EServiceType.FollowArmySys);
                if ((followArmySys == null) || !followArmySys.isFollowArmy)
                {
                    if (info.bImmediatelyFindPos)
                    {
                        ISceneMgr sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                        INPCManager npcMgr = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
                        if ((sceneMgr != null) && (npcMgr != null))
                        {
                            bool found = false;
                            // Picks the spawned NPC with this number nearest to the hero in 2D,
                            // with -1 marking that none is measured yet. For distances 12 then 7,
                            // the first sets nearest to 12 and the second replaces it, since 7 <
                            // 12. The second NPC's world position is then converted to a server 2D
                            // position for iX and iZ.
                            HashSet<int> npcIds = npcMgr.GetNPCsByNumber(info.uiNpcNo);
                            if ((npcIds != null) && (npcIds.Count > 0))
                            {
                                float nearestDist = -1f;
                                net.Point2D serverPos = new net.Point2D();
                                IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                                SceneActor hero = actorMgr.GetHero();
                                HashSet<int>.Enumerator enumerator = npcIds.GetEnumerator();
                                while (enumerator.MoveNext())
                                {
                                    SceneActor npc = actorMgr.GetActorByID(enumerator.Current);
                                    if ((npc != null) && (npc.gameObject != null))
                                    {
                                        float dist = Scene.CalculateDist2D(npc.gameObject.transform.position, hero.gameObject.transform.position);
                                        if ((nearestDist == -1f) || (dist < nearestDist))
                                        {
                                            nearestDist = dist;
                                            serverPos = Scene.Get2DPosForServer(npc.gameObject.transform.position);
                                            info.iX = serverPos.x;
                                            info.iZ = serverPos.z;
                                            found = true;
                                        }
                                    }
                                }
                            }
                            // When no live NPC with this number exists, a random configured
                            // location is used. If that lookup also fails, the coordinates already
                            // in info are kept.
                            if (!found)
                            {
                                FindPathInfo info2;
                                if (TaskTextUtility.GetInstance().GetRandomNpcFindPathInfo(info.uiNpcNo, info.iMapID, info.eCountryLimit, out info2))
                                {
                                    info.iX = info2.iX;
                                    info.iZ = info2.iZ;
                                }
                            }
                        }
                    }
                    IAutoFindPathSys findPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
                    if (findPathSys != null)
                    {
                        // Dispatches on the arrival action. Each call passes the destination
                        // coordinates, map id and a country type converted from the info's limit.
                        // The float passed differs by action: 0f or 6f for a plain walk, 2f for
                        // combat, 3f for dialog and gather.
                        switch (type)
                        {
                            case eOperationOnDestination.None:
                                // These three NPC numbers pass 6f instead of 0f in this position;
                                // every other plain walk passes 0f.
                                if ((info.uiNpcNo == 60027) || (info.uiNpcNo == 60028) || (info.uiNpcNo == 60029))
                                {
                                    findPathSys.AutoFindPath(info.iX, info.iZ, info.iMapID, this.GetCountryType(info.eCountryLimit), null, null, null, 6f, 0f, 0f);
                                }
                                else
                                {
                                    findPathSys.AutoFindPath(info.iX, info.iZ, info.iMapID, this.GetCountryType(info.eCountryLimit), null, null, null, 0f, 0f, 0f);
                                }
                                break;

                            // The combat target list holds just this destination's NPC number.
                            // After the request starts, the monster-path failure retry is
                            // registered.
                            case eOperationOnDestination.Combat:
                            {
                                List<uint> list = new List<uint>();
                                list.Add(info.uiNpcNo);
                                findPathSys.AutoFindPathAndCombat(info.iX, info.iZ, info.iMapID, this.GetCountryType(info.eCountryLimit), (SceneActor) null, list, 2f, 0f, 0f);
                                findPathSys.SetFailedCallback(new Action(this._OnFindMonsPathFailed), null);
                                break;
                            }
                            // Only this action passes the NPC number, which identifies whose
                            // dialog to open on arrival.
                            case eOperationOnDestination.InteractWithNpc:
                                findPathSys.AutoFindPathAndOpenNPCDialog(info.iX, info.iZ, info.uiNpcNo, info.iMapID, this.GetCountryType(info.eCountryLimit), null, 3f, 0f, 0f);
                                break;

                            // After the request starts, the gather failure retry is registered.
                            case eOperationOnDestination.Gather:
                                findPathSys.AutoFindPathAndGather(info.iX, info.iZ, info.iMapID, this.GetCountryType(info.eCountryLimit), null, 3f, 0f, 0f);
                                findPathSys.SetFailedCallback(new Action(this._OnFindGatherPathFailed), null);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The six region limits map to the matching eCountryType, with YuZhou returning
        /// eCountryType.YouZhou. NotMyCountryPlayer and EnemyCountryPlayer map to EnemyCountry, and
        /// AllyCountryPlayer to AllianceCountry. MyCountryPlayer, MyAndAllyCountryPlayer and any
        /// unlisted value return SelfCountry.
        /// </summary>
        public eCountryType GetCountryType(eTaskNpcCountryLimit limit)
        {
            eCountryType selfCountry = eCountryType.SelfCountry;
            switch (limit)
            {
                case eTaskNpcCountryLimit.QingZhou:
                case eTaskNpcCountryLimit.YangZhou:
                case eTaskNpcCountryLimit.JingZhou:
                case eTaskNpcCountryLimit.YiZhou:
                case eTaskNpcCountryLimit.YuZhou:
                case eTaskNpcCountryLimit.ZhongLiQu:
                    switch (limit)
                    {
                        case eTaskNpcCountryLimit.QingZhou:
                            return eCountryType.QingZhou;

                        case eTaskNpcCountryLimit.YangZhou:
                            return eCountryType.YangZhou;

                        case eTaskNpcCountryLimit.JingZhou:
                            return eCountryType.JingZhou;

                        case eTaskNpcCountryLimit.YiZhou:
                            return eCountryType.YiZhou;

                        case eTaskNpcCountryLimit.YuZhou:
                            return eCountryType.YouZhou;

                        case eTaskNpcCountryLimit.ZhongLiQu:
                            return eCountryType.ZhongLiQu;
                    }
                    return selfCountry;
            }
            // Reached only for limits outside the six regions; the initial SelfCountry value is
            // the fallback for anything unlisted.
            switch (limit)
            {
                case eTaskNpcCountryLimit.NotMyCountryPlayer:
                case eTaskNpcCountryLimit.EnemyCountryPlayer:
                    selfCountry = eCountryType.EnemyCountry;
                    return selfCountry;

                case eTaskNpcCountryLimit.AllyCountryPlayer:
                    selfCountry = eCountryType.AllianceCountry;
                    return selfCountry;

                case eTaskNpcCountryLimit.MyCountryPlayer:
                case eTaskNpcCountryLimit.MyAndAllyCountryPlayer:
                    return eCountryType.SelfCountry;
            }
            return selfCountry;
        }

        /// <summary>
        /// Picks a random configured location for the current destination's NPC number, map and
        /// country limit. It re-registers itself as the failure callback before requesting the
        /// gather path again with 3f. Each failure can chain another retry; retries stop once a
        /// random location cannot be found.
        /// </summary>
        public void _OnFindGatherPathFailed()
        {
            FindPathInfo info;
            if (TaskTextUtility.GetInstance().GetRandomNpcFindPathInfo(this.m_stCurFindPathInfo.uiNpcNo, this.m_stCurFindPathInfo.iMapID, this.m_stCurFindPathInfo.eCountryLimit, out info))
            {
                IAutoFindPathSys sys = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
                sys.SetFailedCallback(new Action(this._OnFindGatherPathFailed), null);
                sys.AutoFindPathAndGather(info.iX, info.iZ, info.iMapID, this.GetCountryType(info.eCountryLimit), null, 3f, 0f, 0f);
            }
        }

        /// <summary>
        /// Same retry pattern as the gather version, for combat. The target list is built from the
        /// random result's NPC number, and the request uses 2f like the first combat attempt.
        /// </summary>
        private void _OnFindMonsPathFailed()
        {
            FindPathInfo info;
            if (TaskTextUtility.GetInstance().GetRandomNpcFindPathInfo(this.m_stCurFindPathInfo.uiNpcNo, this.m_stCurFindPathInfo.iMapID, this.m_stCurFindPathInfo.eCountryLimit, out info))
            {
                IAutoFindPathSys sys = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
                List<uint> list = new List<uint>();
                list.Add(info.uiNpcNo);
                sys.SetFailedCallback(new Action(this._OnFindMonsPathFailed), null);
                sys.AutoFindPathAndCombat(info.iX, info.iZ, info.iMapID, this.GetCountryType(info.eCountryLimit), (SceneActor) null, list, 2f, 0f, 0f);
            }
        }

        /// <summary>
        /// What to do on reaching the destination: None only walks there, while the others fight,
        /// open the NPC dialog or gather.
        /// </summary>
        public enum eOperationOnDestination
        {
            None,
            Combat,
            InteractWithNpc,
            Gather
        }
    }
}
