/*
 * Unity component holding a set of public counters and flags for crowd sound state, plus a
 * reference to a CrowedSoundController. Public fields of a MonoBehaviour appear in the Unity
 * Inspector, so values written here can be watched at runtime.
 */
using UnityEngine;

namespace CyteTia.CrowedSound
{
    public class CrowedSoundControllerDebugger : MonoBehaviour
    {
        public int PlayersCount;
        public int AttackablePlayersCount;
        public int UnAttackblePlayersCount;

        public int InRangeAttackablePlayersCount;
        public int InRangeUnAttackblePlayersCount;

        public int HorseCount;
        public int RunningHorseCount;
        public int RunningManCount;

        public int FightingHorseCount;
        public int FightingManCount;

        public bool isPlayerRunning;

        public int NearByConveyCount;
        public int NearByRunningConveyCount;

        public bool IsAtWar;

        private CrowedSoundController mTargetController;
        public CrowedSoundController TargetController
        {
            get { return mTargetController; }
            set { mTargetController = value; }

        }

    }
}
