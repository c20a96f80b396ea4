namespace net
{
	public enum EnmPlayerAttr
	{
		enm_actor_attr_melee_attack = 0,
		enm_actor_attr_magic_attck = 2,
		enm_actor_attr_melee_defence = 3,
		enm_actor_attr_magic_defence = 4,
		enm_actor_attr_level = 5,
		enm_actor_attr_vip_lev = 1,
		enm_actor_attr_job = 6,
	}
}
