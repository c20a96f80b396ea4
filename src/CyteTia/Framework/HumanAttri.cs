namespace CyteTia.Framework
{
    public enum HumanAttri
    {
        HA_LEVEL = 0,
    }
}
