/*
 * Dead state with no behaviour beyond BaseState's empty hooks.
 */
using CyteTia;

namespace CyteTia
{
	public class DeadState : BaseState
	{
		public DeadState()
		{
		}
	}
}
