
/*
 * Header field enums for a talker message protocol, plus a TDR serialization contract.
 */
namespace apollo_talker
{
    public enum CMD_FMT
    {
        CMD_FMT_NIL = 0,
        CMD_FMT_STR = 1,
        CMD_FMT_INT = 2,
    }

    public enum DATA_FLOW
    {
        DATA_FLOW_UP = 0,
        /// <summary>
        /// The nonzero values here (8) and in DATA_FMT (16) are distinct bits, so they can be OR-ed
        /// together without overlap.
        /// </summary>
        DATA_FLOW_DOWN = 8,
    }

    public enum DATA_FMT
    {
        DATA_FMT_MSG = 0,
        DATA_FMT_BIN = 16,
    }

    public enum DATA_TYPE
    {
        DATA_TYPE_NOTICE = 0,
        DATA_TYPE_REQUEST = 1,
        DATA_TYPE_RESPONSE = 2,
    }

    public enum DOMAIN
    {
        DOMAIN_APP = 1,
        DOMAIN_TSS = 255,
    }

    /// <summary>
    /// This variant has construct, packTLV and unpackTLV but no visualize methods, unlike the one
    /// in apollo_http_object.
    /// </summary>
    public interface tsf4g_csharp_interface : IPackable, IUnpackable
    {
        TdrError.ErrorType construct();
        TdrError.ErrorType packTLV(ref TdrWriteBuf destBuf, bool useVarInt);
        TdrError.ErrorType unpackTLV(ref TdrReadBuf srcBuf, int length, bool useVarInt);
    }
}
