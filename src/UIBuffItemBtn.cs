/*
 * A buff icon button that forwards pointer clicks to its onUIBuffItemClick delegate and caches its
 * GameObject and RectTransform on first use. Each frame it shows remainingSec in the countdown
 * label while the assigned buff is living and its remainingMicroSec is below 5000, and hides the
 * label otherwise.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using CyteTia;

public class UIBuffItemBtn : MonoBehaviour
, IPointerClickHandler {
    public delegate void OnUIBuffItemClick(UIBuffItemBtn buffItem);

    public UnityEngine.UI.Image                 buffIcon        = null;             // Buff图标
    public UnityEngine.UI.Text                  countDownLabel  = null;             // 倒数计时标签

    public Buff                                 buff            { get; set; }       // Buff对象

    private GameObject                          mSelfGo         = null;
    private RectTransform                       mRectTrans      = null;

    public OnUIBuffItemClick                    onUIBuffItemClick = null;

    private GameObject                          mCountDownLabelGo = null;

    /// <summary>
    /// Cached on first access; the controller uses it to show and hide the button.
    /// </summary>
    public GameObject selfGo {
        get {
            if (mSelfGo == null)
            {
                mSelfGo = this.gameObject;
            }
            return mSelfGo;
        }
    }

    public RectTransform rectTrans {
        get {
            if (mRectTrans == null)
            {
                mRectTrans = GetComponent<RectTransform>();
            }
            return mRectTrans;
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // With no subscriber the click does nothing.
        if (onUIBuffItemClick != null)
        {
            onUIBuffItemClick(this);
        }
    }

    void Awake()
    {
        if (countDownLabel != null)
        {
            // Without a label the Update countdown logic never runs.
            mCountDownLabelGo = countDownLabel.gameObject;
        }
    }

	// Update is called once per frame
	void Update ()
    {
        if (buff != null && countDownLabel != null && mCountDownLabelGo != null)
        {
            if (buff.isLiving)
            {
                if (buff.remainingMicroSec < 5000f)
                {
                    // The activeSelf checks avoid calling SetActive every frame.
                    if (!mCountDownLabelGo.activeSelf)
                    {
                        mCountDownLabelGo.SetActive(true);
                    }

                    countDownLabel.text = buff.remainingSec.ToString();
                }
                else
                {
                    if (mCountDownLabelGo.activeSelf)
                    {
                        mCountDownLabelGo.SetActive(false);
                    }
                }
            }
            else
            {
                if (mCountDownLabelGo.activeSelf)
                {
                    mCountDownLabelGo.SetActive(false);
                }
            }
        }
    }

    void OnDestroy()
    {
        buffIcon = null;
        countDownLabel = null;
        mSelfGo = null;
        mRectTrans = null;
    }

    /// <summary>
    /// Clearing the sprite means a re-enabled button shows no icon until the controller assigns one
    /// again.
    /// </summary>
    void OnDisable()
    {
        if (buffIcon != null)
        {
            buffIcon.sprite = null;
        }
    }
}
