/*
 * Two-state family right flag: 0, the default, means not have, and 1 means have.
 */
using tsf4g_tdr_csharp;

namespace bralevan
{
    public enum FamilyRightFlag
    {
        FAMILY_RIGHT_NOT_HAVE = 0,
        FAMILY_RIGHT_HAVE = 1,
    }
}
