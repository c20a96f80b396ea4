namespace CyteTia
{
    public enum EnmActorRideStatus
    {
        /// <summary>
        /// Takes its value from the network ride status, so both compare as the same integers.
        /// </summary>
        Riding = net.ENMRideStatus.ENM_Ride_Ins,
    }
}
