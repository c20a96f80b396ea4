namespace net
{
    public partial class MACROS_CMD_ID
    {
		/// <summary>
		/// Takes no arguments, and its body runs no code of its own.
		/// </summary>
		public MACROS_CMD_ID ()
        {
        }
    }
}
