namespace CyteTia
{
    /// <summary>
    /// Display and layout data for one skill.
    /// </summary>
    public class SkillBaseData
    {
        public bool m_bSpecialSkill; //是否特殊技能
        public string strSpellName; //技能名称
        public string strSpellAtlas;	//技能结果图集
        public string strSpellIcon; //技能图标
        public string strSpellBrief; //技能简要说明
        public string strSpellDesc; //技能详细说明
        /// <summary>
        /// Slot the skill takes on the skill bar by default.
        /// </summary>
        public int iDefaultSlot;    //默适配置的技能条位置
        public int iSpellType;// 技能类型
        public int iWeaponType; // 武器类型

    }

    public class RunneBaseData
    {
        public string strRunneName;	//技能名称
        public string strRunneIcon;	//技能图标
        public string strRunneDesc;	//技能详细说明
    }
}
