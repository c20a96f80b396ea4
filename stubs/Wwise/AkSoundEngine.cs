// Stand-in for the Wwise sound engine and its Unity integration: calls succeed, banks "load", nothing plays.
using System;
using System.IO;
using UnityEngine;

public enum AKRESULT
{
    AK_Success = 1,
}

public enum AkCallbackType
{
}

/// <summary>
/// The code of a monitoring message (its level, ErrorLevel, is declared in the game's AkAudioAndGlobalEnums.cs).
/// </summary>
public enum ErrorCode
{
}

public class AkMemSettings : IDisposable
{
    public int uMaxNumPools;

    public void Dispose()
    {
    }
}

public class AkDeviceSettings : IDisposable
{
    public void Dispose()
    {
    }
}

public class AkStreamMgrSettings : IDisposable
{
    public uint uMemorySize;

    public void Dispose()
    {
    }
}

public class AkInitSettings : IDisposable
{
    public uint uDefaultPoolSize;

    public void Dispose()
    {
    }
}

public class AkPlatformInitSettings : IDisposable
{
    public uint uLEngineDefaultPoolSize;
    public float fLEngineDefaultPoolRatioThreshold;

    public void Dispose()
    {
    }
}

public class AkMusicSettings : IDisposable
{
    public void Dispose()
    {
    }
}

/// <summary>
/// Marks a GameObject as a Wwise emitter or listener.
/// </summary>
public class AkGameObj : MonoBehaviour
{
    public bool isEnvironmentAware = true;
}

public static class AkSoundEngine
{
    public const int AK_DEFAULT_POOL_ID = -1;

    private static uint ms_lastPlayingID;

    public static void GetDefaultDeviceSettings(AkDeviceSettings settings)
    {
    }

    public static void GetDefaultInitSettings(AkInitSettings settings)
    {
    }

    public static void GetDefaultPlatformInitSettings(AkPlatformInitSettings settings)
    {
    }

    public static void GetDefaultMusicSettings(AkMusicSettings settings)
    {
    }

    public static AKRESULT Init(AkMemSettings memSettings, AkStreamMgrSettings streamSettings, AkDeviceSettings deviceSettings,
        AkInitSettings initSettings, AkPlatformInitSettings platformSettings, AkMusicSettings musicSettings)
    {
        return AKRESULT.AK_Success;
    }

    public static void Term()
    {
    }

    public static AKRESULT SetBasePath(string basePath)
    {
        return AKRESULT.AK_Success;
    }

    public static AKRESULT AddBasePath(string basePath)
    {
        return AKRESULT.AK_Success;
    }

    public static AKRESULT SetCurrentLanguage(string language)
    {
        return AKRESULT.AK_Success;
    }

    /// <summary>
    /// The bank id is the name's hash, the same id for the same name.
    /// </summary>
    public static AKRESULT LoadBank(string bankName, int memPoolId, out uint bankID)
    {
        bankID = GetIDFromString(bankName);
        return AKRESULT.AK_Success;
    }

    public static AKRESULT UnloadBank(string bankName, IntPtr inMemoryBankPtr)
    {
        return AKRESULT.AK_Success;
    }

    public static AKRESULT UnloadBank(uint bankID, IntPtr inMemoryBankPtr)
    {
        return AKRESULT.AK_Success;
    }

    private static uint GetIDFromString(string name)
    {
        uint hash = 2166136261;

        foreach (char c in name.ToLowerInvariant())
        {
            hash = (hash * 16777619) ^ (byte)c;
        }

        return hash;
    }

    /// <summary>
    /// Returns a new playing id (never 0, which means failure); nothing is heard.
    /// </summary>
    public static uint PostEvent(string eventName, GameObject gameObject)
    {
        return ++ms_lastPlayingID == 0 ? ++ms_lastPlayingID : ms_lastPlayingID;
    }

    public static void StopPlayingID(uint playingID, int transitionDuration)
    {
    }

    public static void StopAll()
    {
    }

    public static AKRESULT RenderAudio()
    {
        return AKRESULT.AK_Success;
    }

    public static AKRESULT SetRTPCValue(string rtpcName, float value)
    {
        return AKRESULT.AK_Success;
    }

    public static AKRESULT SetState(string stateGroup, string state)
    {
        return AKRESULT.AK_Success;
    }

    public static AKRESULT SetListenerPosition(float frontX, float frontY, float frontZ, float topX, float topY, float topZ,
        float posX, float posY, float posZ, uint listenerIndex)
    {
        return AKRESULT.AK_Success;
    }

    public static AKRESULT Suspend()
    {
        return AKRESULT.AK_Success;
    }

    public static AKRESULT WakeupFromSuspend()
    {
        return AKRESULT.AK_Success;
    }
}

public static class AkCallbackManager
{
    public static AKRESULT Init()
    {
        return AKRESULT.AK_Success;
    }

    public static void Term()
    {
    }

    public static void PostCallbacks()
    {
    }

    /// <summary>
    /// Takes object and Delegate because ErrorLevel, in the callback's signature, is declared in the game's
    /// assembly; no engine messages arise here to pass to the callback.
    /// </summary>
    public static void SetMonitoringCallback(object errorLevel, Delegate callback)
    {
    }
}

public static class AkBankPathUtil
{
    public static void LazyAppendTrailingSeparator(ref string path)
    {
        if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
        {
            path += Path.DirectorySeparatorChar;
        }
    }

    public static void LazyConvertPathConvention(ref string path)
    {
        path = path.Replace(Path.DirectorySeparatorChar == '/' ? '\\' : '/', Path.DirectorySeparatorChar);
    }
}
