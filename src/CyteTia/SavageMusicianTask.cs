/*
 * Savage pathfinding entry that walks to the point configured under button ID 100.
 */
namespace CyteTia
{
    public class SavageMusicianTask : SavageCommonFindPathTask
    {
        protected override uint GetFindPathID()
        {
            return 100;
        }
    }
}
