/*
 * Turns raw touch and mouse input into camera drags, tap callbacks and name-label clicks, and dims
 * the device screen after a period without input. Initialize and UnInitialize bracket its use by
 * toggling keep-screen-on and the application-pause handler. Each Update first checks idle time,
 * then refreshes the current finger, decides whether a new touch or a camera drag begins, and
 * finally classifies a release as a tap. m_curFinger, m_startTouch and m_LeftClickDownTimer carry
 * touch state between frames, and the Android helpers read and write brightness and screen mode
 * through the Java activity class.
 */
namespace CyteTia
{
    using System;
    using UnityEngine;
    using UnityEngine.EventSystems;
    using CyteTia.Framework;

    public class InputPort : Singleton<InputPort>, IInitializeable, IUpdateable
    {
        public EventSystem UIEvent;

        /// <summary>
        /// PlayerControlCallBack runs when Update classifies a release as a tap; UnInitialize
        /// clears the three camera callbacks.
        /// </summary>
        public InputNoParameter CameraControlEnterCallBack;
        public InputNoParameter CameraControlProcessCallBack;
        public InputNoParameter CameraControlExitCallBack;
        public InputNoParameter PlayerControlCallBack;

        /// <summary>
        /// Subscribers receive the sender type passed to TriggerInputDetect; the skill buttons
        /// report their presses through it.
        /// </summary>
        public FastEvent<OnInputDetectedEvent> m_OnInputDetected = new FastEvent<OnInputDetectedEvent>();

        /// <summary>
        /// True while a touch is driving m_CameraController; it is set once the start rules in
        /// Update pass, and cleared on the first frame with no touch or no camera.
        /// </summary>
        private bool    m_bIsCameraControl;
        /// <summary>
        /// Set to -0.2 when a touch begins and grown by Time.deltaTime each frame, so it stays
        /// negative for the first 0.2 s; a release while it is negative counts as a tap.
        /// </summary>
        private float m_LeftClickDownTimer;
        private bool m_startTouch = false;
        /// <summary>
        /// Finger id of the latest touch seen in the Began phase; it is kept between frames and
        /// used for UI hit tests and positions.
        /// </summary>
        private int m_curFinger;
        /// <summary>
        /// Screen position of m_curFinger when the touch began, compared with the release position
        /// to tell a tap from a drag.
        /// </summary>
        private Vector2 m_startTouchPos = Vector2.zero;

        private int m_nameLabelLayerMask;
        private RaycastHit hitResult = new RaycastHit();

        private PointerEventData m_eventDataCurrentPosition;
        private PointerEventData EventDataCurrentPosition
        {
            get
            {
                if (m_eventDataCurrentPosition == null)
                {
                    m_eventDataCurrentPosition = new PointerEventData(EventSystem.current);
                }

                return m_eventDataCurrentPosition;
            }
        }
        
        /// <summary>
        /// Set when the idle interval dims the screen; any touch or held left button clears it
        /// through CustomWake.
        /// </summary>
        public bool mLogicSleep = false;
        /// <summary>
        /// Time.time of the last touch, left mouse button or app resume; the idle check measures
        /// from here.
        /// </summary>
        private float mLastInputTime = 0f;
        public float LastInputTime
        {
            get { return mLastInputTime; }
            set { mLastInputTime = value; }
        }
        private float m_lastScreenBrightness = 255.0f;
        private int m_screenMode = 0;

        public delegate  void InputNoParameter();
        public delegate void NoInputOperation();
        private CameraController m_CameraController = new CameraController();

        public CameraController CameraControllerPort{ get { return m_CameraController; }}
        public void TriggerInputDetect(eInputSenderType senderType)
        {
            if (m_OnInputDetected != null)
            {
                m_OnInputDetected.Invoke(senderType);
            }
        }

        public uint uiServiceLevel
        {
            get;
            set;
        }

        /// <summary>
        /// Keeps the screen on, resolves the name-label layer mask and listens for application
        /// pause; UnInitialize turns keep-screen-on off and removes the pause handler.
        /// </summary>
        public void Initialize()
        {
            SysUtl.SetKeepScreenOn(true);

            m_eServiceState = eServiceState.Initialized;
            
            m_nameLabelLayerMask = LayerMask.GetMask("3DNameLabel");

            GameKernel.m_EventOnApplicationPause.RegisterHandler(OnAppPause);
        }
        
        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;

