/*
 * Packs an object either into a sized byte array or into a TdrWriteBuf, with both overloads taking
 * cutVer.
 */
using tsf4g_tdr_csharp;

namespace net
{
    public interface IPackable
    {
        TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
        TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer);

    }
}
