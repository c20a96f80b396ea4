/*
 * Shows one activity entry in a dynamic scroll list: target amount, name, tip, progress, reward
 * icon and the state of its claim button. The list calls SetContent, which casts the item's data
 * to QiTianLeActDetailInfo and passes it to UpdateInfo, and UpdateInfo stores it for later use.
 * OnGetBtn checks the stored state and asks the operation activity system to grant the reward.
 * Awake subscribes to that system's reward event and OnDestroy unsubscribes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class QiTianLeActivityItem : DynamicScrollItem
    {
        public Text             TargetNumLb;
        public Text             ActivityNameLb;
        public Text             TipLb;             //进度tip，参看配表
        public Text             ProgressLb;
        public GameObject       GetBtn;
        public GameObject       FinishedTag;
        public GameObject       RewardListGroup;
        public IconBox       RewardIcon;
        public Text             RewardNum;
        /// <summary>
        /// Set only by UpdateInfo. OnGetBtn and OnActRewarded dereference it, so they rely on
        /// UpdateInfo having run first.
        /// </summary>
        QiTianLeActDetailInfo actInfo;

        void Awake()
        {
            IOperationActivitySys tmpSys = GameKernel.Get(EServiceType.OperationSys) as IOperationActivitySys;
            if (tmpSys != null)
            {
                tmpSys.EventOnQiTianLeActRewarded.RegisterHandler(OnActRewarded);
            }
        }

        void OnDestroy()
        {
            IOperationActivitySys tmpSys = GameKernel.Get(EServiceType.OperationSys) as IOperationActivitySys;
            if (tmpSys != null)
            {
                tmpSys.EventOnQiTianLeActRewarded.UnregisterHandler(OnActRewarded);
            }
        }

        public QiTianLeActDetailInfo GetActInfo()
        {
            return actInfo;
        }

        public void UpdateInfo(QiTianLeActDetailInfo qiTianLeActDetailInfo)
        {
            gameObject.name = qiTianLeActDetailInfo.confInfo.ID.ToString();
            actInfo = qiTianLeActDetailInfo;
            TargetNumLb.text = actInfo.confInfo.TargetAmount.ToString();
            ActivityNameLb.text = StringUtility.UTF8BytesToString(ref actInfo.confInfo.ActivityName);
            TipLb.text = StringUtility.UTF8BytesToString(ref actInfo.confInfo.ActivityTip);
            // Progress is the count over the target. For example, wCount 3 with TargetAmount 5
            // shows 3/5.
            ProgressLb.text = actInfo.svrInfo.wCount.ToString() + "/" + actInfo.confInfo.TargetAmount.ToString();
            GameProps gp = Singleton<GamePropsSys>.Instance.BuildGameProps((uint)actInfo.confInfo.RewardID);
            gp.Count = actInfo.confInfo.RewardNum;
            RewardIcon.SetProps(gp, 7);

            // 初始化领取按钮
            GetBtn.SetActive(true);
            FinishedTag.SetActive(false);

            // The SetActive calls above reset the button and tag, so each update starts from a
            // visible button and hidden tag. The button is greyed when the activity is unfinished
            // or already claimed, and the claimed state wins. With finished 0 and awarded 1, the
            // unfinished text is set, then the button is hidden and FinishedTag shown. Only
            // finished 1 with awarded 0 reaches the else branch and leaves an active, ungreyed
            // claim button.
            if (actInfo.svrInfo.bIsFinished == 0 || actInfo.svrInfo.bIsAwarded == 1)
            {
                UI_Utl.SetButtonGrey(GetBtn, true, null);
                if (actInfo.svrInfo.bIsFinished == 0)
                {
                    GetBtn.GetComponentInChildren<Text>().text = "未完成";
                }

                // 判断是否领取
                if (actInfo.svrInfo.bIsAwarded == 1)
                {
                    GetBtn.GetComponentInChildren<Text>().text = "已領取";
                    GetBtn.SetActive(false);
                    FinishedTag.SetActive(true);
                }
            }
            else
            {
                UI_Utl.SetButtonGrey(GetBtn, false, null);
                GetBtn.GetComponentInChildren<Text>().text = "領取";
            }
        }

        public override void SetContent()
        {
            QiTianLeActDetailInfo qiTianLeActDetailInfo = (QiTianLeActDetailInfo)m_Data;
            UpdateInfo(qiTianLeActDetailInfo);
        }

        public void OnGetBtn()
        {
            IGameTextManager sys = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            // The checks run in the same order as in UpdateInfo. An unfinished activity reports
            // the condition failure even if it is also flagged as claimed.
            if (actInfo.svrInfo.bIsFinished == 0)
            {
                sys.ShowGameText(ENMGameTextID.TEXTID_GETREWARD_CONDITION_FAIL);
                return;
            }

            if (actInfo.svrInfo.bIsAwarded == 1)
            {
                sys.ShowGameText(ENMGameTextID.TEXTID_ALREADY_REWARDED);
                return;
            }

            IOperationActivitySys tmpSys = GameKernel.Get(EServiceType.OperationSys) as IOperationActivitySys;
            if (tmpSys != null)
            {
                // Only sends the request. The stored info is not changed here.
                tmpSys.GetQiTianLeActReward(actInfo);
            }
        }

        void OnActRewarded(UInt32 actId, bool success)
        {
            // Reward events for other activities are ignored by comparing their ID with this
            // item's config ID.
            if (actId != actInfo.confInfo.ID)
            {
                return;
            }
        }

    }

}
