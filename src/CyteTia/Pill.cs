/*
 * Pairs a numeric id with a signed count as public fields.
 */
namespace CyteTia
{
    public class Pill
    {
        public uint m_id;
        public int m_num;
    }
}
