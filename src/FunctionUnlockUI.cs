/*
 * Shows a full-screen unlock notice for a function or a skill, then flies its icon to a target
 * position. Init and InitSkill turn requests into UnlockInfo records, which are either shown at
 * once or queued in two queues, with function entries taken before skill entries. A shown entry
 * waits five seconds or for a background click, then tweens the icon with DOTween. When the tween
 * completes, it raises OnFlyFinish or OnSkillFlyFinish plus the static OnFunctionUnlock, then
 * shows the next queued entry, and if both queues are empty it asks UISys to destroy this UI.
 * Entries queued while the main UI is hidden are released by a coroutine that polls until the main
 * UI appears.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using DG.Tweening;
using UnityEngine.UI;

public class FunctionUnlockUI : MonoBehaviour
{
    /// <summary>
    /// 解锁监听
    /// </summary>
    public static Action<int> OnFunctionUnlock = null;

    private class UnlockInfo
    {
        public FunctionUnlockUI.UnlockType UType;

        /// <summary>
        /// Function config ID, or for skills the spell id cast to int and cast back to uint when
        /// OnSkillFlyFinish is raised.
        /// </summary>
        public int ID;

        /// <summary>
        /// 技能槽
        /// </summary>
        public int CustomParam;

        public string ShowName;

        public string ShowDes;

        public Sprite ShowSprite;

        public Material SpriteMaterial;

        /// <summary>
        /// World position, which Show converts into this object's local space.
        /// </summary>
        public Vector3 FlyTo;

        public string Output()
        {
            return "type = " + UType + ",id = " + ID;
        }
    }

    public enum UnlockType
    {
        Function,
        Skill,
    }

    private float m_fAniTime = 0.5f;

    public Image FuncIcon;

    public Text FuncName;

    public Text FuncDes;

    public CanvasGroup ToHide;

    public CanvasGroup ClickMaskGroup;

    private CyteTia.UISys m_uiSys = null;

    /// <summary>
    /// Seconds a notice stays before flying on its own; a background click cuts it short.
    /// </summary>
    private float waitToFly = 5f;

    //是否正在显示
    private bool m_bShowing = false;

    /// <summary>
    /// Holds the main-UI wait coroutine; it is not reset after finishing, so an instance starts
    /// that wait at most once.
    /// </summary>
    private IEnumerator m_delayShow;

    //队列
    private Queue<UnlockInfo> m_UnlockInfos = new Queue<UnlockInfo>();

    //技能队列
    private Queue<UnlockInfo> m_SkillUnlockInfos = new Queue<UnlockInfo>();

    private UnlockInfo m_curInfo = null;

    private Vector3 m_oriPos = Vector3.zero;
    private Vector3 m_flyTo = Vector3.zero;

    private IEnumerator m_flyEnumerator;

    public event Action<int> OnFlyFinish;

    public event Action<uint, int> OnSkillFlyFinish;

    private void OnDestroy()
    {
        FuncDes = null;
        FuncName = null;
        FuncIcon = null;
        ImageGroup = null;
        ClickMaskGroup = null;
        ToHide = null;
    }

    private void Awake()
    {
        m_uiSys = CyteTia.Framework.Singleton<CyteTia.UISys>.Instance;
        // Caches the icon's starting position so Reset can return it there before each following
        // notice.
        m_oriPos = FuncIcon.transform.localPosition;

        DisableBgMask();
        DisableClickMask();
        ImageGroup.alpha = 0;
    }

    public void Init(pelnelix.FunctionUnlock cfg, Image oriImg, Vector3 flyfrom, Vector3 flyTo, string strName = null)
    {
        UnlockInfo info = new UnlockInfo()
        {
            FlyTo = flyTo,
            ID = cfg.ID,
            ShowSprite = oriImg.sprite,
            SpriteMaterial = oriImg.material,
        };
        CyteTia.IGuideSystem guideSystem = (CyteTia.IGuideSystem)CyteTia.Framework.GameKernel.Get(EServiceType.GuideSystem);
        if (guideSystem != null)
        {
            CyteTia.FunctionUnlockModule funUnlock = guideSystem.GetFunctionUnlockModule();
            if (null != funUnlock)
            {
                // A caller-supplied name, such as a tab name, overrides the configured function
                // name, while the description always comes from config.
                if (!string.IsNullOrEmpty(strName))
                {
                    info.ShowName = strName;
                }
                else
                {
                    info.ShowName = funUnlock.GetFuncUnlockCfgString(cfg.szFunctionName);
                }
                info.ShowDes = funUnlock.GetFuncUnlockCfgString(cfg.szFunctionDes);
            }
        }

        // m_bShowing is set in Show and not cleared in this class, so once a notice has appeared,
        // every later Init is queued and shown by OnAniFinish after the current fly.
        if (!m_bShowing && CheckMainUI())
        {
            Show(info);
        }
        else //MainUI未显示就先存队列
        {
            m_UnlockInfos.Enqueue(info);
        }
    }

    /// <summary>
    /// 检测出现的时候主界面是否已经显示
    /// </summary>
    /// <returns></returns>
    bool CheckMainUI()
    {
        // When the main UI is hidden, this starts the polling coroutine at most once and returns
        // false so the caller queues the entry.
        bool bMainUI = m_uiSys.IsMainUIShowing();

        //延时一帧，等待切换到节点UI显示
        if (!bMainUI && m_delayShow == null)
        {
            m_delayShow = ShowWhenMainUI();
            StartCoroutine(m_delayShow);
        }

        return bMainUI;
    }

    IEnumerator ShowWhenMainUI()
    {
        // Always waits at least one frame, then polls once per frame until the main UI is showing.
        yield return null;

        while (true)
        {
            if (!m_uiSys.IsMainUIShowing())
            {
                yield return null;
            }
            else
            {
                break;
            }
        }

        // If a notice started showing in the meantime, the queues are left to the OnAniFinish
        // chain.
        if (m_bShowing)
            yield break;

        if(m_UnlockInfos.Count > 0)
        {
            UnlockInfo info = m_UnlockInfos.Dequeue();
            if (info != null)
            {
                Reset();
                Show(info);
            }
        }
        else if(m_SkillUnlockInfos.Count > 0)
        {
            UnlockInfo info = m_SkillUnlockInfos.Dequeue();
            if (info != null)
            {
                Reset();
                Show(info);
            }
        }
    }

    public void InitSkill(uint spellid, int slot, string spellName,Sprite spellSprite,Material spellMaterial, Vector3 spellPosition)
    {
        UnlockInfo info = new UnlockInfo()
        {
            UType = UnlockType.Skill,
            CustomParam = slot,
            FlyTo = spellPosition,
            ID = (int)spellid,
            ShowSprite = spellSprite,
            SpriteMaterial = spellMaterial,
            ShowDes = "獲得新技能",
            ShowName = spellName
        };

        m_SkillUnlockInfos.Enqueue(info);

        // Skill entries are always queued first, so even with the main UI visible, a skill notice
        // appears only after the coroutine's one-frame wait.
        if (m_delayShow == null && !m_bShowing)
        {
            m_delayShow = ShowWhenMainUI();
            StartCoroutine(m_delayShow);
        }
    }

    private void Show(UnlockInfo info)
    {
        m_bShowing = true;

        EnableClickMask();
        EnableBgMask();

        ImageGroup.alpha = 1f;

        m_curInfo = info;

        //设置图片
        FuncIcon.sprite = info.ShowSprite;
        FuncIcon.material = info.SpriteMaterial;
        // Turns the world target into this object's local space and sets z to 0 for the local-move
        // tween.
        Vector3 endPos = gameObject.transform.InverseTransformPoint(info.FlyTo);
        m_flyTo = new Vector3(endPos.x, endPos.y, 0f);

        FuncName.text = info.ShowName;
        FuncDes.text = info.ShowDes;

        // Kept so that OnBgClick can stop the pending automatic fly.
        m_flyEnumerator = DelayFly();
        StartCoroutine(m_flyEnumerator);
    }

    private bool m_bAni = false;

    private void EnableClickMask()
    {
        ClickMaskGroup.alpha = 1;
        ClickMaskGroup.blocksRaycasts = true;
        ClickMaskGroup.interactable = true;
    }

    private void DisableClickMask()
    {
        ClickMaskGroup.alpha = 0;
        ClickMaskGroup.blocksRaycasts = false;
        ClickMaskGroup.interactable = false;
    }

    private void EnableBgMask()
    {
        ToHide.alpha = 1f;
        ToHide.blocksRaycasts = true;
        ToHide.interactable = true;
    }

    private void DisableBgMask()
    {
        ToHide.alpha = 0f;
        ToHide.blocksRaycasts = false;
        ToHide.interactable = false;
    }

    IEnumerator DelayFly()
    {
        yield return new WaitForSeconds(waitToFly);

       
        Fly();

    }

    //背景点击
    public void OnBgClick()
    {
        // Clicks during the tween are ignored, so Fly runs only once per notice.
        if (m_bAni)
            return;

        if (m_flyEnumerator != null)
        {
            StopCoroutine(m_flyEnumerator);
        }
        Fly();
    }

    private void Fly()
    {
        // Only the background's alpha drops here; its raycast blocking stays as Show set it.
        ToHide.alpha = 0;

        var tween = FuncIcon.transform.DOLocalMove(m_flyTo, m_fAniTime);
        // The icon jumps to 1.4x scale and shrinks to 1 over the same 0.5 s as the move, so it
        // lands at normal size.
        FuncIcon.transform.localScale = new Vector3(1.4f, 1.4f, 1.4f);
        FuncIcon.transform.DOScale(1f, m_fAniTime);

        tween.OnComplete(OnAniFinish);

        m_bAni = true;
    }

    private void OnAniFinish()
    {
        if (m_curInfo.UType == UnlockType.Function)
        {
            if (OnFlyFinish != null)
            {
                OnFlyFinish((int)m_curInfo.ID);
            }
        }
        else
        {
            if (OnSkillFlyFinish != null)
            {
                OnSkillFlyFinish((uint)m_curInfo.ID, m_curInfo.CustomParam);
            }
        }
        m_bAni = false;

        // Destroy is requested only when nothing is queued; the events below still fire, and the
        // dequeue branches are skipped because both queues are empty.
        if (m_UnlockInfos.Count <= 0 && m_SkillUnlockInfos.Count <= 0)
            CyteTia.Framework.Singleton<CyteTia.UISys>.Instance.DestroyUI(CyteTia.UIID.UIID_FunctionUnlock);

        if (OnFunctionUnlock != null && m_curInfo.UType == UnlockType.Function)
        {
            OnFunctionUnlock((int)m_curInfo.ID);
        }
        // Function entries take priority, so a queued skill waits until the function queue is
        // empty.
        if (m_UnlockInfos.Count > 0)
        {
            UnlockInfo info = m_UnlockInfos.Dequeue();
            if (info != null)
            {
                Reset();
                Show(info);
            }
        }
        else if(m_SkillUnlockInfos.Count > 0)
        {
            UnlockInfo info = m_SkillUnlockInfos.Dequeue();
            if (info != null)
            {
                Reset();
                Show(info);
            }
        }
    }

    private void Reset()
    {
        // Restores the background alpha that Fly lowered and the icon's position; the tween has
        // already returned its scale to 1.
        ToHide.alpha = 1;
        FuncIcon.transform.localPosition = m_oriPos;
    }

    public CanvasGroup ImageGroup;
}
