namespace fogs.proto.msg
{
    public enum AttributeType
    {
        ATTR_BELONG_COUNTRY_ID = 0,
    }
}
