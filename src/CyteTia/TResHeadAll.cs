// Stands in for the TDR resource file header (tsf4g tdr: TResHead followed by TResHeadExt) at the start of every bin table.
namespace CyteTia
{
    /// <summary>
    /// Header of a bin table file: magic, versions, record size and count, metalib hash,
    /// creation time, text encoding and content hash, then where the data starts. The records
    /// follow it; string ids of the records are offsets from its end.
    /// </summary>
    public class TResHeadAll
    {
        public class TResHead
        {
            public int iMagic;
            public int iVersion;
            public int iUnit;
            public int iCount;
            public byte[] szMetalibHash = new byte[36];
            public int iResVersion;
            public long tCreateTime;
            public byte[] szResEncording = new byte[32];
            public byte[] szContentHash = new byte[36];
        }

        public class TResHeadExt
        {
            public int iDataOffset;
            public int iBuff;
        }

        public TResHead mHead = new TResHead();
        public TResHeadExt mResHeadExt = new TResHeadExt();

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf)
        {
            TdrError.ErrorType ret = srcBuf.readInt32(ref mHead.iMagic);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) ret = srcBuf.readInt32(ref mHead.iVersion);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) ret = srcBuf.readInt32(ref mHead.iUnit);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) ret = srcBuf.readInt32(ref mHead.iCount);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) ret = srcBuf.readCString(ref mHead.szMetalibHash, mHead.szMetalibHash.Length);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) ret = srcBuf.readInt32(ref mHead.iResVersion);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) ret = srcBuf.readInt64(ref mHead.tCreateTime);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) ret = srcBuf.readCString(ref mHead.szResEncording, mHead.szResEncording.Length);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) ret = srcBuf.readCString(ref mHead.szContentHash, mHead.szContentHash.Length);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) ret = srcBuf.readInt32(ref mResHeadExt.iDataOffset);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR) ret = srcBuf.readInt32(ref mResHeadExt.iBuff);
            return ret;
        }
    }
}