            CameraControlEnterCallBack = null;
            CameraControlProcessCallBack = null;
            CameraControlExitCallBack = null;
            SysUtl.SetKeepScreenOn(false);

            GameKernel.m_EventOnApplicationPause.UnregisterHandler(OnAppPause);
        }

        protected eServiceState m_eServiceState;
        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        public void Update()
        {
            // Runs before this frame's input is recorded, so the idle interval is measured from
            // the previous input.
            CheckLastInputInterval();

            // Any touch or held left button counts as input: it wakes a dimmed screen and restarts
            // the idle clock.
            if (Input.touchCount > 0 || Input.GetMouseButton(0))
            {
                if (mLogicSleep)
                {
                    CustomWake();
                }

                mLastInputTime = Time.time;
            }

            if ( m_startTouch)
            {
                m_LeftClickDownTimer += Time.deltaTime;
            }

            // bTouch means any finger is down; bNewTouch means at least one finger entered the
            // Began phase this frame.
            bool bTouch = false;
            bool bNewTouch = false;
            bTouch = Input.touchCount > 0;
            if(Input.touchCount > 0)
            {
                for(int i = 0 ; i < Input.touchCount; ++i)
                {
                    var t = Input.touches[i];
                    if(t.phase == TouchPhase.Began)
                    {
                        bNewTouch = true;
                        break;
                    }
                }
            }
            
            //单指滑动
            int finger = GetCurFingerID();

            // The GetCurFingerID call is kept for its side effect: it moves m_curFinger to a newly
            // began touch before this UI test and GetCurPos read it.
            if (bTouch && !IsPointerOverUIObject())
            {
                //新开始视角控制
                if (bNewTouch && (!m_startTouch))
                {
                    // A touch that lands on a 3D name label is handled as a label click and ends
                    // this Update early, so no tap window opens and camera and release handling
                    // are skipped for this frame.
                    if (CheckPickNameLabel())
                    {
                        return;
                    }

                    m_startTouch = true; 
                    m_startTouchPos = GetCurPos();
                    m_LeftClickDownTimer = - 0.2f;            
                }
            }


            //单指移动
            if (CameraControllerPort.Camera != null)
            {
                if (bTouch)
                {
                    // Decides whether a drag starts: over UI it starts only on the hero-revive
                    // background, while the game paddle is held it needs at least two fingers, and
                    // otherwise any touch starts it.
                    if (!m_bIsCameraControl)
                    {
                        bool bEnd = false;
                        bool bPressing = (GamePaddle.Instance() != null) && GamePaddle.Instance().IsPressing();
                        if (IsPointerOverUIObject())
                        {
                            if (IsPointerOverHeroReviveUI())
                                bEnd = true;
                            else
                                bEnd = false;
                        }
                        else if(bPressing)
                        {
                            if (Input.touchCount >= 2)
                                bEnd = true;
                            else
                                bEnd = false;
                        }
                        else
                            bEnd = true;
                        if (bEnd)
                        {
                            m_CameraController.StartChangeCamera();
                            m_CameraController.ProcessChangeCamera();
                            m_bIsCameraControl = true;
                        }
                    }
                    else
                    {
                        // Once started, the drag continues each frame while any finger stays down,
                        // even if that finger moves over UI.
                        m_CameraController.ProcessChangeCamera();
                        m_bIsCameraControl = true;
                    }
                }
                else
                {
                    m_bIsCameraControl = false;
                }
            }
            else
            {
                m_bIsCameraControl = false;
            }

            //如果当前正在按下滑屏
            if ( Input.GetMouseButtonUp(0) && m_startTouch && m_LeftClickDownTimer < 0)
            {
                  // A release within 5 pixels of the start counts as a tap; for example, a start
                  // at (100,100) and an end at (103,104) are exactly 5.0 apart, which is not
                  // greater than 5, so PlayerControlCallBack fires.
                  Vector2 curTouchPos = GetCurPos();
                  bool bMouseMove = Vector2.Distance(curTouchPos, m_startTouchPos) > 5.0f;
                  if( !bMouseMove)
                  {
                      if (PlayerControlCallBack != null)
                      {
                          PlayerControlCallBack();
                      }
                  }
                  else
                  {
                      m_startTouch = false;
                      m_LeftClickDownTimer = - 0.2f;
                  }
            }
                    
            if (!bTouch)
            {
                m_startTouch = false;
                m_LeftClickDownTimer = - 0.2f;
            }
        }

