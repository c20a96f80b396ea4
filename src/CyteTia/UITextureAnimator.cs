/*
 * Scrolls the texture offset of an Image's material from uvBegin toward uvEnd at uvSpeed per
 * second, restarting at uvBegin until the pass count runs out, then hides the GameObject. Start
 * gives the Image its own copy of the material, and nothing animates without that copy, because it
 * is the only material this code changes. Play sets the pass count, turns on m_bPlay and resets
 * the offsets. Update does work only while m_bPlay is set, and it advances each enabled texture
 * separately.
 */
using UnityEngine;
using UnityEngine.UI;
namespace CyteTia
{
    public class UITextureAnimator:MonoBehaviour 
    {
        [System.Serializable]
        public class UITextureScrollAnimation
        {
            [Header("是否开启平移动画")]
            public bool enable = false;

            [Header("动画起始值")]
            public float uvBegin = 0f;

            [Header("滚动速度")]
            public float uvSpeed = 0.6f;

            [Header("动画终点值")]
            public float uvEnd = 1.0f;
           
            [Header("动画循环次数")]
            public long lLoopTime = long.MaxValue;
        }

        [Header("主纹理平移动画")]
        public UITextureScrollAnimation m_mainTexScrollAnim;

        [Header("次纹理平移动画")]
        public UITextureScrollAnimation m_secondTexScrollAnim;


        /// <summary>
        /// Gate for Update: Play sets it and Play(0) clears it, while ticking it in the inspector
        /// starts scrolling with the loop counts the inspector holds.
        /// </summary>
        [Header("美术同学测试动画使用，上传的时候请不要勾选")]
        public bool m_bPlay = false;

        [Header("是否自动播放")]
        public bool m_autoPlay = false;

        private Material m_UIMaterial = null;


        void Start()
        {
            Image img = gameObject.GetComponent<Image>();
            if (img != null)
            {
                if (img.material != null)
                {
                    // Uses a copy, so other images sharing the original material do not scroll
                    // too.
                    m_UIMaterial = new Material(img.material);
                    img.material = m_UIMaterial;
                }
            }

            Reset();

            if (m_autoPlay)
            {
                Play();
            }
        }
   
        public void Update()
        {
            if (!m_bPlay)
                return;

            if(m_mainTexScrollAnim.enable)
                _UpdateScrollAnimation("_MainTex", m_mainTexScrollAnim);

            if(m_secondTexScrollAnim.enable)
                _UpdateScrollAnimation("_SecondTex", m_secondTexScrollAnim);
        }

        protected void _UpdateScrollAnimation(string textureName, UITextureScrollAnimation scrollAnim)
        {
            if(m_UIMaterial != null)
            {
                Vector2 offset = m_UIMaterial.GetTextureOffset(textureName);

                // The position is read from the y offset and later written to both x and y, so the
                // texture moves diagonally.
                float uOffset = offset.y;

                // The end test follows the sign of uvSpeed, so with a negative speed the scroll
                // ends when it falls to uvEnd.
                bool bEnd = uOffset >= scrollAnim.uvEnd;
                if (scrollAnim.uvSpeed < 0.0f)
                { 
                    bEnd = uOffset <= scrollAnim.uvEnd;
                }

                if (bEnd)
                {
                    // Each arrival at uvEnd uses one pass: Play(3) gives three passes before
                    // Play(0) stops playback and deactivates the object. Either texture running
                    // out stops both.
                    scrollAnim.lLoopTime--;

                    if (scrollAnim.lLoopTime <= 0)
                    {
                        Play(0);
                    }
                    else
                    {
                        uOffset = scrollAnim.uvBegin;
                    }
                }
                else
                {
                    uOffset = offset.y + (scrollAnim.uvSpeed * Time.deltaTime);
                }

                m_UIMaterial.SetTextureOffset(textureName, new Vector2(uOffset, uOffset));
            }
        }

        public void Play(long iLoop = -1)
        {
            // 0 stops playback and hides the object, a negative value gives effectively unlimited
            // passes, and a positive value sets the same pass count on both textures.
            if (iLoop == 0)
            {
                m_bPlay = false;
                this.gameObject.SetActive(false);
            }
            else
            {
                if (iLoop < 0)
                {
                    m_mainTexScrollAnim.lLoopTime = long.MaxValue;
                    m_secondTexScrollAnim.lLoopTime = long.MaxValue;
                }
                else
                {
                    m_mainTexScrollAnim.lLoopTime = iLoop;
                    m_secondTexScrollAnim.lLoopTime = iLoop;
                }

                 m_bPlay = true;
                 if (!this.gameObject.activeSelf)
                 {
                     this.gameObject.SetActive(true);
                 }

                 Reset();
            }

        }

        /// <summary>
        /// Unity also calls a method with this name in the editor; m_UIMaterial is null at that
        /// point, so it does nothing.
        /// </summary>
        void Reset()
        {
            if (m_UIMaterial != null)
            {
                if(m_mainTexScrollAnim.enable)
                    m_UIMaterial.SetTextureOffset("_MainTex", new Vector2(m_mainTexScrollAnim.uvBegin, m_mainTexScrollAnim.uvBegin));

                if(m_secondTexScrollAnim.enable)
                    m_UIMaterial.SetTextureOffset("_SecondTex", new Vector2(m_secondTexScrollAnim.uvBegin, m_secondTexScrollAnim.uvBegin));
            }
        }

        void OnDestroy()
        {
            m_mainTexScrollAnim = null;
            m_secondTexScrollAnim = null;
            m_UIMaterial = null;
        }
    }

}
