 
/*
 * Holds a name string paired with a numeric uint identifier.
 */
namespace CyteTia
{
    public class ShenhouInfo
    {
        public string name;
        public uint id;
    }
}