        /// <summary>
        /// Returns the id of the first touch in the Began phase this frame, or -1 if there is none;
        /// only a began touch updates m_curFinger, which otherwise keeps its old value.
        /// </summary>
        public int GetCurFingerID()
        {
            int fingerId = -1;
    
            if(Input.touchCount > 0)
            {
                for(int i = 0; i < Input.touchCount; ++i)
                {
                    Touch touch = Input.touches[i] ;
                    int k = touch.fingerId;
                    if(touch.phase == TouchPhase.Began)
                    {
                        fingerId = k;
                        m_curFinger = fingerId;
                        break;
                    }
                }
            }
            
        
            return fingerId;
        }
        public int GetCurFinger()
        {
            return m_curFinger;
        }

        /// <summary>
        /// Raycasts up to 200 units from the main camera through the mouse position against the
        /// name-label layer. Any hit returns true, but the click is forwarded only when the hit
        /// object carries a NameLabelEventTrigger.
        /// </summary>
        private bool CheckPickNameLabel()
        {

            Camera cam = Camera.main;
            if(cam == null)
                return false;
            
            Ray ray = cam.ScreenPointToRay(Input.mousePosition);        
            if(Physics.Raycast(ray, out hitResult, 200, m_nameLabelLayerMask))
            {
                NameLabelEventTrigger nameLabel = hitResult.transform.GetComponent<NameLabelEventTrigger>();
                if(nameLabel != null)
                {
                    nameLabel.OnPointerClick();
                }
                return true;
            }
            return false;
        }
        
        
        private bool CheckStartViewUpControl()
        {
        
            bool bStart = false;
            if ( m_startTouch && m_LeftClickDownTimer > 0)
            {
                bStart = true;
            }
            return bStart;
        }
        
        /// <summary>
        /// Tests the pointer whose id is m_curFinger, so the answer follows the last began touch
        /// rather than every finger.
        /// </summary>
        public bool IsPointerOverUIObject()
        {
            bool isOverUi = false;

            isOverUi = EventSystem.current.IsPointerOverGameObject(m_curFinger);

            return isOverUi;
        }

