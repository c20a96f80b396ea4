/*
 * Serializes and restores a record laid out as four int32 values, a length-prefixed
 * zero-terminated string LeaderKing, a byte, two more int32 values, and then five
 * NanmanCountrySignUpInfo entries. Each entry encodes itself into the same buffer with the same
 * cutVer. The byte-array overloads validate the array, wrap it, and hand off to the buffer
 * overloads. Those clamp cutVer and then write or read the fields in one fixed order, which pack,
 * unpack and load must keep in step. load differs from unpack in two ways: it switches the buffer
 * with disableEndian, and it reads LeaderKing as a fixed block of LENGTH_LeaderKing bytes with no
 * length prefix.
 */
namespace net{
public class NanmanInfoPreFight : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Allocates LeaderKing at full capacity and fills all five SignUpInfo slots, because pack,
    /// unpack and load call every slot without a null check.
    /// </summary>
    public NanmanInfoPreFight() {
        LeaderKing = new byte[LENGTH_LeaderKing];
        SignUpInfo = new NanmanCountrySignUpInfo[5];
        for (int i = 0; i < 5; ++i) {
            SignUpInfo[i] = new NanmanCountrySignUpInfo();
        }
    }
    
    /// <summary>
    /// Both versions are 1, so after the clamp in each overload cutVer is always 1, and
    /// TDR_ERR_CUTVER_TOO_SMALL cannot occur while the two stay equal.
    /// </summary>
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    /// <summary>
    /// Leaves every field as the constructor set it and always returns TDR_NO_ERROR.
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
        // Stops a null or empty array, or a size beyond the array's length, before a TdrWriteBuf
        // is built over it.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
    
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType tdr_ret = pack(ref destBuf, cutVer);
        
        // Only a successful pack copies back the buffer and the used size. On failure usedSize is
        // left alone, even though earlier fields may already sit in the array.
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
        // Clamp: 0, or anything above CURRVERSION, becomes CURRVERSION, so 0 becomes 1 and 3
        // becomes 1. The clamped value is the one passed on to each SignUpInfo entry.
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
        // The length of LeaderKing is not known until after the string is written. So a four-byte
        // slot is reserved first: startPos_LeaderKing, taken before the reserve, marks where the
        // slot begins, and curPos_LeaderKing marks where the text starts.
        int curPos_LeaderKing = destBuf.getUsedSize();
        
        // count_LeaderKing must stay below LENGTH_LeaderKing (48) so the terminator still fits,
        // which means at most 47 text bytes are sent.
        int count_LeaderKing = TdrTypeUtil.cstrlen(LeaderKing);
        if (count_LeaderKing >= LENGTH_LeaderKing)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
        // Only the counted bytes are copied from the array. The zero written right after them
        // gives the wire string its terminator, whatever the array holds beyond that point.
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
        
        // The length patched in counts the text plus its terminator. For "abc", three bytes and
        // the zero give 4, which is written as a uint32 at startPos_LeaderKing, not at the current
        // end.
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

        /*pack PlayerSelectType*/
        ret = destBuf.writeInt32(PlayerSelectType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // Each of the five entries appends its own encoding after PlayerSelectType. The first
        // entry that fails stops the pack, and its error is returned.
        for (int i = 0; i < 5; ++i) {
            ret = SignUpInfo[i].pack(ref destBuf, cutVer);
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
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
    
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack( ref srcBuf, cutVer);
        
        // usedSize is assigned whether or not unpack succeeded, so on error it marks how many
        // bytes were consumed before the failure.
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

        // Reads the uint32 length that pack placed in front of LeaderKing. Every check below is
        // driven by this declared value.
        uint varCount_LeaderKing = 0;
        ret = srcBuf.readUInt32(ref varCount_LeaderKing);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // The declared length must fit in what remains of the buffer before any string bytes are
        // read.
        if ((int)varCount_LeaderKing > srcBuf.getLeftSize())
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
        // A length above the current array size is accepted only up to 48, and then gets a fresh
        // array of exactly that length; anything above 48 fails. With the default 48-byte array,
        // this branch runs only when LeaderKing has been replaced by a shorter array.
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
        // A declared length of zero is rejected, since even an empty string carries its one-byte
        // terminator. This also keeps the index varCount_LeaderKing - 1 below in range.
        if (TdrSize.sizeof_byte > varCount_LeaderKing)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
        ret = srcBuf.readCString(ref LeaderKing, (int)varCount_LeaderKing);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        
        // The last byte inside the declared length must be the zero terminator.
        if (LeaderKing[varCount_LeaderKing - 1] != 0)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
        // The first zero must also be that last byte. With a length of 4, "abc" plus a zero
        // passes. But "a", zero, "b", zero gives cstrlen 1, and 1 + 1 = 2 differs from 4, so the
        // record is refused.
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

        /*unpack PlayerSelectType*/
        ret = srcBuf.readInt32(ref PlayerSelectType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }

        // Entries are read back in the order pack wrote them, filling the five existing objects in
        // place.
        for (int i = 0; i < 5; ++i) {
            ret = SignUpInfo[i].unpack(ref srcBuf, cutVer);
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

        // disableEndian is applied before the version check, so it affects srcBuf even when the
        // method returns early. The nested load calls below receive the same switched buffer.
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
            // Unlike unpack, load expects no length prefix here. It reads exactly
            // LENGTH_LeaderKing (48) bytes into LeaderKing, reallocating only when the array is
            // shorter, and does no terminator check. The bytes it reads at this point are
            // therefore laid out differently from what pack writes.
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

            /*load PlayerSelectType*/
        ret = srcBuf.readInt32(ref PlayerSelectType);
        
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

        // Each entry loads with the same cutVer and buffer, and the first error ends the load.
        for (int i = 0; i < 5; ++i) {
            ret = SignUpInfo[i].load(ref srcBuf, cutVer);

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
        // Fields are printed in wire order: integers with {0:d}, and LeaderKing through
        // printString.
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
        /*print the element PlayerSelectType*/
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[PlayerSelectType]", "{0:d}", PlayerSelectType);
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }
        // Null slots are skipped here, unlike in pack, unpack and load. Each printed entry gets an
        // index header first. Its fields are indented one level deeper, unless indent is negative,
        // in which case it is passed down unchanged.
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
        // Even when the array passes this check, the result comes from the overload below, which
        // always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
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
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
    
    public int EndTime;
    public int SrcWorldID;
    public int DestWorldID;
    public int LeaderCountry;
    /// <summary>
    /// Holds the string as zero-terminated bytes. The array can be longer than the text, and pack
    /// sends only the bytes before the count that cstrlen returns, plus one zero.
    /// </summary>
    public byte[] LeaderKing;
    /// <summary>
    /// Capacity of LeaderKing including the terminator: pack sends at most 47 text bytes, unpack
    /// accepts declared lengths up to 48, and load always reads 48.
    /// </summary>
    public static readonly uint LENGTH_LeaderKing = 48;
    public byte LeaderJobType;
    public int LeaderCharacterType;
    public int PlayerSelectType;
    /// <summary>
    /// Fixed at five entries, matching the constant loop bounds in pack, unpack, load and
    /// visualize.
    /// </summary>
    public NanmanCountrySignUpInfo[] SignUpInfo;
}
}
