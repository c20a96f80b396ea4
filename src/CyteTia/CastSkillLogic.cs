/*
 * Actor logic event for casting a skill, which reports done on its first update and processing on
 * every later update.
 */
namespace CyteTia
{
	public class CastSkillLogic : BaseActorLogicEvent
	{
		public System.Collections.Generic.List<SceneActor> targets;

		public UnityEngine.Vector3 targetPosition;

		public int skillID;

		public SkillAction actorSkillAction;

		bool hasPosted = false;

		public CastSkillLogic()
		{

		}
	
		public override eActorLogicState Update(SceneActor eventOwner, float deltaTime)
		{
			if (!hasPosted)
			{
				// Set before returning so that this instance reports the done state only once.
				hasPosted = true;
				return eActorLogicState.eEndByStateEventDone;
			}

			return eActorLogicState.eProcessing;
		}
	}
}