        /// <summary>
        /// Only when the hero-revive UI is active in the hierarchy is the current finger position
        /// tested against its background; otherwise this returns false.
        /// </summary>
        private bool IsPointerOverHeroReviveUI()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            GameObject heroReviveUI = uiSys.GetUI(UIID.UIID_HeroRevive);
            if(heroReviveUI != null && heroReviveUI.activeInHierarchy)
            {
                EventDataCurrentPosition.position = GetCurPos(); 
                return heroReviveUI.GetComponent<HeroReviveUI>().IsPointerOnBG(EventDataCurrentPosition);
            }
            return false;
        }
        
        /// <summary>
        /// Returns the position of the touch whose id is m_curFinger, or Vector2.zero when that
        /// finger is no longer down or only the mouse is in use.
        /// </summary>
        private Vector2 GetCurPos()
        {
            Vector2 pos = Vector2.zero;
            for(int i = 0; i < Input.touchCount; ++i)
            {
                Touch touch = Input.GetTouch(i);
                if(touch.fingerId == m_curFinger)
                {
                    pos = touch.position;
                }
            }
            return pos;
        }

        /// <summary>
        /// Sleeps once Time.time minus mLastInputTime exceeds the configured interval; the
        /// mLogicSleep test stops it from sleeping again on every frame.
        /// </summary>
        private void CheckLastInputInterval()
        {
            if (!mLogicSleep && Time.time - mLastInputTime > Singleton<PerformanceDetector>.Instance.GetPerformanceConfig().m_fTimeLastInputInterval)
            {
                CustomSleep();
            }
        }

        /// <summary>
        /// Brightness and mode are saved before the sleep brightness is applied, so the wake
        /// restores the undimmed values.
        /// </summary>
        private void CustomSleep()
        {
            mLogicSleep = true;

            //save cur screen brightness
            m_lastScreenBrightness = GetCurrentScreenBrightness();
            m_screenMode = GetCurrentScreenMode();
            float screenBrightness = Singleton<PerformanceDetector>.Instance.GetPerformanceConfig().m_fSleepScreenBrightness;
            SetScreenBrightness(screenBrightness);
            Singleton<PerformanceDetector>.Instance.UpdateCurTargetFrame();
        }

        /// <summary>
        /// Restores the saved brightness but never below the configured minimum; a failed
        /// brightness read returns 0, which is raised to that minimum here.
        /// </summary>
        private void CustomWake()
        {
            mLogicSleep = false;

            if(m_lastScreenBrightness < Singleton<PerformanceDetector>.Instance.GetPerformanceConfig().m_fMinScreenBrightness)
                m_lastScreenBrightness = Singleton<PerformanceDetector>.Instance.GetPerformanceConfig().m_fMinScreenBrightness;
            //recover screen brightness
            SetScreenBrightness(m_lastScreenBrightness);
            if( m_screenMode == 1 ) // must process full screen seperately
            {
                SetCurrentScreenMode(m_screenMode);
            }
            Singleton<PerformanceDetector>.Instance.UpdateCurTargetFrame();
        }
        
        /// <summary>
        /// Each Android helper calls a static method on the Java activity class and swallows
        /// exceptions, so on failure the getters return their default of 0 for both mode and
        /// brightness.
        /// </summary>
        private int GetCurrentScreenMode()
        {
            int mode = 0;
            try
            {
                AndroidJavaClass jClass = new AndroidJavaClass(SysUtl.JAVA_ACTIVITY_NAME);
                if(jClass != null)
                {
                    string methodName = "GetCurrentScreenMode";
                    mode = jClass.CallStatic<int>(methodName);
                    jClass.Dispose();
                    jClass = null;
                }
                else
                    Debug.Error("jClass is null");
            }
            catch(Exception )
            {
            }
            return mode;
        }

        private void SetCurrentScreenMode(int mode)
        {
            try
            {
                AndroidJavaClass jClass = new AndroidJavaClass(SysUtl.JAVA_ACTIVITY_NAME);
                if(jClass != null)
                {
                    string methodName = "SetCurrentScreenMode";
                    jClass.CallStatic(methodName,mode);
                    jClass.Dispose();
                    jClass = null;
                }
                else
                    Debug.Error("jClass is null");
            }
            catch(Exception )
            {
            }
        }

        private float GetCurrentScreenBrightness()
        {
            float brightness = 0.0f;
            try
            {
                AndroidJavaClass jClass = new AndroidJavaClass(SysUtl.JAVA_ACTIVITY_NAME);
                if(jClass != null)
                {
                    string methodName = "GetCurrentScreenBrightness";
                    brightness = jClass.CallStatic<float>(methodName);
                    jClass.Dispose();
                    jClass = null;
                }
                else
                    Debug.Error("jClass is null");
            }
            catch(Exception )
            {
            }
            return brightness;
        }

        private void SetScreenBrightness(float brightness)
        {
            try
            {
                AndroidJavaClass jClass = new AndroidJavaClass(SysUtl.JAVA_ACTIVITY_NAME);
                if (jClass == null)
                {
                    Debug.Error("jClass is null");
                    return;
                }
                string methodName = "SetScreenBrightness";
                jClass.CallStatic(methodName, brightness);
                jClass.Dispose();
                jClass = null;
            }
            catch (Exception)
            {
                Debug.Error("AndroidJNI Error!, class=" + SysUtl.JAVA_ACTIVITY_NAME);
            }
        }

        /// <summary>
        /// Keep-screen-on follows the pause state. In either case a dimmed screen wakes and the
        /// idle clock restarts, so time spent paused does not dim the screen at once on resume.
        /// </summary>
        private void OnAppPause(bool bIfAppPause)
        {
            if( bIfAppPause == true )
            {
                SysUtl.SetKeepScreenOn(false);
            }
            else
            {
                SysUtl.SetKeepScreenOn(true);
            }

            if (mLogicSleep)
            {
                CustomWake();
            }

            mLastInputTime = Time.time;
        }
    }
}
