/*
 * Serializes a response holding a one-byte count and up to 20 nested entries. pack and unpack move
 * the count followed by exactly that many entries, while load reads the count and then always 20
 * entries, so the two layouts differ whenever the count is below 20. The entry array starts with
 * 20 instances and is replaced only by a larger one when a read needs more slots. The byte-array
 * overloads wrap and forward, visualize prints the count and the first count entries, and the
 * size-info query is not supported.
 */
using tsf4g_tdr_csharp;
namespace net
{
public class CSRspApplyLegionList : IPackable,IUnpackable,tsf4g_csharp_interface{
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public TdrError.ErrorType construct(){TdrError.ErrorType _niResult = TdrError.ErrorType.TDR_NO_ERROR; return _niResult;}
    /// <summary>
    /// Number of valid entries at the front of astLegionInfo; pack, unpack and visualize reject
    /// values above 20.
    /// </summary>
    public byte bLegionNum;// [INOUT]
    /// <summary>
    /// Pool of entries; slots past bLegionNum are not rewritten by unpack and keep whatever they
    /// held before.
    /// </summary>
    public ApplyLegionInfo[] astLegionInfo;// [INOUT]

    public CSRspApplyLegionList()
{
    // All 20 slots are filled here, so unpack and load can reuse them without allocating.
    astLegionInfo = new ApplyLegionInfo[20];
    for (int i=0; i<20; i++){
        astLegionInfo[i] = new ApplyLegionInfo();
    }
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

	    // The count goes out first, so the reader knows how many entries follow.
	    iRet = destBuf.writeUInt8(bLegionNum);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	
	    // A count above 20 returns TDR_ERR_REFER_SURPASS_COUNT, and an array shorter than the
	    // count returns TDR_ERR_VAR_ARRAY_CONFLICT.
	    if (20 < bLegionNum)
	        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	    if (astLegionInfo.Length < bLegionNum)
	        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
	    // Only the first bLegionNum entries are packed; with a count of 3, the output is the count
	    // byte plus entries 0 to 2.
	    for (int i=0; i<bLegionNum; ++i){
	        iRet = astLegionInfo[(int)i].pack(ref destBuf, cutVer);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            return iRet;
	    }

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

	    iRet = srcBuf.readUInt8(ref bLegionNum);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	
	    // The count is checked before any entry is read, so a count of 21 fails without touching
	    // the array.
	    if (20 < bLegionNum)
	        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	    // An array shorter than the count is replaced by one of exactly that size with fresh
	    // entries; a longer array is kept.
	    if (astLegionInfo.Length < bLegionNum){
	        astLegionInfo = new ApplyLegionInfo[bLegionNum];
	        for (int i=0; i<bLegionNum; i++){
	            astLegionInfo[i] = new ApplyLegionInfo();
	        }
	    }
	    // Entries are read into slots 0 to count minus 1; the first entry that fails stops the
	    // loop and its error is returned.
	    for (int i=0; i<bLegionNum; ++i){
	        iRet = astLegionInfo[(int)i].unpack(ref srcBuf, cutVer);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            return iRet;
	    }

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
	    // load reads the count and then fills all 20 slots, whatever that count is.
	    srcBuf.disableEndian();
	    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

	    if (0 == cutVer || CURRVERSION < cutVer) cutVer = CURRVERSION;
	    if (BASEVERSION > cutVer) return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

	    iRet = srcBuf.readUInt8(ref bLegionNum);
	    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        return iRet;
	
	    // A shorter array is rebuilt at 20, so every slot has an entry to load into.
	    if (astLegionInfo.Length < 20){
	        astLegionInfo = new ApplyLegionInfo[20];
	        for (int i=0; i<20; i++){
	            astLegionInfo[i] = new ApplyLegionInfo();
	        }
	    }
	    // The loop always runs 20 times: with a count of 2, entries 2 to 19 are still read from
	    // the buffer.
	    for (int i = 0; i < 20; ++i)
	    {
	        iRet = astLegionInfo[i].load(ref srcBuf, cutVer);
	        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
	            return iRet;
	    }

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

	    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLegionNum]", "{0:d}", bLegionNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;

	    // A count above 20 stops rendering after the count line, with TDR_ERR_REFER_SURPASS_COUNT.
	    if (20 < bLegionNum)
	        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	    for (int i = 0; i < bLegionNum; ++i)
	    {
	        // Null slots are skipped rather than rendered.
	        if (null == astLegionInfo[i])
	            continue;
	        // Each entry gets a header carrying its index, then its fields one level deeper, or at
	        // the same indent if indent is below zero.
	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astLegionInfo]", i, true);
	        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
	        if (0 > indent) {
	            iRet = astLegionInfo[(int)i].visualize(ref destBuf, indent, separator);
	        } else {
	            iRet = astLegionInfo[(int)i].visualize(ref destBuf, indent + 1, separator);
	        }
	        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
	    }

	    return iRet;
	}

    //<summary>
    //用于计算一块buff起始的若干字节是否可以表示该数据类型的主版本号
    //</summary>
    //<param name="sizeInfo">对于update方式，如果一块完整的buf表示一个数据类型，sizeinfo一般就表示这个buf的长度，否则需要user提供对应的长度计算方式</param>
    //<returns><see cref="TdrError.ErrorType"/>
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // Only the bounds are checked before forwarding.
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
