/*
 * Holds the values used to create an NPC. Callers take the shared object from
 * _CreateParam.Instance, which runs Reset first, then fill only the fields they need.
 */
namespace CyteTia
{
    public class NpcCreateParam : _CreateParam<NpcCreateParam>, _ParamInterface
    {
        public byte m_bCountID;
        public int m_iLevel;
        public int m_iMagicAttack;
        public int m_iMagicDefense;
        public int m_iMeleeAttack;
        public int m_iMeleeDefense;
        public int m_iPosX;
        public int m_iPosZ;
        public int m_iSpeed;
        public long m_lhp;
        public long m_lmaxHp;
        public uint m_uiNpcNo;

        /// <summary>
        /// Defaults are speed 750, hp and max hp 1000, and level and count ID 1; every other number
        /// is 0.
        /// </summary>
        public void Reset()
        {
            this.m_iPosX = 0;
            this.m_iPosZ = 0;
            this.m_bCountID = 1;
            this.m_uiNpcNo = 0;
            this.m_iLevel = 1;
            this.m_iSpeed = 0x2ee;
            this.m_iMeleeAttack = 0;
            this.m_iMagicAttack = 0;
            this.m_iMeleeDefense = 0;
            this.m_iMagicDefense = 0;
            this.m_lhp = 0x3e8L;
            this.m_lmaxHp = 0x3e8L;
        }
    }
}
