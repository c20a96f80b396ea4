/*
 * Serializes and restores a record laid out as four int32 values, a length-prefixed
 * zero-terminated string LeaderKing, a byte, three int32 values (the middle one SignUpCost), five
 * NanmanCountrySignUpInfo entries, and then five NanmanWorldChooseInfo entries. Each nested entry
 * writes or reads itself in the same buffer with the clamped cutVer. Calls enter through
 * byte-array overloads that validate and wrap the array, then run in buffer overloads that move
 * the fields in one fixed order. pack, unpack, load and visualize must all follow that order. load
 * reads the string as a fixed 48-byte block and switches the buffer with disableEndian, while
 * unpack reads and checks the length prefix that pack writes.
 */
namespace net{
public class NanmanInfoSignUp : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Gives LeaderKing its full 48-byte capacity and creates all ten nested objects. pack, unpack
    /// and load index both arrays without null checks, so every slot must stay filled.
    /// </summary>
    public NanmanInfoSignUp() {
        LeaderKing = new byte[LENGTH_LeaderKing];
        SignUpInfo = new NanmanCountrySignUpInfo[5];
        for (int i = 0; i < 5; ++i) {
            SignUpInfo[i] = new NanmanCountrySignUpInfo();
        }
        WorldGroupInfo = new NanmanWorldChooseInfo[5];
        for (int i = 0; i < 5; ++i) {
            WorldGroupInfo[i] = new NanmanWorldChooseInfo();
        }
    }
    
