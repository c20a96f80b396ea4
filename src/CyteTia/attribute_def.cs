namespace CyteTia
{
    public enum attribute_def
    {
        ACTOR_ATTR_GENDER = 0,
        ACTOR_ATTR_TOTALGOLD = 1,
        ACTOR_ATTR_BIND_GOLD = 2,
        ACTOR_ATTR_SILVER = 3,
        ACTOR_ATTR_BIND_SILVER = 4,
        ACTOR_ATTR_POINT_TOTALK = 5,
        ACTOR_ATTR_SCHOOL_CONTRIBUTE = 6,
        ACTOR_ATTR_NEED_KUAFU_ARMMERIT = 7,
    }
}
