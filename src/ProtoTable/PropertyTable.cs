namespace ProtoTable
{
    public class PropertyTable
    {
        /// <summary>
        /// Actor attribute ids.
        /// </summary>
        public enum ePropertyID
        {
            LEVEL = (int)net.ENMActorAttrib.ACTOR_BASE_ATTR_LEVEL,
        }
    }
}
