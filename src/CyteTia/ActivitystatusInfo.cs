/*
 * A plain data record of one activity's state, with no logic of its own.
 */
using net;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using pelnelix;

namespace CyteTia
{
    public class ActivitystatusInfo
    {
        public int ActID;     //配化活动系ID
        public int LimitTimes;  //活动次数
        public int Status; // 活动状态
    }
}
