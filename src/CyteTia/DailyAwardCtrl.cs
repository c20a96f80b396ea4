/*
 * Panel for the daily-reward activity. UpdateBackFlowUI gives each entry in
 * BackFlowSys.DailyAwardActInfos, in enumeration order, one icon and one claim button, and stores
 * the entry in dailyInfos at the same index. A button click passes that index to OnGetBtn, which
 * finds the stored entry and asks BackFlowSys to claim it by its config ID.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using pelnelix;

namespace CyteTia
{
    public class DailyAwardCtrl : BackFlowActCtrl
    {
        public Button[] getBtns;
        public IconBox[] awardIcons;
        public Text tipText;

        DailyAwardDetailInfo[] dailyInfos = null;

        public override void Awake()
        {
            base.Awake();
            for (int i = 0; i < getBtns.Length; i++)
            {
                // Copies the loop variable so each lambda captures its own index rather than the
                // last value of i.
                int index = i;
                if (getBtns[i] != null)
                {
                    getBtns[index].onClick.AddListener(() =>
                    {
                        this.OnGetBtn(getBtns[index].gameObject, index);
                    });
                }
            }
        }

        public override void OnDestroy()
        {
            dailyInfos = null;
            tipText = null;
            base.OnDestroy();
        }

        public override void UpdateBackFlowUI()
        {
            dailyInfos = new DailyAwardDetailInfo[sysBackFlow.DailyAwardActInfos.Count];
            int i = 0;
            foreach (KeyValuePair<int, DailyAwardDetailInfo> kv in sysBackFlow.DailyAwardActInfos)
            {
                // An entry past the number of icons ends the method here, so the tip text below is
                // not set on that pass.
                if(i >= awardIcons.Length)
                {
                    return;
                }
                DailyAwardDetailInfo dailyInfo = kv.Value;
                GameProps props = Singleton<GamePropsSys>.Instance.BuildGameProps((uint)dailyInfo.confInfo.RewardID);
                props.Count = dailyInfo.confInfo.RewardNum;
                awardIcons[i].SetProps(props, 7);

                // Shown again on every refresh because the else branch below may have hidden it on
                // an earlier pass.
                getBtns[i].gameObject.SetActive(true);
                // A claimable entry gets an active button; an already claimed entry gets a grey,
                // relabelled button; any other state hides the button.
                if (dailyInfo.awardState == DailyAwardState.AWARD_CAN_GET)
                {
                    UI_Utl.SetButtonGrey(getBtns[i].gameObject, false);
                }
                else if(dailyInfo.awardState == DailyAwardState.AWARD_ALREADY_GET)
                {
                    UI_Utl.SetButtonGrey(getBtns[i].gameObject, true);
                    getBtns[i].gameObject.GetComponentInChildren<Text>().text = "已領取";
                }
                else
                {
                    getBtns[i].gameObject.SetActive(false);    
                }
                dailyInfos[i] = dailyInfo;
                i++;
            }

            IGameTextManager textMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (textMgr != null)
            {
                tipText.text = textMgr.GetGameText((ENMGameTextID)ENMGameTextID.TEXTID_TIP_DAILY_AWARD);
            }
        }

        public void OnGetBtn(GameObject btn, int index)
        {
            IGameTextManager textMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            // Ignores clicks made before the first refresh and clicks on an index that had no
            // entry in the last refresh.
            if(dailyInfos == null || index >= dailyInfos.Length)
            {
                return;
            }

            DailyAwardDetailInfo sourceInfo = dailyInfos[index];

            BackFlowSys op = GameKernel.Get(EServiceType.BackFlowSys) as BackFlowSys;
            if (op != null)
            {
                op.OnReqGetActReward(this.actType, sourceInfo.confInfo.ID);
            }
        }
    }
}
