/*
 * Groups a message's id, seq, errno and LuaStringBuffer data, with no logic.
 */
using UnityEngine;
using CyteTia;

namespace CyteTia
{
    public class MsgPacket
    {
        public ushort id;
        public int seq;
        public ushort errno;
        public LuaStringBuffer data;
    }
}
