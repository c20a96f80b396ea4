/*
 * Sends a change-map request to the game server when the hero enters this object's sphere trigger.
 * The trigger starts disarmed, and FixedUpdate arms it only once the hero is seen outside the
 * scaled radius, so a hero standing on it at scene load does not fire it. After a failed reply,
 * OnResponseChangeMap re-arms the trigger and starts a countdown of about one second, after which
 * FixedUpdate resends the request if the hero is still inside. The static flags are shared by
 * every instance.
 */
namespace CyteTia
{
    using UnityEngine;
    using CyteTia.Framework;

    public class SceneTransition : MonoBehaviour
    {
        private IGameState m_GState;
        [Tooltip("传送目标场景编号")]
        public int targetSceneIndex;
        protected SphereCollider m_SphereCollider;
        protected bool m_bEnableTransition;
        /// <summary>
        /// While this is set, FixedUpdate arms no trigger.
        /// </summary>
        public static bool m_bIsInTransition;
        /// <summary>
        /// Blocks the timed retry while a retry request is pending; cleared when a trigger arms or
        /// when a reply reports failure.
        /// </summary>
        public static bool m_bReqTransSceneCD;
        /// <summary>
        /// A value below 0 means a retry countdown is running. FixedUpdate adds Time.deltaTime, and
        /// the retry check runs only on the step where the value passes 0, for example about one
        /// second after it is set to -1.
        /// </summary>
        private float timer;

        public void FixedUpdate()
        {
            SceneActor hero = ((IActorManager) CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager)).GetHero();
            if (this.timer < 0f)
            {
                this.timer += Time.deltaTime;
                if (((this.timer > 0f) && !m_bReqTransSceneCD) && (hero != null))
                {
                    // Inside test on the squared planar distance, with the collider radius scaled
                    // by localScale.x and 1 added. Example: radius 2 and scale 1.5 give 4 x 2.25 =
                    // 9, so squared distances below 10 count as inside.
                    float sqrDist = Scene.CalculateSquaredDist2D(hero.position, base.transform.position);
                    float sqrRadius = ((this.m_SphereCollider.radius * this.m_SphereCollider.radius) * base.transform.localScale.x) * base.transform.localScale.x;
                    if (sqrDist < (sqrRadius + 1f))
                    {
                        net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CHANGE_MAP, 0);
                        Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
                        m_bReqTransSceneCD = true;
                        if (Singleton<SceneMgr>.Instance != null)
                        {
                            Singleton<SceneMgr>.Instance.onReqChangeMapEvent.Invoke(new object[0]);
                        }
                    }
                }
            }
            // Arming uses the same squared threshold but requires strictly greater, so the hero
            // must step outside first.
            if (!m_bIsInTransition)
            {
                if (!this.m_bEnableTransition)
                {
                    if (this.m_SphereCollider != null)
                    {
                        if ((hero != null) && (hero.gameObject != null))
                        {
                            Transform heroTransform = hero.gameObject.transform;
                            if (heroTransform != null)
                            {
                                float sqrDist = Scene.CalculateSquaredDist2D(heroTransform.position, base.transform.position);
                                float sqrRadius = ((this.m_SphereCollider.radius * this.m_SphereCollider.radius) * base.transform.localScale.x) * base.transform.localScale.x;
                                if (sqrDist > (sqrRadius + 1f))
                                {
                                    this.m_bEnableTransition = true;
                                    // A timer of 1 keeps the retry block idle until a failed reply
                                    // sets it negative.
                                    this.timer = 1f;
                                    m_bReqTransSceneCD = false;
                                }
                            }
                        }
                    }
                }
            }
        }

        private void OnDestroy()
        {
            if (Singleton<NetworkSys>.Instance != null)
            {
                Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_CHANGE_MAP, new MsgProcessCallback(this.OnResponseChangeMap), eYlmConnectorType.GameSvr);
            }
        }

        /// <summary>
        /// Any positive result is a failure. One specific code only shows its game text; any other
        /// failure code re-arms the trigger and starts the retry countdown. The scene manager event
        /// receives every result.
        /// </summary>
        private void OnResponseChangeMap(CSMsgResult result, net.CSPKG msg)
        {
            if (msg.stBody.stCSResChangeMap.iResult > 0)
            {
                if (msg.stBody.stCSResChangeMap.iResult == 0x30d93)
                {
                    IGameTextManager manager = CyteTia.Framework.GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                    manager.ShowGameText((ENMGameTextID) msg.stBody.stCSResChangeMap.iResult);
                }
                else
                {
                    this.m_bEnableTransition = true;
                    m_bReqTransSceneCD = false;
                    this.timer = -1f;
                }
            }
            if (Singleton<SceneMgr>.Instance != null)
            {
                Singleton<SceneMgr>.Instance.onResChangeMapEvent.Invoke(new object[] { msg.stBody.stCSResChangeMap.iResult });
            }
        }

        public void OnTriggerEnter(Collider collider)
        {
            this.TriggerTransition(collider);
        }

        public void Start()
        {
            this.m_SphereCollider = base.GetComponent<SphereCollider>();
            this.m_bEnableTransition = false;
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_CHANGE_MAP, new MsgProcessCallback(this.OnResponseChangeMap), eYlmConnectorType.GameSvr);
        }

        private void TriggerTransition(Collider collider)
        {
            // Fires only when armed, only for the HeroPlayer tag, and only while the game state
            // reports no scene transition. Disarming first stops further trigger events from
            // sending repeated requests.
            if ((((this.m_bEnableTransition && (collider.gameObject != null)) && (collider.gameObject.tag == "HeroPlayer")) && (this.GState != null)) && !this.GState.IsSceneTransition())
            {
                this.m_bEnableTransition = false;
                net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CHANGE_MAP, 0);
                Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
                if (Singleton<SceneMgr>.Instance != null)
                {
                    Singleton<SceneMgr>.Instance.onReqChangeMapEvent.Invoke(new object[0]);
                }
            }
        }

        /// <summary>
        /// Looks up the game state service on first use and caches it; while the service is absent,
        /// the value stays null and the lookup is tried again on the next access.
        /// </summary>
        public IGameState GState
        {
            get
            {
                if (this.m_GState == null)
                {
                    this.m_GState = CyteTia.Framework.GameKernel.Get<IGameState>(EServiceType.GameState);
                }
                return this.m_GState;
            }
        }
    }
}
