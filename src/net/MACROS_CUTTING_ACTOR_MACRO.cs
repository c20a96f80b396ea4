/*
 * Defines integer IDs for actor attributes, grouped into numbered blocks. Each block is bracketed
 * by a START and an END constant, and the type word in those names (STR, INT, ULL, UINT, DATETIME,
 * DATE, LL, CHAR, SHORT) tags the block. In every block that has members, the first member is
 * START + 1 and the highest member stays below END. Some blocks leave gaps between members, and
 * the UINT, DATETIME and DATE blocks have only their bounds. Because these are C# const fields,
 * their values are compiled into every assembly that reads them, so any renumbering needs those
 * assemblies rebuilt.
 */
namespace net { 
	/// <summary>
	/// Holds only public const int fields and no methods or state. The numeric value is the
	/// identity: two names with the same value would be treated as the same attribute by any code
	/// that compares IDs. So each new entry needs an unused number that falls inside the right
	/// block's START/END pair.
	/// </summary>
	public class MACROS_CUTTING_ACTOR_MACRO
	{
		/// <summary>
		/// The string block starts at 0 and ends at 24. Its members are written as START plus an
		/// offset, so they move if START moves.
		/// </summary>
		public const int ACTOR_BASE_ATTR_STR_START =				0;
		/// <summary>
		/// Offset worked through: ROLE_NAME is 0 + 1 = 1, and the last named entry below,
		/// ACTIVATE_TITLE_NAME, is 0 + 6 = 6. That leaves 7 to 23 free before STR_END at 24.
		/// </summary>
		public const int ACTOR_BASE_ATTR_STR_ROLE_NAME =			(ACTOR_BASE_ATTR_STR_START + 1);
		public const int ACTOR_BASE_ATTR_STR_FAMILY_NAME =			(ACTOR_BASE_ATTR_STR_START + 2);
		public const int ACTOR_BASE_ATTR_STR_SILVERCAR_OWNER_NAME =	(ACTOR_BASE_ATTR_STR_START + 3);
		public const int ACTOR_BASE_ATTR_STR_OWNER_NAME =			(ACTOR_BASE_ATTR_STR_START + 4);
		public const int ACTOR_BASE_ATTR_STR_MATE_ROLE_NAME =		(ACTOR_BASE_ATTR_STR_START + 5);
		public const int ACTOR_BASE_ATTR_STR_ACTIVATE_TITLE_NAME =	(ACTOR_BASE_ATTR_STR_START + 6);
		/// <summary>
		/// END is a plain literal and does not follow STR_START. If START is raised, END has to be
		/// checked by hand so the block does not shrink or overlap the integer block that starts at
		/// 25.
		/// </summary>
		public const int ACTOR_BASE_ATTR_STR_END  = 24;
		
		/// <summary>
		/// The integer block runs from 25 to ACTOR_BASE_ATTR_INT_END (499). It holds both BASE- and
		/// TEMP-prefixed names, so the prefix does not mark a separate number range here. Only the
		/// value places an entry in this block.
		/// </summary>
		public const int ACTOR_BASE_ATTR_INT_START =				25;
		
		/// <summary>
		/// These five stats are fixed literals 26 to 30, unlike the STR block, so they do not
		/// follow ACTOR_BASE_ATTR_INT_START.
		/// </summary>
		public const int ACTOR_BASE_ATTR_INT_STRENGTH =				26;
		public const int ACTOR_BASE_ATTR_INT_AGILITY =				27;
		public const int ACTOR_BASE_ATTR_INT_STAMINA =				28;
		public const int ACTOR_BASE_ATTR_INT_INTELLECT =			29;
		public const int ACTOR_BASE_ATTR_INT_SPIRIT  =				30;
		
		/// <summary>
		/// Worked value: 25 + 6 = 31, which fills the slot between SPIRIT (30) and LEFTSKILL (32).
		/// This one entry is tied to INT_START while its neighbours are literals. If INT_START
		/// changes, it moves alone and can collide with a fixed neighbour.
		/// </summary>
		public const int ACTOR_BASE_ATTR_INT_LEFTATTR =		    (ACTOR_BASE_ATTR_INT_START + 6);
		public const int ACTOR_BASE_ATTR_INT_LEFTSKILL =			32;
		
		/// <summary>
		/// From here the IDs run without gaps from 33 to 68. Attack entries come as a base value
		/// followed by its MIN and MAX, so each attack type takes three consecutive numbers.
		/// </summary>
		public const int ACTOR_TEMP_ATTR_INT_MELEE_ATTACK =			33; //近攻
		public const int ACTOR_TEMP_ATTR_INT_MELEE_ATTACK_MIN =		34;
		public const int ACTOR_TEMP_ATTR_INT_MELEE_ATTACK_MAX =		35;
		
