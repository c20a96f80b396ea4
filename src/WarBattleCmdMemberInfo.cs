/*
 * Plain data holder: a legion member's command type, role ID and name, position and power texts.
 */
using UnityEngine;
using net;

using UnityEngine.UI;

using CyteTia;

/// <summary>
/// 军团成员单个信息
/// </summary>
public class WarBattleCmdMemberInfo : MonoBehaviour {

	public ENMWarCommandType	eType;
	
	public ulong				ullRoleID;
	
	public Text					NameText;
	
	public Text					PosText;
	
	public Text					PowerText;
	
}
