using System.Collections.Generic;
using System.Text;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

public class EffectBenchmark : MonoBehaviour {

    public enum EState
    {
        Preparing,
        CPUBenchmarking,
        GPUBenchmarking,
        Concluding,
    }

    public int m_CPUOverhead = 12;
    public int m_GPUOverhead = 12;
    public float m_SpawnInterval = 5f;
    public GameObject m_EffectPrefab;

    Text m_StateText;
    Text m_InfoText;

    GameObject m_EffectRoot;

    EState m_CurrentState;

    Vector3[] PresetCameraPositions = new Vector3[] {
        new Vector3(0, -40, 40),
        new Vector3(0, 30, 200),
        new Vector3(0, -40, 40),
        new Vector3(0, -40, 40),
    };

    Vector3[] PresetCameraRotations = new Vector3[] {
        new Vector3(310, 180, 0),
        new Vector3(0, 180, 0),
        new Vector3(310, 180, 0),
        new Vector3(310, 180, 0),
    };

    StringBuilder m_StringBuilder = new StringBuilder(1024);

    List<GameObject> m_EffectList = new List<GameObject>();

    float m_LastSpawnTime;
    float m_PreRenderTime;

    float m_CPUCostTotal;
    int m_CPUCostCount;

    float m_LastFPSTime;
    float m_FPSTotal;
    int m_FPSCount;

    void Start()
    {
        // -1 drops any fixed frame-rate target, so the measured rate follows the device rather
        // than a cap.
        Application.targetFrameRate = -1;
        m_CurrentState = EState.Preparing;
        m_StateText = GameObject.Find("/Canvas/StateText").GetComponent<Text>();
        m_InfoText = GameObject.Find("/Canvas/InfoText").GetComponent<Text>();
        m_EffectRoot = GameObject.Find("/EffectRoot");
        // Spawning is timed with real time, so changes to Time.timeScale do not alter the spawn
        // rate.
        m_LastSpawnTime = Time.realtimeSinceStartup;
        Debug.Log(m_LastSpawnTime);
        m_PreRenderTime = Time.realtimeSinceStartup;
        m_CPUCostTotal = 0;
        m_CPUCostCount = 0;

        m_LastFPSTime = Time.realtimeSinceStartup;
        m_FPSTotal = 0;
        m_FPSCount = 0;
    }

    /// <summary>
    /// Only the first Animator or Animation found is checked. An Animator with no current clip
    /// counts as finished. An effect with neither component also counts as finished, so it is
    /// destroyed on the next Update.
    /// </summary>
    bool IsPlaying(GameObject effect)
    {
        Animator[] aAnimator = effect.GetComponentsInChildren<Animator>();
        if (aAnimator != null && aAnimator.Length > 0 && aAnimator[0] != null)
        {
            AnimationInfo[] aAnimationInfo = aAnimator[0].GetCurrentAnimationClipState(0);
            if (aAnimationInfo.Length > 0)
            {
                AnimatorStateInfo aAnimatorStateInfo = aAnimator[0].GetCurrentAnimatorStateInfo(0);
                return (aAnimatorStateInfo.normalizedTime < 1f);
            }
        }
        else
        {
            Animation[] aAnimation = effect.GetComponentsInChildren<Animation>();
            if (aAnimation != null && aAnimation.Length > 0 && aAnimation[0] != null)
            {
                return aAnimation[0].isPlaying;
            }
        }
        return false;
    }

    /// <summary>
    /// Called only while this component is on a camera. The gap up to OnPostRender is the render
    /// cost that gets averaged.
    /// </summary>
    private void OnPreRender()
    {
        m_PreRenderTime = Time.realtimeSinceStartup;
    }

    private void OnPostRender()
    {
        m_CPUCostTotal += Time.realtimeSinceStartup - m_PreRenderTime;
        ++m_CPUCostCount;
    }

    void Update()
    {
        switch (m_CurrentState)
        {
            case EState.Preparing:
                {
                    //几秒后进入性能测试
                    if (Time.time >= 5)
                    {
                        //变更摄像机视角
                        Camera.main.transform.position = PresetCameraPositions[1];
                        Camera.main.transform.rotation = Quaternion.Euler(PresetCameraRotations[1]);
                        m_StateText.text = "正在测试CPU性能";
                        m_CurrentState = EState.CPUBenchmarking;
                    }
                }
                break;
            case EState.CPUBenchmarking:
                {

                }
                break;
            case EState.GPUBenchmarking:
                {

                }
                break;
        }
        //注入CPU开销，使得CPU的每帧处理时间固定
        if (m_CPUOverhead > 0)
        {
            Thread.Sleep(m_CPUOverhead);
        }

        //回收处理完的特效
        for (int i = m_EffectList.Count - 1; i >= 0; --i)
        {
            if (!IsPlaying(m_EffectList[i]))
            {
                Destroy(m_EffectList[i]);
                m_EffectList.RemoveAt(i);
            }
        }

        //创建特效，dt为两次特效间隔时间（秒）
        float fInterval = Time.realtimeSinceStartup - m_LastSpawnTime;
        // m_SpawnInterval is in milliseconds: 5 gives dt = 0.005 s.
        float dt = m_SpawnInterval * 0.001f;
        int n = (int)(fInterval / dt);
        // Advance only by whole intervals so the remainder carries over. With 0.017 s elapsed, n =
        // 3, the clock moves 0.015 s and 0.002 s waits for the next frame.
        m_LastSpawnTime += dt * n;
        for (int i = 0; i < n; ++i)
        {
            Vector3 position = new Vector3(Random.Range(-0.5f, 0.5f), Random.Range(-0.2f, 0.8f), 0);
            GameObject effect = GameObject.Instantiate(m_EffectPrefab, position, Quaternion.identity) as GameObject;
            effect.transform.SetParent(m_EffectRoot.transform, false);
            m_EffectList.Add(effect);
        }

        //统计FPS
        m_FPSTotal += 1.0f / Time.deltaTime;
        ++m_FPSCount;
        if (Time.realtimeSinceStartup - m_LastFPSTime >= 1)
        {
            int averageFPS = (int)(m_FPSTotal / m_FPSCount);
            m_StringBuilder.Length = 0;
            m_StringBuilder.Append("帧率: ");
            m_StringBuilder.Append(averageFPS);
            m_StringBuilder.AppendLine();

            m_LastFPSTime = Time.realtimeSinceStartup;
            m_FPSTotal = 0;
            m_FPSCount = 0;

            float averageCPUCost = m_CPUCostTotal / m_CPUCostCount;
            m_CPUCostTotal = 0;
            m_CPUCostCount = 0;
            m_StringBuilder.Append("CPU开销: ");
            // The average is in seconds, so multiply by 1000 to show milliseconds.
            m_StringBuilder.Append(averageCPUCost*1000);
            m_StringBuilder.AppendLine();
            m_StringBuilder.Append("GPU开销: ");
            m_StringBuilder.Append("N/A");
            
            m_InfoText.text = m_StringBuilder.ToString();
        }

    }

}
