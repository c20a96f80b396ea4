namespace CyteTia
{
    public enum EnmMallPropsType
    {
        /// <summary>
        /// Famous is 0, so it is this type's default value.
        /// </summary>
        EnmMallPropsTypeFamous = 0,
        EnmMallPropsTypeExcellent = 1,
    }
}
