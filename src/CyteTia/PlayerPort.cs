/*
 * Drives one character's presentation in a Unity scene: animator parameters, weapon and costume
 * models, state-dependent materials, a timed combat flag, knock-back motion and smoothed turning.
 * Initialize must run first, because it caches the bind-point objects, the renderers' starting
 * materials, the animators and the audio and scene services that the other members read. Weapon,
 * cloth and ride changes load assets through GameObjectPool or ResourceManager and finish in
 * private callbacks. Each callback swaps the mesh or child node, records the new base material and
 * reapplies the current invisible, invincible or hit-flash state. All material edits go through
 * one pair of helpers that rewrite the renderer's material array, with slot 0 holding the state
 * material and slot 1 an optional occlusion overlay. Event methods such as SkillProgress,
 * ShotBullet and Footstep toggle weapon colliders, play sounds or raise the FastEvent fields,
 * while Update advances the combat, repel and rotation timers.
 */
#define CALRINOR_LOG_ERROR_ON
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using System;

using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Weapon slots are addressed by their index in weaponBinders (nSlot, m_nWeaponSlot), so
    /// reordering that array in the inspector changes which slot a weapon load lands in.
    /// </summary>
    public class PlayerPort : MonoBehaviour
    {
        /// <summary>
        /// Set to -1 in OnDisable; no other member of this class reads or writes it.
        /// </summary>
        public int m_DebugSerialID;

        /// <summary>
        /// Raised by ShotBullet with this component's GameObject as the argument.
        /// </summary>
        public FastEvent<BeginShotBulletHandler> OnBeginShotBulletHandler = new FastEvent<BeginShotBulletHandler>();

        /// <summary>
        /// Raised by SkillProgress with the progress value, after the weapon colliders have been
        /// switched for that value.
        /// </summary>
        public FastEvent<SkillProgressHandler> OnSkillProgressHandler = new FastEvent<SkillProgressHandler>();

        /// <summary>
        /// Raised by EnableComboCast, which passes its float argument through unchanged.
        /// </summary>
        public FastEvent<ComboCastEnableHandler> OnComboCastEnableHandler = new FastEvent<ComboCastEnableHandler>();

        /// <summary>
        /// Raised by ShakeCamera with no arguments; the float that ShakeCamera receives is not
        /// forwarded.
        /// </summary>
        public FastEvent<SkillShakeCamera> OnSkillShakeCameraHandler = new FastEvent<SkillShakeCamera>();

        /// <summary>
        /// Raised by SetCombatState only when the combat flag actually flips, not on every call.
        /// </summary>
        public FastEvent<CombatStateChangeHandler> OnCombatStateChangeHandler = new FastEvent<CombatStateChangeHandler>();

        [Header("模型高度"), Tooltip("策划资源表配置需要的高度，用来决定名称牌等的位置。")]
        public float height = 1.0f;

        [Header("模型半径"), Tooltip("策划资源表配置需要的半径，用来决定攻击范围等的判断。")]
        public float radius = 1.0f;

        [Header("行走速度"), Tooltip("目标真实移动速度")]
        public float speed = 4.0f;

        [Header("动画行走速度"), Tooltip("这个速度和动画的步幅速度对应.")]
        public float anmSpeed = 4.0f;

        [Header("战斗动画行走速度"), Tooltip("这个速度和动画的步幅速度对应.")]
        public float combatAnmSpeed = 4.0f;

        [Header("转身速度")]
        public float angleSpeed = 720.0f;

        [Header("行走启停加速度")]
        public float accSpeed = 1000.0f;

        [Header("战斗状态时间"), Tooltip("一旦进入战斗状态之后， 多久自动返回非战斗状态")]
        public float keepCombatStateTime = 6.0f;

        [Header("武器绑定点"), Tooltip("单手定义一个，多手定义多个")]
        public WeaponDescriptor[] weaponBinders;

        [Tooltip("受伤音效")]
        public SoundEventProperty[] damageSounds;

        [Tooltip("死亡音效")]
        public SoundEventProperty[] dieSounds;

        [Tooltip("受击转向")]
        public bool m_bTurnWhenBeHitted;

        [Tooltip("攻击转向")]
        public bool m_bTrunWhenAttack;

        [Tooltip("无敌状态材质")]
        public Material m_WudiStateMaterial;

        [Tooltip("激活状态材质")]
        public Material m_AttackStateMaterial;

        /// <summary>
        /// Seconds since combat was last entered; 0 means the timer is stopped, and
        /// SetCombatState(true) seeds it with 0.001 so Update's greater-than-zero test starts
        /// counting.
        /// </summary>
        private float m_fNoCombatElapsed;

        private bool m_bInCombatState;

        /// <summary>
        /// Read by Move to pick the running blend value and playback divisor; written by
        /// SetSwimState and set to false by Initialize, OnActorRecycled and OnDisable.
        /// </summary>
        private bool m_bInSwimState;

        private Animator m_Animator;    // 自己的动画控制器，当他自己还是被衣服，翅膀等换皮肤的时候有效

        private Animator m_MountedHumanoidAnimator; // 如果有坐骑，这个是人的动画控制器

        private NavMeshAgent m_NavMeshAgent;

        /// <summary>
        /// Remaining seconds of the current knock-back; zero or below means no knock-back is
        /// running.
        /// </summary>
        private float m_fRepelTime;

        /// <summary>
        /// Deceleration chosen by SetRepel so the closed-form motion in Update starts at the
        /// current position and stops exactly on the destination.
        /// </summary>
        private float m_fRepelAcc;

        /// <summary>
        /// Unit vector from the starting position towards m_fRepelDestination.
        /// </summary>
        private Vector3 m_fRepelDrc;

        private Vector3 m_fRepelDestination;

        /// <summary>
        /// Normalised facing that Update turns towards and finally snaps to.
        /// </summary>
        private Vector3 m_RotateDrc;

        /// <summary>
        /// Counts frames, not seconds: SetRotation sets it to 12 and Update decrements it once per
        /// frame.
        /// </summary>
        private int m_fRotateTimes;

        private IAudioManager m_AudioManager;

        /// <summary>
        /// Names of animator parameters written with bRecord true, with the type first used for
        /// each; Reset walks this map to zero them.
        /// </summary>
        private Dictionary<string, eAnimatorParamType> m_AnimatorParamDic = new Dictionary<string, eAnimatorParamType>();

        private ISceneMgr m_SceneMgr;

        /// <summary>
        /// True only when the GameObject's tag is "HeroPlayer" or "Player" at Initialize; gates
        /// every write of the beReset parameter.
        /// </summary>
        private bool m_bCanResetAnim = false;

        /// <summary>
        /// Chooses the footstep sound set, rebuilds the occlusion overlay around skin swaps and
        /// lets weapon colliders be toggled without the helper switch.
        /// </summary>
        private bool m_bIsHero;

        /// <summary>
        /// Passed as the synchronous-load flag to every pool and resource request this instance
        /// makes.
        /// </summary>
        private bool m_bSyncLoad;

        /// <summary>
        /// Filled lazily by _GetBodyRenderer or directly by a prefab-based cloth swap; null forces
        /// the next lookup to rescan the hierarchy.
        /// </summary>
        private Renderer m_BodyRenderer;

        /// <summary>
        /// Filled lazily by _GetRideRenderer or by a prefab-based ride swap; null forces a rescan.
        /// </summary>
        private Renderer m_RideRenderer;

        /// <summary>
        /// Base body material: resets restore it, the occlusion overlay is cloned from it, and the
        /// material helpers never report it as unloaded or destroy it.
        /// </summary>
        private Material m_OriginalBodyMaterial;

        /// <summary>
        /// Base ride material, treated the same way as m_OriginalBodyMaterial for the ride
        /// renderer.
        /// </summary>
        private Material m_OriginalRideMaterial;

        /// <summary>
        /// Keeps EnableOcclusionMaterial and DisableOcclusionMaterial from adding or removing the
        /// overlay twice in a row.
        /// </summary>
        private bool m_bHasOcclusionMaterial;

        /// <summary>
        /// The three state flags are resolved with invisible taking priority over invincible, and
        /// invincible over hit flashing.
        /// </summary>
        private bool m_bIsInvisible;

        private bool m_bIsInvincible;

        private bool m_bIsHitFlashing;

        /// <summary>
        /// Once set, weapons sit on their combat bind point even outside combat; only Initialize
        /// sets it back to false.
        /// </summary>
        private bool m_bStatuary;

        /// <summary>
        /// Effect objects returned by the effect manager for the current cloth item;
        /// ClearClothEffect destroys them through the same manager.
        /// </summary>
        private List<EffectObject> m_ClothEffects;

        private List<EffectObject> m_FasionClothEffects;

        /// <summary>
        /// Shared by every instance; filled by GlobalInitialize and read by the overlay, invisible
        /// and hit-flash callbacks.
        /// </summary>
        private static Shader m_OcclusionCharacterShader;

        private static Shader m_InvisibleCharacterShader;

        private static Shader m_FlashingCharacterShader;

        private SceneActor m_DebugActor;

        /// <summary>
        /// Shader property that the hit-flash clone gets its color in, and that SetHitFlashingColor
        /// overwrites later.
        /// </summary>
        private const string m_FlashingCharacterColorPropName = "_HighlightColor";

        /// <summary>
        /// Name prefixes searched by _GetBodyRenderer; the first child whose name starts with any
        /// of them and carries a SkinnedMeshRenderer becomes the body renderer.
        /// </summary>
        private static string[] m_BodyRenderNodeNames = new string[] { "Body", "npc_", "mo_" };

        /// <summary>
        /// Compared with tagHash, so it matches animator states tagged "Stand" rather than states
        /// named so.
        /// </summary>
        private static int AnmHash_Stand = Animator.StringToHash("Stand");

        /// <summary>
        /// Called once a part swap finishes, with the object that received it: the new weapon
        /// instance for weapon loads, the character root for cloth and ride loads.
        /// </summary>
        public delegate void PartLoadedCallback(GameObject actorGameObject, object callbackParam);

        /// <summary>
        /// A struct that is boxed into the object parameter of each pool request, so every request
        /// carries its own copy with its own slot index.
        /// </summary>
        private struct PartLoadedCallbackParam
        {
            public PartLoadedCallback m_PartLoadedCallback;

            public object m_PartLoadedCallbackParam;

            public uint m_nWeaponSlot;

            public SceneActor m_Actor;

            public GameObject m_GameObject;
        }

        /// <summary>
        /// A class rather than a struct because the mesh load and the material load share one
        /// instance: each callback fills its own field, and the callback that arrives second sees
        /// both assets.
        /// </summary>
        private class SkinResLoadedCallbackParam
        {
            public Mesh m_Mesh;

            public Material m_Material;

            public PartLoadedCallback m_PartLoadedCallback;

            public object m_PartLoadedCallbackParam;

            public SceneActor m_Actor;

            public GameObject m_GameObject;
        }

        /// <summary>
        /// Bind-point name to object, filled by InitDummyObjects and read by GetDummyObject.
        /// </summary>
        private Dictionary<string, GameObject> dummyObjects = new Dictionary<string, GameObject>();

        public bool InSwimState
        {
            get
            {
                return m_bInSwimState;
            }

        }

        public bool IsInvisible
        {
            get
            {
                return m_bIsInvisible;
            }
            // Each of the three state setters reapplies body, ride and weapon materials from the
            // flags, even when the assigned value equals the current one.
            set
            {
                m_bIsInvisible = value;
                _UpdateMaterialByState();
            }
        }

        public bool IsInvincible
        {
            get
            {
                return m_bIsInvincible;
            }
            set
            {
                m_bIsInvincible = value;
                _UpdateMaterialByState();
            }
        }

        public bool IsHitFlashing
        {
            get
            {
                return m_bIsHitFlashing;
            }
            set
            {
                m_bIsHitFlashing = value;
                _UpdateMaterialByState();
            }
        }

        public SceneActor DebugActor
        {
            get
            {
                return null;
            }
            set
            {
                m_DebugActor = value;
            }
        }

        /// <summary>
        /// Looks the three shaders up by name once for all instances; a missing one is logged and
        /// left null. Run it before any instance changes state materials, since the callbacks
        /// assign these shaders.
        /// </summary>
        public static void GlobalInitialize()
        {
            m_OcclusionCharacterShader = Shader.Find("CyteTia/CharacterOcclusion");
            if (m_OcclusionCharacterShader == null)
            {
                Debug.Error("无法加载人物遮挡效果 Shader '{0}'。", "CyteTia/CharacterOcclusion");
            }

            m_InvisibleCharacterShader = Shader.Find("CyteTia/CharacterInvisible");
            if (m_InvisibleCharacterShader == null)
            {
                Debug.Error("无法加载人物隐身效果 Shader '{0}'。", "CyteTia/CharacterInvisible");
            }

            m_FlashingCharacterShader = Shader.Find("CyteTia/CharacterHighlight");
            if (m_FlashingCharacterShader == null)
            {
                Debug.Error("无法加载人物受击闪烁效果 Shader '{0}'。", "CyteTia/CharacterHighlight");
            }
        }

        /// <summary>
        /// Counterpart of GlobalInitialize, dropping the shared shader references.
        /// </summary>
        public static void GlobalRelease()
        {
            m_FlashingCharacterShader = null;
            m_InvisibleCharacterShader = null;
            m_OcclusionCharacterShader = null;
        }

        // 衣服上带的绑定节点的特效
        public void SetRideClothEffect(int iClothID)
        {
            // Existing effects are destroyed first, so an ID of 0, an unknown item or an item with
            // EffectID 0 simply leaves the actor with no cloth effect. _OnRideResourcesLoaded
            // calls this with the actor's cloth attribute.
            ClearClothEffect();

            // 衣服特效
            if (iClothID != 0)
            {
                var clothConfigInfo = Singleton<GamePropsSys>.Instance.GetPropsEquipBaseAttrByItemID((uint)iClothID);
                if (clothConfigInfo != null)
                {
                    IEffectManager effMgr = (IEffectManager)GameKernel.Get(EServiceType.EffectManager);
                    if (effMgr != null)
                    {
                        if (clothConfigInfo.EffectID != 0)
                        {
                            // The returned list is kept so ClearClothEffect can later destroy each
                            // entry.
                            m_ClothEffects = effMgr.CreateEffect(clothConfigInfo.EffectID, 0, true, gameObject);
                        }
                    }
                }
            }
        }

        // 时装上带的绑定节点的特效
        public void SetFashionClothEffect(int iClothID)
        {
            // Same pattern as SetRideClothEffect but held in m_FasionClothEffects;
            // ChangeClothPrefab calls it only on the mesh-and-material path.
            ClearFasionClothEffects();

            // 时装特效
            if (iClothID != 0)
            {
                ClientEquipBaseInfo clothConfigInfo = Singleton<GamePropsSys>.Instance.GetPropsEquipBaseAttrByItemID((uint)iClothID);
                if (clothConfigInfo != null)
                {
                    IEffectManager effMgr = (IEffectManager)GameKernel.Get(EServiceType.EffectManager);
                    if (effMgr != null)
                    {
                        if (clothConfigInfo.EffectID != 0)
                        {
                            m_FasionClothEffects = effMgr.CreateEffect(clothConfigInfo.EffectID, 0, true, gameObject);
                        }
                    }
                }
            }
        }

        private void ClearFasionClothEffects()
        {
            // When the effect manager cannot be obtained the list is left as is and its effects
            // stay alive until a later call finds the manager.
            if (m_FasionClothEffects != null)
            {
                IEffectManager effMgr = (IEffectManager)GameKernel.Get(EServiceType.EffectManager);
                if (effMgr != null)
                {
                    for (int i = 0; i < m_FasionClothEffects.Count; ++i)
                    {
                        effMgr.DestroyEffect(m_FasionClothEffects[i]);
                    }

                    m_FasionClothEffects.Clear();
                }
            }
        }


        private void ClearClothEffect()
        {
            if (m_ClothEffects != null)
            {
                IEffectManager effMgr = (IEffectManager)GameKernel.Get(EServiceType.EffectManager);
                if (effMgr != null)
                {
                    for (int i = 0; i < m_ClothEffects.Count; ++i)
                    {
                        effMgr.DestroyEffect(m_ClothEffects[i]);
                    }

                    m_ClothEffects.Clear();
                }               
            }
        }


        public void Initialize(GameObject mountedHumanoidGameObj = null, bool bIsHero = false, 
            bool bSyncLoad = false)////强制同步读取，
        {
            // Dummy points and base materials are cached next, from the hierarchy as the prefab
            // delivered it, before any swap or state change can replace them.
            m_bIsHero = bIsHero;
            m_bSyncLoad = bSyncLoad;

            InitDummyObjects();
            _CacheOriginalMaterials();

            m_AudioManager = (IAudioManager)GameKernel.Get(EServiceType.AudioManager);
            // Footstep uses both services without null checks, so it depends on these assignments.
            m_SceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);


            m_Animator = GetComponent<Animator>();

            m_bInSwimState = false;

            m_bStatuary = false;

            // The rider's animator, when given, receives every parameter and playback speed
            // written to m_Animator.
            if (mountedHumanoidGameObj != null)
            {
                m_MountedHumanoidAnimator = mountedHumanoidGameObj.GetComponent<Animator>();
            }

            switch (tag)
            {
                case "HeroPlayer":
                case "Player":
                    m_bCanResetAnim = true;
                    break;
                default:
                    m_bCanResetAnim = false;
                    break;
            }

            // With the combat flag already false this only writes beInCombat = 0 and stops the
            // timer; weapons are rebound and the event raised only if the flag was true.
            SetCombatState(false);

            // Writes beReset = 1 for player tags and zeroes every recorded animator parameter.
            Reset();
        }

        public void OnActorRecycled(bool bIsMounted)
        {
            // Undoes Initialize so the pooled object can be initialized again for another actor.
            m_Animator = null;
            m_MountedHumanoidAnimator = null;

            m_bInSwimState = false;
            m_bIsHero = false;

            ClearClothEffect();
            ClearFasionClothEffects();

            // Must precede the resets: _ResetRendererMaterial keeps slot 1, so an overlay still
            // present would survive the reset.
            DisableOcclusionMaterial();

            // The body is always restored; when mounted the ride is restored first.
            if (bIsMounted)
            {
                ResetRideMaterial();
            }
            ResetBodyMaterial();

            ResetWeaponMaterials();

            // Renderer caches are cleared after the materials are restored so the next Initialize
            // rescans the hierarchy as it is then.
            m_BodyRenderer = null;
            m_RideRenderer = null;

            if (weaponBinders != null)
            {
                for (int i = 0; i < weaponBinders.Length; ++i)
                {
                    WeaponDescriptor weaponDescriptor = weaponBinders[i];
                    if (weaponDescriptor != null)
                    {
                        weaponDescriptor.weaponRenderer = null;
                    }
                }
            }
            dummyObjects.Clear();

            for (int i = 0; weaponBinders != null && i < weaponBinders.Length; ++i)
            {
                WeaponDescriptor weaponDescriptor = weaponBinders[i];
                if (weaponDescriptor == null)
                {
                    continue;
                }
                // Weapon instances go back to GameObjectPool rather than being destroyed, and the
                // slot is left empty.
                if (weaponDescriptor.weaponInstance != null)
                {
                    GameObjectPool.Instance.DestroyInstance(weaponDescriptor.weaponInstance);

                    weaponDescriptor.weaponInstance = null;
                }

                weaponDescriptor.weaponRenderer = null;
            }

            // Unity reports a destroyed component as null, so EnableNavMeshAgent and HasPath fetch
            // a fresh agent lazily if one is added later.
            m_NavMeshAgent = gameObject.GetComponent<NavMeshAgent>();
            if (m_NavMeshAgent != null)
            {
                GameObject.Destroy(m_NavMeshAgent);
            }
        }

        void OnEnable()
        {
        }

        void OnDisable()
        {
            // The combat flag is cleared directly rather than through SetCombatState, so no
            // animator parameter is written and no event raised.
            m_DebugActor = null;
            m_DebugSerialID = -1;
            m_bInSwimState = false;
            m_bInCombatState = false;

        }

        void OnDestroy()
        {
            // Drops references held by this component when it is destroyed.
            if (weaponBinders != null)
            {
                for (int i = 0; i < weaponBinders.Length; ++i)
                {
                    weaponBinders[i] = null;
                }
            }
            weaponBinders = null;

            damageSounds = null;
            dieSounds = null;
            m_WudiStateMaterial = null;
            m_AttackStateMaterial = null;

            if (dummyObjects != null)
            {
                dummyObjects.Clear();
            }
            dummyObjects = null;

            m_Animator = null;
            m_MountedHumanoidAnimator = null;
            m_NavMeshAgent = null;
            m_AudioManager = null;
            m_SceneMgr = null;
            m_BodyRenderer = null;
            m_RideRenderer = null;
            m_OriginalBodyMaterial = null;
            m_OriginalRideMaterial = null;

            if (m_ClothEffects != null)
            {
                for (int i = 0; i < m_ClothEffects.Count; ++i)
                {
                    m_ClothEffects[i] = null;
                }
                m_ClothEffects.Clear();
            }
            m_ClothEffects = null;
        }

        void Update()
        {
            // The elapsed value is only above zero after SetCombatState(true); with
            // keepCombatStateTime 6 the first frame where it reaches 6 calls
            // SetCombatState(false).
            if (m_bInCombatState && m_fNoCombatElapsed > 0f)
            {
                m_fNoCombatElapsed += Time.deltaTime;

                if (m_fNoCombatElapsed >= keepCombatStateTime)
                {
                    SetCombatState(false);
                }
            }

            // Knock-back runs independently of the combat timer and of the rotation below.
            if (m_fRepelTime > 0)
            {
                m_fRepelTime -= Time.deltaTime;

                if (m_fRepelTime > 0)
                {                   
                    // Distance left to travel is 0.5 * a * r² for remaining time r. Example:
                    // offset 3, t 0.5 gives a = 24; at r = 0.5 the distance is 3 (start point), at
                    // r = 0.25 it is 0.75, so the actor moves fast first and slows to a stop.
                    gameObject.transform.position = m_fRepelDestination - m_fRepelDrc * (m_fRepelTime * m_fRepelTime * 0.5f * m_fRepelAcc);
                }
                else
                {                    
                    m_fRepelTime = 0;
                    // The last frame lands exactly on the destination, then EnableNavMeshAgent
                    // re-grounds the position and turns the agent back on.
                    gameObject.transform.position = m_fRepelDestination;
                    EnableNavMeshAgent(true);
                }
            }


            //转向，使物体不会鬼畜
            if(m_fRotateTimes > 0)
            {                
                // The lerp factor shrinks as the counter falls; at 60 fps it goes from 12/60 = 0.2
                // on the first frame to 1/60 on the last, after which the facing is snapped to the
                // target.
                gameObject.transform.forward = Vector3.Lerp(gameObject.transform.forward, m_RotateDrc, m_fRotateTimes * Time.deltaTime);
                m_fRotateTimes--;
                if (m_fRotateTimes == 0)
                {
                    gameObject.transform.forward = m_RotateDrc;
                }
            }
        }

        public void InitDummyObjects()
        {
            // Scans the whole hierarchy including inactive objects; call it again whenever bind
            // points are added or renamed.
            dummyObjects.Clear();

            Transform[] transformArr = gameObject.GetComponentsInChildren<Transform>(true);
            for (int i = 0; i < transformArr.Length; ++i)
            {
                bool bIsDummyPoint = false;

                GameObject gameObj = transformArr[i].gameObject;
                // Trailing whitespace is trimmed, and the first object found with a given name
                // wins; later duplicates are skipped.
                string strName = gameObj.name.TrimEnd();

                if (dummyObjects.ContainsKey(strName))
                {
                    continue;
                }

                // These strings must equal the eDummyPoint member names, since GetDummyObject
                // looks them up via ToString; a name not in this list is never registered.
                switch (strName)
                {
                    case "DM_Light":
                    case "DM_R_Hand":
                    case "DM_ROOT":
                    case "DM_ROOT_MAN":
                    case "DM_L_Hand":
                    case "DM_M_Pelvis":
                    case "DM_Head":
                    case "DM_Breast":
                    case "DM_Back":
                    case "DM_Backup_L":
                    case "DM_Backup_R":
                    case "DM_wp_TL":
                    case "DM_wp_TR":
                    case "DM_wpPelvis_TL":
                    case "DM_wpPelvis_TR":
                    case "DM_Backup_Bow":
                    case "DM_M_Backup_Bow":
                    case "DM_L_Clavicle":
                    case "DM_R_Clavicle":
                    case "d_ridepos0":
                    case "DM_Q_L_Foot":
                    case "DM_Q_R_Foot":
                    case "DM_H_L_Foot":
                    case "DM_H_R_Foot":
                        bIsDummyPoint = true;
                        break;
                    default:
                        break;
                }

                if (bIsDummyPoint)
                {
                    dummyObjects.Add(strName, gameObj);
                }
            }
        }

        //获取物体上绑定点的位置
        public GameObject GetDummyObject(eDummyPoint dummyPoint)
        {
            GameObject dummyObj = null;
            // A point whose name was not registered, or an empty dictionary before Initialize,
            // returns null.
            if (dummyObjects.TryGetValue(dummyPoint.ToString(), out dummyObj))
            {
                return dummyObj;
            }
            return null;
        }

        //武器挂接到模型上
        public bool AttachToDummy(eDummyPoint dummyPoint, GameObject objToAttach)
        {
            // Returns false when the object is null (logged) or the bind point is not registered
            // (silent); in both cases nothing is moved.
            if (objToAttach == null)
            {
                Debug.Error("指定挂接到角色 '{0}' 的挂点 '{1}' 上 GameObject 为空。", gameObject.name, dummyPoint.ToString());
                return false;
            }

            GameObject dummyObj = GetDummyObject(dummyPoint);
            if (dummyObj == null)
            {
                return false;
            }

            if (dummyObj != null)
            {
                Transform dummyTransform = dummyObj.transform;
                // Parenting with worldPositionStays false and zeroing the local pose puts the
                // object exactly on the bind point; its local scale is left as set by the caller.
                objToAttach.transform.SetParent(dummyTransform, false);
                objToAttach.transform.localPosition = Vector3.zero;
                objToAttach.transform.localRotation = Quaternion.identity;
            }

            return true;
        }

        public void CreateNpcWeaponCollider(PartLoadedCallback partLoadedCallback = null, object partLoadedCallbackParam = null)
        {
            // NPC weapon setup: every non-null slot loads the same fixed prefab, and each request
            // carries its own slot index so the callback fills the right slot.
            if (weaponBinders == null)
            {
                return;
            }

            for (int i = 0; i < weaponBinders.Length; ++i)
            {
                WeaponDescriptor weaponDescriptor = weaponBinders[i];
                if (weaponDescriptor != null)
                {
                    // Copying the combat point over the non-combat point keeps the NPC's weapon on
                    // one bind point whatever the combat state.
                    weaponDescriptor.noCombatDummy = weaponDescriptor.combatDummy;

                    PartLoadedCallbackParam callbackParam;
                    callbackParam.m_PartLoadedCallback = partLoadedCallback;
                    callbackParam.m_PartLoadedCallbackParam = partLoadedCallbackParam;
                    callbackParam.m_nWeaponSlot = (uint)i;
                    callbackParam.m_Actor = null;
                    callbackParam.m_GameObject = gameObject;

                    string defaultWeaponPath = "Resources/weapon/Monster/ACmo_2M.prefab";
                    // The same handler is passed for both callback parameters of CreateInstance.
                    GameObjectPool.Instance.CreateInstance(defaultWeaponPath,
                        _OnWeaponInstanceInitialized, _OnWeaponInstanceInitialized, callbackParam, m_bSyncLoad);
                }
            }
        }

        // 换武器时调用的loaded回调
        public void ChangeToDefaultWeaponPrefab(uint nSlot, eEuipJob eJob, PartLoadedCallback partLoadedCallback = null, object partLoadedCallbackParam = null)
        {
            // An empty path clears the slot: _SetupWeaponInstance with a null instance removes the
            // current weapon and calls no part callback.
            string defaultWeaponPath = PlayerActor.GetDefaultWeaponPrefabPath(eJob);
            if (string.IsNullOrEmpty(defaultWeaponPath))
            {
                _SetupWeaponInstance(nSlot, null, partLoadedCallback, partLoadedCallbackParam);
            }
            else
            {
                PartLoadedCallbackParam callbackParam;
                callbackParam.m_PartLoadedCallback = partLoadedCallback;
                callbackParam.m_PartLoadedCallbackParam = partLoadedCallbackParam;
                callbackParam.m_nWeaponSlot = nSlot;
                callbackParam.m_Actor = null;
                callbackParam.m_GameObject = gameObject;

                GameObjectPool.Instance.CreateInstance(defaultWeaponPath,
                    _OnWeaponInstanceInitialized, _OnWeaponInstanceInitialized, callbackParam, m_bSyncLoad);
            }
        }

        public void ChangeWeaponPrefab(uint nSlot, int iWeaponID,
            PartLoadedCallback partLoadedCallback = null, object partLoadedCallbackParam = null)
        {
            // An unknown item clears the slot; a known item with an empty model path is logged and
            // the current weapon stays.
            ClientEquipBaseInfo equipBaseInfo = Singleton<GamePropsSys>.Instance.GetPropsEquipBaseAttrByItemID((uint)iWeaponID);
            if (equipBaseInfo != null)
            {
                string weaponPath = equipBaseInfo.ResModel;
                if (string.IsNullOrEmpty(weaponPath))
                {
                    Debug.Error("The weapon prefab path of equipBaseInfo is null.");
                    return;
                }
                weaponPath = PathUtility.AddExtensionInPath(weaponPath, ".prefab");

                PartLoadedCallbackParam callbackParam;
                callbackParam.m_PartLoadedCallback = partLoadedCallback;
                callbackParam.m_PartLoadedCallbackParam = partLoadedCallbackParam;
                callbackParam.m_nWeaponSlot = nSlot;
                callbackParam.m_Actor = null;
                callbackParam.m_GameObject = gameObject;

                // _OnWeaponInstanceInitialized unboxes callbackParam and hands the loaded instance
                // to _SetupWeaponInstance for this slot.
                GameObjectPool.Instance.CreateInstance(weaponPath,
                    _OnWeaponInstanceInitialized, _OnWeaponInstanceInitialized, callbackParam, m_bSyncLoad);
            }
            else
            {
                _SetupWeaponInstance(nSlot, null, partLoadedCallback, partLoadedCallbackParam);
            }
        }

        public void ChangeHolyWeapon(int iOldWeaponEffID, int iNewWeaponEffID, SceneActor actor)
        {
            // The old effect is destroyed whatever the new ID; a new effect is created only for
            // positive IDs, so passing 0 just removes it.
            if (actor != null)
            {
                ActorEffectComponent _AEC = actor.GetActorComponent<ActorEffectComponent>();
                if (_AEC != null)
                {
                    _AEC.DestroyHolyWeaponEffect(iOldWeaponEffID);
                    if (iNewWeaponEffID > 0)
                    {
                        _AEC.CreateHolyWeaponEffect(iNewWeaponEffID);
                    }
                }
            }
        }

        // 从角色资源表来
        public void ChangeClothPrefab(int iClothID, int iCharType, byte bGender,
            SceneActor actor = null, PartLoadedCallback partLoadedCallback = null, object partLoadedCallbackParam = null)
        {
            // An ID the item table does not know falls back to the default cloth for this gender
            // and character type; a known item with an empty path is logged and nothing loads.
            ClientEquipBaseInfo equipBaseInfo = Singleton<GamePropsSys>.Instance.GetPropsEquipBaseAttrByItemID((uint)iClothID);

            // Prefab mode clones the Body child out of a pooled prefab instance; the other mode
            // loads a mesh and a material and writes them into the existing Body renderer.
            if (PerformanceDetector.Instance.ChangeSkinByPrefab)
            {
                // Change the whole body prefab directly.
                string clothPath = null;
                if (equipBaseInfo != null)
                {
                    clothPath = equipBaseInfo.ResModel;
                    if (string.IsNullOrEmpty(clothPath))
                    {
                        Debug.Error("The cloth prefab path of equipBaseInfo is null.");
                        return;
                    }
                }
                else
                {
                    clothPath = PlayerActor.GetDefaultClothPrefabPath(bGender, iCharType);
                    if (string.IsNullOrEmpty(clothPath))
                    {
                        return;
                    }
                }

                PartLoadedCallbackParam callbackParam;
                callbackParam.m_PartLoadedCallback = partLoadedCallback;
                callbackParam.m_PartLoadedCallbackParam = partLoadedCallbackParam;
                callbackParam.m_nWeaponSlot = 0;
                callbackParam.m_Actor = actor;
                callbackParam.m_GameObject = gameObject;

                // _OnClothInstanceInitialized finishes the swap and calls partLoadedCallback with
                // this character's GameObject.
                GameObjectPool.Instance.CreateInstance(clothPath,
                    _OnClothInstanceInitialized, _OnClothInstanceInitialized, callbackParam, m_bSyncLoad);
            }
            else
            {
                string skinPath = null;
                string materialPath = null;
                if (equipBaseInfo != null)
                {
                    skinPath = equipBaseInfo.SkinPath;
                    if (string.IsNullOrEmpty(skinPath))
                    {
                        Debug.Error("The skin path of equipBaseInfo for cloth ID = {0} is null.", iClothID);
                        return;
                    }

                    materialPath = equipBaseInfo.MaterialPath;
                    if (string.IsNullOrEmpty(materialPath))
                    {
                        Debug.Error("The material path of equipBaseInfo for cloth ID = {0} is null.", iClothID);
                        return;
                    }
                }
                else
                {
                    PlayerActor.GetDefaultClothSkinMaterialPath(iCharType, out skinPath, out materialPath);
                    if (string.IsNullOrEmpty(skinPath) || string.IsNullOrEmpty(materialPath))
                    {
                        return;
                    }
                }


                SkinResLoadedCallbackParam callbackParam = new SkinResLoadedCallbackParam();
                callbackParam.m_Mesh = null;
                callbackParam.m_Material = null;
                callbackParam.m_PartLoadedCallback = partLoadedCallback;
                callbackParam.m_PartLoadedCallbackParam = partLoadedCallbackParam;
                callbackParam.m_Actor = actor;
                callbackParam.m_GameObject = gameObject;

                // Both loads share callbackParam; whichever finishes first finds the other asset
                // missing and returns, and the second performs the swap in
                // _OnClothResourcesLoaded.
                ResourceManager.Instance.LoadResource(skinPath, typeof(Mesh),
                    _OnClothSkinLoaded, callbackParam, m_bSyncLoad, false);
                ResourceManager.Instance.LoadResource(materialPath, typeof(Material),
                    _OnClothMaterialLoaded, callbackParam, m_bSyncLoad, false);
                
                // The fashion effect is started at once rather than after the mesh and material
                // arrive.
                SetFashionClothEffect(iClothID);

            }
        }

        public void ChangeRidePrefab(SceneActor actor, int Rideid = 0, int ClothID = 0, 
            PartLoadedCallback partLoadedCallback = null, object partLoadedCallbackParam = null)
        {
            if (RideSystem.Instance == null)
            {
                return;
            }

            int iClothID = ClothID;
            // A cloth ID from the argument or the actor's attribute takes precedence; the ride ID
            // is consulted only when no cloth ID is positive.
            if (iClothID == 0 && actor != null)
            {
                iClothID = actor.Attribute.GetIntAttribute(eActorAttr.ABI_CLOTHID);
            }
            ClientEquipBaseInfo equipBaseInfo = null;
            RideResInfo rideResInfo = null;
            if (iClothID > 0)
            {
                equipBaseInfo = Singleton<GamePropsSys>.Instance.GetPropsEquipBaseAttrByItemID((uint)iClothID);               
            }
            else
            {
                int iRideID = Rideid;
                if (iRideID == 0 && actor != null)
                {
                    // The hero's ride comes from the ride system's major ride, any other actor's
                    // from its ABI_RIDEID attribute. Example: ClothID 0, Rideid 0, actor is the
                    // hero and the major ride is 7, so rideResInfo for ride 7 is used.
                    if (actor == GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero())
                    {
                        IRideSystem rideSys = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
                        if (rideSys.GetMajorRideInfo() != null)
                        {
                            iRideID = rideSys.GetMajorRideInfo().iRideID;
                        }
                    }
                    else
                    {
                        iRideID = actor.Attribute.GetIntAttribute(eActorAttr.ABI_RIDEID);
                    }
                }

                if (iRideID > 0)
                {
                    rideResInfo = RideSystem.Instance.GetRideResInfo((uint)iRideID);
                }
            }

            if (PerformanceDetector.Instance.ChangeSkinByPrefab)
            {
                // Change the whole body prefab directly.
                string modelPrefab = null;
                if (equipBaseInfo != null)
                {
                    modelPrefab = equipBaseInfo.ResModel;
                }
                else if (rideResInfo != null)
                {
                    modelPrefab = rideResInfo.m_strModelPrefab;
                }

                // An empty path from both sources falls back to the default ride prefab; only if
                // that is empty too is the change logged and abandoned.
                if (string.IsNullOrEmpty(modelPrefab))
                {
                    modelPrefab = PlayerActor.GetDefaultRidePrefabPath();
                }

                PartLoadedCallbackParam callbackParam;
                callbackParam.m_PartLoadedCallback = partLoadedCallback;
                callbackParam.m_PartLoadedCallbackParam = partLoadedCallbackParam;
                callbackParam.m_nWeaponSlot = 0;
                callbackParam.m_Actor = actor;
                callbackParam.m_GameObject = gameObject;

                if (string.IsNullOrEmpty(modelPrefab))
                {
                    Debug.Error("The ride prefab path to change is null.");
                    return;
                }

                GameObjectPool.Instance.CreateInstance(modelPrefab,
                    _OnRideInstanceInitialized, _OnRideInstanceInitialized, callbackParam, m_bSyncLoad);
            }
            else
            {
                string skinPath = null;
                string materialPath = null;
                if (equipBaseInfo != null)
                {
                    skinPath = equipBaseInfo.SkinPath;
                    materialPath = equipBaseInfo.MaterialPath;
                }
                else if (rideResInfo != null)
                {
                    skinPath = rideResInfo.m_strSkinPath;
                    materialPath = rideResInfo.m_strMaterialPath;
                }

                // If either path is missing both fall back to the default ride mesh and material,
                // so a half-configured entry never mixes one configured and one default asset.
                if (string.IsNullOrEmpty(skinPath) || string.IsNullOrEmpty(materialPath))
                {
                    PlayerActor.GetDefaultRideSkinMaterialPath(out skinPath, out materialPath);
                }

                SkinResLoadedCallbackParam callbackParam = new SkinResLoadedCallbackParam();
                callbackParam.m_Mesh = null;
                callbackParam.m_Material = null;
                callbackParam.m_PartLoadedCallback = partLoadedCallback;
                callbackParam.m_PartLoadedCallbackParam = partLoadedCallbackParam;
                callbackParam.m_Actor = actor;
                callbackParam.m_GameObject = gameObject;

                if (string.IsNullOrEmpty(skinPath) || string.IsNullOrEmpty(materialPath))
                {
                    Debug.Error("The skin path or material path of ride to change is null.");
                    return;
                }

                // As with cloth, the second of these two loads to complete performs the swap in
                // _OnRideResourcesLoaded.
                ResourceManager.Instance.LoadResource(skinPath, typeof(Mesh),
                    _OnRideSkinLoaded, callbackParam, m_bSyncLoad, false);
                ResourceManager.Instance.LoadResource(materialPath, typeof(Material),
                    _OnRideMaterialLoaded, callbackParam, m_bSyncLoad, false);
            }
        }

        protected void _RebindWeapon()
        {
            if (weaponBinders == null)
            {
                return;
            }

            // Moves every live weapon to the bind point matching the current combat and statuary
            // flags; called whenever either flag changes. A missing bind point leaves the weapon
            // where it was.
            for (int i = 0; i < weaponBinders.Length; ++i)
            {
                WeaponDescriptor weaponDescriptor = weaponBinders[i];
                if (weaponDescriptor != null && weaponDescriptor.weaponInstance != null 
                    && weaponDescriptor.weaponInstance.m_GameObject != null)
                {
                    eDummyPoint dummyPoint = (!m_bInCombatState && !m_bStatuary) ?
                         weaponDescriptor.noCombatDummy : weaponDescriptor.combatDummy;
                    bool rslt = AttachToDummy(dummyPoint, weaponDescriptor.weaponInstance.m_GameObject);
                }
            }
        }


        protected void _SetupWeaponInstance(uint nSlot, InstanceObject weaponInstance,
            PartLoadedCallback partLoadedCallback, object partLoadedCallbackParam)
        {
            // An invalid slot returns the new instance to the pool and leaves all slots unchanged.
            if ((weaponBinders == null) || (nSlot >= weaponBinders.Length) || (weaponBinders[nSlot] == null))
            {
                GameObjectPool.Instance.DestroyInstance(weaponInstance);
                return;
            }

            WeaponDescriptor weaponDescriptor = weaponBinders[nSlot];
            // The slot's previous weapon is returned to the pool first, so a null weaponInstance
            // just empties the slot.
            if (weaponDescriptor.weaponInstance != null)
            {
                weaponDescriptor.weaponRenderer = null;
                weaponDescriptor.originalWeaponMaterial = null;

                GameObjectPool.Instance.DestroyInstance(weaponDescriptor.weaponInstance);
                weaponDescriptor.weaponInstance = null;
            }

            if (weaponInstance != null)
            {
                weaponDescriptor.weaponInstance = weaponInstance;
                // The descriptor's Scale is applied on top of a 0.01 base; Scale 100 gives unit
                // scale.
                weaponInstance.m_GameObject.transform.localScale = new Vector3(0.01f, 0.01f, 0.01f) * weaponDescriptor.Scale;

                // The bullet point is optional; when absent the slot keeps whatever bulletDummy it
                // held.
                Transform bulletDummyTransform = TreeTool.GetChildByName(weaponInstance.m_GameObject, "DM_BULLET", true);
                if (bulletDummyTransform != null)
                {
                    weaponDescriptor.bulletDummy = bulletDummyTransform.gameObject;
                }


                // The collision child and its WeaponDetector are required: without either the
                // instance goes back to the pool and the slot is left empty.
                Transform colliderTransform = TreeTool.GetChildByName(weaponInstance.m_GameObject, "CollisionDector", true);
                if (colliderTransform == null)
                {
                    Debug.Error("角色对象 '{0}' 的挂点 '{1}' 上的武器 '{2}' 没有名为 CollisionDector 的碰撞体组件。",
                        gameObject.name, weaponDescriptor.combatDummy, weaponInstance.m_GameObject.name);
                    weaponDescriptor.weaponRenderer = null;
                    weaponDescriptor.originalWeaponMaterial = null;
                    GameObjectPool.Instance.DestroyInstance(weaponInstance);
                    weaponDescriptor.weaponInstance = null;
                    weaponDescriptor.bulletDummy = null;

                    return;
                }
                weaponDescriptor.collider = colliderTransform.gameObject;
                // The collider starts inactive; EnableWeaponCollider turns it on only while
                // SkillProgress reports a value strictly between 0 and 1.
                weaponDescriptor.collider.SetActive(false);


                weaponDescriptor.detector = weaponDescriptor.collider.GetComponent<WeaponDetector>();
                if (weaponDescriptor.detector == null)
                {
                    Debug.Error("角色对象 '{0}' 的挂点 '{1}' 上的武器 '{2}' 没有 WeaponDetector 组件。",
                        gameObject.name, weaponDescriptor.combatDummy, weaponInstance.m_GameObject.name);

                    weaponDescriptor.weaponRenderer = null;
                    weaponDescriptor.originalWeaponMaterial = null;
                    GameObjectPool.Instance.DestroyInstance(weaponInstance);
                    weaponDescriptor.weaponInstance = null;
                    weaponDescriptor.bulletDummy = null;
                    weaponDescriptor.collider = null;

                    return;
                }
                // Lets the detector tell which character a hit came from.
                weaponDescriptor.detector.weaponOwner = gameObject;

                // Optional; its default center and height are stored so RestWeaponCapsuleCollider
                // can undo a per-skill resize from SyncCurrentCastEventToWeapon.
                weaponDescriptor.capsuleCollider = weaponDescriptor.collider.GetComponent<CapsuleCollider>();
                if(weaponDescriptor.capsuleCollider != null)
                {
                    weaponDescriptor.mDefaultWeaponColiderOffset = weaponDescriptor.capsuleCollider.center;
                    weaponDescriptor.mDefaultWeaponColiderHeight = weaponDescriptor.capsuleCollider.height;
                }


                // Outside combat and not in statuary the non-combat point is used, otherwise the
                // combat point; the same rule as _RebindWeapon.
                eDummyPoint dummyPoint = (!m_bInCombatState && !m_bStatuary) ?
                    weaponDescriptor.noCombatDummy : weaponDescriptor.combatDummy;
                if (!AttachToDummy(dummyPoint, weaponInstance.m_GameObject))
                {
                    weaponDescriptor.weaponRenderer = null;
                    weaponDescriptor.originalWeaponMaterial = null;

                    GameObjectPool.Instance.DestroyInstance(weaponInstance);
                    weaponDescriptor.weaponInstance = null;
                    weaponDescriptor.bulletDummy = null;
                    weaponDescriptor.collider = null;

                    return;
                }

                // The base material is read after attaching, from the first enabled MeshRenderer
                // outside the collision child.
                Renderer renderer = _GetWeaponRenderer(weaponDescriptor);
                if (renderer != null)
                {
                    weaponDescriptor.originalWeaponMaterial = renderer.sharedMaterial;
                }

            }

            // Runs even when the slot was only cleared; weapons follow only the invisible state,
            // every other state restores their base material.
            _UpdateWeaponMaterialByState();

            // 回调换装完毕的处理函数
            if (partLoadedCallback != null && weaponInstance != null)
            {
                // Called only when a weapon was actually installed.
                partLoadedCallback(weaponInstance.m_GameObject, partLoadedCallbackParam);
            }
        }

        private void _OnWeaponInstanceInitialized(InstanceObject instanceObject, string error,
            string resourcePath, object param)
        {
            // On a load error only the message is logged; no slot changes and no part callback
            // runs.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            PartLoadedCallbackParam callbackParam = (PartLoadedCallbackParam)param;
            // Unity's overloaded equality makes this true once the component has been destroyed
            // during the load, and the instance is then returned to the pool instead of being
            // installed.
            if (this == null)
            {
                GameObjectPool.Instance.DestroyInstance(instanceObject);
                return;
            }

            _SetupWeaponInstance(callbackParam.m_nWeaponSlot, instanceObject,
                callbackParam.m_PartLoadedCallback, callbackParam.m_PartLoadedCallbackParam);

        }

        private void _OnClothSkinLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            SkinResLoadedCallbackParam callbackParam = (SkinResLoadedCallbackParam)customParam;
            // A failed or mistyped load leaves m_Mesh null, which keeps _OnClothResourcesLoaded
            // from swapping.
            callbackParam.m_Mesh = resource as Mesh;

            _OnClothResourcesLoaded(error, resourcePath, callbackParam);
        }

        private void _OnClothMaterialLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            SkinResLoadedCallbackParam callbackParam = (SkinResLoadedCallbackParam)customParam;
            callbackParam.m_Material = resource as Material;

            _OnClothResourcesLoaded(error, resourcePath, callbackParam);
        }

        /// <summary>
        /// Both assets must be present; whichever callback runs first returns here and the second
        /// proceeds.
        /// </summary>
        private void _OnClothResourcesLoaded(string error, string resourcePath, SkinResLoadedCallbackParam param)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (param.m_Mesh == null || param.m_Material == null)
            {
                return;
            }

            if (this == null)
            {
                return;
            }

            // For the hero the occlusion overlay is removed before the swap and rebuilt after
            // m_OriginalBodyMaterial is updated, because the overlay is cloned from the base
            // material.
            if(m_bIsHero)
            {
                DisableOcclusionMaterial();
            }

            // The same renderer receives the new mesh and material, so m_BodyRenderer stays valid
            // and is not reassigned here.
            bool rslt = ReplacePartSkin(gameObject, param.m_Mesh, param.m_Material, "Body");
            if (!rslt)
            {
                m_BodyRenderer = null;
                m_OriginalBodyMaterial = null;

                return;
            }
            // Must be set before EnableOcclusionMaterial and _UpdateBodyMaterialByState, which
            // both read it.
            m_OriginalBodyMaterial = param.m_Material;
  
            if (m_bIsHero)
            {
                EnableOcclusionMaterial();
            }

            // Reapplies the current state, so an invisible actor stays invisible after a cloth
            // change.
            _UpdateBodyMaterialByState();
            

            // 回调换装完毕的处理函数
            if (param.m_PartLoadedCallback != null)
            {
                param.m_PartLoadedCallback(gameObject, param.m_PartLoadedCallbackParam);
            }
        }

        /// <summary>
        /// Ride counterpart of _OnClothSkinLoaded, feeding _OnRideResourcesLoaded.
        /// </summary>
        private void _OnRideSkinLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            SkinResLoadedCallbackParam callbackParam = (SkinResLoadedCallbackParam)customParam;
            callbackParam.m_Mesh = resource as Mesh;

            _OnRideResourcesLoaded(error, resourcePath, callbackParam);
        }

        private void _OnRideMaterialLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
        {
            SkinResLoadedCallbackParam callbackParam = (SkinResLoadedCallbackParam)customParam;
            callbackParam.m_Material = resource as Material;
            _OnRideResourcesLoaded(error, resourcePath, callbackParam);
        }

        /// <summary>
        /// Same sequence as _OnClothResourcesLoaded but on the RideBody node, and it also refreshes
        /// the cloth effect for the actor.
        /// </summary>
        private void _OnRideResourcesLoaded(string error, string resourcePath, SkinResLoadedCallbackParam param)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (param.m_Mesh == null || param.m_Material == null)
            {
                return;
            }

            if (this == null)
            {
                return;
            }

            if (m_bIsHero)
            {
                DisableOcclusionMaterial();
            }
            
            bool rslt = ReplacePartSkin(gameObject, param.m_Mesh, param.m_Material, "RideBody");
            if (!rslt)
            {
                m_RideRenderer = null;
                m_OriginalRideMaterial = null;

                return;
            }

            m_OriginalRideMaterial = param.m_Material;

            if (m_bIsHero)
            {
                EnableOcclusionMaterial();
            }

            _UpdateRideMaterialByState();

            if (param.m_Actor != null)
            {
                // The cloth effect is rebuilt from the actor's current cloth attribute once the
                // ride is in place.
                int iClothID = param.m_Actor.Attribute.GetIntAttribute(eActorAttr.ABI_CLOTHID);
                SetRideClothEffect(iClothID);
            }

            // 回调换装完毕的处理函数
            if (param.m_PartLoadedCallback != null)
            {
                param.m_PartLoadedCallback(gameObject, param.m_PartLoadedCallbackParam);
            }
        }

        public static bool ReplacePartSkin(GameObject originalGameObj, Mesh skinMesh,
            Material skinMaterial, string partName)
        {
            // Static and state-free: only the named SkinnedMeshRenderer changes, and false means
            // nothing was touched.
            Transform originalTransform = TreeTool.GetChildByName(originalGameObj, partName, true);
            if (originalTransform == null)
            {              
                return false;
            }

            SkinnedMeshRenderer skinRenderer = originalTransform.GetComponent<SkinnedMeshRenderer>();
            if (skinRenderer == null)
            {
                return false;
            }

            // Each swap reports the outgoing asset as unloaded and the incoming one as loaded to
            // UnloadableAssetsManager, for the mesh and the material alike.
            UnloadableAssetsManager.Instance.OnAssetsUnload(skinRenderer.sharedMesh, UnloadableAssetType.Mesh);

            skinRenderer.sharedMesh = skinMesh;

            UnloadableAssetsManager.Instance.OnAssetsLoad(skinRenderer.sharedMesh, UnloadableAssetType.Mesh);

            UnloadableAssetsManager.Instance.OnAssetsUnload(skinRenderer.sharedMaterial, UnloadableAssetType.Material);
            skinRenderer.sharedMaterial = skinMaterial;
            UnloadableAssetsManager.Instance.OnAssetsLoad(skinMaterial, UnloadableAssetType.Material);

            return true;
        }

        private void _OnClothInstanceInitialized(InstanceObject instanceObject, string error,
            string resourcePath, object param)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            // Prefab-mode cloth callback: the Body child is cloned into this character, then the
            // pooled prefab instance is released.
            PartLoadedCallbackParam callbackParam = (PartLoadedCallbackParam)param;
            if (this == null)
            {
                // This object is already destroyed here, so only the pooled instance is released.
                m_BodyRenderer = null;
                m_OriginalBodyMaterial = null;

                GameObjectPool.Instance.DestroyInstance(instanceObject);
                return;
            }

            if (m_bIsHero)
            {
                DisableOcclusionMaterial();
            }
            
            SkinnedMeshRenderer skinRenderer = null;
            bool rslt = ReplacePart(gameObject, instanceObject, "Body", out skinRenderer);
            if (rslt == false)
            {
                Debug.Error("角色衣服 Prefab '{0}' 加载完成时，为原先的角色 GameObject 换肤失败。", resourcePath);

                m_BodyRenderer = null;
                m_OriginalBodyMaterial = null;

                GameObjectPool.Instance.DestroyInstance(instanceObject);
                return;
            }

            // The clone's renderer becomes the cached body renderer and its material the new base
            // material.
            m_BodyRenderer = skinRenderer;
            m_OriginalBodyMaterial = skinRenderer.sharedMaterial;

            // The clone is independent of the pooled instance, so the instance can go back to the
            // pool at once.
            GameObjectPool.Instance.DestroyInstance(instanceObject);
           

            if (m_bIsHero)
            {
                EnableOcclusionMaterial();
            }

            _UpdateBodyMaterialByState();
            

            // 回调换装完毕的处理函数
            if (callbackParam.m_PartLoadedCallback != null)
            {
                callbackParam.m_PartLoadedCallback(gameObject, callbackParam.m_PartLoadedCallbackParam);
            }
        }

        private void _OnRideInstanceInitialized(InstanceObject instanceObject, string error,
            string resourcePath, object param)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            // Ride counterpart of _OnClothInstanceInitialized; a failed RideBody swap is not
            // logged here.
            PartLoadedCallbackParam callbackParam = (PartLoadedCallbackParam)param;
            if (this == null)
            {
                m_RideRenderer = null;
                m_OriginalRideMaterial = null;

                GameObjectPool.Instance.DestroyInstance(instanceObject);
                return;
            }

            if (m_bIsHero)
            {
                DisableOcclusionMaterial();
            }
            
            SkinnedMeshRenderer skinRenderer = null;
            bool rslt = ReplacePart(gameObject, instanceObject, "RideBody", out skinRenderer);
            if (rslt == false)
            {
                m_RideRenderer = null;
                m_OriginalRideMaterial = null;

                GameObjectPool.Instance.DestroyInstance(instanceObject);
                return;
            }

            m_RideRenderer = skinRenderer;
            m_OriginalRideMaterial = skinRenderer.sharedMaterial;

            GameObjectPool.Instance.DestroyInstance(instanceObject);

            if (m_bIsHero)
            {
                EnableOcclusionMaterial();
            }

            _UpdateRideMaterialByState();
            

            // 回调换装完毕的处理函数
            if (callbackParam.m_PartLoadedCallback != null)
            {
                callbackParam.m_PartLoadedCallback(gameObject, callbackParam.m_PartLoadedCallbackParam);
            }
        }

        public static void ChangeGameObjectCloth(GameObject rootGameObj, int iClothID, int iCharType, byte bGender,
            bool bLoadSync, PartLoadedCallback partLoadedCallback = null, object partLoadedCallbackParam = null)
        {
            // Valid ranges are character type 1 to 4 and gender 1 to 2; out-of-range values are
            // only logged and the change still proceeds.
            if (iCharType <= 0 || iCharType > 4 || bGender == 0 || bGender > 2)
            {
                Debug.Error("The character type (value = {0}) or gender (value = {1}) is invaild when changing cloth.",
                    iCharType, bGender);
            }
            // Works on any root object and keeps no per-instance state, so no base material is
            // recorded and no state or overlay is applied.
            ClientEquipBaseInfo equipBaseInfo = Singleton<GamePropsSys>.Instance.GetPropsEquipBaseAttrByItemID((uint)iClothID);

            if (PerformanceDetector.Instance.ChangeSkinByPrefab)
            {
                // Change the whole body prefab directly.
                string clothPath = null;
                if(equipBaseInfo != null)
                {
                    clothPath = equipBaseInfo.ResModel;
                    if (string.IsNullOrEmpty(clothPath))
                    {
                        Debug.Error("The cloth prefab path of equipBaseInfo is null.");
                        return;
                    }
                }
                else
                {
                    clothPath = PlayerActor.GetDefaultClothPrefabPath(bGender, iCharType);
                    if (string.IsNullOrEmpty(clothPath))
                    {
                        return;
                    }
                }

                PartLoadedCallbackParam callbackParam;
                callbackParam.m_PartLoadedCallback = partLoadedCallback;
                callbackParam.m_PartLoadedCallbackParam = partLoadedCallbackParam;
                callbackParam.m_nWeaponSlot = 0;
                callbackParam.m_Actor = null;
                callbackParam.m_GameObject = rootGameObj;

                // Requests use the caller's bLoadSync rather than an instance flag, since no
                // PlayerPort instance is involved.
                GameObjectPool.Instance.CreateInstance(clothPath,
                    _OnChangeGameObjectClothInstanceInitialized, _OnChangeGameObjectClothInstanceInitialized, callbackParam, bLoadSync);
            }
            else
            {
                string skinPath = null;
                string materialPath = null;
                if (equipBaseInfo != null)
                {
                    skinPath = equipBaseInfo.SkinPath;
                    if (string.IsNullOrEmpty(skinPath))
                    {
                        Debug.Error("The skin path of equipBaseInfo for cloth ID = {0} is null.", iClothID);
                        return;
                    }

                    materialPath = equipBaseInfo.MaterialPath;
                    if (string.IsNullOrEmpty(materialPath))
                    {
                        Debug.Error("The material path of equipBaseInfo for cloth ID = {0} is null.", iClothID);
                        return;
                    }
                }
                else
                {
                    PlayerActor.GetDefaultClothSkinMaterialPath(iCharType, out skinPath, out materialPath);
                    if (string.IsNullOrEmpty(skinPath) || string.IsNullOrEmpty(materialPath))
                    {
                        return;
                    }
                }


                SkinResLoadedCallbackParam callbackParam = new SkinResLoadedCallbackParam();
                callbackParam.m_Mesh = null;
                callbackParam.m_Material = null;
                callbackParam.m_PartLoadedCallback = partLoadedCallback;
                callbackParam.m_PartLoadedCallbackParam = partLoadedCallbackParam;
                callbackParam.m_Actor = null;
                callbackParam.m_GameObject = rootGameObj;

                ResourceManager.Instance.LoadResource(skinPath, typeof(Mesh),
                    _OnChangeGameObjectClothSkinLoaded, callbackParam, bLoadSync, false);
                ResourceManager.Instance.LoadResource(materialPath, typeof(Material),
                    _OnChangeGameObjectClothMaterialLoaded, callbackParam, bLoadSync, false);
            }
        }

        private static void _OnChangeGameObjectClothInstanceInitialized(InstanceObject instanceObject, string error,
           string resourcePath, object param)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            // Unlike the instance callbacks there is no destroyed-object check; the root object
            // stored in callbackParam is used as is.
            PartLoadedCallbackParam callbackParam = (PartLoadedCallbackParam)param;
            

            SkinnedMeshRenderer skinRenderer = null;
            bool rslt = ReplacePart(callbackParam.m_GameObject, instanceObject, "Body", out skinRenderer);
            if (rslt == false)
            {
                Debug.Error("角色衣服 Prefab '{0}' 加载完成时，为原先的角色 GameObject 换肤失败。", resourcePath);
                GameObjectPool.Instance.DestroyInstance(instanceObject);
                return;
            }

          
            GameObjectPool.Instance.DestroyInstance(instanceObject);

            // 回调换装完毕的处理函数
            if (callbackParam.m_PartLoadedCallback != null)
            {
                callbackParam.m_PartLoadedCallback(callbackParam.m_GameObject, callbackParam.m_PartLoadedCallbackParam);
            }
        }

        private static void _OnChangeGameObjectClothSkinLoaded(UnityEngine.Object resource,
            string error, string resourcePath, object customParam)
        {
            SkinResLoadedCallbackParam callbackParam = (SkinResLoadedCallbackParam)customParam;
            callbackParam.m_Mesh = resource as Mesh;
            // Both static skin callbacks fill the shared parameter and defer; the second to arrive
            // performs the swap.
            _OnChangeGameObjectClothResLoaded(resource, error, resourcePath, callbackParam);

        }

        private static void _OnChangeGameObjectClothMaterialLoaded(UnityEngine.Object resource,
            string error, string resourcePath, object customParam)
        {
            SkinResLoadedCallbackParam callbackParam = (SkinResLoadedCallbackParam)customParam;
            callbackParam.m_Material = resource as Material;
            _OnChangeGameObjectClothResLoaded(resource, error, resourcePath, callbackParam);
        }

        private static void _OnChangeGameObjectClothResLoaded(UnityEngine.Object resource,
            string error, string resourcePath, SkinResLoadedCallbackParam param)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            // Runs the swap only once both the mesh and the material have arrived.
            if (param.m_Mesh == null || param.m_Material == null)
            {
                return;
            }

            if (!ReplacePartSkin(param.m_GameObject, param.m_Mesh, param.m_Material, "Body"))
            {
                return;
            }

            // 回调换装完毕的处理函数
            if (param.m_PartLoadedCallback != null)
            {
                param.m_PartLoadedCallback(param.m_GameObject, param.m_PartLoadedCallbackParam);
            }
        }

        public static bool ReplacePart(GameObject gameObject, InstanceObject partInstance, string partName,
            out SkinnedMeshRenderer outPartRenderer)
        {
            // Returns false without changes when the part instance is null or either hierarchy
            // lacks a node named partName.
            outPartRenderer = null;

            if (partInstance == null)
            {
                return false;
            }

            Transform originalTransform = TreeTool.GetChildByName(gameObject, partName, true);
            if (originalTransform == null)
            {
                // A missing RideBody on the character returns false silently; any other missing
                // name is logged.
                if (string.Compare(partName, "RideBody") == 0)
                {
                    return false;
                }
                Debug.Error("替换角色皮肤部件时，在原始 GameObject '{0}' 下找不到名为 '{1}' 的皮肤节点。", gameObject.name, partName);
                return false;
            }

            GameObject newPartObj = partInstance.m_GameObject;
            Transform newTransform = TreeTool.GetChildByName(newPartObj, partName, true);
            if (newTransform == null)
            {
                Debug.Error("替换角色皮肤部件时，在新皮肤的 Prefab '{0}' 中找不到名为 '{1}' 的皮肤节点。", newPartObj.name, partName);
                return false;
            }

            // The clone is renamed to the source name so later lookups by exact name, such as
            // _GetRideRenderer and GetChildByName, find it.
            GameObject newObj = GameObject.Instantiate(newTransform.gameObject) as GameObject;
            newObj.name = newTransform.gameObject.name;
            Transform parent = originalTransform.parent;
            // Unity destroys the old node at the end of the frame, not immediately.
            GameObject.Destroy(originalTransform.gameObject);
            // worldPositionStays false keeps the prefab's local transform under the original
            // parent.
            newObj.transform.SetParent(parent, false);

            outPartRenderer = newObj.GetComponent<SkinnedMeshRenderer>();

            return true;
        }

        private Renderer _GetBodyRenderer()
        {
            // Hierarchy order decides: each child is tested against the prefixes in turn, and the
            // first match with a SkinnedMeshRenderer is cached until something sets the field to
            // null.
            if (m_BodyRenderer == null)
            {              
                GameObject gameObj = gameObject;
                if (gameObj != null)
                {
                    Transform[] childrenTransform = gameObj.GetComponentsInChildren<Transform>(true);
                    foreach (Transform child in childrenTransform)
                    {
                        for(int i = 0; i < m_BodyRenderNodeNames.Length; i++ )
                        {
                            if (child.name.StartsWith(m_BodyRenderNodeNames[i]))
                            {
                                m_BodyRenderer = child.GetComponent<SkinnedMeshRenderer>();
                                if (m_BodyRenderer != null)
                                {
                                    break;
                                }
                            }
                        }

                        if (m_BodyRenderer != null)
                        {
                            break;
                        }
                    }
                }
            }

            return m_BodyRenderer;
        }

        private Renderer _GetRideRenderer()
        {
            if (m_RideRenderer == null)
            {
                GameObject gameObj = gameObject;
                if (gameObj != null)
                {
                    Transform[] childrenTransform = gameObj.GetComponentsInChildren<Transform>(true);
                    foreach (Transform child in childrenTransform)
                    {
                        // Exact name match, unlike the body's prefix search.
                        if (child.name.Equals("RideBody"))
                        {
                            m_RideRenderer = child.GetComponent<SkinnedMeshRenderer>();
                            if (m_RideRenderer != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }

            return m_RideRenderer;
        }

        private Renderer _GetWeaponRenderer(WeaponDescriptor weaponDescriptor)
        {
            if (weaponDescriptor.weaponRenderer == null)
            {
                if (weaponDescriptor.weaponInstance != null)
                {
                    GameObject gameObj = weaponDescriptor.weaponInstance.m_GameObject;
                    if (gameObj != null)
                    {
                        MeshRenderer[] weaponRenderers = gameObj.GetComponentsInChildren<MeshRenderer>(true);
                        if (weaponRenderers != null)
                        {
                            for (int i = 0; i < weaponRenderers.Length; ++i)
                            {
                                MeshRenderer weaponRenderer = weaponRenderers[i];
                                if (weaponRenderer != null)
                                {
                                    // The collision child's renderer is skipped, as is any
                                    // disabled renderer; the first remaining MeshRenderer is
                                    // cached on the descriptor.
                                    if (weaponRenderer.enabled
                                        && weaponRenderer.transform.name != "CollisionDector")
                                    {
                                        weaponDescriptor.weaponRenderer = weaponRenderer;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return weaponDescriptor.weaponRenderer;
        }

        private void _CacheOriginalMaterials()
        {
            // Reads slot 0 of each renderer before any state material is applied; Initialize calls
            // it for this reason.
            Renderer bodyRenderer = _GetBodyRenderer();
            if (bodyRenderer != null)
            {
                m_OriginalBodyMaterial = bodyRenderer.sharedMaterial;
            }

            Renderer rideRenderer = _GetRideRenderer();
            if (rideRenderer != null)
            {
                m_OriginalRideMaterial = rideRenderer.sharedMaterial;
            }

            if (weaponBinders != null)
            {
                for (int i = 0; i < weaponBinders.Length; ++i)
                {
                    WeaponDescriptor weaponDescriptor = weaponBinders[i];
                    Renderer weaponRenderer = weaponDescriptor != null ? _GetWeaponRenderer(weaponDescriptor) : null;
                    if (weaponRenderer != null)
                    {
                        weaponDescriptor.originalWeaponMaterial = weaponRenderer.sharedMaterial;
                    }
                }
            }
        }

        private static Material _EnableOcclusionMaterialCallback(Material oldMaterial, Material originalMaterial)
        {
            // The overlay always derives from the base material, not from the current one, so it
            // looks the same whichever state material occupies slot 0.
            Material newMaterial = GameObject.Instantiate(originalMaterial) as Material;
            newMaterial.shader = m_OcclusionCharacterShader;

            return newMaterial;
        }

        private static Material _DisableOcclusionMaterialCallback(Material oldMaterial, Material originalMaterial)
        {
            // Returning null makes _ChangeRendererMaterial shrink the array to one slot, which
            // removes the overlay.
            return null;
        }

        public void EnableOcclusionMaterial()
        {
            if (m_bHasOcclusionMaterial)
            {
                return;
            }

            // The overlay goes into slot 1 of body, ride and every weapon; slot 0 keeps the
            // current state material.
            ChangeBodyMaterial(_EnableOcclusionMaterialCallback, true);
            ChangeRideMaterial(_EnableOcclusionMaterialCallback, true);
            ChangeWeaponMaterials(_EnableOcclusionMaterialCallback, true);

            m_bHasOcclusionMaterial = true;
        }

        public void DisableOcclusionMaterial()
        {
            if (!m_bHasOcclusionMaterial)
            {
                return;
            }

            ChangeBodyMaterial(_DisableOcclusionMaterialCallback, true);
            ChangeRideMaterial(_DisableOcclusionMaterialCallback, true);
            ChangeWeaponMaterials(_DisableOcclusionMaterialCallback, true);

            m_bHasOcclusionMaterial = false;
        }

        private Material _ChangeInvisibleMaterialCallback(Material oldMaterial, Material originalMaterial)
        {
            // Cloned from the material currently in the slot, so it inherits that material's
            // textures and properties before the shader is swapped.
            Material newMaterial = GameObject.Instantiate(oldMaterial) as Material;
            newMaterial.shader = m_InvisibleCharacterShader;

            return newMaterial;
        }

        private Material _ChangeInvincibleMaterialCallback(Material oldMaterial, Material originalMaterial)
        {
            if (m_WudiStateMaterial == null)
            {
                Debug.Error("Prefab {0} dosen't have vaild WudiStateMaterial.", gameObject.name);
                return null;
            }

            Material newMaterial = GameObject.Instantiate(m_WudiStateMaterial) as Material;

            return newMaterial;
        }

        private Material _ChangeHitFlashingMaterialCallback(Material oldMaterial, Material originalMaterial)
        {
            Material newMaterial = GameObject.Instantiate(oldMaterial) as Material;
            newMaterial.shader = m_FlashingCharacterShader;
            // SetHitFlashingColor can later recolor this clone in place.
            newMaterial.SetColor(m_FlashingCharacterColorPropName, ActorEffectComponent.m_onHitFlashingColor);

            return newMaterial;
        }

        private void _UpdateMaterialByState()
        {
            // Example: invisible and hit flashing both set gives the invisible look on all parts;
            // clearing invisible then shows hit flashing on body and ride with weapons reset.
            if (m_bIsInvisible)
            {
                ChangeBodyMaterial(_ChangeInvisibleMaterialCallback);
                ChangeRideMaterial(_ChangeInvisibleMaterialCallback);
                ChangeWeaponMaterials(_ChangeInvisibleMaterialCallback);
            }
            else if (m_bIsInvincible)
            {
                // Invincible changes the body only; ride and weapons go back to their base
                // materials.
                ChangeBodyMaterial(_ChangeInvincibleMaterialCallback);
                ResetRideMaterial();
                ResetWeaponMaterials();
            }
            else if (m_bIsHitFlashing)
            {
                ChangeBodyMaterial(_ChangeHitFlashingMaterialCallback);
                ChangeRideMaterial(_ChangeHitFlashingMaterialCallback);
                ResetWeaponMaterials();
            }
            else
            {
                ResetBodyMaterial();
                ResetRideMaterial();
                ResetWeaponMaterials();
            }
        }

        /// <summary>
        /// Per-part variant used after a single part reloads, with the same priority as
        /// _UpdateMaterialByState.
        /// </summary>
        private void _UpdateBodyMaterialByState()
        {
            if (m_bIsInvisible)
            {
                ChangeBodyMaterial(_ChangeInvisibleMaterialCallback);
            }
            else if (m_bIsInvincible)
            {
                ChangeBodyMaterial(_ChangeInvincibleMaterialCallback);
            }
            else if (m_bIsHitFlashing)
            {
                ChangeBodyMaterial(_ChangeHitFlashingMaterialCallback);
            }
            else
            {
                ResetBodyMaterial();
            }
        }

        private void _UpdateRideMaterialByState()
        {
            if (m_bIsInvisible)
            {
                ChangeRideMaterial(_ChangeInvisibleMaterialCallback);
            }
            else if (m_bIsInvincible)
            {
                ResetRideMaterial();
            }
            else if (m_bIsHitFlashing)
            {
                ChangeRideMaterial(_ChangeHitFlashingMaterialCallback);
            }
            else
            {
                ResetRideMaterial();
            }
        }

        private void _UpdateWeaponMaterialByState()
        {
            // Weapons react to the invisible state only.
            if (m_bIsInvisible)
            {
                ChangeWeaponMaterials(_ChangeInvisibleMaterialCallback);
            }
            else
            {
                ResetWeaponMaterials();
            }
        }

        public void SetHitFlashingColor(Color color)
        {
            // Acts only when hit flashing is the winning state; the shader check skips renderers
            // whose slot 0 is not the flash clone.
            if (!m_bIsInvisible && !m_bIsInvincible && m_bIsHitFlashing)
            {
                Renderer bodyRenderer = _GetBodyRenderer();
                if (bodyRenderer != null)
                {
                    Material bodyMaterial = bodyRenderer.sharedMaterial;
                    if (bodyMaterial != null && bodyMaterial.shader == m_FlashingCharacterShader)
                    {
                        // Edits the per-renderer clone directly, so no new material is created.
                        bodyMaterial.SetColor(m_FlashingCharacterColorPropName, color);
                    }
                }

                Renderer rideRenderer = _GetRideRenderer();
                if (rideRenderer != null)
                {
                    Material rideMaterial = rideRenderer.sharedMaterial;
                    if (rideMaterial != null && rideMaterial.shader == m_FlashingCharacterShader)
                    {
                        rideMaterial.SetColor(m_FlashingCharacterColorPropName, color);
                    }
                }
            }
        }

        private void _ChangeRendererMaterial(Renderer renderer, ChangeMaterialCallback changeMaterialCallback,
            bool bSecondLayer, Material originalMaterial)
        {
            
            if (renderer == null)
            {
                return;
            }

            // Slot 1 holds the overlay and slot 0 the state material; the callback receives the
            // material currently in the chosen slot, or null if the array is too short.
            int oldMaterialIndex = bSecondLayer ? 1 : 0;
            Material oldMaterial = renderer.sharedMaterials.Length <= oldMaterialIndex ?
                null : renderer.sharedMaterials[oldMaterialIndex];
            Material newMaterial = changeMaterialCallback(oldMaterial, originalMaterial);

            
            
            // Example: body [base, overlay] changed to invisible gives [invisibleClone, overlay];
            // a second-layer change whose callback returns null gives [invisibleClone].
            int newMaterialCount = (bSecondLayer && newMaterial != null) ? 2 : 1;
            Material[] newMaterialArray;
            if (bSecondLayer)
            {
                newMaterialArray = new Material[newMaterialCount];
                newMaterialArray[0] = renderer.sharedMaterials[0];
            }
            else
            {
                int oldMaterialCout = renderer.sharedMaterials.Length;
                newMaterialArray = new Material[oldMaterialCout];
                if (oldMaterialCout > 1)
                {
                    newMaterialArray[1] = renderer.sharedMaterials[1];
                }
            }

            // Outgoing materials other than the base are reported as unloaded; the base stays
            // registered.
            if (oldMaterial != null && oldMaterial != originalMaterial)
            {
                UnloadableAssetsManager.Instance.OnAssetsUnload(oldMaterial, UnloadableAssetType.Material);
            }

            if (newMaterial != null)
            {
                UnloadableAssetsManager.Instance.OnAssetsLoad(newMaterial, UnloadableAssetType.Material);
                newMaterialArray[newMaterialCount - 1] = newMaterial;
            }

            renderer.sharedMaterials = newMaterialArray;
        }

        private void _ResetRendererMaterial(Renderer renderer, Material originalMaterial)
        {
            if (renderer == null)
            {
                return;
            }
            
            // Puts the base material back in slot 0 and keeps slot 1, so an overlay survives a
            // reset.
            Material oldMaterial = renderer.sharedMaterials[0];
            int newMaterialCount = renderer.sharedMaterials.Length;
            Material[] newMaterialArray = new Material[newMaterialCount];
            if (newMaterialCount > 1)
            {
                newMaterialArray[1] = renderer.sharedMaterials[1];
            }

            if (oldMaterial != null && oldMaterial != originalMaterial)
            {
                UnloadableAssetsManager.Instance.OnAssetsUnload(oldMaterial, UnloadableAssetType.Material);
            }

            newMaterialArray[0] = originalMaterial;

            // The base is reported as loaded only when it actually replaces a different material,
            // matching the unload report above.
            if (originalMaterial != null && oldMaterial != originalMaterial)
            {
                UnloadableAssetsManager.Instance.OnAssetsLoad(originalMaterial, UnloadableAssetType.Material);
            }

            renderer.sharedMaterials = newMaterialArray;

            if (oldMaterial != null && oldMaterial != originalMaterial)
            {
                // Any slot-0 material other than the base is treated as owned here and destroyed
                // after the array is replaced.
                UnityEngine.Object.Destroy(oldMaterial);
            }
        }

        /// <summary>
        /// The callback gets the material currently in the target slot (or null) and the base
        /// material, and returns the new material or null.
        /// </summary>
        public void ChangeBodyMaterial(ChangeMaterialCallback changeMaterialCallback, bool bSecondLayer = false)
        {
            Renderer bodyRenderer = _GetBodyRenderer();
            if (bodyRenderer == null)
            {
                return;
            }

            _ChangeRendererMaterial(bodyRenderer, changeMaterialCallback, bSecondLayer, m_OriginalBodyMaterial);
        }

        public void ChangeRideMaterial(ChangeMaterialCallback changeMaterialCallback, bool bSecondLayer = false)
        {
            Renderer rideRenderer = _GetRideRenderer();
            if (rideRenderer == null)
            {
                return;
            }

            _ChangeRendererMaterial(rideRenderer, changeMaterialCallback, bSecondLayer, m_OriginalRideMaterial);
        }

        public void ChangeWeaponMaterials(ChangeMaterialCallback changeMaterialCallback, bool bSecondLayer = false)
        {
            if (weaponBinders != null)
            {
                for (int i = 0; i < weaponBinders.Length; ++i)
                {
                    WeaponDescriptor weaponDescriptor = weaponBinders[i];
                    if (weaponDescriptor != null)
                    {
                        Renderer weaponRenderer = _GetWeaponRenderer(weaponDescriptor);
                        _ChangeRendererMaterial(weaponRenderer, changeMaterialCallback, bSecondLayer, weaponDescriptor.originalWeaponMaterial);
                    }
                }
            }
        }

        public void ResetBodyMaterial()
        {
            // Without a recorded base material there is nothing to restore, and the renderer is
            // left as is.
            if (m_OriginalBodyMaterial == null)
            {
                return;
            }

            Renderer bodyRenderer = _GetBodyRenderer();
            if (bodyRenderer == null)
            {
                return;
            }

            _ResetRendererMaterial(bodyRenderer, m_OriginalBodyMaterial);
        }

        public void ResetRideMaterial()
        {
            if (m_OriginalRideMaterial == null)
            {
                return;
            }

            Renderer rideRenderer = _GetRideRenderer();
            if (rideRenderer == null)
            {
                return;
            }

            _ResetRendererMaterial(rideRenderer, m_OriginalRideMaterial);
        }

        public void ResetWeaponMaterials()
        {
            if (weaponBinders != null)
            {
                for (int i = 0; i < weaponBinders.Length; ++i)
                {
                    WeaponDescriptor weaponDescriptor = weaponBinders[i];
                    // Slots whose base material was never recorded are skipped.
                    if (weaponDescriptor != null && weaponDescriptor.originalWeaponMaterial != null)
                    {
                        Renderer weaponRenderer = _GetWeaponRenderer(weaponDescriptor);
                        _ResetRendererMaterial(weaponRenderer, weaponDescriptor.originalWeaponMaterial);
                    }
                }
            }
        }


        public bool InStandState()
        {
            if (m_Animator != null)
            {
                // Layer 0 only; the state must carry the Stand tag and no transition may be
                // running.
                if (m_Animator.GetCurrentAnimatorStateInfo(0).tagHash == AnmHash_Stand && !m_Animator.IsInTransition(0))
                {
                    return true;
                }
            }

            return false;
        }

        private void ResetAnim(bool bReset)
        {
            // Only player-tagged actors have beReset written, on both the own and the rider
            // animator.
            if (m_bCanResetAnim)
            {
                int iReset = bReset ? 1 : 0;

                if (m_Animator != null)
                {
                    m_Animator.SetInteger("beReset", iReset);
                }

                if (m_MountedHumanoidAnimator != null)
                {
                    m_MountedHumanoidAnimator.SetInteger("beReset", iReset);
                }
            }
        }

        public void SetInteger(string name, int value, bool bRecord = true)
        {
            // Every parameter write first sets beReset to 0.
            ResetAnim(false);

            if (m_Animator != null)
            {
                m_Animator.SetInteger(name, value);
            }

            if (m_MountedHumanoidAnimator != null)
            {
                m_MountedHumanoidAnimator.SetInteger(name, value);
            }

            // The first type recorded for a name is kept; with bRecord false Reset leaves the
            // parameter alone.
            if (bRecord && !m_AnimatorParamDic.ContainsKey(name))
            {
                m_AnimatorParamDic[name] = eAnimatorParamType.eTypeInt;
            }
        }

        public void SetBool(string name, bool bValue, bool bRecord = true)
        {
            ResetAnim(false);

            if (m_Animator != null)
            {
                m_Animator.SetBool(name, bValue);
            }

            if (m_MountedHumanoidAnimator != null)
            {
                m_MountedHumanoidAnimator.SetBool(name, bValue);
            }

            if (bRecord && !m_AnimatorParamDic.ContainsKey(name))
            {
                m_AnimatorParamDic[name] = eAnimatorParamType.eTypeBool;
            }
        }

        public void SetFloat(string name, float fValue, bool bRecord = true)
        {
            ResetAnim(false);

            if (m_Animator != null)
            {
                m_Animator.SetFloat(name, fValue);
            }

            if (m_MountedHumanoidAnimator != null)
            {
                m_MountedHumanoidAnimator.SetFloat(name, fValue);
            }

            if (bRecord && !m_AnimatorParamDic.ContainsKey(name))
            {
                m_AnimatorParamDic[name] = eAnimatorParamType.eTypeFloat;
            }
        }

        public void Reset()
        {
            // beReset = 1 is written before the recorded parameters are zeroed.
            ResetAnim(true);

            // Recorded parameters are zeroed only when the own animator exists; the rider animator
            // is zeroed alongside it.
            if (m_Animator != null)
            {
                Dictionary<string, eAnimatorParamType>.Enumerator enumerator = m_AnimatorParamDic.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    var cur = enumerator.Current;

                    if (cur.Value == eAnimatorParamType.eTypeInt)
                    {
                        m_Animator.SetInteger(cur.Key, 0);

                        if (m_MountedHumanoidAnimator != null)
                        {
                            m_MountedHumanoidAnimator.SetInteger(cur.Key, 0);
                        }
                    }
                    else if (cur.Value == eAnimatorParamType.eTypeBool)
                    {
                        m_Animator.SetBool(cur.Key, false);

                        if (m_MountedHumanoidAnimator != null)
                        {
                            m_MountedHumanoidAnimator.SetBool(cur.Key, false);
                        }
                    }
                    else if (cur.Value == eAnimatorParamType.eTypeFloat)
                    {
                        m_Animator.SetFloat(cur.Key, 0.0f);

                        if (m_MountedHumanoidAnimator != null)
                        {
                            m_MountedHumanoidAnimator.SetFloat(cur.Key, 0.0f);
                        }
                    }
                }
            }
        }

        // 角色攻击接口
        public void CastSkill(int sidx)
        {
            // trigger animation
            SetInteger("onCastSkill", sidx, true);

            if (sidx != 0)
            {
                SetCombatState(true);
            }
        }


        // 角色受击接口
        public void BeHit(int iWoundSlot)
        {
            // A nonzero wound slot enters combat and restarts the combat timer.
            SetInteger("beAttacked", iWoundSlot, true);

            if (iWoundSlot != 0)
            {
                SetCombatState(true);
            }
        }

        // 角色死亡接口
        public void Die(int iDieSlot)
        {
            // A nonzero slot turns the navigation agent off; 0 turns it back on, which also
            // re-grounds the position.
            SetInteger("beDead", iDieSlot, true);

            if (iDieSlot != 0)
            {
                EnableNavMeshAgent(false);
            }
            else
            {
                EnableNavMeshAgent(true);
            }
        }

        // 角色采集接口
        public void Gather(bool bGather)
        {
            // Recorded, so Reset sets beGather back to false.
            SetBool("beGather", bGather, true);
        }

        // 单机移动
        public void Move(float speed, bool bRun)
        {
            // Without a cached animator every child animator gets beRunning directly, bypassing
            // the parameter record; playback speed below only reaches cached animators.
            if (m_Animator == null)
            {
                Animator[] animators = GetComponentsInChildren<Animator>();
                if (animators != null)
                {
                    for (int i = 0; i < animators.Length; ++i)
                    {
                        if (animators[i] != null)
                        {
                            animators[i].SetFloat("beRunning", 
                                (!m_bInCombatState && !bRun && !m_bInSwimState) ? 0.2f : 0.6f);
                        }
                    }
                }
            }
            else
            {
                SetFloat("beRunning", 
                    (!m_bInCombatState && !bRun && !m_bInSwimState) ? 0.2f : 0.6f, true);
            }
            // Example: walking outside combat at speed 2 with anmSpeed 4 gives 0.5; speed 10 in
            // combat with combatAnmSpeed 4 gives 2.5, clamped to 1.5.
            float fSpeed = speed / ((!m_bInCombatState && !bRun && !m_bInSwimState) ? anmSpeed : combatAnmSpeed);
            fSpeed = Mathf.Clamp(fSpeed, 0.2f, 1.5f);
            if (m_Animator != null)
            {
                m_Animator.speed = fSpeed;
            }
            if (m_MountedHumanoidAnimator != null)
            {
                m_MountedHumanoidAnimator.speed = fSpeed;
            }
        }

        // 单机移动停止
        public void MoveStop()
        {
            // Sets beRunning to 0 the same two ways as Move and puts playback speed back to 1.
            if (m_Animator == null)
            {
                Animator[] animators = GetComponentsInChildren<Animator>();
                if (animators != null)
                {
                    for (int i = 0; i < animators.Length; ++i)
                    {
                        if (animators[i] != null)
                        {
                            animators[i].SetFloat("beRunning", 0.0f);
                        }
                    }
                }
            }
            else
            {
                SetFloat("beRunning", 0.0f, true);
            }
            if (m_Animator != null)
            {
                m_Animator.speed = 1;
            }
            if (m_MountedHumanoidAnimator != null)
            {
                m_MountedHumanoidAnimator.speed = 1;
            }
        }

        // 单机偷猪
        public void SetStolenPigState(bool isStolenPig)
        {
            // Written with bRecord false, so Reset does not clear it.
            if(isStolenPig)
                SetFloat("beInStolenPig", 1, false);
            else
                SetFloat("beInStolenPig", 0, false);
        }

        public void SetSwimState(bool bSwim)
        {
            // The flag also switches Move to the faster blend value and combatAnmSpeed.
            m_bInSwimState = bSwim;
            if (bSwim)
            {
                SetFloat("beInHotSprings", 1, true);                
            }
            else
            {
                SetFloat("beInHotSprings", 0, true);
            }
        }

        public void SetStatuary(bool isHurt = false)
        {
            // The hurt variant only sets kneel; the other sets Statuary, marks the statuary flag
            // and moves weapons to their combat bind point.
            if (isHurt)
            {
                SetInteger("kneel", 1, true);
            }
            else
            {
                SetInteger("Statuary", 1, true);

                m_bStatuary = true;
                // after dead, we wather our no combat weapon, and we must rebind it.
                _RebindWeapon();
            }
        }

        // 施法过程中的Event回调
        public void SkillProgress(float g)
        {
            // Open interval: at exactly 0 or 1 the colliders are off. Example: 0.5 turns them on,
            // 1.0 turns them off.
            if (g > 0.0f && g < 1.0f)
            {
                EnableWeaponCollider(true);
            }
            else
            {
                EnableWeaponCollider(false);
            }

            if (OnSkillProgressHandler != null)
            {
                OnSkillProgressHandler.Invoke(g);
            }
        }

        // 弓箭子弹打出的Event回调
        public void ShotBullet(float fValue)
        {
            // fValue is not used; only the event is raised.
            if (OnBeginShotBulletHandler != null)
            {
                OnBeginShotBulletHandler.Invoke(gameObject);
            }
        }

        // Foot Step event function. See details in Unity help about Animation Event.
        public void Footstep(int iValue)
        {
            // Needs Initialize for m_SceneMgr and m_AudioManager. Example: iValue 2 in area 5 for
            // a non-hero plays 3102; values outside 0 to 2 return without sound.
            int scene = m_SceneMgr.GetSoundAreaValue(gameObject.transform.position);
            int soundID = 0;
            switch (iValue)
            {
                case 0:
                    if (scene == 5)
                    {
                        soundID = m_bIsHero ? 1100 : 3100;
                    }
                    else
                    {
                        soundID = m_bIsHero ? 1000 : 3000;
                    }                    
                    break;
                case 1:
                    if (scene == 5)
                    {
                        soundID = m_bIsHero ? 1101 : 3101;
                    }
                    else
                    {
                        soundID = m_bIsHero ? 1001 : 3001;
                    }
                    break;
                case 2:
                    if (scene == 5)
                    {
                        soundID = m_bIsHero ? 1102 : 3102;
                    }
                    else
                    {
                        soundID = m_bIsHero ? 1002 : 3002;
                    }
                    break;
                default:
                    return;
            }

            m_AudioManager.PlayEvent(soundID);
        }

        // 能连招之后的event回调
        public void EnableComboCast(float f)
        {
            // Forwards the value to OnComboCastEnableHandler listeners.
            if (OnComboCastEnableHandler != null)
            {
                OnComboCastEnableHandler.Invoke(f);
            }
        }

        public void ShakeCamera(float f)
        {
            if (OnSkillShakeCameraHandler != null)
            {
                OnSkillShakeCameraHandler.Invoke();
            }
        }

        // 角色开始战斗或者战斗停止接口
        public void SetCombatState(bool bInCombatState)
        {
            // beInCombat is written on every call with bRecord false, and entering combat restarts
            // the timer at 0.001 even when already in combat.
            if (bInCombatState)
            {
                SetFloat("beInCombat", 1, false);
                m_fNoCombatElapsed = 0.001f;
            }
            else
            {
                SetFloat("beInCombat", 0, false);
                m_fNoCombatElapsed = 0;
            }

            // Weapon rebinding and the event happen only on an actual change of the flag.
            if (m_bInCombatState != bInCombatState)
            {
                m_bInCombatState = bInCombatState;

                // while we change the combat state, the activeDummy is changed, so we must rebind it.
                _RebindWeapon();

                if (OnCombatStateChangeHandler != null)
                {
                    OnCombatStateChangeHandler.Invoke(bInCombatState);
                }
            }
        }

        public static void LookAt2D(GameObject objSrc, Vector3 target)
        {
            // The target is flattened to the object's height, so only yaw changes; within 0.1
            // units horizontally (squared 0.01) no turn happens, e.g. a target 0.05 away is
            // ignored.
            target.y = objSrc.transform.position.y;

            float distSqr = (objSrc.transform.position - target).sqrMagnitude;
            if(distSqr > 0.01f)
                objSrc.transform.LookAt(target);
        }

        public void LookAt2D(Vector3 target)
        {
            // Instance version of the static LookAt2D with the same flattening and 0.1-unit
            // threshold.
            target.y = transform.position.y;
            
            float distSqr = (transform.position - target).sqrMagnitude;
            if (distSqr > 0.01f)
                transform.LookAt(target);
        }


        private void EnableWeaponCollider(bool en)
        {
            // Colliders are switched only for the hero or when PlayerPortHelper enables them for
            // everyone.
            if(m_bIsHero || PlayerPortHelper.Instance().EnableColider)
            {
                for(int i = 0; weaponBinders != null && i < weaponBinders.Length; ++i)
                {
                    WeaponDescriptor weaponDescriptor = weaponBinders[i];

                    if (weaponDescriptor != null && weaponDescriptor.weaponInstance != null)
                    {
                        // Relies on _SetupWeaponInstance having set collider for every installed
                        // weapon.
                        weaponDescriptor.collider.SetActive(en);
                    }
                }
            }
        }

        public void SyncCurrentCastEventToWeapon(CastSkillEvent cast)
        {
            // Same gate as EnableWeaponCollider; the cast event goes to each installed weapon's
            // detector.
            if (m_bIsHero || PlayerPortHelper.Instance().EnableColider)
            {
                for (int i = 0; weaponBinders != null && i < weaponBinders.Length; ++i)
                {
                    WeaponDescriptor weaponDescriptor = weaponBinders[i];

                    if (weaponDescriptor != null && weaponDescriptor.weaponInstance != null)
                    {
                        weaponDescriptor.detector.castEvent = cast;

                        // A positive weaponColiderHeight resizes the capsule for this skill;
                        // otherwise the defaults stored in _SetupWeaponInstance are restored.
                        if (cast.m_skillReferenced != null && cast.m_skillReferenced.weaponColiderHeight > 0.0f)
                        {
                            weaponDescriptor.ScaleWeaponCapsuleCollider(cast.m_skillReferenced.weaponColiderOffset,
                                cast.m_skillReferenced.weaponColiderHeight);
                        }
                        else
                        {
                            weaponDescriptor.RestWeaponCapsuleCollider();
                        }
                    }
                }
            }
        }

        public void EnableNavMeshAgent(bool bEnable)
        {
            if (m_NavMeshAgent == null)
            {
                m_NavMeshAgent = gameObject.GetComponent<NavMeshAgent>();
            }

            if (m_NavMeshAgent != null)
            {
                // When enabling, the position is first snapped through Scene.Get3DPos, then the
                // agent is switched on.
                if (bEnable)
                {
                    gameObject.transform.position = Scene.Get3DPos(gameObject.transform.position);
                }

                m_NavMeshAgent.enabled = bEnable;
            }
        }

        public bool HasPath()
        {
            if (m_NavMeshAgent == null)
            {
                m_NavMeshAgent = gameObject.GetComponent<NavMeshAgent>();
            }

            // False when no agent exists.
            return (m_NavMeshAgent != null) && m_NavMeshAgent.hasPath;
        }

        public bool SetRepel(Vector3 des, float t)
        {
            // Durations of zero or below are ignored but still return true. The destination equals
            // des, and the agent stays off until Update finishes the motion.
            if (t > 0)
            {
                Vector3 offset = des - gameObject.transform.position;
                m_fRepelTime = t;
                // a = 2d / t² so that 0.5 * a * t² equals the full distance d at the start of the
                // motion.
                m_fRepelAcc = 2 * offset.magnitude / (t * t);
                m_fRepelDrc = offset.normalized;

                m_fRepelDestination = gameObject.transform.position + offset;
                EnableNavMeshAgent(false);
            }

            return true;
        }

        public void SetRotation(Vector3 des)
        {
            // A rotation still in progress is completed instantly before the new one starts.
            if (m_fRotateTimes > 0)
            {
                gameObject.transform.forward = m_RotateDrc;
            }

            // The direction runs from the current position to des without flattening, so height
            // differences tilt the facing.
            m_RotateDrc = des - gameObject.transform.position;
            m_RotateDrc.Normalize();
            m_fRotateTimes = 12;
        }

        void OnDrawGizmosSelected()
        {
        }
    }

}
