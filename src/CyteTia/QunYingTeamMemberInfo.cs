/*
 * Plain per-member record with no behavior; both HP values are 64-bit signed.
 */
using UnityEngine;
using CyteTia.LuaInterface;
using net;
namespace CyteTia{
	public class QunYingTeamMemberInfo
	{
		public ulong ullRoleID;
		public string strRoleName;
		public int iCharactorID;
		public bool bInMap;
		public long llCurrHP;
		public long llMaxHP;
	}
}
