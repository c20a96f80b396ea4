/*
 * Lays out a guide overlay around a target UI element: a tip box with text beside the target and a
 * highlight effect on top of it. ApplyeGuide is the entry point; it first places the tip, whose
 * position _CalculateTextboxPosition derives from the target's centre and size and the tip's own
 * rect, then activates and places one effect chosen by its type. The caller supplies the target
 * position, size and anchors, which are copied onto the tip and the effect so both line up with
 * the target. The overlay never blocks input, since its raycast filter rejects every point.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using UnityEngine.Events;
using DG;
using DG.Tweening;
using static CyteTia.TaskGuide;
using net;

namespace CyteTia
{
    /// <summary>
    /// Tip and effect objects are only activated and placed in this class; nothing here deactivates
    /// them.
    /// </summary>
    public class TaskGuideUI : MonoBehaviour, ICanvasRaycastFilter
    {
        // 提示文本 - 向下
        public GameObject m_TextTipsDown;

        // 提示文本 - 向上
        public GameObject m_TextTipsUp;

        // 圆形特效
        public GameObject m_RoundEffect;

        // 方形特效
        public GameObject m_SquareEffect;

        // 矩形特效 - 长宽比为3.4
        public GameObject m_RectangleEffectRatio1;

        // 矩形特效 - 长宽比为1.6
        public GameObject m_RectangleEffectRatio2;

        // 矩形特效 - 长宽比为2
        public GameObject m_RectangleEffectRatio3;


        /// <summary>
        /// 检测本次触摸点是否能穿透（穿透返回false，不可穿透返回true）
        /// </summary>
        public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
        {
            // Returning false for every point makes the overlay invalid for raycasts everywhere,
            // so all touches pass through to the UI beneath.
            return false;
        }

        /// <summary>
        /// 应用引导界面
        /// </summary>
        /// <param name="taskGuideInfo">任务引导结构体</param>
        /// <param name="vGuideTargetPosition">需要引导的对象的位置中心</param>
        /// <param name="vGuideTargetSize">需要引导的对象的大小</param>
        /// <param name="anchorMax">根据传过来的 RectTransform 计算得出的 锚点最大坐标</param>
        /// <param name="anchorMin">根据传过来的 RectTransform 计算得出的 锚点最小坐标</param>
        /// <param name="guideEffectType">引导特效的类型</param>
        public void ApplyeGuide(TaskGuideInfo taskGuideInfo, Vector3 vGuideTargetPosition, Vector2 vGuideTargetSize, Vector2 anchorMax, Vector2 anchorMin, GuideEffectType guideEffectType)
        {
            // A null info skips both the text and the effect, leaving the overlay as it was.
            if (taskGuideInfo != null)
            {
                // 处理引导文本
                _ProcessingGuideText(taskGuideInfo, vGuideTargetPosition, vGuideTargetSize, anchorMax, anchorMin);

                // 处理引导特效
                _ProcessingGuideEffect(vGuideTargetPosition, anchorMax, anchorMin, guideEffectType);
            }
        }

        /// <summary>
        /// 处理引导文本
        /// </summary>
        /// <param name="taskGuideInfo">taskGuideInfo 任务引导结构体</param>
        /// <param name="vGuideTargetPosition">需要引导的对象的位置中心</param>
        /// <param name="vGuideTargetSize">需要引导的对象的大小</param>
        /// <param name="anchorMax">根据传过来的 RectTransform 计算得出的 锚点最大坐标</param>
        /// <param name="anchorMin">根据传过来的 RectTransform 计算得出的 锚点最小坐标</param>
        private void _ProcessingGuideText(TaskGuideInfo taskGuideInfo, Vector3 vGuideTargetPosition, Vector2 vGuideTargetSize, Vector2 anchorMax, Vector2 anchorMin)
        {
            // 根据 TaskGuideInfo结构体中引导文本的位置父控件的锚点来计算其位置
            Vector2 vTextboxPosition = _CalculateTextboxPosition(taskGuideInfo, vGuideTargetPosition, vGuideTargetSize);

            // 判断是否需要源外围对称(True = 绕Y轴旋转180°)
            bool bTextLocation = false;
            // A tip on the right is the same tip box mirrored: it is turned 180° about the Y axis
            // instead of using a separate prefab.
            if (taskGuideInfo.m_eTextLocation == TextLocation.TEXT_LOCATION_RIGHT)
            {
                bTextLocation = true;
            }

            // 文本组件
            GameObject objTextGameObject = null;
            RectTransform currentRectTransform = null;
            // Only an UP location uses the upper tip object; LEFT, RIGHT, DOWN and any other value
            // use the lower one.
            if (taskGuideInfo.m_eTextLocation == TextLocation.TEXT_LOCATION_UP)
            {
                m_TextTipsUp.SetActive(true);

                // 获取相应对象中的Text组件
                objTextGameObject = m_TextTipsUp.transform.Find("Text").gameObject;

                // 动态定位锚点
                currentRectTransform = m_TextTipsUp.GetComponent<RectTransform>();
                // The tip takes the same anchors the caller computed for the target, so it is
                // positioned in the same anchor frame.
                currentRectTransform.anchorMax = anchorMax;
                currentRectTransform.anchorMin = anchorMin;

                // 动态指定引导文本位置
                m_TextTipsUp.transform.localPosition = new Vector3(vTextboxPosition.x, vTextboxPosition.y, m_TextTipsDown.transform.position.z);

                // The z just set comes from the lower tip's world position, not from the upper tip
                // itself.
                if (bTextLocation)
                {
                    m_TextTipsUp.transform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
                }
            }
            else
            {
                // This branch serves left, right and down tips, so the mirrored right-hand case
                // always lands here.
                m_TextTipsDown.SetActive(true);

                // 获取相应对象中的Text组件
                objTextGameObject = m_TextTipsDown.transform.Find("Text").gameObject;

                // 动态定位锚点
                currentRectTransform = m_TextTipsDown.GetComponent<RectTransform>();
                currentRectTransform.anchorMax = anchorMax;
                currentRectTransform.anchorMin = anchorMin;

                // 动态指定引导文本位置
                m_TextTipsDown.transform.localPosition = new Vector3(vTextboxPosition.x, vTextboxPosition.y, 0f);

                if (bTextLocation)
                {
                    m_TextTipsDown.transform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
                }
            }

            // The label is the child named "Text" under whichever tip box was chosen above.
            if (objTextGameObject)
            {
                Text textItem = objTextGameObject.GetComponent<Text>();
                if (textItem)
                {
                    textItem.text = taskGuideInfo.m_strTextDescription;

                    // The label is also turned 180° inside its mirrored parent; the two rotations
                    // cancel, so the text reads normally while the box is flipped.
                    if (bTextLocation)
                    {
                        textItem.transform.localRotation = Quaternion.Euler(new Vector3(0f, 180f, 0f));
                    }
                }
            }
        }

        /// <summary>
        /// 处理引导特效
        /// </summary>
        /// <param name="vEffectPosition">特效位置（与目标控件的位置保持一致）</param>
        /// <param name="anchorMax">根据传过来的 RectTransform 计算得出的 锚点最大坐标</param>
        /// <param name="anchorMin">根据传过来的 RectTransform 计算得出的 锚点最小坐标</param>
        /// <param name="guideEffectType">引导特效的类型</param>
        private void _ProcessingGuideEffect(Vector3 vEffectPosition, Vector2 anchorMax, Vector2 anchorMin, GuideEffectType guideEffectType)
        {
            RectTransform currentRectTransform = null;

            GameObject roundEffectObject1 = null;
            GameObject roundEffectObject2 = null;
            GameObject roundEffectObject3 = null;
            GameObject roundEffectObject4 = null;

            // Exactly one effect is activated per call; a type with no matching case activates
            // none.
            switch (guideEffectType)
            {
                case GuideEffectType.GUIDE_EFFECT_ROUND:
                    {
                        m_RoundEffect.SetActive(true);

                        // 获取相应对象中的子对象
                        roundEffectObject1 = m_RoundEffect.transform.Find("D_UIK_01").gameObject;
                        roundEffectObject2 = m_RoundEffect.transform.Find("D_UIK_02").gameObject;
                        roundEffectObject3 = m_RoundEffect.transform.Find("D_UIK_03").gameObject;
                        roundEffectObject4 = m_RoundEffect.transform.Find("D_UIK_04").gameObject;

                        // Only the first two round-effect children receive the target's anchors;
                        // the third and fourth keep their own.
                        if (roundEffectObject1 != null)
                        {
                            // 动态定位锚点
                            currentRectTransform = roundEffectObject1.GetComponent<RectTransform>();
                            currentRectTransform.anchorMax = anchorMax;
                            currentRectTransform.anchorMin = anchorMin;
                        }

                        if (roundEffectObject2 != null)
                        {
                            // 动态定位锚点
                            currentRectTransform = roundEffectObject2.GetComponent<RectTransform>();
                            currentRectTransform.anchorMax = anchorMax;
                            currentRectTransform.anchorMin = anchorMin;
                        }

                        // 动态指定引导特效位置
                        if (roundEffectObject1 != null && roundEffectObject2 != null && roundEffectObject3 != null && roundEffectObject4 != null)
                        {
                            // All four children are moved to the target position together, and
                            // only when all four were found.
                            roundEffectObject1.transform.localPosition = vEffectPosition;
                            roundEffectObject2.transform.localPosition = vEffectPosition;
                            roundEffectObject3.transform.localPosition = vEffectPosition;
                            roundEffectObject4.transform.localPosition = vEffectPosition;
                        }
                        break;
                    }

                // The square case and the three rectangle cases share one pattern: activate a
                // single object, give it the target's anchors and move it to the target position.
                case GuideEffectType.GUIDE_EFFECT_SQUARE:
                    {
                        m_SquareEffect.SetActive(true);

                        // 动态定位锚点
                        currentRectTransform = m_SquareEffect.GetComponent<RectTransform>();
                        currentRectTransform.anchorMax = anchorMax;
                        currentRectTransform.anchorMin = anchorMin;

                        // 动态指定引导特效位置
                        m_SquareEffect.transform.localPosition = vEffectPosition;
                        break;
                    }

                case GuideEffectType.GUIDE_EFFECT_RECTANGLE_RATIO1:
                    {
                        m_RectangleEffectRatio1.SetActive(true);

                        // 动态定位锚点
                        currentRectTransform = m_RectangleEffectRatio1.GetComponent<RectTransform>();
                        currentRectTransform.anchorMax = anchorMax;
                        currentRectTransform.anchorMin = anchorMin;

                        // 动态指定引导特效位置
                        m_RectangleEffectRatio1.transform.localPosition = vEffectPosition;
                        break;
                    }

                case GuideEffectType.GUIDE_EFFECT_RECTANGLE_RATIO2:
                    {
                        m_RectangleEffectRatio2.SetActive(true);

                        // 动态定位锚点
                        currentRectTransform = m_RectangleEffectRatio2.GetComponent<RectTransform>();
                        currentRectTransform.anchorMax = anchorMax;
                        currentRectTransform.anchorMin = anchorMin;

                        // 动态指定引导特效位置
                        m_RectangleEffectRatio2.transform.localPosition = vEffectPosition;
                        break;
                    }

                case GuideEffectType.GUIDE_EFFECT_RECTANGLE_RATIO3:
                    {
                        m_RectangleEffectRatio3.SetActive(true);

                        // 动态定位锚点
                        currentRectTransform = m_RectangleEffectRatio3.GetComponent<RectTransform>();
                        currentRectTransform.anchorMax = anchorMax;
                        currentRectTransform.anchorMin = anchorMin;

                        // 动态指定引导特效位置
                        m_RectangleEffectRatio3.transform.localPosition = vEffectPosition;
                        break;
                    }
            }
        }

        /// <summary>
        /// 计算引导界面文本框位置
        /// </summary>
        private Vector2 _CalculateTextboxPosition(TaskGuideInfo taskGuideInfo, Vector3 vGuideTargetPosition, Vector2 vGuideTargetSize)
        {
            // 引导文本的坐标
            float posTextX = 0.0f;
            float posTextY = 0.0f;

            // The tip size is always read from the lower tip object, even when the upper tip will
            // be shown.
            RectTransform currentRectTransform = m_TextTipsDown.GetComponent<RectTransform>();
            // Example with target centre (100, 50), target size (80, 40) and tip size 200×60: LEFT
            // gives (100-40-100, 50-20) = (-40, 30); RIGHT gives (240, 30); UP gives (100-100,
            // 50+20+30) = (0, 100); DOWN gives (0, 50-20-30) = (0, 0).
            switch (taskGuideInfo.m_eTextLocation)
            {
                // Half the target width plus half the tip width to the left of the target centre,
                // with y at the target's bottom edge.
                case TextLocation.TEXT_LOCATION_LEFT:
                    {
                        posTextX = vGuideTargetPosition.x - (vGuideTargetSize.x / 2) - (currentRectTransform.rect.width / 2);
                        posTextY = vGuideTargetPosition.y - (vGuideTargetSize.y / 2);
                        break;
                    }

                case TextLocation.TEXT_LOCATION_RIGHT:
                    {
                        posTextX = vGuideTargetPosition.x + (vGuideTargetSize.x / 2) + (currentRectTransform.rect.width / 2);
                        posTextY = vGuideTargetPosition.y - (vGuideTargetSize.y / 2);
                        break;
                    }

                // Horizontally offset by half the tip width, and vertically half the target height
                // plus half the tip height above the centre.
                case TextLocation.TEXT_LOCATION_UP:
                    {
                        posTextX = vGuideTargetPosition.x - (currentRectTransform.rect.width / 2);
                        posTextY = vGuideTargetPosition.y + (vGuideTargetSize.y / 2) + (currentRectTransform.rect.height / 2);
                        break;
                    }

                case TextLocation.TEXT_LOCATION_DOWN:
                    {
                        posTextX = vGuideTargetPosition.x - (currentRectTransform.rect.width / 2);
                        posTextY = vGuideTargetPosition.y - (vGuideTargetSize.y / 2) - (currentRectTransform.rect.height / 2);
                        break;
                    }
            }

            // A location matching no case leaves both coordinates at 0, so the tip is placed at
            // (0, 0).
            Vector2 vTextboxPosition = new Vector2(posTextX, posTextY);

            return vTextboxPosition;
        }
    }
}
