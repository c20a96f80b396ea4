/*
 * Five network message types are encoded to bytes and decoded back through TDR read and write
 * buffers: a put-ride result, a put-ride sync, a breed-ready request and its result, and a
 * start-breed request. In each class the byte-array overloads of pack, unpack and load check the
 * array, wrap it in a buffer and hand off to the buffer overloads. Those overloads normalise the
 * cut version and then handle the fields in declaration order, stopping at the first error code.
 * unpack reads the layout that pack writes. load calls disableEndian first and reads the player
 * name as a fixed-width field, while visualize renders the fields as indented text.
 */
namespace net {
using System.Xml.Serialization;
/// <summary>
/// Three-field reply encoded as five bytes: one signed byte for iResult followed by two unsigned
/// 16-bit values.
/// </summary>
public class CSResPutRide : IPackable,IUnpackable,tsf4g_csharp_interface 
{
    public sbyte iResult; //: 1 ~ 成功 ,0 ~ 失败, -1 ~ 鞍座已经装满了,-2 ~ 是伙伴，不是异族,表示最终结果(0xff)
    public ushort iRideID; //当前鞍座上的坐骑ID
    public ushort iRideGender; //当前骑乘的坐骑性别
    public CSResPutRide() {
    }
    /// <summary>
    /// Version bounds used by every pack, unpack and load overload of this class; both are 1, so
    /// any requested cut version ends up as 1.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Nothing to initialise: it reports no error and leaves the fields as they are.
    /// </summary>
    public TdrError.ErrorType construct() {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }
    /// <summary>
    /// A null or empty array, or a size larger than the array, is rejected before anything is
    /// written. buffer and usedSize are written back only on success, so a failed pack leaves the
    /// caller's usedSize untouched; a successful pack of this type reports 5.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer ,int size,ref int usedSize,uint cutVer ) {
        if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref hostWriteBuf,cutVer);
        if(iRet == TdrError.ErrorType.TDR_NO_ERROR) {
            // The write buffer's begin pointer is handed back through the ref parameter in place
            // of the array that was passed in.
            buffer = hostWriteBuf.getBeginPtr();
            usedSize = hostWriteBuf.getUsedSize();
        }
        return iRet;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer ) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 means the newest layout, and any request above CURRVERSION is lowered to
        // it: 0 becomes 1 and 7 becomes 1.
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        // Versions below BASEVERSION are refused before any byte is written.
        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // Field order here is the wire order, and unpack and load read in the same order, so
        // reordering one without the others breaks decoding.
        ret = destBuf.writeInt8( iResult);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeUInt16( iRideID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeUInt16( iRideGender);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    /// <summary>
    /// Unlike pack, this wrapper sets usedSize from the read buffer even when decoding fails.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer ,int size,ref int usedSize,uint cutVer) {
        if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = unpack(ref hostReadBuf,cutVer);
        usedSize = hostReadBuf.getUsedSize();
        return iRet;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // A failing read stops the decode at once: fields already read keep their new values and
        // the later ones keep their previous ones.
        ret = srcBuf.readInt8(ref iResult);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt16(ref iRideID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt16(ref iRideGender);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer ,int size,ref int usedSize,uint cutVer) {
        if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = load(ref hostReadBuf,cutVer);
        usedSize = hostReadBuf.getUsedSize();
         return iRet;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer) {
    // load differs from unpack by calling disableEndian on the source buffer before reading; the
    // fields then follow the same order and widths.
    srcBuf.disableEndian();
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        ret = srcBuf.readInt8(ref iResult);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt16(ref iRideID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt16(ref iRideGender);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    public TdrError.ErrorType visualize(ref string buffer,int indent,char separator) {
        TdrVisualBuf visualBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref visualBuf,indent,separator);
        buffer = visualBuf.getVisualBuf();
        return iRet;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // iResult is printed as two hex digits of its byte, so a result of -1 shows as 0xff and 1
        // as 0x01; the two IDs print in decimal.
        ret = TdrBufUtil.printVariable(ref destBuf,indent ,separator ,"[iResult]", "0x{0:x2}", iResult);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf,indent ,separator ,"[iRideID]", "{0:d}", iRideID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf,indent ,separator ,"[iRideGender]", "{0:d}", iRideGender);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    /// <summary>
    /// The array must be non-empty and at least size long; otherwise the parameter error comes back
    /// before the buffer overload is reached.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo) {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = getSizeInfo(hostReadBuf ,ref sizeInfo);
        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo) {
        // This type declares no size-info field, so the query answers with the not-set error
        // whatever the buffer holds.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
/// <summary>
/// Record with the current mount ID and gender, a player name held as zero-terminated bytes, and a
/// nested RideInfo that encodes and decodes itself after the name.
/// </summary>
public class CSSyncPutRide : IPackable,IUnpackable,tsf4g_csharp_interface 
{
    public ushort iRideID; //当前鞍座上的坐骑ID
    public ushort iRideGender; //当前骑乘的坐骑性别
    /// <summary>
    /// Player name bytes. pack sends the text up to the first zero byte, and unpack or load may
    /// replace the array with one of a different length.
    /// </summary>
    public byte[] szPlayerName;
    public RideInfo stRideInfo; // 整体的座骑数据，包含所有坐骑信息
    /// <summary>
    /// The name array and the RideInfo are allocated here so pack, unpack and load can use them
    /// without null checks.
    /// </summary>
    public CSSyncPutRide() {
    szPlayerName=new byte[(LENGTH_szPlayerName)];
    stRideInfo = new RideInfo();
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Upper bound on the name field including its terminating zero, so at most 47 characters are
    /// packed.
    /// </summary>
    public static readonly uint LENGTH_szPlayerName = 48;
    public TdrError.ErrorType construct() {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }
    public TdrError.ErrorType pack(ref byte[] buffer ,int size,ref int usedSize,uint cutVer ) {
        if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref hostWriteBuf,cutVer);
        if(iRet == TdrError.ErrorType.TDR_NO_ERROR) {
            buffer = hostWriteBuf.getBeginPtr();
            usedSize = hostWriteBuf.getUsedSize();
        }
        return iRet;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer ) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        ret = destBuf.writeUInt16( iRideID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = destBuf.writeUInt16( iRideGender);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The name goes out as a 4-byte length prefix followed by the bytes and a trailing zero.
        // The prefix is reserved first and filled in once the string length is known.
        int beginPos;
        int endPos;
        int strCnt;
        beginPos = destBuf.getUsedSize();
        ret = destBuf.reserve(4);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // endPos marks where the string bytes begin, just after the reserved prefix.
        endPos = destBuf.getUsedSize();
        strCnt = TdrTypeUtil.cstrlen(szPlayerName);
        // A name whose length before the first zero reaches 48 is refused, because the terminator
        // would no longer fit inside the field.
        if (strCnt >= LENGTH_szPlayerName)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        ret = destBuf.writeCString(szPlayerName,strCnt);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // Explicit terminator; the length prefix counts it.
        ret = destBuf.writeUInt8(0);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // For the name Bob, three bytes plus the zero are written, so lenVal is 4, and it is
        // stored in the four bytes reserved at beginPos.
        uint lenVal = (uint)(destBuf.getUsedSize() - endPos);
        ret = destBuf.writeUInt32(lenVal,beginPos);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // RideInfo follows the name and is packed with the same normalised cutVer.
        ret = stRideInfo.pack(ref destBuf ,cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    public TdrError.ErrorType unpack(ref byte[] buffer ,int size,ref int usedSize,uint cutVer) {
        if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = unpack(ref hostReadBuf,cutVer);
        usedSize = hostReadBuf.getUsedSize();
        return iRet;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        ret = srcBuf.readUInt16(ref iRideID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt16(ref iRideGender);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // Length prefix as written by pack; it includes the terminating zero.
        uint szPlayerNameLen=0;
        ret = srcBuf.readUInt32(ref szPlayerNameLen);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // A prefix larger than the input still unread is rejected before any name bytes are read.
        if( szPlayerNameLen > srcBuf.getLeftSize() )
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        // The array is enlarged to exactly the prefix length only when it is too short, and never
        // beyond 48 bytes; a zero prefix is rejected. With the default 48-byte array, a prefix of
        // 4 reuses it and a prefix of 60 fails as too big.
        if( szPlayerNameLen > szPlayerName.GetLength(0) )
        {
            if( szPlayerNameLen <= LENGTH_szPlayerName )
                szPlayerName=new byte[(szPlayerNameLen)];
            else
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        else if( 1 > szPlayerNameLen )
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        ret = srcBuf.readCString(ref szPlayerName, (int)szPlayerNameLen);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The last byte covered by the prefix must be the zero terminator.
        if (szPlayerName[szPlayerNameLen-1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // The text must end exactly at that terminator. For a prefix of 4, the bytes B o b 0 give
        // 3 + 1 = 4 and pass, while B 0 b 0 give 1 + 1 = 2 and fail with the conflict error. Stale
        // bytes past the prefix in a reused array don't matter, since the zero at prefix minus one
        // stops the count.
        uint strCnt = (uint)TdrTypeUtil.cstrlen(szPlayerName)+1;
        if (szPlayerNameLen != strCnt)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // RideInfo is decoded only after the name passes every check, and it reads the bytes that
        // follow the name.
        ret = stRideInfo.unpack(ref srcBuf ,cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer ,int size,ref int usedSize,uint cutVer) {
        if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = load(ref hostReadBuf,cutVer);
        usedSize = hostReadBuf.getUsedSize();
         return iRet;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer) {
    srcBuf.disableEndian();
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        ret = srcBuf.readUInt16(ref iRideID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = srcBuf.readUInt16(ref iRideGender);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // Unlike unpack, load reads no length prefix: the name is a fixed 48-byte field, and no
        // terminator or embedded-zero checks follow.
        uint szPlayerNameLen = (uint)(LENGTH_szPlayerName);
        // An array shorter than 48 is replaced so the fixed-width read fits; a longer one is
        // reused as it is.
        if (szPlayerName.GetLength(0) < szPlayerNameLen)
        {
            szPlayerName = new byte[LENGTH_szPlayerName];
        }
        ret = srcBuf.readCString(ref szPlayerName,(int)szPlayerNameLen);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The nested record is read through its own load method, matching how the outer record is
        // being read.
        ret = stRideInfo.load(ref srcBuf ,cutVer);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    public TdrError.ErrorType visualize(ref string buffer,int indent,char separator) {
        TdrVisualBuf visualBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref visualBuf,indent,separator);
        buffer = visualBuf.getVisualBuf();
        return iRet;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        ret = TdrBufUtil.printVariable(ref destBuf,indent ,separator ,"[iRideID]", "{0:d}", iRideID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        ret = TdrBufUtil.printVariable(ref destBuf,indent ,separator ,"[iRideGender]", "{0:d}", iRideGender);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The name is printed with printString, straight from the byte array.
        ret = TdrBufUtil.printString(ref destBuf,indent ,separator ,"[szPlayerName]", szPlayerName);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // Writes the [stRideInfo] label before the nested fields are printed beneath it.
        ret = TdrBufUtil.printVariable(ref destBuf,indent,separator ,"[stRideInfo]", true);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // Nested fields go one indent level deeper, but a negative indent is passed on unchanged:
        // -1 stays -1, while 2 becomes 3.
        if( 0 > indent )
        {
            ret = stRideInfo.visualize(ref destBuf,indent ,separator);
        }
        else
        {
            ret = stRideInfo.visualize(ref destBuf,indent + 1,separator);
        }
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo) {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = getSizeInfo(hostReadBuf ,ref sizeInfo);
        return iRet;
    }
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo) {
        // As in the other classes here, there is no size-info field, so the not-set error is the
        // only answer.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
/// <summary>
/// One-byte request carrying bState; pack, unpack and load each move exactly that signed byte.
/// </summary>
public class CSReqBreedReady : IPackable,IUnpackable,tsf4g_csharp_interface 
{
    public sbyte bState; //请求状态切换，0=取消自己准备，1=自己准备
    public CSReqBreedReady() {
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType construct() {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }
    public TdrError.ErrorType pack(ref byte[] buffer ,int size,ref int usedSize,uint cutVer ) {
        if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref hostWriteBuf,cutVer);
        if(iRet == TdrError.ErrorType.TDR_NO_ERROR) {
            buffer = hostWriteBuf.getBeginPtr();
            usedSize = hostWriteBuf.getUsedSize();
        }
        return iRet;
    }
    /// <summary>
    /// Same version normalisation as the other classes, then a single signed byte is written.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer ) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // bState is written as it is, with no check that it is 0 or 1.
        ret = destBuf.writeInt8( bState);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    public TdrError.ErrorType unpack(ref byte[] buffer ,int size,ref int usedSize,uint cutVer) {
        if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = unpack(ref hostReadBuf,cutVer);
        usedSize = hostReadBuf.getUsedSize();
        return iRet;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // No range check on read, so any value from -128 to 127 can end up in bState.
        ret = srcBuf.readInt8(ref bState);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer ,int size,ref int usedSize,uint cutVer) {
        if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = load(ref hostReadBuf,cutVer);
        usedSize = hostReadBuf.getUsedSize();
         return iRet;
    }
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer) {
    // As elsewhere, load differs from unpack only by the disableEndian call, which cannot change
    // the value of a single byte.
    srcBuf.disableEndian();
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        ret = srcBuf.readInt8(ref bState);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    public TdrError.ErrorType visualize(ref string buffer,int indent,char separator) {
        TdrVisualBuf visualBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref visualBuf,indent,separator);
        buffer = visualBuf.getVisualBuf();
        return iRet;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // Printed as two hex digits, so a ready state shows as 0x01.
        ret = TdrBufUtil.printVariable(ref destBuf,indent ,separator ,"[bState]", "0x{0:x2}", bState);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo) {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = getSizeInfo(hostReadBuf ,ref sizeInfo);
        return iRet;
    }
    /// <summary>
    /// No size-info field is declared, so this returns the not-set error for any buffer.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo) {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
/// <summary>
/// Reply with the same one-byte layout as the request, so the bytes of either class decode into the
/// other; the classes differ only in what their field comments say bState means.
/// </summary>
public class CSResBreedReady : IPackable,IUnpackable,tsf4g_csharp_interface 
{
    public sbyte bState; //当前准备状态，0=未准备，1=已准备
    public CSResBreedReady() {
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType construct() {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }
    public TdrError.ErrorType pack(ref byte[] buffer ,int size,ref int usedSize,uint cutVer ) {
        if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref hostWriteBuf,cutVer);
        if(iRet == TdrError.ErrorType.TDR_NO_ERROR) {
            buffer = hostWriteBuf.getBeginPtr();
            usedSize = hostWriteBuf.getUsedSize();
        }
        return iRet;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer ) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0 or anything above 1 becomes 1, the same as in the other classes.
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        ret = destBuf.writeInt8( bState);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    public TdrError.ErrorType unpack(ref byte[] buffer ,int size,ref int usedSize,uint cutVer) {
        if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = unpack(ref hostReadBuf,cutVer);
        usedSize = hostReadBuf.getUsedSize();
        return iRet;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // A failed read leaves bState at its previous value and returns the buffer's error code.
        ret = srcBuf.readInt8(ref bState);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer ,int size,ref int usedSize,uint cutVer) {
        if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = load(ref hostReadBuf,cutVer);
        usedSize = hostReadBuf.getUsedSize();
         return iRet;
    }
    /// <summary>
    /// Reads the same single byte as unpack, after disableEndian has been called on the buffer.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer) {
    srcBuf.disableEndian();
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        ret = srcBuf.readInt8(ref bState);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    public TdrError.ErrorType visualize(ref string buffer,int indent,char separator) {
        TdrVisualBuf visualBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref visualBuf,indent,separator);
        buffer = visualBuf.getVisualBuf();
        return iRet;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // A state of -1 would print as 0xff, because the hex format shows the byte's
        // two's-complement value.
        ret = TdrBufUtil.printVariable(ref destBuf,indent ,separator ,"[bState]", "0x{0:x2}", bState);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo) {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = getSizeInfo(hostReadBuf ,ref sizeInfo);
        return iRet;
    }
    /// <summary>
    /// Not-set error for every input, as in the other classes.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo) {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
/// <summary>
/// Request whose only content is one reserved signed byte, so every encoded message of this type is
/// a single byte.
/// </summary>
public class CSReqStartBreed : IPackable,IUnpackable,tsf4g_csharp_interface 
{
    /// <summary>
    /// Reserved byte. Nothing here gives it a meaning, but pack still writes it and unpack still
    /// expects it.
    /// </summary>
    public sbyte iReserve;
    public CSReqStartBreed() {
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType construct() {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }
    public TdrError.ErrorType pack(ref byte[] buffer ,int size,ref int usedSize,uint cutVer ) {
        if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer,size);
        TdrError.ErrorType iRet = pack(ref hostWriteBuf,cutVer);
        if(iRet == TdrError.ErrorType.TDR_NO_ERROR) {
            buffer = hostWriteBuf.getBeginPtr();
            usedSize = hostWriteBuf.getUsedSize();
        }
        return iRet;
    }
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer ) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // The reserved byte is always written, because unpack and load read one byte and fail if
        // it is missing.
        ret = destBuf.writeInt8( iReserve);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    /// <summary>
    /// A zero-length array returns the parameter error before any read is attempted.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer ,int size,ref int usedSize,uint cutVer) {
        if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = unpack(ref hostReadBuf,cutVer);
        usedSize = hostReadBuf.getUsedSize();
        return iRet;
    }
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // Whatever value arrives is stored without checks.
        ret = srcBuf.readInt8(ref iReserve);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }

    public TdrError.ErrorType load(ref byte[] buffer ,int size,ref int usedSize,uint cutVer) {
        if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = load(ref hostReadBuf,cutVer);
        usedSize = hostReadBuf.getUsedSize();
         return iRet;
    }
    /// <summary>
    /// load reads the same single byte as unpack, after disableEndian.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer) {
    srcBuf.disableEndian();
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        if (cutVer == 0 || CURRVERSION < cutVer) {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer) {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        ret = srcBuf.readInt8(ref iReserve);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    public TdrError.ErrorType visualize(ref string buffer,int indent,char separator) {
        TdrVisualBuf visualBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref visualBuf,indent,separator);
        buffer = visualBuf.getVisualBuf();
        return iRet;
    }
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator) {
    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // Printed as two hex digits like the other one-byte fields in this namespace.
        ret = TdrBufUtil.printVariable(ref destBuf,indent ,separator ,"[iReserve]", "0x{0:x2}", iReserve);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        return ret;
    }
    public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo) {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer,size);
        TdrError.ErrorType iRet = getSizeInfo(hostReadBuf ,ref sizeInfo);
        return iRet;
    }
    /// <summary>
    /// No size-info field is declared, so the not-set error is returned whatever the buffer holds.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo) {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
