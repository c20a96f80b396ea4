namespace CyteTia.Framework
{
    public enum PlayerIntAttributeType
    {
        SavageClothQuality = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_NANMAN_CLOTHES_QUALITY,
    }
}
