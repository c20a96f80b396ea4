/*
 * Hides a function entry until its configured unlock conditions are met, then plays the unlock
 * animation and reveals the entry. After a slightly delayed Init it caches the hero and task
 * system and checks the config's conditions. While still locked, it hides the entry and listens
 * for level changes and task completions, either of which calls Trigger. Trigger asks the shared
 * FunctionUnlockUI to fly the icon, and that UI's OnFlyFinish callback shows the entry and sets
 * m_bFuncUnlocked. A static tab-unlock event takes a separate path that shows the same UI with a
 * custom name, and OnDestroy removes the hero, task and tab-unlock handlers.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using pelnelix;
using CyteTia;
using CyteTia.Framework;

[RequireComponent(typeof(SphereCollider))]
public class FunctionUnlockTrigger : MonoBehaviour
{
    //对应的表里面的配置
    [FunctionUnlockIDAttribute] // 添加Function列表下拉菜单
    public int CfgId;

    [Header("控制显隐")]
    public GameObject FunctionEntry;

    [Header("控制图片与飞行目的地")]
    public Image IconImage;

    //角色
    private PlayerActor m_hero = null;

    private ITaskSystem m_taskSystem = null;

    //配置
    private FunctionUnlock m_cfg = null;

    //是否已经解锁
    private bool m_bFuncUnlocked = false;

    /// <summary>
    /// Set once UnlockProcess has run so repeated triggers, such as both condition slots matching
    /// or a level and a task event together, request the UI only once; it is not cleared in the
    /// shown code.
    /// </summary>
    private bool bUnlockIng = false;


    private void Start()
    {
        //延迟一点，之前因为预设创建时机的原因会导致查找不到preferMenu
        Invoke("Init", 0.001f);
    }

    /// <summary>
    /// IsUnlock runs first because it also fills m_cfg, which the level and task handlers read;
    /// listeners are registered only when it returns false, and it only returns false after m_cfg
    /// is set.
    /// </summary>
    private void Init()
    {
        //cache一些东西
        m_hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHeroPlayer();

        m_taskSystem = (ITaskSystem)GameKernel.Get(EServiceType.TaskSystem);

        if (!IsUnlock())
        {
            FunctionEntry.SetActive(false);

            EventRegister();
        }
        else
        {
            m_bFuncUnlocked = true;
        }

        //引导到特定Tab后
        FunctionUnlockModule.TabUnlockEventHandler += OnTabUnlockEvent;
    }

    /// <summary>
    /// Waits for the end of the current frame, then runs Init.
    /// </summary>
    IEnumerator DelayInit()
    {
        yield return new WaitForEndOfFrame();
        Init();
    }

    private void EventRegister()
    {
        if (m_hero != null)
        {
            m_hero.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnChangeIntAttr);
        }
        if (m_taskSystem != null)
        {
            m_taskSystem.eventOnTaskFinish.RegisterHandler(OnTaskFinish);
        }
    }
    private void OnTaskFinish(TaskData data)
    {
        // Checks both condition slots against the finished task id; a match in either triggers,
        // and a double match is absorbed by the bUnlockIng guard.
        for (int i = 0; i < 2; ++i)
        {
            if (
                m_cfg.Conditions[i].Type == 2 //任务
                && m_cfg.Conditions[i].Value == data.TaskBase.iTaskID //该任务
                )
            {
                Trigger();
            }
        }
    }

    private void EventUnRegister()
    {
        if (m_hero != null)
        {
            m_hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnChangeIntAttr);
        }
        if (m_taskSystem != null)
        {
            m_taskSystem.eventOnTaskFinish.UnregisterHandler(OnTaskFinish);
        }

        FunctionUnlockModule.TabUnlockEventHandler -= OnTabUnlockEvent;
    }

    public enum EnmFunId
    {
        FuLi,
        ShangCheng,
        JiNeng
    }
    private void OnTabUnlockEvent(int entryId,string strName)
    {
        if (entryId == CfgId)
        {
            TabUnlockProcess(strName);
        }
    }    

    /// <summary>
    /// 检查该功能按钮是否解锁
    /// </summary>
    /// <returns></returns>
    private bool IsUnlock()
    {
        //读配置
        IGuideSystem guideSystem = (IGuideSystem)GameKernel.Get(EServiceType.GuideSystem);
        // A missing guide system, module or config entry counts as unlocked, so the entry stays
        // visible and no listeners are registered.
        if (guideSystem == null)
            return true;

        FunctionUnlockModule funUnlock = guideSystem.GetFunctionUnlockModule();
        if (null == funUnlock)
            return true;

        FunctionUnlock cfg = funUnlock.GetFunctionUnlock(CfgId);
        if (null == cfg)
            return true;

        m_cfg = cfg;

        //以最小的条件为准
        bool bMinUnlock = false;
        //最多两个条件
        for (int i = 0; i < 2; ++i)
        {
            // Slots are OR-ed, so a hero at level 12 with a level-10 slot unlocks even if the
            // other slot's task is unfinished; the array must hold at least two entries, and an
            // unrecognised type throws.
            switch ((ENM_FUNCUNLOCK_CDNTYPE)cfg.Conditions[i].Type)
            {
                // An empty slot contributes nothing, so a config whose two slots are both empty
                // stays locked.
                case ENM_FUNCUNLOCK_CDNTYPE.FUNCUNLOCK_NONE:
                    break;
                //等级
                case ENM_FUNCUNLOCK_CDNTYPE.FUNCUNLOCK_LEVEL:
                    if (m_hero != null)
                    {
                        int nLevel = m_hero.Attribute.GetIntAttribute((int)DepletableSingleAttrDefine.Level);
                        if (nLevel >= cfg.Conditions[i].Value)
                        {
                            bMinUnlock = true;
                        }
                    }
                    break;
                //任务
                case ENM_FUNCUNLOCK_CDNTYPE.FUNCUNLOCK_TASK:
                    if (
                        m_taskSystem != null
						&&m_taskSystem.IsTaskAllFinished(cfg.Conditions[i].Value)
                        )
                    {
                        bMinUnlock = true;
                    }
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        return bMinUnlock;
    }

    private void OnDestroy()
    {
        // Unregisters before clearing m_hero, since EventUnRegister needs it to reach the
        // attribute event.
        EventUnRegister();

        //清除引用
        FunctionEntry = null;
        IconImage = null;
        m_hero = null;
        m_cfg = null;
    }

    private void OnChangeIntAttr(int iType, int iOld, int iNew)
    {
        //无需过多监听
        if (m_bFuncUnlocked)
            return;

        //是等级
        if (iType == (int)DepletableSingleAttrDefine.Level)
        {
            for (int i = 0; i < 2; ++i)
            {
                // Raw type 1 is matched against the new level, so a slot value of 10 fires on
                // reaching 10 or any later rise until the fly finishes and sets m_bFuncUnlocked.
                if (m_cfg.Conditions[i].Type == 1 && m_cfg.Conditions[i].Value <= iNew)
                {
                    Trigger();
                }
            }
        }
    }

    private void Trigger()
    {
        //解锁执行
        UnlockProcess();
    }

    /// <summary>
    /// 启动解锁表现
    /// </summary>
    private void UnlockProcess()
    {
        if (bUnlockIng)
            return;

        //加载UI
        GameObject goUI = Singleton<UISys>.Instance.GetUI(UIID.UIID_FunctionUnlock);
        // An unloaded UI is requested asynchronously with OnUIOpen as the callback; otherwise
        // OnUIOpen runs at once with the existing instance, so triggers share one
        // FunctionUnlockUI.
        if (goUI == null)
        {
            Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_FunctionUnlock, OnUIOpen);
        }
        else
        {
            OnUIOpen(null, goUI);
        }

        bUnlockIng = true;
    }

    /// <summary>
    /// Uses the same load-or-reuse path as UnlockProcess but passes the tab name as the callback
    /// parameter, and has no bUnlockIng guard, so each matching tab event sends another request.
    /// </summary>
    private void TabUnlockProcess(string strName)
    {
        GameObject goUI = Singleton<UISys>.Instance.GetUI(UIID.UIID_FunctionUnlock);
        if (goUI == null)
        {
            Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_FunctionUnlock, OnUIOpenForTab,strName);
        }
        else
        {
            OnUIOpenForTab(strName,goUI);
        }
    }

    void OnUIOpenForTab(object para, GameObject go)
    {
        if (go == null)
            return;

        FunctionUnlockUI unlockUI = go.GetComponent<FunctionUnlockUI>();
        if (unlockUI == null)
            return;

        if (Singleton<UISys>.Instance != null)
        {
            Singleton<UISys>.Instance.EnableParentMenu(FunctionEntry);
        }

        //监听动画完成
        unlockUI.OnFlyFinish += OnAniFinish;
        // The icon's own world position is the target, and the tab name replaces the configured
        // display name.
        unlockUI.Init(m_cfg, IconImage, Vector3.zero, IconImage.transform.position, (string)para);
    }

    void OnUIOpen(object para, GameObject go)
    {
        if (go == null)
            return;

        FunctionUnlockUI unlockUI = go.GetComponent<FunctionUnlockUI>();
        if (unlockUI == null)
            return;
        
        if (Singleton<UISys>.Instance != null)
        {
            Singleton<UISys>.Instance.EnableParentMenu(FunctionEntry);
            if (CfgId == 15)
            {
                Singleton<UISys>.Instance.EnableSmallMap(FunctionEntry);
            }
        }
        
        //监听动画完成
        unlockUI.OnFlyFinish += OnAniFinish;
        Vector3 vecFlyEnd = Vector3.zero;
        // Prefers a destination that PageCtrlSys computes for this CfgId; when none is available,
        // the icon flies to the entry icon's own world position.
        if (Singleton<PageCtrlSys>.Instance != null && Singleton<PageCtrlSys>.Instance.CalFlyEndPos(CfgId, out vecFlyEnd))
        {
            unlockUI.Init(m_cfg, IconImage, Vector3.zero, vecFlyEnd);
        }
        else
        {
            unlockUI.Init(m_cfg, IconImage, Vector3.zero, IconImage.transform.position);
        }
    }


    /// <summary>
    /// 动画播完
    /// </summary>
    /// <param name="id"></param>
    private void OnAniFinish(int id)
    {
        // Every trigger that used the shared UI has subscribed to OnFlyFinish, so this id filter
        // keeps other entries from revealing themselves.
        if (id == CfgId)
        {
            if (FunctionEntry != null)
            {
                FunctionEntry.SetActive(true);
            }

            m_bFuncUnlocked = true;
        }
    }
}
