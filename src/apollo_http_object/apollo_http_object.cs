
/*
 * Command codes for an HTTP request (257) and response (258), and the TDR pack/unpack contract for
 * message types, with TLV encoding and text visualization.
 */
namespace apollo_http_object
{
    public enum AC_CMD
    {
        AC_CMD_HTTP_REQ = 257,
        AC_CMD_HTTP_RSP = 258,
    }

    public interface tsf4g_csharp_interface : IPackable, IUnpackable
    {
        TdrError.ErrorType construct();
        TdrError.ErrorType packTLV(ref TdrWriteBuf destBuf, bool useVarInt);
        TdrError.ErrorType unpackTLV(ref TdrReadBuf srcBuf, int length, bool useVarInt);
        TdrError.ErrorType visualize(ref string buffer, int indent, char separator);
        /// <summary>
        /// This overload writes into a TdrVisualBuf; the one above writes into a string.
        /// </summary>
        TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator);
    }
}
