namespace net
{
    /// <summary>
    /// Result codes of the TDR pack, unpack, load and visualize calls. TDR_NO_ERROR is 0, so
    /// callers may also test a result against 0.
    /// </summary>
    public class TdrError
    {
        public enum ErrorType
        {
            TDR_NO_ERROR = 0,
            TDR_ERR_SHORT_BUF_FOR_WRITE,
            TDR_ERR_SHORT_BUF_FOR_READ,
            TDR_ERR_SHORT_TDRBUF_FOR_READ,
            TDR_ERR_STR_LEN_TOO_SMALL,
            TDR_ERR_STR_LEN_TOO_BIG,
            TDR_ERR_STR_LEN_CONFLICT,
            TDR_ERR_MINUS_REFER_VALUE,
            TDR_ERR_REFER_SURPASS_COUNT,
            TDR_ERR_INVALID_BUFFER_PARAMETER,
            TDR_ERR_CUTVER_TOO_SMALL,
            TDR_ERR_UNION_SELECTE_FIELD_IS_NULL,
            TDR_ERR_VAR_ARRAY_CONFLICT,
            TDR_ERR_HAVE_NOT_SET_SIZEINFO,
            TDR_ERR_INVALID_TDRDATE_VALUE,
            TDR_ERR_INVALID_TDRTIME_VALUE,
        }
    }
}
