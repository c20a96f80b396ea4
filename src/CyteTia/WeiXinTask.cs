/*
 * Activity entry whose completion depends only on the login platform. IsFinish is true when the
 * SNS system is available and EnterGameData.m_ePlatForm is Wechat. From that check, GetLimitTimes
 * returns 1 or 0, and GetCondition returns the completed text or an empty string. Start registers
 * StartFromChanged with OnGameStartFromChanged and OnDestroy unregisters it, so Refresh reruns
 * whenever that event fires. Invole requests UIID_Privilege_UI on UILayer_Illegal when the data
 * center is available.
 */
using CyteTia.Framework;

namespace CyteTia
{
    public class WeiXinTask : IActivity
    {
        void Start()
        {
            ISnsSys iSns = GameKernel.Get(EServiceType.SnsSys) as ISnsSys;
            if (iSns != null)
            {
                iSns.OnGameStartFromChanged.RegisterHandler(StartFromChanged);
            }
        }

        public override void Invole()
        {
            IDataCenter iData = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            if (iData != null)
            {
                Framework.Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_Privilege_UI, null, null, UILayer.UILayer_Illegal);
            }
        }

        public override int GetLimitTimes()
        {
            // 分享不受限制
            if (IsFinish())
            {
                return 1;

            }
            else
            {
                return 0;
            }
        }

        public override string GetCondition()
        {
            if (IsFinish())
            {
                return "已完成";
            }
            else
            {
                return string.Empty;
            }
        }

        void OnDestroy()
        {
            ISnsSys iSns = GameKernel.Get(EServiceType.SnsSys) as ISnsSys;
            if (iSns != null)
            {
                iSns.OnGameStartFromChanged.UnregisterHandler(StartFromChanged);
            }
        }

        /// <summary>
        /// Returns false when the SNS system is missing, even on Wechat.
        /// </summary>
        bool IsFinish()
        {
            ISnsSys iSns = GameKernel.Get(EServiceType.SnsSys) as ISnsSys;
            if (iSns == null)
            {
                return false;
            }
            if (EnterGameData.m_ePlatForm == Apollo.ApolloPlatform.Wechat)
            {
                return true;
            }
            return false;
        }

        void StartFromChanged()
        {
            Refresh();
        }
    }
}
