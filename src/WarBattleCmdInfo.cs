/*
 * Holds one war command (commander kind, command type, target X/Z cell and commander name) and
 * acts on it. A flag click routes system commands to the country war's NPC pathing. For player
 * commands, the click turns off player AI and starts a coroutine that walks the hero to the stored
 * position. ExecuteCountryWarCmd instead starts auto path-and-combat toward that position in the
 * current scene and announces the commander's name. The public fields must be set before either
 * method is called, since both read them directly.
 */
using UnityEngine;
using System.Collections;
using CyteTia;
using CyteTia.Framework;
using net;
using bralevan;

public class WarBattleCmdInfo : MonoBehaviour
{
	public EnmCountryWarCommander	eType;
	
	public ENMWarCommandType	eCmdType;
	
	public int					iCmdPosX;
	
	public int					iCmdPosZ;
	
	public string				strCmderName;
	
	public void OnCmdFlagClick()
	{
		ICountrySys countrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
		ICmdSys cmdSys = GameKernel.Get(EServiceType.CmdSys) as ICmdSys;
		
		if(countrySys != null && cmdSys != null)
		{
			CountryWar countryWar = countrySys.GetCountryWar();
			if (countryWar != null)
			{
				// System-issued commands ignore the stored position and leave pathing entirely to
				// the country war.
				if (eType == EnmCountryWarCommander.Cmd_Sys)
				{
					countryWar.AutoNPCFindPath();
				}
				else if (eType == EnmCountryWarCommander.Cmd_Player)
				{
					bool IsShowing = false;
					if (MapCmd.GetCmdUI() !=  null)
					{
						IsShowing = MapCmd.GetCmdUI().IsSettingCmd();
					}
				
					// While the local player is a commander and the command UI is in setting mode,
					// the click does nothing, so the hero is not moved.
					if(cmdSys.IsCommander() && IsShowing == true)
					{
						return;
					}
					else
					{
						IAISys aiSys = GameKernel.Get(EServiceType.AISys) as IAISys;
		                aiSys.DisablePlayerAI();


		                IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
		                SceneActor heroActor = actorMgr.GetHero();
		                PlayerController hero = heroActor.GetComponent<PlayerController>();
		                if (hero != null)
		                {
		                    net.Point2D pos = new Point2D();
							pos.x = iCmdPosX;
							pos.z = iCmdPosZ;

		                    // Stopping earlier coroutines keeps only one pending move: clicking
		                    // two flags in a row leaves only the second target active.
		                    this.StopAllCoroutines();
		                    this.StartCoroutine(WaitToMove(hero, pos));
		                }
					}
				}
			}
		}
	}
	
	/// <summary>
	/// 执行指挥命令
	/// </summary>
	public void ExecuteCountryWarCmd()
	{
		//npc
		if (eType == EnmCountryWarCommander.Cmd_Sys)
		{
			ICountrySys countrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
			if (countrySys != null && countrySys.GetCountryWar() != null)
			{
				countrySys.GetCountryWar().AutoNPCFindPath();
			}
		}
		//玩家
		else if (eType == EnmCountryWarCommander.Cmd_Player)
		{
			// A NONE command type, or a position of exactly (0,0), counts as no command. For
			// example, X=0 with Z=5 still goes ahead, because both values must be zero to return
			// here.
			if (eCmdType == ENMWarCommandType.ENMWCT_NONE)
			{
				return;
			}
			
			if (iCmdPosX == 0 && iCmdPosZ == 0)
			{
				return;
			}
		
			ISceneMgr sceneMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
			
			IActorManager 	actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
			SceneActor 		heroActor = actorMgr.GetHero();
			
			if (heroActor != null && sceneMgr != null)
			{
				PlayerController hero = heroActor.GetComponent<PlayerController>();
				
				if(hero != null)
				{
					int sceneId = sceneMgr.GetCurrentSceneID();
					// The scene's country ID is cast to eCountryType for the path call.
					int countryId = sceneMgr.GetSceneCountryID();
					
					IAutoFindPathSys aps = GameKernel.Get(EServiceType.AutoFindPathSys) as IAutoFindPathSys;
					aps.AutoFindPathAndCombat(iCmdPosX, iCmdPosZ, sceneId, (eCountryType)countryId, null, null, 0.0f, 4.0f, 5.0f);
					
					IGameTextManager gameTextManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
					if (gameTextManager != null && !string.IsNullOrEmpty(strCmderName))
					{
						// The name fills custom string slot 1 before the text is shown. A null or
						// empty name only skips the message; pathing has already started.
						gameTextManager.SetCustomStringData(1, strCmderName);
					
						gameTextManager.ShowGameText(ENMGameTextID.TEXTID_WARCMD_PLAYERCMD);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Calls MoveToPosition once per frame until it returns true, then ends. If it never succeeds,
	/// it keeps retrying until StopAllCoroutines runs or Unity stops the component's coroutines.
	/// </summary>
	IEnumerator WaitToMove(PlayerController controller, Point2D pos)
	{
        while (!controller.MoveToPosition(pos))
        {
            yield return null;
        }
    }
}
