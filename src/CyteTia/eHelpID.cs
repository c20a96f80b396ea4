namespace CyteTia
{
    public enum eHelpID
    {
        /// <summary>
        /// HELPID_BreedUI is 0; the others follow in declaration order.
        /// </summary>
        HELPID_BreedUI = 0,
        QITIANLE = 1,
        QIANGWANG = 2,
        TAICHANG = 3,
    }
}