		public const int ACTOR_TEMP_ATTR_INT_MAGIC_ATTCK =			36;//术攻
		public const int ACTOR_TEMP_ATTR_INT_MAGIC_ATTCK_MIN =		37;
		public const int ACTOR_TEMP_ATTR_INT_MAGIC_ATTCK_MAX =		38;
		
		/// <summary>
		/// Defence entries take a single ID each, unlike the attack triples above them.
		/// </summary>
		public const int ACTOR_TEMP_ATTR_INT_MELEE_DEFENCE =		39;//近防
		public const int ACTOR_TEMP_ATTR_INT_MAGIC_DEFENCE =		40;//术防
		
		/// <summary>
		/// Each element has an attack and a defence pair on consecutive IDs: 41/42, 43/44, 45/46,
		/// 47/48.
		/// </summary>
		public const int ACTOR_TEMP_ATTR_INT_WIND_ATTACK =			41;//风
		public const int ACTOR_TEMP_ATTR_INT_WIND_DEFENCE =			42;
		
		public const int ACTOR_TEMP_ATTR_INT_FIRE_ATTACK =			43;//火
		public const int ACTOR_TEMP_ATTR_INT_FIRE_DEFENCE =			44;
		
		public const int ACTOR_TEMP_ATTR_INT_WATER_ATTACK =			45;//水
		public const int ACTOR_TEMP_ATTR_INT_WATER_DEFENCE =		46;
		
		public const int ACTOR_TEMP_ATTR_INT_EARTH_ATTACK = 		47;//地
		public const int ACTOR_TEMP_ATTR_INT_EARTH_DEFENCE = 		48;
		
		/// <summary>
		/// 49 to 53 are rate values. Each chance (49, 50) is followed by its opposing defence rate
		/// (51, 52).
		/// </summary>
		public const int ACTOR_TEMP_ATTR_INT_BLOW_HIT_RATE =   	    49;//会心1
		public const int ACTOR_TEMP_ATTR_INT_CRITICAL_STRIKE_RATE = 50;//暴击1
		public const int ACTOR_TEMP_ATTR_INT_ANTI_BLOW_HIT_DEFENCE_RATE=51;
		public const int ACTOR_TEMP_ATTR_INT_ANTI_CRITICAL_STRIKE_DEFENCE_RETE = 52;
		public const int ACTOR_TEMP_ATTR_INT_REFLECT_RATE =			53;//反击
		
		/// <summary>
		/// The increase and decrease rates come in melee and magic pairs, 54 to 57. Point-based
		/// counterparts sit later at 113 to 116.
		/// </summary>
		public const int ACTOR_TEMP_ATTR_INT_MELEE_HURT_INCREASE_RATE = 54;//加伤
		public const int ACTOR_TEMP_ATTR_INT_MAGIC_HURT_INCREASE_RATE = 55;
		public const int ACTOR_TEMP_ATTR_INT_MELEE_HURT_DECREASE_RATE = 56;//减伤
		public const int ACTOR_TEMP_ATTR_INT_MAGIC_HURT_DECREASE_RATE = 57;
		
		/// <summary>
		/// These two carry the BASE prefix although they sit among TEMP entries. This does not
		/// matter to lookups, which go by value.
		/// </summary>
		public const int ACTOR_BASE_ATTR_INT_SUNDER_RATE =			58;
		public const int ACTOR_BASE_ATTR_INT_PARRY_RATE =			59;
		
		public const int ACTOR_TEMP_ATTR_INT_IGNORE_DEFENCE_RATE = 	60;
		public const int ACTOR_TEMP_ATTR_INT_ABSORB_DAMAGE =		61;
		
		public const int ACTOR_BASE_ATTR_INT_CHARACTER_TYPE =		62;
		
		/// <summary>
		/// 63 to 68 are percentage modifiers for HP, MP, attack and defence. After 68 the numbering
		/// jumps to 79, leaving 69 to 78 unassigned.
		/// </summary>
		public const int ACTOR_TEMP_ATTR_INT_MAXHP_RATE =			63;
		public const int ACTOR_TEMP_ATTR_MAXMP_INT_RATE =			64;
		public const int ACTOR_TEMP_ATTR_INT_MELEE_ATTACK_RATE=		65;
		public const int ACTOR_TEMP_ATTR_INT_MAGIC_ATTACK_RATE=		66;
		public const int ACTOR_TEMP_ATTR_INT_MELEE_DEFENCE_RATE=	67;
		public const int ACTOR_TEMP_ATTR_INT_MAGIC_DEFENCE_RATE=	68;
		
		/// <summary>
		/// 79 is the first ID after the unassigned run 69 to 78. The list then continues without
		/// gaps up to 98.
		/// </summary>
		public const int ACTOR_BASE_ATTR_INT_EMPEROR_FLAG =		79;
		public const int ACTOR_BASE_ATTR_INT_SPEED =                80;                         
		                                                            
