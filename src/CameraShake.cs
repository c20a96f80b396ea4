/*
 * Shakes the transform it is attached to by jittering its position around the point captured when
 * a shake starts, then restoring that point when the shake time runs out. A static instance is set
 * in Start and cleared in OnDestroy. There is no Update method, so a caller must invoke
 * CameraShakeUpdate each frame after StartShake; the follow camera does this only while
 * IsCameraShaking is true.
 */
using UnityEngine;
using System;
using CyteTia;

public class CameraShake : MonoBehaviour
{
    private static CameraShake ms_Instance;

    private float m_fShakeInterval = 0.1f;
    private float m_fCurShakeInterval;

    private float m_fShakeTime;
    private float m_fSwing;
    private bool m_bIsShaking = false;
    private bool m_bEnableShake = true;

    private Transform m_CameraTrans;
    private Vector3 m_vOriginCameraPosition;

    public static CameraShake Instance
    {
        get 
        { 
            return ms_Instance; 
        }
    }

    private void Start()
    {
        ms_Instance = this;
        m_CameraTrans = transform;
    }

    void OnDestroy()
    {
        ms_Instance = null;
        m_CameraTrans = null;
    }

    public void SetShakeEnable(bool bEnable)
    {
        m_bEnableShake = bEnable;
    }

    public bool IsCameraShaking()
    {
        return m_bIsShaking;
    }

    public void StartShake(float shakeTime, float swing)
    {
        if (!m_bEnableShake)
        {
            return;
        }
        m_bIsShaking = true;
        m_fShakeTime = shakeTime;
        m_fSwing = swing;
        m_vOriginCameraPosition = m_CameraTrans.position;

        m_fCurShakeInterval = 0.0f;
    }

    public void CameraShakeUpdate()
    {
        if (m_bIsShaking)
        {
            m_fShakeTime -= Time.deltaTime;
            m_fCurShakeInterval += Time.deltaTime;
            if (m_fShakeTime > 0)
            {
                if (m_fCurShakeInterval > m_fShakeInterval)
                {
                    // Subtracting rather than zeroing keeps the remainder: with 0.016 s frames the
                    // interval reaches 0.112 on the seventh frame, jitters, and carries 0.012 into
                    // the next one.
                    m_fCurShakeInterval -= m_fShakeInterval;
                    m_CameraTrans.position = m_vOriginCameraPosition + UnityEngine.Random.insideUnitSphere * m_fSwing;
                }
            }
            else
            {
                m_bIsShaking = false;
                m_CameraTrans.position = m_vOriginCameraPosition;
            }
        }
    }
}
