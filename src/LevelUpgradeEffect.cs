/*
 * Plays a level-up or task-finish effect on a shared UI and closes that UI 4.5 seconds after the
 * last restart. The static PlayEffect finds the UI, or requests it to load, and then calls
 * ResetEffect. ResetEffect replays the matching effect, loading its prefab asynchronously on first
 * use. m_eEffectType gives level-up priority: a level-up hides a running task-finish effect, and a
 * task-finish request is ignored during a level-up. Update counts time and, once past the limit,
 * hides both effects and destroys the UI.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia;

public class LevelUpgradeEffect : MonoBehaviour
{

    public enum enmEffectType : int
    {
        None = 0,
        LevelUpgrade = 1,
        TaskFinish,
    }
    /// <summary>
    /// 特效显示时间
    /// </summary>
    const float m_fEffectLiveTime = 4.5f;
    /// <summary>
    /// Seconds since the last effect restart; reset by ResetEffect and by Update at timeout.
    /// </summary>
    float m_fLastOpenTime = 0.0f;
    //升级特效节点
    GameObject objLevelUpEffect;
    //任务完成节点
    GameObject objTaskFinishEffect;
    //标记当前显示的特效状态
    enmEffectType m_eEffectType = enmEffectType.None;
    void OnDestroy()
    {
        objLevelUpEffect = null;
        objTaskFinishEffect = null;
    }
    /// <summary>
    /// Hides both effects and clears the type, but leaves the timer running.
    /// </summary>
    public void ResetEffectType()
    {
        m_eEffectType = enmEffectType.None;
        if (objTaskFinishEffect != null)
        {
            objTaskFinishEffect.SetActive(false);
        }
        if (objLevelUpEffect != null)
        {
            objLevelUpEffect.SetActive(false);
        }
    }
    public static void PlayEffect(enmEffectType type)
    {

        
        LevelUpgradeEffect ui = CyteTia.Framework.Singleton<CyteTia.UISys>.Instance.GetUI<LevelUpgradeEffect>(UIID.UIID_LevelUpgrade);
        if (ui != null)
        {
            ui.ResetEffect(type);
        }
        else
        {
            // The load callback calls ResetEffect on the new instance, using the type captured by
            // the lambda.
            CyteTia.Framework.Singleton<CyteTia.UISys>.Instance.ReqLoadUI(UIID.UIID_LevelUpgrade, (para, go) =>
            {
                LevelUpgradeEffect interSys = go.GetComponent<LevelUpgradeEffect>();
                if (null != interSys)
                {
                    interSys.ResetEffect(type);
                }
            });
        }
    }

    void Update()
    {
        // Counts while the UI is active, whether or not an effect is visible.
        m_fLastOpenTime += Time.deltaTime;
        //判定是否播放结束
        if (m_fLastOpenTime > m_fEffectLiveTime)
        {
            m_fLastOpenTime = 0.0f;
            m_eEffectType = enmEffectType.None;
            if (objTaskFinishEffect != null)
            {
                objTaskFinishEffect.SetActive(false);
            }
            if (objLevelUpEffect != null)
            {
                objLevelUpEffect.SetActive(false);
            }
            
            // The second DestroyUI argument depends on the hero level compared with
            // iHeroPlayTaskEffectLevel: false below that level, true at or above it.
            if (ActorUtility.GetHeroLevel() < ActorUtility.iHeroPlayTaskEffectLevel)
            {
                CyteTia.Framework.Singleton<CyteTia.UISys>.Instance.DestroyUI(UIID.UIID_LevelUpgrade, false);
            }
            else
            {
                CyteTia.Framework.Singleton<CyteTia.UISys>.Instance.DestroyUI(UIID.UIID_LevelUpgrade, true);
            }
            
        }

    }
    /// <summary>
    /// 重置特效状态
    /// </summary>
    /// <param name="type"></param>
    public void ResetEffect(enmEffectType type)
    {
        // None matches no case and changes nothing.
        switch (type)
        {
            case enmEffectType.LevelUpgrade
                :
                m_fLastOpenTime = 0.0f;
                if (objLevelUpEffect != null)
                {
                    // Turning the existing object off and then on restarts its animation.
                    objLevelUpEffect.SetActive(false);
                    objLevelUpEffect.SetActive(true);
                }
                else
                {
                    // The effect appears only when this asynchronous callback runs. A load error
                    // is logged and nothing is shown.
                    CyteTia.Framework.Singleton<CyteTia.ResourceManager>.Instance.LoadResource("Resources/Effect/ui/L_shenjichenggong.prefab", typeof(UnityEngine.GameObject), (resource, error, resourcePath, customParam) =>
                        {
                            if (error != null)
                            {
                                CyteTia.Debug.Error(error);
                                return;
                            }
                            if (resource != null)
                            {
                                objLevelUpEffect = Instantiate(resource) as GameObject;
                                objLevelUpEffect.transform.SetParent(this.transform, false);
                                // Placed 133 units above the UI's origin, the same offset used for
                                // the task-finish effect.
                                objLevelUpEffect.transform.localPosition = new Vector3(0, 133f, 0);
                                objLevelUpEffect.SetActive(true);


                                var animator = objLevelUpEffect.GetComponent<UnityEngine.Animator>();
                                if (animator != null)
                                {
                                    //解决动画播放不完整问题
                                    animator.cullingMode = AnimatorCullingMode.AlwaysAnimate;                                    
                                    // Replays the animator's current layer-0 state by its hash,
                                    // after switching the culling mode.
                                    UnityEngine.AnimatorStateInfo animatorStateInfo = animator.GetCurrentAnimatorStateInfo(0);
                                    animator.Play(animatorStateInfo.nameHash);
                                }

                            }

                        }, null, true, false);
                }


                // A level-up takes over from a running task-finish effect by hiding it.
                if (m_eEffectType == enmEffectType.TaskFinish)
                {
                    if (objTaskFinishEffect != null)
                    {
                        objTaskFinishEffect.SetActive(false);
                    }
                }
                m_eEffectType = enmEffectType.LevelUpgrade;
                break;
            case enmEffectType.TaskFinish:
                // Ignored while a level-up is current, so it neither restarts the timer nor
                // changes the type.
                if (m_eEffectType != enmEffectType.LevelUpgrade)
                {
                    m_fLastOpenTime = 0.0f;
                    if (objTaskFinishEffect != null)
                    {
                        objTaskFinishEffect.SetActive(false);
                        objTaskFinishEffect.SetActive(true);
                    }
                    else
                    {
                        // Uses the same lazy asynchronous load and placement as the level-up
                        // effect, but with its own prefab.
                        CyteTia.Framework.Singleton<CyteTia.ResourceManager>.Instance.LoadResource("Resources/Effect/ui/L_renwuwancheng_new.prefab", typeof(UnityEngine.GameObject), (resource, error, resourcePath, customParam) =>
                            {
                                if (error != null)
                                {
                                    CyteTia.Debug.Error(error);
                                    return;
                                }
                                if (resource != null)
                                {
                                    objTaskFinishEffect = Instantiate(resource) as GameObject;
                                    objTaskFinishEffect.transform.SetParent(this.transform, false);
                                    objTaskFinishEffect.transform.localPosition = new Vector3(0, 133f, 0);
                                    objTaskFinishEffect.SetActive(true);
                                    var animator = objTaskFinishEffect.GetComponent<UnityEngine.Animator>();
                                    if (animator != null)
                                    {                                        
                                        animator.cullingMode = AnimatorCullingMode.AlwaysAnimate;
                                        UnityEngine.AnimatorStateInfo animatorStateInfo = animator.GetCurrentAnimatorStateInfo(0);
                                        animator.Play(animatorStateInfo.nameHash);                                        
                                    }
                                }

                            }, null, true, false);
                    }
                    m_eEffectType = enmEffectType.TaskFinish;
                }
                break;

        }

    }
}
