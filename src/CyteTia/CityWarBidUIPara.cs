namespace CyteTia
{
    /// <summary>
    /// What the city war bid screen opens with: the map bid on and the war's start time.
    /// </summary>
    public class CityWarBidUIPara
    {
        public int iMapID;
        public int iWarStartTime;
    }
}
