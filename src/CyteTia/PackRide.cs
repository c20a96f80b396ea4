/*
 * Pack of 10 cells; Ride_EQUIP_NUM is a separate constant of 6.
 */
using UnityEngine;


namespace CyteTia
{
	public class PackRide : PackBase
	{
		public const int Ride_EQUIP_NUM		=		6;

		public PackRide() : base(10) { }
	}
}
