namespace CyteTia
{
    public enum eFamilyBuilding
    {
        /// <summary>
        /// Members run 0 to 3 in declaration order.
        /// </summary>
        BUILD_SWORN = 0,
        BUILD_ARMY = 1,
        BUILD_FARM = 2,
        BUILD_RANCH = 3,
    }
}
