/*
 * Implements an on-screen touch joystick. OnStartPress records the finger that began the press and
 * raises the pressing flag. While that flag is set, Update moves the knob toward the finger each
 * frame, clamped to half the paddle's width, and sends the normalized direction to the hero's
 * PlayerController via MoveOn. CheckPressEnd then clears the press and stops the hero once that
 * finger has lifted. Finger positions are converted to canvas units using a screen size measured
 * from the root canvas in Start. Scene changes and destruction reset the press state, and one
 * instance is cached statically.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

/// <summary>
/// 相对坐标参考点：左上角，右上角的Y轴向下坐标为负值
/// 以UGUI的格子坐标为原始参考点，VS的屏幕坐标为原点中点
/// 所有以锚点尺寸坐标参照的参数，都按照屏幕可见区域的尺寸进行适配，作用在UI上无效
/// </summary>
public class GamePaddle : MonoBehaviour, ICanvasRaycastFilter
{
    /// <summary>
    /// Set in Start, cleared in OnDestroy, and looked up lazily through the UI system by
    /// Instance().
    /// </summary>
    private static GamePaddle m_GamePaddle;

    public Image PaddleTexture = null;
    public Image PaddleBackTexture = null;
    /// <summary>
    /// Remains float.MinValue until ComputeScreenSize finds a RectTransform on the root, so touch
    /// math before Start or without one uses that value.
    /// </summary>
    private float m_fScreenWidth = float.MinValue;  //屏幕Logic的宽度
    private float m_fScreenHeigth = float.MinValue;  //屏幕Logic的高度
    private bool m_bIsPressing = false;
    /// <summary>
    /// Holds -1 whenever no finger is tracked. OnStartPress, CheckPressEnd and OnBeginChangeScene
    /// rely on that value.
    /// </summary>
    private int m_iPressingFingerID;
    private Vector3 m_vDirection = Vector3.zero;
    private Vector3 m_vPaddlePosition = Vector3.zero;  //以锚点尺寸为参考点
    private Vector2 m_vPaddleOriginPosition;  //以锚点尺寸为参考点
    /// <summary>
    /// Half the width of this object's RectTransform, set in Start. It caps how far the knob moves
    /// from its origin.
    /// </summary>
    private float m_fMaxDistance;
    private Animator m_Animator;
    private Action<bool> m_onPressed;
    public Animator m_CentreAnimator;
    //Get the range of effective touch region
    public RectTransform TriggerTransform;
    public Camera m_UICamera;
    private CyteTia.PlayerController m_playerController;
    /// <summary>
    /// Extra canvas-unit margin that SetPaddleStartPosition keeps between the back texture and the
    /// left and bottom edges.
    /// </summary>
    private float m_paddleOffset = 20;
    public static GamePaddle Instance()
    {
        if (m_GamePaddle == null)
        {
            // Returns null if the paddle UI is not open. The lookup is tried again on the next
            // call.
            IUISys IUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
            GameObject goUI = IUISys.GetUI(UIID.UIID_PaddleUI);
            if(goUI !=null)
                m_GamePaddle = goUI.transform.GetComponentInChildren<GamePaddle>();
        }
        return m_GamePaddle;
    }

    public int PressFingerID
    {
        get
        {
            return m_iPressingFingerID;
        }
    }

    public CyteTia.PlayerController PlayerController
    {
        get
        {

            // Resolves the hero's controller lazily. Until a hero exists, every access repeats the
            // lookup and returns null.
            if (m_playerController == null)
            {
                IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
                if (actorManager != null)
                {
                    // A missing hero is skipped here and looked up again on a later access.
                    SceneActor hero = actorManager.GetHero();
                    if (hero != null && hero.gameObject != null)
                    {
                        m_playerController = hero.gameObject.GetComponent<CyteTia.PlayerController>();
                    }
                }
            }
            return m_playerController;
        }
        set
        {
            m_playerController = value;
        }
    }

    public event Action<bool> onPressed
    {
        add { m_onPressed += value; }
        remove { m_onPressed -= value; }
    }

    public void GetScreenSize(out float Width, out float Height)
    {
        Width = m_fScreenWidth;
        Height = m_fScreenHeigth;
    }

    public Vector3 GetDirection()
    {
        return m_vDirection;
    }

    private void Awake()
    {
        m_bIsPressing = false;
        m_vDirection = Vector3.zero;
        m_vPaddlePosition = Vector3.zero;
        m_iPressingFingerID = -1;
		HeroPick.GetInstance();
        IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
        if (actorManager != null)
        {
            // A missing hero is skipped here.
            SceneActor hero = actorManager.GetHero();
            // Each time a hero is found, the hero's controller is told to use this paddle.
            if (hero != null && hero.gameObject != null)
            {
                m_playerController = hero.gameObject.GetComponent<CyteTia.PlayerController>();
                if (PlayerController != null)
                {
                    PlayerController.GamePaddle = this;
                }
            }
        }
        m_Animator = gameObject.GetComponent<Animator>();
        if (Singleton<GameState>.Instance != null)
            Singleton<GameState>.Instance.BeginGameStateChangeEvent.RegisterHandler(OnBeginChangeScene);
    }

    void OnEnable()
    {
        SceneActor actor = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
        if (actor != null && actor.gameObject != null)
        {
            // Re-binds on every enable, so a hero that changed while the paddle was hidden gets
            // this paddle.
            m_playerController = actor.gameObject.GetComponent<CyteTia.PlayerController>();
            if (PlayerController != null)
            {
                PlayerController.GamePaddle = this;
            }
        }
    }
    // Use this for initialization
    void Start()
    {
        //创建Paddle触摸区域
        RectTransform gameParent = this.transform.parent.GetComponent<RectTransform>();
        if (gameParent != null)
        {
            // The knob's reference point starts at the parent's anchored position.
            m_vPaddleOriginPosition = gameParent.anchoredPosition;
            //计算摇杆的移动范围
            gameParent = GetComponent<RectTransform>();
            if (gameParent != null)
            {
                m_fMaxDistance = gameParent.rect.size.x / 2;
            }
        }

        ComputeScreenSize();

        if (m_UICamera == null)
        {
            GameObject goUICamera = GameKernel.Get<IUISys>(EServiceType.UISys).GetUICamera();
            if (goUICamera != null)
                m_UICamera = goUICamera.GetComponent<Camera>();
        }

        m_GamePaddle = this;
    }

    void OnDestroy()
    {
        m_GamePaddle = null;
        if (Singleton<GameState>.Instance != null)
            Singleton<GameState>.Instance.BeginGameStateChangeEvent.UnregisterHandler(OnBeginChangeScene);
        PaddleTexture = null;
        PaddleBackTexture = null;
        m_Animator = null;
        m_CentreAnimator = null;
        TriggerTransform = null;
        m_UICamera = null;
        m_playerController = null;
    }

    void OnBeginChangeScene(ENMGameState oldStat, ENMGameState newStat, int oldSceneId, int value)
    {
        // Changing scene drops any press in progress: the knob recentres, the hero stops, and no
        // finger stays tracked.
        SetPressing(false);
        ResetPaddlePositon();
        m_iPressingFingerID = -1;
    }

    public void OnStartPress()
    {
        // A finger is captured only when none is tracked, so a second finger touching during a
        // press does not take over the paddle.
        if (m_iPressingFingerID < 0)
        {
            InputPort inputPort = (InputPort)GameKernel.Get(EServiceType.InputPort);
            m_iPressingFingerID = inputPort.GetCurFingerID();
        }
        SetPressing(true);
        ((InputPort)GameKernel.Get(EServiceType.InputPort)).TriggerInputDetect(eInputSenderType.GamePaddle);
    }

    private void CheckPressEnd()
    {
             
        if (Input.touchCount > 0)
        {
            // The press stays alive while the tracked finger's touch is in any phase other than
            // Ended. No touches, or no touch with that ID, also ends the press.
            for (int i = 0; i < Input.touchCount; ++i)
            {
                if (Input.touches[i].fingerId == m_iPressingFingerID && Input.touches[i].phase != TouchPhase.Ended)
                {
                    return;
                }
            }
        }

        SetPressing(false);
        ResetPaddlePositon();
        m_iPressingFingerID = -1;
    }

    // Update is called once per frame
    void Update()
    {
        if (m_bIsPressing)
        {
            UpdatePaddlePosition();

            if (IsPressing() && PlayerController != null)
            {
                // Runs before CheckPressEnd, so the frame in which the finger lifts still sends
                // one last move.
                PlayerController.MoveOn(GetDirection());
            }
            CheckPressEnd();
        }
    }
    //获取从偏移原点到现在的触摸点之间的方向和距离
    private void UpdatePaddlePosition()
    {
        if (PaddleTexture != null)
        {
            Camera cameraUI = m_UICamera;
            Vector3 inPos = Vector3.zero;
            bool bIsFound = false;
            //找到当前的手指位置作为偏移方向的参考点
            if(m_iPressingFingerID>-1)
            {
                // If the tracked finger is not among this frame's touches, the method returns and
                // the knob keeps its last position.
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    Touch touch = Input.GetTouch(i);
                    if (touch.fingerId == m_iPressingFingerID)
                    {
                        inPos = (Vector3)touch.position;
                        bIsFound = true;
                        break;
                    }
                }
            }
            if(!bIsFound)
                return;

            // With a 1280x720 screen size, a viewport point of (0.25, 0.5) becomes (320, 360) in
            // canvas units.
            Vector2 inPosScreen = cameraUI.ScreenToViewportPoint(inPos);//视区绝对比坐标系
            inPosScreen.x *= m_fScreenWidth;//当前手指位置在视区绝对比坐标系中 距离VS中点 的 缩放后的X轴位置距离
            inPosScreen.y *= m_fScreenHeigth;//当前手指位置在视区绝对比坐标系中 距离VS中点 的 缩放后的Y轴高度距离

            //注意Vector2的x、y和Vector3的x、y、z可以直接转换赋值，但是反过来不行
            Vector2 direction = (inPosScreen - m_vPaddleOriginPosition);
            direction = direction.normalized;
            m_vDirection.Set(direction.x, direction.y, 0);

            // Example: origin (200, 200) and finger (320, 360) give offset (120, 160), distance
            // 200 and direction (0.6, 0.8). With m_fMaxDistance 100, the knob sits at (60, 80).
            float distance = Mathf.Min(Vector2.Distance(inPosScreen, m_vPaddleOriginPosition), m_fMaxDistance);
            m_vPaddlePosition = m_vDirection * distance;
            PaddleTexture.rectTransform.localPosition = m_vPaddlePosition;
        }
    }

    private void SetPaddleStartPosition()
    {
        Camera cameraUI = m_UICamera;
        Vector3 inPos = Vector3.zero;
        bool bIsFound = false;
        //找到当前的手指位置作为偏移方向的参考点
        if (m_iPressingFingerID > -1)
        {
            for (int i = 0; i < Input.touchCount; ++i)
            {
                Touch touch = Input.GetTouch(i);
                if (touch.fingerId == m_iPressingFingerID)
                {
                    inPos = (Vector3)touch.position;
                    bIsFound = true;
                    break;
                }
            }
        }
        if (!bIsFound)
            return;

        Vector2 inPosScreen = cameraUI.ScreenToViewportPoint(inPos);//视区绝对比坐标系
        inPosScreen.x *= m_fScreenWidth;//当前手指位置在视区绝对比坐标系中 距离VS中点 的 缩放后的X轴位置距离
        inPosScreen.y *= m_fScreenHeigth;//当前手指位置在视区绝对比坐标系中 距离VS中点 的 缩放后的Y轴高度距离

        //计算超出范围位置 
        if (PaddleBackTexture != null && TriggerTransform != null)
        {
            Vector2 halfRectSize, offsetPosition;

            Rect paddleBackRect = PaddleBackTexture.rectTransform.rect;
            halfRectSize = paddleBackRect.size * 0.5f ;
            // Clamps against the left and bottom edges. With a half size of (100, 100), an offset
            // of 20 and a finger at (50, 300), x becomes 120 and y stays 300.
            offsetPosition = halfRectSize - inPosScreen + Vector2.one * m_paddleOffset;
            if (offsetPosition.x > 0)
            {
                inPosScreen.x = halfRectSize.x + m_paddleOffset;
            }
            if (offsetPosition.y > 0)
            {
                inPosScreen.y = halfRectSize.y + m_paddleOffset;
            }
            Rect triggerRect = TriggerTransform.rect;
            // Clamps against the right and top edges of the trigger area, without the extra
            // offset. With a trigger width of 640, x = 600 leaves 40 < 100, so x becomes 540.
            offsetPosition = triggerRect.size - inPosScreen;
            if ( offsetPosition.x < halfRectSize.x )
            {
                inPosScreen.x = TriggerTransform.rect.size.x - halfRectSize.x ;
            }
            if (offsetPosition.y < halfRectSize.y )
            {
                inPosScreen.y = TriggerTransform.rect.size.y - halfRectSize.y ;
            }
            PaddleBackTexture.rectTransform.anchoredPosition = inPosScreen;
        }

        // The clamped point becomes the origin that UpdatePaddlePosition measures direction and
        // distance from.
        m_vPaddleOriginPosition = inPosScreen;
    }

    private void ResetPaddlePositon()
    {
        if (PaddleTexture != null)
        {
            PaddleTexture.rectTransform.localPosition = Vector3.zero;
        }
        if (PlayerController != null)
        {
            // Stops the hero and clears its last direction, so releasing the paddle ends movement.
            PlayerController.StopMove(true);
            PlayerController.LastDirection = Vector3.zero;
        }
    }

    private void ComputeScreenSize()
    {
        RectTransform screenParent = this.transform.root.GetComponent<RectTransform>();
        if (screenParent)
        {
            //缩放倍数：ui高度 / 当前屏幕高度  = 布局高度/ 视区高度
            float ratio = (float)screenParent.rect.size.y / Screen.height;
            m_fScreenWidth = Screen.width * ratio;
            m_fScreenHeigth = Screen.height * ratio;
        }
    }

    public bool IsPressing()
    {
        return m_bIsPressing;
    }

    private void SetPressing(bool value)
    {
        m_bIsPressing = value;
        if (m_Animator != null)
        {
            // Both animators share the "BActive" bool, so the ring and the centre show the same
            // pressed state.
            m_Animator.SetBool("BActive", value);
        }
        if (m_CentreAnimator != null)
        {
            m_CentreAnimator.SetBool("BActive", value);
        }
        if (m_onPressed != null)
        {
            m_onPressed(value);
        }
        if (value)
            NavMesh.SetLayerCost(20, 10);
        else
            NavMesh.SetLayerCost(20, 3);
    }

    public bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera)
    {
        //此函数只用于在检测前进行有效范围的过滤，一旦触摸进来就一定有反应
        return m_bIsPressing;
    }
}
