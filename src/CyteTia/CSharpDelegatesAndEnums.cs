
/*
 * Gathers small shared types: an internal bit-flag filter, return-valued delegate shapes for zero
 * to nine typed arguments plus an untyped params form, a camera-group index enum and a bubble-tip
 * kind.
 */
namespace CyteTia
{
    #region Util

    internal enum ActivityFilter
    {
        AF_ITEM = 0x1,
        AF_MONEY = 0x2,
        AF_EXP = 0x4,
        /// <summary>
        /// Equals AF_ITEM | AF_MONEY | AF_EXP, since 0x1 + 0x2 + 0x4 = 0x7. A test such as (value
        /// &amp; AF_ALL) != 0 matches any of the three flags.
        /// </summary>
        AF_ALL = 0x7,
    }

    public delegate R CSharpDelegate<R>();
    public delegate R CSharpDelegate<R, T1>(T1 t1);
    public delegate R CSharpDelegate<R, T1, T2>(T1 t1, T2 t2);
    public delegate R CSharpDelegate<R, T1, T2, T3>(T1 t1, T2 t2, T3 t3);
    public delegate R CSharpDelegate<R, T1, T2, T3, T4>(T1 t1, T2 t2, T3 t3, T4 t4);
    public delegate R CSharpDelegate<R, T1, T2, T3, T4, T5>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5);
    public delegate R CSharpDelegate<R, T1, T2, T3, T4, T5, T6>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6);
    public delegate R CSharpDelegate<R, T1, T2, T3, T4, T5, T6, T7>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7);
    public delegate R CSharpDelegate<R, T1, T2, T3, T4, T5, T6, T7, T8>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8);
    public delegate R CSharpDelegate<R, T1, T2, T3, T4, T5, T6, T7, T8, T9>(T1 t1, T2 t2, T3 t3, T4 t4, T5 t5, T6 t6, T7 t7, T8 t8, T9 t9);
    /// <summary>
    /// Arguments and result are plain object, so the compiler checks neither argument count nor
    /// types, and callers must cast the result themselves.
    /// </summary>
    public delegate object CSharpFunctionDelegate(params object[] args);

    public enum CameraGroup
    {
        eUI = 0,
        eAvatar = 1,
        eScene = 2,
        eCutScene = 3,
        /// <summary>
        /// Holds 4, the number of groups before it, so it can size a per-group array indexed by 0
        /// to 3.
        /// </summary>
        eCount = 4,
    }

    public enum BubbleTipsType
    {
        Normal = 1,
        HPChangedTrigger = 2,
    }
    #endregion
}
