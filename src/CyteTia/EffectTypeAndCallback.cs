/*
 * Declares the effect-instance callback signature and three effect categories numbered 0–2.
 */
using UnityEngine;
using net;
using pelnelix;

namespace CyteTia
{
    public delegate void EffectInstanceCallback(EffectObject instanceObject, string error,string resourcePath, object param);

    public enum EffectType
    {
        SKILL_EFFECT = 0,
        COMMON_EFFECT = 1,
        HOLY_WEAPON = 2,
    }
}
