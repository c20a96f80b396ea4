/*
 * Base for pooled actor events: each construction or reuse takes the next number from a shared
 * static counter.
 */
namespace CyteTia
{
	public abstract class BaseActorActionEvent : BaseActionEvent
	{
		private static int ms_SerialID = 0;
		public int m_iSerialID;
		public BaseActorActionEvent()
		{
			this.m_iSerialID = BaseActorActionEvent.ms_SerialID++;
		}
		/// <summary>
		/// An event may be recycled only before its first post or once it is finished.
		/// </summary>
		public bool CanReuse()
		{
			return this.m_eState == eActionEventState.eInit || this.IsFinished();
		}
		public void Reuse()
		{
			this.Reset();
			this.m_iSerialID = BaseActorActionEvent.ms_SerialID++;
			this.m_eState = eActionEventState.eInit;
		}
		public override string ToString()
		{
			return string.Format("[{0}{1}], state: {2}", base.GetType().Name, this.m_iSerialID, this.m_eState);
		}
		public abstract eActorActionType ActionType();
		protected abstract void Reset();
	}
}
