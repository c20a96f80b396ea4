namespace fogs.proto.msg
{
    public enum AttributeType
    {
        ATTR_BELONG_COUNTRY_ID = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY,
    }
}
