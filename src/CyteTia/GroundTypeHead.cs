/*
 * Plain record of integer start X/Z values and X/Z counts.
 */
using UnityEngine;


using net;

namespace CyteTia
{
    public class GroundTypeHead
    {
        public int m_StartX;
        public int m_StartZ;
        public int m_XCount;
        public int m_ZCount;
    }
}
