/*
 * Story kinds, with Normal at the zero default and QTE at 2.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum EnmStoryType
    {
        Normal = 0,
        CameraAni = 1,
        QTE = 2,
        Swear = 3,
    }
}
