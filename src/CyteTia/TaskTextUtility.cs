/*
 * Turns task description text into display text and pulls pathfinding and NPC targets out of the
 * same text. TranslateTaskText repeatedly asks CheckIfIncludeLeftChar for the next placeholder,
 * lets GetTaskTranslateText build coloured markup for it, and replaces every copy until none are
 * left; progress placeholders read live task state from the task system. The path-finding methods
 * walk the same bracket tags from a moving index: IsIncludeFindPathInfoInText cuts out the next
 * NPC, monster or area tag, and AnalyzePathInfoInString turns it into a FindPathInfo. The color
 * strings are read once, when the single instance is first created.
 */
#define CALRINOR_LOG_ERROR_ON

using System;
using System.Collections.Generic;
using System.Text;
using CyteTia.Framework;



namespace CyteTia
{
    /// <summary>
    /// Pairs the index of an opening tag marker with its kind, so IsIncludeFindPathInfoInText can
    /// sort the candidates by position.
    /// </summary>
    internal class FindPos
    {
        public int iPos;
        public TaskTextUtility.ENMFindType eType;

        public FindPos(int pos, TaskTextUtility.ENMFindType type)
        {
            iPos = pos;
            eType = type;
        }
    }

    /// <summary>
    /// Reached only through GetInstance, because the constructor is private. The default color
    /// strings held here are filled once in Init and then shared by every later call.
    /// </summary>
    public class TaskTextUtility
    {

        /// <summary>
        /// Init runs here, so the color strings are resolved when GetInstance first creates the
        /// object and are never refreshed after that.
        /// </summary>
        private TaskTextUtility() { Init(); }
        static TaskTextUtility _instance;
        /// <summary>
        /// Creates the instance lazily on the first call and returns the same object on every later
        /// call.
        /// </summary>
        public static TaskTextUtility GetInstance()
        {
            if (_instance == null)
            {
                _instance = new TaskTextUtility();
            }
            return _instance;
        }


        private const int MAX_TASK_TEXT_SIZE = 1024;

        //目标文本属性
        private const string CSZ_COLOR_LEFT   = "<<";
        private const string CSZ_COLOR_RIGHT  = ">>";
        private const string CSZ_NPC_LEFT     = "[";
        private const string CSZ_NPC_RIGHT    = "]";
        private const string CSZ_MONS_LEFT    = "{";
        private const string CSZ_MONS_RIGHT   = "}";
        private const string CSZ_AREA_LEFT    = "((";
        private const string CSZ_AREA_RIGHT   = "))";
        /// <summary>
        /// CSZ_NUM is looked for before CSZ_NUM1 and CSZ_NUM2. "&lt;n&gt;" is not a substring of
        /// "&lt;n1&gt;" or "&lt;n2&gt;", so each token is matched only by its own check.
        /// </summary>
        private const string CSZ_NUM          = "<n>";
        private const string CSZ_NUM1         = "<n1>";
        private const string CSZ_NUM2         = "<n2>";
        private const string CSZ_BR           = "<br>";
        private const string CSZ_HERO_NAME    = "%n";

        /// <summary>
        /// Color IDs for each kind of tag. Init turns them into color strings through the game text
        /// manager.
        /// </summary>
        private const eGameTextColor CE_TASK_NAME_COLOR_ID = eGameTextColor.White;
        private const eGameTextColor CE_COLOR_COLOR_ID     = eGameTextColor.Green;
        private const eGameTextColor CE_NPC_COLOR_ID       = eGameTextColor.Green;
        private const eGameTextColor CE_MONS_COLOR_ID      = eGameTextColor.Green;
        private const eGameTextColor CE_AREA_COLOR_ID      = eGameTextColor.Green;
        private const eGameTextColor CE_FINISH_NUM_COLOR_ID = eGameTextColor.White;
        private const eGameTextColor CE_DOING_NUM_COLOR_ID = eGameTextColor.White;

        /// <summary>
        /// These stay null if the game text manager was not available when Init ran; AppendFormat
        /// then writes an empty color value.
        /// </summary>
        string m_szDefaultColorColor;
        string m_szDefaultNpcColor;
        string m_szDefaultMonsColor;
        string m_szDefaultAreaColor;
        string m_szDefaultFinishNumColor;
        string m_szDefaultDoingNumColor;


        /// <summary>
        /// Looks up the color string for each tag kind once. If the text manager service is
        /// missing, every field is left unset.
        /// </summary>
        private void Init()
        {
            IGameTextManager gtm = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (gtm != null)
            {
                m_szDefaultColorColor         = gtm.GetColorStringByID(CE_COLOR_COLOR_ID);
                m_szDefaultNpcColor           = gtm.GetColorStringByID(CE_NPC_COLOR_ID);
                m_szDefaultMonsColor          = gtm.GetColorStringByID(CE_MONS_COLOR_ID);
                m_szDefaultAreaColor          = gtm.GetColorStringByID(CE_AREA_COLOR_ID);
                m_szDefaultFinishNumColor     = gtm.GetColorStringByID(CE_FINISH_NUM_COLOR_ID);
                m_szDefaultDoingNumColor      = gtm.GetColorStringByID(CE_DOING_NUM_COLOR_ID);
            }
        }

        /// <summary>
        /// Tells GetTaskTranslateText which rule to use for the substring that
        /// CheckIfIncludeLeftChar found.
        /// </summary>
        private enum ENMTranlateType
        {
            ENM_TRANS_INVALID  = 0,
            ENM_TRANS_BR       = 1,
            ENM_TRANS_COLOR    = 2,
            ENM_TRANS_NPC      = 3,
            ENM_TRANS_MONS     = 4,
            ENM_TRANS_AREA     = 5,
            ENM_TRANS_NUM1     = 6,
            ENM_TRANS_NUM2     = 7,
            ENM_TRANS_NUM      = 8,
            ENM_HERO_NAME      = 9,
        }


