/*
 * Spell cast results where 0 is success and 1 to 14 name specific outcomes such as distance,
 * cooldown and cancel results. Negative values -1 to -3 are error, relay and none.
 */
namespace net
{
    public enum SpellCastResult
    {
        ESR_NONE = -3,
        ESR_RELAY = -2,
        ESR_ERR = -1,
        ESR_SUCESS = 0,
        ESR_FARAWAY = 1,
        ESR_COOLDOWN = 2,
        ESR_OUTOFCAST = 3,
        ESR_INVAILDID = 4,
        ESR_TARGETERROR = 5,
        ESR_STATELOCKED = 6,
        ESR_ISDOING = 7,
        ESR_NOLEARNED = 8,
        ESR_CANCELOK = 9,
        ESR_CANCELERR = 10,
        ESR_WEAPONNOMATCH = 11,
        ESR_LACK_OF_ITEM = 12,
        ESR_CASTERERROR = 13,
        ESR_POSINVALID = 14,
    }
}
