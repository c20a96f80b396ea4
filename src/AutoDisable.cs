/*
 * Turns its game object off once TimeLast seconds pass after Start, OnEnable or ResetTimer.
 */
using UnityEngine;

public class AutoDisable : MonoBehaviour
{
    public float TimeLast = 3f;
    float m_timer;
    // Use this for initialization
    void Start()
    {
        ResetTimer();
    }
    void OnEnable()
    {
        m_timer = TimeLast;
    }
    public void ResetTimer()
    {
        m_timer = TimeLast;
    }

    void Update()
    {
        // Tested before the decrement, so deactivation lands on the frame after the timer goes
        // negative.
        if (m_timer < 0)
        {
            gameObject.SetActive(false);
        }

        m_timer -= Time.deltaTime;
    }
}
