/*
 * Turns battlefield crowd ambience on and off for the battle mode reported by
 * WarBattleSystem.IsInQunYingBattle, polled once per update. Only a change from the last seen
 * result plays or stops sound, and the shared RTPC refresh runs afterwards through
 * WarCrowedSound.Update.
 */
using net;
using UnityEngine;
using CyteTia.Framework;
using CyteTia;

namespace CyteTia.CrowedSound
{
    class WarBattleCrowedSound : WarCrowedSound
    {
        private bool mIsInQunYingBattle;


        public WarBattleCrowedSound()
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
            bool isInQunYingBattle = WarBattleSystem.IsInQunYingBattle();
            if (mIsInQunYingBattle != isInQunYingBattle)
            {
                mIsInQunYingBattle = isInQunYingBattle;
                if (mIsInQunYingBattle)
                {
                    _PlayCrowedAmbientSound();
                }
                else
                {
                    _StopCrowedAmbientSound();
                }
            }

            base.Update();
        }

        public override void UnInitialize()
        {
            // Stops the ambience if it is still on when the controller tears this object down.
            if (mIsInQunYingBattle)
            {
                mIsInQunYingBattle = false;
                _StopCrowedAmbientSound();
            }

            base.UnInitialize();
        }

    }
}
