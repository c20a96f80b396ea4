namespace CyteTia
{
    public enum RareAttr
    {
        enDataType = 0,
        enRoleLevel = 1,
        enRoleWeaponID = 2,
        enRoleFaceRideResID = 3,
        enName = 4,
    }
}
