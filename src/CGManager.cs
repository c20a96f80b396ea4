/*
 * Plays a named cutscene video, either through the platform's full-screen movie player or through
 * an instantiated canvas prefab whose PlayCGProxy plays it. Play resolves the path and reads a
 * config flag to pick the mode. On the canvas path it stores the finish callback under the
 * resolved name, mutes audio and blanks the main camera. OnCGEnd must later be called with that
 * same resolved name to run the callback and restore voice volume and camera mask.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using System.Collections.Generic;

public class CGManager
{

    public const string CG_CANVAS_PREFAB = "CGCanvas";
    static CGManager m_Instance;
    protected CGManager(){}

    public static CGManager GetInstance()
    {
        if (m_Instance == null)
        {
            m_Instance = new CGManager();
        }
        return m_Instance;
    }

    public void Play(string cgName,string content = null, float delay = 0.0f, System.Action onPlayFinished = null)
    {
		// Persistent data is checked before streaming assets, so a copy there wins. If neither
		// file exists, cgName is passed on unchanged. For example, "a.mp4" present only in
		// streaming assets becomes "BinFile/videos/a.mp4".
		string fullPath2 = Application.persistentDataPath + "/BinFile/videos/" + cgName;
		string fullPath1 = Application.streamingAssetsPath + "/BinFile/videos/" + cgName;
		if (System.IO.File.Exists(fullPath2))
		{
			cgName = "file://" + fullPath2;
		}
		else if (System.IO.File.Exists(fullPath1)) {
			cgName = "BinFile/videos/" + cgName;
		}

        bool bUseNativeCG = false;
        bralevan.GameBaseConfData cfg = CyteTia.SysUtl.GetGameConfData((uint)bralevan.eGameBaseConfKey.eUsingNativeCG);
        if (cfg != null && cfg.value == 1)
            bUseNativeCG = true;
        CyteTia.Debug.Error("Using NativeCG: " + bUseNativeCG);
        if (bUseNativeCG)
        {
		    // On the native path the callback runs before playback begins, and nothing is stored,
		    // muted or hidden.
		    if (onPlayFinished != null)
				onPlayFinished();
			Handheld.PlayFullScreenMovie(cgName, Color.black, FullScreenMovieControlMode.Hidden, FullScreenMovieScalingMode.AspectFill);
        }
        else
        {
			CyteTia.ReportService.GetInstance().ReportLog("Playing CG " + cgName);
	        GameObject canvas = Resources.Load<GameObject>(CG_CANVAS_PREFAB);
			GameObject gameObject = Object.Instantiate(canvas) as GameObject;
	        PlayCGProxy proxy = gameObject.GetComponent<PlayCGProxy>();
	        if (proxy != null)
	        {
	            proxy.Init(cgName,content,delay);
	        }
			// Dictionary.Add throws if the same resolved name is still pending from an earlier
			// Play.
			m_OnPlayFinishedCallbackDict.Add (cgName, onPlayFinished);

	        CloseAllVoice();
	        DisableRenderMainCamera();
	    }
    }

	Dictionary<string,System.Action> m_OnPlayFinishedCallbackDict = new Dictionary<string, System.Action>();

	public void OnCGEnd(string cgName)
    {
		if(m_OnPlayFinishedCallbackDict.ContainsKey(cgName))
		{
			System.Action callback = m_OnPlayFinishedCallbackDict[cgName];
		    if (callback != null)
		        callback();
			m_OnPlayFinishedCallbackDict.Remove(cgName);
		}
        RestoreVoice();
        RestoreRenderMainCamera();
    }

    void CloseAllVoice()
    {
        IAudioManager audioMgr = GameKernel.Get<IAudioManager>(EServiceType.AudioManager);
        if (audioMgr != null)
            audioMgr.NotifyCGPlayStart();
        IVoiceSystem comp = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
        if (comp != null)
            comp.SetSpeakerVolume(0);
    }

    void RestoreVoice()
    {
        IAudioManager audioMgr = GameKernel.Get<IAudioManager>(EServiceType.AudioManager);
        if (audioMgr != null)
            audioMgr.NotifyCGPlayStopped();
        IVoiceSystem comp = GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
        IMiscSettingSys comp2 = GameKernel.Get<IMiscSettingSys>(EServiceType.MiscSettingSys);
        if (comp != null && comp2 != null)
        {
            // Speaker volume comes back from the voice-volume setting only when this setting is
            // nonzero; otherwise it stays 0.
            bool bZoomInOut = (comp2.GetClientSetting((int)emClientSetting.CLIENT_SETTING_ZOOMINOUT) == 0 ? false : true);
            if (bZoomInOut)
            {
                int vol = comp2.GetClientSetting((int)emClientSetting.CLIENT_SETTING_VOICE_VOLUM);
                comp.SetSpeakerVolume(vol);
            }
            else
            {
                comp.SetSpeakerVolume(0);
            }
        }
    }

	/// <summary>
	/// int.MaxValue means nothing is saved. Saving only when the mask is nonzero keeps a second
	/// disable from overwriting the saved mask with 0.
	/// </summary>
	int m_iLastMainCameraCullingMask = int.MaxValue;
	void DisableRenderMainCamera()
	{
		if (Camera.main != null && Camera.main.cullingMask != 0) {
			m_iLastMainCameraCullingMask = Camera.main.cullingMask;
			Camera.main.cullingMask = 0;
		}
	}

	void RestoreRenderMainCamera()
	{
		// The sentinel is reset after restoring, so a repeated call changes nothing.
		if (Camera.main != null && m_iLastMainCameraCullingMask != int.MaxValue) {
			Camera.main.cullingMask = m_iLastMainCameraCullingMask;
			m_iLastMainCameraCullingMask = int.MaxValue;
		}
	}
}
