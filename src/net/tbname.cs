/*
 * Converts a name record to and from byte buffers and renders it as text; the record is a
 * zero-terminated name of up to 48 bytes followed by a type byte, a 32-bit value and a 64-bit
 * value. The buffer-level pack, unpack and load check the array, wrap it and call the stream-level
 * overloads, which normalize cutVer to version 1 before walking the fields. pack and unpack put a
 * 4-byte length in front of szName, while load reads a fixed 48-byte slot with no length. Field
 * order is the same in every path and must stay the same in pack and unpack.
 */
using System;


namespace net
{
    public class tbName: IPackable, IUnpackable,tsf4g_csharp_interface
    {
        /// <summary>
        /// Zero-terminated bytes in an array of 48 at construction. pack allows at most 47 content
        /// bytes so that the terminator fits.
        /// </summary>
        public byte[] szName;
        public byte bNameType;
        public Int32 iCreateTm;
        public ulong ullGID;


        public tbName ()
        {
            szName = new byte[48];
        }


        /// <summary>
        /// Both versions are 1, so every cutVer ends up as 1 after normalization. A cutVer of 0 or
        /// above 1 is treated as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public static readonly uint LENGTH_szName = 48;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;

            return err;
        }

        /// <summary>
        /// Packs into the first size bytes of buffer. An invalid array or size is rejected before
        /// writing. buffer and usedSize change only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,
                                    UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return (iRet);
        }

        /// <summary>
        /// After the 4-byte length and szName, it writes 1, 4 and 8 bytes for bNameType, iCreateTm
        /// and ullGID. It returns at the first failed write, leaving earlier bytes in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
            }

            //save position of sizeinfo member raw_1

            int iBeginUsedSize_raw_1 = destBuf.getUsedSize();
            //skip 4 byte for sizeinfo member raw_1
            iRet = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // REAL BEGIN:pack member szName

            int iBeginUsedSize_szName= destBuf.getUsedSize();
            Int32 iStrLen_szName = TdrTypeUtil.cstrlen(szName);

            // A 47-byte name is accepted and a 48-byte one is refused. Either way, the name plus
            // its terminator never exceeds LENGTH_szName.
            if (iStrLen_szName >= 48)
            {

                return (TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG);

            }
            iRet = destBuf.writeCString(szName,iStrLen_szName);
            //write string '\0' terminateor
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // The size counts the content plus the terminator, so a 5-byte name gives 6. It goes
            // into the 4 bytes reserved before szName, at the saved offset rather than at the end.
            int iCurrBufSize_szName = destBuf.getUsedSize() - iBeginUsedSize_szName;
            //Writing Sizeinfo of szName.
            iRet = destBuf.writeUInt32((UInt32)iCurrBufSize_szName, iBeginUsedSize_raw_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }
            // REAL END:pack member szName


            iRet = destBuf.writeUInt8(bNameType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            iRet = destBuf.writeInt32(iCreateTm);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            iRet = destBuf.writeUInt64(ullGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            return (iRet);
        }

        /// <summary>
        /// usedSize is set even when unpacking fails, which shows how far the read got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer,int size,
                                     ref int usedSize,UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return (iRet);
        }

        /// <summary>
        /// Reads the length prefix, the checked name and then the three scalars, mirroring pack. If
        /// a later read fails, the fields already read keep their new values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
            }

            //read sizeinfo.
            UInt32 stBeginUsedSize_raw_1 = 0;
            iRet = srcBuf.readUInt32(ref stBeginUsedSize_raw_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }
            // A declared length longer than the bytes still unread is rejected before szName is
            // touched.
            if ((int)stBeginUsedSize_raw_1 > srcBuf.getLeftSize() )
            {
                return (TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ); 
            }

            // REAL BEGIN:unpack member szName

            if ((int)stBeginUsedSize_raw_1 > szName.GetLength(0))
            {
                // The array is grown to the declared length only if that length is larger than the
                // current size and no more than 48. With the default 48-byte array, any length up
                // to 48 reuses it.
                if((int)stBeginUsedSize_raw_1 <= LENGTH_szName)
                {
                    szName = new byte[stBeginUsedSize_raw_1];
                }
                else
                {
                    return(TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG);
                }
            }

            // A length of zero has no room for the terminator and is refused.
            if (1 > stBeginUsedSize_raw_1)
            {
                return (TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL);
            }

            iRet = srcBuf.readCString(ref szName, (int)(stBeginUsedSize_raw_1));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // With length 6, "alice\0" passes. "al\0ce\0" ends in a zero but fails the next check,
            // because cstrlen gives 2 and 2 + 1 != 6.
            if (szName[stBeginUsedSize_raw_1-1] != '\0')
            {
                return (TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT);
            }

            int iActualLen_szName = TdrTypeUtil.cstrlen(szName) + 1;
            if (stBeginUsedSize_raw_1 != iActualLen_szName)
            {
                return(TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT);
            }

            // REAL END:unpack member szName

            // REAL BEGIN:unpack member bNameType
            iRet = srcBuf.readUInt8(ref bNameType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // REAL BEGIN:unpack member iCreateTm
            iRet = srcBuf.readInt32(ref iCreateTm);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // REAL BEGIN:unpack member ullGID
            iRet = srcBuf.readUInt64(ref ullGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            return (iRet);
        }

        /// <summary>
        /// Same checks and wrapping as unpack. usedSize is reported whatever the result.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer,int size,
                                    ref int usedSize,UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return (TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType iRet = load(ref destBuf, cutVer);

            usedSize = destBuf.getUsedSize();
            return (iRet);
        }

        /// <summary>
        /// Reads szName from a fixed 48-byte slot with no length prefix and no terminator check,
        /// then the same three scalars. Its input is therefore not the format that pack writes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // This setting is applied to srcBuf before the first read, so every field below reads
            // with it.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
            }

            // REAL BEGIN:load member szName
            int iBeginUsedSize_szName = 48;
            // A 48-byte array is ensured because exactly 48 bytes are requested from readCString.
            if (szName.GetLength(0) < iBeginUsedSize_szName)
            {
                szName = new byte[LENGTH_szName];
            }

            iRet = srcBuf.readCString(ref szName, iBeginUsedSize_szName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // REAL BEGIN:load member bNameType
            iRet = srcBuf.readUInt8(ref bNameType); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            } 

            // REAL BEGIN:load member iCreateTm
            iRet = srcBuf.readInt32(ref iCreateTm); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            } 

            // REAL BEGIN:load member ullGID
            iRet = srcBuf.readUInt64(ref ullGID); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            } 

            return (iRet);
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return (iRet);
        }
        
        /// <summary>
        /// Prints szName as a string and the three scalars in decimal, in pack order, and stops at
        /// the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // szName.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szName]", szName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // bNameType.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNameType]","{0:d}", bNameType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // iCreateTm.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCreateTm]","{0:d}", iCreateTm);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // ullGID.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullGID]","{0:d}", ullGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            return (iRet);
        }
        /// <summary>
        /// The buffer overload checks the size and wraps the array. The stream overload returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, and sizeInfo is left untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref UInt32 sizeInfo)
             {
                 if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
             {
                 return(TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER);
             }

             TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

             TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);
             return (iRet);
         }

         public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo)
         {
            return (TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO);
            
        }
    }
}
