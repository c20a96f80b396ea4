namespace CyteTia
{
    /// <summary>
    /// Two-field row key of the list tables.
    /// </summary>
    public class MultiKey
    {
        public uint key1;
        public uint key2;
    }
}
