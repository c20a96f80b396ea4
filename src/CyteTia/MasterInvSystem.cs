namespace CyteTia
{
    public class MasterInvSystem
    {
        /// <summary>
        /// Equipment bag grids of the master's gear.
        /// </summary>
        public enum enmMasterEquip
        {
            Weapon = (int)net.EnmEquipBagSlot.WEAPON_GRID,
            Cloth = (int)net.EnmEquipBagSlot.ARMOR_GRID,
        }
    }
}
