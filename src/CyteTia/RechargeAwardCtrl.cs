/*
 * Panel for the recharge-reward activity: copies the BackFlowSys.RechargeAwardActInfos entries
 * into a list, sorts them, gives them to the dynamic scroll for display, and then sets the tip
 * text.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using pelnelix;

namespace CyteTia
{
    public class RechargeAwardCtrl : BackFlowActCtrl
    {
        public Text tipText;

        [Tooltip("DynamicScrollContent of Activity")]
        public DynamicScrollContent activityScroll;

        public override void OnDestroy()
        {
            activityScroll = null;
            tipText = null;

            base.OnDestroy();
        }

        public override void UpdateBackFlowUI()
        {
            base.UpdateBackFlowUI();

            List<RechargeAwardDetailInfo> dataList = new List<RechargeAwardDetailInfo>();
            dataList.AddRange(sysBackFlow.RechargeAwardActInfos.Values);

            // List.Sort uses RechargeAwardDetailInfo's own default comparison, so that type sets
            // the order shown, not the dictionary order.
            dataList.Sort();

            activityScroll.ResetData(dataList);
            IGameTextManager textMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (textMgr != null)
            {
                tipText.text = textMgr.GetGameText((ENMGameTextID)ENMGameTextID.TEXTID_TIP_RECHARGE_AWARD);
            }
        }
    }
}
