namespace CyteTia
{
    public enum EnmGamePropsType
    {
        /// <summary>
        /// Rare is 0, so it is this type's default value.
        /// </summary>
        EnmGamePropsTypeRare = 0,
    }
}
