/*
 * Moves a UI particle effect around a closed path. In the default mode, Move centers the object on
 * anchorPos and builds four corner points inset by padding. Update then steps the object clockwise
 * along those edges at speed units per second and turns it at each corner. With CustomPos set,
 * StartFly builds a looping DOTween sequence through points at customPosSpeed instead. Both paths
 * start the ParticleSystem and set _setpos, so re-enabling the object replays the particles.
 */
using UnityEngine;
using DG.Tweening;
using System.Security;

public class UIFlyParticle : MonoBehaviour
{
    /// <summary>
    /// The edge being travelled: state1 goes right along the top, state2 down the right side,
    /// state3 left along the bottom, and state4 up the left side.
    /// </summary>
    private enum DrawState
    {
        state1 = 0,
        state2 = 1,
        state3 = 2,
        state4 = 3,
    };
    


	/// <summary>
    /// 自定义位置还是从左下角开始
    /// </summary>
    public bool CustomPos = false;
	/// <summary>
    /// 自定义位置转跳速度
    /// </summary>
    public float customPosSpeed = 200.0f;
	/// <summary>
    /// 自定义位置模式下中间的点
    /// </summary>
    public Vector3[] points;
	/// <summary>
    /// 以某个组件作为粒子出发点
    /// </summary>
    public RectTransform anchorPos;
	/// <summary>
    /// 该特效是否在启动时就立刻播放
    /// </summary>
    public bool PlayInStart;

    [Header("需不需要粒子裁剪")]
    public bool NeedMask;

    /// <summary>
    /// speed控制UI模式运动的速度
    /// </summary>
    public float speed = 50f;
    /// <summary>
    /// 以左下角开始动的padding
    /// </summary>
    public float padding = 10f;

    private bool _setpos = false;
    private ParticleSystem ps;
    private Sequence m_mySequence;
    private float duaration = 0.8f;
    private bool bStart = false;
    /// <summary>
    /// Unit directions for state1 to state4 in order. MoveByFrame scales each one by speed.
    /// </summary>
    private Vector3 vecSpeed1 = new Vector3(1, 0, 0);
    private Vector3 vecSpeed2 = new Vector3(0, -1, 0);
    private Vector3 vecSpeed3 = new Vector3(-1, 0, 0);
    private Vector3 vecSpeed4 = new Vector3(0, 1, 0);
    private Vector3 vecSpeed = Vector3.zero;
    private DrawState ds = DrawState.state1;

    /// <summary>
    /// Once a path has been started, re-enabling the object restarts particle emission.
    /// </summary>
    void OnEnable()
    {
        if (_setpos)
        {
            PlayParticle();
        }
    }

    void Start()
    {
        // The ParticleMask is added only when it is requested and not already present.
        if (NeedMask && gameObject.GetComponent<ParticleMask>() == null)
        {
            gameObject.AddComponent<ParticleMask>();
        }
        if (ps == null)
        {
            ps = GetComponent<ParticleSystem>();
        }
        if (PlayInStart)
        {
            Play();
        }
    }

    public void SetMask()
    {
        NeedMask = true;
        if (gameObject.GetComponent<ParticleMask>() == null)
        {
            gameObject.AddComponent<ParticleMask>();
        }
    }

    public void Play()
    {
        if (CustomPos)
        {
            StartFly();
        }
        else
        {
            Move();
        }
    }

    void Update()
    {
        MoveByFrame();
    }

	/// <summary>
    /// ParticleCustomPos模式开始飞行
    /// </summary>
    void StartFly()
    {
        if (m_mySequence != null)
        {
            // The previous sequence is rewound before a new one replaces it.
            m_mySequence.Rewind();
        }
        m_mySequence = DOTween.Sequence();
        if (points.Length > 2)
        {
            transform.localPosition = points[points.Length - 1];
        }
        for (int i = 0; i < points.Length; i++)
        {
            // Each segment's duration is its distance from the previous point divided by
            // customPosSpeed, and the first segment wraps from the last point. For example, (0,0)
            // to (200,0) at speed 200 takes 1 second. Vector2.Distance ignores z.
            Vector3 point_pre = i == 0 ? points[points.Length - 1] : points[i - 1];
            Vector3 point_cur = i == points.Length ? points[0] : points[i];
            float dis = Vector2.Distance(point_pre, point_cur);
            duaration = dis / customPosSpeed;
            m_mySequence.Append(transform.DOLocalMove(points[i], duaration));
        }
        if (m_mySequence != null)
        {
            // A loop count of -1 repeats the sequence indefinitely.
            m_mySequence.SetLoops(-1);
        }
        _setpos = true;
        PlayParticle();
    }

