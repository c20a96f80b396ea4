/*
 * Holds one rune slot's configuration for a spell and answers UI questions about its learning and
 * lock state. It asks the skill system service on every call instead of caching state. Init copies
 * the spell number, rune number and resolved text from a SkillRunneDataConf. Every later query
 * combines these two numbers with levels read from the skill system and packs them with
 * SkillSys.BuildSpellID, so Init must run first. When the skill system service is unavailable, the
 * queries fall back to fixed defaults such as false, true, 0 or the raw description.
 */
using bralevan;
using net;
using CyteTia;

public class RunneElementData
{
    //******************************  可从配置文件获得的数据  ***********************
    public uint m_uiSpellNo;                //技能编号
    public uint m_uiRunneNo;                //符文编号

    public string m_strRunneName;           //符文名字
    public string m_strRunneIcon;

    //符文提示信息
    public string m_strRunneDesc;

   
    //*******************************************************************

    public RunneElementData()
    {
        
    }

    
    /// <summary>
    /// If the skill system is missing or stRunneData is null, only the spell number is set: the
    /// rune number stays 0 and the strings stay null, so later queries address rune 0.
    /// </summary>
    public void Init(uint uiSpellNo, SkillRunneDataConf stRunneData)
    {
        m_uiSpellNo = uiSpellNo;
        ISkillSys stSkillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (null != stSkillSys && null != stRunneData)
        {
            m_uiRunneNo = stRunneData.RunneNo;
            // Name, Icon and RunneDesc from the config are keys that GetSkillTreeDataString
            // resolves to text; they are not the shown text themselves.
            m_strRunneName = stSkillSys.GetSkillTreeDataString(stRunneData.Name);
            m_strRunneIcon = stSkillSys.GetSkillTreeDataString(stRunneData.Icon);
            m_strRunneDesc = stSkillSys.GetSkillTreeDataString(stRunneData.RunneDesc);
        }
    }

    //符文是否已经学习
    public bool IsRunneLearnd()
    {
        ISkillSys stSkillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (null == stSkillSys)return false;

        return stSkillSys.RunneLearned(m_uiSpellNo, m_uiRunneNo);
    }

    //符文是否已经上锁
    public bool IsRunneLocked()
    {
        ISkillSys stSkillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        // Without the skill system the rune counts as locked, which is the opposite default from
        // IsRunneLearnd.
        if (null == stSkillSys)return true;

        bool bSpellLearned = stSkillSys.SpellLearned(m_uiSpellNo);
        bool bRunneLearned = stSkillSys.RunneLearned(m_uiSpellNo, m_uiRunneNo);
        
        // A rune is shown locked while its spell is unlearned, and unlocked once the rune itself is learned.
        if(!bSpellLearned || bRunneLearned)
            return !bSpellLearned;

        // Reached only when the spell is learned but the rune is not; the lock state is read for
        // the rune's entry ID, built with spell level 0 and rune level 0.
        uint uiSpellID = SkillSys.BuildSpellID(m_uiSpellNo, 0, m_uiRunneNo, 0);
        return stSkillSys.GetSkillLockState(uiSpellID, false);
    }

    //是否禁止学习该符文的下一级
    public bool ForbidLearnNextRunne()
    {
        ISkillSys stSkillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        // A locked next level means learning is forbidden; a missing skill system allows it.
        return null == stSkillSys ? false : stSkillSys.GetSkillLockState(NextLevelSpellID(), false);
    }

    /// <summary>
    /// 当前符文对应技能等级的符文
    /// </summary>
    public uint CurLevelSpellID()
    {
        ISkillSys stSkillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (null != stSkillSys)
        {
            uint uiSpellLevel   = stSkillSys.GetLearnSpellLevelBySpellNo(m_uiSpellNo);
            uint uiRunneLevel   = stSkillSys.GetLearnRunneLevel(m_uiSpellNo, m_uiRunneNo);
            return SkillSys.BuildSpellID(m_uiSpellNo, uiSpellLevel, m_uiRunneNo, uiRunneLevel);
        }

        return 0;
    }

    /// <summary>
    /// Builds the ID of the level that learning would reach next, using the spell's current learned
    /// level: an unlearned rune yields rune level 0, a learned one its stored level plus 1. Returns
    /// 0 without the skill system.
    /// </summary>
    public uint NextLevelSpellID()
    {
        ISkillSys stSkillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (null != stSkillSys)
        {
            uint uiSpellLevel = stSkillSys.GetLearnSpellLevelBySpellNo(m_uiSpellNo);
            if (stSkillSys.RunneLearned(m_uiSpellNo, m_uiRunneNo))
            {
                uint uiRunneLevel = stSkillSys.GetLearnRunneLevel(m_uiSpellNo, m_uiRunneNo);
                return SkillSys.BuildSpellID(m_uiSpellNo, uiSpellLevel, m_uiRunneNo, uiRunneLevel + 1);
            }
            else
                return SkillSys.BuildSpellID(m_uiSpellNo, uiSpellLevel, m_uiRunneNo, 0);
        }

        return 0;
    }

