namespace CyteTia.Framework
{
    public enum eGameData
    {
        eEGDT_DETAULT_STAR_SUITE = 0,
        eEGDT_DEAULT_COLOR_SUITE = 1,
        eEGDT_DEAULT_RIDESTAR_SUITE = 2,
        eEGDT_DEAULT_RIDECOLOR_SUITE = 3,
    }
}
