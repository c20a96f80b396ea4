/*
 * Serializes a message made of a count byte and up to three StrengthenSuiteInfo records, packing,
 * unpacking, loading and printing them through the Tdr buffer types. Each byte[] entry point wraps
 * the array in a TdrWriteBuf or TdrReadBuf and hands it to the overload that takes the buffer.
 * That overload checks the version, handles the count, then passes the same buffer to each
 * record's matching method, so every field moves through one shared cursor. pack, unpack and
 * visualize act on the first bNum records and reject a count above 3, while load always reads
 * three records.
 */
using System.Security.Cryptography;

namespace net
{
    public class CSNotifyActiveStrengthenSuite : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of leading entries in astStengthenSuiteInfo that pack, unpack and visualize act
        /// on; any value above 3 makes those methods fail with TDR_ERR_REFER_SURPASS_COUNT.
        /// </summary>
        public byte bNum;
        /// <summary>
        /// Fixed store of three records; slots past bNum are carried along but not written by pack.
        /// </summary>
        public StrengthenSuiteInfo[] astStengthenSuiteInfo;
        public CSNotifyActiveStrengthenSuite()
        {
            // All three slots are filled up front so that every per-record call finds an object to
            // work on.
            astStengthenSuiteInfo = new StrengthenSuiteInfo[3];
            for (int i=0; i<3; ++i)
            {
                astStengthenSuiteInfo[i] = new StrengthenSuiteInfo();
            }
        }
        public static readonly uint BASEVERSION =1;
        public static readonly uint CURRVERSION =1;
        /// <summary>
        /// Does no work and reports success; the constructor has already built the array.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// A null or empty array, or a size larger than the array, gives
        /// TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written. buffer and usedSize are
        /// written back only when packing succeeds, so after a failure the caller's usedSize keeps
        /// its old value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrWriteBuf destBuf;
            destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) 
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Normalizes the requested version: 0 or anything above CURRVERSION becomes
            // CURRVERSION, so with both constants at 1 a cutVer of 0 or 7 ends as 1 and the next
            // check passes.
            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            // The count goes out before the records so a reader knows how many follow.
            iRet = destBuf.writeUInt8(bNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
        // The count byte is already in destBuf when this fails; the error reaches the byte[]
        // wrapper, which then leaves buffer and usedSize as they were.
        if (3 < bNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
	    // Keeps the loop below inside the array if a caller has replaced it with one shorter than
	    // bNum.
	    if(astStengthenSuiteInfo.Length < bNum) return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            // Only the first bNum records are written: with bNum 2, slots 0 and 1 go out and slot
            // 2 is skipped. Each record gets the shared destBuf and the normalized cutVer.
            for (int i = 0; i < bNum;++i )
            {
                iRet = astStengthenSuiteInfo[i].pack(ref destBuf,cutVer);

                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// usedSize is set whether or not unpacking succeeded, so after an error it shows how far
        /// the read got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf;
            srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet =unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
	        return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            iRet = srcBuf.readUInt8( ref  bNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet; 
            if (3 < bNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT; 
	    // The array is replaced only when it is shorter than the incoming count. For example, a
	    // caller-assigned array of length 1 with bNum 2 becomes two fresh records. Otherwise the
	    // existing records are reused and slots past bNum keep whatever they held before.
	    if(astStengthenSuiteInfo.Length < bNum)
            {
                astStengthenSuiteInfo = new StrengthenSuiteInfo[bNum];
                for (int i=0; i<bNum; ++i)
                {
                    astStengthenSuiteInfo[i] = new StrengthenSuiteInfo();
                }
            }
            for (int i = 0; i < bNum; ++i )
            {
                iRet = astStengthenSuiteInfo[i].unpack(ref srcBuf,cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet; 
            }
            return iRet;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf;
            srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet =load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Differs from unpack in two ways: it turns off endian handling on srcBuf before reading,
        /// and it reads a fixed three records whatever bNum says.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (cutVer == 0 || CURRVERSION < cutVer) cutVer = CURRVERSION;
            if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            
            iRet = srcBuf.readUInt8( ref  bNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet; 
		// Makes sure three records exist, because the loop below always reads three; bNum is
		// stored here but not checked against 3.
		if(astStengthenSuiteInfo.Length < 3)
	        {
                astStengthenSuiteInfo = new StrengthenSuiteInfo[3];
                for (int i=0; i<3; ++i)
                {
                    astStengthenSuiteInfo[i] = new StrengthenSuiteInfo();
                }
            }
            // With bNum 1, records 0, 1 and 2 are still all read from srcBuf in order.
            for (int i = 0; i < 3;++i )
            {
                iRet = astStengthenSuiteInfo[i].load(ref srcBuf,cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet; 
            }
            return iRet;
        }
        public TdrError.ErrorType visualize(ref string  buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new  TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Boxed so printVariable can format it with the {0:d} pattern.
            object vtemp = bNum;
            
            iRet =  net.TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bNum]", "{0:d}",vtemp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
            if (3 < bNum) return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        for (int i=0; i<bNum; ++i)
            {
            // Null slots are skipped, so the output can list fewer than bNum records.
            if (null == astStengthenSuiteInfo[i]) continue;
            iRet = net.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStengthenSuiteInfo]", i, true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            // A negative indent is passed to the records unchanged; otherwise each record nests
            // one level deeper, so indent 0 prints its fields at 1.
            if (0 > indent)
            {
                iRet = astStengthenSuiteInfo[i].visualize(ref destBuf,indent, separator);
            }
            else 
            {
                iRet = astStengthenSuiteInfo[i].visualize(ref destBuf,indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;
            }
	        return iRet;
        }
        /// <summary>
        /// Checks and wraps the array, but the overload it calls never reads from the buffer.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf;
            srcBuf = new  TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo as it was.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
