namespace CyteTia
{
    public enum PropertyKey
    {
        Property_Name = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME,
        Property_MoveSpeed = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_SPEED,
        /// <summary>
        /// Property_Viewer and Property_EquipLODLevel are local constants. The other members alias
        /// network attribute IDs.
        /// </summary>
        Property_Viewer = 1236,
        Property_TmpChangeModelID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_TRANS_ID,
        Property_WeaponPrefabID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_WEAPON_NO,
        Property_ClothTypeID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_CLOTHES_NO,
        Property_Gender = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_GENDER,
        Property_EquipLODLevel = 1237,
    }
}
