namespace net
{
	public enum EnmActorListAttr
	{
		actor_list_attr_gold = 0,
		actor_list_attr_bind_gold = 1,
		actor_list_attr_ticket = 2,
		actor_list_attr_bind_ticket = 3,
		actor_list_attr_armor_jifen = 4,
		actor_list_attr_clr_union_base = 5,
	}
}
