/*
 * Base for the crowd sound classes: holds the debugger reference and provides empty play and stop
 * hooks plus a shared RTPC routine. _UpdateRTPC scans player actors around the hero using two
 * nested squares on the XZ plane, a 40-unit half-width one for riders and a 15-unit one for people
 * on foot, and pushes four counts to the audio manager. Subclasses decide when it runs; this class
 * never calls it itself.
 */
using System.Collections.Generic;
using CyteTia.Framework;
using net;
using pelnelix;
using UnityEngine;
using CyteTia;

namespace CyteTia.CrowedSound
{
    class CrowedSoundBase
    {

        private const string kActorCountRTPC = "amb_battlefield";
        private const string kRideActorCountRTPC = "amb_horse_footstep";

        private const string kModelActorCountRTPC = "InRangePartnerCount";
        private const string kEnemyActorCountRTPC = "InRangeEnemyCount";



        /// <summary>
        /// Stored by Initialize and cleared by UnInitialize; nothing in this class reads it.
        /// </summary>
        protected CrowedSoundControllerDebugger mDebugger;


        private Vector3 mVecFootStepLeftTop = Vector3.zero;
        private Vector3 mVecFootStepRightBottom = Vector3.zero;

        private Vector3 mVecHorseStepLeftTop = Vector3.zero;
        private Vector3 mVecHorseStepRightBottom = Vector3.zero;

        /// <summary>
        /// Only the first 500 entries of the player list are examined per call.
        /// </summary>
        private int mSearchCount = 500;

        private float mFootStepHalfBoxWidth = 15.0f;
        private float mHorseStepHalfBoxWidth = 40.0f;


        public CrowedSoundBase()
        {

        }

        public virtual void Initialize(CrowedSoundControllerDebugger pDebugger)
        {
            this.mDebugger = pDebugger;
        }

        public virtual void Update()
        {
            
        }



        protected virtual void _UpdateRTPC()
        {
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            IPKRelationMgr pkRelationMgr = (IPKRelationMgr)GameKernel.Get(EServiceType.PKRelationMgr);
            if (actorMgr == null || pkRelationMgr == null)
            {
                return;
            }

            SceneActor mainHero = actorMgr.GetHero();
            List<SceneActor> playerActors = actorMgr.GetSceneActorByType(eActorType.ePlayer);
            if (mainHero == null || playerActors == null) {
                return;
            }

            Vector3 heroPos = mainHero.position;

            // Example: a hero at x=100, z=200 gives a foot box of x 85..115, z 185..215 and a
            // horse box of x 60..140, z 160..240. An actor at x=130, z=200 is within the horse box
            // only, so it can add to the mounted counts but not to the foot counts.
            mVecFootStepLeftTop.x = heroPos.x - mFootStepHalfBoxWidth;
            mVecFootStepLeftTop.z = heroPos.z - mFootStepHalfBoxWidth;
            mVecFootStepRightBottom.x = heroPos.x + mFootStepHalfBoxWidth;
            mVecFootStepRightBottom.z = heroPos.z + mFootStepHalfBoxWidth;

            mVecHorseStepLeftTop.x = heroPos.x - mHorseStepHalfBoxWidth;
            mVecHorseStepLeftTop.z = heroPos.z - mHorseStepHalfBoxWidth;
            mVecHorseStepRightBottom.x = heroPos.x + mHorseStepHalfBoxWidth;
            mVecHorseStepRightBottom.z = heroPos.z + mHorseStepHalfBoxWidth;

            int actorCount = 0;
            int modelActorCount = 0;

            int horseCount = 0;
            int runningHorseCount = 0;
            int runningManCount = 0;

            int horseFightingCount = 0;
            int fightingManCount = 0;

            int searchMax = playerActors.Count <= mSearchCount ? playerActors.Count : mSearchCount;
            for (int i = 0; i < searchMax; i++) {
                SceneActor playerActor = playerActors[i];
                if (object.ReferenceEquals(mainHero, playerActor)) {
                    continue;
                }

                Vector3 remotePos = playerActor.position;
                // The foot box lies inside the horse box, so an actor rejected here is outside
                // both and is skipped entirely.
                if (remotePos.x < mVecHorseStepLeftTop.x || remotePos.z < mVecHorseStepLeftTop.z
                    || remotePos.x > mVecHorseStepRightBottom.x || remotePos.z > mVecHorseStepRightBottom.z) {
                        continue;
                }


                bool isPlayerRunning = false;
                ActorStateComponent stateComp = playerActor.GetActorComponent<ActorStateComponent>();
                if (stateComp != null) {
                    if (stateComp.IsInState(EnmActorStateFlag.ENM_STATE_ID_MOVE)) {
                        isPlayerRunning = true;
                    }
                }

                bool isPlayerSkill = false;
                if (stateComp != null)
                {
                    if (stateComp.IsInState(EnmActorStateFlag.ENM_STATE_ID_SKILL))
                    {
                        isPlayerSkill = true;
                    }
                }

                // Mounted counts use the wider box; a mounted actor that is also in the foot box
                // counts in the foot tallies below as well.
                if (playerActor.IsUsingMountedSkeleton()) {
                    horseCount++;

                    if (isPlayerRunning) {
                        runningHorseCount++;
                    }

                    if (isPlayerSkill)
                    {
                        horseFightingCount++;
                    }
                }
                
                //在步行范围内
                if (remotePos.x < mVecFootStepLeftTop.x || remotePos.z < mVecFootStepLeftTop.z
                    || remotePos.x > mVecFootStepRightBottom.x || remotePos.z > mVecFootStepRightBottom.z) {
                    continue;
                }

                if (isPlayerRunning) {
                    runningManCount++;
                }

                if (isPlayerSkill)
                {
                    fightingManCount++;
                }


                // Every remaining actor is in the foot box and lands in exactly one of these two
                // totals, split by whether the hero may attack it.
                if (pkRelationMgr.IsAttackable(mainHero, playerActor)) {
                    actorCount++;
                }
                else {
                    modelActorCount++;
                }
            }


            // Four values are sent: skill-state actors in the foot box, moving mounted actors in
            // the horse box, and the non-attackable and attackable totals. Zero counts are sent
            // too, which resets the parameters when the area empties.
            Singleton<AudioManager>.Instance.SetRTPC(kActorCountRTPC, fightingManCount);
            Singleton<AudioManager>.Instance.SetRTPC(kRideActorCountRTPC, runningHorseCount);
            Singleton<AudioManager>.Instance.SetRTPC(kModelActorCountRTPC, modelActorCount);
            Singleton<AudioManager>.Instance.SetRTPC(kEnemyActorCountRTPC, actorCount);

        }

        public virtual void UnInitialize()
        {
            this.mDebugger = null;
        }


        /// <summary>
        /// Empty hooks; WarCrowedSound overrides them to post the battlefield events.
        /// </summary>
        protected virtual void _StopCrowedAmbientSound()
        { 
            
        }

        protected virtual void _PlayCrowedAmbientSound()
        {

        }
    }
}
