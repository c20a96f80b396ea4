/*
 * Tooltip popup that sits beside the object it describes. SetContent stores the target's
 * RectTransform and puts the string into both texts. On Start, a coroutine waits one frame and
 * then moves inputRoot to the side of the target that faces the screen centre. After that it makes
 * Tips2 and the image visible. Any pointer press on the popup destroys it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// 文本提示Tips界面
    /// </summary>
    public class TextTips : MonoBehaviour
    {
        public Text Tips;
        public Text Tips2;
        public ContentSizeFitter czf;
        public ContentSizeFitter czf2;
        public RectTransform target;
        public RectTransform inputRoot;
        public Image img;

        void Start()
        {
            //目标在右侧则输出在左侧，反之亦然。

            GameKernel.StartMonoCoroutine(Resize());
        }

        IEnumerator Resize()
        {
            // Waiting one frame lets the sizes of the rects reflect the text set by SetContent
            // before they are read.
            yield return null;
            if (target != null && Camera.main != null)
            {
                float targetRelaPos = 0.0f;
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    Camera ui_camera = uiSys.GetUICamera().GetComponent<Camera>();
                    Vector3 targetScreenPos = ui_camera.WorldToScreenPoint(target.transform.position);
                    // This is the target's horizontal offset from the centre of the UI camera's
                    // screen. A positive value means the target is right of centre, and the popup
                    // goes on the left.
                    targetRelaPos = targetScreenPos.x - ui_camera.pixelWidth * 0.5f;
                }

                RectTransform targetRect = target;
                if (targetRelaPos > 0)
                {
                    inputRoot.transform.position = target.transform.position;
                    // The popup shifts left by half its own width, plus the distance from the
                    // target's pivot to its left edge, plus a 20-unit gap. With a root width of
                    // 200, a target width of 100 and pivot.x 0.5, that is 100 + 50 + 20 = 170. The
                    // y term lines up with the target's centre.
                    inputRoot.transform.localPosition = inputRoot.transform.localPosition - new Vector3(inputRoot.rect.width * 0.5f + targetRect.rect.width * targetRect.pivot.x + 20,
                        -targetRect.rect.height * (0.5f - targetRect.pivot.y),
                        0.0f);
                }
                else
                {
                    inputRoot.transform.position = target.transform.position;
                    // Mirror of the left case: the popup shifts right by the distance to the
                    // target's right edge. The y term gives the same vertical alignment.
                    inputRoot.transform.localPosition = inputRoot.transform.localPosition + new Vector3(inputRoot.rect.width * 0.5f + targetRect.rect.width * (1 - targetRect.pivot.x) + 20,
                        targetRect.rect.height * (0.5f - targetRect.pivot.y),
                        0.0f);
                }
            }

            SetVisiable();
        }

        private void SetVisiable()
        {
            Color oriColor = Tips.color;
            // Tips2 takes the RGB of Tips, and the image keeps its own RGB; both get alpha 255
            // once positioning is done.
            Tips2.color = new Color(oriColor.r, oriColor.g, oriColor.b, 255);
            oriColor = img.color;
            img.color = new Color(oriColor.r, oriColor.g, oriColor.b, 255);
        }

        public void OnPointDown()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_TextTips);
            }
        }

        public void SetContent(string str, GameObject go)
        {
            target = go.GetComponent<RectTransform>();
            // Strings under 15 characters switch both fitters to preferred width, so the box
            // shrinks to the text. Longer strings keep the prefab's fit mode.
            if (str.Length < 15)
            {
                czf.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
                czf2.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
            }
            Tips.text = str;
            Tips2.text = str;
        }

        void OnDestroy()
        {
            Tips = null;
            Tips2 = null;
            czf = null;
            czf2 = null;
            target = null;
            inputRoot = null;
            img = null;
        }

    }




}
