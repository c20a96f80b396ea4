/*
 * Shows a confirmation tip whose OK button stays greyed out for a five-second countdown. Start
 * fills the message from the game text table using TipId and greys OK. Update counts mDuration
 * down, redraws the seconds label at most once per mUpdateIntv, and re-enables OK once the time
 * reaches zero. OK asks the qunying system to answer the tip and then closes the UI; Cancel only
 * closes it.
 */
using UnityEngine;
using UnityEngine.UI;
using pelnelix;
using net;
using CyteTia;

namespace CyteTia
{
    public class QunYingLeaveTip : MonoBehaviour
    {
        public int TipId; //GTID_QUNYING_LEAVE_TIP

        public UnityEngine.UI.Text TextContent;
        public UnityEngine.UI.Text TextLeftTime;
        public GameObject BtnOk;
        public GameObject BtnCancel;

        // Use this for initialization
        void Start()
        {
            TextContent.text = string.Empty;
            TextLeftTime.text = string.Empty;
            CyteTia.UI_Utl.SetButtonGrey(BtnOk, true);
            IGameTextManager gameTextManager = (IGameTextManager)CyteTia.Framework.GameKernel.Get(EServiceType.GameTextManager);
            if (gameTextManager != null)
            {
                TextContent.text = gameTextManager.GetGameText((ENMGameTextID)TipId);
            }
        }

        //剩余操作时间
        private float mLastUpdateTime = 0;
        /// <summary>
        /// The countdown length in seconds; Update decreases it by Time.deltaTime on every frame.
        /// </summary>
        private float mDuration = 5;
        private float mUpdateIntv = 1;
        // Update is called once per frame
        void Update()
        {
            if (mDuration > 0)
            {
                // mLastUpdateTime starts at 0, so the label is usually drawn on the first frame.
                // It shows the remaining time truncated: 3.7 s left is drawn as "3秒".
                if (Time.time > (mLastUpdateTime + mUpdateIntv))
                {
                    mLastUpdateTime = Time.time;
                    TextLeftTime.text = string.Format("{0}秒", (int)mDuration);
                }
                mDuration -= Time.deltaTime;
            }
            else
            {
                // After the countdown ends, this branch runs again on every later frame.
                TextLeftTime.text = string.Empty;
                CyteTia.UI_Utl.SetButtonGrey(BtnOk, false);
            }
        }

        public void OnClickCancel()
        {
            Framework.Singleton<CyteTia.UISys>.Instance.DestroyUI(CyteTia.UIID.UIID_QunYingLeaveTip);
        }

        public void OnClickOk()
        {
            IQunyingSys iQunyingSys = CyteTia.Framework.GameKernel.Get(EServiceType.QunyingSys) as IQunyingSys;
            if (iQunyingSys != null)
            {
                iQunyingSys.ReqAnswerLeaveTip();
            }
            // The UI is closed even when the qunying system cannot be found and no request was
            // sent.
            Framework.Singleton<CyteTia.UISys>.Instance.DestroyUI(CyteTia.UIID.UIID_QunYingLeaveTip);
        }

        void OnDestroy()
        {
            TextContent = null;
            TextLeftTime = null;
            BtnOk = null;
            BtnCancel = null;
        }

    }
}
