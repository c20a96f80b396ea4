/*
 * Maps task reward codes to award types, names and icons, tests whether a task has rewards by
 * looking at the first entry of each reward array, and loads text files asynchronously.
 * LoadTextFileData packs its arguments into a LoadTextFileParam and queues _JobLoadTextFile on the
 * resource manager's coroutine queue. That job steps _LoadTextFileCoroutine, which calls the
 * callback once with either the lines or an error.
 */
using System;
using UnityEngine;
using System.Collections;
using bralevan;
using CyteTia.Framework;

namespace CyteTia
{
    // 任务工具类
    public class TaskUtility
    {
        /// <summary>
        /// On success, data holds the string[] of lines; on a WWW failure, data is null and error
        /// holds a message. resName is passed through unchanged.
        /// </summary>
        public delegate void TextLoadedCallback(object data, string resName, string error);

        /// <summary>
        /// Bundles LoadTextFileData's arguments so they fit the job's single object parameter.
        /// </summary>
        public class LoadTextFileParam
        {
            public string m_strFilePath;
            public TextLoadedCallback m_LoadedCallback;
            public string m_strResName;
        }

        public static ENMAwardType GetMoneyAwardType(byte type)
        {
            // The raw byte is cast to TaskMoneyDef; any value outside the four money kinds falls
            // through to AWARD_TYPE_NONE.
            switch ((bralevan.TaskMoneyDef)type)                     
            {
                case TaskMoneyDef.TASK_MONEY_TYPE_GOLD:
                    return ENMAwardType.AWARD_TYPE_GOLD;
                case TaskMoneyDef.TASK_MONEY_TYPE_BINDGOLD:
                    return ENMAwardType.AWARD_TYPE_BINDGOLD;
                case TaskMoneyDef.TASK_MONEY_TYPE_SILVER:
                    return ENMAwardType.AWARD_TYPE_SILVER;
                case TaskMoneyDef.TASK_MONEY_TYPE_BINDSILVER:
                    return ENMAwardType.AWARD_TYPE_BINDSILVER;
            }

            return ENMAwardType.AWARD_TYPE_NONE;
        }

        public static ENMAwardType GetNumbericAwardType(byte type)
        {
            switch ((bralevan.TaskNumbericDef)type)
            {
                case TaskNumbericDef.TASK_NUMBERIC_TYPE_EXP:
                    return ENMAwardType.AWARD_TYPE_EXP;
                case TaskNumbericDef.TASK_NUMBERIC_TYPE_EXPLOIT:
                    return ENMAwardType.AWARD_TYPE_SP;
                case TaskNumbericDef.TASK_NUMBERIC_TYPE_SALARY:
                    return ENMAwardType.AWARD_TYPE_SALARY;

            }

            return ENMAwardType.AWARD_TYPE_NONE;
        }

        public static string GetMoneyTypeName(TaskMoneyDef type)
        {
            // Names come from TextUtility via the matching net money type; unmatched values give
            // an empty string.
            switch (type)
            {
                case TaskMoneyDef.TASK_MONEY_TYPE_GOLD:
                    return TextUtility.GetCurrencyTypeStr(net.EnmMoneyType.ENM_MONEY_TYPE_GOLD);
                case TaskMoneyDef.TASK_MONEY_TYPE_BINDGOLD:
                    return TextUtility.GetCurrencyTypeStr(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD);
                case TaskMoneyDef.TASK_MONEY_TYPE_SILVER:
                    return TextUtility.GetCurrencyTypeStr(net.EnmMoneyType.ENM_MONEY_TYPE_SILVER);
                case TaskMoneyDef.TASK_MONEY_TYPE_BINDSILVER:
                    return TextUtility.GetCurrencyTypeStr(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER);
            }

            return string.Empty;
        }

        public static string GetNumbericTypeName(TaskNumbericDef type)
        {
            switch (type)
            {
                case TaskNumbericDef.TASK_NUMBERIC_TYPE_EXP:
                    return "經驗";
                case bralevan.TaskNumbericDef.TASK_NUMBERIC_TYPE_SALARY:
                    return TextUtility.GetCurrencyTypeStr(net.EnmMoneyType.ENM_MONEY_TYPE_FAMILY_SALARY);
                case bralevan.TaskNumbericDef.TASK_NUMBERIC_TYPE_EXPLOIT:
                    return TextUtility.GetCurrencyTypeStr(net.EnmMoneyType.ENM_MONEY_TYPE_ARM_MERIT);
            }

            return string.Empty;
        }

