/*
 * Slides a message bar in from the right, holds it for a stay time, then slides it out to the left
 * and notifies the UI system. Initiate places the bar at x = 1136 and tweens it to 0 over 0.5 s.
 * When that tween completes, Update counts down the stay time by frame delta, then starts a 0.5 s
 * tween to -1136 whose completion calls OnFadeOutEnd. SlideMessageFadeOut skips the wait,
 * rewinding any fade-out tween and notifying at once.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class SlideMessage : MonoBehaviour {

    private static float m_fFadeInXPos = 1136.0f;
    private static float m_fFadeOutXPos = -1136.0f;

    /// <summary>
    /// Static, so every SlideMessage shares one countdown; each Initiate overwrites it with its own
    /// stay time.
    /// </summary>
    private static float m_fCurStayTime = 1.5f;

    /// <summary>
    /// 包含文字的背景条
    /// </summary>
    public GameObject strBkg;
    public uint uiTextID;
    /// <summary>
    /// 文本显示内容
    /// </summary>
    public Text strMessageText;
    /// <summary>
    /// 头像
    /// </summary>
    public Image HeadImg;
    /// <summary>
    /// 文字显示时间
    /// </summary>
    public float fStayTime = 1.5f;
    /// <summary>
    /// 参数
    /// </summary>
    public float fTime;
    /// <summary>
    /// 默认头像
    /// </summary>
    public Sprite sptDefaultHead;
    /// <summary>
    /// 默认头像框材质
    /// </summary>
    public Material matDefaultHead;

    private bool bCountDown;

    /// <summary>
    /// Static field initializers run before instance ones, so this vector already holds x = 1136.
    /// </summary>
    Vector3 m_FadeInPosVec = new Vector3(m_fFadeInXPos, 0.0f, 0.0f);
    private static float m_fFadeStayXPos = 0.0f;
    Tweener tw;

    void Start()
    {
        // Start re-runs Initiate with the current field values, which restarts the slide-in from x
        // = 1136 even if Initiate was called earlier.
        Initiate(uiTextID, strMessageText.text, fStayTime, HeadImg.sprite, HeadImg.material);
    }

    void OnDestroy()
    {
        strBkg = null;
        strMessageText = null;
        HeadImg = null;
        sptDefaultHead = null;
        matDefaultHead = null;
    }

    /// <summary>
    /// 初始化
    /// <param name="TextID">文本ID</param>
    /// <param name="stayTime">停留时间</param>
    /// <param name="spt">头像 Sprite</param>
    /// <param name="mat">头像 Material</param>
    /// </summary>
    public void Initiate(uint TextID, string strMessage, float stayTime, Sprite spt, Material mat)
    {
        uiTextID = TextID;
        fStayTime = stayTime;
        if (HeadImg != null)
        {
            // The custom head is used only when both sprite and material are given; otherwise both
            // defaults apply together.
            if (spt != null && mat != null)
            {
                HeadImg.sprite = spt;
                HeadImg.material = mat;
            }
            else
            {
                HeadImg.sprite = sptDefaultHead;
                HeadImg.material = matDefaultHead;
            }
        }

        m_fCurStayTime = fStayTime;
        Vector3 FadeInFirstPosVec = m_FadeInPosVec;
        this.strBkg.transform.localPosition = FadeInFirstPosVec;
        // The slide-in tween is not stored in tw, so SlideMessageFadeOut can only rewind the
        // fade-out tween.
        Tweener tweener = this.strBkg.transform.DOLocalMoveX(m_fFadeStayXPos,0.5f);
        tweener.OnComplete(OnTextEffectEnd);
        this.strMessageText.text = strMessage;
        bCountDown = false;
    }

    public void SlideMessageFadeOut()
    {
        if(tw != null)
            tw.Rewind(true);//把消失动画重置到初始状态
        OnFadeOutEnd();//直接调用消失后处理代码
    }

    #region DoTween

    void OnTextEffectEnd()
    {
        bCountDown = true;
    }

    void OnFadeOutEnd()
    {
        IUISys iUI = (IUISys)GameKernel.Get(EServiceType.UISys);
        if(null != iUI)
            iUI.SlideMessageFadeOut();
    }

    #endregion
    
    void Update()
    {
        if (bCountDown == true)
        {
            // For example, with a stay of 1.5 s at 60 fps, about 90 frames pass before the
            // fade-out starts; clearing bCountDown then stops it from starting twice.
            if (m_fCurStayTime <= 0)
            {
                tw = this.strBkg.transform.DOLocalMoveX(m_fFadeOutXPos, 0.5f);
                if (tw != null)
                {
                    tw.OnComplete(OnFadeOutEnd);
                }
                bCountDown = false;
            }
            else
            {
                m_fCurStayTime -= Time.deltaTime;
            }
        }
    }
}
