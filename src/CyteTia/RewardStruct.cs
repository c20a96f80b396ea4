namespace CyteTia
{
    /// <summary>
    /// One reward of the first-recharge gift: the item, its name and description text ids, and
    /// how many.
    /// </summary>
    public class RewardStruct
    {
        public int IdProps;
        public int IdText;
        public int IdTextDetail;
        public int Num;
    }
}
