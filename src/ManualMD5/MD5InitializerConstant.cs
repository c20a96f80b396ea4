using System;

namespace ManualMD5 {
    /// <summary>
    /// These are the four initial chaining words of MD5, and their values must not change. Each
    /// word is stored little-endian, so the byte order listed in the standard appears reversed
    /// here.
    /// </summary>
    public enum MD5InitializerConstant : UInt32
    {
        // https://tools.ietf.org/html/rfc1321#section-3.3
        // ...(word A): 01 23 45 67
        A = 0x67452301,
        // ...(word B): 89 ab cd ef
        B = 0xefcdab89,
        // ...(word C): fe dc ba 98
        C = 0x98badcfe,
        // ...(word D): 76 54 32 10
        D = 0x10325476
    };
}//namespace ManualMD5
