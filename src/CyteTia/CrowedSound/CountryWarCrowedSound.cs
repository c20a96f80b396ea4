/*
 * Plays battlefield crowd ambience and war cue events for country wars. Ambience turns on in two
 * ways: Update polls whether the hero is on a country-war map, and dungeon enter and leave
 * callbacks start or stop it for the dungeon with ID 23. Separately, the country-war system's
 * state and result events play a cue on war declaration and on a win or loss. Event handlers are
 * attached when the war system is found and when the dungeon manager first appears, and
 * UnInitialize detaches both sets.
 */
using CyteTia.Framework;
using net;

namespace CyteTia.CrowedSound
{
    class CountryWarCrowedSound : WarCrowedSound
    {
        private const string kWarBeginEvent = "Play_music_Guozhan_tishi";
        private const string kWarWinEvent = "Play_music_Guozhan_shengli";
        private const string kWarLoseEvent = "Play_music_Guozhan_shibai";



        /// <summary>
        /// Starts at WAR_END, so an initial WAR_END notice is treated as no change and triggers
        /// nothing.
        /// </summary>
        private EnmCountryWarState mCurState = EnmCountryWarState.WAR_END;
        private CountryWar mCountryWarSys;
        private bool mIsInWarFuben;

        private IDungeonManager mDungeonMgr;
        private bool mIsDungenEnterEventRegistered = false;

        /// <summary>
        /// Set while the ID 23 dungeon is active; it suspends the map polling in Update so that
        /// check cannot switch off ambience the dungeon entry turned on.
        /// </summary>
        private bool bTestDungeonEntered =false;


        public CountryWarCrowedSound()
            :
            base()
        {

        }

        public override void Initialize(CrowedSoundControllerDebugger pDebugger)
        {
            _TryRetrieveCountryWarSys();
            base.Initialize(pDebugger);
        }

        public override void Update()
        {
            // Retrying only while null keeps the event subscriptions made in
            // _TryRetrieveCountryWarSys to one set per found system.
            if (mCountryWarSys == null) {
                _TryRetrieveCountryWarSys();
            }
            if (mCountryWarSys == null) {
                return;
            }

            if (!bTestDungeonEntered)
            {
                bool isInWarFuben = mCountryWarSys.InCountryWarMap();
                if (mIsInWarFuben != isInWarFuben)
                {
                    mIsInWarFuben = isInWarFuben;
                    if (isInWarFuben)
                    {
                        _PlayCrowedAmbientSound();
                    }
                    else
                    {
                        _StopCrowedAmbientSound();
                    }
                }
            }

            if (mDungeonMgr == null) {
                mDungeonMgr = (IDungeonManager)GameKernel.Get(EServiceType.DungeonManager);
            }

            if (mDungeonMgr != null && !mIsDungenEnterEventRegistered) {

                // The flag is set before subscribing so later ticks skip this block; the handlers
                // are removed only while it is true.
                mIsDungenEnterEventRegistered = true;

                mDungeonMgr.OnDungeonEnterCallBack += mDungeonMgr_OnDungeonEnterCallBack;
                mDungeonMgr.OnDungeonLeaveCallBack += mDungeonMgr_OnDungeonLeaveCallBack;

            }

            base.Update();
        }

        public override void UnInitialize()
        {
            if (mIsInWarFuben)
            {
                mIsInWarFuben = false;
                _StopCrowedAmbientSound();
            }

            if (mDungeonMgr != null && mIsDungenEnterEventRegistered)
            {
                mDungeonMgr.OnDungeonEnterCallBack -= mDungeonMgr_OnDungeonEnterCallBack;
                mDungeonMgr.OnDungeonLeaveCallBack -= mDungeonMgr_OnDungeonLeaveCallBack;
                mIsDungenEnterEventRegistered = false;
            }

            if (mCountryWarSys != null)
            {
                mCountryWarSys.OnCountryWarStateEvent -= OnCountryWarStateChanged;
                mCountryWarSys.m_WarResultEvent -= pCountryWarSys_m_WarResultEvent;
                // Clearing the reference makes a later Initialize or Update look the war system up
                // and subscribe again.
                mCountryWarSys = null;
            }
            
            base.UnInitialize();
        }
        private void pCountryWarSys_m_WarResultEvent(EnmWarResult r)
        {
            // Results other than Win and Lose play nothing.
            if (r == EnmWarResult.Win)
            {
                Singleton<AudioManager>.Instance.PlayEvent(kWarWinEvent, null, net.ENMGender.ENM_GENDER_INVALID);
            }
            else if (r == EnmWarResult.Lose)
            {
                Singleton<AudioManager>.Instance.PlayEvent(kWarLoseEvent, null, net.ENMGender.ENM_GENDER_INVALID);
            }

         }

        private void OnCountryWarStateChanged(EnmCountryWarState state, EnmCountryWarType warType, ENMGameState eGameState)
        {
            switch (state)
            {
                case EnmCountryWarState.WAR_BEGIN:
                    {
                        // Each case acts only on a change of state, so repeated notices of the
                        // same state do not replay the cue.
                        if (state != mCurState)
                        {
                            mCurState = state;
                            OnBeginWar(warType);
                        }
                    }
                    break;
                case EnmCountryWarState.WAR_DECLARE:
                    {
                        if (state != mCurState)
                        {
                            mCurState = state;
                            OnDeclaredWar(warType);
                        }
                    }
                    break;
                case EnmCountryWarState.WAR_END:
                    {
                        if (state != mCurState)
                        {
                            mCurState = state;
                            OnEndWar(warType);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The begin cue plays on declaration; the WAR_BEGIN and WAR_END handlers below are empty.
        /// </summary>
        private void OnDeclaredWar(EnmCountryWarType warType)
        {
            Singleton<AudioManager>.Instance.PlayEvent(kWarBeginEvent, null, net.ENMGender.ENM_GENDER_INVALID);
            
        }

        private void OnEndWar(EnmCountryWarType warType)
        {
        }

        private void OnBeginWar(EnmCountryWarType warType)
        {
        }

        private void mDungeonMgr_OnDungeonLeaveCallBack()
        {
            if (bTestDungeonEntered)
            {
                bTestDungeonEntered = false;

                mIsInWarFuben = false;
                _StopCrowedAmbientSound();
            }
        }


        private void mDungeonMgr_OnDungeonEnterCallBack()
        {
            uint dungeonID = mDungeonMgr.GetDungeonID();
            // Only dungeon ID 23 counts; any other dungeon leaves the flags and sound untouched.
            if (dungeonID == (uint)23)
            {
                bTestDungeonEntered = true;
                mIsInWarFuben = true;

                // Unlike the map path, this route also posts the begin cue before starting the
                // ambience.
                Singleton<AudioManager>.Instance.PlayEvent(kWarBeginEvent, null, net.ENMGender.ENM_GENDER_INVALID);
                _PlayCrowedAmbientSound();
                
            }
        }

        /// <summary>
        /// Subscribes both handlers before storing the reference; returns without change when the
        /// country system or its war object is not available yet.
        /// </summary>
        private void _TryRetrieveCountryWarSys() { 
            ICountrySys sys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            
            if (sys != null)
            {
                CountryWar warSys = sys.GetCountryWar();
                if ( warSys != null) {
                    warSys.OnCountryWarStateEvent += OnCountryWarStateChanged;
                    warSys.m_WarResultEvent += pCountryWarSys_m_WarResultEvent;
                    mCountryWarSys = warSys;
                }
            }
            
        }

    }
}
