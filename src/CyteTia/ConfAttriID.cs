namespace CyteTia
{
    /// <summary>
    /// Plain int constants rather than an enum, so they need no cast.
    /// </summary>
    public static class ConfAttriID
    {
        public const int DUPLE_INVITE_FRIEND_LINK = 0;
        public const int DUPLE_INVITE_FRIEND_IMAGE = 1;
    }
}
