using UnityEngine;

namespace CyteTia
{
	/// <summary>
	/// 装备部位
	/// </summary>
	public enum ePropsWearPos
	{
		/// <summary>
		/// Invalid is 0, so an unset slot reads as Invalid. Necklace through Cloak are 1 to 12.
		/// </summary>
		Invalid = 0,

		Necklace,           // 项链
		Weapon,	            // 武器
		Ring,	            // 戒指
		Glove,	            // 手套
		Helmet,             // 头盔
		Offhand,            // 副手
		Clothes,	        // 衣服
		Trousers,           // 裤子
		Shoe,               // 鞋子
		Fashion,            // 时装
		BloodWen,           // 血纹
		Cloak,              // 披风     -->从10～20

		/// <summary>
		/// Mount slots start at 30, keeping them apart from the body slots. HorseAn is 30 and
		/// HorseFashion is 35.
		/// </summary>
		HorseAn = 30,// 马鞍      -->从30～50 
		HorseDeng,   // 马蹬
		HorseTi,
		HorseBian,   // 马鞭
		HorseJiang,
		HorseFashion,
	}

	/// <summary>
	/// 道具属性类型
	/// </summary>
	public enum ePropsAttribute
	{
		/// <summary>
		/// Invalid is 0. The attributes run from PhysicsAttack (1) to MagicDeffenseBlood (8).
		/// </summary>
		Invalid = 0,

		PhysicsAttack,              //物攻
		MagicAttack,                //魔功
		PhysicsMagicDeffense,       //物防
		MagicPhysicsDeffense,       //魔防
		PhysicsAttackBlood,         //物理攻击强度 伤害 了加血
		MagicAttackBlood,           //魔法攻击强度 魔伤 加血
		PhysicsDeffenseBlood,       //物理防御强度
		MagicDeffenseBlood,         //魔法防御强度
	}

	/// <summary>
	/// 道具品质
	/// </summary>
	public enum ePropsQuality
	{
		/// <summary>
		/// Quality rises with the value, from Normal (1) to Epic (5). Invalid is 0.
		/// </summary>
		Invalid = 0,

		Normal,     // 普通
		Stronger,   // 精良
		Fine,       // 绝品
		Best,       // 稀世
		Epic,       // 史诗
	}

    public enum eEuipJob
    {
        /// <summary>
        /// Starts at 1, so 0 is not a job.
        /// </summary>
        EuipJob_Common = 1, //普通
        EuipJob_Longsword = 2,//青峰
        EuipJob_Fan = 3,//折扇
        EuipJob_Broadsword = 4,//太刀
        EuipJob_Bow = 5,//鬼弓
        EuipJob_YinQiang = 6,//银枪
        EuipJob_None = 0,
        EuipJob_Spear = EuipJob_YinQiang,
    }
}
