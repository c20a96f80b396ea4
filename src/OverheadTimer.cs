/*
 * Measures real time elapsed since Start, in milliseconds, by scaling Unity's realtimeSinceStartup
 * seconds by 1000. Count and End both refresh deltaTime, while Start resets it to zero.
 */
using UnityEngine;

public class OverheadTimer
{
    
    private float m_ThresTime;      // millíseconds
    private float m_StartTime;      // second
    private float m_DeltaTime;      // millíseconds
    
    public OverheadTimer()
    {
        m_ThresTime = 0.0f;
        m_StartTime = 0.0f;
        m_DeltaTime = 0.0f;
    }
    public OverheadTimer(float thresTime)
    {
        m_ThresTime = thresTime;
        m_StartTime = 0.0f;
        m_DeltaTime = 0.0f;
    }
    
    public float deltaTime { get { return m_DeltaTime; } }
    public void Start() { m_StartTime = Time.realtimeSinceStartup; m_DeltaTime = 0.0f; }
    /// <summary>
    /// For example, Start at 2.0 s and a call at 2.035 s give a deltaTime of 35.
    /// </summary>
    public void Count() { m_DeltaTime = ( Time.realtimeSinceStartup - m_StartTime ) * 1000.0f; }
    public void End() { m_DeltaTime = ( Time.realtimeSinceStartup - m_StartTime ) * 1000.0f; }
    public void LogWarning( string protocalName )
    {
    }
}
