/*
 * Lays out one guide overlay around a target RectTransform: a text area placed beside it, an
 * optional mask region, a click area and a highlight loaded asynchronously. Init picks forced or
 * free setup, each of which sets the parent, the text and a CalOffset-based placement; Init then
 * stores the target and starts loading the highlight. OnHighLightLoaded sizes the highlight
 * through SetHighLight_free once the prefab arrives. Update calls RefreshPos when the followed
 * target has moved. OnClick reports GuideUIClicked, and auto guides send a click to the overlay
 * after a countdown.
 */
using System;
using System.Collections;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;
using Image = UnityEngine.UI.Image;

/// <summary>
/// 新手引导界面UI组件
/// </summary>
public class NewGuideUI : MonoBehaviour
{
    #region CfgExport

    public enum WidgetOrientation
    {
        Up,
        Down,
        Left,
        Right,
        LeftUp,
        RightUp,
        LeftDown,
        RightDown,
    }

    public enum MaskDirection
    {
        None,
        Hori,
        Vert,
        Both,
    }

    #endregion

    public Text Des;
    //引导文本相对目标位置的方位，默认为上
    public WidgetOrientation Orientation;
    //偏离目标对象的偏移量
    public Vector2 Offset;
    //高亮区域的图片
    public Image HighLight;
    //文本区域，包含操作提示和图标的节点transform（需要调整目标高亮位置）
    public Transform TextArea;
    //逻辑遮罩，只负责提供不接收事件的区域
    public GameObject GoMask;
    //粒子特效
    public UIFlyParticle flyEffect;

    public Image clickArea;
    /// <summary>
    /// clickArea is moved onto this rect's center, with pivot correction, whenever the positions
    /// are set.
    /// </summary>
    public RectTransform rtClickAreaAlignTarget;

    private Transform m_target;
    /// <summary>
    /// Last seen target position; Update compares the target against it to decide when to lay out
    /// again.
    /// </summary>
    private Vector3 m_oldPos;
    private Image m_maskImage;
    private IGuideSystem m_guideSystem;
    private GameObject m_goHighLight;

    private RectTransform m_rtTarget;
    /// <summary>
    /// Highlight size kept from Init; zero means GetSizeDelta sizes the highlight from the target.
    /// </summary>
    private Vector2 m_highLightDelta;
    

    //左右方向、上下方向的遮罩偏移值
    private int maskPadding = 20;
    /// <summary>
    /// Number of pixels the pulsing highlight grows by in HightEffect, converted to a scale for
    /// each axis.
    /// </summary>
    private int m_delta = 12;
    private float duration = 0.5f;
    /// <summary>
    /// Extra size added to the highlight; it stays zero unless the loaded prefab carries a
    /// HighLightPadding component.
    /// </summary>
    private Vector2 m_highLightPadding = Vector2.zero;

    /// <summary>
    /// 设置跟随目标
    /// </summary>
    /// <param name="target"></param>
    public void SetTargetTransform(Transform target)
    {
        m_target = target;
        m_oldPos = m_target.position;
    }

    private IGuideSystem GetGuideSystem()
    {
        // Resolved on first use and cached; LoadHighLight reads the field directly and relies on
        // Init having called this first through the forced or free setup.
        if(m_guideSystem==null)
            m_guideSystem = (IGuideSystem)GameKernel.Get(EServiceType.GuideSystem);

        return m_guideSystem;
    }

