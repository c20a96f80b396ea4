namespace net
{
	/// <summary>
	/// Each member takes a MACROS_CUTTING_ACTOR_MACRO constant; if two constants ever coincide,
	/// their names become aliases.
	/// </summary>
	public enum EnmActorListAttr
	{
		actor_list_attr_gold = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_GOLD,
		actor_list_attr_bind_gold = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_BIND_GOLD,
		actor_list_attr_ticket = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_SILVER,
		actor_list_attr_bind_ticket = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_BIND_SILVER,
		actor_list_attr_armor_jifen = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_AVAILABLE_ARM_MERIT,
		actor_list_attr_clr_union_base = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_SALARY,
	}
}
