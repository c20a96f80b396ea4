/*
 * Plays a one-shot sliding caption. PlayScrollText clones one of two things under the mask: the
 * Text template at the given index, or the vertical-text object when the index is out of range. It
 * sizes the mask to the clone and tweens mask and clone from opposite offsets back to zero, so the
 * mask wipes across the text. When the mask tween finishes, OnStartStay waits for the stay time
 * and then destroys the whole GameObject. The last instance to run Start can be reached through a
 * static accessor.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

namespace CyteTia
{
    public class StoryScrollText : MonoBehaviour
    {
        /// <summary>
        /// 滚动文字图集
        /// </summary>
        [Header("文字图片资源")]
        public Sprite[] m_SrollImgSprite;

        /// <summary>
        /// 滚动文字图对应的材质球
        /// </summary>
        [Header("文字图片对应的材质资源")]
        public Material[] m_ScrollImgMaterial;

        /// <summary>
        /// 文字Text
        /// </summary>
        [Header("Text资源")]
        public Text[] m_TextSrc;

        /// <summary>
        /// 大的竖排Text
        /// </summary>
        [Header("大的竖排Text资源")]
        public GameObject m_VerticalTextObj;

        /// <summary>
        /// 显示的区域
        /// </summary>
        public RectTransform m_MaskRT;
        /// <summary>
        /// 滚动文字图片
        /// </summary>
        public RectTransform m_TextImgTrans;

        /// <summary>
        /// Set in Start and cleared in OnDestroy, so GetStoryScrollText returns null before the
        /// first frame and after destruction. With several instances it holds whichever ran Start
        /// last.
        /// </summary>
        private static StoryScrollText m_Context = null;
        /// <summary>
        /// 一闪而过的持续时间
        /// </summary>
        private float m_ScrollTime = 5.0f;

        /// <summary>
        /// 动画停留时间
        /// </summary>
        private float m_StayTime = 5.0f;

        /// <summary>
        /// 选中滚动文字精灵
        /// </summary>
        private int m_SpriteIndex = -1;

        //------------------------  继承自MontoBehaviour的方法 Start -----------------------------------------------
        void Start()
        {
            m_Context = this;
        }

        void OnDestroy()
        {
            m_SpriteIndex = -1;
            m_ScrollTime = 5.0f;
            m_Context = null;

            if (m_SrollImgSprite != null)
            {
                for (int i = 0; i < m_SrollImgSprite.Length; i++)
                {
                    m_SrollImgSprite[i] = null;
                }

                m_SrollImgSprite = null;
            }

            if (m_ScrollImgMaterial != null)
            {
                for (int i = 0; i < m_ScrollImgMaterial.Length; i++)
                {
                    m_ScrollImgMaterial[i] = null;
                }

                m_ScrollImgMaterial = null;
            }

            if (m_TextSrc != null)
            {
                for (int i = 0; i < m_TextSrc.Length; i++)
                {
                    m_TextSrc[i] = null;
                }

                m_TextSrc = null;
            }

            m_VerticalTextObj = null;
            m_MaskRT = null;
            m_TextImgTrans = null;
        }
        //------------------------  继承自MontoBehaviour的方法 End -----------------------------------------------

        /// <summary>
        /// 重置
        /// </summary>
        public void Reset()
        {
            // Puts the mask and the text image back at the origin and hides the image. m_StayTime
            // is not reset here, so the last stay time carries over.
            m_MaskRT.localPosition = Vector3.zero;
            m_TextImgTrans.localPosition = Vector3.zero;

            m_TextImgTrans.gameObject.SetActive(false);
            m_SpriteIndex = -1;
            m_ScrollTime = 5.0f;
        }

        /// <summary>
        /// 播放滚动文字
        /// </summary>
        /// <param name="spName"></param>
        /// <param name="direction"></param>
        /// <param name="m_ScrollTime"></param>
        public void PlayScrollText(string spName, EnmScrollTextType direction = EnmScrollTextType.eRToL, float m_ScrollTime = 5.0f)
        {
        }

        /// <summary>
        /// The index picks a template from m_TextSrc. A negative or too-large index, including -1,
        /// takes the vertical-text path instead. Each call adds another clone under the mask.
        /// </summary>
        public void PlayScrollText(int index = 0, EnmScrollTextType direction = EnmScrollTextType.eRToL, float m_ScrollTime1 = 5.0f, float m_StayTime1 = 5.0f)
        {
            m_SpriteIndex = index;
            m_ScrollTime = m_ScrollTime1;
            m_StayTime = m_StayTime1;

            float size_x = 0;
            float size_y = 0;
            RectTransform textTrans = null;

            if (m_SpriteIndex >= 0 && m_SpriteIndex < m_TextSrc.Length)
            {
                var srcText = m_TextSrc[m_SpriteIndex];

                // SetParent keeps the world position by default, so the scale and local position
                // of the clone are reset after parenting.
                Text newText = Instantiate(srcText) as Text;
                if (newText != null)
                {
                    newText.transform.SetParent(m_MaskRT.transform);
                    newText.transform.localScale = Vector3.one;
                    textTrans = newText.GetComponent<RectTransform>();

                    var m_MaskRTTrans = m_MaskRT.GetComponent<RectTransform>();
                    if (m_MaskRTTrans != null && textTrans != null)
                    {
                        // The mask takes the clone's width and height so its window matches one
                        // copy of the text. The same size is used as the slide distance below.
                        m_MaskRTTrans.sizeDelta = new Vector2(textTrans.rect.width, textTrans.rect.height);
                        size_x = textTrans.rect.width;
                        size_y = textTrans.rect.height;
                    }

                    newText.transform.localPosition = Vector3.zero;
                    newText.gameObject.SetActive(true);
                }
            }
            else
            {
                // 竖排文字特殊处理
                var tempObj = Instantiate(m_VerticalTextObj) as GameObject;
                if (tempObj != null)
                {
                    tempObj.transform.SetParent(m_MaskRT.transform);
                    tempObj.transform.localScale = Vector3.one;
                    textTrans = tempObj.GetComponent<RectTransform>();

                    var m_MaskRTTrans = m_MaskRT.GetComponent<RectTransform>();
                    if (m_MaskRTTrans != null && textTrans != null)
                    {
                        m_MaskRTTrans.sizeDelta = new Vector2(textTrans.rect.width, textTrans.rect.height);
                        size_x = textTrans.rect.width;
                        size_y = textTrans.rect.height;
                    }

                    tempObj.transform.localPosition = Vector3.zero;
                    tempObj.SetActive(true);
                }
            }

            // Reached when no clone was made or it has no RectTransform. Nothing is animated and
            // no destruction is scheduled.
            if (textTrans == null)
            {
                return;
            }

            Tweener tempTween = null;
            switch (direction)
            {
                // 从右往左
                case EnmScrollTextType.eRToL:
                    {
                        // Example with a 300-wide text: the mask starts at x=300 and the clone at
                        // x=-300 inside it. As both move to 0, their sum stays 0, so the text
                        // stays still while the mask window slides left over it and reveals it
                        // from right to left.
                        m_MaskRT.transform.localPosition = new Vector3(size_x, 0, 0);
                        textTrans.transform.localPosition = -m_MaskRT.transform.localPosition;

                        // Only the mask tween is kept for the completion callback. The clone's
                        // tween uses the same duration, so both finish together.
                        tempTween = m_MaskRT.transform.DOLocalMoveX(0, m_ScrollTime);
                        textTrans.transform.DOLocalMoveX(0, m_ScrollTime);
                    }
                    break;
                // 从左往右
                case EnmScrollTextType.eLToR:
                    {
                        // Mirror of the right-to-left case: the mask starts at minus the width, so
                        // the text is revealed from left to right.
                        m_MaskRT.transform.localPosition = new Vector3(-size_x, 0, 0);
                        textTrans.transform.localPosition = -m_MaskRT.transform.localPosition;

                        tempTween = m_MaskRT.transform.DOLocalMoveX(0, m_ScrollTime);
                        textTrans.transform.DOLocalMoveX(0, m_ScrollTime);
                    }
                    break;
                // 从上往下
                case EnmScrollTextType.eTToB:
                    {
                        // Vertical slide that uses the height: the mask starts above by size_y and
                        // moves down on Y to 0.
                        m_MaskRT.transform.localPosition = new Vector3(0, size_y, 0);
                        textTrans.transform.localPosition = -m_MaskRT.transform.localPosition;

                        tempTween = m_MaskRT.transform.DOLocalMoveY(0, m_ScrollTime);
                        textTrans.transform.DOLocalMoveY(0, m_ScrollTime);
                    }
                    break;
                // 从下往上
                case EnmScrollTextType.eBToT:
                    {
                        // Same as above but starts below by size_y, so the reveal runs upward.
                        m_MaskRT.transform.localPosition = new Vector3(0, -size_y, 0);
                        textTrans.transform.localPosition = -m_MaskRT.transform.localPosition;

                        tempTween = m_MaskRT.transform.DOLocalMoveY(0, m_ScrollTime);
                        textTrans.transform.DOLocalMoveY(0, m_ScrollTime);
                    }
                    break;
            }

            {
                // 结束之后销毁对象
                if (tempTween != null)
                {
                    // A direction outside the four cases leaves tempTween null, so no stay phase
                    // follows and the clone stays at the origin.
                    tempTween.OnComplete(OnStartStay);
                }
            }
        }

        public void OnStartStay()
        {
            Tween tempTween = null;
            // Tweening X to its current value moves nothing and acts as a timer. After m_StayTime
            // the whole GameObject, clones included, is destroyed.
            tempTween = m_MaskRT.DOLocalMoveX(m_MaskRT.transform.localPosition.x, m_StayTime);
            tempTween.OnComplete(DestroySelf);
        }

        public void DestroySelf()
        {
            Destroy(this.gameObject);
        }

        public static StoryScrollText GetStoryScrollText()
        {
            return m_Context;
        }

        /// <summary>
        /// Returns null and logs when the array is null or empty, or the index is outside it. For
        /// example, index 2 with two materials fails because Length &lt;= index.
        /// </summary>
        private Material GetMaterialAt(int index)
        {
            if (m_ScrollImgMaterial == null || 
                m_ScrollImgMaterial.Length == 0 || 
                m_ScrollImgMaterial.Length <= index || 
                index < 0)
            {
                Debug.Error("dev: 找不到劇情文字材質資源 index:{0} 當前材質數組長度:{1}", index, m_ScrollImgMaterial != null ? m_ScrollImgMaterial.Length : 0);
                return null;
            }
            else
            {
                return m_ScrollImgMaterial[index];
            }
        }
    }
}
