/*
 * Declares client setting access: reading one value by function id, modifying settings either as a
 * node list or as one id and value pair, and sending feedback.
 */
using System.Collections.Generic;
using UnityEngine;
using net;
using CyteTia.Framework;
using DataCenter;

using pelnelix;
using bralevan;

namespace CyteTia
{
    public interface IMiscSettingSys
    {
        int GetClientSetting(int funcId);
        /// <summary>
        /// FreshAll defaults to false. The second overload changes a single funcId and funcValue
        /// pair.
        /// </summary>
        void ReqModifySetting(List<ClientSettingNode> settingNodeList, bool FreshAll = false);
        void ReqModifySetting(int funcId, int funcValue);
        /// <summary>
        /// 反馈
        /// </summary>
        /// <param name="feedBack"></param>
        void ReqSuggestion(Feedback feedBack);
    }   
}
