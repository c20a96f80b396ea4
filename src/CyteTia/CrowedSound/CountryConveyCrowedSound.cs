/*
 * Feeds carriage footstep ambience: Initialize posts the start event, each Update counts
 * silver-car monster NPCs near the hero and pushes two RTPC values, and UnInitialize posts the
 * stop event. It stands alone rather than deriving from CrowedSoundBase, but repeats that class's
 * box test with a single square of 40-unit half-width. The controller creates it on a convey start
 * notice and drops it on stop or on returning to login, so its start and stop events pair with
 * that lifetime.
 */
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
using net;
using pelnelix;
using CyteTia;

namespace CyteTia.CrowedSound
{
    public class CountryConveyCrowedSound
    {
        private const string kCarriageCountRTPC = "amb_carriage_Static_footstep";
        private const string kCarriageMovingCountRTPC = "amb_carriage_footstep";

        private const string kConveyStartEvent = "Play_amb_carriage_footstep";
        private const string kConveyStopEvent = "Stop_amb_carriage_footstep";


        private CrowedSoundControllerDebugger mDebugger;

        private Vector3 mVecHorseStepLeftTop = Vector3.zero;
        private Vector3 mVecHorseStepRightBottom = Vector3.zero;

        /// <summary>
        /// Caps how many entries of the NPC list are examined per update; entries past index 499
        /// are ignored even if they are carriages nearby.
        /// </summary>
        private int mSearchCount = 500;

        /// <summary>
        /// Half side of the square test area around the hero in the XZ plane; 40 gives an 80 by 80
        /// box, and height is ignored.
        /// </summary>
        private float mHorseStepHalfBoxWidth = 40.0f;


        public static CountryConveyCrowedSound Instance;
        
        
        public CountryConveyCrowedSound()
        {

        }

        public virtual void Initialize(CrowedSoundControllerDebugger pDebugger)
        {
            Singleton<AudioManager>.Instance.PlayEvent(kConveyStartEvent, null, ENMGender.ENM_GENDER_INVALID);
        }

        public virtual void Update()
        {
            _UpdateRTPC();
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
            // Carriages are NPC actors, so the NPC list is scanned and then narrowed to silver-car
            // monsters below.
            List<SceneActor> playerActors = actorMgr.GetSceneActorByType(eActorType.eNPC);
            if (mainHero == null || playerActors == null)
            {
                return;
            }

            Vector3 heroPos = mainHero.position;

            // Example: a hero at x=100, z=200 gives bounds x 60..140 and z 160..240; the y
            // components stay zero and are never tested.
            mVecHorseStepLeftTop.x = heroPos.x - mHorseStepHalfBoxWidth;
            mVecHorseStepLeftTop.z = heroPos.z - mHorseStepHalfBoxWidth;
            mVecHorseStepRightBottom.x = heroPos.x + mHorseStepHalfBoxWidth;
            mVecHorseStepRightBottom.z = heroPos.z + mHorseStepHalfBoxWidth;


            int horseCount = 0;
            int runningHorseCount = 0;

            int searchMax = playerActors.Count <= mSearchCount ? playerActors.Count : mSearchCount;
            for (int i = 0; i < searchMax; i++)
            {
                NPCActor playerActor = playerActors[i] as NPCActor;
                if (playerActor == null || object.ReferenceEquals(mainHero, playerActor))
                {
                    continue;
                }

                if (playerActor.npcType != ENpcType.NpcType_Monster ||
                    playerActor.npcSubType != ENpcMonsterSubType.NpcSubType_Silver_Car)
                {
                    continue;
                }


                Vector3 remotePos = playerActor.position;
                // Strict comparisons mean an actor exactly on an edge still counts as inside.
                if (remotePos.x < mVecHorseStepLeftTop.x || remotePos.z < mVecHorseStepLeftTop.z
                    || remotePos.x > mVecHorseStepRightBottom.x || remotePos.z > mVecHorseStepRightBottom.z)
                {
                    continue;
                }

                horseCount++;

                bool isPlayerRunning = false;
                ActorStateComponent stateComp = playerActor.GetActorComponent<ActorStateComponent>();
                if (stateComp != null)
                {
                    if (stateComp.IsInState(EnmActorStateFlag.ENM_STATE_ID_MOVE))
                    {
                        isPlayerRunning = true;
                    }
                }




                if (isPlayerRunning)
                {
                    runningHorseCount++;
                }
            }

            // Every update sends both values, including zeros, so the RTPCs drop back when
            // carriages leave the box.
            _SetRTPC(horseCount, runningHorseCount);


            
        }

        private void _SetRTPC(int iManCount, int iRunningManCount)
        {
            Singleton<AudioManager>.Instance.SetRTPC(kCarriageCountRTPC, iManCount);
            Singleton<AudioManager>.Instance.SetRTPC(kCarriageMovingCountRTPC, iRunningManCount);
        }

        public virtual void UnInitialize()
        {
            Singleton<AudioManager>.Instance.PlayEvent(kConveyStopEvent, null, ENMGender.ENM_GENDER_INVALID);
        }
    }
}
