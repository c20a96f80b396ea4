/*
 * Turns game-side flags into paired enter and leave audio events. The flags are a speaking flag
 * pushed in through SetAVoiceSpeaking, a sleep flag read from InputPort, and the auto-combat flag
 * of the IAISys that is fetched once the game state reaches GS_ADVENTURE. Each flag has two
 * booleans: the mIs field holds the last observed value, and the mWise field records whether its
 * enter event has been posted, so the _DoWWise helpers post each event once per transition. Update
 * polls every 30th call and applies a priority: while speaking, sleep and auto-combat events are
 * held back, and while sleeping, auto-combat changes are only stored. Init must run before Update
 * does anything, and Term or a switch to GS_LOGIN posts pending leave events and resets the flags.
 */
using UnityEngine;
using UnityEngine.UI;
using net;
using System;
using DG.Tweening;
using CyteTia.Framework;
using CyteTia.GameSyncs;
using Object = System.Object;

namespace CyteTia.GameSyncs
{
	public class GuaJiSyncs
	{
		/// <summary>
		/// Update runs its checks on every 30th call: the counter is pre-incremented, so calls 1 to
		/// 29 after a reset return early and call 30 proceeds.
		/// </summary>
		const int UpdateSkippedFrame = 30;
		/// <summary>
		/// Seconds of real time after the sleep enter event before the deep-sleep event is posted;
		/// it is compared with Time.realtimeSinceStartup, which ignores time scale.
		/// </summary>
		const float DeepSleepTime = 300.0f;
		const string EnterAVEvent = "Play_Apollo_Start";
        const string LeaveAVEvent = "Play_Apollo_End";
        const string EnterGuaJiEvent = "Play_GuaJi_Button_Start";
        const string LeaveGuaJiEvent = "Play_GuaJi_Button_End";

        const string EnterSleepModeEvent = "Play_GuaJi_Sleep_Start";
        const string LeaveSleepModeEvent = "Play_GuaJi_Sleep_End";
        const string DeepSleepModeEvent = "Play_GuaJi_Sleep_Delay_Start";

        private int mFrameCheck = 0;

        private bool mIsInAutoCombat = false;
        /// <summary>
        /// True between posting EnterGuaJiEvent and LeaveGuaJiEvent; it can differ from
        /// mIsInAutoCombat while speaking or sleep holds the events back.
        /// </summary>
        private bool mWiseInAutoCombat = false;

        private bool mIsInAVoice = false;
        private bool mWiseInAV = false;

        private bool mIsSleepMode = false;
        private bool mWiseInSleepMode = false;
        /// <summary>
        /// Set once DeepSleepModeEvent has been posted for the current sleep period, so that event
        /// fires at most once until _DoWWiseEnterSleepModeIfNeeded clears this flag.
        /// </summary>
        private bool mWiseInDeepSleepMode = false;


        private IAISys mAiSys = null;
        private IGameState mGameState = null;
        /// <summary>
        /// Starts at GS_NONE so that the first Update seeing a real state treats it as a change.
        /// </summary>
        private ENMGameState mLastGameState = ENMGameState.GS_NONE;

        private bool mIsInAVBGM = false;
        private float mLastEnterSleepModeTime = 0;

        public GuaJiSyncs()
        {
            
        }
		/// <summary>
		/// Only a change of value acts. Starting to speak posts EnterAVEvent, then leave events for
		/// auto-combat and sleep. Stopping posts LeaveAVEvent and re-enters whichever of
		/// auto-combat and sleep is still flagged, since Update keeps storing those flags while
		/// speaking.
		/// </summary>
		public void SetAVoiceSpeaking(Boolean bSpeaking)
		{
            if (mIsInAVoice != bSpeaking)
            {
                mIsInAVoice = bSpeaking;

                if (mIsInAVoice && !mWiseInAV)
                {
                    mWiseInAV = true;
                    AudioManager.Instance.PlayEvent(EnterAVEvent);

                    _DoWWiseLeaveAutoCombatIfNeeded();
                    _DoWWiseLeaveSleepModeIfNeeded();
                }

                if (!mIsInAVoice && mWiseInAV)
                {
                    mWiseInAV = false;
                    AudioManager.Instance.PlayEvent(LeaveAVEvent);

                    if (mIsInAutoCombat)
                    {
                        _DoWWiseEnterAutoCombatIfNeeded();
                    }

                    if (mIsSleepMode)
                    {
                        _DoWWiseEnterSleepModeIfNeeded();
                    }
                }
            }
		}

        /// <summary>
        /// Forwards only transitions of the flag to AudioManager as CG start or stop notifications,
        /// so repeated calls with the same value notify nothing.
        /// </summary>
        public void SetAVBGMPlaying(Boolean bSpeaking)
        {
            if (mIsInAVBGM != bSpeaking)
            {
                mIsInAVBGM = bSpeaking;
                if (mIsInAVBGM)
                {
                    CyteTia.Framework.Singleton<AudioManager>.Instance.NotifyCGPlayStart();
                }
                else 
                {
                    CyteTia.Framework.Singleton<AudioManager>.Instance.NotifyCGPlayStopped();
                }
            }
        }

