/*
 * Exposes quest state and configuration. Accept, finish, commit, fail, update, gather and escort
 * notifications arrive through FastEvent properties, while eventOnTaskInit is a plain C# event
 * that outside code can only add handlers to or remove them from. Task data is keyed by int task
 * id and NPC queries by uint NPC number. A second group of members handles LiXianExp entries,
 * keyed by a task type or money type int.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace CyteTia
{
    public interface ITaskSystem
    {
        event Action eventOnTaskInit;
        FastEvent<TaskEvent> eventOnTaskAccept { get; }
        FastEvent<TaskEvent> eventOnTaskFinish { get; }
        FastEvent<TaskEvent> eventOnTaskCommit { get; }
        FastEvent<TaskEvent> eventOnTaskFailed { get; }
        FastEvent<TaskEvent> eventOnTaskUpdate { get; }
        FastEvent<TaskEvent> eventOnTaskGatherFinished { get; }
        FastEvent<OnTaskEscortEvent> eventOnTaskNotifyEscort { get; }

        TaskData curMainTaskData { get; }

        /// <summary>
        /// These lookups return a bool and hand their value through an out parameter. C# assigns
        /// the out value on every return, so callers should test the bool before reading it.
        /// </summary>
        bool GetNpcReleaseTask(uint uiNpcNo, out Dictionary<int, TaskData> dic);
        bool GetNpcCommitTask(uint uiNpcNo, out Dictionary<int, TaskData> dic);
        bool GetTaskDataByID(int iTaskID, out TaskData outdata);
        bool GetFindPathInfoByTaskID(int iTaskID, out TaskFindPathInfo info);
        bool GetExtraTaskCost(int iExtraTaskID, out ExtraTaskCost outdata);
        bool GetEscortNpcIdByTaskId(int iTaskID, out ulong retVal);
        List<AwardValue> GetTaskAwardList(int iTaskID);
        Dictionary<int, TaskData> GetTaskShowedInUIList();
        Dictionary<uint, List<int>> GetNpcTalkDic();
        bralevan.FlyBirdConf FindFlyBirdConfByPathId(int pathId);
        bralevan.FlyBirdConf FindFlyBirdConfByTaskId(int taskId);
        bool FindFlyBirdPoints(string resName, out List<Vector3> val);
        string GetFlyBirdStringByID(int id);
        bool TranslateTaskText(string szOrigText, out string szOutText, int iTaskID);
        ENMTaskCannotAcceptReason IsTaskCanAccept(int iTaskID);
        bool IsTaskAllFinished(int iTaskID);

        /// <summary>
        /// Both are typed as Dictionary rather than a read-only view, so code holding the reference
        /// can add or remove entries.
        /// </summary>
        Dictionary<int, TaskData> dicDoingTask { get; }
        Dictionary<int, TaskData> dicWaitCommitTask { get; }

        Dictionary<uint, List<bralevan.ClientMonstorDistrubuteInfo>> GetMonsDistributeInfo();
        string GetCompressedBinString(int iStringID, int iTaskID);
        bool CheckIfCanGather(uint uiNpcNo, int iTaskId);
        bool IsTaskCanShowInUI(int iTaskID);
        bool CanStealBook();

        /// <summary>
        /// LiXianExp members usually take the type as an int, but GetLiXianExpNameByType and
        /// GetRefPWorldIDByType take net.ENMLiXianExpType, so callers convert between the two.
        /// </summary>
        net.LiXianExpItemInfo[] GetLiXianExpInfos();
        net.LiXianExpItemInfo GetLiXianExpInfoByType(int taskType);
        void SetFindLiXianExpFinished(int taskType);
        void FinishLiXianExpOnce(int taskType);
        bool IsFindLiXianExpFinished(int taskType);
        bool HasLiXianExp();
        int GetSingleLiXianExpByType(int type);
        int GetFindRateByType(int moneyType);
        uint GetLixianReqLevel(uint taskId);
        int GetLixianUnit(int moneyType);
        uint GetLixianGetType(uint taskId);
        pelnelix.C_LiXianExpConf GetLiXianConf(int iLevel = 0);
        List<pelnelix.C_LiXianExpFindRateConf> GetFindConf();
        string GetTaskAcceptTalkStr(int iTaskID);
        string GetTaskFinishTalkStr(int iTaskID);
        string GetLiXianExpNameByType(net.ENMLiXianExpType eNMLiXianExpType);
        pelnelix.C_LiXianExp_XingXiuHuanJing GetXingXiuMoneyInfoByLevel(uint level);
        pelnelix.C_LiXianExp_ShiLianTa GetShiLianTaInfoByTowerLevel(uint maxLevel);
        int GetRefPWorldIDByType(net.ENMLiXianExpType eNMLiXianExpType);
        uint CalAllMoney();
        /// <summary>
        /// btStatusBitfield is a byte, so at most eight status bits fit in one call. iTaskID
        /// defaults to 0, alongside bUseTaskID defaulting to false.
        /// </summary>
        bool CheckTaskExsitByStatus(byte btStatusBitfield, bool bUseTaskID = false, int iTaskID = 0);
    }
}
