/*
 * Polls Android memory figures through a Java static method, raises a low-memory callback, and
 * sends a bucketed memory report. ReqAndroidMemroyData runs a poll only after Update has collected
 * 45 seconds on the timer. The poll parses a semicolon-separated string of byte counts into
 * megabytes, compares available memory with a scaled threshold, and then reports PSS, scene ID,
 * hero position and uptime, each turned into a bucket index by the enums declared here. Init must
 * supply the callback before the first poll, because the low-memory branch calls it without a null
 * check.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;


/// <summary>
/// Each field holds the integer value of a bucket enum, or a scene ID, written as a string.
/// </summary>
public struct ReportMemoryEvent
{
	public string m_strUsedMemoryRange;//内存区间
	public string m_strSceneID;//场景id
	public string m_strSceneAreaXIndex;//场景X轴半径
	public string m_strSceneAreaYIndex;//场景Y轴半径
	public string m_strRealtimeSinceStartupRange;//时间间隔，每20分钟一个区间
}

/// <summary>
/// Bucket 0 covers up to 200 MB, buckets 1 to 10 are 10 MB bands, and bucket 11 is the top band.
/// </summary>
public enum eUsedMemory
{
	Memory_0_to_200,
	Memory_200_to_210,
	Memory_210_to_220,
	Memory_220_to_230,
	Memory_230_to_240,
	Memory_240_to_250,
	Memory_250_to_260,
	Memory_260_to_270,
	Memory_270_to_280,
	Memory_280_to_290,
	Memory_290_to_300,
	Memory_300_plus,
}

/// <summary>
/// Bands of 64 world units along one axis, indexed by position / 64.
/// </summary>
public enum eSceneArea
{
	SceneArea_0_to_64,
	SceneArea_64_to_128,
	SceneArea_128_to_192,
	SceneArea_192_to_256,
	SceneArea_256_to_324,
	SceneArea_324_to_384,
	SceneArea_384_plus,
}

/// <summary>
/// Bands of 20 minutes of uptime, with the last one open-ended.
/// </summary>
public enum eRealtimeSinceStartup
{
	Realtime_0_to_20,
	Realtime_20_to_40,
	Realtime_40_to_60,
	Realtime_60_to_80,
	Realtime_80_to_100,
	Realtime_100_to_120,
	Realtime_120_to_140,
	Realtime_140_to_160,
	Realtime_160_to_180,
	Realtime_180_to_200,
	Realtime_200_to_220,
	Realtime_220_to_240,
	Realtime_240_plus,
}

namespace CyteTia
{
public class MemoryDetector
{
    //返回的是MB
    private const long m_clMegaByteConversion = 1048576;
    private static MemoryDetector m_sMemoryDetectorInstance = null;

    /// <summary>
    /// Megabyte values from the last parse with at least four fields; they are 0 before that.
    /// </summary>
    private int m_nTotalMemory = 0;
    private int m_nAvailableMemory = 0;
    private int m_nThresholdMemory = 0;

    private int m_nTotalPss = 0;

    private float m_fTimer = 0.0f;

	private event System.Action OnLowMemoryStateEvent = null;
    
	/// <summary>
	/// Creates the instance lazily on first call and returns the same one afterwards.
	/// </summary>
	public static MemoryDetector GetInstance ()
	{    
		if (m_sMemoryDetectorInstance == null) {
			m_sMemoryDetectorInstance = new MemoryDetector ();
		}
		return m_sMemoryDetectorInstance; 
	}

	public void Init (System.Action lowMemoryStateEvent)
	{
		OnLowMemoryStateEvent = lowMemoryStateEvent;
		// Starting at 30 makes the first timed poll come about 15 seconds after Init instead of
		// 45.
		m_fTimer = 30f;
	}

	public void Update ()
	{
		m_fTimer += Time.deltaTime;
	}

    /// <summary>
    /// Each field is parsed as a long and divided down to whole megabytes, for example 2147483648
    /// becomes 2048; long.Parse throws if a field is not numeric. Fields 0 to 3 are total,
    /// available, threshold and PSS. With fewer than four fields the stored values stay as they
    /// were, but a report is still sent.
    /// </summary>
    private void _ParseJavaMessage(string message)
    {
        string[] splitMessage = message.Split(';');
        if (splitMessage.Length > 0)
        {
            long[] values = new long[splitMessage.Length];
            for (int i = 0; i < splitMessage.Length; ++i)
            {
                values[i] = long.Parse(splitMessage[i]) / m_clMegaByteConversion;
            }
            if (values.Length >= 4)
            {
                m_nTotalMemory = (int)values[0];
                m_nAvailableMemory = (int)values[1];
                m_nThresholdMemory = (int)values[2];
                m_nTotalPss = (int)values[3];

                // Memory is low when available is at most threshold × 1.2, or × 2.0 on devices
                // with more than 1024 MB; with a 200 MB threshold that is 240 or 400 MB.
                float fThreshold = 1.2f;
                if (m_nTotalMemory > 1024)
                {
                    // 2G的内存判定阈值设置成2倍
                    fThreshold = 2.0f;
                }

                if (m_nAvailableMemory <= m_nThresholdMemory * fThreshold)
                {
                    OnLowMemoryStateEvent();
                }
            }
        }

        // Runs after every parse, whether or not memory was low.
        _ReportMemoryEvent();
    }

    private void _ReportMemoryEvent()
    {
        IPerformanceDetector performance = GameKernel.Get(EServiceType.PerformanceDetector) as IPerformanceDetector;
        if (null != performance)
        {
            var report = performance.GetReportServiceInstance();
            if (null != report)
            {
                ReportMemoryEvent rEvent = new ReportMemoryEvent();

                eUsedMemory eTotalPss;
                if (m_nTotalPss <= 200)
                {
                    eTotalPss = eUsedMemory.Memory_0_to_200;
                }
                else if (m_nTotalPss > 200 && m_nTotalPss <= 300)
                {
                    // For example, PSS 245 gives (45 / 10) + 1 = 5, Memory_240_to_250; PSS 300
                    // gives 11, which is Memory_300_plus.
                    eTotalPss = (eUsedMemory)((m_nTotalPss - 200) / 10 + 1);
                }
                else
                {
                    eTotalPss = eUsedMemory.Memory_300_plus;
                }
                rEvent.m_strUsedMemoryRange = ((int)eTotalPss).ToString();

                // Stays -1 when no scene manager service is available.
                int nSceneID = -1;
                ISceneMgr sceneMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
                if (null != sceneMgr)
                {
                    nSceneID = sceneMgr.GetCurrentSceneID();
                }
                rEvent.m_strSceneID = nSceneID.ToString();

                eSceneArea eSceneAreaXIndex = eSceneArea.SceneArea_0_to_64;
                eSceneArea eSceneAreaYIndex = eSceneArea.SceneArea_0_to_64;
                SceneActor pActor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
                if (null != pActor)
                {
                    // For example, x = 200 gives 200 / 64 = 3, SceneArea_192_to_256; values of 384
                    // or more go to the top band.
                    if (pActor.position.x < 384)
                    {
                        eSceneAreaXIndex = (eSceneArea)((int)(pActor.position.x / 64));
                    }
                    else
                    {
                        eSceneAreaXIndex = eSceneArea.SceneArea_384_plus;
                    }

                    if (pActor.position.z < 384)
                    {
                        eSceneAreaYIndex = (eSceneArea)((int)(pActor.position.z / 64));
                    }
                    else
                    {
                        eSceneAreaYIndex = eSceneArea.SceneArea_384_plus;
                    }
                }
                rEvent.m_strSceneAreaXIndex = ((int)eSceneAreaXIndex).ToString();
                rEvent.m_strSceneAreaYIndex = ((int)eSceneAreaYIndex).ToString();

                eRealtimeSinceStartup eRealtimeSinceStartupRange;
                // For example, 4000 s is 66 minutes, and 4000 / 1200 = 3 gives Realtime_60_to_80;
                // from 240 minutes on, the top band is used.
                int nRealtimeSinceStartupMinutes = (int)Time.realtimeSinceStartup / 60;
                if (nRealtimeSinceStartupMinutes < 240)
                {
                    eRealtimeSinceStartupRange = (eRealtimeSinceStartup)((int)(Time.realtimeSinceStartup / (60 * 20)));
                }
                else
                {
                    eRealtimeSinceStartupRange = eRealtimeSinceStartup.Realtime_240_plus;
                }
                rEvent.m_strRealtimeSinceStartupRange = ((int)eRealtimeSinceStartupRange).ToString();

                // All five segments are added under the same event before Report sends it.
                report.AddReportSeg(eReportEvent.CyteTia_Memory_Android, "UsedMemoryRange", rEvent.m_strUsedMemoryRange);
                report.AddReportSeg(eReportEvent.CyteTia_Memory_Android, "SceneID", rEvent.m_strSceneID);
                report.AddReportSeg(eReportEvent.CyteTia_Memory_Android, "SceneAreaXIndex", rEvent.m_strSceneAreaXIndex);
                report.AddReportSeg(eReportEvent.CyteTia_Memory_Android, "SceneAreaYIndex", rEvent.m_strSceneAreaYIndex);
                report.AddReportSeg(eReportEvent.CyteTia_Memory_Android, "RealtimeSinceStartupRange", rEvent.m_strRealtimeSinceStartupRange);
                report.Report(eReportEvent.CyteTia_Memory_Android, true);
            }
        }
    }

    // 建议45秒读取一次
    public void ReqAndroidMemroyData()
    {
        // Depends on Update being called every frame to advance the timer, which is reset only
        // when a poll runs.
        if (m_fTimer >= 45f)
        {
            ReqAndroidMemroyDataProc();
            m_fTimer = 0.0f;
        }
    }

    /// <summary>
    /// Polls at once, ignoring the timer; the using block disposes the AndroidJavaClass after the
    /// call.
    /// </summary>
    public void ReqAndroidMemroyDataProc()
    {
        using (AndroidJavaClass jc = new AndroidJavaClass("com.unity.androidmemory.MainActivity"))
        {
            string temp = jc.CallStatic<string>("GetMemoryInfo");
            _ParseJavaMessage(temp);
        }
    }

    /// <summary>
    /// These getters return megabytes from the last successful parse, or 0 before any.
    /// </summary>
    public int GetAndroidTotalMemory()
    {
        return m_nTotalMemory;
    }

    public int GetAndroidAvailableMemory()
    {
        return m_nAvailableMemory;
    }

    public int GetAndroidThresholdMemory()
    {
        return m_nThresholdMemory;
    }

    public int GetAndroidTotalPss()
    {
        return m_nTotalPss;
    }
}
}
