/*
 * Moves a transform away from its starting local position by an amount driven by the device
 * gyroscope's rotation rate. Update adds the rate into two angles, clamps each to ±π/2, and turns
 * its sine into an offset of up to MaxXOffset or MaxYOffset times Scale. That offset is applied on
 * X and on Y or Z, depending on AlignY. Awake turns the gyroscope off and nothing here turns it
 * on, so Update does nothing until other code enables it.
 */
using UnityEngine;
using UnityEngine.UI;

public class gravityMove : MonoBehaviour 
{
    //最大的偏移
    public float MaxXOffset = 100.0f;

    public float MaxYOffset = 100.0f;

    public float Scale = 1.0f;

    float XOffset = 0.0f;

    float YOffset = 0.0f;
    float AngleX = 0;
    float AngleY = 0;
	public Transform m_trans;
    public bool AlignY = false;
    //记录一个原始位置
    Vector3 m_basePos = Vector3.zero;

    public float startX;
    public float startZ;
    void Awake()
    {
        Input.gyro.enabled = false;
        if(m_trans == null)
        {
            m_trans = this.transform;
        }
        // Offsets are always applied to this base position, so they never add up across frames.
        m_basePos = m_trans.localPosition;
        old = Screen.orientation;
    }

    ScreenOrientation old;

    /// <summary>
    /// 旋转过程中有改变的地方，这一做校正
    /// </summary>
    void Update()
    {
        if (!Input.gyro.enabled)
            return;
        Vector3 rr = Input.gyro.rotationRate*Time.deltaTime;
        // Rotation about the device Y axis drives the horizontal angle and rotation about X the
        // vertical one, both negated.
        AngleX -= rr.y;
        AngleY -= rr.x;

        // A screen orientation change zeroes both angles, which recenters the transform.
        if(old != Screen.orientation)
        {
            old = Screen.orientation;
            AngleX = 0;
            AngleY = 0; 
        }

        // Only the copies are clamped: AngleX 0.5 gives sin 0.5 × 100 × 1 ≈ 47.9, and anything
        // past ±1.5708 gives the full ±100, while AngleX itself must come back before the offset
        // moves.
        float rangerX = Mathf.Max(-1.570796322f, AngleX);
        rangerX = Mathf.Min(1.570796322f, rangerX);
        float rangeY = Mathf.Max(-1.570796322f, AngleY);
        rangeY = Mathf.Min(1.570796322f, rangeY);

        XOffset = Mathf.Sin(rangerX) * MaxXOffset * Scale;
        YOffset = Mathf.Sin(rangeY) * MaxYOffset * Scale;

        if(m_trans != null)
        {
            
            // With AlignY the vertical angle moves the transform on Y; otherwise it moves it on Z.
            if(AlignY)
            {
                m_trans.localPosition = new Vector3(m_basePos.x + XOffset, m_basePos.y + YOffset, m_basePos.z);
            }
            else
            {
                m_trans.localPosition = new Vector3(m_basePos.x + XOffset, m_basePos.y , m_basePos.z + YOffset);
            }
        }
            
    }

    void OnDestroy()
    {
    }


    private Quaternion GyroToUnity(Quaternion q)
    {
        return new Quaternion(q.x, q.y, -q.z, -q.w);
    }

    /// <summary>
    /// Wraps an angle in degrees into (-180, 180], recursing until it fits: 400 becomes 40, and
    /// -190 becomes 170.
    /// </summary>
    private float regularAngle(float a)
    {
        if(a > 180f)
        {
            a -= 360;
        }
        else if (a <= -180f)
        {
            a += 360;
        }
        else
        {
            return a;
        }
        return regularAngle(a);
    }
}
