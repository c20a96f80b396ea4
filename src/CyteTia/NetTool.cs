/*
 * Converts between a skill slot number and a packed unsigned skill id by scaling by 16 and
 * offsetting by 1000.
 */
namespace CyteTia
{
    public class NetTool
    {
        //获得真实Skillid
        public static int DecodeSkillID(uint sid)
        {
            return (int)sid / 16 - 1000;
        }
        public static uint EncodeSkillID(int skillSlot)
        {
            return (uint)((1000 + skillSlot - 1) * 16);
        }
    }
}