		public const int ACTOR_TEMP_ATTR_INT_HIT_RATE =				81;   //命中
		public const int ACTOR_TEMP_ATTR_INT_DODGE_RATE =			82;   //闪避
		                                                            
		/// <summary>
		/// The immunity rates for long- and short-range attacks (83, 84) pair with point forms at
		/// 121 and 122.
		/// </summary>
		public const int ACTOR_TEMP_ATTR_INT_LONG_ATTACT_IMMUNE_RATE =	83;
		public const int ACTOR_TEMP_ATTR_INT_SHORT_ATTACT_IMMUNE_RATE =	84;
		                                                            
		public const int ACTOR_TEMP_ATTR_INT_CRIT_HIT_EXTRA_DAM =	85; //暴击加伤
		public const int ACTOR_TEMP_ATTR_INT_BLOW_HIT_EXTRA_DAM =	86; //会心加伤
		                                                            
		public const int ACTOR_TEMP_ATTR_INT_CRIT_HIT_IMMUNE =		87; //降低暴击几率
		public const int ACTOR_TEMP_ATTR_INT_BLOW_HIT_IMMUNE =		88; //降低会心几率
		                                                            
		/// <summary>
		/// Level sits at 89, between the blow-hit immunity (88) and the damage-absorb percentage
		/// (90). It is part of one continuous run rather than a separate section.
		/// </summary>
		public const int ACTOR_BASE_ATTR_INT_LEVEL =				89;
		
		public const int ACTOR_TEMP_ATTR_INT_ABSORB_DAMAGE_PERCENT= 90; //伤害吸收百分比
		public const int ACTOR_TEMP_ATTR_INT_ABSORB_DAMAGE_TOTAL=	91; //一定时间伤害吸收
		                                                            
		/// <summary>
		/// Fighting power is stored as an ordinary integer attribute at 94, alongside skill
		/// distance (92) and ride speed (93).
		/// </summary>
		public const int ACTOR_TEMP_ATTR_INT_SKILL_DISTANCE =		92;
		public const int ACTOR_TEMP_ATTR_INT_RIDE_SPEED =			93;
		                                                            
		public const int ACTOR_TEMP_ATTR_INT_FIGHTING_POWER =		94; //战斗力
		                                                            
		public const int ACTOR_BASE_ATTR_INT_ACTIVE_TITLE =			95; //英雄称号
		public const int ACTOR_BASE_ATTR_INT_PRIVILEDGE_TITLE =		96; //官阶称号
		                                                            
		public const int ACTOR_BASE_ATTR_INT_WEAPON_NO =			97; //武器编号
		public const int ACTOR_BASE_ATTR_INT_CLOTHES_NO =			98; //衣服编号
		                                                            
		/// <summary>
		/// 99 is unassigned, so the run resumes at 100 after the clothes ID at 98.
		/// </summary>
		public const int ACTOR_BASE_ATTR_INT_LIFE_STATUS = 			100;//生活技能状态
		public const int ACTOR_BASE_ATTR_INT_LEFT_SKILL_POINT =		101;//剩余技能点
		                                                            
		/// <summary>
		/// The speed values come as point and percent pairs, first for normal movement (102, 103)
		/// and then for horse movement (104, 105).
		/// </summary>
		public const int	ACTOR_TEMP_ATTR_INT_SPEED_NORMAL_POINT =102;//点值加的速度
		public const int	ACTOR_TEMP_ATTR_INT_SPEED_NORMAL_PERCENT =103;//百分比加的速度	
		public const int	ACTOR_TEMP_ATTR_INT_SPEED_HORSE_POINT =104;	
		public const int	ACTOR_TEMP_ATTR_INT_SPEED_HORSE_PERCENT =105;	
		                                                            
		public const int ACTOR_TEMP_ATTR_INT_STATE_STATUS =			106;//状态值，如：骑马
		
		public const int ACTOR_TEMP_ATTR_INT_FOCUS_HEART_ATTACK_RATE =107; //专注之心攻
		public const int ACTOR_TEMP_ATTR_INT_FOCUS_HEART_DEFENCE_RATE =108; //专注之心防
		                                                            
		public const int ACTOR_TEMP_ATTR_INT_EXTRA_CRIT_RATE =		109;//额外暴击
		public const int ACTOR_TEMP_ATTR_INT_EXTRA_DEFENCE_CRIT_RATE =110;//暴击防御
		public const int ACTOR_TEMP_ATTR_INT_EXTRA_BLOW_RATE =		111;//额外会心
		public const int ACTOR_TEMP_ATTR_INT_EXTRA_DEFENCE_BLOW_RATE =112;//会心防御
		                                                            
