/*
 * Holds one TaiChange post slot: its position, name and title ID, plus the owner's role ID and
 * name, where owner ID 0 marks a slot SetFamilyMemberTaiChangeOfficalInfo may fill.
 */
namespace CyteTia
{
    public class FamilyTaiChangeOfficalData
    {
        public int m_iPos;
        public string m_strPosName;
        public int m_iTitleID;
        public ulong m_ullOwnerRoleID;
        public string m_strOwnerRoleName;

        public FamilyTaiChangeOfficalData()
        {

        }

        public void Clear()
        {
            m_iPos = 0;
            m_strPosName = string.Empty;
            m_iTitleID = 0;
            m_ullOwnerRoleID = 0;
            m_strOwnerRoleName = string.Empty;
        }
    }
}
