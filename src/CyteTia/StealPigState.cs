/*
 * Steal-pig state with no behaviour beyond BaseState's empty hooks.
 */
using CyteTia;

namespace CyteTia
{
	public class StealPigState : BaseState
	{
		public StealPigState()
		{
		}
	}
}
