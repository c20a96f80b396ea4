/*
 * Measures frame rate each frame and sorts it into an eFPSType class using thresholds from the
 * performance config. Update stores each frame's duration in a 600-slot ring buffer and averages
 * over about the last 20 seconds; LateUpdate compares that average with the thresholds and invokes
 * m_OnFPSChangedEvent when the class changes. Init must run before Update, since it loads
 * m_PerformanceConfig and registers the scene-change handlers that UnInit removes. Measuring stops
 * when a scene change begins and resumes once the game has been in the adventure state for the
 * configured time. A drop in class applies at once, but a rise must wait until
 * m_fTimeSinceQualityDecreased reaches the current interval.
 */
using UnityEngine;

namespace CyteTia
{
    public class FPSDetector
    {
        // 600 frames can record ~ 20 secs in 30 FPS
        protected const int m_nMaxRecordedFrameCount = 600;

        /// <summary>
        /// Stays null until Init runs, and Update and LateUpdate read it without a check.
        /// </summary>
        protected PerformanceConfig m_PerformanceConfig;

        /// <summary>
        /// The count of filled slots in m_TimeOfRecordedFrames never goes above 600;
        /// m_nLastFrameTimeIndex is the next slot to write, wrapping from 599 back to 0.
        /// </summary>
        protected int m_nCurRecordedFrameCount = 0;
        protected int m_nLastFrameTimeIndex = 0;
        protected eFPSType m_eFPSType;

        protected float m_fCurFPS;
        protected float m_fAverageFPSinTwentySeconds;

        /// <summary>
        /// Set to zero when a scene change ends, and advanced only while the game is in
        /// GS_ADVENTURE.
        /// </summary>
        protected float m_fTimeSinceSceneChanged;
        /// <summary>
        /// Set to zero on a frame-rate drop or a country-war switch; a rise in class is allowed
        /// only once this reaches m_fTimeIncreasingQualityInterval.
        /// </summary>
        protected float m_fTimeSinceQualityDecreased;
        protected float m_fTimeIncreasingQualityInterval = 10.0f;

        protected float[] m_TimeOfRecordedFrames = new float[m_nMaxRecordedFrameCount];

        /// <summary>
        /// Starts true, so nothing is measured until Update has counted enough adventure time after
        /// a scene change.
        /// </summary>
        protected bool m_bPauseFPS = true;

        public FastEvent<OnFPSChangedEventHandler> m_OnFPSChangedEvent = new FastEvent<OnFPSChangedEventHandler>();

        public float FPS
        {
            get { return m_fCurFPS; }
        }

        public float AverageFPS
        {
            get { return m_fAverageFPSinTwentySeconds; }
        }

        public eFPSType FPSType
        {
            get { return m_eFPSType; }
        }

        public void Init()
        {
            m_PerformanceConfig = CyteTia.Framework.Singleton<PerformanceDetector>.Instance.GetPerformanceConfig();
            m_fTimeIncreasingQualityInterval = m_PerformanceConfig.m_fTimeIncreasingQualityInterval;

            CyteTia.Framework.Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(OnEndChangeScene);
            CyteTia.Framework.Singleton<GameState>.Instance.BeginGameStateChangeEvent.RegisterHandler(OnBeginChangeScene);
        }

        public void UnInit()
        {
            CyteTia.Framework.Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(OnEndChangeScene);
            CyteTia.Framework.Singleton<GameState>.Instance.BeginGameStateChangeEvent.UnregisterHandler(OnBeginChangeScene);
        }

        /// <summary>
        /// Resetting the timer makes the next rise in class wait the whole interval chosen here.
        /// </summary>
        public void SwitchCountryWarState(bool bIsInCountryWar)
        {
            m_fTimeSinceQualityDecreased = 0.0f;
            m_fTimeIncreasingQualityInterval = bIsInCountryWar ?
                m_PerformanceConfig.m_fTimeIncreasingQualityIntervalCountryWar : m_PerformanceConfig.m_fTimeIncreasingQualityInterval;
        }

        /// <summary>
        /// The large default puts the timer past any interval below 2400 seconds, so the next rise
        /// in class is not held back.
        /// </summary>
        public void SetTimeSinceQualityDecreased(float fTime = 2400.0f)
        {
            m_fTimeSinceQualityDecreased = fTime;
        }

        public void OnEndChangeScene(ENMGameState oldStat, ENMGameState newStat, int oldSceneId, int value)
        {
            m_fTimeSinceSceneChanged = 0.0f;
        }

        public void OnBeginChangeScene(ENMGameState oldStat, ENMGameState newStat, int oldSceneId, int value)
        {
            m_bPauseFPS = true;
        }

