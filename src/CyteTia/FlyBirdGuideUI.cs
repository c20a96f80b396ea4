/*
 * Shows a guide hand that sweeps across a command bar once, then closes its own UI. Start
 * schedules DoTween three seconds later; DoTween turns on ShowObject and chains the hand's moves
 * into one DOTween sequence. When the sequence completes, OnGuideComplete asks the UI service to
 * destroy the panel.
 */
#region 引用
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

using CyteTia;
using CyteTia.Framework;
using DG.Tweening;
#endregion

namespace CyteTia
{
    public class FlyBirdGuideUI : MonoBehaviour
    {
        public GameObject ShowObject;
        public Image GuideHand;

        /// <summary>
        /// 命令条左上角的坐标
        /// </summary>
        public Vector3 LeftTop;
        /// <summary>
        /// 命令条右上上角的坐标
        /// </summary>
        public Vector3 RightTop;

        /// <summary>
        /// Local position the hand jumps to between the two sweeps.
        /// </summary>
        public Vector3 Center;

        void Start()
        {
            Invoke("DoTween", 3f);            
        }

        void OnDestroy()
        {
            // Cancels the pending DoTween so it cannot run if the object is destroyed within the
            // three-second delay.
            CancelInvoke("DoTween");

            ShowObject = null;
            GuideHand = null;
        }

        /// <summary>
        /// 进行飞鸽图标的导航动画
        /// </summary>
        void DoTween()
        {
            ShowObject.SetActive(true);
            // Timeline: 1.5s eased move to LeftTop, 0.5s pause, 0.1s snap to Center, 1.5s eased
            // move to RightTop, 0.5s pause, so the panel closes about 4.1s after DoTween runs.
            Sequence mySequence = DOTween.Sequence();
            Tweener moveTweener = GuideHand.transform.DOLocalMove(LeftTop, 1.5f).SetEase(Ease.InSine);
            mySequence.Append(moveTweener);
            mySequence.AppendInterval(0.5f);
            Tweener tweener1 = GuideHand.transform.DOLocalMove(Center, 0.1f);
            mySequence.Append(tweener1);
            Tweener tweener = GuideHand.transform.DOLocalMove(RightTop, 1.5f).SetEase(Ease.InSine);
            mySequence.Append(tweener);
            mySequence.AppendInterval(0.5f);
            mySequence.OnComplete(OnGuideComplete);
        }

        void OnGuideComplete()
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_FlyBirdGuide, false);
            }
        }
    }
}