    public void SetMaskImage(Image img , MaskDirection maskDir)
    {
        if(GoMask == null)
            return;
        
        m_maskImage = img;
        var imag = GoMask.GetComponent<UnityEngine.UI.Image>();
        if (imag != null)
        {
            imag.enabled = true;
        }
        var mask = GoMask.GetComponent<UnityEngine.UI.Mask>();
        if (mask != null)
        {
            mask.enabled = true;
        }

        var rtMaskBtn = m_maskImage.rectTransform;
        // Hori grows the mask vertically by the text area's height plus maskPadding on both sides;
        // any other direction grows it horizontally by the text area's width. Example: a 100x50
        // button with a 60-high text area gives a 100x210 mask.
        if (maskDir == MaskDirection.Hori)
        {
            var rt = this.TextArea.transform as RectTransform;
            (this.GoMask.transform as RectTransform).sizeDelta = rtMaskBtn.sizeDelta + new Vector2(0, (rt.sizeDelta.y + maskPadding)*2);
            this.GoMask.transform.position = this.m_maskImage.transform.position;

            
            
            // Moves from the mask image's pivot to its center, the same way GetPivotOffset does.
            // Example: pivot (0,1) on a 100x50 image shifts the mask by (50, -25).
            var offset = new Vector3((float) (0.5 - rtMaskBtn.pivot.x)*rtMaskBtn.sizeDelta.x, (float) (0.5 - rtMaskBtn.pivot.y)*rtMaskBtn.sizeDelta.y, 0);
            GoMask.transform.localPosition += offset;
        }
        else
        {
            var rt = this.TextArea.transform as RectTransform;
            (this.GoMask.transform as RectTransform).sizeDelta = rtMaskBtn.sizeDelta + new Vector2((rt.sizeDelta.x + maskPadding) * 2 , 0);
            this.GoMask.transform.position = this.m_maskImage.transform.position;

            var offset = new Vector3((float)(0.5 - rtMaskBtn.pivot.x) * rtMaskBtn.sizeDelta.x, (float)(0.5 - rtMaskBtn.pivot.y) * rtMaskBtn.sizeDelta.y, 0);
            GoMask.transform.localPosition += offset;
        }
    }

    void OnDestroy()
    {
        // Drops every reference to scene objects and components when the overlay is destroyed.
        Des = null;
        HighLight = null;
        TextArea = null;
        GoMask = null;
        flyEffect = null;
        clickArea = null;
        rtClickAreaAlignTarget = null;

       

        m_target = null;
        m_maskImage = null;
        m_goHighLight = null;
        m_rtTarget = null;
    }

    public void Awake()
    {
        // In the editor outside play mode, Offset is computed against a zero-size target, which
        // places the widget half its own size away.
        if(Application.isPlaying == false)
            CalOffset(Vector2.zero);
    }

    public void Start()
    {

    }

    // Update is called once per frame
    public void Update()
    {
        if (m_target != null && m_oldPos != m_target.position)
        {
          RefreshPos();
          m_oldPos = m_target.localPosition;
        }
    }

    public void OnClick()
    {
        GuideEventMgr.Notify(GuideEventID.GuideUIClicked, 0, 0);
    }

    public void RefreshPos()
    {
        // TextArea, the click area and the highlight all go to the target's center; TextArea then
        // takes Offset on top of that.
        this.TextArea.transform.position = this.m_target.transform.position;
        //对齐点矫正
        var curRt = this.m_target.transform as RectTransform;
        this.TextArea.transform.localPosition += GetPivotOffset(curRt);

        this.TextArea.transform.localPosition += new Vector3(Offset.x, Offset.y, 0);

        if (clickArea != null && rtClickAreaAlignTarget != null)
        {
            this.clickArea.transform.position = this.rtClickAreaAlignTarget.position;
            //对齐点矫正
            this.clickArea.transform.localPosition += GetPivotOffset(rtClickAreaAlignTarget);
        }
            

        if (HighLight != null)
        {
            this.HighLight.transform.position = this.m_target.transform.position;
            this.HighLight.transform.localPosition += GetPivotOffset(this.m_target.transform as RectTransform);
        }
    }

