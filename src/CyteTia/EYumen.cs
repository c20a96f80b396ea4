namespace CyteTia
{
    public enum EYumen
    {
        /// <summary>
        /// Values 0 to 4 run without gaps, so they can index a five-element array.
        /// </summary>
        YUMEN_QINGZHOU = 0,
        YUMEN_YANGZHOU = 1,
        YUMEN_JINGZHOU = 2,
        YUMEN_YIZHOU = 3,
        YUMEN_YUZHOU = 4,
    }
}
