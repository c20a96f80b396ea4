/*
 * Batch flag where 1 marks a start and the zero default marks an end.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum BatStatusInfo
    {
        MACRO_BATCH_END = 0,
        MACRO_BATCH_START = 1,
    }
}
