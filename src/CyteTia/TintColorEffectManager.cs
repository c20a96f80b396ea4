namespace CyteTia
{
    public class TintColorEffectManager
    {
        /// <summary>
        /// Actor attributes that decide the tint of an actor.
        /// </summary>
        public enum TINT_COLOR_ATTRIBUTE
        {
            BELONG_COUNTRY = (int)net.ENMActorAttribByte.ACTOR_BASE_ATTR_BYTE_COUNTRY,
        }
    }
}
