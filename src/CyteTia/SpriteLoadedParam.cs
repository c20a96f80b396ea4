/*
 * Pairs a sprite-loaded callback with a caller-supplied object.
 */
namespace CyteTia
{
    public class SpriteLoadedParam
    {
        public OnSpriteLoadedCallback m_Callback;
        public object m_Param;
    }
}
