/*
 * Callback signatures for the end and progress of system initialization, app pause, and focus
 * changes.
 */
namespace CyteTia.Framework
{
    public delegate void OnAllSystemInitializedHandler(uint nServiceLevel);
    public delegate void OnAppPauseHandler(bool bIfAppPause);
    public delegate void OnApplicationFocusHandler(bool focus);
    public delegate void OnSysInitProgress(uint iLevel, int iCur, int iTotal);
}
