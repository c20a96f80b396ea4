/*
 * Equip limits with NO_LIMIT at 0, then STAR3 to STAR12 as 1 to 4.
 */
namespace net
{
	public enum EnmBonusEquipType
	{
		ENM_BONUS_EQUIP_NO_LIMIT = 0,
		ENM_BONUS_EQUIP_STAR3 = 1,
		ENM_BONUS_EQUIP_STAR6 = 2,
		ENM_BONUS_EQUIP_STAR9 = 3,
		ENM_BONUS_EQUIP_STAR12 = 4,
	}
}
