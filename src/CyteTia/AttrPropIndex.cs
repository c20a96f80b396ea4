namespace CyteTia
{
    public enum AttrPropIndex
    {
        ROLE_PROP_PHYSIC_ATTACK_MIN = 0,
        ROLE_PROP_PHYSIC_ATTACK_MAX = 1,
        ROLE_PROP_MAGIC_ATTACK_MIN = 2,
        ROLE_PROP_MAGIC_ATTACK_MAX = 3,
    }
}
