namespace CyteTia
{
    public class GameActor
    {
        /// <summary>
        /// Int attributes of the hero read by id.
        /// </summary>
        public enum PropertyID
        {
            PID_SERVER_AWARDTIME = 1235,
        }
    }
}
