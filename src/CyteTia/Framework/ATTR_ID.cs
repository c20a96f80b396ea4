namespace CyteTia.Framework
{
    /// <summary>
    /// Each BEGIN and END pair takes adjacent values: physical attack 0 and 1, magic attack 2 and
    /// 3.
    /// </summary>
    public enum ATTR_ID
    {
        ATTR_ID_PHYSIC_ATTACK_BEGIN = 0,
        ATTR_ID_PHYSIC_ATTACK_END = 1,
        ATTR_ID_MAGIC_ATTACK_BEGIN = 2,
        ATTR_ID_MAGIC_ATTACK_END = 3,
    }
}
