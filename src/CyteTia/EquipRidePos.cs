namespace CyteTia
{
    public enum EquipRidePos
    {
        /// <summary>
        /// The first hole is 0, so it is this type's default value.
        /// </summary>
        CONST_HOLE_1 = 0,
    }
}
