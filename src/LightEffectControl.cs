/*
 * Shows a UI effect prefab as a child of this object for a limited time. ShowEffect resets the
 * timer and calls SetEffectObj. SetEffectObj restarts the existing instance when the path is
 * unchanged; otherwise it loads the prefab through the resource manager, creates it with a
 * UIEffect layer and an always-animating Animator, and activates it. Update hides the instance
 * once it has shown longer than EffectTime, and disabling the component hides it at once.
 */
using System;
using UnityEngine;
using CyteTia.Framework;

public class LightEffectControl : MonoBehaviour
{
    [Header("特效")]
    public string EffectPath;

    [Header("可能加载的特效")]
    public string[] PrefetchEffectStrs;//提前设置可能会用到的特效 方便代码里面去加载

    [Header("特效存在时长")]
    public float EffectTime = 5;

    /// <summary>
    /// The single instance; a different path destroys it before the replacement loads.
    /// </summary>
    private GameObject effectObj;
    /// <summary>
    /// Seconds shown so far, reset by ShowEffect and after a timed hide.
    /// </summary>
    private float m_Lasted = 0;
    private bool isShowing;

    private UIEffect uiEffectCom;
    [Header("默认显示的层")]
    public UIEffect.UIEffectLayer eLayer = UIEffect.UIEffectLayer.UIEffect_OnDanynicUI;
    void OnDisable()
    {
        SetEffectObj(false);
        isShowing = false;
    }
    void OnDestroy()
    {
        if (effectObj != null)
        {
            GameObject.Destroy(effectObj);
            effectObj = null;
        }
        EffectPath = null;
        if (PrefetchEffectStrs != null)
        {
            for (int i = 0; i < PrefetchEffectStrs.Length; i++)
            {
                PrefetchEffectStrs[i] = null;
            }
            PrefetchEffectStrs = null;
        }
        effectObj = null;
        uiEffectCom = null;
    }

    void Update()
    {
        if (isShowing)
        {
            m_Lasted += Time.deltaTime;
            // For example, with EffectTime 5 the effect is hidden on the first frame after 5
            // seconds of showing.
            if (m_Lasted > EffectTime)
            {
                SetEffectObj(false);
                m_Lasted = 0;
            }
        }
    }

    public void HideEffect()
    {
        SetEffectObj(false);
    }
    /// <summary>
    /// 顯示特效
    /// </summary>
    /// <param name="t">控制特效顯示的時間，-1表示不控制時間繼續播放上次的時間,未設置過時間走默認時間</param>
    /// <param name="pth">特效路徑（為空表示使用原來的特效路徑）</param>
    /// <param name="layer">顯示特效的層,Invalid表示不控制層繼續使用上次的層（為了支援以前遺留的不同層的需求，加這個選項）</param>
    public void ShowEffect(float t = -1, string pth = null, UIEffect.UIEffectLayer layer = UIEffect.UIEffectLayer.Invalid)
    {
        // Zero also keeps the current EffectTime, and a positive value stays in effect for later
        // calls.
        if (t > 0)
        {
            EffectTime = t;
        }
        m_Lasted = 0;
        SetEffectObj(true, pth, layer);
    }

    void SetEffectObj(bool isOn, string pth = null, UIEffect.UIEffectLayer layer = UIEffect.UIEffectLayer.Invalid)
    {
        // The layer is stored even when hiding, and applies to the next instance shown or loaded.
        if (layer != UIEffect.UIEffectLayer.Invalid)
        {
            eLayer = layer;
        }
        if (isOn)
        {
            if (effectObj != null)
            {
                // Reuses the instance when pth is empty or equals EffectPath exactly. Since
                // EffectPath may have gained .prefab, pth a/b against a/b.prefab counts as
                // different and reloads.
                if ((!string.IsNullOrEmpty(pth) && EffectPath.Equals(pth)) || string.IsNullOrEmpty(pth))
                {
                    // Turning the instance off before turning it on makes the effect restart even
                    // if it was still active.
                    if (effectObj.activeSelf)
                    {
                        effectObj.SetActive(false);
                    }
                    Animator anim = effectObj.GetComponent<Animator>();
                    if (anim != null)
                    {
                        // AlwaysAnimate keeps the Animator updating even when its renderers are
                        // culled.
                        anim.cullingMode = (AnimatorCullingMode.AlwaysAnimate);
                    }
                    effectObj.SetActive(true);
                    isShowing = true;
                    if (uiEffectCom != null)
                    {
                        uiEffectCom.effectLayer = eLayer;
                    }
                    return;
                }
            }
            if (!string.IsNullOrEmpty(pth))
            {
                EffectPath = pth;//path不為空時說明要重新加載特效，經過上面判斷也到這裡說明其他條件都不滿足，把原來的刪除
                if (effectObj != null)
                {
                    GameObject.Destroy(effectObj);
                    effectObj = null;
                }
            }

            // The suffix test ignores case; a path without the suffix is logged and gets .prefab
            // appended, which also changes EffectPath for later comparisons.
            if (!EffectPath.ToLower().EndsWith(".prefab"))
            {
                CyteTia.Debug.Error(String.Format("特效路徑沒有帶後綴！！！ {0}  add .prefab", EffectPath));
                EffectPath += ".prefab";
            }
            CyteTia.IResourceManager resouremgr = GameKernel.Get<CyteTia.IResourceManager>(EServiceType.ResourceManager);
            if (resouremgr != null)
            {
                resouremgr.LoadResource(EffectPath, typeof(UnityEngine.GameObject), (UnityEngine.Object resource, string error, string resourcePath, object customParam) =>
                {
                    if (resource == null)
                    {
                        CyteTia.Debug.Error(String.Format("加載失敗！ {0}", resourcePath));
                    }
                    GameObject go = resource as GameObject;
                    if (go != null)
                    {
                        // Destroys any instance already present, such as one from an earlier load
                        // that finished first, so only one child remains.
                        if (effectObj != null)
                        {
                            GameObject.Destroy(effectObj);
                        }
                        effectObj = GameObject.Instantiate(go) as GameObject;
                        if (effectObj != null)
                        {
                            effectObj.transform.SetParent(this.transform);
                            effectObj.transform.localPosition = Vector3.zero;
                            effectObj.transform.localScale = Vector3.one;
                            // World rotation, not local rotation, is reset here.
                            effectObj.transform.rotation = Quaternion.identity;

                            // Kept inactive while the UIEffect layer and the Animator are set up,
                            // then activated at the end.
                            effectObj.SetActive(false);

                            uiEffectCom = effectObj.GetComponent<UIEffect>();
                            if(uiEffectCom == null)
                            {
                                uiEffectCom = effectObj.AddComponent<UIEffect>();
                            }
                            if (uiEffectCom != null)
                            {
                                uiEffectCom.effectLayer = eLayer;
                            }
                            else
                            {
                                CyteTia.Debug.Error(String.Format("添加UIEffect組件失敗！ {0}", resourcePath));
                            }
                            Animator anim = effectObj.GetComponent<Animator>();
                            if (anim != null)
                            {
                                anim.cullingMode = (AnimatorCullingMode.AlwaysAnimate);
                            }
                            effectObj.SetActive(true);
                            isShowing = true;
                        }
                    }
                }, null, true);
            }
            else
            {
                CyteTia.Debug.Error(String.Format("resouremgr null"));
            }
        }
        else
        {
            // isShowing is cleared only when an instance exists.
            if (effectObj != null)
            {
                effectObj.SetActive(false);
                isShowing = false;
            }
        }
    }
}
