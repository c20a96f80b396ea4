/*
 * Byte-array unpack only, a smaller contract than net.IUnpackable of the same name.
 */
using tsf4g_tdr_csharp;

namespace tsf4g_tdr_csharp
{
    public interface IUnpackable
    {
        TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
    }
}