		/// <summary>
		/// Point-based damage modifiers mirror the rate entries at 54 to 57, in the same melee and
		/// magic order.
		/// </summary>
		public const int ACTOR_TEMP_ATTR_INT_MELEE_HURT_INCREASE_POINT = 113;//近程加伤点值
		public const int ACTOR_TEMP_ATTR_INT_MAGIC_HURT_INCREASE_POINT = 114;
		public const int ACTOR_TEMP_ATTR_INT_MELEE_HURT_DECREASE_POINT = 115;//近程减伤点值
		public const int ACTOR_TEMP_ATTR_INT_MAGIC_HURT_DECREASE_POINT = 116;
		
		public const int ACTOR_TEMP_ATTR_INT_HURT_INCREASE_POINT =	117; //加伤点数
		public const int ACTOR_TEMP_ATTR_INT_HURT_DECREASE_POINT =	118; //减伤点数
		public const int ACTOR_TEMP_ATTR_INT_HURT_INCREASE_RATE =	119; //加伤百分比
		public const int ACTOR_TEMP_ATTR_INT_HURT_DECREASE_RATE =	120; //减伤百分比
		
		public const int ACTOR_TEMP_ATTR_INT_LONG_ATTACT_IMMUNE_POINT =	121;//免疫远程攻击
		public const int ACTOR_TEMP_ATTR_INT_SHORT_ATTACT_IMMUNE_POINT =	122;//免疫近程攻击
		
		/// <summary>
		/// 124 is unassigned, so the next ID after the trans ID is 125.
		/// </summary>
		public const int ACTOR_BASE_ATTR_INT_TRANS_ID =			123;
		
		public const int ACTOR_TEMP_ATTR_INT_WUXING_CRIT_RATE =	125; //五行暴击
		
		public const int ACTOR_TEMP_ATTR_INT_REFLECT_POINT =	126;
		
		/// <summary>
		/// 128 is unassigned, so the anti-control rates that follow start at 129.
		/// </summary>
		public const int ACTOR_BASE_ATTR_INT_JOB_TYPE =			127;	//职业
		
		public const int ACTOR_TEMP_ATTR_INT_ANTI_LACHE_RATE =	129;//定身免疫
		public const int ACTOR_TEMP_ATTR_INT_ANTI_JITUI_RATE =	130;//击退
		public const int ACTOR_TEMP_ATTR_INT_ANTI_FIXBOY_RATE=	131;//定身
		public const int ACTOR_TEMP_ATTR_INT_ANTI_SLOWSPEED_RATE =132;//缓速
		public const int ACTOR_TEMP_ATTR_INT_ANTI_VERTIGO_RATE =133;//眩晕
		public const int ACTOR_TEMP_ATTR_INT_ANTI_ALL_RATE =	134;//免疫所有控制(现只做百分比)
		public const int ACTOR_TEMP_ATTR_INT_ANTI_PROP_DECREASE_RATE =	135; //免疫属性降低
		
		/// <summary>
		/// The values continue upward from 136 to 141. 142 is unassigned before the silver colour
		/// at 143.
		/// </summary>
		public const int ACTOR_BASE_ATTR_INT_CONJURE_ID =		136; //召唤兽神力
		public const int ACTOR_BASE_ATTR_INT_HP_PERCENT =		137; //百分比血量
		public const int ACTOR_BASE_ATTR_INT_RIDE_NO =			138; //坐骑形象编号
		public const int ACTOR_BASE_ATTR_INT_NPC_BE_ATTACKED_FLAG =	139; //BE攻击标志, 
		public const int ACTOR_BASE_ATTR_INT_ASSIGNED_ATTR =	140;
		public const int ACTOR_BASE_ATTR_INT_FAMILY_OCCUPY_MAPID =	141; //军团占领地图Id
		
		public const int ACTOR_TEMP_ATTR_INT_SILVER_COLOR =		143; //银车颜色
		
		/// <summary>
		/// 144 and 145 are unassigned, so the attack and defence point and percent entries begin at
		/// 146.
		/// </summary>
		public const int ACTOR_TEMP_ATTR_INT_ATTACK_POINT =		146; //攻击点值
		public const int ACTOR_TEMP_ATTR_INT_ATTACK_PERCENT =	147;
		public const int ACTOR_TEMP_ATTR_INT_DEFENCE_POINT =	148; //防御点值
		public const int ACTOR_TEMP_ATTR_INT_DEFENCE_PERCENT =	149;//防御百分比
		public const int ACTOR_TEMP_ATTR_INT_IS_BIAOSHI =		150;
		public const int ACTOR_TEMP_ATTR_INT_STAR_SUITE_ID =	151; //星套ID
		/// <summary>
		/// 152 is unassigned, so the next entry after the star suite ID (151) is 153.
		/// </summary>
		public const int ACTOR_TEMP_ATTR_INT_FOLLOW_ARMY_STAR =	153; //跟随阵型 兵聚星
		public const int ACTOR_TEMP_ATTR_INT_REFLECT_HURT_PRECENT =154; //反弹伤害百分比， 当多个加成反弹来源对象，只生效最大加成
		
