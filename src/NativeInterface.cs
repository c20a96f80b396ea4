using UnityEngine;
using System.Runtime.InteropServices;

public partial class NativeInterface
{
    #if UNITY_IOS
    [DllImport ("__Internal")]
    public static extern float GetCurrentScreenBrightness();

    [DllImport ("__Internal")]
    public static extern void SetScreenBrightness(float brightness);

    [DllImport ("__Internal")]
    public static extern void SetKeepScreenOn(bool b);

    [DllImport ("__Internal")]
    public static extern string GetDevicesIDFV();

    [DllImport("__Internal")]
    public static extern int GetIMSIType();

    [DllImport("__Internal")]
    public static extern void CopyTextToClipboard(string strText);

    [DllImport("__Internal")]
    public static extern float GetiOSBatteryLevel();

    [DllImport("__Internal")]
    public static extern void DoQuitGameiOS();

    [DllImport("__Internal")]
    public static extern void JumpToAppStore(string strUrl);

    [DllImport("__Internal")]
    public static extern void PushCustomLog(int eType, string data);

    [DllImport("__Internal")]
    public static extern ulong GetTotalPhysicalMemory();
    #endif
}
