namespace CyteTia
{
    /// <summary>
    /// One item of an activity's extra reward, as the server sends it.
    /// </summary>
    public class ActivityExtraRewardItem
    {
        public int iItemNO;
        public int iItemCount;
        public byte bItemBindAttr;
    }
}