        /// <summary>
        /// Returns false with an empty result only for null input; otherwise it always returns
        /// true, even when some tags come out as the red error marker.
        /// </summary>
        public bool TranslateTaskText(string szOrigText, out string szOutText,int iTaskID)
        {
            if (szOrigText == null)
            {
                szOutText = string.Empty;
                return false;
            }

            StringBuilder sbBuilder = new StringBuilder(szOrigText);

            string szNeedTranslate;
            ENMTranlateType type;
            // Each pass finds one placeholder kind in the current text and substitutes it, so the
            // loop ends only once no recognised marker is left in the rebuilt text.
            while (CheckIfIncludeLeftChar(sbBuilder.ToString(), out szNeedTranslate, out type))
            {
                string szDest = GetTaskTranslateText(szNeedTranslate,type,iTaskID);
                // StringBuilder.Replace swaps every occurrence of the exact token string at once.
                // For example, two "<n1>" tokens both get the same progress text in one pass, and
                // two identical NPC tags are handled together.
                sbBuilder.Replace(szNeedTranslate, szDest);
            }

            szOutText = sbBuilder.ToString();
            return true;
           

        }

        /// <summary>
        /// Finds one placeholder and reports its exact text and kind. Fixed tokens are checked
        /// first, in the order &lt;n&gt;, &lt;n1&gt;, &lt;n2&gt;, &lt;br&gt;, and only then the
        /// bracket pairs, in the order color, NPC, monster, area, and finally %n. Which placeholder
        /// is handled first follows this order, not the position in the text.
        /// </summary>
        private bool CheckIfIncludeLeftChar(string szOrigText, out string szNeedTranslate, out ENMTranlateType type)
        {
            if (szOrigText == null)
            {
                szNeedTranslate = string.Empty;
                type = ENMTranlateType.ENM_TRANS_INVALID;
                return false;
            }

            bool bRes = false;
            szNeedTranslate = string.Empty;
            type = ENMTranlateType.ENM_TRANS_INVALID;

            
            // For a fixed token the search string is the token itself, so Replace later removes
            // every copy of it.
            if (szOrigText.IndexOf(CSZ_NUM) > -1)
            {
                szNeedTranslate = CSZ_NUM;
                type = ENMTranlateType.ENM_TRANS_NUM;
                return true;
            }

            if (szOrigText.IndexOf(CSZ_NUM1) > -1)
            {
                szNeedTranslate = CSZ_NUM1;
                type = ENMTranlateType.ENM_TRANS_NUM1;
                return true;
            }

            if (szOrigText.IndexOf(CSZ_NUM2) > -1)
            {
                szNeedTranslate = CSZ_NUM2;
                type = ENMTranlateType.ENM_TRANS_NUM2;
                return true;
            }
           
            if (szOrigText.IndexOf(CSZ_BR) > -1)
            {
                szNeedTranslate = CSZ_BR;
                type = ENMTranlateType.ENM_TRANS_BR;
                return true;
            }

            // Cuts from the opening marker to the first closing marker after it, markers included.
            // Example: "a<<Sword,3>>b" gives ileft 1 and iright 8, so the length is 8-1+2=9 and
            // the result is "<<Sword,3>>".
            int ileft = szOrigText.IndexOf(CSZ_COLOR_LEFT);
            int iright;
            if (ileft > -1)
            {
                iright             = szOrigText.IndexOf(CSZ_COLOR_RIGHT, ileft);
                // The length adds the left marker's length to include the right marker. This works
                // because every bracket pair here has a left and right marker of the same length.
                szNeedTranslate    = szOrigText.Substring(ileft,iright - ileft + CSZ_COLOR_LEFT.Length); 
                type               = ENMTranlateType.ENM_TRANS_COLOR;
                return true;
            }

            ileft = szOrigText.IndexOf(CSZ_NPC_LEFT);
            if (ileft > -1)
            {
                iright             = szOrigText.IndexOf(CSZ_NPC_RIGHT, ileft);
                szNeedTranslate    = szOrigText.Substring(ileft,iright - ileft + CSZ_NPC_LEFT.Length);
                type               = ENMTranlateType.ENM_TRANS_NPC;
                return true;
            }

            ileft = szOrigText.IndexOf(CSZ_MONS_LEFT);
            if (ileft > -1)
            {
                iright             = szOrigText.IndexOf(CSZ_MONS_RIGHT, ileft);
                szNeedTranslate    = szOrigText.Substring(ileft,iright - ileft + CSZ_MONS_LEFT.Length); 
                type               = ENMTranlateType.ENM_TRANS_MONS;
                return true;
            }

            ileft = szOrigText.IndexOf(CSZ_AREA_LEFT);
            if (ileft > -1)
            {
                iright              = szOrigText.IndexOf(CSZ_AREA_RIGHT, ileft);
                szNeedTranslate     = szOrigText.Substring(ileft,iright - ileft + CSZ_AREA_LEFT.Length);
                type                = ENMTranlateType.ENM_TRANS_AREA;
                return true;
            }

            // Only the position is tested; the token text itself is the fixed "%n".
            ileft = szOrigText.IndexOf(CSZ_HERO_NAME);
            if (ileft > -1)
            {
                szNeedTranslate      = CSZ_HERO_NAME;
                type                 = ENMTranlateType.ENM_HERO_NAME;
                return true;
            }


            return bRes;
        }

