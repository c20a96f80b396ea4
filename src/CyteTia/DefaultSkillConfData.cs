/*
 * Plain record pairing a skill ID with an integer slot.
 */
namespace CyteTia
{
    /// <summary>
    /// 默适配置技能
    /// </summary>
    public class DefaultSkillConfData
    {
        public uint uiSkillID;
        public int iSlot;
    }
}
