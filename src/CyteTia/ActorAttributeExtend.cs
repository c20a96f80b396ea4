namespace CyteTia
{
    public enum ActorAttributeExtend
    {
        MasterRoleId = 0,
        RoleId = 1,
        Gender = 2,
        WeaponRId = 3,
        FashionID = 4,
        WearFlag = 5,
        EquipLook = 6,
        MoveSpeed = 7,
        EntityId = 8,
    }
}
