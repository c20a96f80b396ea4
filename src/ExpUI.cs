/*
 * Drives the hero's experience bar from the current and next-level experience attributes. Start
 * subscribes to the hero's long-attribute changes and to the destiny system's lock event, and both
 * lead to UpdateSilder. UpdateSilder computes the experience ratio and picks a layout: one bar
 * when unlocked and the ratio is at most 1, otherwise a full first bar plus a second bar for the
 * remainder, with segment sprites per case. SetSliderValue either sets a slider at once or, for
 * larger increases, starts an animation that Update advances each frame. Text fields show the
 * ratio as a percentage and the raw "current / max" numbers.
 */
using UnityEngine;
using UnityEngine.UI;
#pragma warning disable 0219

using CyteTia;
using CyteTia.Framework;
using net;

public class ExpUI : MonoBehaviour
{

    public bool m_IsInAttrPanel = false;

    public Slider m_progress;

    public Slider m_progress2;

    public GameObject m_Prog1Eff;//进度条1特效；

    public GameObject m_Prog2Eff;//进度条2特效；
    public GameObject m_cursor;
    public Text m_txSlide;
    public Text ValueText;
    public Text m_textPercent;
    public Image expSpr;
    public Image expSpr2;
    /// <summary>
    /// When true, UpdateSilder always uses the two-bar layout, even for a ratio of 1 or less.
    /// </summary>
    private bool m_IsExLocked = false;
    /// <summary>
    /// The gap being animated, written by SetSliderValue and read each frame by
    /// UpdateSliderValueWithEff.
    /// </summary>
    private float m_AddValue;

    public float m_EffShowTime = 0.5f;
    /// <summary>
    /// Increases up to this amount, and any decrease, set the slider at once without the animation.
    /// </summary>
    public float m_EffShowChangeValue = 0.05f;
    public float m_EffFinishStayTime = 1f;

    private enum ExpBarType
    {
        Normal,
        FEN1,
        FEN2,
        FEN3,
    }



    void Start()
    {
        IActorManager act_mgr = Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
        SceneActor actor = act_mgr.GetHero();
        if (actor != null)
        {
            // Unregistering first keeps one handler registered; if there is no hero yet, no
            // experience updates are received.
            actor.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(OnChangeExp);
            actor.Attribute.OnModifyLongAttributeEvent.RegisterHandler(OnChangeExp);
        }
        IDestinySys destinySys = Framework.GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
        if (destinySys != null)
        {
            // UpdateSilder runs here with the lock state, and again inside UpdateExpValue below.
            m_IsExLocked = destinySys.IsExpAddLocked();
            UpdateSilder();
            destinySys.eventLockExpUI -= OnLockExpUI;
            destinySys.eventLockExpUI += OnLockExpUI;
        }

        UpdateExpValue();

        if (null != ValueText)
        {
            // The raw value text starts hidden, although GetPercent keeps writing into it.
            ValueText.gameObject.SetActive(false);
        }

    }

    private void OnLockExpUI(bool locked)
    {
        m_IsExLocked = locked;
        if (m_progress == null)
        {
            return;
        }
        UpdateSilder();
    }

    void Update()
    {
        UpdateSliderValueWithEff();
    }

    void OnDestroy()
    {    
        IActorManager act_mgr = Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
        if (act_mgr != null)
        {
            SceneActor actor = act_mgr.GetHero();
            if (actor != null)
            {               
                actor.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(OnChangeExp);
            }
        }
        IDestinySys destinySys = Framework.GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
        if (destinySys != null)
        {
            destinySys.eventLockExpUI -= OnLockExpUI;
        }

        m_progress = null;
        m_progress2 = null;
        m_Prog1Eff = null;
        m_Prog2Eff = null;
        m_cursor = null;
        m_txSlide = null;
        ValueText = null;
        m_textPercent = null;
        expSpr = null;
        expSpr2 = null;

        m_EffSlider = null;
        m_Eff = null;
    }

    private float GetPercent()
    {
        IActorManager act_mgr = Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager;
        SceneActor actor = act_mgr.GetHero();

        // GetPercent also writes the raw text through OnValueChange; for example, 450 of 300 gives
        // 1.5, shown as "450 / 300".
        long curr = actor.Attribute.GetLongAttribute((int)(ActorAttribute.AttributeLongType.ACTOR_ATTR_EXP));
        long max = actor.Attribute.GetLongAttribute((int)(ActorAttribute.AttributeLongType.ACTOR_ATTR_EXP_NEXT_LEVEL));

        float percent = 0.0f;
        // A next-level value of zero or below leaves the ratio at 0.
        if (max > 0)
        {
            percent = (float)curr / (float)max;
        }
        OnValueChange(curr, max);

        return percent;
    }

    void UpdateExpValue()
    {
        UpdateSilder();
        // The ratio is read again here after UpdateSilder has already computed it once.
        float value = GetPercent();
        OnSlideTextChange(value);

        if (m_textPercent != null)
        {
            // A ratio of 0.4567 is shown as "45.67 %".
            value *= 100f;
            m_textPercent.text = value.ToString("f2") + " %";
        }
    }

    void OnChangeExp(int iType, long llOld, long llNew)
    {
        // Only the two experience attributes trigger a refresh; every other attribute change is
        // ignored.
        if (iType != (int)(ActorAttribute.AttributeLongType.ACTOR_ATTR_EXP) &&
    iType != (int)(ActorAttribute.AttributeLongType.ACTOR_ATTR_EXP_NEXT_LEVEL))
        {
            return;
        }

        UpdateExpValue();
    }


