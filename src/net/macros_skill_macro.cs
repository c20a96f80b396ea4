/*
 * Holds integer constants for the skill messages. SPELL_TARGET_MAX is the one RequestDoSkill
 * relies on, as the capacity of unImpactTarget and the upper bound on its count.
 */
using System.IO.Compression;

namespace net
{
    public class MACROS_SKILL_MACRO
    {
        public const int MAX_ACTOR_CONJURE_COUNT = 4;
        /// <summary>
        /// At 32 this is well below the 127 an sbyte count can hold, so RequestDoSkill's range
        /// checks are what enforce it.
        /// </summary>
        public const int SPELL_TARGET_MAX = 32;
        public const int SPELL_EFFECT_NUM = 2;
        public const int SKILL_IMPACT_MAX_NUM_TO_ONE_TARGET = 4;
        public const int ESRT_NONE = 0;
        public const int ESRT_HIT = 1;
        public const int ESRT_BLOW = 2;
        public const int ESRT_CRIT = 3;
        public const int ESRT_DODGE = 4;
        public const int ESRT_IMMUNE = 5;
        public const int ESRT_IMBIBE = 6;
        public const int ESRT_IGNORE = 7;
        public const int ESRT_REFLECT = 8;
        public const int ESRT_MISS = 9;
        public const int ESRT_PARRY = 10;
        public const int ESRT_FOCUS_HEART = 11;
        public const int ESRT_ELEMENT_WUXING_CRIT = 12;
        /// <summary>
        /// Equals the number of ESRT codes, which run from 0 to 12.
        /// </summary>
        public const int ESRT_MAX = 13;
        public const int ESIT_MELEEHP = 1;
        public const int ESIT_MELEEMP = 2;
        public const int ESIT_MAGICHP = 3;
        public const int ESIT_MAGICMP = 4;
        /// <summary>
        /// The ESR codes run from -3 to 14, with ESR_SUCESS at 0 separating the negative values
        /// from the positive ones.
        /// </summary>
        public const int ESR_NONE = -3;
        public const int ESR_RELAY = -2;
        public const int ESR_ERR = -1;
        public const int ESR_SUCESS = 0;
        public const int ESR_FARAWAY = 1;
        public const int ESR_COOLDOWN = 2;
        public const int ESR_OUTOFCAST = 3;
        public const int ESR_INVAILDID = 4;
        public const int ESR_TARGETERROR = 5;
        public const int ESR_STATELOCKED = 6;
        public const int ESR_ISDOING = 7;
        public const int ESR_NOLEARNED = 8;
        public const int ESR_CANCELOK = 9;
        public const int ESR_CANCELERR = 10;
        public const int ESR_WEAPONNOMATCH = 11;
        public const int ESR_LACK_OF_ITEM = 12;
        public const int ESR_CASTERERROR = 13;
        public const int ESR_POSINVALID = 14;
    }
}
