/*
 * Serializes a create request holding three zero-terminated byte strings, with capacities 32, 8
 * and 128, plus one colour byte. pack and unpack use a length-prefixed layout: each string is a
 * 4-byte length followed by the text and its terminating zero, and the colour byte sits between
 * the second and third strings. load instead reads fixed-width blocks of 32, 8, 1 and 128 bytes
 * with no prefixes, so the two layouts are not interchangeable. The byte-array overloads wrap the
 * caller's array and forward, visualize prints the strings and the colour, and the size-info query
 * is not supported.
 */
using tsf4g_tdr_csharp;
namespace net
{
public class CSReqCreateLegion : IPackable,IUnpackable,tsf4g_csharp_interface{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType construct(){TdrError.ErrorType _niResult = TdrError.ErrorType.TDR_NO_ERROR; return _niResult;}
    /// <summary>
    /// Capacity of szLegionName including its terminating zero, so pack allows at most 31 text
    /// bytes.
    /// </summary>
    public static readonly uint LENGTH_szLegionName = 32;
    /// <summary>
    /// Zero-terminated byte string; the text ends at the first zero byte, as measured by cstrlen.
    /// </summary>
    public byte[] szLegionName;// [INOUT]
    public static readonly uint LENGTH_szFlagName = 8;
    public byte[] szFlagName;// [INOUT]
    public byte bFlagColor;// [INOUT]
    public static readonly uint LENGTH_szDeclaration = 128;
    public byte[] szDeclaration;// [INOUT]

    /// <summary>
    /// The arrays start at full capacity, so unpack and load reallocate only when an array has been
    /// replaced by a shorter one.
    /// </summary>
    public CSReqCreateLegion()
{
    szLegionName = new byte[32];
    szFlagName = new byte[8];
    szDeclaration = new byte[128];
}
    /// <summary>
    /// 将本地数组的从上至下连续size大小的数据打包到上至下连续usedSize大小的目标buffer中
    /// </summary>
    /// <param name="buffer">打包后的存储区起始地址</param>
    /// <param name="size">整型，代表要写入的数据字节数</param>
    /// <param name="usedSize">整型指针，代表已经写入的字节数</param>
    /// <param name="cutVer">按版本截断</param>
    /// <returns><see cref="TdrError.ErrorType"/>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
	    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

	    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
	    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
	    if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
	    {
	        buffer = destBuf.getBeginPtr();
	        usedSize = destBuf.getUsedSize();
	    }
	    return iRet;
    }

    /// <summary>
    /// 将本地数组的从上至下连续size大小的数据打包到上至下连续usedSize大小的目标buffer中
    /// </summary>
    /// <param name="destBuf">目的缓冲区</param>
    /// <param name="cutVer">按版本截断</param>
    /// <returns><see cref="TdrError.ErrorType"/>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	    if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
	    if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

	    // Length-prefix pattern: remember where the prefix goes, reserve 4 bytes for it, write the
	    // text and a zero, then fill in the prefix with the number of bytes written after it.
	    int iPackLenPos0 = destBuf.getUsedSize();
	    iRet = destBuf.reserve(4);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    int iPackPos0 = destBuf.getUsedSize();
	    int iStrLen0 = TdrTypeUtil.cstrlen(szLegionName);
	    // cstrlen must leave room for the terminator; 31 passes, while 32 (no zero anywhere in the
	    // array) is rejected with TDR_ERR_STR_LEN_TOO_BIG.
	    if(iStrLen0 >= 32)return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	    iRet = destBuf.writeCString(szLegionName, iStrLen0);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    iRet = destBuf.writeUInt8((byte)0);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    // Example: for the text "abc", cstrlen is 3, three bytes plus the zero are written, so 4
	    // goes into the prefix and the field takes 8 bytes in all.
	    int iPackLen0 = destBuf.getUsedSize() - iPackPos0;
	    // The length is written at the remembered position rather than at the end, so later writes
	    // still continue after the text.
	    iRet = destBuf.writeUInt32((uint)iPackLen0, iPackLenPos0);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;

