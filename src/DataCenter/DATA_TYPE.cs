namespace DataCenter
{
    public enum DATA_TYPE
    {
        ATTRIBUTE_LEVEL = 0,
        ATTRIBUTE_BAGUASHILIN = 1,
    }
}
