/*
 * Pack of HERO_EQUIP_NUM (13) cells holding equipment worn by the hero.
 */
using CyteTia;

namespace CyteTia
{
	/// <summary>
	/// 人物身上的装备
	/// </summary>
	public class PackBody : PackBase
	{
		public PackBody() : base(HERO_EQUIP_NUM) { }

		public static readonly int HERO_EQUIP_NUM = 13;
	}
}
