/*
 * Places the camera behind and above a followed object each frame and points it at a spot just
 * above it. In the default mode the offset is a fixed up-and-back vector built from distanceUp and
 * distanceAway. In open-view mode the offset is instead rotated by the pitch and yaw deltas
 * written into the public fields, with total pitch clamped. The target is set by SetNewFollow or
 * found from the hero actor in Update, and either path also looks up the CameraShake on the same
 * object, which Update drives while a shake runs and which StartShake forwards to.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class ThirdPersonCameraTest : MonoBehaviour
    {
        [Header("开放视角")]
        public bool openView = false;
        [Range(0f, 100f)]
        [Header("最小距离")]
        public float minDistanceAway = 8.0f;
        [Header("最大距离")]
        [Range(0f, 100f)]
        public float maxDistanceAway = 17f;
        [Header("距离")]
        [Range(0f, 100f)]
        public float distanceAway;
        [Header("最小高度")]
        [Range(0f, 100f)]
        public float minDistanceUp = 6f;
        [Header("最大高度")]
        [Range(0f, 100f)]
        public float maxDistanceUp = 17f;
        [Header("高度")]
        [Range(0f, 100f)]
        public float distanceUp;
        [Header("最小俯仰角")]
        [Range(-45, 45)]
        public float minPitch = -45;
        [Header("最大俯仰角")]
        [Range(0, 45)]
        public float maxPitch = 45f;
        public float yaw;
        public float pitch;//俯仰角
        int nOpenView = 0;
        public GameObject followGO;

        /// <summary>
        /// Product of every open-view rotation; CalculateTargetPosition reapplies it when distances
        /// change.
        /// </summary>
        Quaternion accumulateQuaternion = Quaternion.identity;
        /// <summary>
        /// Sum of all pitch applied so far in open view, kept within minPitch..maxPitch so repeated
        /// input cannot tilt past the limits.
        /// </summary>
        float fAccumulatePitch = 0;//累计俯仰角
        CameraShake m_CameraShake;

        private Vector3 targetPosition;
        public int currentCameraIndex = -1;
        /// <summary>
        /// Starts true so the first non-shaking frame refreshes the hero's name label once; set it
        /// again to request another refresh.
        /// </summary>
        public bool bChange = true;

        public static float m_ViewScale = 1.0f; 
        public Transform follow;
        public float UpAwayRatio;

        //profiling
        public Transform[] SavedProfilingTransforms = null;

        void Awake()
        {
            gameObject.transform.position = new Vector3(0, -10000, 0);
            gameObject.SetActive(true);
            enabled = true;
        }

        void Start()
        {
            if (GameKernel.m_GameMode == EGameMode.OfflinePlay)
            {
                distanceAway = ValueUtl.m_CameraDistance;
                distanceUp = ValueUtl.m_CameraHeight;
            }
            // With the default limits this is (17 - 6) / (17 - 8) = 11 / 9, about 1.22 height per
            // unit of distance.
            UpAwayRatio = (maxDistanceUp - minDistanceUp) / (maxDistanceAway - minDistanceAway);
            targetPosition = Vector3.up * distanceUp - Vector3.forward * distanceAway;
            if (follow != null)
            {
                transform.position = follow.position + targetPosition;
            }

            if (GameKernel.m_GameMode == EGameMode.OfflinePlay)
            {
                uint nSceneID = (uint)(GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr).GetCurrentSceneID();
                pelnelix.MapConf mapConf = (GameKernel.Get(EServiceType.DataCenter) as IDataCenter).GetTableData<pelnelix.MapConf>(nSceneID, 0) as pelnelix.MapConf;
                // The current scene's map entry decides whether open view is on; the inspector
                // flag openView can also turn it on.
                nOpenView = mapConf.iOpenView;
            }
        }

        void OnDestroy()
        {
            followGO = null;
            follow = null;
            m_CameraShake = null;

            if (null != SavedProfilingTransforms)
            {
                for (int i = 0; i < SavedProfilingTransforms.Length; ++i)
                {
                    SavedProfilingTransforms[i] = null;
                }
            }
        }
        #region 开放视角
        public void EnableOpenView(bool en)
        {
            nOpenView = en ? 1 : 0;
            // The distance limit is raised to 50 whether open view is being enabled or disabled,
            // and is not set back here.
            maxDistanceAway = 50;
        }
        #endregion

        public void CalculateTargetPosition(float fNewDistanceUp,float fNewDistanceAway)
        {
            Vector3 v = Vector3.up * fNewDistanceUp - Vector3.forward * fNewDistanceAway;
            // Only targetPosition changes; the camera moves on the next Update. In open view this
            // is the way to apply new distances, because that branch only rotates the existing
            // offset.
            targetPosition = accumulateQuaternion * v;
        }

        public void SetNewFollow(GameObject obj)
        {
            followGO = obj;
            follow = followGO.transform;
            m_CameraShake = transform.GetComponent<CameraShake>();
            // The initial offset is turned by yaw about the world up axis, but a later Update in
            // the default mode replaces it with the unrotated offset.
            targetPosition = Quaternion.AngleAxis(yaw, Vector3.up) * (Vector3.up * distanceUp - Vector3.forward * distanceAway);
            targetPosition = follow.position + targetPosition;
            transform.position = targetPosition;
            UpAwayRatio = (maxDistanceUp - minDistanceUp) / (maxDistanceAway - minDistanceAway);
            if (GameKernel.m_GameMode == EGameMode.OfflinePlay)
            {
                SceneActor mainPlayerActor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
                if (mainPlayerActor != null)
                {
                    NameLabel nameLabel = UINameLabelManager.GetInstance().GetNameLable(mainPlayerActor.serialID);
                    nameLabel.SetLabelPosition();
                }
            }
        }

        void Update()
        {
            // Unity's overloaded null check also catches a destroyed transform, so the camera
            // reacquires the hero when the old target is gone; with no hero it does nothing this
            // frame.
            if (follow == null)
            {
                SceneActor mainPlayerActor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
                followGO = mainPlayerActor == null ? null : mainPlayerActor.gameObject;
                if (followGO == null) return;
                follow = followGO.transform;
                m_CameraShake = transform.GetComponent<CameraShake>();
                targetPosition = Quaternion.AngleAxis(yaw, Vector3.up) * (Vector3.up * distanceUp - Vector3.forward * distanceAway);
                targetPosition = follow.position + targetPosition;
                transform.position = targetPosition;
                UpAwayRatio = (maxDistanceUp - minDistanceUp) / (maxDistanceAway - minDistanceAway);
            }

            distanceUp = Mathf.Clamp(distanceUp, minDistanceUp, maxDistanceUp);
            distanceAway = Mathf.Clamp(distanceAway, minDistanceAway, maxDistanceAway);
            // Example: distanceAway 10 and a screen 800 pixels high give 10 / 10 * 800 / 400 = 2.
            m_ViewScale = 10.0f / distanceAway * (Screen.height / 400.0f);
            
            if(nOpenView > 0 ||  openView)
            {
                UnityEngine.Profiling.Profiler.BeginSample("CameraUpdate --> PC处理: toggle==true");
                // If the new pitch would cross a limit, it is cut to what remains: accumulated 40
                // plus pitch 10 with maxPitch 45 becomes a pitch of 5 and an accumulated 45.
                if (fAccumulatePitch + pitch >= maxPitch)
                {
                    pitch = maxPitch - fAccumulatePitch;
                    fAccumulatePitch = maxPitch;
                }
                else if (fAccumulatePitch + pitch <= minPitch)
                {
                    pitch = minPitch - fAccumulatePitch;
                    fAccumulatePitch = minPitch;
                }
                else
                {
                    fAccumulatePitch += pitch;
                }
                Quaternion quaternion = Quaternion.Euler(pitch, yaw, 0);
                // Euler(pitch, yaw, 0) turns about world axes, and the offset is rotated in place,
                // so each frame's rotation builds on the last.
                accumulateQuaternion =  quaternion * accumulateQuaternion;
                targetPosition = quaternion * targetPosition;
                transform.position = follow.position + targetPosition;
                // pitch and yaw are consumed as per-frame deltas; clearing them stops the same
                // input from rotating again next frame.
                pitch = 0;
                yaw = 0;
                UnityEngine.Profiling.Profiler.EndSample();
            }
            else
            {
                UnityEngine.Profiling.Profiler.BeginSample("CameraUpdate --> PC处理: toggle==false");
                targetPosition = Vector3.up * distanceUp - Vector3.forward * distanceAway;
                transform.position = follow.position + targetPosition;
                UnityEngine.Profiling.Profiler.EndSample();
            }
            UnityEngine.Profiling.Profiler.BeginSample("CameraUpdate --> PC处理: LookAt");
            Vector3 offset = Vector3.up * 1.5f;
            // LookAt runs before the shake update, so the jitter moves the position without
            // changing the aim taken this frame.
            transform.LookAt(follow.position + offset);
            UnityEngine.Profiling.Profiler.EndSample();

            // While shaking, CameraShakeUpdate can overwrite the position just set with the
            // position captured at StartShake plus a random offset, and on the last frame with
            // that captured position alone.
            if (m_CameraShake != null && m_CameraShake.IsCameraShaking())
            {
                UnityEngine.Profiling.Profiler.BeginSample("CameraUpdate --> PC处理: Shaking");
                m_CameraShake.CameraShakeUpdate();
                UnityEngine.Profiling.Profiler.EndSample();
            }
            else
            {
                if (bChange)
                {
                    UnityEngine.Profiling.Profiler.BeginSample("CameraUpdate --> PC处理: 更新位置");
                    if(GameKernel.m_GameMode == EGameMode.OfflinePlay)
                    {
                        SceneActor mainPlayerActor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
                        if (mainPlayerActor != null)
                        {
                            NameLabel nameLabel = UINameLabelManager.GetInstance().GetNameLable(mainPlayerActor.serialID);
                            nameLabel.SetLabelPosition();
                        }
                    } 

                    bChange = false;
                    UnityEngine.Profiling.Profiler.EndSample();
                }
            }
        }

        #region 视角
        /// <summary>
        /// 开放视角是否开
        /// </summary>
        public bool IsOpenView()
        {
            bool isOpen = false;
            if (nOpenView > 0 || openView)
            {
                isOpen = true;
            }
            return isOpen;
        }
        #endregion

        public void StartShake(float shakeTime, float swing)
        {
            // m_CameraShake is looked up only once a follow target is set, so this needs
            // SetNewFollow or a frame that found the hero first.
            m_CameraShake.StartShake(shakeTime, swing);
        }
    }
}