	    int iPackLenPos1 = destBuf.getUsedSize();
	    iRet = destBuf.reserve(4);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    int iPackPos1 = destBuf.getUsedSize();
	    int iStrLen1 = TdrTypeUtil.cstrlen(szFlagName);
	    // Same pattern for the flag name, whose capacity of 8 allows at most 7 text bytes.
	    if(iStrLen1 >= 8)return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	    iRet = destBuf.writeCString(szFlagName, iStrLen1);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    iRet = destBuf.writeUInt8((byte)0);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    int iPackLen1 = destBuf.getUsedSize() - iPackPos1;
	    iRet = destBuf.writeUInt32((uint)iPackLen1, iPackLenPos1);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    // The colour is a bare byte with no prefix, between the flag name and the declaration.
	    iRet = destBuf.writeUInt8(bFlagColor);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;

	    int iPackLenPos2 = destBuf.getUsedSize();
	    iRet = destBuf.reserve(4);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    int iPackPos2 = destBuf.getUsedSize();
	    int iStrLen2 = TdrTypeUtil.cstrlen(szDeclaration);
	    // The declaration allows at most 127 text bytes.
	    if(iStrLen2 >= 128)return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	    iRet = destBuf.writeCString(szDeclaration, iStrLen2);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    iRet = destBuf.writeUInt8((byte)0);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    int iPackLen2 = destBuf.getUsedSize() - iPackPos2;
	    iRet = destBuf.writeUInt32((uint)iPackLen2, iPackLenPos2);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;

