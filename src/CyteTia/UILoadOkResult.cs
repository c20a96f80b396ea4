namespace CyteTia
{
    public enum UILoadOkResult
    {
        UILoadResult_UILoaded = 0,
    }
}
