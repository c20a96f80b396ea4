/*
 * Carries a request whose only field is a single reserved byte, and moves it between that byte and
 * a TDR buffer. pack writes one unsigned byte, and unpack and load each read one byte back. The
 * byte-array overloads check the caller's array, wrap it and forward to the buffer overloads.
 * visualize prints the byte as a decimal number, and the size-info query always reports that it is
 * not set.
 */
using tsf4g_tdr_csharp;
namespace net
{
public class CSReqApplyLegionList : IPackable,IUnpackable,tsf4g_csharp_interface{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// This type needs no setup, so this always returns success.
    /// </summary>
    public TdrError.ErrorType construct(){TdrError.ErrorType _niResult = TdrError.ErrorType.TDR_NO_ERROR; return _niResult;}
    /// <summary>
    /// This byte is the whole payload; no other data travels with this request.
    /// </summary>
    public byte bReserve;// [INOUT]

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
	    // A null or empty array, or a size beyond the array's length, is rejected before any
	    // buffer is built.
	    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

	    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
	    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
	    if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
	    {
	        // On success, buffer and usedSize are taken from the write buffer; on failure neither
	        // is touched.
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

	    // 0 or any value above CURRVERSION is clamped to CURRVERSION; for example, cutVer 3
	    // becomes 1.
	    if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
	    if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

	    // Once the version passes the check, the one field is written whatever cutVer is.
	    iRet = destBuf.writeUInt8(bReserve);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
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
	    // usedSize reflects the bytes read, even if the read failed.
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

	    iRet = srcBuf.readUInt8(ref bReserve);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;

	    return iRet;
	}

    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
	    usedSize = srcBuf.getUsedSize();
        return iRet;
	}

    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
	    // load reads the same single byte as unpack but first disables endian handling; byte order
	    // cannot change a single byte, so both give the same value.
	    srcBuf.disableEndian();
	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	    if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
	    if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

	    iRet = srcBuf.readUInt8(ref bReserve);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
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

	    // The {0:d} format prints the byte as a plain decimal number.
	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", bReserve);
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
        // The buffer is checked only for length before forwarding.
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
	    // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so callers cannot learn a size from this
	    // type.
	    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

}//namespace net
