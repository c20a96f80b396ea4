/*
 * Entering the dance state awakes the actor's dance activity and leaving it suspends that
 * activity, both through the actor's ActorActivityComponent.
 */
using CyteTia;

namespace CyteTia
{
	public class DanceState : BaseState
	{
		public DanceState()
		{
		}

		protected override void OnEntreState()
		{
			// Does nothing when Actor is unset or has no activity component.
			ActorActivityComponent actComponet = this.Actor == null ? null : this.Actor.GetActorComponent<ActorActivityComponent>();
			if (actComponet != null)
			{
				actComponet.AwakeActivity(eActorActivityType.eActivityDance);
			}
		}

		protected override void OnLeaveState()
		{
			ActorActivityComponent actComponet = this.Actor == null ? null : this.Actor.GetActorComponent<ActorActivityComponent>();
			if (actComponet != null)
			{
				actComponet.SuspendActivity(eActorActivityType.eActivityDance);
			}
		}
	}
}
