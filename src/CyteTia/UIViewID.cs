namespace CyteTia
{
    public enum UIViewID
    {
        UIViewID_FashionUI = 0,
    }
}