    /// <summary>
    /// Both are 1, so the clamp in every buffer overload ends at 1, and the too-small branch is
    /// unreachable while the two stay equal.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Changes no field and always returns TDR_NO_ERROR.
    /// </summary>
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        return ret;
    }
    
    /**
    *@brief 网络序序列化函数
    */
    public TdrError.ErrorType pack(
        ref byte[] buffer, 
        int size, 
        ref int usedSize, 
        uint cutVer)
    {
        // A null or empty array, or a size beyond the array, is refused before a write buffer is
        // built.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
    
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType tdr_ret = pack(ref destBuf, cutVer);
        
        // The caller's buffer and usedSize change only on success. After an error, usedSize still
        // holds its old value, though the array may already hold some written fields.
        if (tdr_ret == TdrError.ErrorType.TDR_NO_ERROR)
        {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
    
        return tdr_ret;
    }
    
    /**
    *@brief 主机序序列化函数
    */
    public TdrError.ErrorType pack(
        ref TdrWriteBuf destBuf, 
        uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        // cutVer 0 or any value above 1 is treated as 1. For example, 0 becomes 1 and 9 becomes 1,
        // and that value then reaches both nested arrays.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        /*pack EndTime*/
        ret = destBuf.writeInt32(EndTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        /*pack SrcWorldID*/
        ret = destBuf.writeInt32(SrcWorldID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        /*pack DestWorldID*/
        ret = destBuf.writeInt32(DestWorldID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        /*pack LeaderCountry*/
        ret = destBuf.writeInt32(LeaderCountry);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        /*remark the point*/
        int startPos_LeaderKing = destBuf.getUsedSize();
    
        /*pack LeaderKing*/
        ret = destBuf.reserve(TdrSize.TDR_SIZE_UINT32);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The four bytes just reserved sit between startPos_LeaderKing and this offset. They are
        // filled in later with the string length, once the string has been written.
        int curPos_LeaderKing = destBuf.getUsedSize();
        
        // Text of 48 or more bytes fails with TDR_ERR_STR_LEN_TOO_BIG, because the terminator must
        // also fit in LENGTH_LeaderKing.
        int count_LeaderKing = TdrTypeUtil.cstrlen(LeaderKing);
        if (count_LeaderKing >= LENGTH_LeaderKing)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        // Only count_LeaderKing bytes are sent, and a single zero byte follows as the terminator,
        // so any bytes after the first zero in the array never reach the wire.
        ret = destBuf.writeCString(LeaderKing, count_LeaderKing);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        /*put 0 in the end*/
        ret = destBuf.writeUInt8(0);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        // Length written back = bytes used after the reserved slot. For "hi" that is 2 text bytes
        // plus the zero, giving 3, which is stored at startPos_LeaderKing.
        int varCount_LeaderKing = destBuf.getUsedSize() - curPos_LeaderKing;
        ret = destBuf.writeUInt32((uint)varCount_LeaderKing, startPos_LeaderKing);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        /*pack LeaderJobType*/
        ret = destBuf.writeUInt8(LeaderJobType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        /*pack LeaderCharacterType*/
        ret = destBuf.writeInt32(LeaderCharacterType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        /*pack SignUpCost*/
        ret = destBuf.writeInt32(SignUpCost);
        // SignUpCost lies between LeaderCharacterType and PlayerSelectType, so unpack and load
        // must read it in that same position.
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        /*pack PlayerSelectType*/
        ret = destBuf.writeInt32(PlayerSelectType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // The five SignUpInfo entries are written first, then the five WorldGroupInfo entries. Any
        // error from an entry ends the pack.
        for (int i = 0; i < 5; ++i) {
            ret = SignUpInfo[i].pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }

        // WorldGroupInfo is the last part of the record, so its entries end the encoding.
        for (int i = 0; i < 5; ++i) {
            ret = WorldGroupInfo[i].pack(ref destBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }

        return ret;
    }
    
    /**
    *@brief 网络序反序列化函数
    */
    public TdrError.ErrorType unpack( 
            ref byte[] buffer, 
            int size, 
            ref int usedSize, 
            uint cutVer)
    {
        // Same array and size guard as in pack, applied before a TdrReadBuf is built.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack( ref srcBuf, cutVer);
        
        // Set even after a failed unpack, so it then shows the bytes consumed up to the failing
        // field.
        usedSize = srcBuf.getUsedSize();
    
        return ret;
    }
    
    /**
    *@brief 主机序反序列话函数
    */
    public TdrError.ErrorType unpack( 
            ref TdrReadBuf srcBuf, 
            uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
    
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        /*unpack EndTime*/
        ret = srcBuf.readInt32(ref EndTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        /*unpack SrcWorldID*/
        ret = srcBuf.readInt32(ref SrcWorldID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        /*unpack DestWorldID*/
        ret = srcBuf.readInt32(ref DestWorldID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        /*unpack LeaderCountry*/
        ret = srcBuf.readInt32(ref LeaderCountry);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // The uint32 prefix read here is the length pack patched in, terminator included.
        uint varCount_LeaderKing = 0;
        ret = srcBuf.readUInt32(ref varCount_LeaderKing);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The declared length must not exceed the bytes left in the buffer, or the read is refused
        // before it starts.
        if ((int)varCount_LeaderKing > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        // If the declared length exceeds the current array, a new array of exactly that size is
        // allocated, but only for lengths up to 48. Lengths above 48 fail with
        // TDR_ERR_STR_LEN_TOO_BIG.
        if ((int)varCount_LeaderKing > LeaderKing.GetLength(0))
        {
            if (varCount_LeaderKing <= LENGTH_LeaderKing)
            {
                LeaderKing = new byte[varCount_LeaderKing];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }
        // A declared length of zero fails, because even "" occupies one byte for its terminator.
        // This also makes the index varCount_LeaderKing - 1 below valid.
        if (TdrSize.sizeof_byte > varCount_LeaderKing)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        ret = srcBuf.readCString(ref LeaderKing, (int)varCount_LeaderKing);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        // After the read, the byte at the declared end must be zero.
        if (LeaderKing[varCount_LeaderKing - 1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // The first zero must sit exactly at that end. A length of 3 holding "hi" and a zero gives
        // cstrlen 2, and 2 + 1 = 3 passes. A length of 3 holding "h", zero, zero gives 1 + 1 = 2,
        // which differs from 3, so the record is refused.
        int actualLen_LeaderKing = TdrTypeUtil.cstrlen(LeaderKing) + 1;
        if (varCount_LeaderKing != actualLen_LeaderKing)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        /*unpack LeaderJobType*/
        ret = srcBuf.readUInt8(ref LeaderJobType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        /*unpack LeaderCharacterType*/
        ret = srcBuf.readInt32(ref LeaderCharacterType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        /*unpack SignUpCost*/
        ret = srcBuf.readInt32(ref SignUpCost);
        // SignUpCost is read after LeaderCharacterType, matching its place in pack.
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        /*unpack PlayerSelectType*/
        ret = srcBuf.readInt32(ref PlayerSelectType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // Nested entries are unpacked into the existing objects in the order pack wrote them,
        // SignUpInfo before WorldGroupInfo.
        for (int i = 0; i < 5; ++i) {
            ret = SignUpInfo[i].unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
        }

        // Ends the record. A failing entry leaves earlier entries already overwritten.
        for (int i = 0; i < 5; ++i) {
            ret = WorldGroupInfo[i].unpack(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
                return ret;
            }
        }

        return ret;
    }
    
    /**
    *@brief 大小端通用的反序列化函数
    */
    public TdrError.ErrorType load(
        ref byte[] buffer, 
        int size, 
        ref int usedSize, 
        uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
    
        TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load (ref destBuf, cutVer);
    
        usedSize = destBuf.getUsedSize();
        return ret;
    }
    
    /**
    *@brief 大小端通用的反序列化函数
    */
    public TdrError.ErrorType load(
        ref TdrReadBuf srcBuf, 
        uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // disableEndian is called before the version check, so srcBuf stays switched even on an
        // early return. Every nested load below shares that buffer.
        srcBuf.disableEndian();
            
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }
    
        if (BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
            /*load EndTime*/
        ret = srcBuf.readInt32(ref EndTime);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            /*load SrcWorldID*/
        ret = srcBuf.readInt32(ref SrcWorldID);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            /*load DestWorldID*/
        ret = srcBuf.readInt32(ref DestWorldID);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            /*load LeaderCountry*/
        ret = srcBuf.readInt32(ref LeaderCountry);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            { 
            // No length prefix is read here. Exactly 48 bytes go into LeaderKing, the array is
            // regrown only if it is shorter than 48, and no terminator check is made, unlike in
            // unpack.
            int infoCount = (int)LENGTH_LeaderKing;
            if (LeaderKing.GetLength(0) < infoCount) 
            {
                LeaderKing = new byte[LENGTH_LeaderKing];
            }
            ret = srcBuf.readCString(ref LeaderKing, infoCount); 
            
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
    
            }
            /*load LeaderJobType*/
        ret = srcBuf.readUInt8(ref LeaderJobType);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            /*load LeaderCharacterType*/
        ret = srcBuf.readInt32(ref LeaderCharacterType);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            /*load SignUpCost*/
        ret = srcBuf.readInt32(ref SignUpCost);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            /*load PlayerSelectType*/
        ret = srcBuf.readInt32(ref PlayerSelectType);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

        // Each nested entry loads in the same order used by pack and unpack, and the first error
        // is returned.
        for (int i = 0; i < 5; ++i) {
            ret = SignUpInfo[i].load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }

        for (int i = 0; i < 5; ++i) {
            ret = WorldGroupInfo[i].load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }

        return ret;
    }
    
    /**
    *@brief 将成员依次打印到输出缓冲
    */
    public TdrError.ErrorType visualize( 
            ref string buffer,
            int indent, 
            char separator)
    {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
        
        buffer = destBuf.getVisualBuf();
    
        return ret;
    }
    
    /**
    *@brief 将成员依次打印到输出缓冲
    */
    public TdrError.ErrorType visualize( 
            ref TdrVisualBuf destBuf,
            int indent, 
            char separator)
    {
        // Prints each field under its bracketed name, in wire order, stopping at the first error
        // from the print helpers.
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        /*print the element EndTime*/
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[EndTime]", "{0:d}", EndTime);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        /*print the element SrcWorldID*/
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[SrcWorldID]", "{0:d}", SrcWorldID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        /*print the element DestWorldID*/
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[DestWorldID]", "{0:d}", DestWorldID);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        /*print the element LeaderCountry*/
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[LeaderCountry]", "{0:d}", LeaderCountry);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        /*print the element LeaderKing*/
        ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[LeaderKing]", LeaderKing);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        /*print the element LeaderJobType*/
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[LeaderJobType]", "{0:d}", LeaderJobType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        /*print the element LeaderCharacterType*/
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[LeaderCharacterType]", "{0:d}", LeaderCharacterType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        /*print the element SignUpCost*/
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[SignUpCost]", "{0:d}", SignUpCost);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        /*print the element PlayerSelectType*/
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[PlayerSelectType]", "{0:d}", PlayerSelectType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // Null slots are skipped here, while pack and load would call them. Each printed entry
        // gets an index header, and its fields go one indent level deeper, unless indent is
        // negative, which is passed down unchanged.
        for (int i = 0; i < 5; ++i) {
            if (SignUpInfo[i] == null) {
                continue;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[SignUpInfo]", i, true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 > indent)
            {
                ret = SignUpInfo[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = SignUpInfo[i].visualize(ref destBuf, indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        // Same printing scheme for WorldGroupInfo, after all SignUpInfo entries.
        for (int i = 0; i < 5; ++i) {
            if (WorldGroupInfo[i] == null) {
                continue;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[WorldGroupInfo]", i, true);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 > indent)
            {
                ret = WorldGroupInfo[i].visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = WorldGroupInfo[i].visualize(ref destBuf, indent+1, separator);
            }
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
        }
        return ret;
    }
    /**
    *@brief 获取元数据中SizeInfo信息
    */
    public TdrError.ErrorType getSizeInfo(
        byte[] buffer,
        int size,
        ref uint sizeInfo)
    {
        // Once the array passes this check, the call still ends in TDR_ERR_HAVE_NOT_SET_SIZEINFO
        // from the overload below.
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
        
        return ret;
    }
    
    /**
    *@brief 获取元数据中SizeInfo信息
    */
    public TdrError.ErrorType getSizeInfo(
        TdrReadBuf srcBuf,
        ref uint sizeInfo)
    {
        // No size info is defined for this record, so sizeInfo is never written.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
    public int EndTime;
    public int SrcWorldID;
    public int DestWorldID;
    public int LeaderCountry;
    /// <summary>
    /// Zero-terminated bytes. Only the bytes before the first zero are packed, while load fills up
    /// to 48 bytes as they are.
    /// </summary>
    public byte[] LeaderKing;
    /// <summary>
    /// Capacity including the terminator: at most 47 text bytes can be packed, and a declared
    /// length of up to 48 can be unpacked.
    /// </summary>
    public static readonly uint LENGTH_LeaderKing = 48;
    public byte LeaderJobType;
    public int LeaderCharacterType;
    /// <summary>
    /// Encoded as an int32 between LeaderCharacterType and PlayerSelectType.
    /// </summary>
    public int SignUpCost;
    public int PlayerSelectType;
    /// <summary>
    /// Five entries, matching the fixed loop bound of 5 used in every method.
    /// </summary>
    public NanmanCountrySignUpInfo[] SignUpInfo;
    /// <summary>
    /// Five entries, encoded after all SignUpInfo entries, so the two arrays can only be decoded in
    /// that order.
    /// </summary>
    public NanmanWorldChooseInfo[] WorldGroupInfo;
}
}