    [ContextMenu("CalOffset")]
    public void CalOffset(Vector2 targetSize)
    {
        var rt = this.gameObject.transform as RectTransform;
        if (rt != null)
        {
            switch (this.Orientation)
            {
                case WidgetOrientation.Up:
                    this.Offset = new Vector2(0, (rt.sizeDelta.y + targetSize.y) / 2);
                    break;

                case WidgetOrientation.Down:
                    this.Offset = new Vector2(0, -(rt.sizeDelta.y + targetSize.y) / 2);
                    break;

                case WidgetOrientation.Left:
                    this.Offset = new Vector2(-(rt.sizeDelta.x + targetSize.x) / 2, 0);
                    break;

                case WidgetOrientation.Right:
                    this.Offset = new Vector2((rt.sizeDelta.x + targetSize.x) / 2, 0);
                    break;

                case WidgetOrientation.LeftUp:
                    this.Offset = new Vector2(-(rt.sizeDelta.x + targetSize.x) / 2, (rt.sizeDelta.y + targetSize.y) / 2);
                    break;

                case WidgetOrientation.RightUp:
                    this.Offset = new Vector2((rt.sizeDelta.x + targetSize.x) / 2, (rt.sizeDelta.y + targetSize.y) / 2);
                    break;

                case WidgetOrientation.LeftDown:
                    this.Offset = new Vector2(-(rt.sizeDelta.x + targetSize.x) / 2, -(rt.sizeDelta.y + targetSize.y) / 2);
                    break;

                case WidgetOrientation.RightDown:
                    this.Offset = new Vector2((rt.sizeDelta.x + targetSize.x) / 2, -(rt.sizeDelta.y + targetSize.y) / 2);
                    break;

                default:
                    // Any value outside the eight orientations throws.
                    throw new ArgumentOutOfRangeException();
            }
        }
    }

    public void SetText(string text)
    {
        this.Des.text = text;    
    }

    public void InitForAuto(GameObject go , string text, int waitTime , int delayTime)
    {
        this.StartCoroutine(this.DownCount(go, text,  waitTime , delayTime));
    }

    private void HightEffect()
    {
        if (HighLight != null)
        {
            RectTransform rt = this.HighLight.transform as RectTransform;
            if (rt)
            {
                // Converts the pixel growth into a scale. Example: a 120-wide highlight scales to
                // 1.1 in x, so the pulse adds m_delta pixels.
                float scaleX = 1.0f + m_delta / rt.sizeDelta.x;
                float scaleY = 1.0f + m_delta / rt.sizeDelta.y;

                var tweenerScalex = this.HighLight.transform.DOScaleX(scaleX, duration);
                var tweenerScaley = this.HighLight.transform.DOScaleY(scaleY, duration);

                this.HighLight.color = new Color(1,1,1, 0.5f);
                var tweenerColor = this.HighLight.DOColor(new Color(1, 1, 1, 1f), duration);

                // -1 repeats forever; Yoyo swings alpha between 0.5 and 1 and the scale between 1
                // and the grown size.
                tweenerColor.SetLoops(-1,LoopType.Yoyo);
                tweenerScalex.SetLoops(-1, LoopType.Yoyo);
                tweenerScaley.SetLoops(-1, LoopType.Yoyo);
            }
        }
    }

    private void DynamicParticleEffect()
    {

        if (flyEffect != null)
        {
            // Particles are anchored to HighLight, so HighLight must be set whenever flyEffect is;
            // OnHighLightLoaded assigns both before calling this.
            flyEffect.anchorPos = HighLight.rectTransform;
            flyEffect.Play();
        }

    }

    /// <summary>
    /// Shows the text, waits delayTime seconds, then shows the text followed by the seconds left,
    /// once per second, and finally sends a pointer click to go. Example: waitTime 3 shows text3,
    /// text2 and text1 over three seconds, then clicks.
    /// </summary>
    private IEnumerator DownCount(GameObject go,string text , int waitTime , int delayTime)
    {
        Des.text = text;
        yield return new WaitForSeconds(delayTime);
        while(waitTime>0)
        {
            Des.text = text + waitTime.ToString();
            yield return new WaitForSeconds(1f);
            waitTime--;
        }

        PointerEventData pointer = new PointerEventData(EventSystem.current);
        ExecuteEvents.Execute(go, pointer, ExecuteEvents.pointerClickHandler);
	}


    public void Init(NewGuideInfo info, Transform parentTran, Image maskImg, MaskDirection maskDir, RectTransform rtTarget , Vector2 highLightDelta, bool DontOverride)
    {
        // IsForceGuide selects forced setup (text area at the target plus Offset, and a safe wait
        // on the mask) or free setup (canvas sorting, mask and pivot-corrected placement).
        if (info.IsForceGuide())
        {
            ForceGuideInit(info, parentTran, maskImg, maskDir, rtTarget , highLightDelta);
        }
        else
        {
            FreeGuideInit(info, parentTran, maskImg, maskDir, rtTarget, highLightDelta, DontOverride);
        }
        m_rtTarget = rtTarget;
        SetTargetTransform(rtTarget);
        m_highLightDelta = highLightDelta;
        LoadHighLight(info);

        // A target that is hidden in the hierarchy hides the whole overlay.
        if (!rtTarget.gameObject.activeInHierarchy)
            this.gameObject.SetActive(false);
    }

