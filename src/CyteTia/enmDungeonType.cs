/*
 * Dungeon kinds: the first four count from 0 to 3, eDugeon_Max is 4, and eDungeon_Multiple is
 * fixed at 5.
 */
using UnityEngine;

namespace CyteTia
{
    public enum enmDungeonType
    {
        eDungeon_ClimbTower,
        eDungeon_BossChallenge,
        eDungeon_FakeCountryWar,
        eDungeon_FakeSharen,
        eDugeon_Max,
        eDungeon_Multiple = 5,
    }
}
