/*
 * Bleed state with no behaviour beyond BaseState's empty hooks.
 */
using CyteTia;

namespace CyteTia
{
	public class BleedState : BaseState
	{
		public BleedState()
		{
		}
	}
}
