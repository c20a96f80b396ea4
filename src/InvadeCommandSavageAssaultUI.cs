/*
 * Shows the leader's invasion order and lets the player join it. Start builds the prompt from the
 * latest invade-command notification, using the leader name decoded from UTF-8 bytes and the
 * destination server name. OnGoGo closes the window and then requests the war server.
 */
using UnityEngine;
using UnityEngine.UI;


// Warning: Editing this file manually may cause lost of the Library bindings.

[AddComponentMenu("UI Binder/InvadeCommandSavageAssaultUI")]
public class InvadeCommandSavageAssaultUI : MonoBehaviour
{
	// Variables
	public Text m_GoText;

	void Start ()
	{
		CyteTia.ISavageAssaultSys lsas = (CyteTia.ISavageAssaultSys)CyteTia.Framework.GameKernel.Get(EServiceType.SavageAssault);
		if (lsas == null) 
		{
			return;
		}
		//显示入侵令
		if (m_GoText != null) 
		{
			net.CSNotifyInvadeCommand lnic = lsas.GetNotifyInvadeCommand ();
			//国王名字
			string leaderkingname = CyteTia.StringUtility.UTF8BytesToString (ref lnic.szLeaderKingName);
			string destworld = string.Empty;
			// A destination world ID of 0 leaves the server name empty in the prompt.
			if (lnic.iDestWorldID != 0)
			{
				destworld = EnterGameData.GetSerVerNameByWorldID(lnic.iDestWorldID);
			}
			System.Text.StringBuilder stb = new System.Text.StringBuilder ();
			stb.AppendFormat("國王<color=#E1C265>【{0}】</color>發佈了南蠻入侵令，你是否願意參加對<color=#E1C265>【{1}】</color>服務器的入侵？",leaderkingname,destworld);
			m_GoText.text = stb.ToString ();
		}
	}
	///
	///参加南蠻侵襲
	///
	public void OnGoGo()
	{
		CyteTia.ISavageAssaultSys lsas = (CyteTia.ISavageAssaultSys)CyteTia.Framework.GameKernel.Get(EServiceType.SavageAssault);
		if (lsas == null) 
		{
			return;
		}
		CloseUI ();
		//請求進入戰場服務器
		lsas.RequestWarServer ();
	}

	///
	///關閉界面
	///
	public void CloseUI()
	{
		CyteTia.IUISys ui = (CyteTia.IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
		if (ui != null)
		{
			ui.DestroyUI (CyteTia.UIID.UIID_SA_InvadeCommand);
		}
	}
}
