/*
 * Serialises one family's group-ranking row in three ways and also prints it. pack writes a stream
 * in which each name is preceded by a 4-byte length covering the text plus its terminating zero.
 * unpack reads that same stream back and checks those lengths. load reads a fixed layout in which
 * each name fills a whole 48-byte block with no length before it. The byte[] overloads only check
 * the caller's buffer, wrap it in a TdrWriteBuf or TdrReadBuf and call the buffer overloads, which
 * handle the fields in one order: country byte, family name, master name, score, fight power,
 * promotion byte.
 */
namespace net
{
    /// <summary>
    /// Failures come back as a TdrError code, and each step returns the first non-success code at
    /// once, so a failed unpack or load can leave earlier fields already overwritten.
    /// </summary>
    public class FamilyCupGroupRankInfoForClient : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both name arrays start at 48 bytes, the most either field allows, so unpack and load can
        /// fill them in place without allocating.
        /// </summary>
        public FamilyCupGroupRankInfoForClient()
        {
            szFamilyName = new byte[48];
            szMasterName = new byte[48];
        }
        
        /// <summary>
        /// Has no work to do; it reports success and leaves every field as it is.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            // Refuses a null or empty buffer and a size larger than the array; size caps how many
            // bytes the writer may use.
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((iRet == TdrError.ErrorType.TDR_NO_ERROR))
            {
                // The caller's buffer is replaced with the writer's start and usedSize is set only
                // on success; on failure both keep their old values even if some bytes were
                // already written.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one newer than CURRVERSION, is clamped to CURRVERSION; with both
            // versions at 1, every cutVer ends up as 1, and unpack and load use the same clamp.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = destBuf.writeUInt8(bCountryID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            {
                // Notes where the length goes and reserves 4 bytes for it, then fills it in after
                // the string is written, because only then is the length known.
                int iLenOffset0 = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
                int iLenBase0 = destBuf.getUsedSize();
                // A name of 48 or more text bytes is refused so that the text plus its terminator
                // fits LENGTH_szFamilyName, which leaves at most 47 characters.
                int i0Len = TdrTypeUtil.cstrlen(szFamilyName);
                if ((i0Len >= LENGTH_szFamilyName))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szFamilyName, i0Len);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
                // The terminator is written on its own because writeCString is given only the text
                // length.
                iRet = destBuf.writeUInt8(0);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
                // The length counts the text plus its terminator: a family name abc gives
                // usedSize0 = 3 + 1 = 4, so the stream holds 4, then a, b, c and 0.
                int usedSize0 = (destBuf.getUsedSize() - iLenBase0);
                iRet = destBuf.writeUInt32(((uint)(usedSize0)), iLenOffset0);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
            }
            
            {
                // The master name uses the same reserve, write, terminate and patch steps as the
                // family name.
                int iLenOffset0 = destBuf.getUsedSize();
                iRet = destBuf.reserve(4);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
                int iLenBase0 = destBuf.getUsedSize();
                int i0Len = TdrTypeUtil.cstrlen(szMasterName);
                if ((i0Len >= LENGTH_szMasterName))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                iRet = destBuf.writeCString(szMasterName, i0Len);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
                iRet = destBuf.writeUInt8(0);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
                int usedSize0 = (destBuf.getUsedSize() - iLenBase0);
                iRet = destBuf.writeUInt32(((uint)(usedSize0)), iLenOffset0);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
            }
            
            // Score, fight power and promotion follow the two names with no length prefix; unpack
            // and load read them back in this same order.
            iRet = destBuf.writeInt32(iScore);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt64(ullFightPower);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = destBuf.writeUInt8(bPromotion);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpack fails, showing how far the reader got before it
            // stopped.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readUInt8(ref bCountryID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            {
                // Reads the family name's length first. The checks below compare it with the bytes
                // still left before any array is resized or read, so a length that runs past the
                // end is refused without allocating.
                uint iSize0 = 0;
                iRet = srcBuf.readUInt32(ref iSize0);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
                if ((iSize0 > srcBuf.getLeftSize()))
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                
                // The array only grows, and only up to LENGTH_szFamilyName; a longer length is
                // refused, and a shorter one reads into the existing array.
                if ((iSize0 > szFamilyName.GetLength(0)))
                {
                    if ((iSize0 <= LENGTH_szFamilyName))
                    {
                        szFamilyName = new byte[ ((int)(iSize0)) ];
                    }
                    else
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                    
                }
                
                // A zero length is refused because every packed name carries at least its
                // terminator, and the index iSize0 - 1 below needs iSize0 of at least 1.
                if ((1 > iSize0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                
                iRet = srcBuf.readCString(ref szFamilyName, ((int)(iSize0)));
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
                // The last byte read must be the terminator and no earlier byte may be zero: for
                // length 4, bytes a,b,c,0 give cstrlen 3 + 1 = 4 and pass, while a,0,c,0 give 1 +
                // 1 = 2 and are refused as a conflict.
                if ((szFamilyName[(iSize0 - 1)] != 0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                
                int strSize0 = (TdrTypeUtil.cstrlen(szFamilyName) + 1);
                if ((iSize0 != strSize0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                
            }
            
            {
                // The master name is read with the same length, size and terminator checks as the
                // family name.
                uint iSize0 = 0;
                iRet = srcBuf.readUInt32(ref iSize0);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
                if ((iSize0 > srcBuf.getLeftSize()))
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                
                if ((iSize0 > szMasterName.GetLength(0)))
                {
                    if ((iSize0 <= LENGTH_szMasterName))
                    {
                        szMasterName = new byte[ ((int)(iSize0)) ];
                    }
                    else
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                    
                }
                
                if ((1 > iSize0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                
                iRet = srcBuf.readCString(ref szMasterName, ((int)(iSize0)));
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
                if ((szMasterName[(iSize0 - 1)] != 0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                
                int strSize0 = (TdrTypeUtil.cstrlen(szMasterName) + 1);
                if ((iSize0 != strSize0))
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                
            }
            
            iRet = srcBuf.readInt32(ref iScore);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt64(ref ullFightPower);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref bPromotion);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            // load switches off the reader's endian handling before any read. It then reads a
            // fixed layout with no length fields, in which each name is read as a 48-byte block.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readUInt8(ref bCountryID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            {
                // The width is 48 whatever the text length; an array shorter than 48 bytes, such
                // as one assigned straight to the public field, is replaced before the read.
                int iSize0 = 48;
                if ((szFamilyName.GetLength(0) < iSize0))
                {
                    szFamilyName = new byte[ ((int)(LENGTH_szFamilyName)) ];
                }
                
                iRet = srcBuf.readCString(ref szFamilyName, iSize0);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
            }
            
            {
                int iSize0 = 48;
                if ((szMasterName.GetLength(0) < iSize0))
                {
                    szMasterName = new byte[ ((int)(LENGTH_szMasterName)) ];
                }
                
                iRet = srcBuf.readCString(ref szMasterName, iSize0);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
            }
            
            iRet = srcBuf.readInt32(ref iScore);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt64(ref ullFightPower);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref bPromotion);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Returns the text gathered so far even when printing stopped on an error.
        /// </summary>
        public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The byte fields print as two hex digits, so 5 shows as 0x05, and the integer fields
            // print in decimal; the names go through printString from their byte arrays.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", this.bCountryID);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFamilyName]", this.szFamilyName);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMasterName]", this.szMasterName);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScore]", "{0:d}", this.iScore);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFightPower]", "{0:d}", this.ullFightPower);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPromotion]", "0x{0:x2}", this.bPromotion);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            return iRet;
        }
        
        /// <summary>
        /// Checks the buffer and delegates, but the reader overload returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, so sizeInfo is never set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; both are
        /// 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// The byte limit for each name including its terminator: pack allows 47 text bytes and
        /// unpack accepts lengths up to 48.
        /// </summary>
        public static readonly uint LENGTH_szFamilyName = 48;
        public static readonly uint LENGTH_szMasterName = 48;
        public byte bCountryID;
        public byte[] szFamilyName;
        public byte[] szMasterName;
        public int iScore;
        public ulong ullFightPower;
        public byte bPromotion;
        }
}
