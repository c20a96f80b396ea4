/*
 * Skill animation effect timing kinds, with Description attributes holding display labels for
 * none, instant and continuous.
 */
using UnityEngine;

namespace CyteTia
{
    public enum eSkillAnmEffectType
    {
        [System.ComponentModel.Description("无")]
        eNA = 0,
        [System.ComponentModel.Description("瞬发")]
        eInstant = 1,
        [System.ComponentModel.Description("持续")]
        eContinuous = 2
    };
}
