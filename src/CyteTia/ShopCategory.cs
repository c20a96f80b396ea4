namespace CyteTia
{
    /// <summary>
    /// eRide is 0 and so the default category.
    /// </summary>
    public enum ShopCategory
    {
        eRide = 0,
        eAvatar = 1,
    }
}