        public void Update()
        {
            IGameState gameState = CyteTia.Framework.GameKernel.Get(EServiceType.GameState) as IGameState;
            // Outside GS_ADVENTURE the scene timer does not move, so a paused detector stays
            // paused until the game returns to that state.
            if (null != gameState && gameState.GetCurGameState() == ENMGameState.GS_ADVENTURE)
            {
                m_fTimeSinceSceneChanged += Time.deltaTime;
                if (m_fTimeSinceSceneChanged >= m_PerformanceConfig.m_fTimePauseDetectFPSAfterSceneChanged)
                    m_bPauseFPS = false;
            }
        
            if (!m_bPauseFPS)
                CalFPS();

            // Advances even while paused, so time spent in loading screens counts toward allowing
            // a rise in class.
            m_fTimeSinceQualityDecreased += Time.deltaTime;
        }

        public void LateUpdate()
        {
            if (!m_bPauseFPS)
                DetectFPS();
        }

        /// <summary>
        /// Writes this frame's duration into the newest slot, then walks backwards through older
        /// slots until 20 seconds are summed or the filled slots run out. At 30 FPS, 600 frames of
        /// about 0.0333 s reach the 20 second limit; at 60 FPS the buffer covers only about 10
        /// seconds.
        /// </summary>
        private void CalFPS()
        {
            float deltaTime = Time.deltaTime;
            m_fCurFPS = 1.0f / deltaTime;

            m_TimeOfRecordedFrames[m_nLastFrameTimeIndex] = deltaTime;

            if (++m_nCurRecordedFrameCount > m_nMaxRecordedFrameCount)
                m_nCurRecordedFrameCount = m_nMaxRecordedFrameCount;

            float fTotalTime = 0.0f;
            int nFrameCount = 0;

            int nFrameTimeIndex = m_nLastFrameTimeIndex;
            for (int i = 0; i < m_nCurRecordedFrameCount; ++i)
            {
                fTotalTime += m_TimeOfRecordedFrames[nFrameTimeIndex];
                nFrameCount++;

                if (fTotalTime >= 20.0f)
                    break;

                // Walking back from slot 0 continues at slot 599, which holds an older frame once
                // the buffer has wrapped.
                if (--nFrameTimeIndex < 0)
                    nFrameTimeIndex = m_nMaxRecordedFrameCount - 1;
            }

            // For example, 600 frames summing to 20 s give an average of 30.
            m_fAverageFPSinTwentySeconds = nFrameCount / fTotalTime;

            // Moved forward only after averaging, so the backward walk above starts from the frame
            // just written.
            if (++m_nLastFrameTimeIndex >= m_nMaxRecordedFrameCount)
                m_nLastFrameTimeIndex = 0;
        }

        private IReportSystem reportSys;

        /// <summary>
        /// Fetched from GameKernel on first use and cached afterwards.
        /// </summary>
        IReportSystem ReportSys
        {
            get
            {
                if (reportSys == null)
                {
                    reportSys = (IReportSystem)CyteTia.Framework.GameKernel.Get(EServiceType.ReportSys);
                }

                return reportSys;
            }
        }

        /// <summary>
        /// Maps the average to Normal when it is at or above the normal threshold, to Low when it
        /// is at or above the low threshold, and otherwise to VeryLow.
        /// </summary>
        private void DetectFPS()
        {
            float fAverageFPSinTwentySeconds = AverageFPS;

            eFPSType eTempFPSType = m_eFPSType;

            if (fAverageFPSinTwentySeconds >= m_PerformanceConfig.m_fNormalFPSThreshold)
                eTempFPSType = eFPSType.Normal;
            else if (fAverageFPSinTwentySeconds < m_PerformanceConfig.m_fNormalFPSThreshold
                && fAverageFPSinTwentySeconds >= m_PerformanceConfig.m_fLowFPSThreshold)
                eTempFPSType = eFPSType.Low;
            else if (fAverageFPSinTwentySeconds < m_PerformanceConfig.m_fLowFPSThreshold)
                eTempFPSType = eFPSType.VeryLow;

            bool bChanged = false;
            // A higher enum value counts as a drop in frame rate, and it is applied without any
            // delay.
            if (eTempFPSType > m_eFPSType)
            {
                // 帧率下降，降低画质，重置增加画质计时
                m_fTimeSinceQualityDecreased = 0.0f;

                m_eFPSType = eTempFPSType;
                bChanged = true;
            }
            else if (eTempFPSType < m_eFPSType && m_fTimeSinceQualityDecreased >= m_fTimeIncreasingQualityInterval)
            {
                // 帧率增加，提高画质
                m_eFPSType = eTempFPSType;
                bChanged = true;
            }

            if (bChanged)
            {
                if (m_eFPSType != eFPSType.Normal)
                {
                    _ReportLowFPSEvent();
                }

                if (m_OnFPSChangedEvent != null)
                    m_OnFPSChangedEvent.Invoke(new object[] { m_eFPSType });
            }

            // The current instant FPS is recorded on every unpaused LateUpdate, whether or not the
            // class changed.
            ReportSys.RecordFPS(m_fCurFPS);
        }

        private void _ReportLowFPSEvent()
        {
        }
    }
}