    void LoadHighLight(NewGuideInfo info)
    {
        // Only one highlight is loaded per instance; later Init calls reuse it.
        if (m_goHighLight != null)
            return;
        string highLightPath = m_guideSystem.GetGuidePath(info.Meta.HighLightType);
        var resourceManager = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
        // The highlight type is passed as customParam so that OnHighLightLoaded can branch on it.
        resourceManager.LoadResource(highLightPath, typeof(GameObject), OnHighLightLoaded,
            info.Meta.HighLightType, true, false);
    }


    void OnHighLightLoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
	{
	    // A failed load or a missing type leaves the overlay without a highlight.
	    if (resource == null || customParam == null)
	        return;

        m_goHighLight =  GameObject.Instantiate(resource) as GameObject;
        if (m_goHighLight == null)
            return;

	    ushort hightLightType = 0;
        if (customParam !=null)
            hightLightType = (ushort) customParam;


        // Parented next to TextArea so that it shares the text area's coordinate space.
        m_goHighLight.transform.SetParent(this.TextArea.transform.parent);
        m_goHighLight.transform.localScale = Vector3.one;
        m_goHighLight.transform.localPosition = Vector3.zero;


        // For type 103 the particle effect is taken from the prefab and its sorting order is set
        // one above this canvas.
        if (hightLightType == 103)
        {
            flyEffect = m_goHighLight.GetComponentInChildren<UIFlyParticle>();

            var canvas = GetComponent<Canvas>();
            var orderSetCompo = m_goHighLight.GetComponentInChildren<UIEffectSortingOrder>();

            if (canvas!=null && orderSetCompo!=null)
            {
                orderSetCompo.ResetOrder(canvas.sortingOrder+1);
            }
        }

        // HighLight becomes the first Image found in the prefab, replacing any Image assigned
        // before.
        this.HighLight = m_goHighLight.GetComponentInChildren<Image>();

        HighLightPadding padding = m_goHighLight.GetComponentInChildren<HighLightPadding>();
        if (padding != null)
            m_highLightPadding = padding.padding;

        SetHighLight_free(m_rtTarget, m_highLightDelta);
        DynamicParticleEffect();
	}

    public Vector2 GetHighLightPadding()
    {
        return m_highLightPadding;
    }

    void ForceGuideInit(NewGuideInfo info, Transform parentTran, Image maskImg, MaskDirection maskDir, RectTransform rtTarget , Vector2 highLightDelta)
    {
        var guideSystem = GetGuideSystem();
        if (guideSystem == null)
            return;

        var maskUI = parentTran.GetComponent<GuideMaskUI>();
        // When bAuto is 1, a countdown clicks this overlay itself, and the mask waits out the
        // delay plus the countdown; otherwise the mask wait is a fixed 10.
        if (info.Meta.bAuto == 1)
        {
            this.InitForAuto(this.gameObject,
                            guideSystem.GetNewGuideString(info.Meta.Text),
                             info.Meta.AutoWaiting,
                             info.Meta.DelayShowTime);

            maskUI.WaitForSafeCD(info.Meta.DelayShowTime+ info.Meta.AutoWaiting);
        }
        else
        {
            Des.text = guideSystem.GetNewGuideString(info.Meta.Text);
            maskUI.WaitForSafeCD(10);
        }

        this.transform.SetParent(parentTran);
        this.transform.localScale = Vector3.one;
        this.transform.localPosition = Vector3.zero;

        this.CalOffset(rtTarget.sizeDelta);


        // Places the text area at the target's position in this transform's local space, then adds
        // Offset, without the pivot correction the free path applies.
        this.TextArea.transform.localPosition = this.transform.InverseTransformPoint(rtTarget.position);
        this.TextArea.transform.localPosition += new Vector3(Offset.x, Offset.y, 0);
    }