		/// <summary>
		/// Resets the tracking flags without posting any events and fetches the game-state service;
		/// Update does nothing while that service is null.
		/// </summary>
		public void Init(){
            mIsInAutoCombat = false;
            mIsInAVoice = false;
            mLastGameState = ENMGameState.GS_NONE;
            mIsSleepMode = false;
            mWiseInAV = false;
            mWiseInAutoCombat = false;
            mWiseInSleepMode = false;
            mWiseInDeepSleepMode = false;
            mIsInAVBGM = false;
            
            mGameState = GameKernel.Get<IGameState>(EServiceType.GameState);
		}

		public void Term(){
            mAiSys = null;
            mGameState = null;
            _ClearAllState();
        }

        public void Update()
        {
            if (mGameState == null)
            {
                return;
            }

            // Reacts only when the state changes: GS_LOGIN drops the AI system and posts pending
            // leave events, and GS_ADVENTURE fetches the AI system that the flag checks below
            // need.
            if (mLastGameState != mGameState.GetCurGameState())
            {
                this.mLastGameState = mGameState.GetCurGameState();

                switch (mLastGameState)
                {

                    case ENMGameState.GS_LOGIN:
                        {
                            this._ClearAllState();
                        }
                        break;
                    case ENMGameState.GS_ADVENTURE:
                        {
                            mAiSys = GameKernel.Get<IAISys>(EServiceType.AISys);
                        }
                        break;
                }
            }

            if (mAiSys == null)
            {
                return;
            }

            if (++mFrameCheck < UpdateSkippedFrame)
            {
                return;
            }

            mFrameCheck = 0;

            {
                // A sleep change is always stored, but its events are posted only when not
                // speaking. Leaving sleep also resyncs auto-combat, whose events were held back
                // during sleep.
                var bIsSleepMode = InputPort.Instance.mLogicSleep;
                if (bIsSleepMode != mIsSleepMode)
                {
                    mIsSleepMode = bIsSleepMode;
                    if (!mIsInAVoice)
                    {
                        if (mIsSleepMode)
                        {
                            this._DoWWiseEnterSleepModeIfNeeded();
                        }
                        else
                        {
                            this._DoWWiseLeaveSleepModeIfNeeded();
                            if (mIsInAutoCombat)
                            {
                                this._DoWWiseEnterAutoCombatIfNeeded();
                            }
                            else
                            {
                                this._DoWWiseLeaveAutoCombatIfNeeded();
                            }
                        }  
                    }
                }
            }
            {
                var bIsInAutoCombat = mAiSys.IsAutoCombatEnabled();
                if (bIsInAutoCombat != mIsInAutoCombat)
                {
                    mIsInAutoCombat = bIsInAutoCombat;

                    // Auto-combat changes made while speaking or sleeping are only stored; they
                    // are posted when that state ends.
                    if (!mIsInAVoice && !mIsSleepMode)
                    {
                        if (mIsInAutoCombat)
                        {
                            this._DoWWiseEnterAutoCombatIfNeeded();
                        }
                        else
                        {
                            this._DoWWiseLeaveAutoCombatIfNeeded();
                        }
                    }
                }
            }

            // Example: sleep entered at a real time of 100 s posts the deep-sleep event on the
            // first checked Update after 400 s, and only while the sleep enter event is still
            // active.
            if (mWiseInSleepMode && !mWiseInDeepSleepMode && (Time.realtimeSinceStartup - mLastEnterSleepModeTime > DeepSleepTime))
            {
                mWiseInDeepSleepMode = true;
                AudioManager.Instance.PlayEvent(DeepSleepModeEvent);
            }
        }

        private void _DoWWiseEnterSleepModeIfNeeded()
        {
            if (!mWiseInSleepMode)
            {
                mWiseInSleepMode = true;
                mWiseInDeepSleepMode = false;
                // Marks the start of the sleep period that the deep-sleep check in Update measures
                // from.
                mLastEnterSleepModeTime = Time.realtimeSinceStartup;
                AudioManager.Instance.PlayEvent(EnterSleepModeEvent);
            }
        }

        private void _DoWWiseLeaveSleepModeIfNeeded()
        {
            if (mWiseInSleepMode)
            {
                mWiseInSleepMode = false;
                AudioManager.Instance.PlayEvent(LeaveSleepModeEvent);
            }
        }

        private void _DoWWiseEnterAutoCombatIfNeeded()
        {
            if (!mWiseInAutoCombat)
            {
                mWiseInAutoCombat = true;
                AudioManager.Instance.PlayEvent(EnterGuaJiEvent);
            }
        }

        private void _DoWWiseLeaveAutoCombatIfNeeded()
        {
            if (mWiseInAutoCombat)
            {
                mWiseInAutoCombat = false;
                AudioManager.Instance.PlayEvent(LeaveGuaJiEvent);
            }
        }

        /// <summary>
        /// Posts a leave event for each enter event still active before clearing the flags, so that
        /// every enter event posted is matched by a leave event.
        /// </summary>
        private void _ClearAllState()
        {
            mAiSys = null;

            if (mWiseInSleepMode)
            {
                AudioManager.Instance.PlayEvent(LeaveSleepModeEvent);
            }

            if (mWiseInAV)
            {
                AudioManager.Instance.PlayEvent(LeaveAVEvent);
            }

            if (mWiseInAutoCombat)
            {
                AudioManager.Instance.PlayEvent(LeaveGuaJiEvent);
            }

            mIsInAutoCombat = false;
            mIsInAVoice = false;
            mIsSleepMode = false;

            mWiseInAV = false;
            mWiseInAutoCombat = false;
            mWiseInSleepMode = false;
        }
    }
}
