namespace net
{
	/// <summary>
	/// All members except enm_actor_attr_vip_lev follow MACROS_CUTTING_ACTOR_MACRO; that one is
	/// fixed at 1224 and does not move with the constants.
	/// </summary>
	public enum EnmPlayerAttr
	{
		enm_actor_attr_melee_attack = MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_MELEE_ATTACK,
		enm_actor_attr_magic_attck = MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_MAGIC_ATTCK,
		enm_actor_attr_melee_defence = MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_MELEE_DEFENCE,
		enm_actor_attr_magic_defence = MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_MAGIC_DEFENCE,
		enm_actor_attr_level = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL,
		enm_actor_attr_vip_lev = 1224,
		enm_actor_attr_job = MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_JOB_TYPE,
	}
}
