/*
 * Counterpart of IPackable that unpacks from a byte array or TdrReadBuf, plus load, visualize into
 * a TdrVisualBuf, and size lookup.
 */
using tsf4g_tdr_csharp;

namespace net
{
    public interface IUnpackable
    {
        TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer);
        TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer);
        TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer);
        TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator);
        /// <summary>
        /// The size comes back through sizeInfo, while the return value carries only the TdrError
        /// result.
        /// </summary>
        TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo);
    }
}
