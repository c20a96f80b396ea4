namespace CyteTia
{
    public class ylmgame_cmd
    {
        /// <summary>
        /// Long attributes of the actor's money.
        /// </summary>
        public enum ENUM_ActorAttr_DI
        {
            ENUM_ACTOR_ATTR_GOLD_DI = (int)net.EnmActorListAttr.actor_list_attr_gold,
            ENUM_ACTOR_ATTR_BINDGOLD_DI = (int)net.EnmActorListAttr.actor_list_attr_bind_gold,
        }
    }
}
