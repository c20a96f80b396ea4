/*
 * Declares an empty class with only a parameterless constructor and no state.
 */
namespace CyteTia
{
    class ArmedEscort
    {
        public ArmedEscort()
        {
        }
    }
}
