namespace CyteTia
{
    public enum EnAttributeId
    {
        ENM_ATTRIBUTE_ID_LEVEL = 0,
    }
}
