namespace CyteTia
{
    public enum eQunyingType
    {
        /// <summary>
        /// Five values, 0 to 4, in declaration order.
        /// </summary>
        QunYing_Army_Qingzhou = 0,
        QunYing_Army_Yangzhou = 1,
        QunYing_Army_Jingzhou = 2,
        QunYing_Army_Yizhou = 3,
        QunYing_Army_Yuzhou = 4,
    }
}
