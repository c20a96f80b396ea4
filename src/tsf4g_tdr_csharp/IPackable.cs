/*
 * Shares its name with net.IPackable but keeps only the byte-array pack overload.
 */
using tsf4g_tdr_csharp;

namespace tsf4g_tdr_csharp
{
    public interface IPackable
    {
        TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer);

    }
}
