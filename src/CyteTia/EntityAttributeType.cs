namespace CyteTia
{
    public enum EntityAttributeType
    {
        E_ATTR_GENDER = 0,
        E_ATTR_EQUIP_SLOT1 = 1,
    }
}
