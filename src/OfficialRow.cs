/*
 * Data for one scroll-list row, built by CountryOfficialMainUI and drawn by OfficialScrollItem.
 * Its status starts as NotSure until an online-status reply marks the row.
 */
using UnityEngine;

public class OfficialRow
{
    public enum eOnlineStatus
    {
        Online = 0,
        Offline,
        NotSure
    }

    public string m_OfficialName;   //职位
    public string m_RoleName;       //姓名
    public string m_FamilyName;     //族名
    public eOnlineStatus m_Online;//在线状态
    public ulong m_RoleId;

    public OfficialRow(string officialName, string roleName, string familyName, ulong roleId)
    {
        m_OfficialName = officialName;
        m_RoleName = roleName;
        m_FamilyName = familyName;
        m_RoleId = roleId;
        m_Online = eOnlineStatus.NotSure;
    }
}
