namespace CyteTia
{
    public enum PropertyKey
    {
        Property_Name = 1,
        Property_MoveSpeed = 2,
        Property_Viewer = 3,
        Property_TmpChangeModelID = 0,
        Property_WeaponPrefabID = 4,
        Property_ClothTypeID = 5,
        Property_Gender = 6,
        Property_EquipLODLevel = 7,
    }
}
