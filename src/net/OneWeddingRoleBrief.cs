/*
 * Serialises a 64-bit value and a zero-terminated byte string of at most 48 bytes including its
 * terminator. pack writes the string with a 4-byte length prefix that it fills in after writing,
 * and unpack reads that prefix and checks the string against it. load instead reads a fixed
 * 48-byte field after calling disableEndian. The byte[] overloads validate the array and delegate
 * to the TdrWriteBuf and TdrReadBuf overloads, and visualize prints both fields as text.
 */
using System;

namespace net
{
public class OneWeddingRoleBrief : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Starts szRoleName at its full 48-byte capacity, so load normally does not need to allocate
    /// and pack can measure it immediately.
    /// </summary>
    public OneWeddingRoleBrief ()
    {
        szRoleName = new byte[48];
    }
    
    public static readonly uint BASEVERSION = 1;
    /// <summary>
    /// Both version bounds are 1, so every cutVer is treated as 1.
    /// </summary>
    public static readonly uint CURRVERSION = 1;
    
    public ulong    ullRoleID;
    /// <summary>
    /// Handled as a zero-terminated string: pack writes only the bytes counted by
    /// TdrTypeUtil.cstrlen, followed by one zero byte.
    /// </summary>
    public byte[]    szRoleName;
    /// <summary>
    /// Upper bound on the string field's size, terminator included; unpack refuses larger length
    /// prefixes and load reads exactly 48 bytes.
    /// </summary>
    public static readonly uint LENGTH_szRoleName = 48;
    
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        return iRet;
    }
    
    /// <summary>
    /// Assigns buffer and usedSize only when packing succeeds.
    /// </summary>
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = this.pack(ref writeBuf, cutVer);
        if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            buffer = writeBuf.getBeginPtr();
            usedSize = writeBuf.getUsedSize();		
        }
        
        return iRet;
    }

    /// <summary>
    /// Writes the 8-byte ullRoleID, then a 4-byte length, then the string bytes and a single zero
    /// byte.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        iRet = destBuf.writeUInt64(this.ullRoleID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        {
            // Records where the length prefix goes and reserves 4 bytes for it, because the length
            // is known only after the string has been written.
            int sizePos = destBuf.getUsedSize();
            iRet = destBuf.reserve(4);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int curPos = destBuf.getUsedSize();
            // A string length of 48 or more is refused because the terminator must also fit in 48
            // bytes; 47 is the longest accepted.
            int writeSize = TdrTypeUtil.cstrlen(this.szRoleName);
            if( writeSize >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(this.szRoleName, writeSize);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The filled-in length counts the string plus its terminator, so a 5-byte name gives
            // 6; it is written at sizePos so the prefix comes before the bytes it describes.
            int lenth = destBuf.getUsedSize() - curPos;
            iRet = destBuf.writeUInt32((uint)lenth,sizePos);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

        }

        return iRet;
    }

    /// <summary>
    /// Sets usedSize even when unpacking fails.
    /// </summary>
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.unpack(ref readBuf, cutVer);
        
        usedSize = readBuf.getUsedSize();
		
        return iRet;      
    }

    /// <summary>
    /// Reads ullRoleID, then the length prefix, then that many string bytes. It accepts the string
    /// only if the last byte is zero and no zero byte comes earlier.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if( 0 == cutVer || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        iRet = srcBuf.readUInt64(ref this.ullRoleID);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        {
            uint lenth = 0;
            iRet = srcBuf.readUInt32(ref lenth);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // A length greater than the bytes left in srcBuf is refused before anything is
            // allocated.
            if( lenth > srcBuf.getLeftSize() )
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // Grows szRoleName to exactly the prefix length when the array is too small and the
            // length is within 48; a length above 48 fails, and a larger existing array is kept as
            // it is.
            if( lenth > this.szRoleName.GetLength(0))
            {
                if ( lenth <= LENGTH_szRoleName )
                {
                    this.szRoleName = new byte[lenth];
                }
                else
                {
                    return  TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            // A zero length is refused because every packed string carries at least its terminator
            // byte.
            if ( 1 > lenth ) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref this.szRoleName,(int)lenth);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Together these checks require the prefix to equal the string length plus one. A
            // prefix of 6 over a 5-byte name and a zero passes, but a zero byte at index 2 gives
            // cstrlen + 1 = 3 and fails.
            if( 0 != szRoleName[lenth-1] )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int cstrlen = TdrTypeUtil.cstrlen(szRoleName) + 1;
            if( lenth != cstrlen )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

        }

        return iRet;
    }
    
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);

        TdrError.ErrorType iRet = this.load(ref readBuf, cutVer);
        
        usedSize = readBuf.getUsedSize();
		
        return iRet;      
    }
    
    /// <summary>
    /// Unlike unpack, there is no length prefix: after disableEndian it reads ullRoleID and then
    /// exactly 48 string bytes, with no check for a terminator.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();

        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if( 0 == cutVer || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        
        if(BASEVERSION > cutVer)
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }


        iRet = srcBuf.readUInt64(ref this.ullRoleID);
        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        {
            uint lenth = 48;
            // Replaces a shorter array with a 48-byte one so the fixed-size read has room.
            if( lenth > this.szRoleName.GetLength(0))
            {
                this.szRoleName = new byte[LENGTH_szRoleName];
            }

            iRet = srcBuf.readCString(ref this.szRoleName,(int)lenth);
            if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        }

        return iRet;
    }
    
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
    {
        TdrVisualBuf visualBuf = new TdrVisualBuf();
        
        TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
        
        buffer = visualBuf.getVisualBuf();
        
        return iRet;
    }
    
    /// <summary>
    /// Prints ullRoleID in decimal and the name through TdrBufUtil.printString, each under a
    /// bracketed label.
    /// </summary>
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", this.ullRoleID);
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", this.szRoleName);//String
        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        return iRet;
    }
    
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        if(0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) 
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = getSizeInfo(readBuf,ref sizeInfo);
        
        return iRet;
    }

    /// <summary>
    /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never set for this type.
    /// </summary>
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
