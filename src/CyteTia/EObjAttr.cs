namespace CyteTia
{
    public enum EObjAttr
    {
        eObjAttr_Int_Level = 0,
    }
}
