/*
 * Defines a prize-kind enum and the actor skeleton enum. Skeleton values fall in numbered bands:
 * unmounted 1–12 closed by Unmounted_End, mounted 51–62 closed by Mounted_Player_End, a Felid set
 * 71–82 closed by Mounted_Player_Felid_End, a Fly set 91–94, transformed forms 100–105 and
 * NPC_Default at 199. These are followed by alias names that reuse the unmounted values.
 */
using UnityEngine;
using CyteTia;

namespace CyteTia
{
	// 换物奖品
	public enum EChangePrizeType
	{
		/// <summary>
		/// Prize kinds are numbered 0 to 2.
		/// </summary>
		JiMao = 0,
		Car = 1,
		Book = 2 
	}
	public enum EActorSkeletonType
	{
		// 下坐骑
		None = 0,//没骨骼
		/// <summary>
		/// Each band repeats the same weapon order and M/W pairing. A mounted value is therefore
		/// its unmounted counterpart plus 50, and a Felid one plus 70: Bow_M is 7, 57 and 77.
		/// </summary>
		Unmounted_Player_Defalut_M = 1,
		Unmounted_Player_Defalut_W = 2,
		Unmounted_Player_Longsword_M = 3,
		Unmounted_Player_Longsword_W = 4,
		Unmounted_Player_Fan_M = 5,
		Unmounted_Player_Fan_W = 6,
		Unmounted_Player_Bow_M = 7,
		Unmounted_Player_Bow_W = 8,
		Unmounted_Player_Broadsword_M = 9,
		Unmounted_Player_Broadsword_W = 10,
		Unmounted_Player_YinQiang_M = 11,	// 银枪
		Unmounted_Player_YinQiang_W = 12,	// 银枪
		/// <summary>
		/// The band markers are not skeletons. A range test such as value &gt; None &amp;&amp;
		/// value &lt; Unmounted_End selects the unmounted set, so any new member must stay below
		/// its marker.
		/// </summary>
		Unmounted_End = 50,
		// 上普通坐骑
		Mounted_Player_Defalut_M = 51,
		Mounted_Player_Defalut_W = 52,
		Mounted_Player_Longsword_M = 53,
		Mounted_Player_Longsword_W = 54,
		Mounted_Player_Fan_M = 55,
		Mounted_Player_Fan_W = 56,
		Mounted_Player_Bow_M = 57,
		Mounted_Player_Bow_W = 58,
		Mounted_Player_Broadsword_M = 59,
		Mounted_Player_Broadsword_W = 60,
		Mounted_Player_YinQiang_M = 61,	// 银枪
		Mounted_Player_YinQiang_W = 62,	// 银枪
		Mounted_Player_End = 70,
		Mounted_Player_Felid_Defalut_M = 71,
		Mounted_Player_Felid_Defalut_W = 72,
		Mounted_Player_Felid_Longsword_M = 73,
		Mounted_Player_Felid_Longsword_W = 74,
		Mounted_Player_Felid_Fan_M = 75,
		Mounted_Player_Felid_Fan_W = 76,
		Mounted_Player_Felid_Bow_M = 77,
		Mounted_Player_Felid_Bow_W = 78,
		Mounted_Player_Felid_Broadsword_M = 79,
		Mounted_Player_Felid_Broadsword_W = 80,
		Mounted_Player_Felid_YinQiang_M = 81,	// 银枪
		Mounted_Player_Felid_YinQiang_W = 82,	// 银枪
		/// <summary>
		/// Unlike the other markers, this one sits directly after the last member (82), leaving no
		/// free value before it.
		/// </summary>
		Mounted_Player_Felid_End = 83,

		// 上圣兽
		Mounted_Player_Fly_M = 91,
		Mounted_Player_Fly_W = 92,
		Mounted_Player_Fly_Horse_M = 93,
		Mounted_Player_Fly_Horse_W = 94,

		//  人物变身骨架
		Transformed_Player_StolenPig_M = 100,
		Transformed_Player_StolenPig_W = 101,
		Transformed_Player_Swim_M = 102,
		Transformed_Player_Swim_W = 103,
		Transformed_CombatCar = 104,
		Transformed_Lvbu = 105,
		/// <summary>
		/// NPC_Default stands apart at 199, above every player band.
		/// </summary>
		NPC_Default = 199,
		/// <summary>
		/// Each alias shares its value with an existing member, so ToString on such a value may
		/// return either spelling. Compare values, not names.
		/// </summary>
		P1HeroP1UnarmedM = Unmounted_Player_Defalut_M,
		P1HeroP1UnarmedW = Unmounted_Player_Defalut_W,
		P1HeroLongswordM = Unmounted_Player_Longsword_M,
		P1HeroLongswordW = Unmounted_Player_Longsword_W,
		P1HeroFanM = Unmounted_Player_Fan_M,
		P1HeroFanW = Unmounted_Player_Fan_W,
		P1HeroBroadswordM = Unmounted_Player_Broadsword_M,
		P1HeroBroadswordW = Unmounted_Player_Broadsword_W,
		P1HeroBowM = Unmounted_Player_Bow_M,
		P1HeroBowW = Unmounted_Player_Bow_W,
		P1HeroSpearM = Unmounted_Player_YinQiang_M,
		P1HeroSpearW = Unmounted_Player_YinQiang_W,
}
}
