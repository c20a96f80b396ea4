/*
 * Loads task configuration from five bin files and answers lookups over it. Init starts the loads,
 * and each callback fills its own store: main and other task rows become TaskData entries keyed by
 * task ID, fly-bird rows also start loading a point list per resource name, extra-cost rows get a
 * counted cost entry, and monster distribution rows are grouped by monster number. InitTaskData
 * runs only once the main, other and distribution callbacks have all succeeded, and it builds the
 * NPC-to-task, previous-to-next task and path-finding indexes. Text fields are string IDs,
 * resolved through the string table that came with the same file.
 */
#define CALRINOR_LOG_ERROR_ON
using System;
using UnityEngine;
using System.Collections.Generic;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    //任務BIN數據管理, 不管是主線任務，還是其他類型的任務，都是用ID做標識
    public class TaskDataMgr
    {
        //主線任務組
        private Dictionary<int, TaskData> m_dicMainTaskDataInfo = new Dictionary<int, TaskData>();

        //其他任務縂組
        private Dictionary<int, TaskData> m_dicOtherTaskDataInfo = new Dictionary<int, TaskData>();

        //任務的額外消耗組
        private Dictionary<int, ExtraTaskCost> m_dicExtraTask = new Dictionary<int, ExtraTaskCost>();

        //為了顯示釋放的npc分類
        private Dictionary<uint,Dictionary<int,TaskData>>m_dicReleaseNpc2TaskDic=new Dictionary<uint,Dictionary<int,TaskData>>();

        //为了显示提交此npc任务的分类
        private Dictionary<uint, Dictionary<int, TaskData>> m_dicCommitNpc2TaskDic = new Dictionary<uint, Dictionary<int, TaskData>>();

        //為了設置下一個有效任務
        private Dictionary<int,Dictionary<int,TaskData>>m_dicPreTask2NextTaskDic=new Dictionary<int,Dictionary<int,TaskData>>();

        /// <summary>
        /// Path-finding data per task ID, filled by InitTaskData for main and other tasks alike; it
        /// stays empty until all three flagged files have loaded.
        /// </summary>
        private Dictionary<int, TaskFindPathInfo> m_dicFindPathInfo = new Dictionary<int, TaskFindPathInfo>();


        /// <summary>
        /// Distribution rows grouped by MonstorNo, each list keeping the rows in file order.
        /// </summary>
        private Dictionary<uint, List<bralevan.ClientMonstorDistrubuteInfo>> m_dicMonsNpcDistributeInfo = new Dictionary<uint, List<bralevan.ClientMonstorDistrubuteInfo>>();

        //三個文件都Load成功了，才能做後期的初始化
        private bool m_bMainLoaded = false;
        private bool m_bOtherLoaded = false;
        private bool m_bDistributeLoaded = false;

        /// <summary>
        /// String tables kept from each load callback for GetCompressedBinString and
        /// GetFlyBirdStringByID; each one stays null until its file has loaded.
        /// </summary>
        private BinStringTable m_MainTaskBinStringTable;
        private BinStringTable m_OtherTaskBinStringTable;
        private BinStringTable m_flybirdTaskBinStringTable;

        /// <summary>
        /// Fly-bird rows in file order; both FindFlyBirdConf methods scan this list linearly and
        /// return the first match or null.
        /// </summary>
        private List<bralevan.FlyBirdConf> m_flyBirdData = new List<bralevan.FlyBirdConf>();

        /// <summary>
        /// Point lists keyed by resource name, added by OnFlyBirdPointsLoaded as each path text
        /// arrives; a name whose text gave no valid point is never added.
        /// </summary>
        private Dictionary<string, List<Vector3>> m_flyBirdPathDic = new Dictionary<string, List<Vector3>>();

        /// <summary>
        /// The fly-bird and extra-task loads are not part of this gate, so InitTaskData never waits
        /// for them.
        /// </summary>
        private bool m_allBinLoaded
        {
            get { return (m_bMainLoaded && m_bOtherLoaded && m_bDistributeLoaded); }
        }


        //========================對外接口==================================================
        public bool GetTaskInfoByID(int id,out TaskData data)
        {
            // Main tasks are searched first, so an ID present in both files resolves to the main
            // entry; GetTaskDataByID does the same lookup with a different error text.
            if (m_dicMainTaskDataInfo.TryGetValue(id, out data))
                return true;

            if (m_dicOtherTaskDataInfo.TryGetValue(id, out data))
                return true;

            Debug.Error("TaskDataMgr.GetTaskInfoByID:  wrong para id");
            data = null;
            return false;
        }


        //初始化
        public void Init()
        {
            LoadTaskData();
        }

        private void LoadTaskData()
        {
            // Each file reports to its own callback. InitTaskData is gated by flags, not by the
            // order of these calls, so the three flagged callbacks may finish in any order.
            BinFileLoader.LoadBinFileData<bralevan.TaskBaseConf>("BinFile/task/c_main_task_baseinfo.bytes", OnMainTaskBinLoaded);
            BinFileLoader.LoadBinFileData<bralevan.TaskBaseConf>("BinFile/task/c_daily_task_baseinfo.bytes", OnOtherTaskBinLoaded);
            BinFileLoader.LoadBinFileData<bralevan.FlyBirdConf>("BinFile/task/c_flybird_conf.bytes", OnFlyBirdTaskBinLoaded);
            BinFileLoader.LoadBinFileData<bralevan.ExtraTaskConf>("BinFile/task/c_extra_task.bytes", OnExtraTaskBinLoaded);
            BinFileLoader.LoadBinFileData<bralevan.ClientMonstorDistrubuteInfo>("BinFile/npc-client/ClientMonstorDistrubuteInfo.bytes", OnMonstorDistributeInfoLoaded);
        }

        private void OnMainTaskBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // On a load error the main flag stays false, so InitTaskData never runs and the NPC,
            // next-task and path indexes stay empty; the other callbacks react the same way to
            // their errors.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            int listLength = listLoadedBinData.Count;
            for (int i = 0; i < listLength; ++i)
            {
                TaskData data = new TaskData();
                data.TaskBase = listLoadedBinData[i] as bralevan.TaskBaseConf;
                // Every entry starts in state 1 with no finishes and two empty sub-task progress
                // slots; the other-task callback sets up its entries the same way.
                data.TaskState = 1;
                data.FinishTimes = 0;
                data.SubTaskNum = 0;
                data.SubTaskProgressArray = new TaskProgressData[2];
                for (int j = 0; j < 2; ++j)
                {
                    data.SubTaskProgressArray[j] = new TaskProgressData();
                }
                // A duplicate ID is logged and the later row is skipped, so the first row with
                // that ID is kept.
                if (m_dicMainTaskDataInfo.ContainsKey(data.TaskBase.iTaskID))
                {
                    Debug.Error("主線任務ID" + data.TaskBase.iTaskID);
                    continue;
                }
                m_dicMainTaskDataInfo.Add(data.TaskBase.iTaskID, data);
            }
            m_MainTaskBinStringTable = binStringTable;

            // The flag is set last, after the dictionary and string table are in place, so
            // InitTaskData sees complete main data when this is the final flagged load.
            m_bMainLoaded = true;
            if (m_allBinLoaded)
                InitTaskData();
        }


        private void OnOtherTaskBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            int listLength = listLoadedBinData.Count;
            for (int i = 0; i < listLength; ++i)
            {
                TaskData data = new TaskData();
                data.TaskBase = listLoadedBinData[i] as bralevan.TaskBaseConf;
                data.TaskState = 1;
                data.FinishTimes = 0;
                data.SubTaskNum = 0;
                data.SubTaskProgressArray = new TaskProgressData[2];
                for (int j = 0; j < 2; ++j)
                {
                   data.SubTaskProgressArray[j] = new TaskProgressData();
                }
                // Unlike the main file, a repeated task ID here is not skipped: Dictionary.Add
                // throws on it, so IDs in this file must be unique.
                m_dicOtherTaskDataInfo.Add(data.TaskBase.iTaskID, data);
            }
            m_OtherTaskBinStringTable = binStringTable;

            m_bOtherLoaded = true;
            if (m_allBinLoaded)
                InitTaskData();
        }

        /// <summary>
        /// Parses one path text into points, one point per line written as three space-separated
        /// floats.
        /// </summary>
        private void OnFlyBirdPointsLoaded(object data, string resName, string error)
        {
            if (!string.IsNullOrEmpty(error) || data == null)
                return;

            string[] positionInfo = (string[])data;
            List<Vector3> tpList = new List<Vector3>();
            for (int i = 0; i < positionInfo.Length; ++i)
            {
                string[] info = positionInfo[i].Split(' ');
                // A line with doubled spaces splits into more than three parts and is dropped, as
                // is any line whose three parts do not all parse.
                if (info != null && info.Length == 3)
                {
                    Vector3 tp = Vector3.zero;
                    // Engine coordinates (x, y, z) become client (-x, z, -y); for example, the
                    // line "1.5 2 -3" gives (-1.5, -3, -2).
                    if (float.TryParse(info[0], out tp.x) && float.TryParse(info[1], out tp.y)
                        && float.TryParse(info[2], out tp.z))
                    {
                        // 坐标系转换，enginer -> client
                        tpList.Add(new Vector3(-tp.x, tp.z, -tp.y));
                    }
                }
            }
            if (tpList.Count > 0)
            {
                // Keyed by resource name, so two fly-bird rows naming the same resource would make
                // Add throw here.
                m_flyBirdPathDic.Add(resName, tpList);
            }
        }

        private void OnFlyBirdTaskBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            int listLength = listLoadedBinData.Count;
            for (int i = 0; i < listLength; i++)
            {
                bralevan.FlyBirdConf data = listLoadedBinData[i] as bralevan.FlyBirdConf;
                // The name is read from the string table passed in with these rows, because the
                // stored field is only set after the loop.
                string resName = binStringTable.GetStringByID(data.ResourceName);
                string path = "flypaths/" + resName + ".txt";
                // One point load is started per row; FindFlyBirdPoints returns false for a name
                // until its callback has stored the points.
                TaskUtility.LoadTextFileData(path, resName, OnFlyBirdPointsLoaded);

                m_flyBirdData.Add(data);
            }
            // No loaded flag is set here, so fly-bird data plays no part in starting InitTaskData.
            m_flybirdTaskBinStringTable = binStringTable;
        }

        public bool FindFlyBirdPoints(string resName, out List<Vector3> val)
        {
            return m_flyBirdPathDic.TryGetValue(resName, out val);
        }

        public bralevan.FlyBirdConf FindFlyBirdConfByPathId(int pathId)
        {
            for (int i = 0; i < m_flyBirdData.Count; i++)
            {
                if (m_flyBirdData[i].PathId == pathId)
                    return m_flyBirdData[i];
            }
            return null;
        }

        public bralevan.FlyBirdConf FindFlyBirdConfByTaskId(int taskId)
        {
            for (int i = 0; i < m_flyBirdData.Count; i++)
            {
                if (m_flyBirdData[i].TaskId == taskId)
                    return m_flyBirdData[i];
            }
            return null;
        }

        public string GetFlyBirdStringByID(int id)
        {
            // Needs the fly-bird file to have loaded first, since this table field is null until
            // then.
            return m_flybirdTaskBinStringTable.GetStringByID(id);
        }

        private void OnExtraTaskBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if(error!=null)
            {
                Debug.Error(error);
                return;
            }
            int listLength = listLoadedBinData.Count;
            for (int i = 0; i < listLength; ++i)
            {
                bralevan.ExtraTaskConf data=listLoadedBinData[i] as bralevan.ExtraTaskConf;
                // MaxExtraCount counts the leading cost entries that have a nonzero MoneyType and
                // stops at the first zero: money types 2, 1, 0, 3 give a count of 2.
                byte byMaxExtraCount=0;
                for(int j=0;j<data.arrExtraTaskCost.Length;++j)
                {
                  if(data.arrExtraTaskCost[j].MoneyType!=0)
                  {
                     ++byMaxExtraCount;
                  }
                  else
                  {
                      break;
                  }
                }
                ExtraTaskCost cost = new ExtraTaskCost();
                cost.MaxExtraCount = byMaxExtraCount;
                cost.Data = data;
                // Keyed by extra task ID; a repeated ID makes Add throw.
                m_dicExtraTask.Add(data.iExtraTaskID, cost);
            }
        }


        private void OnMonstorDistributeInfoLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            int listLength = listLoadedBinData.Count;
            for (int i = 0; i < listLength; ++i)
            {
                bralevan.ClientMonstorDistrubuteInfo data = listLoadedBinData[i] as bralevan.ClientMonstorDistrubuteInfo;
                List<bralevan.ClientMonstorDistrubuteInfo> sameNpcInfo;
                if (m_dicMonsNpcDistributeInfo.TryGetValue(data.MonstorNo, out sameNpcInfo))
                {
                    sameNpcInfo.Add(data);
                }
                else
                {
                    List<bralevan.ClientMonstorDistrubuteInfo> list = new List<bralevan.ClientMonstorDistrubuteInfo>();
                    list.Add(data);
                    m_dicMonsNpcDistributeInfo.Add(data.MonstorNo, list);
                }
            }
            // Set even when the file has no rows, so an empty distribution file still lets
            // InitTaskData run.
            m_bDistributeLoaded = true;

            if (m_allBinLoaded)
                InitTaskData();
        }




        /// <summary>
        /// Builds the derived indexes in one pass over main tasks and one over other tasks. Both
        /// passes add to the shared release-NPC and commit-NPC maps, so one NPC can list tasks of
        /// both kinds. Only main tasks are indexed by previous task ID. A task ID present in both
        /// files would reach m_dicFindPathInfo.Add twice, which throws.
        /// </summary>
        private void InitTaskData()
        {
            if (m_dicMainTaskDataInfo != null)
            {
                var iter = m_dicMainTaskDataInfo.GetEnumerator();
                while (iter.MoveNext())
                {
                    int iTaskID = iter.Current.Key;
                    TaskData taskData = iter.Current.Value;

                    // An NPC number of zero means there is no release NPC, and the task is left
                    // out of that map; the commit and previous-task checks below follow the same
                    // rule.
                    if (taskData.TaskBase.uiReleaseNpcNo != 0)
                    {
                        Dictionary<int, TaskData> dic;
                        if (m_dicReleaseNpc2TaskDic.TryGetValue(taskData.TaskBase.uiReleaseNpcNo, out  dic))
                        {
                            dic.Add(iTaskID, taskData);
                        }
                        else
                        {
                            dic = new Dictionary<int, TaskData>();
                            dic.Add(iTaskID, taskData);
                            m_dicReleaseNpc2TaskDic.Add(taskData.TaskBase.uiReleaseNpcNo, dic);
                        }
                    }

                    if (taskData.TaskBase.uiCommitNpcNo != 0)
                    {
                        Dictionary<int, TaskData> dic;
                        if (m_dicCommitNpc2TaskDic.TryGetValue(taskData.TaskBase.uiCommitNpcNo, out dic))
                        {
                            dic.Add(iTaskID, taskData);
                        }
                        else
                        {
                            dic = new Dictionary<int, TaskData>();
                            dic.Add(iTaskID, taskData);
                            m_dicCommitNpc2TaskDic.Add(taskData.TaskBase.uiCommitNpcNo, dic);
                        }
                    }
                    // Each main task is listed under its previous task, so GetNextTask(p) returns
                    // every main task whose iPreTaskID is p.
                    if (taskData.TaskBase.iPreTaskID != 0)
                    {
                        Dictionary<int, TaskData> dic;
                        if (m_dicPreTask2NextTaskDic.TryGetValue(taskData.TaskBase.iPreTaskID, out dic))
                        {
                            dic.Add(iTaskID, taskData);
                        }
                        else
                        {
                            dic = new Dictionary<int, TaskData>();
                            dic.Add(iTaskID, taskData);
                            m_dicPreTask2NextTaskDic.Add(taskData.TaskBase.iPreTaskID, dic);
                        }
                    }

                    //解析尋路信息
                    string Raw_TaskDesc = GetCompressedBinString(taskData.TaskBase.szTaskDesc, iTaskID);

                    // Up to two path entries are taken from the description in order. A failed
                    // parse is logged and skipped without using a slot, and a third successful
                    // parse ends the scan.
                    TaskFindPathInfo pathInfo = new TaskFindPathInfo(2);
                    int startSearchPos = 0;
                    int curDoingInfo = 0;
                    string destStr;
                    TaskTextUtility.ENMFindType endMarkType;
                    while (TaskTextUtility.GetInstance().IsIncludeFindPathInfoInText(Raw_TaskDesc, ref startSearchPos, out destStr, out endMarkType))
                    {
                        FindPathInfo destPathInfo;
                        if (TaskTextUtility.GetInstance().AnalyzePathInfoInString(destStr, endMarkType, out destPathInfo))
                        {
                            if (curDoingInfo < 2)
                            {
                                pathInfo.astDoingFindPathInfo[curDoingInfo] = destPathInfo;
                                ++curDoingInfo;
                            }
                            else
                                break;
                        }

                        else
                            Debug.Error("任務" + iTaskID + "找不到尋路信息");
                    }
                    //解析提交和释放任务NPC的寻路信息
                    TaskTextUtility.GetInstance().GetNpcFindPathInfo(taskData.TaskBase.uiCommitNpcNo, (eTaskNpcCountryLimit)taskData.TaskBase.bCommitCountryLimit,out pathInfo.stCommitFindPathInfo);
                    // The results of both NPC lookups are ignored for main tasks, so unlike other
                    // tasks there is no fallback to the finish description.
                    TaskTextUtility.GetInstance().GetNpcFindPathInfo(taskData.TaskBase.uiReleaseNpcNo, (eTaskNpcCountryLimit)taskData.TaskBase.bAcceptCountryLimit,out pathInfo.stReleaseFindPathInfo);
                    
                    m_dicFindPathInfo.Add(iTaskID, pathInfo);
                }
            }

            // Other tasks get the same release, commit and description handling, but no
            // previous-task index, and their commit path can fall back to the finish text.
            if (m_dicOtherTaskDataInfo != null)
            {
                var iter = m_dicOtherTaskDataInfo.GetEnumerator();
                while (iter.MoveNext())
                {
                    int iTaskID = iter.Current.Key;
                    TaskData taskData = iter.Current.Value;

                    if (taskData.TaskBase.uiReleaseNpcNo != 0)
                    {
                        Dictionary<int, TaskData> dic;
                        if (m_dicReleaseNpc2TaskDic.TryGetValue(taskData.TaskBase.uiReleaseNpcNo, out  dic))
                        {
                            dic.Add(iTaskID, taskData);
                        }
                        else
                        {
                            dic = new Dictionary<int, TaskData>();
                            dic.Add(iTaskID, taskData);
                            m_dicReleaseNpc2TaskDic.Add(taskData.TaskBase.uiReleaseNpcNo, dic);
                        }
                    }

                    if (taskData.TaskBase.uiCommitNpcNo != 0)
                    {
                        Dictionary<int, TaskData> dic;
                        if (m_dicCommitNpc2TaskDic.TryGetValue(taskData.TaskBase.uiCommitNpcNo, out dic))
                        {
                            dic.Add(iTaskID, taskData);
                        }
                        else
                        {
                            dic = new Dictionary<int, TaskData>();
                            dic.Add(iTaskID, taskData);
                            m_dicCommitNpc2TaskDic.Add(taskData.TaskBase.uiCommitNpcNo, dic);
                        }
                    }

                    //解析尋路信息
                    string Raw_TaskDesc = GetCompressedBinString(taskData.TaskBase.szTaskDesc, iTaskID);

                    TaskFindPathInfo pathInfo = new TaskFindPathInfo(2);
                    int startSearchPos = 0;
                    int curDoingInfo = 0;
                    string destStr;
                    TaskTextUtility.ENMFindType endMarkType;
                    while (TaskTextUtility.GetInstance().IsIncludeFindPathInfoInText(Raw_TaskDesc, ref startSearchPos, out destStr, out endMarkType))
                    {
                        FindPathInfo destPathInfo;
                        if (TaskTextUtility.GetInstance().AnalyzePathInfoInString(destStr, endMarkType, out destPathInfo))
                        {
                            if (curDoingInfo < 2)
                            {
                                pathInfo.astDoingFindPathInfo[curDoingInfo] = destPathInfo;
                                ++curDoingInfo;
                            }
                            else
                                break;
                        }

                        else
                            Debug.Error("任務" + iTaskID + "找不到尋路信息");
                    }
                    //解析提交和释放任务NPC的寻路信息

                    if (!TaskTextUtility.GetInstance().GetNpcFindPathInfo(taskData.TaskBase.uiCommitNpcNo, (eTaskNpcCountryLimit)taskData.TaskBase.bCommitCountryLimit, out pathInfo.stCommitFindPathInfo))
                    {
                        // If the commit NPC yields no path info, the first path entry in the
                        // finish description is used instead; if that also fails, the field is
                        // left null.
                        GetNpcFindPathInfoFromTaskFinishDesc(taskData, out pathInfo.stCommitFindPathInfo);
                    }

                    TaskTextUtility.GetInstance().GetNpcFindPathInfo(taskData.TaskBase.uiReleaseNpcNo, (eTaskNpcCountryLimit)taskData.TaskBase.bAcceptCountryLimit, out pathInfo.stReleaseFindPathInfo);

                    m_dicFindPathInfo.Add(iTaskID, pathInfo);
                }
            }
        }

        //========================对外接口========================
        public Dictionary<int, TaskData> GetMainTaskDictionary()
        {
            // The live dictionaries are returned, not copies, so any change a caller makes affects
            // every later lookup here.
            return m_dicMainTaskDataInfo;
        }

        public Dictionary<int, TaskData> GetOtherTaskDictionary()
        {
            return m_dicOtherTaskDataInfo;
        }


        public Dictionary<uint, List<bralevan.ClientMonstorDistrubuteInfo>> GetMonsDistributeInfo()
        {
            return m_dicMonsNpcDistributeInfo;
        }


        /// <summary>
        /// Uses the same main-then-other order as the ID lookups, but an unknown ID returns 0
        /// without logging.
        /// </summary>
        public byte GetTaskClassifyByID(int id)
        {
            TaskData data;
            if (m_dicMainTaskDataInfo.TryGetValue(id, out data))
            {
                return data.TaskBase.bTaskClassify;
            }
            else if (m_dicOtherTaskDataInfo.TryGetValue(id, out data))
            {
                return data.TaskBase.bTaskClassify;
            }
            return 0;
        }


        /**
        * 根據不同的類型找不到一個Task
        */
        public bool GetNpcReleaseTask(uint uiNpcNo, out Dictionary<int, TaskData> dic)
        {
            // The result can hold tasks of both kinds released by this NPC; it returns false for
            // every NPC until InitTaskData has run.
            return m_dicReleaseNpc2TaskDic.TryGetValue(uiNpcNo, out dic);
        }


        public bool GetNpcCommitTask(uint uiNpcNo, out Dictionary<int, TaskData> dic)
        {
            return m_dicCommitNpc2TaskDic.TryGetValue(uiNpcNo, out dic);
        }


        public bool GetFindPathInfoByTaskID(int iTaskID, out TaskFindPathInfo info)
        {
            return m_dicFindPathInfo.TryGetValue(iTaskID, out info);
        }

        public bool GetNpcFindPathInfoFromTaskFinishDesc(TaskData task, out FindPathInfo pathInfo)
        {
            bool bFind = false;
            string Raw_TaskFinishDesc = GetCompressedBinString(task.TaskBase.szTaskFinishDesc, task.TaskBase.iTaskID);
            string curDoingInfo;
            TaskTextUtility.ENMFindType endMarkType;
            int startSearchPos = 0;
            // Only the first path marker in the finish text is tried, and pathInfo is null
            // whenever false is returned.
            pathInfo = null;
            if (TaskTextUtility.GetInstance().IsIncludeFindPathInfoInText(Raw_TaskFinishDesc, ref startSearchPos, out curDoingInfo, out endMarkType))
            {
                FindPathInfo tmpPathInfo;
                if (TaskTextUtility.GetInstance().AnalyzePathInfoInString(curDoingInfo, endMarkType, out tmpPathInfo))
                {
                    pathInfo = tmpPathInfo;
                    bFind = true;
                }
                else
                {
                    Debug.Error("從任務" + task.TaskBase.iTaskID + "的任務完成描述中，解析不到尋路信息");
                }
            }
            return bFind;
        }//end of func

        public List<AwardValue> GetTaskAwardList(int iTaskID)
        {
            // Numeric awards come first, then money awards, each in array order, and slots whose
            // type is 0 are skipped; an unknown task gives an empty list plus the error logged by
            // GetTaskDataByID.
            List<AwardValue> awardValList = new List<AwardValue>();
            TaskData taskdata;
            if (GetTaskDataByID(iTaskID, out taskdata))
            {
                int awardCount = taskdata.TaskBase.arrCommitAwardNumbric.Length;
                for (int i = 0; i < awardCount; i++)
                {
                    if (taskdata.TaskBase.arrCommitAwardNumbric[i].bNumType != 0)
                    {
                        AwardValue val = new AwardValue();
                        val.type = TaskUtility.GetNumbericAwardType(taskdata.TaskBase.arrCommitAwardNumbric[i].bNumType);
                        string typeStr = TaskUtility.GetNumbericTypeName((bralevan.TaskNumbericDef)taskdata.TaskBase.arrCommitAwardNumbric[i].bNumType);
                        val.szType = typeStr;
                        val.iNum = taskdata.TaskBase.arrCommitAwardNumbric[i].iNum;
                        awardValList.Add(val);
                    }
                }

                awardCount = taskdata.TaskBase.arrCommitAwardMoney.Length;
                for (int i = 0; i < awardCount; i++)
                {
                    if (taskdata.TaskBase.arrCommitAwardMoney[i].MoneyType != 0)
                    {
                        AwardValue val = new AwardValue();
                        val.type = TaskUtility.GetMoneyAwardType(taskdata.TaskBase.arrCommitAwardMoney[i].MoneyType);
                        string typeStr =  TaskUtility.GetMoneyTypeName((bralevan.TaskMoneyDef)taskdata.TaskBase.arrCommitAwardMoney[i].MoneyType);
                        val.szType = typeStr;
                        val.iNum = taskdata.TaskBase.arrCommitAwardMoney[i].MoneyNum;
                        awardValList.Add(val);
                    }
                }
            }
            return awardValList;
        }

        public bool GetNextTask(int iTaskID, out Dictionary<int, TaskData> dic)
        {
            if (m_dicPreTask2NextTaskDic.TryGetValue(iTaskID, out dic))
            {
                return true;
            }
            dic = null;
            return false;
        }

        public bool GetTaskDataByID(int iTaskID, out TaskData outdata)
        {
            if (m_dicMainTaskDataInfo.TryGetValue(iTaskID, out outdata))
            {
                return true;
            }
            if (m_dicOtherTaskDataInfo.TryGetValue(iTaskID, out outdata))
            {
                return true;
            }
            outdata = null;
            Debug.Error("配置表中找不到任務ID" + iTaskID);
            return false;
        }

        public bool GetExtraTaskCost(int iExtraTaskID,out ExtraTaskCost outdata)
        {
            if(m_dicExtraTask.TryGetValue(iExtraTaskID,out outdata))
            {
               return true;
            }
            outdata = null;
            return false;
        }


        /// <summary>
        /// The string ID is resolved in the table of the file that holds the task: a main task ID
        /// uses the main table, another known ID uses the other table, and an unknown ID gives
        /// null. Each table is set in the same callback that fills its dictionary, so any task ID
        /// found here already has its table.
        /// </summary>
        public string GetCompressedBinString(int iStringID, int iTaskID)
        {
            if (m_dicMainTaskDataInfo != null && m_dicMainTaskDataInfo.ContainsKey(iTaskID))
            {
                return m_MainTaskBinStringTable.GetStringByID(iStringID);
            }
            if (m_dicOtherTaskDataInfo != null && m_dicOtherTaskDataInfo.ContainsKey(iTaskID))
            {
                return m_OtherTaskBinStringTable.GetStringByID(iStringID);
            }
            return null;
        }
    }//end of class
}
