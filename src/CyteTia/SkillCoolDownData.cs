/*
 * Plain record of a skill number and three float cooldown timing fields.
 */
namespace CyteTia
{
    public class SkillCoolDownData
    {
        public uint m_uiSpellNo; //技能ID

        public float m_fTimeTotal;
        public float m_fTimeRemain;
        public float m_fTimeBeg;
    }
}
