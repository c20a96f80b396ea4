/*
 * Runs as a singleton service that picks the active graphic quality level and pushes it to the
 * actor, scene, effect, camera and name-label systems. Initialize loads PerformanceConfig, creates
 * the FPS and memory detectors and hooks their callbacks, and grades the hardware from phone data.
 * It then applies local display settings and starts AutoOptimization. Later, FPS changes map to
 * quality levels capped by the hardware grade, and each change flows through
 * SetGraphicQualityLevel. Update and LateUpdate forward each frame to the detectors; player
 * display choices are kept in LocalSettings under fixed keys.
 */
#define YLM_LOG_ERROR_ON
using System;
using System.IO;
using System.Collections;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{

public class PerformanceDetector : Singleton<PerformanceDetector>, IInitializeable, IUpdateable, ILateUpdateable, IPerformanceDetector
{
	/// <summary>
	/// Width cap for ForceResolution720p; height is scaled to keep the source aspect, e.g.
	/// 1920x1080 becomes 1280x720.
	/// </summary>
	private const int MaxResolutionWidth = 1280;

	protected PerformanceConfig m_PerformanceConfig = null;

	/// <summary>
	/// Starts at Medium. SetGraphicQualityLevel returns early when asked for the current level, so
	/// a first request for Medium does not push anything to the downstream systems.
	/// </summary>
	protected eGraphicQualityLevel m_eGraphicQualityLevel = eGraphicQualityLevel.Medium;
	protected eGraphicQualityMode m_eGraphicQualityMode;
	/// <summary>
	/// Set by SetUserDefineCheckRadias and cleared only by ResetGraphicsQualityMode; while true,
	/// FPS changes do not alter the quality level.
	/// </summary>
	protected bool m_bUserDefine = false;
	protected eServiceState m_eServiceState;

	public FPSDetector m_FPSDetector = null;
	private MemoryDetector m_MemoryDetector = null;
	private PhoneConfData m_PhoneConfDataInstance = null;
	private ReportService m_ReportServiceInstance = null;
	/// <summary>
	/// Written only in CheckDeviceLow; if no phone data exists it keeps the enum's default value.
	/// </summary>
	protected eHardwarePerformanceLevel m_eHardwarePerformanceLevel;
	/// <summary>
	/// Set true by _OnLowMemoryState and not cleared anywhere in this class.
	/// </summary>
	protected bool m_bLowAvailableMemory = false;

	public FastEvent<OnFPSChangedCallback> OnFPSChangedEvent = new FastEvent<OnFPSChangedCallback>();
	public FastEvent<OnLowMemoryStateCallback> OnLowMemoryStateEvent = new FastEvent<OnLowMemoryStateCallback>();

	protected bool m_bShowLowHardwarePerformanceHint = true;
	protected bool m_bShowLowFPSOptimizationHint = true;

	/// <summary>
	/// Screen size captured once by InitDefaultResolution; a zero in either value makes both
	/// resolution methods do nothing.
	/// </summary>
	private int m_iSrcScreenWidth;
	private int m_iSrcScreenHeight;

	public bool m_bIsStaffPrivilege = false;             //是否享受官员特权

	/// <summary>
	/// Shared by WWWLoadConfigFile and _LoadXmlFileJob; the coroutine reads the field, not a copy,
	/// so it sees whichever request is current.
	/// </summary>
	private WWW m_WWW = null;

	public eGraphicQualityLevel	GraphicQualityLevel
	{
		get { return m_eGraphicQualityLevel; }
	}

	public eHardwarePerformanceLevel HardwarePerformanceLevel
	{
		get { return m_eHardwarePerformanceLevel; }
	}

	public bool	LowAvailableMemory
	{
		get { return m_bLowAvailableMemory; }
	}

	public bool IsUsingNativeLib
	{
		get
		{
			// True only when the ENABLE bit is set; returns false when no config is loaded.
			PerformanceConfig config = GetPerformanceConfig();
			if (config != null &&
				((config.m_nNativeLibFlags & PerformanceConfig.NATIVE_LIB_ENABLE) != 0))
				return true;

			return false;
		}
	}

	public bool IsUsingNativeLibActorAttribute
	{
		get
		{
			PerformanceConfig config = GetPerformanceConfig();
			// True when either bit is set, so flags of 1, 2 or 3 all return true and only 0
			// returns false.
			if (config != null &&
				((config.m_nNativeLibFlags & (PerformanceConfig.NATIVE_LIB_ENABLE | PerformanceConfig.NATIVE_LIB_ACTOR_ATTRIBUTE)) != 0))
				return true;

			return false;
		}
	}

	public bool ChangeSkinByPrefab
	{
		get
		{
			// Defaults to true when no config is loaded; only an explicit 0 turns this off.
			PerformanceConfig config = GetPerformanceConfig();

			if (config != null && config.m_iChangeSkinByPrefab == 0)
				return false;

			return true;
		}
	}

	private void InitDefaultResolution()
	{
		// Records the resolution only once, so later calls keep the original size to restore.
		if (m_iSrcScreenWidth == 0 || m_iSrcScreenHeight == 0)
		{
			Resolution resolution = Screen.currentResolution;
			m_iSrcScreenWidth = resolution.width;
			m_iSrcScreenHeight = resolution.height;
		}
	}

	public void ForceResolution720p()
	{
		int width = Screen.currentResolution.width;
		// Returns when the screen is already at most 1280 wide or the source size is unknown.
		// Example: source 2560x1440 gives ratio 1280/2560 = 0.5 and height 720.
		if (width <= MaxResolutionWidth ||
			m_iSrcScreenWidth == 0 || m_iSrcScreenHeight == 0)
			return;

		int height = 0;
		width = MaxResolutionWidth;
		float fWidthRatio = (float)width / (float)m_iSrcScreenWidth;
		height = Mathf.RoundToInt((float)m_iSrcScreenHeight * fWidthRatio);
		if (width > 0 && height > 0)
			Screen.SetResolution(width, height, Screen.fullScreen);
	}

	public void RestoreDefaultResolution()
	{
		if (m_iSrcScreenWidth == 0 || m_iSrcScreenHeight == 0)
			return;

		Resolution resolution = Screen.currentResolution;
		// SetResolution is called only when the current size differs from the recorded source.
		if (resolution.width != m_iSrcScreenWidth ||
			resolution.height != m_iSrcScreenHeight)
		{
			Screen.SetResolution(m_iSrcScreenWidth, m_iSrcScreenHeight, Screen.fullScreen);
		}
	}

	//
	// IPerformanceDetector implements
	//
	public uint uiServiceLevel { get; set; }

	//
	// IService implements
	//
	public void Initialize()
	{
		// Initialize default resolution which will be used to restore
		InitDefaultResolution();

		// Load performance config from local file
		string xmlPath = Application.persistentDataPath + "/BinFile/PerfConfig.xml";
		// A copy under persistentDataPath takes priority over the one in streamingAssetsPath; if
		// neither file exists, the field initializers supply every value.
		bool exists = File.Exists(xmlPath);
		if (exists == true)
		{
			if (UnityEngine.Debug.isDebugBuild)
				UnityEngine.Debug.Log("Load performance config from file '" + xmlPath + "'.");

			m_PerformanceConfig = PerformanceConfig.LoadFromXMLFile(xmlPath);
		}
		else
		{
			UnityEngine.Debug.LogError("Couldn't find out the performance config file at '" + xmlPath + "', load it from streamingAssetsPath instead.");

			xmlPath = Application.streamingAssetsPath + "/BinFile/PerfConfig.xml";
			exists = File.Exists(xmlPath);
			if (exists == true)
			{
				m_PerformanceConfig = PerformanceConfig.LoadFromXMLFile(xmlPath);
			}
			else
			{
				UnityEngine.Debug.LogError("Couldn't find out the performance config file at '" + xmlPath + "', used default values.");

				m_PerformanceConfig = new PerformanceConfig();
			}
		}

		// Initialize FPSDetector
		m_FPSDetector = new FPSDetector();
		// The detector must exist before SetGraphicQualityMode runs below, because
		// AutoOptimization reads its FPSType.
		m_FPSDetector.Init();
		m_FPSDetector.m_OnFPSChangedEvent.RegisterHandler(_OnFPSChangedEvent);

		// Register Game state change event
		Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(_OnEndGameStateChange);

		// Initialize MemoryDetector
		m_MemoryDetector = MemoryDetector.GetInstance();
		// Registers _OnLowMemoryState as the callback the memory detector invokes under memory
		// pressure.
		m_MemoryDetector.Init(new Action(_OnLowMemoryState));

		// Initialize PhoneConfDataInstance
		m_PhoneConfDataInstance = PhoneConfData.GetInstance();
		m_PhoneConfDataInstance.Init();

		// Must run before ApplyLocalSettings and SetGraphicQualityMode, since the texture and
		// bloom defaults and the quality cap all read the hardware grade it sets.
		CheckDeviceLow();

		// Apply local settings
		ApplyLocalSettings();

		// Initialize ReportService
		m_ReportServiceInstance = ReportService.GetInstance();

		// Detect graphic quality mode
		SetGraphicQualityMode(eGraphicQualityMode.AutoOptimization, true);

		//根据机型情况, 决定是否预加载字体, 高内存设备不发生10秒卡帧
		bool bPreloadText = true;
		// A total-memory reading of 1024 or less skips text preloading; any larger reading
		// preloads when PublicResource data exists.
		int memorySize = Singleton<PerformanceDetector>.Instance.GetAndroidTotalMemory();
		if (memorySize <= 1024)
			bPreloadText = false;

		if (bPreloadText && PublicResource.data != null)
			PublicResource.data.PreLoadText();

		// The state is marked Initialized only after every step above has completed.
		m_eServiceState = eServiceState.Initialized;
	}

	private void WWWLoadConfigFile(string xmlPath)
	{
		// Any earlier request is disposed first so only one download is in flight.
		if (m_WWW != null)
		{
			m_WWW.Dispose();
			m_WWW = null;
		}

		// Start loading XML file from WWW
		m_WWW = new WWW(xmlPath);

		GameKernel.StartMonoCoroutine(_LoadXmlFileJob(xmlPath));
	}

	private IEnumerator _LoadXmlFileJob(object jobParam)
	{
		// Waits one frame before inspecting the request.
		yield return null;

		// If no request exists or it reports an error, defaults are used.
		if (m_WWW == null)
		{
			m_PerformanceConfig = new PerformanceConfig();
			yield break;
		}

		// error log
		if (string.IsNullOrEmpty(m_WWW.error) == false)
		{
			CyteTia.Debug.Error(m_WWW.error);

			m_PerformanceConfig = new PerformanceConfig();
			yield break;
		}

		string xmlPath = jobParam as string;
		if (xmlPath != null)
		{
			// 安卓APK文件
			if(xmlPath.StartsWith("jar://"))
			{
				// Waits a single extra frame when the download is not yet done, then reads the
				// bytes.
				if (!m_WWW.isDone)
					yield return null;

				m_PerformanceConfig = PerformanceConfig.LoadFromBytes(m_WWW.bytes);

				if (UnityEngine.Debug.isDebugBuild)
					UnityEngine.Debug.Log("WWW PerformanceConfig load OK");
			}
			
		}

		// Clean up work
		if (m_WWW != null)
		{
			m_WWW.Dispose();
			m_WWW = null;
		}
	}

	public void UnInitialize()
	{
		// The state is marked Shutdown before the handlers are removed.
		m_eServiceState = eServiceState.Shutdown;

		// unRegister
		m_FPSDetector.m_OnFPSChangedEvent.UnregisterHandler(_OnFPSChangedEvent);

		// Unregister Game state change event
		Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(_OnEndGameStateChange);

		// UnInit is called last, after this class has stopped listening to the detector's event.
		m_FPSDetector.UnInit();
	}

	public eServiceState GetServiceState()
	{
		return m_eServiceState;
	}

	//
	// IUpdateable implement
	//
	public void Update()
	{
		// Drives both detectors once per frame; FPS changes and low-memory callbacks come back
		// through the handlers registered in Initialize.
		m_FPSDetector.Update();
		m_MemoryDetector.Update();
	}

	//
	// ILateUpdateable implement
	//
	public void LateUpdate()
	{
		m_FPSDetector.LateUpdate();
	}


	public PhoneConfData GetPhoneConfDataInstance()
	{
		return m_PhoneConfDataInstance;
	}

	
	public ReportService GetReportServiceInstance()
	{
		return m_ReportServiceInstance;
	}


	public eMemSizeLevel GetMemorySizeLevel()
	{
		// 获取设备内存大小
		ulong sysMemSize = 0;
		// Asks for fresh Android memory data before reading the total.
		m_MemoryDetector.ReqAndroidMemroyDataProc();
		sysMemSize = (ulong)GetAndroidTotalMemory();

		UnityEngine.Debug.LogWarning(string.Format("GetMemorySizeLevel: sysMemSize={0}", sysMemSize));

		// Example: a reading of 3000 is High; 700 to 2047 is Medium; 512 to 699 is Low; below 512
		// is VeryLow.
		if (sysMemSize >= 4096)
			return eMemSizeLevel.VeryHight;
		else if (sysMemSize >= 2048)
			return eMemSizeLevel.High;
		else if (sysMemSize >= 700)
			return eMemSizeLevel.Medium;
		else if (sysMemSize >= 512)
			return eMemSizeLevel.Low;
		else
			return eMemSizeLevel.VeryLow;
	}

	public int GetAndroidTotalMemory()
	{
		return m_MemoryDetector.GetAndroidTotalMemory();
	}

	public int GetAndroidAvailableMemory()
	{
		return m_MemoryDetector.GetAndroidAvailableMemory();
	}

	public int GetAndroidThresholdMemory()
	{
		return m_MemoryDetector.GetAndroidThresholdMemory();
	}

	public int GetAndroidTotalPss()
	{
		return m_MemoryDetector.GetAndroidTotalPss();
	}

	/// <summary>
	/// Clears the user override and reapplies the current mode with force, so AutoOptimization
	/// re-evaluates right away.
	/// </summary>
	public void ResetGraphicsQualityMode()
	{
		m_bUserDefine = false;

		SetGraphicQualityMode(m_eGraphicQualityMode, true);
	}

	/// <summary>
	/// Pushes custom radii straight to the scene manager and sets the flag that stops auto FPS
	/// changes from replacing them. A later SetGraphicQualityLevel call in another mode still
	/// resets the radii from the table.
	/// </summary>
	public void SetUserDefineCheckRadias(int nMaxRadius, int nPreloadRadius, int nLOD0Radius, int nLOD1Radius, int nLOD2Radius, int nDynamicRadius)
	{
		m_bUserDefine = true;

		ISceneMgr sceneMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
		if (sceneMgr != null)
			sceneMgr.SetDynamicObjectVisibleRadius(nMaxRadius, nPreloadRadius, nLOD0Radius, nLOD1Radius, nLOD2Radius, nDynamicRadius);
	}

	public void SetGraphicQualityMode(eGraphicQualityMode mode, bool bForceChangeQuality = false)
	{
		// A repeated mode is ignored unless the caller forces it.
		if (!bForceChangeQuality && m_eGraphicQualityMode == mode)
			return;

		m_eGraphicQualityMode = mode;

		switch (mode)
		{
		// Re-evaluates at once using the FPS type the detector currently reports.
		case eGraphicQualityMode.AutoOptimization:
			// _OnFPSChangedEvent will call SetGraphicQualityLevel
			_OnFPSChangedEvent(m_FPSDetector.FPSType);
			break;
		case eGraphicQualityMode.BestQuality:
			//允许用户把画质设置到最高
			{
				eGraphicQualityLevel level = GetHighestGraphicQualityLevel();
				SetGraphicQualityLevel(level);
			}
			break;
		case eGraphicQualityMode.BestPerformance:
			SetGraphicQualityLevel(eGraphicQualityLevel.VeryLow);
			break;
		}
	}

	public eGraphicQualityLevel GetHighestGraphicQualityLevel()
	{
		// Hardware Low caps at Low, Medium caps at High, High allows VeryHigh; any other value
		// also allows VeryHigh.
		switch(m_eHardwarePerformanceLevel)
		{
			case eHardwarePerformanceLevel.Low:
				return eGraphicQualityLevel.Low;
			case eHardwarePerformanceLevel.Medium:
				return eGraphicQualityLevel.High;
			case eHardwarePerformanceLevel.High:
				return eGraphicQualityLevel.VeryHigh;
		}

		return eGraphicQualityLevel.VeryHigh;
	}

	private void CheckDeviceLow()
	{
		if (m_PhoneConfDataInstance != null)
		{
			// Graded Low if any one condition holds: max frequency of 1200 or less, 2 or fewer
			// cores, or total memory of 1024 or less. Otherwise, memory up to 2048 is Medium.
			// Example: 8 cores, 2000 frequency and 3072 memory give High.
			if (   m_PhoneConfDataInstance.MaxFreqHz	<= 1200
				|| m_PhoneConfDataInstance.CpuCores		<= 2
				|| m_PhoneConfDataInstance.TotalMemory	<= 1024)
			{
				m_eHardwarePerformanceLevel = eHardwarePerformanceLevel.Low;
			}
			else if (m_PhoneConfDataInstance.TotalMemory <= 2048)
			{
				m_eHardwarePerformanceLevel = eHardwarePerformanceLevel.Medium;
			}
			else
			{
				m_eHardwarePerformanceLevel = eHardwarePerformanceLevel.High;
			}
		}
	}

	public PerformanceConfig GetPerformanceConfig()
	{
		return m_PerformanceConfig;
	}

	public GraphicQualitySettings GetCurrentGraphicQualitySettings()
	{
		if (m_PerformanceConfig == null)
		{
			CyteTia.Debug.Error("No performance config exists, return lowest GraphicQualitySettings as default.");
			return new GraphicQualitySettings();
		}

		// An out-of-range level falls back to the table's last, lowest entry; with no config, a
		// default-constructed settings object is returned.
		int index = (int)m_eGraphicQualityLevel;
		if (index < 0 || index >= m_PerformanceConfig.m_GraphicQualitySettings.Length)
		{
			CyteTia.Debug.Error("Failed to get current GraphicQualitySettings, return lowest settings as default. (index = {0})", index);

			return m_PerformanceConfig.m_GraphicQualitySettings[m_PerformanceConfig.m_GraphicQualitySettings.Length - 1];
		}

		return m_PerformanceConfig.m_GraphicQualitySettings[index];
	}


	public GraphicQualitySettings GetHighestGraphicQualitySettingsOnMachine()
	{
		if (m_PerformanceConfig == null)
		{
			CyteTia.Debug.Error("No performance config exists, return lowest GraphicQualitySettings as default.");
			return new GraphicQualitySettings();
		}

		int index = (int)GetHighestGraphicQualityLevel();
		if (index < 0 || index >= m_PerformanceConfig.m_GraphicQualitySettings.Length)
		{
			CyteTia.Debug.Error("Failed to get the highest GraphicQualitySettings on machine, return lowest settings as default. (index = {0})", index);

			return m_PerformanceConfig.m_GraphicQualitySettings[m_PerformanceConfig.m_GraphicQualitySettings.Length - 1];
		}

		return m_PerformanceConfig.m_GraphicQualitySettings[index];
	}

	public HardwareLevelSettings GetCurrentHardwareLevelSettings()
	{
		if (m_PerformanceConfig == null)
		{
			CyteTia.Debug.Error("No performance config exists, return lowest HardwareLevelSettings as default.");
			return new HardwareLevelSettings();
		}

		int index = (int)m_eHardwarePerformanceLevel;
		// The bound is the fixed value 3, not the array length, and the fallback is index 2.
		if (index < 0 || index >= 3)
		{
			CyteTia.Debug.Error("Failed to get current HardwareLevelSettings on machine, return lowest settings as default. (index = {0})", index);

			return m_PerformanceConfig.m_HardwareLevelSettings[2];
		}

		return m_PerformanceConfig.m_HardwareLevelSettings[index];
	}

	public bool IsSupportShadow()
	{
		//判断是否支持影子
		return SystemInfo.SupportsRenderTextureFormat(RenderTextureFormat.Depth);
	}

	// 设置画质
	public void SetGraphicQualityLevel(eGraphicQualityLevel eQualityLevel)
	{
		// Returns at once when the level is unchanged. Otherwise the old level's settings are
		// captured before the level changes, so the hide-mode and effect checks below can compare
		// old and new.
		if (m_eGraphicQualityLevel == eQualityLevel) return;

		// 保存上一个画面质量设置
		GraphicQualitySettings lastGraphicQualitySettings = GetCurrentGraphicQualitySettings();

		// Get ActorManager
		IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;

		// 设置画质
		m_eGraphicQualityLevel = eQualityLevel;

		// 更新画面质量设置
		GraphicQualitySettings currGraphicQualitySettings = GetCurrentGraphicQualitySettings();

		// 设置玩家角色管理距离范围
		ActorManagementRange	PlayerActorRange = currGraphicQualitySettings.m_PlayerActorRange;
		actorMgr.SetPolicy(eActorType.ePlayer, PlayerActorRange.m_fPrepareRadius, PlayerActorRange.m_fInstantiateRadius, PlayerActorRange.m_fVisibleRadius);
		// 设置NPC管理距离范围
		ActorManagementRange	NPCActorRange = currGraphicQualitySettings.m_NPCActorRange;
		actorMgr.SetPolicy(eActorType.eNPC, NPCActorRange.m_fPrepareRadius, NPCActorRange.m_fInstantiateRadius, NPCActorRange.m_fVisibleRadius);

		// 设置场景可见范围
		ISceneMgr sceneMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
		if (sceneMgr != null)
		{
			sceneMgr.SetDynamicObjectVisibleRadius(
				currGraphicQualitySettings.m_nSceneMaxVisibleRadius,
				currGraphicQualitySettings.m_nScenePreLoadRadius,
				currGraphicQualitySettings.m_nSceneLOD0VisibleRadius,
				currGraphicQualitySettings.m_nSceneLOD1VisibleRadius,
				currGraphicQualitySettings.m_nSceneLOD2VisibleRadius,
				currGraphicQualitySettings.m_nSceneDynamicVisibleRadius);
		}

		// If the new level hides allied actors, HideAlliance is forced. Otherwise, when the
		// visible-actor cap changed, the current hide mode is applied again so the new cap takes
		// effect.
		eCharactorHideMode hideMode = PKRelationMgr.Instance.GetCharactorHideMode();
		if (currGraphicQualitySettings.m_bHideAlliedActors && hideMode != eCharactorHideMode.HideAlliance)
			HideMode.SetCharaModeByClick(eCharactorHideMode.HideAlliance);
		else if (lastGraphicQualitySettings.m_nMaxVisibleActorCount != currGraphicQualitySettings.m_nMaxVisibleActorCount)
			HideMode.SetCharaModeByClick(hideMode);

		// 特效模式改变
		if((lastGraphicQualitySettings.m_nHeroEffectLOD != currGraphicQualitySettings.m_nHeroEffectLOD) || (lastGraphicQualitySettings.m_nMaxNonHeroEffectCount != currGraphicQualitySettings.m_nMaxNonHeroEffectCount))
		{
			// Effect LOD is refreshed only when the hero effect LOD or the non-hero effect cap
			// changed.
			EffectManager.UpdateEffectLOD();
		}

		// 设置场景低网速开关
		ValueUtl.m_downScaleUpdate = currGraphicQualitySettings.m_SceneActorLowFrequency;
		
		// 设置mainCamera的farclipPlane
		ValueUtl.m_CameraFarPlane = currGraphicQualitySettings.m_SceneCameraFarPlane;
		// The far plane is always stored in ValueUtl but is applied here only when a main camera
		// exists.
		if(Camera.main !=null)
			Camera.main.farClipPlane = ValueUtl.m_CameraFarPlane;
		
		// Compares numeric enum values: any level numbered at or past Low hides name labels with
		// the EFFECT type; other levels show them all.
		if((int)m_eGraphicQualityLevel >= (int)eGraphicQualityLevel.Low)
		{
			UINameLabelManager.GetInstance().SetNameLabelHideType(NameLabelHideType.EFFECT);
		}
		else
		{
			UINameLabelManager.GetInstance().SetNameLabelHideType(NameLabelHideType.NONE);
		}
	}

	// 帧速改变
	protected void _OnFPSChangedEvent(eFPSType eType)
	{
		// FPS changes are ignored outside AutoOptimization or while user radii are set; in that
		// case subscribers are not notified either.
		if (m_eGraphicQualityMode != eGraphicQualityMode.AutoOptimization || m_bUserDefine == true)
			return;

		eGraphicQualityLevel nextQualityLevel = m_eGraphicQualityLevel;
		switch (eType)
		{
			case eFPSType.Normal:
				nextQualityLevel = GetHighestGraphicQualityLevel();
				break;
			case eFPSType.Low:
				// Low FPS gives Low on low-grade hardware and High everywhere else.
				nextQualityLevel = (m_eHardwarePerformanceLevel == eHardwarePerformanceLevel.Low ? eGraphicQualityLevel.Low : eGraphicQualityLevel.High);
				break;
			case eFPSType.VeryLow:
				nextQualityLevel = eGraphicQualityLevel.VeryLow;
				break;
		}

		// 设置画质
		SetGraphicQualityLevel(nextQualityLevel);

		// Subscribers are notified only after the new level has been applied.
		OnFPSChangedEvent.Invoke(eType);
	}

	// 系统低内存
	protected void _OnLowMemoryState()
	{
		m_bLowAvailableMemory = true;

		// 释放没有用途的场景物件以避免崩溃
		ISceneMgr sceneMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
		// Unused scene objects are released first, then listeners are told, then the resource
		// manager clears unused resources.
		sceneMgr.ReleaseUnusedSceneObjects();

		// 系统低内存
		OnLowMemoryStateEvent.Invoke();

		// 清理Resource Manager所有未使用资源
		IResourceManager resMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
		if (resMgr != null)
		{
			resMgr.ClearUnusedResources(true);
		}
	}

	// 游戏状态切换
	protected void _OnEndGameStateChange(ENMGameState oldState, ENMGameState newState, int preSceneId, int param)
	{
		switch (newState)
		{
			case ENMGameState.GS_ADVENTURE:

				break;
			case ENMGameState.GS_LOGIN:
				{
					// On entering the login state, a Low or VeryLow memory grade (a reading below
					// 700) brings up a quit prompt.
					eMemSizeLevel memorySizeLevel = Singleton<PerformanceDetector>.Instance.GetMemorySizeLevel();
					if (memorySizeLevel == eMemSizeLevel.VeryLow || memorySizeLevel == eMemSizeLevel.Low)
					{
						UnityEngine.Debug.LogWarning(string.Format("memorySizeLevel={0}", memorySizeLevel));
						IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
						SysUtl.NotifyQuitGame(ENMMessageBoxType.OK, "您的手機配置較低，無法支持暢順的遊戲體驗，還請升級手機配置或更換手機再作體驗。");
						return;
					}
				}
				break;
			default:
				break;
		}
	}

	public bool localSettingHighResolution
	{
		set { LocalSettings.Instance.SetBool("HighResolution", value); }
		// Defaults to true when the key has never been saved.
		get { return LocalSettings.Instance.GetBool("HighResolution", true); }
	}

	public bool localSettingHighResTexture
	{
		set { LocalSettings.Instance.SetBool("HighResTexture", value); }
		get
		{
			// Defaults to off on low-grade hardware and on everywhere else.
			bool defaultValue = HardwarePerformanceLevel == eHardwarePerformanceLevel.Low ? false : true;
			return LocalSettings.Instance.GetBool("HighResTexture", defaultValue);
		}
	}

	public bool localSettingBloom
	{
		set { LocalSettings.Instance.SetBool("Bloom", value); }
		get
		{
			bool defaultValue = (HardwarePerformanceLevel != eHardwarePerformanceLevel.Low) ? true : false;
			return LocalSettings.Instance.GetBool("Bloom", defaultValue);
		}
	}

	public void ApplyBloom()
	{
		ISceneMgr sceneMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
		if (sceneMgr != null)
		{
			GameObject mainCamera = sceneMgr.GetSceneCameraGO();
			if (mainCamera != null)
			{
				FastBloom bloom = mainCamera.GetComponent<FastBloom>();
				if (bloom)
				{
					// 如果不允许布猫(注意: 这里只允许设本地设置从开为关，但如果这个设备上本地设置是关则这里不生效)
					if (GetCurrentHardwareLevelSettings().m_bAllowBloom == false)
						localSettingBloom = false;

					bloom.enabled = localSettingBloom;

					// 关闭布猫同时使用简易调色
					if (localSettingBloom == true)
						localSettingColorGradingMode = eColorGradingMode.CGM_COOL;
					else
						localSettingColorGradingMode = eColorGradingMode.CGM_SOURCE;

					ApplySimpleColorGrading();
				}
			}
		}
	}

	// 调色模式
	public enum eColorGradingMode
	{
		CGM_SOURCE = 0,			// 不调色
		CGM_GRAY = 1,			// GRAY - 灰暗调色
		CGM_COOL = 2,			// COOL - 冷调调色
		CGM_WARM = 3,			// WARM - 暖调调色
	}

	public eColorGradingMode localSettingColorGradingMode
	{
		set { LocalSettings.Instance.SetInt("ColorGradingMode", (int)value); }
		get { return (eColorGradingMode)LocalSettings.Instance.GetInt("ColorGradingMode", (int)eColorGradingMode.CGM_SOURCE); }
	}

	// 应用简易调色设置 在keyword.shader中有相应定义
	public void ApplySimpleColorGrading()
	{
		// Only SOURCE and COOL change shader keywords; GRAY and WARM leave the current keywords as
		// they are.
		switch (localSettingColorGradingMode)
		{
			case eColorGradingMode.CGM_SOURCE:
				Shader.EnableKeyword("COLOR_SRC");
				Shader.DisableKeyword("COLOR_COOL");
				break;
			case eColorGradingMode.CGM_COOL:
				Shader.DisableKeyword("COLOR_SRC");
				Shader.EnableKeyword("COLOR_COOL");
				break;
		}
	}

	public void ApplyLocalSettings()
	{
		// Chooses the recorded native resolution or the 1280-wide cap, then applies texture
		// limits, bloom and color grading in that order.
		if (localSettingHighResolution)
			RestoreDefaultResolution();
		else
			ForceResolution720p();

		if (localSettingHighResTexture)
			QualitySettings.masterTextureLimit = 0;
		else
			QualitySettings.masterTextureLimit = 1;

		ApplyBloom();

		ApplySimpleColorGrading();
	}

	public void SaveLocalSettings()
	{
		// Asks LocalSettings to save after a 5-second delay instead of writing at once.
		LocalSettings.Instance.SaveDelayed(5f);
	}

	//帧数检测部分
	public void UpdateCurTargetFrame()
	{
		// Priority runs sleep, then rest mode, then staff privilege, then normal.
		// m_PerformanceConfig must already be set by Initialize.
		if(Singleton<InputPort>.Instance.mLogicSleep)
			Application.targetFrameRate = m_PerformanceConfig.m_iSleepTargetFrame;
		else if(Singleton<RestModSys>.Instance.bInRestMod)
			Application.targetFrameRate = m_PerformanceConfig.m_iRestModTargetFrame;
		else if(m_bIsStaffPrivilege)
			Application.targetFrameRate = m_PerformanceConfig.m_iStaffPrivilegeTargetFrame;
		else
		{
			Application.targetFrameRate = m_PerformanceConfig.m_iNormalTargetFrame;
			m_FPSDetector.SetTimeSinceQualityDecreased(2400);
		}

	}
}

}	// namespace CyteTia
