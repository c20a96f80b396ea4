/*
 * Declares debug delegates for commands, game-info lines and a gesture.
 */
using System.Collections.Generic;


namespace NDebug
{
	/**
	 *	@Event
	 */
	public delegate void OnGMCmd(string cmd);
	public delegate List<string> OnGameInfo();
	public delegate void GestureAchievedDelegate();
}