    public void SetPos()
    {
        if (!CustomPos && anchorPos != null)
        {
            points = new Vector3[4];
            // Example: anchor size 200x100, padding 10, center C. The points are C+(-90,40),
            // C+(90,40), C+(90,-40) and C+(-90,-40): top-left first, then clockwise.
            points[0] = transform.localPosition + new Vector3(-anchorPos.sizeDelta.x / 2, (anchorPos.sizeDelta.y / 2)) + new Vector3(padding, -padding, 0);
            points[1] = transform.localPosition + new Vector3(anchorPos.sizeDelta.x / 2, (anchorPos.sizeDelta.y / 2)) + new Vector3(-padding, -padding, 0);
            points[2] = transform.localPosition + new Vector3(anchorPos.sizeDelta.x / 2, -anchorPos.sizeDelta.y / 2) + new Vector3(-padding, padding, 0);
            points[3] = transform.localPosition + new Vector3(-anchorPos.sizeDelta.x / 2, -anchorPos.sizeDelta.y / 2) + new Vector3(padding, padding, 0);
        }
    }

    /// <summary>
    /// 开始移动
    /// </summary>
    void Move()
    {
        bStart = true;
        // Move requires anchorPos to be assigned. It matches the anchor's world position and then
        // shifts onto the rect's center.
        transform.position = anchorPos.position;
        transform.localPosition += GetPivotOffset(anchorPos);

        SetPos();
        // Places the object on the top-left inset corner, the same spot as points[0], before
        // travel starts to the right.
        transform.localPosition = transform.localPosition + new Vector3(-anchorPos.sizeDelta.x / 2, (anchorPos.sizeDelta.y / 2)) + new Vector3(padding, -padding, 0);
        vecSpeed = vecSpeed1 * speed;
        ds = DrawState.state1;
        
        _setpos = true;
        PlayParticle();
    }

    /// <summary>
    /// 开始播特效
    /// </summary>
    void PlayParticle()
    {
        if (ps == null)
        {
            ps = GetComponent<ParticleSystem>();
        }
        if (ps != null)
        {
            ps.Play();
        }
    }

    /// <summary>
    /// 获取pivot
    /// </summary>
    Vector3 GetPivotOffset(RectTransform rtTarget)
    {
        // Offset from the pivot to the rect's center. A pivot of (0,1) on a 200x100 rect gives
        // (100,-50).
        float offsetX = (0.5f - rtTarget.pivot.x) * rtTarget.sizeDelta.x;
        float offsetY = (0.5f - rtTarget.pivot.y) * rtTarget.sizeDelta.y;

        return new Vector3(offsetX, offsetY, 0);
    }

    /// <summary>
    /// 每一帧移动
    /// </summary>
    public void MoveByFrame()
    {
        if (!bStart)
        {
            return;
        }
        // Speed times the frame time is added every frame, so the object moves at a steady speed
        // along each edge until the corner check snaps it onto the corner.
        Vector3 vecTmp = Time.deltaTime * vecSpeed;
        transform.localPosition += vecTmp;
        // Each corner check fires only in its own state, so a single turn happens per corner.
        // Example: speed 50 and deltaTime 0.02 move the object 1 unit per frame. Once x passes
        // points[1].x by more than 0.1, it snaps onto that corner and turns down.
        if (transform.localPosition.x - points[1].x > 0.1f && ds == DrawState.state1 )
        {
            transform.localPosition = points[1];
            vecSpeed = vecSpeed2 * speed;
            ds = DrawState.state2;
        }
        else if (transform.localPosition.y - points[2].y < 0.1f && ds == DrawState.state2 )
        {
            transform.localPosition = points[2];
            vecSpeed = vecSpeed3 * speed;
            ds = DrawState.state3;
        }
        else if (transform.localPosition.x - points[3].x < 0.1f && ds == DrawState.state3)
        {
            transform.localPosition = points[3];
            vecSpeed = vecSpeed4 * speed;
            ds = DrawState.state4;
        }
        else if (transform.localPosition.y - points[0].y > 0.1f && ds == DrawState.state4)
        {
            transform.localPosition = points[0];
            vecSpeed = vecSpeed1 * speed;
            ds = DrawState.state1;
        }
        
    }

    public void ChangeValueOnEditor()
    {
    }
}
