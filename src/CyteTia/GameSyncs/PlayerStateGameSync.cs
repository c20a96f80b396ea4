/*
 * Tracks whether the hero is flying, judged by its skeleton type, and mirrors that into the
 * HeroPlayerState audio state along with start and stop notify events. Update compares the current
 * state with mLastState and calls _SyncGameState only on a change, while Init pushes the default
 * state once.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia.GameSyncs
{
    public class PlayerStateGameSync
    {
        enum PlayerState
        {
            eDefault = 0,
            eFly,
        }

        const string mStartFlyEvent = "Notify_Start_Fly";
        const string mStopFlyEvent = "Notify_Stop_Fly";

        PlayerState mLastState = PlayerState.eDefault;
        bool mFlying = false;

        public PlayerStateGameSync()
        {
        }

        public void Init()
        {
            mLastState = PlayerState.eDefault;
            _SyncGameState();
        }

        public void Term()
        {
        }

        public void Update()
        {
            // If the actor manager or the hero is missing, the frame is skipped and the last
            // synced state is kept.
            IActorManager pActorManger = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (pActorManger == null)
            {
                return;
            }
            SceneActor pHero = pActorManger.GetHero();
            if (pHero == null)
            {
                return;
            }

            PlayerState eCurState = PlayerState.eDefault;
            var type = pHero.m_CurrentSkeletonType;
            // Skeleton types 91 and 92 count as flying; any other type counts as default.
            if (type == 91 || type == 92)
            {
                eCurState = PlayerState.eFly;
            }

            if (mLastState != eCurState)
            {
                mLastState = eCurState;
                _SyncGameState();
            }
        }

        /// <summary>
        /// Fly posts the start event on every sync, while the stop event requires mFlying. Because
        /// of this, the default sync at first Init sets the audio state without posting a stop
        /// event.
        /// </summary>
        void _SyncGameState()
        {
            if (mLastState == PlayerState.eFly)
            {
                AudioManager.Instance.SetState("HeroPlayerState", "Fly");
                AudioManager.Instance.PlayEvent(mStartFlyEvent);

                mFlying = true;
            }
            else
            {
                AudioManager.Instance.SetState("HeroPlayerState", "Default");
                if (mFlying)
                {
                    mFlying = false;
                    AudioManager.Instance.PlayEvent(mStopFlyEvent);
                }

            }
        }
    }
}