		public const int ACTOR_TEMP_ATTR_INT_DRINK_REMAIN_TIME =155; //喝酒剩余时间
		
		public const int ACTOR_BASE_ATTR_INT_SALARY =			156; //俸禄ID
		
		/// <summary>
		/// The two defence-reduction entries (157, 158) are percent and point, in the reverse order
		/// of the defence entries at 148 and 149.
		/// </summary>
		public const int ACTOR_TEMP_ATTR_INT_REDUCE_DEFENCE_PERCENT = 157; //防御百分比扣减
		public const int ACTOR_TEMP_ATTR_INT_REDUCE_DEFENCE_POINT =	 158; //防御点值扣减
		
		public const int ACTOR_TEMP_ATTR_INT_DRINK_EXP_PRECENT =	159; //喝酒经验每分钟相对百分比		
		public const int ACTOR_TEMP_ATTR_INT_RIDE_STAR_SUITE_ID =	160;//骑乘星套ID
		public const int ACTOR_TEMP_ATTR_INT_FLY_BIRD_PATH_NO = 161; //飞行神鹰号，用于客户端表现
		public const int ACTOR_TEMP_ATTR_INT_FLY_BIRD_FLY_TIME =	162; //飞行神鹰飞行的累计时间，用于表现
		public const int ACTOR_TEMP_ATTR_INT_MILITARY_LEVEL =		163; //军衔等级
		public const int ACTOR_BASE_ATTR_INT_RIDE_CLOTHES_NO =		164; //坐骑服饰形象编号
		public const int ACTOR_TEMP_ATTR_INT_FLY_BIRD_TOTAL_TIME =	165; //神鹰飞行总时间
		public const int ACTOR_TEMP_ATTR_INT_KILL_MONSTER_EXP_ADD_RATE = 166; //杀怪加成经验百分比
		public const int ACTOR_BASE_ATTR_INT_ASSISTANT_STAR_NUM =	167; //助力星宿数量
		public const int ACTOR_BASE_ATTR_INT_NANMAN_CLOTHES_QUALITY = 168; //南蛮衣服颜色
		public const int ACTOR_BASE_ATTR_INT_NANMAN_TAKE_MUSICIAN_NUM =	169;//南蛮活动，乐师采集数量
		public const int ACTOR_BASE_ATTR_INT_NANMAN_TAKE_TREASURE_NUM =	170;//南蛮活动，珍兽采集数量
		public const int ACTOR_BASE_ATTR_INT_NANMAN_LEADER_KING =	171;//是否是南蛮部落首领
		/// <summary>
		/// The Chinese comment on this entry says it holds a logout time, yet it is typed as a
		/// plain int. It is not in the DATETIME block at 801 to 850.
		/// </summary>
		public const int ACTOR_BASE_ATTR_INT_LAST_LOGOUT_TIME =		172; //上次下线离线时间，用于计算离线经验
		/// <summary>
		/// 173 to 190 are level forms of rates defined earlier, for example HIT_LEVEL (173) beside
		/// HIT_RATE (81) and DODGE_LEVEL (174) beside DODGE_RATE (82).
		/// </summary>
		public const int ACTOR_TEMP_ATTR_INT_HIT_LEVEL =			173; //命中等级
		public const int ACTOR_TEMP_ATTR_INT_DODGE_LEVEL =			174; //闪避等级
		public const int ACTOR_TEMP_ATTR_INT_BLOW_HIT_LEVEL =		175; //会心一击等级
		public const int ACTOR_TEMP_ATTR_INT_ANTI_BLOW_HIT_DEFENCE_LEVEL = 176;
		public const int ACTOR_TEMP_ATTR_INT_CRITICAL_STRIKE_LEVEL = 177;
		public const int ACTOR_TEMP_ATTR_INT_ANTI_CRITICAL_STRIKE_DEFENCE_LEVEL = 178;
		public const int ACTOR_TEMP_ATTR_INT_FOCUS_HEART_ATTACK_LEVEL = 179;
		public const int ACTOR_TEMP_ATTR_INT_FOCUS_HEART_DEFENCE_LEVEL = 180;
		public const int ACTOR_TEMP_ATTR_INT_NPC_BIRTH_ANIMATION_TIME = 181; //怪物出生特效持续时间(如果此时间大于0 则客户端播怪物出生"死亡"动画)
		public const int ACTOR_TEMP_ATTR_INT_EXTRA_CRIT_LEVEL =		182; //额外暴击率等级
		public const int ACTOR_TEMP_ATTR_INT_EXTRA_DEFENCE_CRIT_LEVEL = 183;
		public const int ACTOR_TEMP_ATTR_INT_EXTRA_BLOW_LEVEL =		184; //额外会心率等级
		public const int ACTOR_TEMP_ATTR_INT_EXTRA_DEFENCE_BLOW_LEVEL = 185;
		public const int ACTOR_TEMP_ATTR_INT_MELEE_HURT_INCREASE_LEVEL = 186; //近程加伤等级
		public const int ACTOR_TEMP_ATTR_INT_MELEE_HURT_DECREASE_LEVEL = 187;
		public const int ACTOR_TEMP_ATTR_INT_MAGIC_HURT_INCREASE_LEVEL = 188; //远程加伤等级
		public const int ACTOR_TEMP_ATTR_INT_MAGIC_HURT_DECREASE_LEVEL = 189;
		public const int ACTOR_TEMP_ATTR_INT_WUXING_CRIT_LEVEL =	190; //五行暴击等级
		public const int ACTOR_TEMP_ATTR_INT_ANTI_WUXING_CRIT_RATE = 191; //五行暴击防御几率
		/// <summary>
		/// Country and province are plain integer attributes at 192 and 193, placed between two
		/// crit-related entries.
		/// </summary>
		public const int ACTOR_TEMP_ATTR_INT_IP_COUNTRY =			192;
		public const int ACTOR_TEMP_ATTR_INT_IP_PROVINCE =			193;
		public const int ACTOR_TEMP_ATTR_INT_ANTI_WUXING_CRIT_LEVEL = 194; //五行暴击防御
		public const int ACTOR_TEMP_ATTR_INT_XIYAN_DRINK_REMAIN_TIME =195; //练功喝酒剩余时间
		public const int ACTOR_BASE_ATTR_INT_SHENBING_EFFECT_ID =	196; //神兵特技ID
		public const int ACTOR_TEMP_ATTR_INT_ANTI_FROZEN_RATE =		197;//冰冻免疫 
		public const int ACTOR_TEMP_ATTR_INT_FAMILY_YUAN_ZHENG_BEAUTY_NO = 198; //家族元宵客户端显示用的编号
		public const int ACTOR_TEMP_ATTR_INT_BORN_WORLDID =			199; //出生世界Id	
		public const int ACTOR_TEMP_ATTR_INT_YUANZHENG_TAB_TIME =	200; //元宵活动 Tab 时间（秒）	
		/// <summary>
		/// 201 is the highest integer ID assigned. 202 to 498 stay free below INT_END.
		/// </summary>
		public const int ACTOR_TEMP_ATTR_INT_CLIENT_MAX_ROLE_LEVEL =201; //用于上报客户端
		
