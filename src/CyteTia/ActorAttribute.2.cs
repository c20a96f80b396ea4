namespace CyteTia
{
    public partial class ActorAttribute
    {
        /// <summary>
        /// Long attribute keys that the PC user benefits watch. Ingot is the gold key. The total
        /// charge key is in none of the client's tables; 922 is the first free key of the long
        /// band (901 to 1000) after the last known one, 921.
        /// </summary>
        public enum ENUM_LONG_ATTR
        {
            ENM_UATTR_YUANBAO_INGOT = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_GOLD,
            ENM_UATTR_TOTAL_CHARGE = 922,
        }

        /// <summary>
        /// Currency types of the savage clothes table: 1 pays from bound gold, 3 from silver.
        /// </summary>
        public enum PropType
        {
            GOLD = 1,
            SILVER = 3,
        }
    }
}
