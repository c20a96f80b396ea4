/*
 * One ranking entry: family name, role name, score and type, all set by the constructor but left
 * public and writable.
 */
namespace CyteTia
{
    public class RankItemData
    {
        public string m_FamilyName;
        public string m_RoleName;
        public uint m_Score;
        public RankItemType m_Type;

        public RankItemData(string familyName, string roleName, uint score, RankItemType type)
        {
            m_FamilyName = familyName;
            m_RoleName = roleName;
            m_Score = score;
            m_Type = type;
        }
    }
}
