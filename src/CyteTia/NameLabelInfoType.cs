namespace CyteTia
{
    /// <summary>
    /// The only member is 0, which equals default(NameLabelInfoType).
    /// </summary>
    public enum NameLabelInfoType
    {
        NameLabelInfoType_Name = 0,
    }
}
