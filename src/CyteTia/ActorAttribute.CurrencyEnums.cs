namespace CyteTia
{
    public partial class ActorAttribute
    {
        /// <summary>
        /// Long attribute keys that the PC user benefits watch. Ingot is the gold key. The total
        /// charge key is in none of the client's tables, so it has a client number above the bands.
        /// </summary>
        public enum ENUM_LONG_ATTR
        {
            ENM_UATTR_YUANBAO_INGOT = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_GOLD,
            ENM_UATTR_TOTAL_CHARGE = 1249,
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
