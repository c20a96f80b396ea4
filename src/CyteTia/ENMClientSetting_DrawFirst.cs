namespace CyteTia
{
    public enum ENMClientSetting_DrawFirst
    {
        CLIENTSETTING_DRAWFIRST_DRAW = 0,
        CLIENTSETTING_DRAWFIRST_SPEED = 1,
        CLIENTSETTING_DRAWFIRST_AUTO = 2,
    }
}
