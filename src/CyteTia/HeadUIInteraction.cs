/*
 * Plain data holder pairing an interaction type, an unsigned 64-bit ID and an untyped extra
 * payload.
 */
namespace CyteTia
{
    public class HeadUIInteraction
    {
        public EnumHeadUIInteractionType eType;
        public ulong ullRoleID;
        /// <summary>
        /// Typed as object, so readers must cast it back themselves.
        /// </summary>
        public object stExtrInfo;
    }
}
