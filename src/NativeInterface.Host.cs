// Stands for the iOS native crash-report log call on hosts without the iOS plugin.
using UnityEngine;

#if !UNITY_IOS
public partial class NativeInterface
{
    public static void PushCustomLog(int eType, string data)
    {
        Debug.Log(data);
    }
}
#endif
