/*
 * Hides a tab while its function is locked and shows it once the function is unlocked. Init
 * gathers the hero, the guide system and the unlock module, and stops early, leaving the tab
 * visible, if any of them is missing. A locked tab is deactivated and listens to the hero's
 * integer attribute changes, rechecking only when FunctionBitFlag changes. OnDestroy removes that
 * listener.
 */
using CyteTia;
using CyteTia.Framework;
using net;
using System;
using UnityEngine.UI;
using UnityEngine;

public class TabUnlockTrigger : MonoBehaviour
{
    public EnmTabId TabId;

    /// <summary>
    /// Used as the tab ID only when TabId is None.
    /// </summary>
    public int m_CustomTabID;

    private PlayerActor m_hero;
    private IGuideSystem guideSys;
    private FunctionUnlockModule functionUnlock;
    /// <summary>
    /// Each member's integer value is the ID passed to IsFunctionTabUnlock, so order matters.
    /// Implicit values count up from the previous member, which makes JieYi 23; 24 and 27 are
    /// skipped by the explicit 25 and 28.
    /// </summary>
    public enum EnmTabId
    {
        None = 0,

        //炼化
        HeCheng,
        Star,
        MingJiang,
        Dismantle,
        Inlaid,
        Transfer,
        ItemHC,

        // 战骑
        RideForge,
        RideSkill,
        RideInheri,
        RIdeSkillInheri,

        //军团
        FamilyDefault,
        SocietyDefault,

        //斗将
        HeroDestiny,

        //皇榜
        WarBook,

        //称号
        Title,

        //远征
        Military,

        //装备
        EquipUpgrade,
        EquipDaZhao,


        //宝石
        PropRefine,

        //副将
        Assistant,

        //鲜血之吻
        BloodWen,

        //结义
        JieYi,

        SuiteStrengthen = 25,
        RefieRefine,

        BattleTeam = 28,

        TabMax,
    }

    // Use this for initialization
    void Start()
    {
        Init();
    }
    void OnDestroy()
    {
        if (m_hero != null)
        {
            m_hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnChangeIntAttr);
            m_hero = null;
        }
    }
    void Init()
    {
        //获得玩家
        m_hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHeroPlayer();
        if (m_hero == null)
        {
            return;
        }

        //获得guidesystem模块
        guideSys = GameKernel.Get<IGuideSystem>(EServiceType.GuideSystem);
        if (guideSys == null)
        {
            return;
        }

        //获得系统解锁模块
        functionUnlock = guideSys.GetFunctionUnlockModule();
        if (functionUnlock == null)
        {
            return;
        }

        //默认关闭，没有该系统解锁时不显示

        if (!IsUnlock())
        {
            // Deactivated before the listener is registered. Since OnChangeIntAttr only ever
            // activates, the tab stays hidden until the unlock check passes.
            gameObject.SetActive(false);
            //监听解锁系统的判断字段
            m_hero.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnChangeIntAttr);
        }
    }

    /// <summary>
    /// 是否解锁
    /// </summary>
    /// <returns></returns>
    bool IsUnlock()
    {
        //检测解锁

        if (functionUnlock == null)
        {
            // Without an unlock module, the tab counts as unlocked.
            return true;
        }

        // Example: Star gives ID 2, while None with m_CustomTabID set to 40 gives 40.
        int id = (int)TabId;

        if ((int)TabId == 0)
        {
            id = m_CustomTabID;
        }

        return functionUnlock.IsFunctionTabUnlock(id);
    }

    void OnChangeIntAttr(int iType, int iOld, int iNew)
    {
        // Changes to other attributes are ignored, and the handler stays registered after the tab
        // is shown.
        if (iType == (int)EnumActorProperty.FunctionBitFlag)
        {
            if (IsUnlock())//系统已解锁则开放所有功能
            {
                gameObject.SetActive(true);
            }
        }
    }
}