	    return iRet;
	}

    /// <summary>
    /// 将目的缓冲区中连续usedSize大小的数据解包到本地buffer中
    /// </summary>
    /// <param name="buffer">存储解包出的数据的缓冲区地址</param>
    /// <param name="size">整型，代表解包出的数据的字节数</param>
    /// <param name="usedSize">整型指针，代表已经读取的字节数</param>
    /// <param name="cutVer">按版本截断</param>
    /// <returns><see cref="TdrError.ErrorType"/>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
	    usedSize = srcBuf.getUsedSize();
        return iRet;
	}

    /// <summary>
    /// 将目的缓冲对象中连续usedSize大小的数据解包到本地buffer中
    /// </summary>
    /// <param name="srcBuf">目的缓冲区</param>
    /// <param name="cutVer">按版本截断</param>
    /// <returns><see cref="TdrError.ErrorType"/>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	    if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
	    if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

	    // Each string is read as a 4-byte length followed by that many bytes, mirroring pack.
	    uint iPackLen0 = 0;
	    iRet = srcBuf.readUInt32(ref iPackLen0);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    // A length larger than the bytes left in the buffer fails before anything is copied.
	    if((int)iPackLen0 > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	    // The array only grows: a length above its current size reallocates it to exactly that
	    // length if it is within LENGTH_szLegionName; otherwise the read fails.
	    if((int)iPackLen0 > szLegionName.GetLength(0))
	    {
	        if(iPackLen0 <= LENGTH_szLegionName)
	        {
	            szLegionName = new byte[iPackLen0];
	        } else {
	            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
	    }
	    // A zero length is rejected because even an empty string carries its terminating zero, so
	    // the smallest valid prefix is 1.
	    if(1 > iPackLen0) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	    iRet = srcBuf.readCString(ref szLegionName, (int)iPackLen0);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    // The last byte received must be the terminator.
	    if(szLegionName[iPackLen0 -1] != 0) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	    // No earlier zero is allowed either: with length 4 and the bytes "ab" plus two zeros,
	    // cstrlen is 2, and 2 + 1 = 3 is not 4, so TDR_ERR_STR_LEN_CONFLICT is returned.
	    if(iPackLen0 != TdrTypeUtil.cstrlen(szLegionName)+1) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

	    uint iPackLen1 = 0;
	    iRet = srcBuf.readUInt32(ref iPackLen1);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    if((int)iPackLen1 > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	    // The flag name goes through the same checks, bounded by LENGTH_szFlagName.
	    if((int)iPackLen1 > szFlagName.GetLength(0))
	    {
	        if(iPackLen1 <= LENGTH_szFlagName)
	        {
	            szFlagName = new byte[iPackLen1];
	        } else {
	            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
	    }
	    if(1 > iPackLen1) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	    iRet = srcBuf.readCString(ref szFlagName, (int)iPackLen1);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    if(szFlagName[iPackLen1 -1] != 0) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	    if(iPackLen1 != TdrTypeUtil.cstrlen(szFlagName)+1) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	    // The colour byte follows the flag name directly, with no length prefix.
	    iRet = srcBuf.readUInt8(ref bFlagColor);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;

	    uint iPackLen2 = 0;
	    iRet = srcBuf.readUInt32(ref iPackLen2);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    if((int)iPackLen2 > srcBuf.getLeftSize()) return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	    // The declaration goes through the same checks, bounded by LENGTH_szDeclaration.
	    if((int)iPackLen2 > szDeclaration.GetLength(0))
	    {
	        if(iPackLen2 <= LENGTH_szDeclaration)
	        {
	            szDeclaration = new byte[iPackLen2];
	        } else {
	            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
	    }
	    if(1 > iPackLen2) return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	    iRet = srcBuf.readCString(ref szDeclaration, (int)iPackLen2);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    if(szDeclaration[iPackLen2 -1] != 0) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	    if(iPackLen2 != TdrTypeUtil.cstrlen(szDeclaration)+1) return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;

	    return iRet;
	}

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
	    // usedSize reports the bytes consumed, even when loading fails partway.
	    usedSize = srcBuf.getUsedSize();
        return iRet;
	}

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
	    // load uses no length prefixes or terminator checks: each string is a fixed-width block
	    // copied as it is, 169 bytes in all.
	    srcBuf.disableEndian();
	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	    if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
	    if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

	    // An array shorter than its block is replaced with a full-capacity one before the 32 bytes
	    // are read.
	    int count0 = 32;
	    if (count0 > szLegionName.GetLength(0)){ szLegionName = new byte[LENGTH_szLegionName];}
	    iRet = srcBuf.readCString(ref szLegionName, (int)count0);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;

	    int count1 = 8;
	    if (count1 > szFlagName.GetLength(0)){ szFlagName = new byte[LENGTH_szFlagName];}
	    iRet = srcBuf.readCString(ref szFlagName, (int)count1);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    
	    // The colour sits right after the 8-byte flag block, at offset 40 of the loaded record.
	    iRet = srcBuf.readUInt8(ref bFlagColor);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;

	    // The last block is the 128-byte declaration, which ends at offset 169.
	    int count2 = 128;
	    if (count2 > szDeclaration.GetLength(0)){ szDeclaration = new byte[LENGTH_szDeclaration];}
	    iRet = srcBuf.readCString(ref szDeclaration, (int)count2);
	    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	    
	    return iRet;
	}

    ///<summary>
    ///将本地结构的数据转换成可视化字符串
    ///</summary>
    ///<param name="buffer">存储可视化字符串</param>
    ///<param name="indent"></param>
    ///<param name="separator"></param>
    ///<returns><see cref="TdrError.ErrorType"/>
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf visualBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
        buffer = visualBuf.getVisualBuf();
        return iRet;
    }

    ///<summary>
    ///将本地结构的数据转换成可视化字符串
    ///</summary>
    ///<param name="destBuf">可视化Buffer对象</param>
    ///<param name="indent"></param>
    ///<param name="separator"></param>
    ///<returns><see cref="TdrError.ErrorType"/>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	    // printString renders each byte array under its label, and the colour uses {0:d}, so it
	    // prints as a decimal number.
	    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLegionName]", szLegionName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
	    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlagName]", szFlagName);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFlagColor]", "{0:d}", bFlagColor);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
	    iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDeclaration]", szDeclaration);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;

	    return iRet;
	}

    //<summary>
    //用于计算一块buff起始的若干字节是否可以表示该数据类型的主版本号
    //</summary>
    //<param name="sizeInfo">对于update方式，如果一块完整的buf表示一个数据类型，sizeinfo一般就表示这个buf的长度，否则需要user提供对应的长度计算方式</param>
    //<returns><see cref="TdrError.ErrorType"/>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // Only the array bounds are checked before forwarding.
        if (buffer.GetLength(0)==0 || size > buffer.GetLength(0))return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	    TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	    return iRet;
	}

    //<summary>
    //用于计算一块buff起始的若干字节是否可以表示该数据类型的主版本号
    //</summary>
    //<param name="sizeInfo">对于update方式，如果一块完整的buf表示一个数据类型，sizeinfo一般就表示这个buf的长度，否则需要user提供对应的长度计算方式</param>
    //<returns><see cref="TdrError.ErrorType"/>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
	    // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

}//namespace net
