/*
 * Owns the crowd sound objects and drives them from the game state. Each Update watches for
 * game-state changes: moving from login into the adventure state creates the four war sound
 * objects, and returning to login tears all of them down, the convey one included. After that,
 * sub-object updates are throttled to every tenth call. The convey sound object is created and
 * destroyed separately through NotifyStartConvey and NotifyStopConvey.
 */
using System.Collections.Generic;
using CyteTia.Framework;
using net;
using pelnelix;
using UnityEngine;

namespace CyteTia.CrowedSound {
    public class CrowedSoundController {


        


        private CrowedSoundControllerDebugger mDebugger;


        /// <summary>
        /// Call counter for the every-tenth-call throttle in Update.
        /// </summary>
        private int mUpdateSkip = 0;





        private CountryWarCrowedSound mCountryWarCSC;
        private EmperorWarCrowedSound mEmperorCSC;
        private CityWarCrowedSound mCityWarCSC;
        private WarBattleCrowedSound mWarBattleCSC;
        private CountryConveyCrowedSound mCountryConveyCSC;




        private IGameState mGameState;
        private float mLastLoginTime;
        /// <summary>
        /// Starts at GS_NONE so the first real state seen counts as a change.
        /// </summary>
        private ENMGameState mLastGameState;








        public CrowedSoundController()
        { 
            
        }

        public void Initialize(GameObject goDebugHostObj = null)
        {
            mLastGameState = ENMGameState.GS_NONE;
            mLastLoginTime = Time.realtimeSinceStartup;

            // May be null this early; Update retries the lookup until the service exists.
            mGameState = CyteTia.Framework.GameKernel.Get<IGameState>(EServiceType.GameState);
        }

        public void Update() 
        { 
            if (mGameState == null)
            {
                mGameState = CyteTia.Framework.GameKernel.Get<IGameState>(EServiceType.GameState);
            }

            if (mGameState == null)
            {
                return;
            }

            ENMGameState curGameState = mGameState.GetCurGameState();
            // GS_LOADADVENTURE is skipped without updating mLastGameState, so a login, loading,
            // adventure sequence still registers as the login-to-adventure step that builds the
            // sub-objects.
            if (curGameState != ENMGameState.GS_LOADADVENTURE && 
                curGameState != mLastGameState)
            {
                //从登录界面跳转大地图
                if (mLastGameState == ENMGameState.GS_LOGIN
                    && curGameState == ENMGameState.GS_ADVENTURE)
                {
                    // The _TryInitSubCSC helper only creates objects that are still null, so
                    // repeated entry does not replace live ones.
                    _TryInitSubCSC(); 
                }

                if (curGameState == ENMGameState.GS_ADVENTURE ||
                    curGameState == ENMGameState.GS_LOGIN)
                {
                    mLastLoginTime = Time.realtimeSinceStartup;
                }

                if (curGameState == ENMGameState.GS_LOGIN) {
                    // Teardown includes the convey sound, so a convey started before returning to
                    // login is stopped here too.
                    _TryUnInitSubCSC();
                }

                mLastGameState = mGameState.GetCurGameState();
            }

            // Pre-increment makes the 10th, 20th, 30th call pass; the nine calls between return
            // early, so sub-objects update at a tenth of this method's rate. State tracking above
            // still runs on every call.
            if ((++mUpdateSkip) % 10 != 0)
            {
                return;
            }

            if (mCountryWarCSC!=null)
            {
                mCountryWarCSC.Update();
            }

            if (mEmperorCSC!=null)
            {
                mEmperorCSC.Update();
            }

            if (mCityWarCSC != null) {
                mCityWarCSC.Update();
            }

            if (mWarBattleCSC != null) { 
                mWarBattleCSC.Update();
            }

            if (mCountryConveyCSC != null) {
                mCountryConveyCSC.Update();
            }




            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            IPKRelationMgr pkRelationMgr = (IPKRelationMgr)GameKernel.Get(EServiceType.PKRelationMgr);
            if (actorMgr == null || pkRelationMgr == null)
            {
                return;
            }

            SceneActor mainHero = actorMgr.GetHero();
            List<SceneActor> playerActors = actorMgr.GetSceneActorByType(eActorType.ePlayer);
            if (mainHero == null || playerActors == null)
            {
                return;
            }
        }

        public void UnInitialize()
        {
            _TryUnInitSubCSC();

            mDebugger = null;
        }

        public void NotifyStartConvey() {
            // Repeated start notices while a convey sound exists are ignored, so its start event
            // is posted once per lifetime.
            if (mCountryConveyCSC == null) {
                mCountryConveyCSC = new CountryConveyCrowedSound();
                mCountryConveyCSC.Initialize(mDebugger);
            }
        }

        public void NotifyStopConvey() {
            // Calling stop without a prior start does nothing.
            if (mCountryConveyCSC != null) {
                mCountryConveyCSC.UnInitialize();
                mCountryConveyCSC = null;
            }
        }
        
        /// <summary>
        /// The convey sound is not created here; it depends on the convey notices.
        /// </summary>
        private void _TryInitSubCSC() {
            if (mCountryWarCSC == null) {
                mCountryWarCSC = new CountryWarCrowedSound();
                mCountryWarCSC.Initialize(mDebugger);
            }

            if (mCityWarCSC == null) { 
                mCityWarCSC = new CityWarCrowedSound();
                mCityWarCSC.Initialize(mDebugger);
            }

            if (mEmperorCSC == null) {
                mEmperorCSC = new EmperorWarCrowedSound();
                mEmperorCSC.Initialize(mDebugger);
            }

            if (mWarBattleCSC == null)
            {
                mWarBattleCSC = new WarBattleCrowedSound();
                mWarBattleCSC.Initialize(mDebugger);
            }
        }

        private void _TryUnInitSubCSC()
        {
            if (mCountryWarCSC != null) {
                mCountryWarCSC.UnInitialize();
                mCountryWarCSC = null;
            }

            if (mCityWarCSC != null) { 
                mCityWarCSC.UnInitialize();
                mCityWarCSC = null;
            }

            if (mEmperorCSC != null) {
                mEmperorCSC.UnInitialize();
                mEmperorCSC = null;
            }

            if (mWarBattleCSC != null)
            {
                mWarBattleCSC.UnInitialize();
                mWarBattleCSC = null;
            }

            if (mCountryConveyCSC != null) {
                mCountryConveyCSC.UnInitialize();
                mCountryConveyCSC = null;
            }
        }
    }
}
