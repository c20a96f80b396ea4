/*
 * Two story UI pieces. StoryChaDialog shows a character's portrait, name and line, then removes
 * itself once the configured time has passed; while it is up, the screen cover's button is turned
 * off. StoryChaText fades in a line of text with its backgrounds, holds it, fades everything out,
 * and then asks UISys to destroy it. While that text is shown, the UI camera draws the Story layer
 * instead of the UI layer, and the UI layer returns when it is destroyed. Each class keeps its
 * most recently started instance in a static field that other code can read.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using CyteTia.Framework;
using DG.Tweening;

namespace CyteTia
{
    public class StoryChaDialog : MonoBehaviour
    {
        public Text m_PortraitNameText;
        public Image m_PortraitImage;
        public Text m_DialogText;
        /// <summary>
        /// Seconds counted since the dialog was filled in. It is compared against m_TimeThershold.
        /// </summary>
        private float m_TimeElapsed;
        private float m_TimeThershold;
        private bool m_IsCountOn;    
        bralevan.C_StoryDialogConf m_conf;
        /// <summary>
        /// Set by whichever instance ran Start last, and cleared by any instance's OnDestroy.
        /// </summary>
        static StoryChaDialog m_Context = null;
        void Start()
        {
            m_Context = this;
        }

        void Update()
        {
            // A threshold of 0.1 s or less never starts the countdown, so that dialog stays until
            // something else closes it.
            if (m_IsCountOn && m_TimeThershold > 0.1f)
            {
                m_TimeElapsed += Time.deltaTime;
                // With iDialogTime 4, the dialog closes on the first frame after 4 s have passed.
                if (m_TimeElapsed > m_TimeThershold)
                {
                    m_IsCountOn = false;
                    this.gameObject.SetActive(false);
                    DestroySelf();
                }
            }
        }

        void OnDestroy()
        {
            m_conf = null;
            m_TimeElapsed = 0.0f;
            m_TimeThershold = 0.0f;
            m_IsCountOn = false;
            m_Context = null;
            m_PortraitNameText = null;
            m_PortraitImage = null;
            m_DialogText = null;
            m_conf = null;
        }

        /// <summary>
        /// Needs a config and a running StorySys. Without them the dialog is only hidden, no timer
        /// starts, and the object is not destroyed.
        /// </summary>
        public void InitWith(bralevan.C_StoryDialogConf conf)
        {
            if (conf == null || Singleton<StorySys>.Instance == null)
            {
                this.gameObject.SetActive(false);
                return;
            }
            m_conf = conf;
            //显示角色头像
            string portrait_path = Singleton<StorySys>.Instance.GetStoryDialogConfStr(conf.iPortraitPath);
            if (!string.IsNullOrEmpty(portrait_path))
            {
                // The portrait is a prefab loaded asynchronously by path plus ".prefab". Text and
                // timer are set in the callback, not here.
                IResourceManager rsm = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
                string full_path = portrait_path + ".prefab";
                rsm.LoadResource(full_path, typeof(GameObject), _OnStoryNPCPortraitLoaded);
            }
            else
            {
                // With no portrait path nothing is loaded; the callback is run directly with no
                // resource so the name, text and timer are still set.
                _OnStoryNPCPortraitLoaded(null, null, null, null);
                // Must follow the callback, which sets the portrait object active. Done in this
                // order, the portrait ends up hidden.
                this.m_PortraitImage.gameObject.SetActive(false);
            }
        }

        void _OnStoryNPCPortraitLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            if (m_conf == null || Singleton<StorySys>.Instance == null)
            {
                return;
            }
            GameObject go = null;
            // A load error is treated as no portrait: the image stays disabled, but the name, text
            // and timer are still set.
            if (error == null)
            {
                go = resource as GameObject;
            }
            // The name from the config is converted with ToVerticalText before it is shown.
            m_PortraitNameText.text = TextUtility.ToVerticalText(Singleton<StorySys>.Instance.GetStoryDialogConfStr(m_conf.iName));
            m_PortraitImage.enabled = false;
            if (go != null)
            {
                // Only the prefab's Image sprite, material and sprite size are copied. The loaded
                // prefab itself is not put into the scene.
                Image image = go.GetComponent<Image>();
                if (image != null && image.sprite != null)
                {
                    m_PortraitImage.sprite = image.sprite;
                    m_PortraitImage.material = image.material;
                    m_PortraitImage.rectTransform.sizeDelta = new Vector2(image.sprite.rect.width, image.sprite.rect.height);
                    m_PortraitImage.enabled = true;
                }
            }

            m_DialogText.text = Singleton<StorySys>.Instance.GetStoryDialogConfStr(m_conf.iDialogStr);
            this.m_PortraitImage.gameObject.SetActive(true);
            m_IsCountOn = true;
            // Restarts the countdown in Update using this config's iDialogTime.
            m_TimeThershold = m_conf.iDialogTime;
            m_TimeElapsed = 0.0f;

            // disable the cover when a short dialog appear
            if (SceenCover.GetCurScreenCover() != null)
            {
                // The cover's button stays off until DestroySelf turns it back on.
                SceenCover.GetCurScreenCover().m_ButtonCover.SetActive(false);
            }
        }

        public void DestroySelf()
        {
            if (SceenCover.GetCurScreenCover() != null)
            {
                // enable the cover again when the dialog closes
                SceenCover.GetCurScreenCover().m_ButtonCover.SetActive(true);
            }

            // Destroying the object runs OnDestroy, which also clears the static instance.
            GameObject.Destroy(this.gameObject);
        }

        public static StoryChaDialog GetStoryChaDialog()
        {
            return m_Context;
        }
    }

    public class StoryChaText : MonoBehaviour
    {
        public Text m_ChaText;
        static StoryChaText m_Context = null;
        public Image m_Bg;
        public Image m_RightBg;
        public float m_FadeInTme = 1.0f;
        public float m_StayTime = 1.0f; 
        public float m_FadeOutTime = 1.0f;
        void Start()
        {
            m_Context = this;
        }

        /// <summary>
        /// The time argument is not read. How long the text shows comes from the three inspector
        /// durations.
        /// </summary>
        public void SetChaText(string s, float time = 5.0f)
        {
            // Switches the UI camera from the UI layer to the Story layer so this text can be seen
            // on its own.
            ShowUI(false);
            m_ChaText.text = s;
            // Starts fully transparent so the tween can fade the alpha from 0 to 1 over
            // m_FadeInTme.
            m_ChaText.color = new Color(1, 1, 1, 0);
            m_ChaText.gameObject.SetActive(true);
            var tw=m_ChaText.DOColor(new Color(1, 1, 1, 1), m_FadeInTme).OnComplete(() =>
            {
                // Moving to the current x changes nothing on screen. The tween only holds the text
                // for m_StayTime seconds before the fade-out starts.
                var tw2 = m_ChaText.transform.DOLocalMoveX(m_ChaText.transform.localPosition.x, m_StayTime).OnComplete(() =>
                {
                    DoFadeOut(m_FadeOutTime);
                    return;
                });
               
            });

            ShowEffect();
            //切换左右两边图片

            if (m_Bg != null)
            {
                // The backgrounds fade in at the same time as the text, over the same m_FadeInTme.
                m_Bg.color = new Color(1, 1, 1, 0);
                m_Bg.DOColor(new Color(1, 1, 1, 1), m_FadeInTme);
            }
            if (m_RightBg != null)
            {
                m_RightBg.color = new Color(1, 1, 1, 0);
                m_RightBg.DOColor(new Color(1, 1, 1, 1), m_FadeInTme);
            }
        }

        /// <summary>
        /// Requires both an Outline and a Shadow on the text object, because both are used without
        /// a null check.
        /// </summary>
        void DoFadeOut(float t = 1.5f)
        {
            //描边shader
            Outline oln = m_ChaText.GetComponent<Outline>();
            // The shadow is switched off at once instead of fading.
            Shadow sd = m_ChaText.GetComponent<Shadow>();
            //阴影Shader
            sd.enabled=false;

            //文字淡出
            var tw1=m_ChaText.DOColor(new Color(1,1,1,0), t);//整体淡出
            //描边由原来的颜色，内凹淡出，实现所有文字透明效果
            oln.DOColor(new Color(0, 0, 0, 0), t);
            //背景图淡出

            if (m_Bg != null)
            {
                m_Bg.DOColor(new Color(1, 1, 1, 0), t);
            }
            if (m_RightBg != null)
            {
                m_RightBg.DOColor(new Color(1, 1, 1, 0), t);
            }
            //全部淡出后销毁
            tw1.OnComplete(() =>
            {
                DestroySelf();
                return;
            });
        }

        private void ShowEffect()
        {
            // The light effect appears only in the three talk scenes listed below. In any other
            // scene, nothing happens.
            int sceneID = Singleton<SceneMgr>.Instance.GetCurrentSceneID();

            if (sceneID == (int)ESceneID.Story_TalkM11)
            {
                LightEffectControl effectCtrl = this.GetComponent<LightEffectControl>();
                if (effectCtrl != null)
                {
                    effectCtrl.ShowEffect();
                    if (Singleton<StorySys>.Instance != null)
                    {
                        // The effect is moved to the Story layer, which ShowUI(false) has just
                        // made visible on the UI camera.
                        Singleton<StorySys>.Instance.ChangeLayer(effectCtrl.gameObject, LayerMask.NameToLayer("Story"));
                    }
                }
            }
            else if (sceneID == (int)ESceneID.Story_TalkM12 || sceneID == (int)ESceneID.Story_TalkJF1)
            {
                LightEffectControl effectCtrl = this.GetComponent<LightEffectControl>();
                if (effectCtrl != null)
                {
                    effectCtrl.ShowEffect();
                    if (Singleton<StorySys>.Instance != null)
                    {
                        Singleton<StorySys>.Instance.ChangeLayer(effectCtrl.gameObject,LayerMask.NameToLayer("Story"));
                    }
                }
            }                   
        }


        public void DestroySelf()
        {
            // Brings the UI layer back before the UI system destroys this panel.
            ShowUI(true);
            if (CyteTia.Framework.Singleton<UISys>.Instance != null)
            {
                // The false argument is passed on to UISys.DestroyUI.
                CyteTia.Framework.Singleton<CyteTia.UISys>.Instance.DestroyUI(UIID.UIID_StoryChaText, false);
            }
        }

        public static StoryChaText GetCurStoryChaText()
        {
            return m_Context;
        }

        void OnDestroy()
        {
            // Restores the UI layer even if the panel is destroyed before its fade-out finishes.
            ShowUI(true);
            m_ChaText = null;
            m_Bg = null;
            m_RightBg = null;
        }


        void ShowUI(bool isShow)
        {
            // The UI camera is found through UISys. With no camera found, the masks are left
            // unchanged.
            GameObject uicamera = CyteTia.Framework.Singleton<UISys>.Instance.GetUICamera();
            Camera camera = null;
            if (uicamera != null)
            {
                camera = uicamera.GetComponent<Camera>();
            }
            if(camera != null)
            {
                //hide UI 
                if (!isShow)
                {
                    // Hiding clears the UI bit and sets the Story bit. Showing does the reverse,
                    // so the two calls cancel each other out.
                    camera.cullingMask &= ~(1 << (LayerMask.NameToLayer("UI") & 31));
                    camera.cullingMask |= 1 << (LayerMask.NameToLayer("Story") & 31);
                }
                else
                {
                    camera.cullingMask |= 1 << (LayerMask.NameToLayer("UI") & 31);
                    camera.cullingMask &= ~(1 << (LayerMask.NameToLayer("Story") & 31));
                }
            }
            
        }
    }
}