        public static bool IfHasAwardItem( TaskData data )
        {
            if (data == null)
                return false;

            // Only the first award item slot is checked, and an item number above zero counts as
            // an award.
            return data.TaskBase.arrAwardItems[0].iItemNo > 0;
        }

        public static bool IfHasAward( TaskData data )
        {
            // True if any first reward slot is set: an item number, numeric type or money type
            // other than zero, or an award text ID other than -1. data must be non-null here.
            return   data.TaskBase.arrAwardItems       [0].iItemNo     != 0    ||
                     data.TaskBase.arrCommitAwardNumbric[0].bNumType   != 0    ||
                     data.TaskBase.arrCommitAwardMoney  [0].MoneyType  != 0    ||
                    (data.TaskBase.szAwardTextDesc != -1);
        }
        
        public static Sprite GetTaskAwardIcon(ENMAwardType type)
        {
            Sprite result = null;
            ICurrencySys currencySys = GameKernel.Get(EServiceType.CurrencySys) as ICurrencySys;
            switch (type)
            {
                case ENMAwardType.AWARD_TYPE_EXP:
                    result = currencySys.GetExpIcon();
                    break;
                default:
                    // Other award types are passed by numeric value as enmClientMoneyType, so the
                    // two enums' values must line up.
                    result = currencySys.GetCurrencyIcon((enmClientMoneyType)type);
                    break;
            }
            return result;
        }

        static IEnumerator _JobLoadTextFile(object jobParam)
        {
            LoadTextFileParam param = jobParam as LoadTextFileParam;
            // The loop forwards each value the inner coroutine yields, so the job queue sees the
            // WWW wait, and ends when the inner coroutine ends.
            var curor = _LoadTextFileCoroutine(param.m_strFilePath, param.m_strResName, param.m_LoadedCallback);

            while (true)
            {
                if (!curor.MoveNext())
                    yield break;
                else
                    yield return curor.Current;
            }
        }

        public static void LoadTextFileData(string strFilePath, string resName, TextLoadedCallback loadedCallback)
        {
            IResourceManager resMgr = GameKernel.Get(EServiceType.ResourceManager) as IResourceManager;
            // Loading runs as a job on the resource manager's coroutine queue, so the callback
            // fires when the queue runs the job.
            CoroutineJobQueue loadingQueue = resMgr.GetResourceLoadingCoroutineJobQueue();

            LoadTextFileParam param = new LoadTextFileParam();
            param.m_strFilePath = strFilePath;
            param.m_LoadedCallback = loadedCallback;
            param.m_strResName = resName;

            loadingQueue.PushJob(_JobLoadTextFile, param);
        }

        protected static System.Collections.IEnumerator _LoadTextFileCoroutine(string strFilePath, string strResName, TextLoadedCallback loadedCallback)
        {
            string[] strTextLines = null;

            // A copy in persistentDataPath takes precedence over the one in streamingAssetsPath.
            string strResPath = System.IO.Path.Combine(Application.persistentDataPath, strFilePath);
            if (System.IO.File.Exists(strResPath))
            {
                strTextLines = System.IO.File.ReadAllLines(strResPath);
            }
            else
            {
                strResPath = System.IO.Path.Combine(Application.streamingAssetsPath, strFilePath);
                // A path holding a URL scheme, as streaming assets can on some platforms, is
                // fetched with WWW instead of File.
                if (strResPath.Contains("://"))
                {
                    WWW www = new WWW(strResPath);
                    // Yielding the WWW suspends the coroutine until the download finishes or
                    // fails.
                    yield return www;

                    string strErrorMsg;

                    if (string.IsNullOrEmpty(www.error))
                    {
                        try
                        {
                            // Splitting on CR and LF separately keeps empty entries, so "a\r\nb"
                            // becomes "a", "", "b". If the split throws, strTextLines stays null
                            // and the callback gets null with an empty error.
                            strTextLines = www.text.Split(new char[] { '\r', '\n' });
                        }
                        catch
                        { 
                        }
                        finally
                        {
                            www.Dispose();
                            www = null;
                        }
                    }
                    else
                    {
                        strErrorMsg = "Failed to load data from file '" + strFilePath + "'. WWW error : " + www.error;
                        www.Dispose();
                        www = null;

                        // On a WWW error the callback gets null data and the message, and the
                        // coroutine ends without reaching the success call below.
                        loadedCallback(null, strResName, strErrorMsg);
                        yield break;
                    }
                }
                else
                {
                    strTextLines = System.IO.File.ReadAllLines(strResPath);
                }
            }

            // Success path for all three sources; the error argument is empty.
            loadedCallback(strTextLines, strResName, string.Empty);
            yield break;
        }
    }
}
