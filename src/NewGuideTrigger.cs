/*
 * Watches the guide data for one TriggerID and, when a guide's trigger event and conditions match,
 * shows that guide's UI over a click target, optionally under a forced mask. GuideCheck runs from
 * Awake, OnEnable and after guide data is ready; it either starts a guide at once or registers
 * OnEventTrigger for the trigger event, which retries StartGuide each frame through DelayTrigger.
 * StartGuide loads the mask UI (forced guides) or the guide prefab; DelayResetPosition then builds
 * and places the guide UI, and CheckForFinish hooks the finish and cancel conditions. Those
 * handlers end in Finished, which tears everything down and schedules another GuideCheck. The
 * shared state is m_bGuiding, m_info and the coroutine handles, which stay non-null while their
 * coroutine runs.
 */
#define YLM_LOG_ERROR_ON

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

/// <summary>
/// 小教学游戏脚本.
/// </summary>
public class NewGuideTrigger : MonoBehaviour
{
    #region class member;

    /// <summary>
    /// Picks the guide infos this object serves; Guide_null makes GuideCheck do nothing, and
    /// ActiveTarget also switches on it.
    /// </summary>
    public GuideTriggerID TriggerID;
    /// <summary>
    /// Defaults to this gameObject in GuideCheck unless DynamicTrigger is set; StartGuide gives up
    /// while it is null or inactive, and the click finish condition listens on it.
    /// </summary>
    public GameObject GoClickTarget;
    public GameObject GoParent;
    /// <summary>
    /// When set, used as the highlight transform instead of GoClickTarget; it is cast to
    /// RectTransform, so a plain Transform reaches NewGuideUI.Init as null.
    /// </summary>
    public Transform CustomPos;
    /// <summary>
    /// Passed through unchanged to NewGuideUI.Init.
    /// </summary>
    public bool DontOverride;       //默认false, 替代目标位置.
    public Image MaskImage;
    public NewGuideUI.MaskDirection MaskDir;

    public Vector2 HighLightDelta = Vector2.zero;
    /// <summary>
    /// When true, GuideCheck assigns no default targets and OnEnable does not reshow the guide UI.
    /// </summary>
    public bool DynamicTrigger;

    protected IGuideSystem m_guideSystem;
    private List<NewGuideInfo> m_infos;
    /// <summary>
    /// Set once StartGuide passes its checks and cleared by Finished or Canceled; while true,
    /// GuideCheck, StartGuide and CanShowGuide return early.
    /// </summary>
    private bool m_bGuiding;
    protected bool m_bLogicHide; //近逻辑隐藏，不引响遮罩的显示与隐藏。
    /// <summary>
    /// A condition whose Value1 or Value2 equals this matches any event value in CheckTrigger,
    /// OnFinish and OnCancel.
    /// </summary>
    protected int IgnoreValue = 999999;
    /// <summary>
    /// Each coroutine handle below is non-null only while its coroutine runs, and the coroutine
    /// clears it at its end; start sites test it so a second copy is not started.
    /// </summary>
    private IEnumerator m_delayStartEnumerator;
    private IEnumerator triggerEnumerator;

    private GameObject m_goGuideMaskUI;
    /// <summary>
    /// Saved by OnGuideMaskUILoadedBySys before the target is moved under the mask, and read back
    /// by RestoreMaskedTarget.
    /// </summary>
    private Transform m_maskedTarget;
    private Transform m_oriParent;
    private Vector3 m_oriLocalPos;
    private int m_oriSiblingIndex;
    /// <summary>
    /// Guide prefab path cached from the widget type on first load; Finished and Canceled clear it
    /// so the next guide resolves its own path.
    /// </summary>
    protected string m_dynamicPath = string.Empty;

    //小教学UI预设.
    protected GameObject m_goGuideUI;

    private IEnumerator m_DelayResetPositionEnumerator;

    /// <summary>
    /// The guide whose finish and cancel conditions are currently hooked; CheckForFinish sets it
    /// and the end paths clear it.
    /// </summary>
    protected NewGuideInfo m_info;
    private EventTrigger m_trigger;
    /// <summary>
    /// True when GoClickTarget already had an EventTrigger, so cleanup removes only the entry;
    /// false means this class added the component and destroys it.
    /// </summary>
    private bool m_foundEventTirgger;
    private EventTrigger.Entry entry;
    /// <summary>
    /// True when the PointerClick entry already existed, so DelayRemove only removes the OnFinish
    /// listener instead of the whole entry.
    /// </summary>
    private bool m_foundEntry;
    private IEnumerator m_autoTimeEnumerator;
    private IEnumerator m_delayFinishEnumerator;

