/*
 * Plays battlefield crowd ambience during an emperor war, but only while the hero is in the
 * dungeon with ID 19. Dungeon enter and leave callbacks track whether that dungeon is active, and
 * each Update compares this with the emperor system's war flag, starting the ambience when both
 * hold and stopping it once the war ends. The callbacks are attached on the first Update that
 * finds the dungeon manager and detached in UnInitialize.
 */
using CyteTia.Framework;
using UnityEngine;
using net;


namespace CyteTia.CrowedSound
{
    class EmperorWarCrowedSound : WarCrowedSound
    {

       

        private IEmperorSys mEmperorSys;
        private bool mStartEmperorWar;
        private bool mInZhongLiQuMap;
        private IDungeonManager mDungeonMgr;
        private bool mIsDungenEnterEventRegistered = false;

        public EmperorWarCrowedSound()
            :
            base()
        {
            
        }

        public override void Initialize(CrowedSoundControllerDebugger pDebugger)
        {
            _TryRetrieveEmperorSys();
            base.Initialize(pDebugger);
        }

        public override void Update()
        {
            // Registration runs before the emperor-system check below, so dungeon callbacks are
            // attached even while that system is still missing.
            if (mDungeonMgr == null) {
                mDungeonMgr = (IDungeonManager)GameKernel.Get(EServiceType.DungeonManager);
            }

            if (mDungeonMgr != null && !mIsDungenEnterEventRegistered) {

                mIsDungenEnterEventRegistered = true;

                mDungeonMgr.OnDungeonEnterCallBack += OnEnterDungeon;
                mDungeonMgr.OnDungeonLeaveCallBack += OnLeaveDungeon;

            }

            _TryRetrieveEmperorSys();

            if (mEmperorSys == null)
            {
                return;
            }

            // Covers a war that begins after the hero already entered the dungeon; OnEnterDungeon
            // handles the reverse order.
            if (mInZhongLiQuMap && !mStartEmperorWar && mEmperorSys.isInEmperorWar)
            {
                _StartEmperorWar();
            }

            // Stopping depends only on the war flag, so the ambience ends when the war does even
            // if the hero is still in the dungeon.
            if (mStartEmperorWar && !mEmperorSys.isInEmperorWar)
            {
                _StopEmperorWar();
            }

            
            base.Update();
        }



        public override void UnInitialize()
        {
            if (mInZhongLiQuMap)
            {
                mInZhongLiQuMap = false;
                _StopCrowedAmbientSound();
            }

            if (mDungeonMgr != null && mIsDungenEnterEventRegistered)
            {
                mDungeonMgr.OnDungeonEnterCallBack -= OnEnterDungeon;
                mDungeonMgr.OnDungeonLeaveCallBack -= OnLeaveDungeon;
                mIsDungenEnterEventRegistered = false;
            }

            base.UnInitialize();
        }

       

        private void OnEnterDungeon() 
        {
            _TryRetrieveEmperorSys();

            if (mEmperorSys == null) {
                return;
            }

            uint dungeonId = mDungeonMgr.GetDungeonID();
            if (dungeonId == 19)
            {
                mInZhongLiQuMap = true;
                if (mEmperorSys.isInEmperorWar)
                {
                    _StartEmperorWar();
                }
            }
        }

        /// <summary>
        /// Any dungeon exit clears the map flag and calls stop; _StopEmperorWar does nothing when
        /// no war sound was started.
        /// </summary>
        private void OnLeaveDungeon() 
        {
            if (mInZhongLiQuMap)
            {
                mInZhongLiQuMap = false;
            }

            _StopEmperorWar();
        }


        private void _StartEmperorWar() 
        {
            // The guard makes repeated start calls from Update and OnEnterDungeon post the play
            // events once.
            if (!mStartEmperorWar) {
                mStartEmperorWar = true;
                _PlayCrowedAmbientSound();
            }
        }

        private void _StopEmperorWar() 
        {
            if (mStartEmperorWar)
            {
                mStartEmperorWar = false;
                _StopCrowedAmbientSound();
            }
        }

        private void _TryRetrieveEmperorSys() 
        {
            if (mEmperorSys != null) {
                return;
            }

            mEmperorSys = (IEmperorSys)GameKernel.Get(EServiceType.EmperorSys);
        }
    }


}
