using CyteTia;

namespace CyteTia
{
	/// <summary>
	/// 仓库
	/// </summary>
	public class PackWarehouse : PackBag
	{
		/// <summary>
		/// Uses the PackBag constructor, so it has the same 160 cells and lookups.
		/// </summary>
		public PackWarehouse() { }
	}
}
