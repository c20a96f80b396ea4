/*
 * Pairs an actor state flag with the BaseState object that handles it.
 */
using CyteTia;

namespace CyteTia
{
	public class ActorStateInfo
	{
		public pelnelix.EnmActorStateFlag m_stateFlag;
		public BaseState m_baseState;
	}
}