    #endregion

    #region property;
    public GameObject GoGuideMaskUI
    {
        get { return m_goGuideMaskUI; }
        set { m_goGuideMaskUI = value; }
    }

    public IGuideSystem GuideSystem
    {
        get
        {
            return m_guideSystem;
        }
        set
        {
            m_guideSystem = value;
        }
    }
    public GameObject GoGuideUI
    {
        get
        {
            return m_goGuideUI;
        }
        set
        {
            m_goGuideUI = value;
        }
    }
    #endregion

    #region MonoBehaviour event funcs;

    /// <summary>
    /// Invoke with a positive delay runs GuideCheck on a later frame, after Start and any subclass
    /// OnStart.
    /// </summary>
    private void Awake()
    {
        Invoke("GuideCheck", 0.001f);
    }

    private void Start()
    {
        OnStart();
    }

    protected virtual void OnStart()
    {
    }

    protected virtual void AfterOnDestroy()
    {

    }

    /// <summary>
    /// Waits one frame before checking; clearing the handle lets OnEnable and Finished schedule it
    /// again.
    /// </summary>
    private IEnumerator DelayStart()
    {
        yield return null;
        GuideCheck();
        m_delayStartEnumerator = null;
    }

    /// <summary>
    /// Teardown order: stop listening for data init, unhook the click target, drop every guide
    /// event handler, stop coroutines, run the subclass hook, then release references and destroy
    /// any spawned guide UI.
    /// </summary>
    private void OnDestroy()
    {
        if (m_guideSystem != null)
        {
            m_guideSystem.GuideDataInited -= GuideCheck;
        }
        RemoveEventTrigger();
        EventUnregister();
        StopAllCoroutine();
        AfterOnDestroy();

        MaskImage = null;
        CustomPos = null;
        GoParent = null;
        GoClickTarget = null;
        m_goGuideMaskUI = null;
        m_oriParent = null;
        if (m_goGuideUI != null)
        {
            Destroy(m_goGuideUI);
            m_goGuideUI = null;
        }
        m_trigger = null;
    }

