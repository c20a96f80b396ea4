/*
 * Tracks which scene layer an actor stands in, as reported by the scene manager for its position,
 * and raises OnMoveAreaChange with the old and new layer when it changes. The hero is checked on
 * every low-frequency update. Other actors are checked only while their layer is still -1,
 * throttled by m_timer. For the hero, crossing between a dynamic safe-area layer and a non-safe
 * one shows an enter or leave shelter text. The static m_loadingAreaData flag, shared by every
 * instance, suspends all checks while it is set.
 */
using CyteTia.Framework;

namespace CyteTia
{
    public class MoveAreaActorComponent : BaseActorComponent
    {
        public delegate void MoveAreaChangeDelegate(SceneActor actor, int preLayer, int curLayer);

        public FastEvent<MoveAreaChangeDelegate> OnMoveAreaChange = new FastEvent<MoveAreaChangeDelegate>();

        public int m_curLayerMask;

        ISceneMgr m_SceneMgr = null;

        /// <summary>
        /// Starts true, so no actor checks its area until other code clears it.
        /// </summary>
        public static bool m_loadingAreaData = true;

        public ISceneMgr SceneMgr
        {
            get
            {
                if (m_SceneMgr == null)
                {
                    m_SceneMgr = (ISceneMgr)GameKernel.Get(EServiceType.SceneMgr);
                }
                return m_SceneMgr;
            }
        }

        public override void Initialize()
        {
            m_UpdateType = eUpdateType.LowFreq;
            m_type = eActorComponentType.eMoveAreaActor;
            m_bInitialized = true;
        }

        public override void UnInitialize()
        {
            m_bInitialized = false;
        }

        public override void OnActorInst(SceneActor actor)
        {
            m_curLayerMask = -1;
        }

        /// <summary>
        /// Throttle for non-hero actors. While negative, each call adds deltaTime and skips the
        /// check; after a check it is set to -0.1. Reset sets -1.0, so a reset non-hero actor waits
        /// about one second, while the initial 1.0 lets the first call check at once.
        /// </summary>
        private float m_timer = 1.0f;

        public override void Update(float deltaTime)
        {
            // -1 marks an unknown layer, set on instantiation and reset.
            if (m_curLayerMask == -1 || (m_OwnerActor != null && m_OwnerActor.m_bIsHero))
                CheckAreaPos(deltaTime);
        }

        public void CheckAreaPos(float deltaTime)
        {
            if (m_loadingAreaData)
            {
                return;
            }

            if (m_timer < 0 && m_OwnerActor != null && !m_OwnerActor.m_bIsHero)
            {
                m_timer += deltaTime;
                return;
            }

            m_timer = -0.1f;

            if (SceneMgr != null && m_OwnerActor != null)
            {
                int newLayer = SceneMgr.GetPosLayer(m_OwnerActor.position);

                if (newLayer != m_curLayerMask)
                {
                    if (OnMoveAreaChange != null)
                        OnMoveAreaChange.Invoke(m_OwnerActor, m_curLayerMask, newLayer);

                    var hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
                    // The hero is identified by serialID against the actor manager's hero. Shelter
                    // texts are shown only for that actor.
                    if (m_OwnerActor != null && hero != null && m_OwnerActor.serialID == hero.serialID)
                    {

                        if (SceneMgr.IsDynamicSafeAreaLayer(m_curLayerMask) && !SceneMgr.IsDynamicSafeAreaLayer(newLayer))
                        {
                            // Requiring both layers to be known keeps the first placement, or a
                            // position with no layer, from showing a shelter message.
                            if (m_curLayerMask != -1 && newLayer != -1)
                            {
                                ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).ShowGameText(ENMGameTextID.TEXTID_LEAVE_SHELTER);
                            }
                        }
                        else if (SceneMgr.IsDynamicSafeAreaLayer(newLayer) && !SceneMgr.IsDynamicSafeAreaLayer(m_curLayerMask))
                        {
                            if (m_curLayerMask != -1 && newLayer != -1)
                            {
                                ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).ShowGameText(ENMGameTextID.TEXTID_ENTER_SHELTER);
                            }
                        }
                    }

                    // Stored only after the comparisons above, which need the previous layer.
                    m_curLayerMask = newLayer;
                }
            }
        }

        public int GetActorCurArea()
        {
            return m_curLayerMask;
        }

        public override void Reset()
        {
            m_curLayerMask = -1;
            m_timer = -1.0f;
            base.Reset();
        }
    }
}
