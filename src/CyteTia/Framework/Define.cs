namespace CyteTia.Framework
{
    public class Define
    {
        /// <summary>
        /// Show layer masks for IconBox.SetProps: HEROHEAD shows every layer, as its default
        /// does; PROPS the icon and colour frame, as SetPropsByItemID does.
        /// </summary>
        public static class ICON_TYPE
        {
            public const int HEROHEAD = 12367;
            public const int PROPS = 3;
        }
    }
}