		/// <summary>
		/// Ends the integer block. The ULL block starts at the next number, 500, so there is no gap
		/// between these two blocks.
		/// </summary>
		public const int ACTOR_BASE_ATTR_INT_END =					499;

		/// <summary>
		/// The ULL block uses START plus an offset, like the string block, so its entries follow
		/// ULL_START.
		/// </summary>
		public const int ACTOR_BASE_ATTR_ULL_START =				500;
		/// <summary>
		/// Worked values: FAMILY_GID is 500 + 1 = 501, and the last entry, FOLLOWED_NPC_GID, is 500
		/// + 8 = 508. That leaves 509 to 549 free.
		/// </summary>
		public const int ACTOR_BASE_ATTR_ULL_FAMILY_GID =			(ACTOR_BASE_ATTR_ULL_START + 1);
		public const int ACTOR_BASE_ATTR_ULL_ROLEID =				(ACTOR_BASE_ATTR_ULL_START + 2);
		public const int ACTOR_BASE_ATTR_ULL_SILVERCAR_OWNER_ROLEID =	(ACTOR_BASE_ATTR_ULL_START + 3);
		public const int ACTOR_BASE_ATTR_ULL_NPC_GID =				(ACTOR_BASE_ATTR_ULL_START + 4);
		public const int ACTOR_BASE_ATTR_ULL_OWNER_ROLEID =			(ACTOR_BASE_ATTR_ULL_START + 5);
		public const int ACTOR_BASE_ATTR_ULL_MATE_ROLEID =			(ACTOR_BASE_ATTR_ULL_START + 6);
		public const int ACTOR_BASE_ATTR_ULL_NPC_FOLLOW_ROLEID =	(ACTOR_BASE_ATTR_ULL_START + 7);
		public const int ACTOR_BASE_ATTR_ULL_FOLLOWED_NPC_GID =		(ACTOR_BASE_ATTR_ULL_START + 8);
		/// <summary>
		/// A fixed literal, 550, so it does not move with ULL_START.
		/// </summary>
		public const int ACTOR_BASE_ATTR_ULL_END =					550;

