/*
 * Adds the battlefield sound behaviour shared by the war sound classes: _PlayCrowedAmbientSound
 * posts the battlefield, horse footstep and war-start events and switches on RTPC refresh, and
 * _StopCrowedAmbientSound posts the matching stop events and the war-end cue. Subclasses decide
 * when to call these, and Update then reruns the base RTPC count for as long as the ambience is
 * on.
 */
using net;
using UnityEngine;
using CyteTia.Framework;
using CyteTia;

namespace CyteTia.CrowedSound
{
    class WarCrowedSound : CrowedSoundBase
    {
        private const string kWarStartEvent = "Play_GuoZhan_Start"; 
        private const string kWarEndEvent = "Play_GuoZhan_End";

        private const string kAmbientBFSoundEvent = "Play_amb_battlefield";
        private const string kAmbientBFSoundStopEvent = "Stop_amb_battlefield";

        private const string kAmbientBFHorseEventStart = "Play_amb_horse_footstep";
        private const string kAmbientBFHorseEventStop = "Stop_amb_horse_footstep";



        /// <summary>
        /// True between a play and the next stop; it gates both the RTPC refresh and whether a stop
        /// posts anything.
        /// </summary>
        private bool mIsNeedUpdateRTPC;




        public WarCrowedSound()
            :
            base()
        {
            
        }

        public override void Initialize(CrowedSoundControllerDebugger pDebugger)
        {
            base.Initialize(pDebugger);
        }

        public override void Update()
        {
            // Subclasses set the flag before calling base.Update, so counts are sent in the same
            // tick the ambience starts.
            base.Update();

            if (mIsNeedUpdateRTPC)
            {
                _UpdateRTPC();
            }
        }

        public override void UnInitialize()
        {
            if (mIsNeedUpdateRTPC)
            {
                mIsNeedUpdateRTPC = false;
                _StopCrowedAmbientSound();
            }

            base.UnInitialize();
        }


        protected override void _StopCrowedAmbientSound()
        {
            // The check makes stop idempotent: a second stop, or a stop without a play, posts no
            // events.
            if (mIsNeedUpdateRTPC)
            {
                mIsNeedUpdateRTPC = false;
                Singleton<AudioManager>.Instance.PlayEvent(kAmbientBFSoundStopEvent, null, ENMGender.ENM_GENDER_INVALID);
                Singleton<AudioManager>.Instance.PlayEvent(kAmbientBFHorseEventStop, null, ENMGender.ENM_GENDER_INVALID);

                Singleton<AudioManager>.Instance.PlayEvent(kWarEndEvent, null, net.ENMGender.ENM_GENDER_INVALID);

                base._StopCrowedAmbientSound();

            }
        }

        protected override void _PlayCrowedAmbientSound()
        {
            mIsNeedUpdateRTPC = true;
            // The battlefield stop is posted ahead of its play, so a play call while the ambience
            // is already on first stops the running battlefield event.
            Singleton<AudioManager>.Instance.PlayEvent(kAmbientBFSoundStopEvent, null, ENMGender.ENM_GENDER_INVALID);
            Singleton<AudioManager>.Instance.PlayEvent(kAmbientBFSoundEvent, null, ENMGender.ENM_GENDER_INVALID);
            Singleton<AudioManager>.Instance.PlayEvent(kAmbientBFHorseEventStart, null, ENMGender.ENM_GENDER_INVALID);

            Singleton<AudioManager>.Instance.PlayEvent(kWarStartEvent, null, net.ENMGender.ENM_GENDER_INVALID);

            base._PlayCrowedAmbientSound();
        }
    }
}
