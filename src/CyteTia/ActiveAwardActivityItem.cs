/*
 * Fills one scrolling-list row from an ActiveAwardDetailInfo, showing the target amount, the name
 * and tip decoded from UTF-8 bytes, progress as count/target, reward icons up to the number of
 * slots, and the claim button's state. The scroll container passes the data in through SetContent,
 * which casts m_Data and hands it to UpdateInfo. The stored m_actInfo then drives OnGetBtn, which
 * checks the finished and awarded flags locally. Only when the task is finished and not yet
 * claimed does it ask BackFlowSys for the reward.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class ActiveAwardActivityItem : DynamicScrollItem
    {
        public Text TargetNumLb;
        public Text ActivityNameLb;
        public Text TipLb;
        public Text ProgressLb;

        public GameObject GetBtn;
        public GameObject FinishedTag;
        public GameObject RewardListGroup;
        public IconBox[] RewardIcons;
        public Text RewardNum;

        /// <summary>
        /// Last data shown by UpdateInfo; it is null until SetContent or UpdateInfo has run, so
        /// OnGetBtn relies on one of them running first.
        /// </summary>
        private ActiveAwardDetailInfo m_actInfo;

        /// <summary>
        /// Activity type sent with every reward request from this row; it is fixed to the
        /// active-award activity.
        /// </summary>
        private net.EnmBackflowActNo m_actType = net.EnmBackflowActNo.ENM_BACKFLOW_ACT_ACTIVE_AWARD;

        private void Awake()
        {
            BackFlowSys backflowSys = CyteTia.Framework.GameKernel.Get<BackFlowSys>(EServiceType.BackFlowSys);
            if (backflowSys != null)
            {
            }
        }

        private void OnDestroy()
        {
            BackFlowSys backflowSys = CyteTia.Framework.GameKernel.Get(EServiceType.OperationSys) as BackFlowSys;
            if (backflowSys != null)
            {
            }
        }

        public ActiveAwardDetailInfo GetActInfo()
        {
            return m_actInfo;
        }

        public void UpdateInfo(ActiveAwardDetailInfo activeAwardDetailInfo)
        {
            // Names the row's GameObject after the config ID, so the hierarchy shows which config
            // each row holds.
            gameObject.name = activeAwardDetailInfo.confInfo.ID.ToString();
            m_actInfo = activeAwardDetailInfo;
            TargetNumLb.text = m_actInfo.confInfo.TargetAmount.ToString();
            ActivityNameLb.text = StringUtility.UTF8BytesToString(ref m_actInfo.confInfo.ActivityName);
            TipLb.text = StringUtility.UTF8BytesToString(ref m_actInfo.confInfo.ActivityTip);
            // Example: a wCount of 3 and a TargetAmount of 10 show "3/10".
            ProgressLb.text = m_actInfo.svrInfo.wCount.ToString() + "/" + m_actInfo.confInfo.TargetAmount.ToString();

            // Hides every slot first, so icons from earlier data don't remain visible when the new
            // data has fewer awards.
            for (int j = 0; j < RewardIcons.Length; ++j)
            {
                RewardIcons[j].gameObject.SetActive(false);
            }

            for (int i = 0; i < m_actInfo.confInfo.Award.Length; i++)
            {
                // Skips awards beyond the number of icon slots, null slots, and entries with
                // ItemNo 0 or less; e.g. 5 awards with 3 slots show at most the first 3.
                if (i < RewardIcons.Length && RewardIcons[i] != null && m_actInfo.confInfo.Award[i].ItemNo > 0)
                {
                    GameProps props = Singleton<GamePropsSys>.Instance.BuildGameProps((uint)m_actInfo.confInfo.Award[i].ItemNo);
                    props.Count = m_actInfo.confInfo.Award[i].ItemCnt;
                    RewardIcons[i].SetProps(props);
                    RewardIcons[i].gameObject.SetActive(true);
                }
            }


            // Resets to the claimable look before the flags decide. The awarded check runs after
            // the unfinished one, so when both hold, the awarded state wins and FinishedTag
            // replaces the button.
            GetBtn.SetActive(true);
            FinishedTag.SetActive(false);
            if (m_actInfo.svrInfo.bIsFinished == 0 || m_actInfo.svrInfo.bIsAwarded == 1)
            {
                UI_Utl.SetButtonGrey(GetBtn, true);
                if (m_actInfo.svrInfo.bIsFinished == 0)
                {
                    GetBtn.GetComponentInChildren<Text>().text = "未完成";
                }
                if (m_actInfo.svrInfo.bIsAwarded == 1)
                {
                    GetBtn.GetComponentInChildren<Text>().text = "已領取";
                    GetBtn.SetActive(false);
                    FinishedTag.SetActive(true);
                }
            }
            else
            {
                //领取
                UI_Utl.SetButtonGrey(GetBtn, false);
                GetBtn.GetComponentInChildren<Text>().text = "領取";
            }
        }

        public override void SetContent()
        {
            // m_Data must be an ActiveAwardDetailInfo; any other type throws InvalidCastException
            // here.
            ActiveAwardDetailInfo act = (ActiveAwardDetailInfo)m_Data;
            UpdateInfo(act);
        }

        public void OnGetBtn()
        {
            IGameTextManager gameTextMgr = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);

            // Repeats the display checks, so a click on the greyed button only shows a message and
            // sends no request.
            if (m_actInfo.svrInfo.bIsFinished == 0)
            {
                gameTextMgr.ShowGameText(ENMGameTextID.TEXTID_GETREWARD_CONDITION_FAIL);
                return;
            }

            if (m_actInfo.svrInfo.bIsAwarded == 1)
            {
                gameTextMgr.ShowGameText(ENMGameTextID.TEXTID_ALREADY_REWARDED);
                return;
            }

            BackFlowSys backflowSys = CyteTia.Framework.GameKernel.Get(EServiceType.BackFlowSys) as BackFlowSys;
            if (backflowSys != null)
            {
                // Only sends the request; this method does not change the row's display.
                backflowSys.OnReqGetActReward(m_actType, m_actInfo.confInfo.ID);
            }

        }

        void OnActRewarded(net.EnmBackflowActNo actType, int actId, bool success)
        {
            if (actType != m_actType) return;

            if (m_actInfo.confInfo != null && actId != m_actInfo.confInfo.ID) return;
        }
    }
}
