/*
 * Two field-only data holders with no methods. One holds boolean flags, an int type and a list of
 * ints; the other holds an enum-typed mark type, four strings and three flags. The list and string
 * fields stay null until assigned.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia.LuaInterface;

namespace CyteTia
{
    public class KuaFuBattleFuncLockConf
    {
        public bool m_bKuaFuFlag;
        public bool m_bChatShield;
        public bool m_bVoiceShield;
        public int m_iTeamShieldType;
        public List<int> m_lstTimerShield;
    }

    public class WarBattleBaseConfData
    {
        public pelnelix.EnmCampMarkType m_enmCampMarkType;
        public string m_strCampMarkAttackRed;
        public string m_strCampMarkDefenseRed;
        public string m_strCampMarkAttackGreen;
        public string m_strCampMarkDefenseGreen;
        public bool m_bShowSvrNameInCrossState;
        public bool m_bTitleShield;
        public bool m_bFamilyNameShield;
    }
}