    /// <summary>
    /// Shows the guide UI again after the NPC dialog closes, unless it is hidden by logic.
    /// </summary>
    private void OnUIDestroy(UIID id)
    {
        if (id == UIID.UIID_NPCDialog)
        {
            if (m_goGuideUI != null && !m_goGuideUI.activeInHierarchy && m_bLogicHide == false)
            {
                m_goGuideUI.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Hides the guide UI while the NPC dialog is open, but only for unmasked guides.
    /// </summary>
    private void OnUIOpen(UIID id)
    {
        if (id == UIID.UIID_NPCDialog)
        {
            if (m_goGuideUI != null && m_goGuideMaskUI == null)
            {
                m_goGuideUI.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Unregisters every event type any cached info could have registered (trigger, each finish
    /// condition, cancel), whether or not it was actually registered; nothing to do if GuideCheck
    /// never loaded infos.
    /// </summary>
    private void EventUnregister()
    {
        if (m_infos == null)
        {
            return;
        }

        for(int i = 0; i < m_infos.Count; ++i)
        {
            GuideEventMgr.Unregister((GuideEventID)m_infos[i].Meta.Trigger.Type, OnEventTrigger);
            for (int j = 0; j < m_infos[i].Meta.FinishConditions.Length; ++j)
            {
                GuideEventMgr.Unregister((GuideFinishID)m_infos[i].Meta.FinishConditions[j].Type, OnFinish);
            }
            GuideEventMgr.Unregister((GuideFinishID)m_infos[i].Meta.CancelCondition.Type, OnCancel);
        }
        
        GuideEventMgr.Unregister(GuideEventID.GuideUIClicked, FinishByGuideUIClicked);
    }

    /// <summary>
    /// With a guide in progress, only reshows its UI; otherwise schedules one GuideCheck for the
    /// next frame, never two at once.
    /// </summary>
    void OnEnable()
    {
        if (m_bGuiding && m_goGuideUI != null)
        {
            if (!m_bLogicHide && !DynamicTrigger)
            {
                m_goGuideUI.SetActive(true);
            }
        }
        else
        {
            if (m_delayStartEnumerator == null)
            {
                m_delayStartEnumerator = DelayStart();
                GameKernel.StartMonoCoroutine(m_delayStartEnumerator);
            }
        }
    }

    /// <summary>
    /// Stops every running coroutine without clearing the handles; it is called only from
    /// OnDestroy, after which the handles are not used again.
    /// </summary>
    private void StopAllCoroutine()
    {
        if (m_delayStartEnumerator != null)
        {
            GameKernel.StopMonoCoroutine(m_delayStartEnumerator);
        }
        if (m_delayFinishEnumerator != null)
        {
            GameKernel.StopMonoCoroutine(m_delayFinishEnumerator);
        }
        if (triggerEnumerator != null)
        {
            GameKernel.StopMonoCoroutine(triggerEnumerator);
        }
        if (m_DelayResetPositionEnumerator != null)
        {
            GameKernel.StopMonoCoroutine(m_DelayResetPositionEnumerator);
        }
        if (DelayRemoveCoroutine != null)
        {
            GameKernel.StopMonoCoroutine(DelayRemoveCoroutine);
        }
        if (m_autoTimeEnumerator != null)
        {
            GameKernel.StopMonoCoroutine(m_autoTimeEnumerator);
        }
    }

    /// <summary>
    /// A pending delayed finish is completed at once; otherwise any pending check is cancelled and
    /// the guide UI is hidden without ending the guide, so OnEnable can show it again.
    /// </summary>
    void OnDisable()
    {
        if (m_delayFinishEnumerator != null)
        {
            Finished();
        }
        else
        {
            if (m_delayStartEnumerator != null)
            {
                GameKernel.StopMonoCoroutine(m_delayStartEnumerator);
                m_delayStartEnumerator = null;
            }
            if (m_goGuideUI != null)
            {
                m_goGuideUI.SetActive(false);
            }
        }
    }
    #endregion

    /// <summary>
    /// Runs after data is ready: it fetches the infos for TriggerID once and caches them, then
    /// handles each info by state. None registers for the trigger event unless the trigger is
    /// already met; Start and Guiding restart the guide if its trigger conditions pass; End is
    /// skipped; any other state throws.
    /// </summary>
    protected void GuideCheck()
    {
        if (m_bGuiding == true)
        {
            return;
        }
        if (TriggerID == GuideTriggerID.Guide_null)
        {
            return;
        }
        if (gameObject == null)
        {
            return;
        }
        if (!DynamicTrigger)
        {
            if (GoClickTarget == null)
            {
                GoClickTarget = gameObject;
            }
            if (GoParent == null)
            {
                GoParent = GoClickTarget;
            }
        }
        if (m_guideSystem == null)
        {
            m_guideSystem = (IGuideSystem)GameKernel.Get(EServiceType.GuideSystem);
        }
        // When data is not ready, GuideCheck subscribes itself and returns; the subscription is
        // removed on the next successful pass or in OnDestroy.
        if (!m_guideSystem.IsDataInited())
        {
            m_guideSystem.GuideDataInited += GuideCheck;
            return;
        }
        else
        {
            m_guideSystem.GuideDataInited -= GuideCheck;
        }
        if (m_infos == null)
        {
            m_infos = m_guideSystem.GetGuideInfosByTriggerID(TriggerID);
        }
        if (m_infos == null)
        {
            return;
        }
        for(int i = 0; i < m_infos.Count; ++i)
        {
            NewGuideInfo info = m_infos[i];
            // Subclass filter over infos; the default accepts all.
            if (!CheckRightItem(info))
            {
                continue;
            }
            switch (info.State)
            {
                case GuideState.None:
                    {
                        if (!CanShowGuide(info))
                        {
                            GuideEventMgr.Register((GuideEventID)info.Meta.Trigger.Type, OnEventTrigger);
                        }
                        break;
                    }
                case GuideState.Start:
                    {
                        if (m_guideSystem.CheckGuideTriggerCondition(info.Meta.TriggerConditions))
                        {
                            StartGuide(info);
                        }
                        break;
                    }
                case GuideState.Guiding:
                    {
                        if (m_guideSystem.CheckGuideTriggerCondition(info.Meta.TriggerConditions))
                        {
                            StartGuide(info);
                        }
                        break;
                    }
                case GuideState.End:
                    {
                        break;
                    }
                default:
                    {
                        throw new ArgumentOutOfRangeException();
                    }

            }
        }
    }

    protected virtual bool CheckRightItem(NewGuideInfo info)
    {
        return true;
    }

    /// <summary>
    /// If the trigger is already satisfied, it fires OnEventTrigger with the trigger's own type and
    /// values, which CheckTrigger then matches, and returns true so GuideCheck registers nothing.
    /// Returns false while guiding, so the handler gets registered.
    /// </summary>
    private bool CanShowGuide(NewGuideInfo info)
    {
        if (m_bGuiding)
        {
            return false;
        }
        if (m_guideSystem.CheckConditionByTrigger(info.Meta.Trigger))
        {
            OnEventTrigger(info.Meta.Trigger.Type, info.Meta.Trigger.Value1, info.Meta.Trigger.Value2);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 当小教学被触发
    /// </summary>
    public void OnEventTrigger(int eventId, int var1, int var2)
    {
        // A repeated trigger during a guide only re-enables the parent menu of the target.
        if (m_bGuiding)
        {
            ActiveTarget();
            return;
        }
        // The first non-ended info whose trigger matches and whose conditions pass is marked Start
        // and handed to DelayTrigger. If a trigger coroutine is already running, the info is
        // marked but not started. Example: trigger Type 5, Value1 IgnoreValue, Value2 3 matches
        // event (5, 42, 3) but not (5, 42, 4).
        for (int i = 0; i < m_infos.Count; ++i)
        {
            NewGuideInfo info = m_infos[i];
            if (info == null)
            {
                continue;
            }
            if (info.State == GuideState.End)
            {
                continue;
            }
            if (CheckTrigger(info.Meta.Trigger, eventId, var1, var2) && m_guideSystem.CheckGuideTriggerCondition(info.Meta.TriggerConditions))
            {
                info.State = GuideState.Start;
                if (triggerEnumerator == null)
                {
                    triggerEnumerator = DelayTrigger(info);
                    GameKernel.StartMonoCoroutine(triggerEnumerator);
                }
                break;
            }
        }
    }

    /// <summary>
    /// Retries StartGuide every frame until it sets m_bGuiding, for example while GoClickTarget is
    /// still inactive.
    /// </summary>
    private IEnumerator DelayTrigger(NewGuideInfo newGuideInfo)
    {
        yield return null;
        while (!m_bGuiding)
        {
            StartGuide(newGuideInfo);
            yield return null;
        }
        triggerEnumerator = null;
    }

    /// <summary>
    /// 开启小教学.
    /// </summary>
    protected void StartGuide(NewGuideInfo info)
    {
        // FindTarget lets a subclass resolve the target first, and ActiveTarget opens its parent
        // menu so the activeInHierarchy check below can pass. m_bGuiding is set before any async
        // load so later calls stop early.
        if (m_bGuiding == true)
        {
            return;
        }
        if (info == null)
        {
            return;
        }

        FindTarget(info);
        ActiveTarget();

        if (GoClickTarget == null || !GoClickTarget.activeInHierarchy) //如果对象隐藏. 直接返回.
        {
            return;
        }

        m_bGuiding = true;

        GuideSystem.GuidingStart(info);

        // Forced guides put the system into guiding mode and load the mask through UISys; the mask
        // callback then loads the guide prefab. For WidgetType 13 the guide is marked as guiding
        // but no UI is loaded.
        if (info.Meta.bForce == 1)
        {
            m_guideSystem.StartGuiding();

            UISys uiSys = Singleton<UISys>.Instance;
            uiSys.ReqLoadUI(UIID.UIID_NewGuideMask, OnGuideMaskUILoadedBySys, info);
        }
        else
        {
            if (info.Meta.WidgetType == 13)
            {
                return;
            }
            if (string.IsNullOrEmpty(m_dynamicPath))
            {
                m_dynamicPath =  m_guideSystem.GetGuidePath(info.Meta.WidgetType);
            }
            // Loads asynchronously with info as the custom parameter; OnGuideUILoaded receives it
            // back.
            IResourceManager resourceManager = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
            resourceManager.LoadResource(m_dynamicPath, typeof(GameObject), OnGuideUILoaded, info);
        }
    }

    /// <summary>
    /// For the listed trigger IDs, asks UISys to enable the menu holding GoClickTarget; other IDs
    /// do nothing.
    /// </summary>
    private void ActiveTarget()
    {
        switch (TriggerID)
        {
            case GuideTriggerID.JiNeng:
            case GuideTriggerID.JiaZu:
            case GuideTriggerID.Activity:
            case GuideTriggerID.Fuben:
            case GuideTriggerID.LianDing:
            case GuideTriggerID.Ride:
            case GuideTriggerID.Main_SheHui:
            case GuideTriggerID.Main_XiTong:
                {
                    UISys ui = Singleton<UISys>.Instance;
                    if (ui != null)
                    {
                        ui.EnableParentMenu(GoClickTarget);
                    }
                    break;
                }
        }
    }

    /// <summary>
    /// Subclass hook for choosing GoClickTarget per info; the default keeps the inspector value.
    /// </summary>
    protected virtual void FindTarget(NewGuideInfo info)
    {
        
    }

    #region private func;

    /// <summary>
    /// 小教学遮罩ui加载.
    /// </summary>
    private void OnGuideMaskUILoadedBySys(object para , GameObject go)
    {
        // Adopts the loaded mask, subscribes to its finish-button and end events, resets its local
        // position and scale, and moves the click target under it. It then loads the guide prefab
        // the same way as the unforced path.
        if (go == null || para == null)
        {
            CyteTia.Debug.Error("can not find guide mask or custom Param = null, ");
            return;
        }

        var info = para as NewGuideInfo;
        if (info == null)
            return;

        m_goGuideMaskUI = go;

        GuideMaskUI maskUI = m_goGuideMaskUI.GetComponent<GuideMaskUI>();
        if (maskUI == null)
        {
            return;
        }

        maskUI.FinishBtnShow += OnFinishBtnShow;
        maskUI.MaskEnd += OnMaskEnd;

        // The target, its parent, local position and sibling index are saved before the target is
        // moved under the mask, so Finished or Canceled can put it back exactly where it was.
        m_maskedTarget = GoClickTarget.transform;
        m_oriParent = GoClickTarget.transform.parent;
        m_oriLocalPos = GoClickTarget.transform.localPosition;
        m_goGuideMaskUI.transform.localPosition = Vector3.zero;
        m_goGuideMaskUI.transform.localScale = Vector3.one;

        m_oriSiblingIndex = GoClickTarget.transform.GetSiblingIndex();

        GoClickTarget.transform.SetParent(m_goGuideMaskUI.transform);
        // Under UGUI, the first sibling is drawn before the mask's other children, so those draw
        // over the target.
        GoClickTarget.transform.SetSiblingIndex(0);

        if (string.IsNullOrEmpty(m_dynamicPath))
        {
            m_dynamicPath = m_guideSystem.GetGuidePath(info.Meta.WidgetType);
        }
        IResourceManager resourceManager = (IResourceManager)GameKernel.Get(EServiceType.ResourceManager);
        resourceManager.LoadResource(m_dynamicPath, typeof(GameObject), OnGuideUILoaded, info);
    }

    /// <summary>
    /// Same bookkeeping as the end of DelayResetPosition; m_info equals info after CheckForFinish,
    /// so the group ID recorded is this guide's.
    /// </summary>
    private void OnSlideUILoaded(object para, GameObject go)
    {
        var info = para as NewGuideInfo;
        if (info == null)
        {
            return;
        }
        CheckForFinish(info);
        if (info.Meta.bForce != 1)
        {
            m_guideSystem.ReqAddGuideRecord((int)m_info.Meta.GroupID);
        }
    }

    private void OnSlideUILoaded(NewGuideInfo info)
    {
        CheckForFinish(info);
        if (info.Meta.bForce != 1)
        {
            m_guideSystem.ReqAddGuideRecord((int)m_info.Meta.GroupID);
        }
    }

    /// <summary>
    /// Logs and stops when the load failed. A second load that arrives while placement is still
    /// pending is dropped.
    /// </summary>
    private void OnGuideUILoaded(UnityEngine.Object resource, string error, string resourcePath, object customParam)
    {
        if (resource == null || customParam == null)
        {
            CyteTia.Debug.Error("can not find guide ui or custom Param = null, error = " + error);
            return;
        }

        var info = customParam as NewGuideInfo;
        if (info == null)
        {
            return;
        }

        if (m_DelayResetPositionEnumerator == null)
        {
            m_DelayResetPositionEnumerator = DelayResetPosition(info, resource);
            GameKernel.StartMonoCoroutine(m_DelayResetPositionEnumerator);
        }
    }

    /// <summary>
    /// Waits until end of frame, then reuses an existing guide UI or instantiates the loaded
    /// prefab. It parents the UI to the mask when there is one, else to GoParent. Unforced guides
    /// are recorded here; forced ones are recorded in OnFinishBtnShow.
    /// </summary>
    protected IEnumerator DelayResetPosition(NewGuideInfo info, UnityEngine.Object resource)
    {
        yield return new WaitForEndOfFrame();
        if (m_goGuideUI == null)
        {
            if (resource == null)
            {
                m_DelayResetPositionEnumerator = null;
                yield break;
            }

            m_goGuideUI = Instantiate(resource) as GameObject;
            if (m_goGuideUI == null)
            {
                m_DelayResetPositionEnumerator = null;
                yield break;
            }
        }

        var guideUI = m_goGuideUI.GetComponent<NewGuideUI>();
        if (guideUI != null)
        {

            Transform parentTran = m_goGuideMaskUI != null ? m_goGuideMaskUI.transform : GoParent.transform;
            Transform hlTransform = CustomPos != null ? CustomPos : GoClickTarget.transform;
            guideUI.Init(info, parentTran ,  MaskImage ,  MaskDir , hlTransform as RectTransform, HighLightDelta, DontOverride);
        }

        CheckForFinish(info);
        if (info.Meta.bForce != 1)
        {
            m_guideSystem.ReqAddGuideRecord((int)m_info.Meta.GroupID);
        }
        m_DelayResetPositionEnumerator = null;
    }

    /// <summary>
    /// A previously hooked guide that has not ended goes back to None before info takes its place.
    /// Each finish condition type picks its hook, and an unknown type throws. Example: conditions
    /// FocusOnClick and AfterTime with Value1 5 hook the target click and start a 5 second timer,
    /// and whichever fires first ends the guide.
    /// </summary>
    protected void CheckForFinish(NewGuideInfo info)
    {
        if (m_info != null)
        {
            if (m_info.State != GuideState.End)
            {
                m_info.State = GuideState.None;
            }
        }
        m_info = info;
        for (int i = 0; i < info.Meta.FinishConditions.Length; ++i)
        {
            GuideFinishID t = (GuideFinishID)(info.Meta.FinishConditions[i].Type);
            switch (t)
            {
                case GuideFinishID.None:
                    break;
                case GuideFinishID.FocusOnClick:
                    RegisterClickEvent();
                    break;
                case GuideFinishID.UIPanelOpen:
                case GuideFinishID.NewWeapon:
                case GuideFinishID.TransCountry:
                case GuideFinishID.EmperorItemClick:
                case GuideFinishID.CWLittleMonsterClick:
                case GuideFinishID.CityWarMonsterClick:
                case GuideFinishID.CutFlagBtnClick:
                    GuideEventMgr.Register(t, OnFinish);
                    break;
                case GuideFinishID.AfterTime:
                    FinishByAutoTime(info.Meta.FinishConditions[i].Value1);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        CheckForCancel(info);
    }

    /// <summary>
    /// A cancel AfterTime shares the auto-time timer, so it ends the guide through Finished;
    /// TaskFinish waits for OnCancel; other types hook nothing.
    /// </summary>
    private void CheckForCancel(NewGuideInfo info)
    {

        GuideCancelID t = (GuideCancelID) info.Meta.CancelCondition.Type;
        switch (t)
        {
            case GuideCancelID.AfterTime:
                FinishByAutoTime(info.Meta.CancelCondition.Value1);
                break;
            case GuideCancelID.TaskFinish:
                GuideEventMgr.Register(t, OnCancel);
                break;
        }
    }

    IEnumerator DelayRemoveCoroutine;

    /// <summary>
    /// Stops a pending DelayRemove so it cannot strip the hook being reused, and returns if the
    /// hook is still in place. The found flags record what already existed so cleanup undoes only
    /// what was added here.
    /// </summary>
    private void RegisterClickEvent()
    {
        if (DelayRemoveCoroutine != null)
        {
            GameKernel.StopMonoCoroutine(DelayRemoveCoroutine);
        }
        if (m_trigger != null && entry != null)
        {
            return;
        }
        m_trigger = GoClickTarget.GetComponent<EventTrigger>();
        if (m_trigger == null)
        {
            m_trigger = GoClickTarget.AddComponent<EventTrigger>();
            m_foundEventTirgger = false;
        }
        else
        {
            m_foundEventTirgger = true;
        }
        if (m_trigger.delegates == null)
        {
            m_trigger.delegates = new List<EventTrigger.Entry>();
        }
        entry = m_trigger.delegates.Find(x => x.eventID == EventTriggerType.PointerClick);
        if (entry == null)
        {
            entry = new EventTrigger.Entry() { eventID = EventTriggerType.PointerClick };
            m_trigger.delegates.Add(entry);
        }
        else
        {
            m_foundEntry = true;
        }
        // Uses the BaseEventData overload of OnFinish, which finishes immediately.
        entry.callback.AddListener(OnFinish);
    }

    /// <summary>
    /// A click on the guide UI can end the guide before the timer. Only one timer runs, so the
    /// first duration wins: finish AfterTime 5 with cancel AfterTime 3 runs just the 5 second
    /// timer, because CheckForFinish handles the finish conditions first.
    /// </summary>
    private void FinishByAutoTime(float fTime)
    {
        //此处由于面板一键打开时需要对事件进行改动，因此需要与一般的完成条件的处理一致.
        GuideEventMgr.Register(GuideEventID.GuideUIClicked, FinishByGuideUIClicked);

        if (m_autoTimeEnumerator == null)
        {
            m_autoTimeEnumerator = AutoTimeFinish(fTime);
            GameKernel.StartMonoCoroutine(m_autoTimeEnumerator);
        }
    }

    private void FinishByGuideUIClicked(int eventId, int var1, int var2)
    {
        GuideEventMgr.Unregister(GuideEventID.GuideUIClicked, FinishByGuideUIClicked);
        Finished();
    }

    /// <summary>
    /// Maps the event back to a finish type, then looks for a condition of that type whose values
    /// match, with IgnoreValue as a wildcard. On a match it reports GuideEnd at once and runs
    /// Finished 0.1 seconds later, scheduled only once.
    /// </summary>
    private void OnFinish(int eventId, int var1, int var2)
    {
        if (m_info != null)
        {
            GuideFinishID eventType = GuideEventMgr.ConvertEventIdToGuideFinishId((GuideEventID)eventId);
            for (int i = 0; i < m_info.Meta.FinishConditions.Length; ++i)
            {
                if (m_info.Meta.FinishConditions[i].Type != (int)eventType)
                {
                    continue;
                }
                if (m_info.Meta.FinishConditions[i].Value1 == var1 || m_info.Meta.FinishConditions[i].Value1 == IgnoreValue)
                {
                    if (m_info.Meta.FinishConditions[i].Value2 == var2 || m_info.Meta.FinishConditions[i].Value2 == IgnoreValue)
                    {
                        if (m_delayFinishEnumerator == null)
                        {
                            m_delayFinishEnumerator = DelayFinish(0.1f);
                            GameKernel.StartMonoCoroutine(m_delayFinishEnumerator);
                        }
                        m_guideSystem.GuideEnd(m_info.Id);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Registered only for the cancel type, so only the values are compared; a match ends the guide
    /// through Finished.
    /// </summary>
    private void OnCancel(int eventID, int var1, int var2)
    {
        if (m_info != null)
        {
            if (m_info.Meta.CancelCondition.Value1 == var1 || m_info.Meta.CancelCondition.Value1 == IgnoreValue)
            {
                if (m_info.Meta.CancelCondition.Value2 == var2 || m_info.Meta.CancelCondition.Value2 == IgnoreValue)
                {
                    Finished();
                }
            }
        }
    }

    private IEnumerator DelayFinish(float fTime)
    {
        yield return new WaitForSeconds(fTime);
        GuideEventMgr.Unregister(GuideEventID.GuideUIClicked, FinishByGuideUIClicked);
        Finished();
        m_delayFinishEnumerator = null;
    }

    /// <summary>
    /// The handle is cleared before Finished, so StopAutoTimeFinish inside Finished does not stop
    /// this coroutine while it is running.
    /// </summary>
    private IEnumerator AutoTimeFinish(float fTime)
    {
        yield return new WaitForSeconds(fTime);
        GuideEventMgr.Unregister(GuideEventID.GuideUIClicked, FinishByGuideUIClicked);
        m_autoTimeEnumerator = null;
        Finished();
    }
    /// <summary>
    /// A direct click on the target cancels any pending delayed finish, so Finished does not run a
    /// second time.
    /// </summary>
    private void OnFinish(BaseEventData data)
    {
        if (m_delayFinishEnumerator != null)
        {
            GameKernel.StopMonoCoroutine(m_delayFinishEnumerator);
            m_delayFinishEnumerator = null;
        }
        Finished();
    }

    /// <summary>
    /// Undoes the mask (restoring the target and ending system guiding), destroys the guide UI, and
    /// schedules removal of the click hook. It then reports the guide ended, clears state and the
    /// timer, and schedules a GuideCheck for the next frame so a later guide for this trigger can
    /// start.
    /// </summary>
    protected void Finished()
    {
        if (m_goGuideMaskUI != null)
        {
            RestoreMaskedTarget();
            Singleton<UISys>.Instance.DestroyUI(UIID.UIID_NewGuideMask);
            m_goGuideMaskUI = null;

            m_guideSystem.EndGuiding();
        }
        if (m_goGuideUI != null)
        {
            Destroy(m_goGuideUI);
            m_goGuideUI = null;
        }
        if (m_trigger != null && entry != null)
        {
            if (DelayRemoveCoroutine == null)
            {
                DelayRemoveCoroutine = DelayRemove();
                GameKernel.StartMonoCoroutine(DelayRemoveCoroutine);
            }
        }
        if (m_info != null)
        {
            m_guideSystem.GuideEnd(m_info.Id);
            m_info = null;
        }
        m_bGuiding = false;
        StopAutoTimeFinish();

        m_dynamicPath = string.Empty;
        if (m_delayStartEnumerator == null)
        {
            m_delayStartEnumerator = DelayStart();
            GameKernel.StartMonoCoroutine(m_delayStartEnumerator);
        }
    }

    /// <summary>
    /// Same teardown as Finished, but the info goes back to None instead of being reported as
    /// ended. It leaves the system guiding mode untouched and schedules no new check.
    /// </summary>
    protected void Canceled()
    {
        if (m_goGuideMaskUI != null)
        {
            RestoreMaskedTarget();
            Singleton<UISys>.Instance.DestroyUI(UIID.UIID_NewGuideMask);
            m_goGuideMaskUI = null;
        }
        if (m_goGuideUI != null)
        {
            Destroy(m_goGuideUI);
            m_goGuideUI = null;
        }
        if (m_trigger != null && entry != null)
        {
            if (DelayRemoveCoroutine == null)
            {
                DelayRemoveCoroutine = DelayRemove();
                GameKernel.StartMonoCoroutine(DelayRemoveCoroutine);
            }

        }
        if (m_info != null)
        {
            m_info.State = GuideState.None;
            m_info = null;
        }
        m_bGuiding = false;
        StopAutoTimeFinish();

        m_dynamicPath = string.Empty;
    }

    /// <summary>Moves the target that was reparented under the mask back to where it was.</summary>
    private void RestoreMaskedTarget()
    {
        // Parent is restored before the local position, because SetParent keeps the world position
        // and so changes localPosition.
        if (m_maskedTarget != null)
        {
            m_maskedTarget.SetParent(m_oriParent);
            m_maskedTarget.SetSiblingIndex(m_oriSiblingIndex);
            m_maskedTarget.localPosition = m_oriLocalPos;
            m_maskedTarget = null;
        }
    }

    private void StopAutoTimeFinish()
    {
        if (m_autoTimeEnumerator != null)
        {
            GameKernel.StopMonoCoroutine(m_autoTimeEnumerator);
            m_autoTimeEnumerator = null;
        }
    }

    /// <summary>
    /// Waits until end of frame, so a removal started from inside the click callback happens after
    /// that click dispatch. It then destroys an added EventTrigger, or removes only this listener
    /// from an existing entry, or removes the entry it added.
    /// </summary>
    private IEnumerator DelayRemove()
    {
        yield return new WaitForEndOfFrame();
        if (!m_foundEventTirgger && m_trigger != null)
        {
            Destroy(m_trigger);
        }
        else if (m_trigger != null && m_trigger.delegates != null)
        {
            if (m_foundEntry)
            {
                entry.callback.RemoveListener(OnFinish);
            }
            else
            {
                m_trigger.delegates.Remove(entry);
            }
        }
        entry = null;
        m_trigger = null;
        m_foundEventTirgger = false;
        m_foundEntry = false;
        DelayRemoveCoroutine = null;
    }
    /// <summary>
    /// Immediate cleanup used on destroy and by ClearTarget. It destroys an added EventTrigger, or
    /// removes the stored entry from an existing one.
    /// </summary>
    protected void RemoveEventTrigger()
    {
        if (!m_foundEventTirgger && m_trigger != null)
        {
            Destroy(m_trigger);
        }
        else if (m_trigger != null && m_trigger.delegates != null)
        {
            m_trigger.delegates.Remove(entry);
        }
        entry = null;
        m_trigger = null;
        m_foundEventTirgger = false;
    }

    /// <summary>
    /// Example: cfg Type 5, Value1 10, Value2 IgnoreValue returns true for (5, 10, 7) and false for
    /// (5, 11, 7) or (6, 10, 7).
    /// </summary>
    private bool CheckTrigger(pelnelix.stGuideCondition cfg, int eventId, int var1, int var2)
    {
        if (cfg.Type == eventId)
        {
            if (cfg.Value1 == var1 || cfg.Value1 == IgnoreValue)
            {
                if (cfg.Value2 == var2 || cfg.Value2 == IgnoreValue)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Forced guides are recorded here. Marking the guide End makes GuideCheck skip it and keeps
    /// CheckForFinish from resetting it to None.
    /// </summary>
    private void OnFinishBtnShow()
    {
        m_guideSystem.ReqAddGuideRecord((int)m_info.Meta.GroupID);
        m_info.State = GuideState.End;
    }

    private void OnMaskEnd()
    {
        Finished();
    }

    /// <summary>
    /// Unhooks the click before dropping the reference; a later non-dynamic GuideCheck then
    /// defaults the target back to this gameObject.
    /// </summary>
    protected void ClearTarget()
    {
        if (GoClickTarget != null)
        {
            RemoveEventTrigger();
            GoClickTarget = null;
        }
    }
    #endregion
}
