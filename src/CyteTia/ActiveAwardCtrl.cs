/*
 * Rebuilds the active-award scroll list from every entry BackFlowSys holds, sorted, each time
 * UpdateBackFlowUI is called; the service is looked up once in Awake.
 */
using System.Collections.Generic;
using UnityEngine;

namespace CyteTia
{
    public class ActiveAwardCtrl : BackFlowActCtrl
    {
        private BackFlowSys sysBackFlow;
        public DynamicScrollContent activityScroll;

        private void Awake()
        {
            sysBackFlow = CyteTia.Framework.GameKernel.Get<BackFlowSys>(EServiceType.BackFlowSys);
        }

        public void OnDestroy()
        {
            sysBackFlow = null;
            activityScroll = null;
        }

        public override void UpdateBackFlowUI()
        {
            List<ActiveAwardDetailInfo> ActiveInfoList = new List<ActiveAwardDetailInfo>();
            ActiveInfoList.AddRange(sysBackFlow.ActiveAwardActInfos.Values);
            // Sort uses ActiveAwardDetailInfo's default comparer, so that type must be comparable
            // or this throws.
            ActiveInfoList.Sort();
            activityScroll.ResetData<ActiveAwardDetailInfo>(ActiveInfoList);
        }
    }
}