    public void OnSlideTextChange(float value)
    {
        if (null == m_txSlide)
        {
            return;
        }
        m_txSlide.text = value.ToString("p2");
    }

    public void OnValueChange( long nCur,long nMax)
    {
        if( null == ValueText )
        {
            return;
        }

        ValueText.text = string.Format("{0} / {1}", nCur, nMax);
    }

    private void UpdateSilder()
    {
        if (expSpr == null)
        {
            return;
        }
        IResourceManager rm = Framework.GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
        if (rm == null)
        {
            return;
        }
        float percent = GetPercent();
        // With a ratio of 1.3 the first bar is full, the sprites are FEN1 and FEN2, and the second
        // bar shows 0.3. At 2.4 they are FEN2 and FEN3 and the second bar shows 0.4. When locked
        // at 0.6 they are FEN2 and FEN1 and the second bar shows 0.6.
        if (!m_IsExLocked && percent <= 1f)
        {
            expSpr.sprite = GetSprite(ExpBarType.Normal);
            SetSliderValue(m_progress, percent, m_Prog1Eff);
            if (m_progress2 != null)
            {
                m_progress2.gameObject.SetActive(false);
            }
        }
        else
        {
            if (m_progress2 != null)
            {
                m_progress2.gameObject.SetActive(true);
            }
            // The first bar is set to full directly and does not go through the animation.
            m_progress.value = 1f;
            if (percent > 2f)
            {
                expSpr.sprite = GetSprite(ExpBarType.FEN2);
                expSpr2.sprite = GetSprite(ExpBarType.FEN3);
                SetSliderValue(m_progress2, percent - 2f, m_Prog2Eff);
            }
            else if (percent > 1f)
            {
                expSpr.sprite = GetSprite(ExpBarType.FEN1);
                expSpr2.sprite = GetSprite(ExpBarType.FEN2);
                SetSliderValue(m_progress2, percent - 1f, m_Prog2Eff);
            }
            else
            {
                expSpr.sprite = GetSprite(ExpBarType.FEN2);
                expSpr2.sprite = GetSprite(ExpBarType.FEN1);
                SetSliderValue(m_progress2, percent, m_Prog2Eff);
            }
        }
    }

    private Sprite GetSprite(ExpBarType eType)
    {
        string sprite_name = string.Empty;
        // The attribute panel and the main UI use separate sprite sets for the same segment kinds.
        if (m_IsInAttrPanel)
        {
            switch (eType)
            {
                case ExpBarType.Normal:
                    sprite_name = "Attr_Exp_Normal_RGB";
                    break;
                case ExpBarType.FEN1:
                    sprite_name = "Attr_Exp_Fen_1_RGB";
                    break;
                case ExpBarType.FEN2:
                    sprite_name = "Attr_Exp_Fen_2_RGB";
                    break;
                case ExpBarType.FEN3:
                    sprite_name = "Attr_Exp_Fen_3_RGB";
                    break;
            }
        }
        else
        {
            switch (eType)
            {
                case ExpBarType.Normal:
                    sprite_name = "UI_exp2_RGB";
                    break;
                case ExpBarType.FEN1:
                    sprite_name = "UI_exp_Fen1_RGB";
                    break;
                case ExpBarType.FEN2:
                    sprite_name = "UI_exp_Fen2_RGB";
                    break;
                case ExpBarType.FEN3:
                    sprite_name = "UI_exp_Fen3_RGB";
                    break;
            }
        }
        return PublicResource.data.GetPermanentSprite(ePermanentAtlasType.MainUI, sprite_name);
    }


    private void SetSliderValue(Slider slider, float newValue, GameObject effGo)
    {

        if (slider == null)
        {
            return;
        }
        // For a slider at 0.2 and a new value of 0.5 the gap is 0.3, which exceeds 0.05, so it
        // animates from 0.2.
        m_AddValue = newValue - slider.value;
        if (m_AddValue <= m_EffShowChangeValue)
        {
            slider.value = newValue;
            m_NeedPlayEff = false;
        }
        else
        {
            m_NeedPlayEff = true;
            // A single set of animation fields is used, so a later call redirects the animation to
            // the newly passed slider.
            m_beginTime = Time.time;
            m_EffSlider = slider;
            m_OldValue = slider.value;
            m_Eff = effGo;
            if (m_Eff != null)
            {
                m_Eff.SetActive(true);
            }
        }
    }
    Slider m_EffSlider;
    GameObject m_Eff;
    private bool m_NeedPlayEff = false;
    private float m_beginTime;
    private float m_OldValue;
    private void UpdateSliderValueWithEff()
    {
        // While no animation is running, HideEff runs every frame.
        if (!m_NeedPlayEff || m_EffSlider == null)
        {
            HideEff();
            return;
        }

        // The bar eases in as 0.5·d·t². With a gap of 0.3 and a show time of 0.5, d is 1.2, so the
        // bar covers 0.15 at 0.5 s and reaches the full gap at about 0.707 s.
        float d = m_AddValue / (m_EffShowTime * m_EffShowTime);
        float t = Time.time - m_beginTime;
        float v = 0.5f * d * t * t;
        if (v > m_AddValue)
        {
            v = m_AddValue;
            m_NeedPlayEff = false;
            // The animation is clamped to the exact gap and stops, and HideEff is scheduled by
            // name after m_EffFinishStayTime seconds.
            Invoke("HideEff", m_EffFinishStayTime);
        }
        m_EffSlider.value = m_OldValue + v;
    }

    private void HideEff()
    {
        if (m_Eff != null)
        {
            m_Eff.SetActive(false);
        }
    }
}
