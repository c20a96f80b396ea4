namespace CyteTia
{
    /// <summary>
    /// 传送物件
    /// </summary>
    public class ConveyToken
    {
        /// <summary>
        /// Item type id; guid below identifies this one instance.
        /// </summary>
        public uint itemID;
        public ulong guid;
        public string name;
        public GamePropsItem prop;
        /// <summary>
        /// Colour is held twice: as a byte here and as text in colorStr.
        /// </summary>
        public byte color;
        public string colorStr;
        public net.ItemPos pos;
    }// end class ConveyToken
}// end namespace CyteTia
