namespace CyteTia
{
    public class ItemBodyDef
    {
        /// <summary>
        /// The cast is needed because an enum member set from another enum type must be converted
        /// explicitly.
        /// </summary>
        public enum ITEM_COLOR
        {
            ITEM_COLOR_WHITE = (int)EnmItemColor.ITEM_COLOR_WHITE,
        }
    }
}
