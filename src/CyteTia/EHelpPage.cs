namespace CyteTia
{
    /// <summary>
    /// The only page is 0, so an unset page reads as EHELPPAGE_WISH.
    /// </summary>
    public enum EHelpPage
    {
        EHELPPAGE_WISH = 0,
    }
}
