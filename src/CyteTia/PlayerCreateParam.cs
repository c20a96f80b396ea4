/*
 * Holds the values used to create a player actor. The shared object from _CreateParam.Instance is
 * reset on every access, so callers must fill it and use it before anyone reads Instance again.
 */
namespace CyteTia
{
    public class PlayerCreateParam : _CreateParam<PlayerCreateParam>, _ParamInterface
    {
        public byte m_bCountID;
        public byte m_bGender;
        public byte m_bPkMode;
        public int m_iCharacterType;
        public int m_iLevel;
        public int m_iMagicAttack;
        public int m_iMagicDefense;
        public int m_iMeleeAttack;
        public int m_iMeleeDefense;
        public int m_iPosX;
        public int m_iPosZ;
        public int m_iRideID;
        public int m_iSpeed;
        public int m_iWeaponID;
        public long m_lhp;
        public long m_lmaxHp;
        public string m_strName;

        /// <summary>
        /// Defaults are gender and count ID 1, PK mode 3, level 1, speed 750, and hp and max hp
        /// 1000. The name is empty, and weapon, ride, character type and every attack and defense
        /// value are 0.
        /// </summary>
        public void Reset()
        {
            this.m_iPosX = 0;
            this.m_iPosZ = 0;
            this.m_bGender = 1;
            this.m_bCountID = 1;
            this.m_bPkMode = 3;
            this.m_iLevel = 1;
            this.m_iWeaponID = 0;
            this.m_iRideID = 0;
            this.m_iCharacterType = 0;
            this.m_iSpeed = 0x2ee;
            this.m_iMeleeAttack = 0;
            this.m_iMagicAttack = 0;
            this.m_iMeleeDefense = 0;
            this.m_iMagicDefense = 0;
            this.m_lhp = 0x3e8L;
            this.m_lmaxHp = 0x3e8L;
            this.m_strName = string.Empty;
        }
    }
}
