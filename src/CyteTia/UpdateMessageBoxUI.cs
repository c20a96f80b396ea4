/*
 * Handles the buttons of a modal message box. Each button handler first hides RootObj and then
 * invokes its callback with the matching parameter. ClosePanel treats the close button as Cancel
 * or OK, depending on whether the cancel button was on screen. OnDestroy clears every reference
 * and callback.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    public class UpdateMessageBoxUI : MonoBehaviour
    {
        public GameObject RootObj;
        public GameObject MidOkButton;
        public GameObject OKButton;
        public GameObject CancelButton;
        public Text MessageText;
        public GameObject BackPanel;
        public Text OKText;
        public Text CancelText;
        /// <summary>
        /// Invoked with OKpara by the mid and OK buttons, and by ClosePanel when no cancel button
        /// is shown.
        /// </summary>
        public MessageboxCallBack OnOKCallBack = null;
        public MessageboxCallBack OnCancelCallBack = null;
        public object OKpara;
        public object CancelPara;
        /// <summary>
        /// When false, ClosePanel only hides the panel and reports nothing.
        /// </summary>
        public bool IfCloseWillCancel = true;

        private void HidePanel()
        {
            if (RootObj != null)
            {
                RootObj.SetActive(false);
            }
        }

        //模态窗口中间按钮点击
        public void OnMidOKResponse()
        {
            // The mid button behaves exactly like OK: it hides the panel and passes OKpara to
            // OnOKCallBack.
            this.HidePanel();

            if (OnOKCallBack != null)
            {
                OnOKCallBack(OKpara);
            }

        }

        //模态窗口OK按钮点击
        public void OnOKResponse()
        {
            this.HidePanel();

            if (OnOKCallBack != null)
            {
                OnOKCallBack(OKpara);
            }
        }

        //模态窗口取消按钮点击
        public void OnCancelResponse()
        {
            this.HidePanel();

            if (OnCancelCallBack != null)
            {
                OnCancelCallBack(CancelPara);
            }
        }

        /// <summary>
        /// 美术关闭按钮关带模态窗口
        /// </summary>

        public void ClosePanel()
        {
            // Visibility is read before hiding, because deactivating RootObj makes
            // activeInHierarchy false for anything beneath it.
            bool cancelShown = (this.CancelButton != null) && this.CancelButton.activeInHierarchy;
            // The panel is hidden before the callback runs, as in the button handlers.
            this.HidePanel();
            if (this.IfCloseWillCancel)
            {
                // In a two-button box, closing counts as Cancel; in a single-button box, it counts
                // as OK.
                if (cancelShown)
                {
                    if (OnCancelCallBack != null)
                    {
                        OnCancelCallBack(CancelPara);
                    }
                }
                else
                {
                    if (OnOKCallBack != null)
                    {
                        OnOKCallBack(OKpara);
                    }
                }
            }
        }

        #region 释放资源段
        void OnDestroy()
        {
            // Dropping references on destroy stops callbacks and their parameters from being held
            // through this component.
            RootObj = null;
            MidOkButton = null;
            OKButton = null;
            CancelButton = null;
            MessageText = null;
            BackPanel = null;
            OKText = null;
            CancelText = null;
            OnOKCallBack = null;
            OnCancelCallBack = null;
            OKpara = null;
            CancelPara = null;
        }
        #endregion
    }
}
