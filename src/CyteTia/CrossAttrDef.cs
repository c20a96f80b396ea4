namespace CyteTia
{
    public static class CrossAttrDef
    {
        /// <summary>
        /// Attribute id kept as a plain int constant, so it needs no cast.
        /// </summary>
        public const int CharacterState8 = 1209;
    }
}
