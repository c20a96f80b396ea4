namespace CyteTia
{
    public enum enumUnitType
    {
        /// <summary>
        /// NPC is 0, so an unset unit type reads as NPC.
        /// </summary>
        enumNPC = 0,
        enumMONSTER = 1,
        enumGATHEROBJ = 2,
    }
}
