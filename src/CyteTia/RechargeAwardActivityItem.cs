/*
 * One row in the recharge-reward scroll list. SetContent casts the base class's m_Data to
 * RechargeAwardDetailInfo and passes it to UpdateInfo, which draws the progress, the name, the
 * reward icons and the state of the claim button. The row keeps that info, so OnGetBtn can check
 * the finished and claimed flags locally and show a message. Only an eligible row asks BackFlowSys
 * to claim the recharge activity's reward by the row's config ID.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using pelnelix;
using net;

namespace CyteTia
{
    public class RechargeAwardActivityItem : DynamicScrollItem
    {
        public Text ProgressLb;
        public Text ActivityNameLb;

        public GameObject GetBtn;
        public GameObject FinishedTag;

        public IconBox[] RewardIcons;

        RechargeAwardDetailInfo m_actInfo;
        /// <summary>
        /// Fixed to the recharge activity; it is the activity type sent with claims and the one
        /// OnActRewarded compares against.
        /// </summary>
        EnmBackflowActNo m_actType = EnmBackflowActNo.ENM_BACKFLOW_ACT_RECHARGE_AWARD;

        void Awake()
        {
            BackFlowSys sysBackFlow = GameKernel.Get<BackFlowSys>(EServiceType.BackFlowSys);
        }

        void OnDestroy()
        {
            BackFlowSys sysBackFlow = GameKernel.Get(EServiceType.OperationSys) as BackFlowSys;
        }

        /// <summary>
        /// Returns the info kept by the last UpdateInfo call that had config data.
        /// </summary>
        public RechargeAwardDetailInfo GetActInfo()
        {
            return m_actInfo;
        }

        public void UpdateInfo(RechargeAwardDetailInfo RechargeAwardDetailInfo)
        {
            // A row without config data is hidden and keeps the info it held before.
            if(RechargeAwardDetailInfo.confInfo == null)
            {
                this.gameObject.SetActive(false);
                return;
            }

            // Names the GameObject after the config ID, so each row's object name identifies its
            // entry.
            this.name = RechargeAwardDetailInfo.confInfo.ID.ToString();
            m_actInfo = RechargeAwardDetailInfo;

            // Example: 30 recharged toward a target of 100 shows 30/100.
            ProgressLb.text = m_actInfo.iRechargeNum.ToString() + "/" + m_actInfo.confInfo.TargetNum.ToString();
            ActivityNameLb.text = StringUtility.UTF8BytesToString(ref m_actInfo.confInfo.ActivityName);
            //Reward icon
            for(int i = 0; i < RewardIcons.Length; i++)
            {
                // Hides every icon first, so slots past this entry's award list stay hidden.
                RewardIcons[i].gameObject.SetActive(false);
            }

            for (int i = 0; i < m_actInfo.confInfo.Award.Length; i++)
            {
                // Award i always goes to icon i; awards past the icon count or with ItemNo 0 are
                // not shown.
                if (i < RewardIcons.Length && 
                    RewardIcons[i] != null &&
                    m_actInfo.confInfo.Award[i].ItemNo > 0)
                {
                    GameProps props = Singleton<GamePropsSys>.Instance.BuildGameProps((uint)m_actInfo.confInfo.Award[i].ItemNo);
                    props.Count = m_actInfo.confInfo.Award[i].ItemCnt;
                    RewardIcons[i].SetProps(props, 7);

                    RewardIcons[i].gameObject.SetActive(true);
                }
            }

            GetBtn.SetActive(true);
            FinishedTag.SetActive(false);
            // Not finished greys the button and shows the unfinished label. Already claimed hides
            // the button and shows FinishedTag. Finished but unclaimed keeps the button active
            // with the claim label. If both flags are set, the claimed branch runs last and wins.
            if (m_actInfo.bIsFinished == 0 ||
                m_actInfo.bIsAwarded == 1)
            {
                UI_Utl.SetButtonGrey(GetBtn.gameObject, true);
                
                if (m_actInfo.bIsFinished == 0)
                {
                    GetBtn.GetComponentInChildren<Text>().text = "未完成";
                }

                if(m_actInfo.bIsAwarded == 1)
                {
                    GetBtn.GetComponentInChildren<Text>().text = "已領取";

                    GetBtn.SetActive(false);
                    FinishedTag.SetActive(true);
                }
            }
            else
            {
                UI_Utl.SetButtonGrey(GetBtn.gameObject, false);
                GetBtn.GetComponentInChildren<Text>().text = "領取";
            }
        }

        //override method
        public override void SetContent()
        {
            RechargeAwardDetailInfo awardDetail = (RechargeAwardDetailInfo)m_Data;
            UpdateInfo(awardDetail);
        }

        //Get the actAward Button
        public void OnGetBtn()
        {
            // Turns down the claim with a game text message when the row is not finished or
            // already claimed, so only eligible rows send the request.
            IGameTextManager textMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            //没有完成
            if(m_actInfo.bIsFinished == 0)
            {
                textMgr.ShowGameText(ENMGameTextID.TEXTID_GETREWARD_CONDITION_FAIL);
                return;
            }

            //已经领取
            if(m_actInfo.bIsAwarded == 1)
            {
                textMgr.ShowGameText(ENMGameTextID.TEXTID_ALREADY_REWARDED);
                return;
            }

            BackFlowSys sysBackFlow = GameKernel.Get(EServiceType.BackFlowSys) as BackFlowSys;
            if(sysBackFlow != null)
            {
                sysBackFlow.OnReqGetActReward(this.m_actType, this.m_actInfo.confInfo.ID);
            }
        }

        //rewarded
        void OnActRewarded(net.EnmBackflowActNo actType, int actId, bool success)
        {
            //不是RechargeAward 
            if(actType != this.m_actType)
            {
                return;
            }

            //不是这个Item的信息
            if(m_actInfo.confInfo != null)
            {
                if(actId != m_actInfo.confInfo.ID)
                {
                    return;
                }
            }
        }
    }
}
