namespace net
{
    /// <summary>
    /// What every TDR record offers. Records read only from data files define construct and load;
    /// message records also define pack, unpack, visualize and getSizeInfo, and their own methods
    /// answer the calls made through this interface.
    /// </summary>
    public interface tsf4g_csharp_interface
    {
        TdrError.ErrorType construct();
        TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer);

        /// <summary>
        /// A data-file record has no wire form: packing or unpacking one reports an unusable buffer.
        /// </summary>
        TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
            if(ret == TdrError.ErrorType.TDR_NO_ERROR)
                usedSize = destBuf.getUsedSize();
            return ret;
        }

        TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            return TdrError.ErrorType.TDR_NO_ERROR;
        }

        TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
