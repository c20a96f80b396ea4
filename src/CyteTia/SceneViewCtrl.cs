/*
 * Plays a sequence of camera shots using the cameras under this GameObject, then hands the view
 * back to the scene's main camera. Awake finds and disables the child cameras. Start removes the
 * UI, name-label, effect, bullet and actor layers from their culling masks and records each
 * camera's animation length, then starts a coroutine that switches to each camera in turn for that
 * length. PlaySingle hands over from the camera held in m_LastCamera to the next one. After the
 * last shot, the main camera's saved culling mask is restored and StorySys is told the story has
 * ended.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    public class SceneViewCtrl : MonoBehaviour
    {
        List<Camera> m_LstSceneViewCamera; //该场景中所有ViewCamera

        /// <summary>
        /// Shot lengths in seconds, one per camera at the same index in m_LstSceneViewCamera. An
        /// entry is added only for a camera that has an Animator, so the two lists match only when
        /// every camera has one.
        /// </summary>
        List<float> m_LstCameraTime;

        /// <summary>
        /// The camera currently showing. It starts as the main camera, and PlaySingle moves it
        /// forward one camera per shot.
        /// </summary>
        Camera m_LastCamera;

        Camera m_PriMainCamera; //当前场景中的摄像机
        /// <summary>
        /// Looked up from the scene manager on first use. While the lookup returns null, every
        /// access tries again.
        /// </summary>
        Camera m_MainSceneCamera //当前场景中的摄像机
        {
            get
            {
                if (m_PriMainCamera == null)
                {
                    ISceneMgr sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                    if (sceneMgr != null)
                    {
                        m_PriMainCamera = sceneMgr.GetSceneCamera();
                    }
                }
                return m_PriMainCamera;
            }
        }

        //摄像结束已经启动结束
        bool m_ShouldDestroy = false;
        /// <summary>
        /// The main camera's mask as it was in Awake. PlaySingle sets the main camera's mask to 0,
        /// and the value saved here is put back when the sequence ends.
        /// </summary>
        int m_MainCameraCullingMask;
        /// <summary>
        /// Layer names that _SetCameraCullingMask removes from every view camera's culling mask.
        /// </summary>
        string m_ActorAndNpcLayer = "ActorStage";
        string m_UILayer = "UI";
        string m_3DNameLabelLayer = "3DNameLabel";
        string m_EffectLayer = "Effect";
        string m_BulletLayer = "bullet";
        #region Mono

        void Awake()
        {
            // The main camera becomes the first "previous" camera, so the first PlaySingle call
            // blanks it instead of leaving it drawing under the first shot.
            if (m_MainSceneCamera != null)
            {
                m_LastCamera = m_MainSceneCamera;
                m_LastCamera.gameObject.SetActive(true);
            }
            else
            {
                Debug.Error("SceneMainCamera == null");
            }
            if (m_MainSceneCamera != null)
            {
                m_MainCameraCullingMask = m_MainSceneCamera.cullingMask;
            }

            // Without the includeInactive argument, cameras on inactive child objects are not
            // returned. Cameras on this object itself are included.
            Camera[] arryCamera = this.GetComponentsInChildren<Camera>();
            m_LstSceneViewCamera = new List<Camera>(arryCamera);
            //初始化禁用所有相机
            for (int i = 0; i < m_LstSceneViewCamera.Count; i++)
            {
                // Disabled cameras stay dark until PlaySingle turns them on one at a time.
                m_LstSceneViewCamera[i].enabled = false;
            }
        }

        void Start()
        {
            m_LstCameraTime = new List<float>();
            // The time list must exist before _SetCameraCullingMask fills it, and it must be
            // filled before PlaySceneViewAnim checks its count.
            _SetCameraCullingMask(ref m_LstSceneViewCamera);

            PlaySceneViewAnim();
        }

        void Update()
        {
        }

        void OnDestroy()
        {
            // Lets StorySys know the scene-view object is gone before the camera references are
            // dropped.
            if (CyteTia.Framework.Singleton<StorySys>.Instance != null)
            {
                CyteTia.Framework.Singleton<StorySys>.Instance.EndPreLoadScene();
            }

            if (m_LstSceneViewCamera != null)
            {
                for (int i = 0; i < m_LstSceneViewCamera.Count; i++)
                {
                    m_LstSceneViewCamera[i] = null;
                }
                m_LstSceneViewCamera.Clear();
                m_LstSceneViewCamera = null;
            }
            m_LastCamera = null;
            m_PriMainCamera = null;
        }

        #endregion

        #region Function

        /// <summary>
        /// Play multy scene view camera animation
        /// </summary> 
        public void PlaySceneViewAnim()
        {
            // Does nothing unless every camera has a shot length. For example, 3 cameras with only
            // 2 animators give counts 3 and 2, so no shots play and the main camera keeps a 0 mask
            // if one was set.
            if (m_LstCameraTime == null || m_LstSceneViewCamera == null || m_LstSceneViewCamera.Count != m_LstCameraTime.Count)
            {
                return;
            }
            // The coroutine runs on the kernel's MonoBehaviour rather than on this one.
            CyteTia.Framework.GameKernel.StartMonoCoroutine(PlayViewAni());
        }

        IEnumerator PlayViewAni()
        {
            //循环播放摄像机动画
            for (int i = 0; m_LstSceneViewCamera != null && i < m_LstSceneViewCamera.Count; i++)
            {
                PlaySingle(m_LstSceneViewCamera[i], m_LstCameraTime[i]);
                // Each wait is 0.05 s shorter than the shot, so a 3.0 s animation gives a 2.95 s
                // wait before the next camera takes over.
                yield return new WaitForSeconds(m_LstCameraTime[i] - 0.05f);
            }

            //动画播放完成,打开主相机
            if (m_MainSceneCamera != null)
            {
                // Undoes the 0 mask that PlaySingle gave the main camera when the first shot
                // started.
                m_MainSceneCamera.cullingMask = m_MainCameraCullingMask;
                m_MainSceneCamera.enabled = true;
                AudioListener lis = m_MainSceneCamera.GetComponent<AudioListener>();
                if (lis != null)
                {
                    lis.enabled = true;
                }
            }
            //关闭最后一个相机
            if (m_LastCamera != null && m_LastCamera != m_MainSceneCamera)
            {
                // After the loop m_LastCamera holds the final view camera. If the list was empty
                // it is still the main camera, which is left enabled.
                m_LastCamera.enabled = false;
                AudioListener lis = m_LastCamera.GetComponent<AudioListener>();
                if (lis != null)
                {
                    lis.enabled = false;
                }
            }

            //通知相机结束消息
            if (CyteTia.Framework.Singleton<StorySys>.Instance != null)
            {

                //显示角色（如果剧情中有隐藏角色）
                CyteTia.Framework.Singleton<StorySys>.Instance.OnEndStory();

                //恢复所有被隐藏的对象
                CyteTia.Framework.Singleton<StorySys>.Instance.UnPreformHide();
            }

            //销毁所有相机
            m_ShouldDestroy = true;

            yield break;
        }

        void PlaySingle(Camera camera, float t)
        {
            // A null camera still blanks the previous one, and m_LastCamera becomes null.
            if (camera != null)
            {
                camera.enabled = true;
            }

            //关闭上一个相机
            if (m_LastCamera != null)
            {
                // if is main camera disable culling mask.
                Animator animator;
                if (m_LastCamera == m_MainSceneCamera)
                {
                    // The main camera stays enabled but draws nothing. This keeps it alive for the
                    // hand-back at the end of PlayViewAni.
                    m_LastCamera.cullingMask = 0;
                }
                else
                {
                    // A finished view camera is blanked, disabled and its Animator stopped, so it
                    // no longer draws or animates.
                    m_LastCamera.cullingMask = 0;
                    m_LastCamera.enabled = false;
                    animator = m_LastCamera.GetComponent<Animator>();
                    if (animator != null)
                    {
                        animator.enabled = false;
                    }
                }
                // Only the newly active camera's AudioListener is left on, so one listener is
                // active at a time.
                AudioListener lastListener = m_LastCamera.GetComponent<AudioListener>();
                if (lastListener != null)
                {
                    lastListener.enabled = false;
                }
            }
            // Must come after the previous camera is shut down, because that code reads
            // m_LastCamera.
            m_LastCamera = camera;

            Animator na;
            AudioListener naListener; ;
            if (camera != null)
            {
                na = camera.GetComponent<Animator>();
                naListener = camera.GetComponent<AudioListener>();
            }
            else
            {
                na = null;
                naListener = null;
            }

            //播放
            if (na != null)
            {
                //重新播放
                na.enabled = true;
                // The animator was disabled in _SetCameraCullingMask. Enabling it here and calling
                // Play with the state that layer 0 reports starts the shot.
                AnimatorStateInfo state = na.GetCurrentAnimatorStateInfo(0);
                na.Play(state.nameHash);
            }
            if (naListener != null)
            {
                naListener.enabled = true;
            }
        }

        void _SetCameraCullingMask(ref List<Camera> cameras)
        {
            if (cameras == null || CyteTia.Framework.Singleton<StorySys>.Instance == null)
            {
                return;
            }
            //计算摄像机动画播放总时间
            float sum = 0.0f;
            // Each mask clears bit (layer & 31). A layer name that does not exist gives -1, and -1
            // & 31 is 31, so bit 31 is cleared instead.
            for (int i = 0; i < cameras.Count; i++)
            {
                //设置当前摄像机剔除层，屏蔽UI、角色和NPC层
                cameras[i].cullingMask &= ~(1 << (LayerMask.NameToLayer(this.m_UILayer) & 31));
                cameras[i].cullingMask &= ~(1 << (LayerMask.NameToLayer(this.m_3DNameLabelLayer) & 31));
                cameras[i].cullingMask &= ~(1 << (LayerMask.NameToLayer(this.m_EffectLayer) & 31));
                cameras[i].cullingMask &= ~(1 << (LayerMask.NameToLayer(this.m_BulletLayer) & 31));
                cameras[i].cullingMask &= ~(1 << (LayerMask.NameToLayer(this.m_ActorAndNpcLayer) & 31));
                // Every view camera's far clip distance is limited to 200 units.
                cameras[i].farClipPlane = 200.0f;

                //动画时间
                Animator an = cameras[i].GetComponent<Animator>();
                float per;
                if (an != null)
                {
                    // StorySys gives the clip length, which becomes this shot's duration and its
                    // wait in PlayViewAni.
                    per = CyteTia.Framework.Singleton<StorySys>.Instance.GetAnimationLen(an);
                    m_LstCameraTime.Add(per);
                    // AlwaysAnimate keeps the animator updating even when the camera's object is
                    // not visible. The animator then stays off until PlaySingle turns it on.
                    an.cullingMode = AnimatorCullingMode.AlwaysAnimate;
                    an.enabled = false;
                    sum += per;
                }
                // Listeners start off, and PlaySingle turns them on one camera at a time.
                AudioListener naListener = cameras[i].GetComponent<AudioListener>();
                if (naListener != null)
                {
                    naListener.enabled = false;
                }
            }
        }
        #endregion
    }
}
