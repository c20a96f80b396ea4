namespace CyteTia.Framework
{
    public enum ResConfigParams
    {
        MapEventReqLv = 0,
    }
}
