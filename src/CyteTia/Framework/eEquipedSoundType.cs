namespace CyteTia.Framework
{
    public enum eEquipedSoundType
    {
        SELECTEQUIP_SOUND = 0,
        CLOSEEQUIP_SOUND = 1,
        UI_EQUIP_UPGRADE = 2,
        UI_EQUIP_COMPOSESUCCESS = 3,
        UI_EQUIP_COMPOSEFAIL = 4,
    }
}