        /// <summary>
        /// Builds the replacement for one placeholder. Progress tokens look up the task by iTaskID
        /// each time they are called. If the task is not found, or it is in a state that no branch
        /// handles, nothing is appended and the token is replaced with an empty string.
        /// </summary>
        private string GetTaskTranslateText(string szOrigText, ENMTranlateType type,int iTaskID)
        {
            StringBuilder sbBuilder = new StringBuilder();

            // Empty or null input comes back unchanged, so the calling Replace has nothing to
            // substitute.
            if (szOrigText == null || szOrigText.Length == 0)
            {
                return szOrigText;
            }


            string szText;
            string[] szTextArray;

            switch (type)
            {
                // "<n>" covers task types that have a single step. While the task is in progress,
                // the listed types show a fixed (0/1) and any other type shows the red error
                // marker. A completed task shows the completed label in the finish color.
                case ENMTranlateType.ENM_TRANS_NUM:
                    {
                        TaskData taskData  = null;
                        if(((ITaskSystem)GameKernel.Get(EServiceType.TaskSystem)).GetTaskDataByID(iTaskID,out taskData)){
                            if (taskData.TaskState == (int)bralevan.TaskState.TASK_STATE_DOING)
                            {
                                bool bParseA = false;
                                switch ((bralevan.TaskType)taskData.TaskBase.bTaskType)
                                {
                                    case bralevan.TaskType.TASK_TYPE_TALK:
                                    case bralevan.TaskType.TASK_TYPE_SEND_ITEM:
                                    case bralevan.TaskType.TASK_TYPE_SPY:
                                    case bralevan.TaskType.TASK_TYPE_WAIT:
                                    case bralevan.TaskType.TASK_TYPE_ESCORT:
                                    case bralevan.TaskType.TASK_TYPE_ARRIVE_LEVEL:
                                    case bralevan.TaskType.TASK_TYPE_ACCEPT_GIVEN_TASK:
                                    case bralevan.TaskType.TASK_TYPE_ACCEPT_GIVEN_TASKTYPE:
                                    case bralevan.TaskType.TASK_TYPE_FINNISH_GIVEN_FUBEN:
                                    case bralevan.TaskType.TASK_TYPE_SPECIAL:                               
                                        sbBuilder.AppendFormat("<color={0}>(0/1)</color>", m_szDefaultDoingNumColor);
                                        bParseA = true;
                                    break;
                                    default:
                                    break;

                                }
                                // bParseA is set only by the listed task types, so any other type
                                // reaches this error output.
                                if (!bParseA)
                                {
                                    sbBuilder.AppendFormat("<color=red>配置錯誤！</color>");
                                }
                               
                            }
                            else if (taskData.TaskState == (int)bralevan.TaskState.TASK_STATE_COMPLETE)
                            {
                                // This branch tests TASK_STATE_COMPLETE, whereas the <n1> and <n2>
                                // branches test TASK_STATE_COMMIT_COMPLETE.
                                sbBuilder.AppendFormat("<color={0}>(完成)</color>", m_szDefaultFinishNumColor);

                            }
                        }

                    }
                    break;
                // "<n1>" shows progress for the first subtask. The progress form is used while the
                // task is doing, accepted or waiting for approval, and also for commit-complete
                // tasks whose classify value is 5 or 6. Other commit-complete tasks show the
                // completed label instead.
                case ENMTranlateType.ENM_TRANS_NUM1:
                    {
                        TaskData taskData = null;
                        if (((ITaskSystem)GameKernel.Get(EServiceType.TaskSystem)).GetTaskDataByID(iTaskID, out taskData))
                        {
                            if (taskData.TaskState == (int)bralevan.TaskState.TASK_STATE_DOING
                                || taskData.TaskState == (int)bralevan.TaskState.TASK_STATE_ACCEPT
                                || taskData.TaskState == (int)bralevan.TaskState.TASK_STATE_WAIT_APPROVE
                                ||(taskData.TaskState == (int)bralevan.TaskState.TASK_STATE_COMMIT_COMPLETE && taskData.TaskBase.bTaskClassify == 5)
                                ||(taskData.TaskState == (int)bralevan.TaskState.TASK_STATE_COMMIT_COMPLETE && taskData.TaskBase.bTaskClassify == 6)
                                )
                            {
                                bool bParseB = false;
                                // Uses live subtask progress when at least one subtask exists.
                                // Otherwise it falls back to 0 out of the target count set in the
                                // task's configuration for its type.
                                if (taskData.SubTaskNum > 0)
                                {
                                    string szColor;
                                    // The text stays in the doing color until current reaches
                                    // total. Example: 4/10 uses the doing color, and 10/10 uses
                                    // the finish color.
                                    if (taskData.SubTaskProgressArray[0].iCurProgress < taskData.SubTaskProgressArray[0].iTotalProgress)
                                    {
                                        szColor = m_szDefaultDoingNumColor;
                                    }
                                    else
                                    {
                                        szColor = m_szDefaultFinishNumColor;
                                    }

                                    if (taskData.TaskBase.iTaskFuncID == 3012)
                                    {
                                        // For function ID 3012 the value is shown as a percentage
                                        // with two decimals. Example: 3 out of 8 gives 0.375,
                                        // which appears as "(37.50%)".
                                        float percent = (float)taskData.SubTaskProgressArray[0].iCurProgress / (float)taskData.SubTaskProgressArray[0].iTotalProgress;
                                        sbBuilder.AppendFormat("<color={0}>({1}%)</color>", szColor, (percent * 100).ToString("f2"));
                                    }
                                    else
                                    {
                                        sbBuilder.AppendFormat("<color={0}>({1}/{2})</color>", szColor, taskData.SubTaskProgressArray[0].iCurProgress, taskData.SubTaskProgressArray[0].iTotalProgress);
                                    }

                                    bParseB = true;
                                }
                                else
                                {
                                    // In this fallback the current count is always 0. The target
                                    // comes from index 0 of the kill, deduct-item or kill-people
                                    // configuration, depending on the task type.
                                    switch ((bralevan.TaskType)taskData.TaskBase.bTaskType)
                                    {
                                        case bralevan.TaskType.TASK_TYPE_KILL_MONSTER:
                                        case bralevan.TaskType.TASK_TYPE_SUMMON_KILL:
                                            {
                                                sbBuilder.AppendFormat("<color={0}>({1}/{2})</color>", m_szDefaultDoingNumColor, 0, taskData.TaskBase.arrKillMonsterInfo[0].iMonsterNum);
                                                bParseB = true;
                                            }
                                            break;
                                        case bralevan.TaskType.TASK_TYPE_COLLECT:
                                            {
                                                sbBuilder.AppendFormat("<color={0}>({1}/{2})</color>", m_szDefaultDoingNumColor, 0, taskData.TaskBase.arrCommitDeductItems[0].iItemNum);
                                                bParseB = true;
                                            }
                                            break;
                                        case bralevan.TaskType.TASK_TYPE_KILL_PLAYER:
                                            {
                                                sbBuilder.AppendFormat("<color={0}>({1}/{2})</color>", m_szDefaultDoingNumColor, 0, taskData.TaskBase.iKillPeopleNum);
                                                bParseB = true;
                                            }
                                            break;
                                        // The special type is marked as handled for every function
                                        // ID, but only 3012 and 6000 append text, so any other ID
                                        // yields an empty replacement rather than the error
                                        // marker.
                                        case bralevan.TaskType.TASK_TYPE_SPECIAL:
                                            {
                                                if(taskData.TaskBase.iTaskFuncID == 3012){
                                                    sbBuilder.AppendFormat("<color={0}>(0%)</color>", m_szDefaultDoingNumColor);
                                                }else if(taskData.TaskBase.iTaskFuncID == 6000){
                                                    sbBuilder.AppendFormat("<color={0}>({1}/{2})</color>", m_szDefaultDoingNumColor, 0, taskData.TaskBase.arrKillMonsterInfo[0].iMonsterNum);
                                                }
                                                bParseB = true;
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                // Appears when there are no subtasks and the task type is not one
                                // of the handled types.
                                if (!bParseB)
                                {
                                    sbBuilder.AppendFormat("<color=red>配置錯誤！</color>");
                                }
                            }
                            else if (taskData.TaskState == (int)bralevan.TaskState.TASK_STATE_COMMIT_COMPLETE)
                            {
                                sbBuilder.AppendFormat("<color={0}>(完成)</color>", m_szDefaultFinishNumColor);

                            }

                        }
                    }
                    break;
                // "<n2>" works like "<n1>" but for the second subtask. It needs SubTaskNum above
                // 1, and its fallback reads index 1 of the configured monster or item arrays.
                case ENMTranlateType.ENM_TRANS_NUM2:
                    {
                        TaskData taskData = null;
                        if (((ITaskSystem)GameKernel.Get(EServiceType.TaskSystem)).GetTaskDataByID(iTaskID, out taskData))
                        {
                            if (taskData.TaskState == (int)bralevan.TaskState.TASK_STATE_DOING 
                                || taskData.TaskState == (int)bralevan.TaskState.TASK_STATE_ACCEPT 
                                || taskData.TaskState == (int)bralevan.TaskState.TASK_STATE_WAIT_APPROVE
                                ||(taskData.TaskState == (int)bralevan.TaskState.TASK_STATE_COMMIT_COMPLETE && taskData.TaskBase.bTaskClassify == 5)
                                ||(taskData.TaskState == (int)bralevan.TaskState.TASK_STATE_COMMIT_COMPLETE && taskData.TaskBase.bTaskClassify == 6)
                                )
                            {
                                bool bParseC = false;
                                // Unlike <n1>, this branch always shows current/total, with no
                                // percentage form for any function ID.
                                if (taskData.SubTaskNum > 1)
                                {
                                    string szColor;
                                    if (taskData.SubTaskProgressArray[1].iCurProgress < taskData.SubTaskProgressArray[1].iTotalProgress)
                                    {
                                        szColor = m_szDefaultDoingNumColor;
                                    }
                                    else
                                    {
                                        szColor = m_szDefaultFinishNumColor;
                                    }
                                     
                                    sbBuilder.AppendFormat("<color={0}>({1}/{2})</color>", szColor, taskData.SubTaskProgressArray[1].iCurProgress, taskData.SubTaskProgressArray[1].iTotalProgress);
                                    bParseC = true;
                                }
                                else
                                {
                                    // Only kill, summon-kill and collect tasks have a fallback
                                    // here; every other type gets the red error marker.
                                    switch ((bralevan.TaskType)taskData.TaskBase.bTaskType)
                                    {
                                        case bralevan.TaskType.TASK_TYPE_KILL_MONSTER:
                                        case bralevan.TaskType.TASK_TYPE_SUMMON_KILL:
                                            {
                                                sbBuilder.AppendFormat("<color={0}>({1}/{2})</color>", m_szDefaultDoingNumColor, 0, taskData.TaskBase.arrKillMonsterInfo[1].iMonsterNum);
                                                bParseC = true;
                                            }
                                            break;
                                        case bralevan.TaskType.TASK_TYPE_COLLECT:
                                            {
                                                sbBuilder.AppendFormat("<color={0}>({1}/{2})</color>", m_szDefaultDoingNumColor, 0, taskData.TaskBase.arrCommitDeductItems[1].iItemNum);
                                                bParseC = true;
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }

                                if (!bParseC)
                                {
                                    sbBuilder.AppendFormat("<color=red>配置錯誤！</color>");
                                }
                            }
                            else if (taskData.TaskState == (int)bralevan.TaskState.TASK_STATE_COMMIT_COMPLETE)
                            {
                                sbBuilder.AppendFormat("<color={0}>(完成)</color>", m_szDefaultFinishNumColor);
                            }
                        }
                    }
                    break;
                // Uses the platform line separator, so the result is "\r\n" or "\n" depending on
                // the runtime.
                case ENMTranlateType.ENM_TRANS_BR:
                        sbBuilder.Append(System.Environment.NewLine);
                    break;
                case ENMTranlateType.ENM_TRANS_COLOR:
                        // Removes the two-character markers on each side and keeps the inner
                        // "text,colorID" part. Example: "<<Sword,3>>" becomes "Sword,3".
                        szText  = szOrigText.Substring(CSZ_COLOR_LEFT.Length,szOrigText.Length - CSZ_COLOR_LEFT.Length - CSZ_COLOR_RIGHT.Length);
                        szTextArray = szText.Split(new char[] { ',' });

                        string szTextInColor = string.Empty;
                        // Two parts means an explicit color ID, which is parsed as a uint and
                        // resolved through the text manager each time. One part uses the cached
                        // default. Any other count leaves the color empty but still shows the
                        // first part.
                        if (szTextArray.Length == 2)
                        {
                            // uint.Parse throws on text that is not a number, and that exception
                            // leaves TranslateTaskText without a result.
                            uint color = uint.Parse(szTextArray[1]);
                            szTextInColor  = ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetColorStringByID((eGameTextColor)color);
                        }
                        else if (szTextArray.Length == 1)
                        {
                            szTextInColor = m_szDefaultColorColor;
                        }

                     
                        // Only the first comma-separated field is shown; the remaining fields hold
                        // data used by the path-finding methods.
                        sbBuilder.AppendFormat("<color={0}>{1}</color>", szTextInColor,szTextArray[0]);

                    break;
                case ENMTranlateType.ENM_TRANS_NPC:
                    szText = szOrigText.Substring(CSZ_NPC_LEFT.Length, szOrigText.Length - CSZ_NPC_LEFT.Length - CSZ_NPC_RIGHT.Length);
                    szTextArray = szText.Split(new char[] { ',' });

                    // An NPC tag is "name,npcNo" with an optional third field for the country.
                    // Only the name is shown, and any other field count is marked as a
                    // configuration error.
                    if (szTextArray.Length == 2 || szTextArray.Length == 3 )
                    {
                        sbBuilder.AppendFormat("<color={0}>{1}</color>", m_szDefaultNpcColor, szTextArray[0]);
                    }
                    else
                    {
                        sbBuilder.AppendFormat("<color=red>配置錯誤！</color>");
                    }
                       
                    break;
                case ENMTranlateType.ENM_TRANS_MONS:
                    szText = szOrigText.Substring(CSZ_MONS_LEFT.Length, szOrigText.Length - CSZ_MONS_LEFT.Length - CSZ_MONS_RIGHT.Length);
                    szTextArray = szText.Split(new char[] { ',' });

                    // A monster tag needs three or four fields: name, map ID, monster ID and an
                    // optional country. Only the name is shown.
                    if (szTextArray.Length == 3 || szTextArray.Length == 4)
                    {
                        sbBuilder.AppendFormat("<color={0}>{1}</color>", m_szDefaultMonsColor, szTextArray[0]);
                    }
                    else
                    {
                        sbBuilder.AppendFormat("<color=red>配置錯誤！</color>");
                    }
                    break;
                case ENMTranlateType.ENM_TRANS_AREA:
                    szText = szOrigText.Substring(CSZ_AREA_LEFT.Length, szOrigText.Length - CSZ_AREA_LEFT.Length - CSZ_AREA_RIGHT.Length);
                    szTextArray = szText.Split(new char[] { ',' });

                    // An area tag needs four or five fields: name, map ID, X, Z and an optional
                    // country. Only the name is shown.
                    if (szTextArray.Length == 4 || szTextArray.Length == 5)
                    {
                        sbBuilder.AppendFormat("<color={0}>{1}</color>", m_szDefaultAreaColor, szTextArray[0]);
                    }
                    else
                    {
                        sbBuilder.AppendFormat("<color=red>配置錯誤！</color>");
                    }                 
                    break;
                // Replaces %n with the name attribute of the current hero, read from the actor
                // manager each time.
                case ENMTranlateType.ENM_HERO_NAME:
                    IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
                    SceneActor hero = actorManager.GetHero();
                    sbBuilder.Append(hero.Attribute.GetStringAttribute((int)bralevan.ActorAttribute.ACTOR_ATTR_NAME));
                       

                    break;
                default:
                    sbBuilder.AppendFormat("<color=red>配置錯誤！</color>");
                    break;

            }

            // An empty string here means the placeholder is removed from the text.
            return sbBuilder.ToString();
        }


        //任务目标追踪寻路支持
        public enum ENMFindType
        {
            /// <summary>
            /// NONE means no NPC, monster or area tag was found at or after the search index.
            /// </summary>
            NONE,
            NPC,
            Mons,
            Area,
        }

        //iCurPos为开始查找的索引编号
        public bool IsIncludeFindPathInfoInText(string szOrigText, ref int  iCurPos, out string szWaitAnalyze, out ENMFindType findtype)
        {
            // Searches from iCurPos and returns the nearest NPC, monster or area tag, then moves
            // iCurPos past its closing marker. Calling it again with the same variable walks the
            // tags one by one until it returns false.
            if (szOrigText == null)
            {
                szWaitAnalyze = string.Empty;
                findtype = ENMFindType.NONE;
                return false;
            }

            // Each search gives -1 when that marker does not occur at or after iCurPos.
            int mon = szOrigText.IndexOf(CSZ_MONS_LEFT,     iCurPos);
            int are = szOrigText.IndexOf(CSZ_AREA_LEFT,     iCurPos);
            int npc = szOrigText.IndexOf(CSZ_NPC_LEFT,      iCurPos);

            List<FindPos> orderList = new List<FindPos>();
            orderList.Add(new FindPos(mon, ENMFindType.Mons));
            orderList.Add(new FindPos(are, ENMFindType.Area));
            orderList.Add(new FindPos(npc, ENMFindType.NPC));
            // Sorting ascending puts any -1 entries first, so the loop below skips them and picks
            // the smallest real index. Example: mon=-1, are=12 and npc=4 sort as -1, 4, 12, and
            // NPC is chosen.
            orderList.Sort((FindPos a, FindPos b) =>
            {
                return a.iPos.CompareTo(b.iPos);
            });

            findtype = ENMFindType.NONE;
            for (int i = 0; i < orderList.Count; i++)
            {
                if (orderList[i].iPos != -1)
                {
                    findtype = orderList[i].eType;
                    break;
                }
            }
            int end = 0;
            switch (findtype)
            {
                case ENMFindType.NPC:
                    // The closing marker is searched from iCurPos rather than from the opening
                    // marker, so the first "]" after iCurPos ends the tag. Example: "go [A,7] x"
                    // with iCurPos 0 gives npc 3 and end 7, so the tag is "[A,7]" and iCurPos
                    // becomes 8.
                    end = szOrigText.IndexOf(CSZ_NPC_RIGHT, iCurPos);
                    szWaitAnalyze = szOrigText.Substring(npc, end + CSZ_NPC_RIGHT.Length - npc);
                    iCurPos = end + CSZ_NPC_RIGHT.Length;
                    return true;
                case ENMFindType.Mons:
                    end = szOrigText.IndexOf(CSZ_MONS_RIGHT, iCurPos);
                    szWaitAnalyze = szOrigText.Substring(mon, end + CSZ_MONS_RIGHT.Length - mon);
                    iCurPos = end + CSZ_MONS_RIGHT.Length;
                    return true;
                case ENMFindType.Area:
                    end = szOrigText.IndexOf(CSZ_AREA_RIGHT, iCurPos);
                    szWaitAnalyze = szOrigText.Substring(are, end + CSZ_AREA_RIGHT.Length - are);
                    iCurPos = end + CSZ_AREA_RIGHT.Length;
                    return true;
                default:
                    szWaitAnalyze = string.Empty;
                    return false;
            }
        }

        /// <summary>
        /// Reads the fields of one tag cut out by IsIncludeFindPathInfoInText and builds its
        /// FindPathInfo. It returns false for null input, for a wrong field count, or when the NPC
        /// lookup fails. Numeric fields are parsed with Parse, so text that is not a number throws.
        /// </summary>
        public bool AnalyzePathInfoInString(string szWaitAnalyze, ENMFindType type, out FindPathInfo info)
        {
            if (szWaitAnalyze == null)
            {
                info = null;
                return false;
            }

            info = null;

            string szText;
            string[] szTextArray;
            switch (type)
            {
                case ENMFindType.NPC:
                    {
                        // Strips the brackets and splits on commas. Field 1 is the NPC number, and
                        // field 2, if present, overrides the default MyCountryPlayer country
                        // limit.
                        szText = szWaitAnalyze.Substring(CSZ_NPC_LEFT.Length, szWaitAnalyze.Length - CSZ_NPC_LEFT.Length - CSZ_NPC_RIGHT.Length);
                        szTextArray = szText.Split(new char[] { ',' });
                        if (szTextArray.Length != 2 && szTextArray.Length != 3)
                        {
                            return false;
                        }
                        else
                        {
                            uint uiNpc                       = uint.Parse(szTextArray[1]);
                            eTaskNpcCountryLimit enmCountry  = eTaskNpcCountryLimit.MyCountryPlayer;
                            if (szTextArray.Length == 3)
                            {
                                enmCountry                   = (eTaskNpcCountryLimit)int.Parse(szTextArray[2]);
                            }
                            if (GetNpcFindPathInfo(uiNpc, enmCountry, out info))
                            {
                                return true;
                            }
                            else{
                                return false;
                            }
                            
                        }
                    }
                case ENMFindType.Mons:
                    {
                        // Fields are name, map ID and monster ID, plus an optional country. Field
                        // 0 is only the display name.
                        szText = szWaitAnalyze.Substring(CSZ_MONS_LEFT.Length, szWaitAnalyze.Length - CSZ_MONS_LEFT.Length - CSZ_MONS_RIGHT.Length);
                        szTextArray = szText.Split(new char[] { ',' });
                        if (szTextArray.Length != 3 && szTextArray.Length != 4)
                        {
                            return false;
                        }
                        else
                        {
                            int iMapID                       = int.Parse(szTextArray[1]);
                            uint uiMonsID                    = uint.Parse(szTextArray[2]);
                            eTaskNpcCountryLimit enmCountry = eTaskNpcCountryLimit.MyCountryPlayer;
                            if (szTextArray.Length == 4)
                            {
                                enmCountry                   = (eTaskNpcCountryLimit)int.Parse(szTextArray[3]);
                            }
                            // The target position is left at 0,0 and the monster ID is passed
                            // together with the true flag, which only the monster tag uses.
                            info = new FindPathInfo(iMapID, 0, 0, enmCountry, eFindPathType.Area, uiMonsID, true);
                            return true;
                        }
                    }
                case ENMFindType.Area:
                    {
                        szText = szWaitAnalyze.Substring(CSZ_AREA_LEFT.Length, szWaitAnalyze.Length - CSZ_AREA_LEFT.Length - CSZ_AREA_RIGHT.Length);
                        szTextArray = szText.Split(new char[] { ',' });
                        if (szTextArray.Length != 4 && szTextArray.Length != 5)
                        {
                            return false;
                        }
                        else
                        {
                            // Fields are name, map ID, X and Z, plus an optional country. The
                            // coordinates are passed straight through as integers.
                            int iMapID                       = int.Parse(szTextArray[1]);
                            int iX                           = int.Parse(szTextArray[2]);
                            int iZ                           = int.Parse(szTextArray[3]);
                            eTaskNpcCountryLimit enmCountry  = eTaskNpcCountryLimit.MyCountryPlayer;
                            if (szTextArray.Length == 5)
                            {
                                enmCountry                   = (eTaskNpcCountryLimit)int.Parse(szTextArray[4]);
                            }
                            info = new FindPathInfo(iMapID, iX, iZ, enmCountry, eFindPathType.Area, 0, false);
                            return true;
                        }
                    }
                default:
                    return false;
            }
 
        }


        /// <summary>
        /// Looks up where the NPC is placed by number and builds a path target at its spawn
        /// position. It succeeds only when the NPC manager exists, returns a list, and that list
        /// has no more than one entry.
        /// </summary>
        public bool GetNpcFindPathInfo(uint uiNpcNo, eTaskNpcCountryLimit limit,out FindPathInfo info)
        {
            info = null;

            INPCManager NpcMgr = (INPCManager)GameKernel.Get(EServiceType.NPCManager);

            if (NpcMgr != null)
            {
                // 根据NPC编号查找该NPC的分布
                List<bralevan.ClientNpcDistributionInfo> infoList = NpcMgr.GetNpcDistributionInfos(uiNpcNo);

                // 如果成功
                if (infoList != null)
                {
                    // 如果多于一个，报错（策划配错了）
                    if (infoList.Count > 1)
                    {
                        // The NPC number is placed in more than one location, so the target is
                        // ambiguous; the error is logged and no info is produced.
                        Debug.Error("在多处配了同一个任务NPC编号: " + uiNpcNo.ToString());
                        return false;
                    }

                    // 返回资源表里记录的分布的地图编号及坐标
                    info = new FindPathInfo(infoList[0].iMapID, infoList[0].iBirthPosX, infoList[0].iBirthPosZ, limit, eFindPathType.NPC, uiNpcNo, false);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Picks a path target for a moving NPC from the monster distribution table. Only entries
        /// on iMapID are kept, and one of them is chosen at random. It fails when the service is
        /// missing, the number has no entries, or none of them is on that map.
        /// </summary>
        public bool GetRandomNpcFindPathInfo(uint uiNpcNo, int iMapID, eTaskNpcCountryLimit limit, out FindPathInfo info)
        {
            info = null;

            // 根据怪物编号查找该行走NPC的分布范围
            ITaskSystem ts = (ITaskSystem)GameKernel.Get(EServiceType.TaskSystem);
            if (ts != null)
            {
                Dictionary<uint, List<bralevan.ClientMonstorDistrubuteInfo>> infoListDict = ts.GetMonsDistributeInfo();
                List<bralevan.ClientMonstorDistrubuteInfo> resultList;
                if (infoListDict.TryGetValue(uiNpcNo, out resultList))
                {
                    // Filters by map first, so the random pick never sends the path to a different
                    // map.
                    List<bralevan.ClientMonstorDistrubuteInfo> listLimitedByMapID = new List<bralevan.ClientMonstorDistrubuteInfo>();
                    int count = resultList.Count;
                    for (int i = 0; i < count; ++i)
                    {
                        bralevan.ClientMonstorDistrubuteInfo mdi = resultList[i];
                        // 只取与该任务所要求地图ID一致的配置
                        if (mdi.MapID == iMapID)
                        {
                            listLimitedByMapID.Add(mdi);
                        }
                    }

                    // 成功
                    if (listLimitedByMapID.Count > 0)
                    {
                        // 随机抽取一个编号相同的怪物编号，作为该任务所要寻路的对象
                        System.Random rd =  new System.Random(); 
                        // Random.Next's upper bound is exclusive, so every index from 0 to Count-1
                        // can be picked. A new unseeded Random is created on each call.
                        bralevan.ClientMonstorDistrubuteInfo mdi = listLimitedByMapID[rd.Next(0, listLimitedByMapID.Count)];
                        info = new FindPathInfo(mdi.MapID, mdi.x, mdi.z, limit, eFindPathType.Area, uiNpcNo, false);
                        return true;
                    }
                }
            }

            return false;
        }

        //自动完成任务部分
        public bool GetNpcNoInText(string szOrigText,out uint uiNpcNo,int start = 0)
        {
            // Returns the second comma-separated field, which is the NPC number, from the first
            // NPC tag at or after start. Example: "[Guard,101]" gives 101.
            uiNpcNo     = 0;
            if (szOrigText == null)
            {
                return false;
            }

            int iLeft   = szOrigText.IndexOf(CSZ_NPC_LEFT, start);

            if (iLeft > -1)
            {
                int iRight = szOrigText.IndexOf(CSZ_NPC_RIGHT, iLeft);
                // The inner text runs from just after "[" up to the next "]", with both brackets
                // left out.
                string szNpc = szOrigText.Substring(iLeft + CSZ_NPC_LEFT.Length, iRight - iLeft - CSZ_NPC_LEFT.Length);
                string[] szNpcArray = szNpc.Split(new char[] { ',' });

                uiNpcNo = uint.Parse(szNpcArray[1]);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Reads the monster ID, the third field, from the next monster tag at or after start, then
        /// moves start forward so that repeated calls walk through every monster tag.
        /// </summary>
        public bool GetGatherNpcNoInText(string szOrigText, out uint uiNpcNo,ref int start)
        {
            uiNpcNo = 0;
            if (szOrigText == null)
            {
                return false;
            }

            int iLeft   = szOrigText.IndexOf(CSZ_MONS_LEFT, start);

            if (iLeft > -1)
            {
                int iRight = szOrigText.IndexOf(CSZ_MONS_RIGHT, iLeft);
                string szNpc = szOrigText.Substring(iLeft + CSZ_MONS_LEFT.Length, iRight - iLeft - CSZ_MONS_LEFT.Length);
                string[] szNpcArray = szNpc.Split(new char[] { ',' });

                uiNpcNo = uint.Parse(szNpcArray[2]);
                // start is set to the index of "}", not past it. That is still enough for the next
                // search for "{" to move on to the following tag.
                start   = iRight;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Collects the monster ID from every monster tag in the task description, in text order.
        /// The result is empty if there are none.
        /// </summary>
        public List<uint> GetGatherNpcNoListByTaskData(TaskData data)
        {
            List<uint> res       = new List<uint>();

            ITaskSystem taskSys  = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            // The description is first passed through GetCompressedBinString together with the
            // task ID, and the tags are then parsed from the text it returns.
            string binDesc       = taskSys.GetCompressedBinString(data.TaskBase.szTaskDesc, data.TaskBase.iTaskID);
            uint uiNpcNo         = 0;
            int start            = 0;
            // The loop ends when GetGatherNpcNoInText finds no more "{" after start.
            while (GetGatherNpcNoInText(binDesc, out uiNpcNo, ref start))
            {
                res.Add(uiNpcNo);
            }

            return res;
        }

        // 任务当前执行次数：用于在任务追踪栏和任务栏目显示的任务执行次数
        public int GetTaskCurrentTimes(TaskData taskData)
        {
            // Zero means no count has been found yet. The value is first taken from a source
            // specific to the task kind, then from the Lua task system, and finally from
            // FinishTimes+1.
            int currentTimes = 0;

            switch ((bralevan.TaskClassify)taskData.TaskBase.bTaskClassify)
            {
                case bralevan.TaskClassify.TASK_CLASSIFY_EMPEROR:
                    currentTimes = EmperorTaskMgr.Instance.curStep;
                    break;
                case bralevan.TaskClassify.TASK_CLASSIFY_TRAVEL:
                    // Counts the travel tasks already done plus one, so after 2 done the current
                    // run shows as 3.
                    currentTimes = TravelTaskMgr.Instance.GetDoneTravelTaskNum() + 1;
                    break;
                case bralevan.TaskClassify.TASK_CLASSIFY_DAILY:
                    switch ((eTaskFuncID)taskData.TaskBase.iTaskFuncID)
                    {
                        case eTaskFuncID.Convey:
                            IActivitySystem actSys = (IActivitySystem)GameKernel.Get(EServiceType.ActivitySystem);
                            if (actSys != null)
                            {
                                CountryConvey countryConvey = actSys.GetCountryConvey();
                                currentTimes = countryConvey.GetJoinedActivityNumber();
                            }
                            break;
                        case eTaskFuncID.PlantSeries:
                        case eTaskFuncID.PlantGather:
                        case eTaskFuncID.PlantSpecial:
                            IFamilySys FamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                            if (FamilySys != null)
                            {
                                FamilyShuoGuoAct shuoGuoAct = FamilySys.GetFamilyActByID(enmFamilyActID.ZhongZhi) as FamilyShuoGuoAct;
                                if (shuoGuoAct != null)
                                {
                                    currentTimes = shuoGuoAct.curRound;
                                }
                            }
                            break;
                    }
                    break;
            }

            // The Lua result is converted from double to int by truncation, so a result below 1
            // also counts as zero and moves on to the next fallback.
            if (currentTimes == 0)
            {
                currentTimes = (int)LuaScriptMgr.Instance.InvokeFunc<double, string, string, TaskData>("CalrinorCallSysFunc", false, "CalrinorTaskSystem", "GetTaskCurrentTimes", taskData);
            }
            if (currentTimes == 0)
            {
                // The last fallback is the number of completed runs plus one. Example: a
                // FinishTimes of 2 gives 3.
                currentTimes = taskData.FinishTimes + 1;
            }

            return currentTimes;
        }

        // 任务总执行次数：用于在任务追踪栏和任务栏目显示的任务执行次数
        public int GetTaskTotalTimes(TaskData taskData)
        {
            // Uses the same fallback chain as GetTaskCurrentTimes: a value specific to the task
            // kind, then Lua, then the configured cycle count.
            int totalTimes = 0;

            switch ((bralevan.TaskClassify)taskData.TaskBase.bTaskClassify)
            {
                case bralevan.TaskClassify.TASK_CLASSIFY_EMPEROR:
                    totalTimes = EmperorTaskMgr.Instance.GetHeroMaxEmperorTaskStep();
                    break;
                case bralevan.TaskClassify.TASK_CLASSIFY_TRAVEL:
                    totalTimes = TravelTaskMgr.Instance.GetMaxTravelTaskStep();
                    break;
                case bralevan.TaskClassify.TASK_CLASSIFY_DAILY:
                    switch ((eTaskFuncID)taskData.TaskBase.iTaskFuncID)
                    {
                        case eTaskFuncID.PlantSeries:
                        case eTaskFuncID.PlantGather:
                        case eTaskFuncID.PlantSpecial:
                            IFamilySys FamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                            if (FamilySys != null)
                            {
                                FamilyShuoGuoAct shuoGuoAct = FamilySys.GetFamilyActByID(enmFamilyActID.ZhongZhi) as FamilyShuoGuoAct;
                                if (shuoGuoAct != null)
                                {
                                    totalTimes = shuoGuoAct.maxRound;
                                }
                            }
                            break;
                    }
                    break;
            }

            // Daily convoy tasks have no branch in the switch above, so their total always comes
            // from Lua or from the cycle count.
            if (totalTimes == 0)
            {
                totalTimes = (int)LuaScriptMgr.Instance.InvokeFunc<double, string, string, TaskData>("CalrinorCallSysFunc", false, "CalrinorTaskSystem", "GetTaskTotalTimes", taskData);
            }
            if (totalTimes == 0)
            {
                // If the configured cycle count is also 0, the method returns 0.
                totalTimes = taskData.TaskBase.bCycleTimesNum;
            }

            return totalTimes;
        }
    }
}
