/*
 * Plain holder of eight public boolean flags named after Unity lifecycle callbacks, with no
 * methods or logic.
 */
namespace CyteTia
{
    class LuaBehaviourParam
    {
        public bool m_bAwake;

        public bool m_bStart;

        public bool m_bUpdate;

        public bool m_bLateUpdate;

        public bool m_bFixedUpdate;

        public bool m_bOnEnable;

        public bool m_bOnDisable;

        public bool m_bOnDestroy;
    }
}