    /// <summary>
    /// 获取当前等级的符文对应的Tips
    /// </summary>
    public string CurLevelRunneTips()
    {
        ISkillSys stSkillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (null != stSkillSys)
        {
            // Tips use the rune ID with spell level 0 rather than CurLevelSpellID; the same ID
            // goes in as both arguments, with the config description as fallback text.
            uint uiSpellId = CurLevelRunneID();
            return stSkillSys.GetSkillLearnTips(uiSpellId, uiSpellId, m_strRunneDesc);
        }

        return m_strRunneDesc;
    }

    /// <summary>
    /// 获取下一级的符文对应的Tips
    /// </summary>
    public string NextLevelRunneTips()
    {
        ISkillSys stSkillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (null != stSkillSys)
        {
            uint uiSpellId = NextLevelRunneID();
            return stSkillSys.GetSkillLearnTips(uiSpellId, uiSpellId, m_strRunneDesc);
        }
        return m_strRunneDesc;
    }

    /// <summary>
    /// 获取等级符文编号
    /// </summary>
    /// <returns>当前等级符文的ID</returns>
    public uint CurLevelRunneID()
    {
        ISkillSys stSkillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (null != stSkillSys)
        {
            uint uiRunneLevel = stSkillSys.GetLearnRunneLevel(m_uiSpellNo, m_uiRunneNo);
            // The spell level slot is fixed at 0, so the ID depends only on spell, rune and rune
            // level, unlike CurLevelSpellID.
            return SkillSys.BuildSpellID(m_uiSpellNo, 0, m_uiRunneNo, uiRunneLevel);
        }

        return 0;
    }

    /// <summary>
    /// 获取下一等级符文编号
    /// </summary>
    /// <returns>下一等级符文编号</returns>
    public uint NextLevelRunneID()
    {
        ISkillSys stSkillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (null != stSkillSys)
        {
            // Mirrors NextLevelSpellID with spell level 0. For example, a learned rune at stored
            // level 2 gives rune level 3, and an unlearned one gives 0.
            if (stSkillSys.RunneLearned(m_uiSpellNo, m_uiRunneNo))
            {
                uint uiRunneLevel = stSkillSys.GetLearnRunneLevel(m_uiSpellNo, m_uiRunneNo);
                return SkillSys.BuildSpellID(m_uiSpellNo, 0, m_uiRunneNo, uiRunneLevel + 1);
            }
            else
                return SkillSys.BuildSpellID(m_uiSpellNo, 0, m_uiRunneNo, 0);
        }

        return 0;
    }

    /// <summary>
    /// 当前符文是否已经装配到某职业
    /// </summary>
    public bool IsRunneSetup(int iCareer)
    {
        ISkillSys stSkillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (null != stSkillSys)
        { 
            // 查技能是否已装配
            uint uiSpellID = stSkillSys.GetInstallSkillIDBySkillNo(iCareer, m_uiSpellNo);
            // A 0 ID means the spell has nothing installed for this career, so the rune is
            // reported as not set up. Otherwise the rune number packed in the installed ID must
            // equal this rune.
            if( 0!=uiSpellID )
            {
                uint uiInstallRunne = SkillSys.GetRunneNoBySpellID(uiSpellID);
                return uiInstallRunne == m_uiRunneNo ? true : false;
            }
        }

        return false;
    }

    /// <summary>
    /// 获取当前符文的学习等级
    /// </summary>
    /// <returns>0，代表未学习；大于0，则学习了对应的符文</returns>
    public uint GetRunneLearnLevel()
    {
        // The stored rune level is zero-based but this returns a one-based count: a learned rune
        // at stored level 0 returns 1, and an unlearned rune returns 0.
        uint uiChildObjNum = 0;
        ISkillSys stSkillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys); 
        if (null != stSkillSys && stSkillSys.RunneLearned(m_uiSpellNo, m_uiRunneNo))
        {
            uiChildObjNum = stSkillSys.GetLearnRunneLevel(m_uiSpellNo, m_uiRunneNo);
            uiChildObjNum++;
        }

        return uiChildObjNum;
    }

    /// <summary>
    /// 判断当前符文是否学习到了最大等级
    /// </summary>
    public bool LearndMaxLevelRunne()
    {
        ISkillSys stSkillSys = Framework.GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
        if (null != stSkillSys)
        {
            uint uiCurLearnLevel = GetRunneLearnLevel();
            uint uiIndex = stSkillSys.SpellOrRunneMaxConfiLevel(m_uiSpellNo, m_uiRunneNo);
            // Compares the one-based learn level with the configured max index. With a max index
            // of 2, stored level 2 returns 3, which is greater than 2, so the result is true;
            // stored level 1 returns 2, so the result is false.
            return uiCurLearnLevel > uiIndex && uiCurLearnLevel != 0;
        }

        return false;
    }
}