		/// <summary>
		/// Only the bounds are given for this block (551 to 700); no entries are named in it. 701
		/// to 800 lie outside every block.
		/// </summary>
		public const int ACTOR_BASE_ATTR_UINT_START =				551;
		public const int ACTOR_BASE_ATTR_UINT_END =					700;
		
		/// <summary>
		/// Another block with only its bounds, 801 to 850.
		/// </summary>
		public const int ACTOR_BASE_ATTR_DATETIME_START =			801;
		public const int ACTOR_BASE_ATTR_DATETIME_END =				850;
		
		/// <summary>
		/// Starts at 854, leaving 851 to 853 outside both the DATETIME and DATE blocks.
		/// </summary>
		public const int ACTOR_BASE_ATTR_DATE_START =				854;
		public const int ACTOR_BASE_ATTR_DATE_END =					899;

		/// <summary>
		/// The LL block runs 900 to 1000. Its assigned IDs are contiguous from 901 to 921.
		/// </summary>
		public const int ACTOR_BASE_ATTR_LL_START =					900;
		public const int ACTOR_BASE_ATTR_LL_HP =					901;
		public const int ACTOR_BASE_ATTR_LL_MAXHP =					902;
		public const int ACTOR_BASE_ATTR_LL_MP =					903;
		public const int ACTOR_BASE_ATTR_LL_MAXMP =					904;
		public const int ACTOR_BASE_ATTR_LL_EXP =					905;
		public const int ACTOR_BASE_ATTR_LL_NEXT_LEVEL_EXP =		906;
		/// <summary>
		/// The four TRANS_OLD entries (907 to 910) save pre-transform HP and MP values next to the
		/// live ones at 901 to 904.
		/// </summary>
		public const int ACTOR_BASE_ATTR_LL_TRANS_OLD_MAXHP =		907;
		public const int ACTOR_BASE_ATTR_LL_TRANS_OLD_MAXMP =		908;
		public const int ACTOR_BASE_ATTR_LL_TRANS_OLD_HP =			909; //旧最大血量，暂时转换状态用到
		public const int ACTOR_BASE_ATTR_LL_TRANS_OLD_MP =			910; //旧最大气，暂时转换状态用到
		/// <summary>
		/// Currencies take four consecutive IDs, each plain form followed by its bound form: gold
		/// 911/912, silver 913/914.
		/// </summary>
		public const int ACTOR_BASE_ATTR_LL_GOLD =					911;
		public const int ACTOR_BASE_ATTR_LL_BIND_GOLD =				912;
		public const int ACTOR_BASE_ATTR_LL_SILVER =				913;
		public const int ACTOR_BASE_ATTR_LL_BIND_SILVER =			914;
		public const int ACTOR_BASE_ATTR_LL_SUM_ARM_MERIT =			915;
		public const int ACTOR_BASE_ATTR_LL_AVAILABLE_ARM_MERIT =	916;
		public const int ACTOR_BASE_ATTR_LL_TIANMINGZHI =			917; //天命值
		public const int ACTOR_BASE_ATTR_LL_TODAY_ARM_MERIT	=		918; //当日阵营战获得的战功
		public const int ACTOR_BASE_ATTR_LL_QB_TICKET =				919; //群殴箱门票
		public const int ACTOR_BASE_ATTR_LL_KUAFU_ARM_MERIT =			920; //跨服战功
		public const int ACTOR_BASE_ATTR_LL_SGZ_BADGE =				921; //三国战令
		/// <summary>
		/// 922 to 999 remain free inside the LL block.
		/// </summary>
		public const int ACTOR_BASE_ATTR_LL_END =					1000; 

