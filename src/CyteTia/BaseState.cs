/*
 * Base for actor states: OnStateChange calls the enter or leave hook, which subclasses override,
 * but only for changes to this state's own EStateType.
 */
using CyteTia;

namespace CyteTia
{
	public class BaseState
	{
		public bool IsEnable = false;
		public pelnelix.EnmActorStateFlag EStateType = pelnelix.EnmActorStateFlag.Invalid;
		public SceneActor Actor = null;

		public virtual void Update(float deltaTime)
		{ }

		public void OnStateChange(pelnelix.EnmActorStateFlag eState, bool bInState)
		{
	        // Changes to other flags are ignored, so a state stays quiet while a different flag
	        // toggles.
	        if(eState == EStateType)
	        {
				if(bInState)
				{
					OnEntreState();
				}
				else
				{
					OnLeaveState();
				}
	        }
		}

		protected virtual void OnEntreState() { }
		protected virtual void OnLeaveState() { }
	}
}