    void FreeGuideInit(NewGuideInfo info, Transform parentTran, Image maskImg, MaskDirection maskDir,RectTransform rtTarget , Vector2 highLightDelta, bool DontOverride)
    {
        var guideSystem = GetGuideSystem();
        if (guideSystem == null)
            return;

        Des.text = guideSystem.GetNewGuideString(info.Meta.Text);

        this.transform.SetParent(parentTran);
        this.transform.localScale = Vector3.one;
        this.transform.localPosition = Vector3.zero;


        // Unless DontOverride is set, this canvas is drawn two orders above the first canvas found
        // from parentTran upward that overrides sorting with a nonzero order. Example: a parent
        // canvas at order 5 gives 7.
        if (!DontOverride)
        {
            var canvas = GetComponent<Canvas>();
            if (canvas != null)
            {
                var parentCanvas = parentTran.GetComponentsInParent<Canvas>();
                int count = parentCanvas.Length;
                for (int i = 0; i < count; i++)
                {
                    if (parentCanvas[i].overrideSorting && parentCanvas[i].sortingOrder != 0)
                    {
                        canvas.overrideSorting = true;
                        canvas.sortingOrder = parentCanvas[i].sortingOrder + 2;
                        break;
                    }
                }
            }
        }

        if (maskImg != null && maskDir != MaskDirection.None)
            SetMaskImage(maskImg , maskDir);


        // Offset is computed from the same size the highlight will use, so the text sits outside
        // the highlighted area.
        CalOffset(GetSizeDelta(highLightDelta, rtTarget));


        this.TextArea.transform.position = rtTarget.transform.position;
        //对齐点矫正
        this.TextArea.transform.localPosition += GetPivotOffset(rtTarget);

        this.TextArea.transform.localPosition += new Vector3(Offset.x, Offset.y, 0);


        if (clickArea != null && rtClickAreaAlignTarget != null)
        {
            this.clickArea.transform.position = this.rtClickAreaAlignTarget.position;
            //对齐点矫正
            this.clickArea.transform.localPosition += GetPivotOffset(rtClickAreaAlignTarget);
        }
    }

    void SetHighLight_free(RectTransform rtTarget , Vector2 highLightDelta)
    {
        if (HighLight == null || rtTarget==null)
            return;

        this.HighLight.transform.position = rtTarget.transform.position;
        this.HighLight.transform.localPosition += GetPivotOffset(rtTarget);

        // The highlight takes the size from GetSizeDelta, either the target's size or the explicit
        // delta, plus the prefab padding.
        this.HighLight.rectTransform.sizeDelta = GetSizeDelta(highLightDelta, rtTarget);
        this.HighLight.rectTransform.sizeDelta += GetHighLightPadding();

        DynamicParticleEffect();
    }

    Vector3 GetPivotOffset(RectTransform rtTarget)
    {
        // Shifts from a rect's pivot to its center. Example: a 100x40 rect with pivot (1,0) gives
        // (-50, 20), and a centered pivot gives zero.
        return new Vector3((float)(0.5 - rtTarget.pivot.x) * rtTarget.sizeDelta.x, (float)(0.5 - rtTarget.pivot.y) * rtTarget.sizeDelta.y, 0);
    }

    Vector2 GetSizeDelta(Vector2 highLightDelta , RectTransform rtTarget)
    {
        // A zero delta means the size comes from the target; any nonzero delta is used as given.
        if (highLightDelta == Vector2.zero)
        {
            //特殊情况处理
            if (rtTarget.anchorMin == Vector2.zero && rtTarget.anchorMax == Vector2.one)
            {
                // For a fully stretched target, the size is the parent's sizeDelta plus offsetMax
                // minus offsetMin. Example: a 300x100 parent with offsets (10,10) and (-10,-10)
                // gives 280x80. Without a RectTransform parent, the zero delta is returned.
                var parent = rtTarget.parent.transform as RectTransform;
                if (parent != null)
                    return parent.sizeDelta + 
                        new Vector2(rtTarget.offsetMax.x - rtTarget.offsetMin.x , rtTarget.offsetMax.y - rtTarget.offsetMin.y);
            }
            else
            {
                return rtTarget.sizeDelta;
            }
        }

        return highLightDelta;
    }
}