		/// <summary>
		/// The block bounds carry the CHAR tag, while its members carry the BYTE tag. Membership
		/// follows the values, 1001 to 1100.
		/// </summary>
		public const int ACTOR_BASE_ATTR_CHAR_START =				1001;
		public const int ACTOR_BASE_ATTR_BYTE_GENDER =				1002;
		public const int ACTOR_BASE_ATTR_BYTE_COUNTRY =				1003;
		public const int ACTOR_BASE_ATTR_BYTE_COLOR_STATE =			1004; //高亮状态
		/// <summary>
		/// BASE and TEMP prefixes alternate freely within this block, as they do in the integer
		/// block.
		/// </summary>
		public const int ACTOR_TEMP_ATTR_BYTE_PK_MODEL =			1005; //PK模式
		public const int ACTOR_TEMP_ATTR_BYTE_PIGTYPE =				1006; //猪id
		public const int ACTOR_TEMP_ATTR_BYTE_BATTLE_MODEL =		1007; //战术消息
		public const int ACTOR_TEMP_ATTR_BYTE_JIMAO_COLOR =			1008;
		public const int ACTOR_BASE_ATTR_BYTE_GM_INVISIABLE =		1009;
		public const int ACTOR_TEMP_ATTR_BYTE_BOOK_COLOR =			1010;
		public const int ACTOR_TEMP_ATTR_BYTE_DS_FUWENSHU_LEVEL =	1011;
		public const int ACTOR_TEMP_ATTR_BYTE_IS_STAFF =			1012;
		public const int ACTOR_BASE_ATTR_BYTE_SILVERCAR_IS_INSURE =	1013;
		public const int ACTOR_BASE_ATTR_BYTE_VOICE_ROOM_STATUS =			1014;
		public const int ACTOR_BASE_ATTR_BYTE_COUNTRY_VOICE_ROOM_RIGHT =    1015;
		public const int ACTOR_BASE_ATTR_BYTE_ANSWER_TIMES =		      1016;
		public const int ACTOR_BASE_ATTR_BYTE_ADD_LEVEL_SEAL_EXP_PERCENT =  1017;  //政治活动，升级耗费的封印经验百分比
		public const int ACTOR_TEMP_ATTR_BYTE_FLY_BIRD_STATE =			1018;
		public const int ACTOR_BASE_ATTR_BYTE_SUB_GOLD_MIXED =		1019;//1：金钻混合扣费 0：金钻分开扣费
		public const int ACTOR_BASE_ATTR_BYTE_SUB_SILVER_MIXED =		1020;//1：银两绑银混合扣费 0：银两绑银分开扣费 
		public const int ACTOR_BASE_ATTR_BYTE_FAMILY_VOICE_ROOM_RIGHT =	 1021;
		public const int ACTOR_BASE_ATTR_BYTE_FIRST_SAVE_STATE =	1022; //是否存过档	
		public const int ACTOR_BASE_ATTR_BYTE_GET_FIRST_SAVE_GIFT =1023; //是否领取存档礼包
		public const int ACTOR_BASE_ATTR_BYTE_DURING_BEGINNER_SIGNIN =1024;
		public const int ACTOR_BASE_ATTR_BYTE_NEED_SHOW_SNSGROUP_PROMPT = 1025;
		public const int ACTOR_BASE_ATTR_BYTE_ITEM_INVISIBLE =		1026; //物品是否隐藏
		public const int ACTOR_BASE_ATTR_BYTE_QUNYING_NPC_TYPE =	1027; //群英宝箱npc类型
		public const int ACTOR_BASE_ATTR_BYTE_FIRST_LOGIN_TODAY = 1028; //是否为今天第一次登录 
		public const int ACTOR_BASE_ATTR_BYTE_KUAFU_TYPE =		1029; //跨服类型
		public const int ACTOR_BASE_ATTR_BYTE_MARITAL_STATUS =	1030; //婚姻状态
		public const int ACTOR_BASE_ATTR_BYTE_HAVE_WEDDING_ICON =	1031; //是否拥有婚礼标识
		public const int ACTOR_BASE_ATTR_BYTE_WX_SUBSCRIBE_STATE =	1032; //微信公众账号关注状态
		public const int ACTOR_BASE_ATTR_BYTE_DURING_COUNTRY_XUNYOU_TIME =	1033;
		public const int ACTOR_BASE_ATTR_BYTE_KUAFU_BATTLE_FLAG = 1034; //跨服战场内标志
		/// <summary>
		/// The 1036 entry is declared before 1035. Declaration order has no effect on the IDs, so
		/// the run 1002 to 1038 is still contiguous.
		/// </summary>
		public const int ACTOR_TEMP_ATTR_BYTE_BIG_BATTLE_VOICE_ROOM_RIGHT =  1036; //三国战市语音室权限
		public const int ACTOR_BASE_ATTR_BYTE_CUOZAO_FLAG = 1035; //本地服接搓澡标志
		public const int ACTOR_TEMP_ATTR_BYTE_XIYAN_VOICE_ROOM_RIGHT = 1037;
		public const int ACTOR_TEMP_ATTR_BYTE_BATTLE_CHAOS_RES_CNT = 1038; //三国战乱世之秋资源采集次数
		/// <summary>
		/// 1039 to 1099 remain free inside the CHAR block.
		/// </summary>
		public const int ACTOR_BASE_ATTR_CHAR_END =					1100;

		/// <summary>
		/// The SHORT block runs 1101 to 1200 and uses plain literals. Its two entries are 1102 and
		/// 1103.
		/// </summary>
		public const int ACTOR_BASE_ATTR_SHORT_START =				1101;
		public const int ACTOR_BASE_ATTR_SHORT_TO_OPEN_BONUS_NUM =	1102; //距离开访谈书次数
		public const int ACTOR_BASE_ATTR_SHORT_NPC_FOLLOW_DISTANCE=	1103; //跟随距离
		public const int ACTOR_BASE_ATTR_SHORT_END =				1200;
	}

}
