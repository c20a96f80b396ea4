/*
 * Toggles dungeon presence on each press, entering TargetDungeonId when the manager reports ID
 * zero and leaving otherwise.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class EnterDungeonTest : MonoBehaviour
    {

        public int TargetDungeonId = 1;

		public void OnPress()
		{
			IDungeonManager mgr = (IDungeonManager)GameKernel.Get(EServiceType.DungeonManager);
            // Zero is handled as being outside any dungeon; any other ID leads to leaving.
            if (mgr.GetDungeonID() == 0)
            {
                mgr.EnterDungeon((uint)TargetDungeonId, false);
            }
            else
            {
                mgr.LeaveDungeon();
            }
		}

    }
}
