namespace net
{
	/// <summary>
	/// Values run 0 to 22 in declaration order with no gaps, giving 23 members; INVAILD_GRID is 0.
	/// </summary>
	public enum EnmEquipBagSlot
	{
		INVAILD_GRID = 0,
		ENM_EquipBagSlot_Can_Equip_Num = 1,
		ENM_EquipBagSlot_LeftOffHand = 2,
		ENM_EquipBagSlot_mainWeapon = 3,
		ENM_EquipBagSlot_helmet = 4,
		ENM_EquipBagSlot_FootGuard = 5,
		ENM_EquipBagSlot_wing = 6,
		ENM_EquipBagSlot_UpSkin = 7,
		WEAPON_GRID = 8,
		SUBWEAPON_GRID = 9,
		RING_GRID_1 = 10,
		RING_GRID_2 = 11,
		GLOVES_GRID = 12,
		HELMET_GRID = 13,
		ARMOR_GRID = 14,
		PANTS_GRID = 15,
		SHOE_GRID = 16,
		FASHION_GRID = 17,
		BLOODWOVEN_GRID = 18,
		JADE_GRID = 19,
		NECKLACE_GRID = 20,
		Weapon = 21,
		XueWen = 22,
	}
}
