/*
 * Drives an orbiting third-person camera around a followed object, plus a separate blur helper for
 * render textures. ThirdPersonFreeCamera keeps yaw, pitch, distance and a height offset; drag and
 * zoom input change them, and each LateUpdate turns them into an offset vector, pulls the camera
 * in on layered obstacles, lifts it over overlapping trigger colliders, then places it and looks
 * at the target. While auto path finding runs, or after Reset, nested Merge objects animate the
 * angles and distance toward the character's heading and initial values; manual input takes
 * priority and stops path-finding merging. The path-finding event also toggles an occlusion
 * material on the destination NPC. UICameraEffect creates a material from a blur shader and runs a
 * downsampled two-pass Gaussian blur between render textures.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia.Framework;
using System;

namespace CyteTia
{
    /// <summary>
    /// 第三人称自由相机：实现改进MOBA游戏相机的种种不方便&不足
    /// 功能：
    /// 1.拖拽、捏合、自动寻路自由视角
    /// 2.跟随角色：跟随角色，角色之后恢复到初始状态 
    /// 3.交互功能：遮挡物体变透明
    /// 4.相机修正：碰墙自动拉近，根据人物位置自动替高度，俯视视野不佳
    /// </summary>
    public class ThirdPersonFreeCamera : MonoBehaviour, ISceneCamera
    {
        /// <summary>
        /// Stays null until assigned; while it is null, UpdateCamera looks up the hero from the
        /// actor manager each frame, and OnDestroy clears it again.
        /// </summary>
        private GameObject m_Follow;                                                  //跟随的角色，未赋值时自动取主角
        public GameObject Follow
        {
            get
            {
                return m_Follow;
            }
            set
            {
                m_Follow = value;
            }
        }
        /// <summary>
        /// World point the camera looks at: the followed object's position raised by m_fHeight,
        /// refreshed on every UpdateCamera.
        /// </summary>
        private Vector3 m_Target;
        /// <summary>
        /// Vector of length m_fDistance from camera to target, built by rotating Vector3.forward by
        /// latitude about X and then longitude about Y; with a positive latitude it points
        /// downward, so target minus this vector puts the camera above the target.
        /// </summary>
        private Vector3 m_Look;

        //相机旋转
        [Header("初始水平旋转")]
        [Range(-180, 180)]
        public float m_fInitLongtitude = 15;
        [Range(0, 89.99f)]
        [Header("初始俯仰旋转")]
        public float m_fInitLatitude = 45;
        [Range(0, 89.99f)]
        [Header("最大俯仰角")]
        public float m_fMaxLatitude = 60;
        /// <summary>
        /// Yaw in degrees; Yaw adds to it without wrapping, so it can pass 360, which is why Merge
        /// compares it with DeltaAngle.
        /// </summary>
        [Header("当前旋转角")]
        public float m_fLongtitude = 15;
        /// <summary>
        /// Pitch in degrees, held between 0 and m_fMaxLatitude by Pitch; Init sets it from
        /// m_fInitLatitude.
        /// </summary>
        private float m_fLatitude = 45;

        //摄像机距离
        [Header("摄像机最近距离")]
        [Range(0, 10)]
        public float m_fMinDistance = 5;
        [Range(10, 100)]
        [Header("摄像机最远距离")]
        public float m_fMaxDistance = 20;
        /// <summary>
        /// Lower bound that the obstacle check in UpdateCamera will not pull m_fDistance below.
        /// </summary>
        [Range(0, 50)]
        [Header("摄像机发生侧面碰撞时，自动向前推进，离人物的最近距离")]
        public float m_fCorrectCollisionMinDistance = 10;
        [Header("初始摄像机离目标点距离")]
        [Range(0, 100)]
        public float m_fInitDistance = 15;
        /// <summary>
        /// Current distance; Init clamps it into the min/max range, Pitch and Zoom change it inside
        /// the current radius limits, and the obstacle check shrinks it.
        /// </summary>
        [Header("摄像机离目标点距离")]
        public float m_fDistance;

        [Header("初始目标点高度")]
        [Range(0, 10)]
        public float m_fHeight = 1.2f;
        /// <summary>
        /// Offset from 0 to m_fMaxDeltaHeight that lowers the camera and raises the look point by
        /// the same amount; Pitch adds 0.001 per pixel, so 500 pixels of upward drag reaches 0.5.
        /// </summary>
        private float m_fDeltaHeight;
        [Header("目标点拉近仰视增高")]
        [Range(0, 10)]
        public float m_fMaxDeltaHeight = 0.5f;

        //操作灵敏度
        [Header("旋转速度")]
        [Range(0, 720)]
        public float m_fRotationSpeed = 300;
        [Range(0, 0.1f)]
        [Header("缩放速度")]
        public float m_fZoomSpeed = 0.01f;

        //摄像机距离极限值
        private float m_fS1Radius;
        /// <summary>
        /// m_fS1Radius and m_fS2Radius are the current zoom limits; S2 is the radius at which
        /// vertical drag switches between zooming and pitching, and Zoom moves it within
        /// m_fS1Radius..m_fMaxDistance.
        /// </summary>
        private float m_fS2Radius;

        //摄像机改变
        private Vector2 m_DeltaPos = Vector2.zero;
        /// <summary>
        /// Static, so one flag is shared by every instance; ChangeCamera, Zoom and Init set it, and
        /// UpdateCamera consumes and clears it.
        /// </summary>
        public static bool m_bChange = false;

        //碰撞检测
        private eCheckCollisionType m_CheckCollision = eCheckCollisionType.Sustaining;

        /// <summary>
        /// None skips the obstacle ray, Instant casts it for a single frame, and Sustaining keeps
        /// casting each frame until a frame finds no qualifying hit.
        /// </summary>
        private enum eCheckCollisionType
        {
            None,
            Instant,
            Sustaining,
        }

        //缩放比例
        public static float m_ViewScale = 1;
        //名字缩放比例
        public static float m_NameLabelScreenRatio = 1;

        private Vector2 m_LastDeltaPos = new Vector2();

        //摄像机自动寻路（无论是由点击寻路地图图标还是NPC菜单寻路，调的都是AI寻路系统的接口）
        private float m_fLastMergeStartTime = 0;
        /// <summary>
        /// Interval in real seconds after which MergeToHero re-reads the character's yaw and
        /// retargets the yaw animation, so the camera keeps swinging toward a turning character.
        /// </summary>
        private float m_fMergeDetectTime = 0.1f;
        [Range(0, 360)]
        [Header("自动寻路镜头自动旋转速度")]
        public float m_fMergeSpeed = 30;
        /// <summary>
        /// Seconds over which a Trigonometric merge ramps from zero to full speed; with 1, full
        /// speed is reached one second after the merge starts.
        /// </summary>
        [Range(0, 10)]
        [Header("相机曲线插值时间系数(越大迟滞感越强)")]
        public float m_fTimeCoeffient = 1;
        /// <summary>
        /// Character yaw captured when a path-finding merge starts and again at each detect
        /// interval.
        /// </summary>
        private float m_fMergeTargetYaw;
        /// <summary>
        /// True while the camera animates toward the path-finding view; set by the path-finding
        /// event or by UpdateCamera when path finding is running.
        /// </summary>
        private bool m_bMerge = false;

        //自动退出寻路镜头重置回系统配置的寻路视角
        private bool m_bResetMerge = false;      
        /// <summary>
        /// Speed in degrees per second for the yaw and pitch animations built by MergeToReset.
        /// </summary>
        [Range(0, 720)]
        [Header("重置相机速度")]
        public float m_fResetMergeSpeed = 180;

        /// <summary>
        /// Active animations indexed by position: MergeToReset expects four (yaw, pitch, distance,
        /// height) and MergeToHero three (yaw, pitch, distance), so the list is cleared whenever
        /// the mode changes.
        /// </summary>
        private List<Merge> m_MergeWorks = new List<Merge>();

        //震屏脚本
        private CameraShake m_CameraShake;

        /// <summary>
        /// Trigger colliders currently overlapping this object, keyed by instance id; UpdateCamera
        /// lifts the camera above them and drops entries whose collider was destroyed.
        /// </summary>
        private Dictionary<int, Collider> m_Colliders = new Dictionary<int, Collider>();

        //自动寻路最后时刻，target对NPC的模型可见性控制
        private uint m_uFindPathNpcId = 0;

        /// <summary>
        /// Init runs here so angles, distance and the change flag are ready before the first
        /// LateUpdate.
        /// </summary>
        private void Awake()
        {
            Init();
            m_CameraShake = transform.GetComponent<CameraShake>();
        }

        private void Start()
        {
            IAutoFindPathSys aAutoFindPathSys = (IAutoFindPathSys)GameKernel.Get(EServiceType.AutoFindPathSys);
            if (aAutoFindPathSys != null)
            {
                // Removing before adding keeps a single subscription of this handler.
                aAutoFindPathSys.eventOnAutoFindPath -= OnFindPathChange;
                aAutoFindPathSys.eventOnAutoFindPath += OnFindPathChange;
            }
            if(Camera.main!=null)
            {
                Camera.main.farClipPlane = ValueUtl.m_CameraFarPlane;
            }
        }

        private void LateUpdate()
        {
            // While a shake is active the shake component drives the transform and UpdateCamera is
            // skipped for that frame, so no follow, merge or collision correction happens.
            if (m_CameraShake != null && m_CameraShake.IsCameraShaking() == true)
            {
                m_CameraShake.CameraShakeUpdate();
                return;
            }
            // Running in LateUpdate means the followed object has already moved this frame.
            UpdateCamera();
        }

        private void OnDestroy()
        {
            m_CameraShake = null;
            m_Follow = null;
        }

        /// <summary>
        /// 改变视角
        /// </summary>
        public void ChangeCamera(Vector2 OldPos, Vector2 NewPos)
        {
            // Vertical screen movement goes to Pitch and horizontal to Yaw; setting m_bChange
            // makes the next UpdateCamera rebuild m_Look and stop path-finding merging.
            Vector2 vDelta = NewPos - OldPos;
            Pitch(vDelta.y);
            Yaw(vDelta.x);

            m_LastDeltaPos = vDelta;

            m_bChange = true;
        }

        //开始移动镜头
        public void StartChangeCamera()
        {
            m_LastDeltaPos.Set(0, 0);
        }

        /// <summary>
        /// 垂直放大缩小
        /// </summary>
        public void Pitch(float fDeltaPixel)
        {
            // Pitch and zoom share vertical drag: while latitude is above 0, S2 is pinned to the
            // current distance so the block below changes pitch; once latitude reaches 0, further
            // drag zooms between S1 and S2, and pitching resumes only when distance is back at S2.
            if (m_fLatitude > 0)
            {
                m_fS2Radius = m_fDistance;
            }
            else
            {
                m_fLatitude = 0;
                // A positive delta moves closer: distance 15, delta 100 and zoom speed 0.01 give
                // 14.
                float fDis = m_fDistance - fDeltaPixel * m_fZoomSpeed;
                m_fDistance = Mathf.Clamp(fDis, m_fS1Radius, m_fS2Radius);
            }

            //极限情况
            if (m_fDistance >= m_fS2Radius)
            {
                m_fDistance = m_fS2Radius;
                // Drag is scaled by screen height and half the rotation speed: height 1080, speed
                // 300 and delta 36 lower latitude by 36/1080*150 = 5 degrees.
                float fAngle = m_fLatitude - fDeltaPixel / Screen.height * m_fRotationSpeed / 2;
                m_fLatitude = Mathf.Clamp(fAngle, 0, m_fMaxLatitude);
            }

            //目标点做高度根据俯仰角变化
            m_fDeltaHeight += fDeltaPixel * 0.001f;
            m_fDeltaHeight = Mathf.Clamp(m_fDeltaHeight, 0, m_fMaxDeltaHeight);
        }

        /// <summary>
        /// 水平旋转
        /// </summary>
        public void Yaw(float fDeltaPixel)
        {
            // A drag across the full screen width turns by m_fRotationSpeed degrees; width 1920
            // with delta 192 and speed 300 adds 30 degrees.
            float fAngle = m_fLongtitude + fDeltaPixel / Screen.width * m_fRotationSpeed;
            m_fLongtitude = fAngle;
        }
              
        /// <summary>
        /// 缩放
        /// </summary>
        public void Zoom(float fDeltaPixel)
        {
            // Zoom moves the outer radius and scales the current distance by the same ratio: S2
            // 20, distance 15, delta 500 and speed 0.01 give S2 15 and distance 15*15/20 = 11.25,
            // then both are clamped to S1..m_fMaxDistance.
            float fS2Radius = m_fS2Radius - fDeltaPixel * m_fZoomSpeed;
            float fDistance = m_fDistance * fS2Radius / (m_fS2Radius);
            m_fS2Radius = Mathf.Clamp(fS2Radius, m_fS1Radius, m_fMaxDistance);
            m_fDistance = Mathf.Clamp(fDistance, m_fS1Radius, m_fMaxDistance);
            m_bChange = true;
        }

        /// <summary>
        /// Starting or stopping path finding sets merging to match and clears the works, so the
        /// next merge builds fresh ones.
        /// </summary>
        private void OnFindPathChange(SceneActor actor, bool bFindPath)
        {
            m_bMerge = bFindPath;
            m_MergeWorks.Clear();

            if (bFindPath)
            {
                NPCActor npcActor;

                //显示前的NPC模型可见性还原
                if (m_uFindPathNpcId != 0)
                {
                    // Turns off the occlusion material on the NPC recorded by the previous path;
                    // the id is cleared only when that NPC is found.
                    npcActor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetNpcActorByNpcNumber(m_uFindPathNpcId) as NPCActor;
                    if (npcActor != null)
                    {
                        PlayerPort aPlayerPort = npcActor.playerPort;
                        if (aPlayerPort != null)
                        {
                            aPlayerPort.DisableOcclusionMaterial();
                        }
                        m_uFindPathNpcId = 0;
                    }
                }

                IAutoFindPathSys aAutoFindPathSys = (IAutoFindPathSys)GameKernel.Get(EServiceType.AutoFindPathSys);
                AutoFindPathInfo info = null;

                //记录寻路目标NPC，并开启其遮挡材质
                if (aAutoFindPathSys.GetDstInfo(out info, null))
                {
                    // The finish parameter is taken as an NPC number only when it is a boxed uint;
                    // any other value leaves no NPC recorded.
                    if (info != null && info.destination.m_OnFindPathFinishedParams != null
                        && (info.destination.m_OnFindPathFinishedParams is uint))
                    {
                        m_uFindPathNpcId = (uint)info.destination.m_OnFindPathFinishedParams;
                        npcActor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetNpcActorByNpcNumber(m_uFindPathNpcId) as NPCActor;
                        if (npcActor != null)
                        {
                            PlayerPort aPlayerPort = npcActor.playerPort;
                            if (aPlayerPort != null)
                            {
                                aPlayerPort.EnableOcclusionMaterial();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When the recorded destination NPC comes into view, its occlusion material is enabled
        /// again.
        /// </summary>
        public void OnNpcInSight(SceneActor actor)
        {
            NPCActor npcActor = actor as NPCActor;
            if (npcActor != null && npcActor.npcNO == m_uFindPathNpcId)
            {
                PlayerPort aPlayerPort = npcActor.playerPort;
                if (aPlayerPort != null)
                {
                    aPlayerPort.EnableOcclusionMaterial();
                }
            }
        }


        /// <summary>
        /// Leaving view turns the material off and also forgets the recorded NPC, so a later return
        /// into view does not enable it.
        /// </summary>
        public void OnNpcOutSight(SceneActor actor)
        {
            NPCActor npcActor = actor as NPCActor;
            if (npcActor != null && npcActor.npcNO == m_uFindPathNpcId)
            {
                PlayerPort aPlayerPort = npcActor.playerPort;
                if (aPlayerPort != null)
                {
                    aPlayerPort.DisableOcclusionMaterial();
                }
                m_uFindPathNpcId = 0;
            }
        }

        /// <summary>
        /// 更新摄像机
        /// </summary>
        public void UpdateCamera()
        {
            // Without an assigned follow object the hero is used; if the hero has no game object,
            // its position becomes the target for this frame without the height offset.
            if (m_Follow == null)
            {
                SceneActor actor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
                if (actor != null)
                {
                    if (actor.gameObject != null)
                    {
                        m_Follow = actor.gameObject;
                    }
                    m_Target = actor.position;
                }
            }

            if (m_Follow)
            {
                m_Target = m_Follow.transform.position;
                m_Target.y += m_fHeight;
            }

            // Manual input wins over merging: the offset is rebuilt from the new angles, merging
            // stops and obstacle checks become sustained.
            if (m_bChange)
            {
                Pitch(m_DeltaPos.y);
                Yaw(m_DeltaPos.x);

                m_Look = Quaternion.AngleAxis(m_fLatitude, Vector3.right) * (Vector3.forward * m_fDistance);
                m_Look = Quaternion.AngleAxis(m_fLongtitude, Vector3.up) * m_Look;
                m_bChange = false;

                m_bMerge = false;
                m_CheckCollision = eCheckCollisionType.Sustaining;
            }
            else
            {
                // Reset takes priority over path-finding merging and runs each frame until
                // MergeToReset reports completion.
                if (m_bResetMerge)
                {
                    MergeToReset();
                }
                else
                {
                    IAutoFindPathSys aAutoFindPathSys = (IAutoFindPathSys)GameKernel.Get(EServiceType.AutoFindPathSys);
                    // If path finding is still running after a merge finished, merging restarts
                    // with new works, so the camera keeps tracking the character's heading for the
                    // whole path.
                    if (aAutoFindPathSys != null && aAutoFindPathSys.IsFindingPath() == true && m_bMerge == false)
                    {
                        m_MergeWorks.Clear();
                        m_bMerge = true;
                    }
                    if (m_bMerge)
                    {
                        // Each merging frame asks for one obstacle check, which does not carry
                        // over once merging ends.
                        m_CheckCollision = eCheckCollisionType.Instant;
                        MergeToHero();
                    }
                }

                if (m_bResetMerge || m_bMerge)
                {
                    // The offset is rebuilt only while animating; otherwise the previous m_Look is
                    // reused unchanged.
                    m_Look = Quaternion.AngleAxis(m_fLatitude, Vector3.right) * (Vector3.forward * m_fDistance);
                    m_Look = Quaternion.AngleAxis(m_fLongtitude, Vector3.up) * m_Look;
                }
            }

            Vector3 vDeltaUp = new Vector3(0, m_fDeltaHeight, 0);
            // The height offset moves the camera down and the look point up by m_fDeltaHeight,
            // tilting the view upward as it grows.
            Vector3 vPos = m_Target - m_Look - vDeltaUp;
            Vector3 vTarget = m_Target + vDeltaUp;

            //碰撞判定
            if (m_CheckCollision != eCheckCollisionType.None)
            {
                // Instant is cleared before casting so it runs once; Sustaining stays on until a
                // frame without qualifying hits.
                if (m_CheckCollision == eCheckCollisionType.Instant)
                {
                    m_CheckCollision = eCheckCollisionType.None;
                }

                Vector3 vDir = -m_Look;
                vDir.Normalize();
                // The ray runs from the look point toward the camera and is two units longer than
                // the camera distance.
                Ray ray = new Ray(vTarget, vDir);

                int mask = LayerMask.GetMask("xiangjipengzhuang");

                RaycastHit[] hits = Physics.RaycastAll(ray, m_fDistance + 2, mask);
                float fMaxDistance = float.MaxValue;
                for (int i = 0; i < hits.Length; ++i)
                {
                    // How far short of the ray's end this hit lies; keeping the smallest value
                    // keeps the hit farthest from the target.
                    float fDistance = m_fDistance + 2 - hits[i].distance;

                    if (fMaxDistance > fDistance)
                    {
                        fMaxDistance = fDistance;
                    }
                }

                // With no hits the value stays float.MaxValue and the check ends. A hit within 20
                // units of the ray's end shrinks the distance by 0.1 per frame: distance 15 with a
                // hit at 12 along the 17-unit ray gives 5, so distance becomes 14.9, never below
                // m_fCorrectCollisionMinDistance.
                if (fMaxDistance < 20f)
                {
                    //修正距离
                    m_fDistance -= 0.1f;
                    if (m_fDistance < m_fCorrectCollisionMinDistance)
                    {
                        m_fDistance = m_fCorrectCollisionMinDistance;
                    }

                    //更新相机位置
                    m_Look = Quaternion.AngleAxis(m_fLatitude, Vector3.right) * (Vector3.forward * m_fDistance);
                    m_Look = Quaternion.AngleAxis(m_fLongtitude, Vector3.up) * m_Look;

                    vPos = m_Target - m_Look - vDeltaUp;
                    vTarget = m_Target + vDeltaUp;
                }
                else
                {
                    m_CheckCollision = eCheckCollisionType.None;
                }
            }


            //地面碰撞
            if (m_Colliders.Count > 0)
            {
                Vector3 vDir = -Vector3.up;
                vDir.Normalize();
                // The ray starts m_fMaxDistance minus one unit above the camera and points down
                // with length m_fMaxDistance, so it tests from there to one unit below the camera.
                Ray ray = new Ray(vPos - vDir * m_fMaxDistance - Vector3.up, vDir);

                RaycastHit hit;

                // Destroyed colliders are gathered and removed after the loop, because a
                // Dictionary cannot be modified while it is being enumerated.
                List<int> remove = new List<int>();

                using (var it = m_Colliders.GetEnumerator())
                {
                    while (it.MoveNext())
                    {
                        if (it.Current.Value != null)
                        {
                            if (it.Current.Value.Raycast(ray, out hit, m_fMaxDistance)
                                && hit.distance < m_fMaxDistance)
                            {
                                // Places the camera one unit above the hit surface and moves the
                                // ray with it, so later colliders are tested from the raised
                                // position.
                                vPos = hit.point - vDir * 1;

                                ray.origin = vPos - vDir * m_fMaxDistance - Vector3.up;
                            }
                        }
                        else
                        {
                            remove.Add(it.Current.Key);
                        }
                    }
                }

                for (int i = 0; i < remove.Count; ++i)
                {
                    m_Colliders.Remove(remove[i]);
                }
            }


            transform.position = vPos;
            transform.LookAt(vTarget);

            // Distance 20 gives a view scale of 0.5 and distance 5 gives 2; a 2200-pixel-wide
            // screen gives a name label ratio of 2.
            m_ViewScale = 10 / m_fDistance;
            m_NameLabelScreenRatio = (float)Screen.width / 1100;
        }

        public void StartShake(float shakeTime, float swing)
        {
            m_CameraShake.StartShake(shakeTime, swing);
        }

        //重置相机角度与距离
        public void Reset()
        {
            // Clearing the works makes MergeToReset build its four works on its next call; the
            // flag stays set until all four are done.
            m_bResetMerge = true;
            m_MergeWorks.Clear();
        }

        private void Init()
        {
            // The radius limits start as the configured min and max, and setting m_bChange makes
            // the first UpdateCamera build m_Look.
            m_fS1Radius = m_fMinDistance;
            m_fS2Radius = m_fMaxDistance;

            // Keeps the max from being below the min before the start distance is clamped into the
            // range.
            m_fMaxDistance = Mathf.Max(m_fMinDistance, m_fMaxDistance);
            m_fDistance = Mathf.Clamp(m_fInitDistance, m_fMinDistance, m_fMaxDistance);

            m_fLongtitude = m_fInitLongtitude;
            m_fLatitude = m_fInitLatitude;
            m_fDeltaHeight = 0;
            m_bChange = true;
        }

        public void Init(float fInitLongtitude, float fDistance)
        {
            Init();
            m_fLongtitude = fInitLongtitude;

            // The argument is divided by 100, so 1500 gives 15, and it is not clamped here; zero
            // keeps the distance Init clamped.
            if (fDistance != 0)
            {
                m_fDistance = fDistance / 100;
            }
        }

        //退出自动寻路,重置摄像机角度，距离，ui大小比例
        private bool MergeToReset()
        {
            // With no follow object nothing moves and the reset stays pending.
            if (m_Follow != null)
            {
                if (m_MergeWorks.Count == 0)
                {
                    // Yaw heads to the character's yaw and pitch to the initial latitude at
                    // m_fResetMergeSpeed within 5 degrees; distance moves at 20 units per second
                    // to within 1, and the height offset at 1 per second to within 0.1.
                    m_MergeWorks.Add(new Merge(m_fLongtitude, m_Follow.transform.eulerAngles.y, m_fResetMergeSpeed, Merge.MergeType.Linear, 0, 5, true));
                    m_MergeWorks.Add(new Merge(m_fLatitude, m_fInitLatitude, m_fResetMergeSpeed, Merge.MergeType.Linear, 0, 5, true));
                    m_MergeWorks.Add(new Merge(m_fDistance, m_fInitDistance, 20, Merge.MergeType.Linear, 0, 1, false));
                    m_MergeWorks.Add(new Merge(m_fDeltaHeight, 0, 1, Merge.MergeType.Linear, 0, 0.1f, false));
                }

                bool bFinish = true;
                // Every work advances each frame with no short-circuit, and the reset ends only in
                // a frame where all four are within tolerance, so values can stop up to that
                // tolerance from their targets.
                bFinish = !m_MergeWorks[0].MergeTo(ref m_fLongtitude) ? false : bFinish;
                bFinish = !m_MergeWorks[1].MergeTo(ref m_fLatitude) ? false : bFinish;
                bFinish = !m_MergeWorks[2].MergeTo(ref m_fDistance) ? false : bFinish;
                bFinish = !m_MergeWorks[3].MergeTo(ref m_fDeltaHeight) ? false : bFinish;

                if (bFinish)
                {
                    m_MergeWorks.Clear();
                    m_bResetMerge = false;
                    m_fLastMergeStartTime = 0;
                }
            }

            return m_bResetMerge;
        }

        private bool MergeToHero()
        {
            if (m_Follow != null)
            {
                // Built on the first call: yaw and pitch use the Trigonometric curve at
                // m_fMergeSpeed, while distance moves linearly at a tenth of that speed.
                if (m_MergeWorks.Count == 0)
                {
                    m_bMerge = true;
                    m_fMergeTargetYaw = m_Follow.transform.eulerAngles.y;
                    m_fLastMergeStartTime = Time.realtimeSinceStartup;

                    m_MergeWorks.Clear();
                    m_MergeWorks.Add(new Merge(m_fLongtitude, m_fMergeTargetYaw, m_fMergeSpeed, Merge.MergeType.Trigonometric, m_fTimeCoeffient, 5, true));
                    m_MergeWorks.Add(new Merge(m_fLatitude, m_fInitLatitude, m_fMergeSpeed, Merge.MergeType.Trigonometric, m_fTimeCoeffient, 5, true));
                    m_MergeWorks.Add(new Merge(m_fDistance, m_fInitDistance, m_fMergeSpeed / 10, Merge.MergeType.Linear, m_fTimeCoeffient, 1, false));
                }

                // Every m_fMergeDetectTime seconds of real time the yaw target is refreshed from
                // the character, with the current yaw as the new start.
                if (Time.realtimeSinceStartup - m_fLastMergeStartTime > m_fMergeDetectTime)
                {
                    m_fMergeTargetYaw = m_Follow.transform.eulerAngles.y;
                    m_fLastMergeStartTime = Time.realtimeSinceStartup;

                    //调整水平动画
                    if (m_MergeWorks.Count == 3)
                    {
                        m_MergeWorks[0].ResetTarget(m_fMergeTargetYaw);
                    }
                }

                bool bFinish = true;
                // With any count other than three nothing advances and bFinish stays true, so
                // merging ends.
                if (m_MergeWorks.Count == 3)
                {
                    bFinish = !m_MergeWorks[0].MergeTo(ref m_fLongtitude) ? false : bFinish;
                    bFinish = !m_MergeWorks[1].MergeTo(ref m_fLatitude) ? false : bFinish;
                    bFinish = !m_MergeWorks[2].MergeTo(ref m_fDistance) ? false : bFinish;
                }

                // Finishing does not clear the works; UpdateCamera clears them before the next
                // merge starts.
                if (bFinish)
                {
                    m_bMerge = false;
                    m_fLastMergeStartTime = 0;
                }
            }
            else
            {
                // Without a follow object merging stops at once.
                m_bMerge = false;
            }

            return m_bMerge;
        }

        /// <summary>
        /// Steps fCurrent by fMergeSpeed per second toward fTarget in the shorter angular direction
        /// and returns true while it is still outside fTolerance.
        /// </summary>
        bool MergeTo(float fTarget, ref float fCurrent, float fMergeSpeed, float fTolerance)
        {
            bool bRet = false;

            float fDeltaAngle = Mathf.DeltaAngle(fCurrent, fTarget);

            if (fDeltaAngle > fTolerance)
            {
                fCurrent += fMergeSpeed * Time.smoothDeltaTime;
                bRet = true;
            }
            else if (fDeltaAngle < -fTolerance)
            {
                fCurrent -= fMergeSpeed * Time.smoothDeltaTime;
                bRet = true;
            }

            return bRet;
        }

        /// <summary>
        /// An existing entry for the same id is replaced, so a repeated enter does not make Add
        /// throw on a duplicate key.
        /// </summary>
        private void OnTriggerEnter(Collider collider)
        {
            int instanceId = collider.GetInstanceID();

            if (m_Colliders.ContainsKey(instanceId))
            {
                m_Colliders.Remove(instanceId);
            }

            m_Colliders.Add(instanceId, collider);
        }

        private void OnTriggerExit(Collider collider)
        {
            int instanceId = collider.GetInstanceID();

            if (m_Colliders.ContainsKey(instanceId))
            {
                m_Colliders.Remove(collider.GetInstanceID());
            }
        }

        /// <summary>
        /// Animates one float from a start toward a target, keeping its own current value and
        /// writing it to the caller's variable each step; MergeTo returns true once the gap is
        /// within tolerance.
        /// </summary>
        class Merge
        {
            public enum MergeType
            {
                Linear, //线性
                Trigonometric, //三角函数
            }

            /// <summary>
            /// Default only; every constructor call overwrites it with its argument.
            /// </summary>
            readonly float m_fTolerance = 5;

            private float m_fStart;
            private float m_fTarget;
            private float m_fCurrent;
            private float m_fSpeed;

            /// <summary>
            /// Zero means not started; set on the first MergeTo and cleared on finish, it drives
            /// the Trigonometric speed ramp.
            /// </summary>
            private float m_fStartTime;
            private MergeType m_MergeType;
            private float m_fTimeCoeffient;
            /// <summary>
            /// When set, gaps are measured with Mathf.DeltaAngle so angles move the short way:
            /// current 350 and target 10 give +20, not -340.
            /// </summary>
            private bool m_bAngle;

            public Merge(float fStart, float fTarget, float fSpeed, MergeType mergeType, float fTimeCoeffient, float fTolerance, bool bAngle)
            {
                m_fStart = fStart;
                m_fTarget = fTarget;
                m_MergeType = mergeType;
                m_fSpeed = fSpeed;
                m_fCurrent = m_fStart;

                m_fTimeCoeffient = fTimeCoeffient;
                m_fTolerance = fTolerance;

                m_bAngle = bAngle;
            }

            /// <summary>
            /// The start time is kept, so the speed ramp continues rather than restarting.
            /// </summary>
            public void ResetTarget(float fTarget)
            {
                m_fStart = m_fCurrent;
                m_fTarget = fTarget;
            }

            public bool MergeTo(ref float fCurrent)
            {
                if (m_fStartTime == 0)
                {
                    m_fStartTime = Time.realtimeSinceStartup;
                }

                switch (m_MergeType)
                {
                    case MergeType.Linear:
                        {
                            float fDiff;
                            if (m_bAngle)
                            {
                                fDiff = Mathf.DeltaAngle(m_fCurrent, m_fTarget);
                            }
                            else
                            {
                                fDiff = m_fTarget - m_fCurrent;
                            }

                            // On finish the caller's value stays as last written and is not
                            // snapped to the target.
                            if (Mathf.Abs(fDiff) < m_fTolerance)
                            {
                                m_fStartTime = 0;
                                return true;
                            }
                            if (fDiff > 0)
                            {
                                // Constant speed per second: 180 degrees per second over a 0.016 s
                                // frame moves 2.88 degrees.
                                m_fCurrent += m_fSpeed * Time.smoothDeltaTime;
                            }
                            else
                            {
                                m_fCurrent -= m_fSpeed * Time.smoothDeltaTime;
                            }
                            fCurrent = m_fCurrent;
                        }
                        break;
                    case MergeType.Trigonometric:
                        {
                            float fDiff;
                            if (m_bAngle)
                            {
                                fDiff = Mathf.DeltaAngle(m_fCurrent, m_fTarget);
                            }
                            else
                            {
                                fDiff = m_fTarget - m_fCurrent;
                            }

                            if (Mathf.Abs(fDiff) < m_fTolerance)
                            {
                                m_fStartTime = 0;
                                return true;
                            }

                            //三角函数曲线,使摄像机镜头缩放过程自然，减少刚一开始的猛烈镜头移动
                            float fTimeDelta = Mathf.Clamp01((Time.realtimeSinceStartup - m_fStartTime) / m_fTimeCoeffient);
                            // The ramp rises from 0 to 1 over m_fTimeCoeffient seconds, and
                            // 2*sin(gap/2) sets direction and slows near the target: at speed 30
                            // and full ramp, a 90-degree gap moves about 42 degrees per second, a
                            // 10-degree gap about 5.2.
                            m_fCurrent += m_fSpeed
                                * Mathf.Sin(fDiff / 2 * Mathf.Deg2Rad) * 2
                                * fTimeDelta
                                * Time.smoothDeltaTime;

                            fCurrent = m_fCurrent;
                        }
                        break;
                    default:
                        {
                        }
                        break;
                }


                return false;
            }
        }
    }
    /// <summary>
    /// Holds the blur shader and its material and blurs render textures; static fields share the
    /// latest screenshot, a capture flag and a callback across instances.
    /// </summary>
    public class UICameraEffect : MonoBehaviour
    {
        #region 公共变量


        //是否获取设备截屏
        public static bool m_bGetFrame = false;

        //截屏回调，用于更新界面
        public static OneParaDelegate ScreenShotCallBack = null;

        /// <summary>
        /// 模糊算法选择.
        /// </summary>
        public enum BlurType
        {
            StandardGauss = 0,
            SgxGauss = 1,
        }
        #endregion

        #region 特效所需shader及材质
        //模糊化shader
        public Shader m_blurShader = null;

        //模糊化Material
        private Material m_blurMaterial = null;

        /// <summary>
        /// StandardGauss blurs with shader passes 1 and 2; SgxGauss adds an offset of 2 and uses
        /// passes 3 and 4.
        /// </summary>
        public BlurType blurType = BlurType.StandardGauss;

        #endregion

        //最近截屏
        public static Texture2D m_screenShot;

        #region 事件监听


        void Awake()
        {
            // Forces the object and component active; the material is created only in online play,
            // otherwise m_blurMaterial stays null.
            gameObject.SetActive(true);
            enabled = true;

            m_blurShader = Shader.Find("CyteTia/FastBlur");

            if (GameKernel.m_GameMode == EGameMode.OnlinePlay)
            {
                //确保每个shader都有自己的材质
                m_blurMaterial = CheckShaderAndCreateMaterial(m_blurShader, m_blurMaterial);
            }
        }

        /// <summary>
        /// 检查状态并创建对应shader的材质.
        /// </summary>
        /// <returns>checkShaderAndCreateMaterial检查状态并创建对应shader的材质。</returns>
        /// <param name="s">S.</param>
        /// <param name="m2Create">M2create.</param>
        Material CheckShaderAndCreateMaterial(Shader s, Material m2Create)
        {
            // A missing shader disables this component and yields no material.
            if (!s)
            { 
                enabled = false;
                return null;
            }

            //shader相同，使用该shader材质
            if (s.isSupported && m2Create && m2Create.shader == s)
            {
                // Reuses the passed material when it already uses this supported shader.
                return m2Create;
            }
            //shader不支持
            if (!s.isSupported)
            {
                return null;
            }
            else
            { 
                //我们可以根据一个shader,构建一个材质
                m2Create = new Material(s);
                // The new material is marked not to be saved with the scene in the editor.
                m2Create.hideFlags = HideFlags.DontSaveInEditor;
                if (m2Create)
                {
                    return m2Create;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 对源图做高斯模糊并输出到目标图
        /// </summary>
        /// <param name="source">源图.</param>
        /// <param name="dest">目标图，渲染后的图片.</param>
        void Blur(RenderTexture source, RenderTexture dest)
        {
            // Number of loop iterations; with 1 the loop runs once with a spread offset of 0.
            int downsample = 1;//降低采样率.

            int blurIterations = 2;//模糊迭代次数.

            float blurSpread = 3.0f;//模糊范围.

            //resize the texture.降低图片尺寸
            float texelSize = 1.0f / (1.0f * (1 << blurIterations));

            //pass通道.
            int passOffs = blurType == BlurType.StandardGauss ? 0 : 2;

            // Shifting by blurIterations divides each side by 4: 1920x1080 becomes 480x270,
            // matching the texel scale of 1/4.
            int rtW = source.width >> blurIterations;
            int rtH = source.height >> blurIterations;

            //creat RenderTexture.
            RenderTexture rt = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
            rt.filterMode = FilterMode.Bilinear;

            //在图像和目标渲染表面之间拷贝一个源图到渲染表面dest，用指定的材料剂在拷贝期间渲染该图像.v
            Graphics.Blit(source, rt, m_blurMaterial, 0);
            // After pass 0 copies the source into the quarter-size texture, each iteration sets
            // _Parameter from the spread, 3*0.25 = 0.75 giving (0.75, -0.75, 0, 0) when i is 0,
            // then blurs horizontally and vertically.
            for (int i = 0; i < downsample; i++)
            {
                float deltaBlurSpread = i * 1f;
                if (m_blurMaterial != null)
                {
                    m_blurMaterial.SetVector("_Parameter", new Vector4(blurSpread * texelSize + deltaBlurSpread, -blurSpread * texelSize - deltaBlurSpread, 0.0f, 0.0f));
                }

                //H方向的高斯模糊
                //储存两次高斯模糊使用的RT
                RenderTexture rtTemp = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                //设置rt是双线性滤波模式
                rtTemp.filterMode = FilterMode.Bilinear;
                // Each pass renders into a fresh temporary and releases the previous one, so only
                // one temporary is held between passes.
                Graphics.Blit(rt, rtTemp, m_blurMaterial, 1 + passOffs);
                RenderTexture.ReleaseTemporary(rt);
                rt = rtTemp;

                //V 方向的高斯模糊  
                rtTemp = RenderTexture.GetTemporary(rtW, rtH, 0, source.format);
                rtTemp.filterMode = FilterMode.Bilinear;
                Graphics.Blit(rt, rtTemp, m_blurMaterial, 2 + passOffs);
                RenderTexture.ReleaseTemporary(rt);
                rt = rtTemp;
            }

            // The last texture is scaled up into dest and then released, so no temporary stays
            // held.
            Graphics.Blit(rt, dest);
            RenderTexture.ReleaseTemporary(rt);
        }


        void OnDestroy()
        {
            m_blurShader = null;
            m_blurMaterial = null;
            // The screenshot is static, so destroying any instance clears it for all.
            m_screenShot = null;
        }
        #endregion
    }
}
