/*
 * Converts an account record to and from byte buffers and renders it as text; it holds a bounded
 * zero-terminated string, scalar fields and three nested records. Each buffer-level pack, unpack
 * and load checks the array, wraps it in a Tdr buffer object and delegates to the stream-level
 * overload of the same name. That overload normalizes cutVer and then walks the fields in one
 * fixed order, which pack and unpack must share. pack and unpack carry szOpenID behind a 4-byte
 * length, while load reads it from a fixed 128-byte slot with no length. stGeneralData is included
 * only when the effective version is 2 or higher.
 */
using System;


namespace net
{
    public class tbAccountUID: IPackable, IUnpackable,tsf4g_csharp_interface
    {
        /// <summary>
        /// Zero-terminated bytes. The constructor sizes the array to 128. pack refuses content of
        /// 128 bytes or more so that the terminator still fits. unpack reallocates the array only
        /// when a received length is larger than the array's current size and no more than 128.
        /// </summary>
        public byte[] szOpenID;
        /// <summary>
        /// pack writes these scalars in declaration order at fixed widths: 1, 8, 4, 4, 1 and 1
        /// bytes before stRoleIDInfo, then 8, 8 and 4 bytes after it.
        /// </summary>
        public sbyte chPlat;
        public ulong ullAccountUID;
        public uint dwWorldID;
        public uint dwLoginTime;
        public byte bHasCreateRole;
        public byte bHasGetFirstSaveGift;
        /// <summary>
        /// The nested records must be non-null, because pack, unpack, load and visualize call into
        /// them directly without checking.
        /// </summary>
        public RoleIDData stRoleIDInfo;
        public ulong ullQQ;
        public long llTotalSaveCnt;
        public int iQQVipFlag;
        public AccountBanLoginInfo stBanLoginInfo;
        public AccountGeneralData stGeneralData;


        /// <summary>
        /// Creates the string array and the three nested records up front, so an object can be
        /// packed or filled as soon as it is built.
        /// </summary>
        public tbAccountUID ()
        {
            szOpenID = new byte[128];
            stRoleIDInfo = new RoleIDData();
            stBanLoginInfo = new AccountBanLoginInfo();
            stGeneralData = new AccountGeneralData();
        }


        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer that pack, unpack and load accept.
        /// VERSION_stGeneralData is the lowest version whose layout includes stGeneralData.
        /// LENGTH_szOpenID caps the string size that unpack will accept.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 8;
        public static readonly uint VERSION_stGeneralData = 2;
        public static readonly uint LENGTH_szOpenID = 128;

        /// <summary>
        /// Changes no field and returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType err = TdrError.ErrorType.TDR_NO_ERROR;

            return err;
        }

        /// <summary>
        /// Packs into the first size bytes of buffer. A null or empty array, or a size larger than
        /// the array, returns TDR_ERR_INVALID_BUFFER_PARAMETER before any write. buffer and
        /// usedSize are assigned only on success, so on failure usedSize keeps the caller's value.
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
        /// Writes the fields in the order unpack reads them, so any change of order or width here
        /// must be mirrored there. It stops at the first failed write and returns that error, and
        /// whatever was already written stays in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above 8 means the current version. For example, 0 becomes 8 and
            // stGeneralData is packed, while 1 stays 1 and stGeneralData is left out.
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

            // REAL BEGIN:pack member szOpenID

            int iBeginUsedSize_szOpenID= destBuf.getUsedSize();
            Int32 iStrLen_szOpenID = TdrTypeUtil.cstrlen(szOpenID);

            // At most 127 content bytes are allowed, one short of LENGTH_szOpenID, so the
            // terminator written after them stays within the 128-byte limit that unpack enforces.
            if (iStrLen_szOpenID >= 128)
            {

                return (TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG);

            }
            iRet = destBuf.writeCString(szOpenID,iStrLen_szOpenID);
            //write string '\0' terminateor
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // The terminator is written explicitly. unpack rejects a string whose last counted
            // byte is not zero.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // The size counts the content plus the terminator. For "abc" it is 3 + 1 = 4. It is
            // written at the offset saved before the reserve, not at the current end, which fills
            // the 4 bytes held back for it.
            int iCurrBufSize_szOpenID = destBuf.getUsedSize() - iBeginUsedSize_szOpenID;
            //Writing Sizeinfo of szOpenID.
            iRet = destBuf.writeUInt32((UInt32)iCurrBufSize_szOpenID, iBeginUsedSize_raw_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }
            // REAL END:pack member szOpenID


            iRet = destBuf.writeInt8(chPlat);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            iRet = destBuf.writeUInt64(ullAccountUID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            iRet = destBuf.writeUInt32(dwWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            iRet = destBuf.writeUInt32(dwLoginTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            iRet = destBuf.writeUInt8(bHasCreateRole);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            iRet = destBuf.writeUInt8(bHasGetFirstSaveGift);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // Nested records receive the same cutVer, so they are cut at the same protocol version
            // as this record.
            iRet = stRoleIDInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            iRet = destBuf.writeUInt64(ullQQ);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            iRet = destBuf.writeInt64(llTotalSaveCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            iRet = destBuf.writeInt32(iQQVipFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            iRet = stBanLoginInfo.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }


            //支持版本协议版本VERSION_stGeneralData开始,pack此成员

            if (VERSION_stGeneralData <= cutVer)
            {
                // This runs only at versions 2 and above. unpack and load apply the same test, so
                // with cutVer 1 the stream ends after stBanLoginInfo on both sides.
                iRet = stGeneralData.pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (iRet);
                }
            }

            // iRet is TDR_NO_ERROR here, because every earlier failure has already returned.
            return (iRet);
        }

        /// <summary>
        /// Uses the same parameter checks as pack. Unlike pack, it sets usedSize even when
        /// unpacking fails, which reports how far the read got.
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
        /// Reads the layout that pack writes: a 4-byte length, szOpenID with its terminator, the
        /// scalars and nested records, then stGeneralData from version 2. If a later read fails,
        /// the fields already read keep their new values.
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
            // This prefix is the byte count of szOpenID including its terminator. For "abc" it is
            // 4.
            iRet = srcBuf.readUInt32(ref stBeginUsedSize_raw_1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }
            // A declared length longer than the bytes still unread in srcBuf is rejected before
            // szOpenID is touched.
            if ((int)stBeginUsedSize_raw_1 > srcBuf.getLeftSize() )
            {
                return (TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ); 
            }

            // REAL BEGIN:unpack member szOpenID

            if ((int)stBeginUsedSize_raw_1 > szOpenID.GetLength(0))
            {
                // A length larger than the current array grows szOpenID to exactly that length if
                // it is 128 or less; a longer length fails. With the default 128-byte array, every
                // length up to 128 reuses the existing array.
                if((int)stBeginUsedSize_raw_1 <= LENGTH_szOpenID)
                {
                    szOpenID = new byte[stBeginUsedSize_raw_1];
                }
                else
                {
                    return(TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG);
                }
            }

            // A length of zero cannot hold even the terminator, so it is refused before anything
            // is read.
            if (1 > stBeginUsedSize_raw_1)
            {
                return (TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL);
            }

            iRet = srcBuf.readCString(ref szOpenID, (int)(stBeginUsedSize_raw_1));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // The byte at the declared end must be the terminator, and the first zero must fall
            // exactly there. With length 4, "abc\0" passes both checks. "ab\0\0" passes this check
            // but fails the next, because cstrlen gives 2 and 2 + 1 != 4.
            if (szOpenID[stBeginUsedSize_raw_1-1] != '\0')
            {
                return (TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT);
            }

            int iActualLen_szOpenID = TdrTypeUtil.cstrlen(szOpenID) + 1;
            if (stBeginUsedSize_raw_1 != iActualLen_szOpenID)
            {
                return(TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT);
            }

            // REAL END:unpack member szOpenID

            // REAL BEGIN:unpack member chPlat
            iRet = srcBuf.readInt8(ref chPlat);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // REAL BEGIN:unpack member ullAccountUID
            iRet = srcBuf.readUInt64(ref ullAccountUID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // REAL BEGIN:unpack member dwWorldID
            iRet = srcBuf.readUInt32(ref dwWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // REAL BEGIN:unpack member dwLoginTime
            iRet = srcBuf.readUInt32(ref dwLoginTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // REAL BEGIN:unpack member bHasCreateRole
            iRet = srcBuf.readUInt8(ref bHasCreateRole);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // REAL BEGIN:unpack member bHasGetFirstSaveGift
            iRet = srcBuf.readUInt8(ref bHasGetFirstSaveGift);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            iRet = stRoleIDInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // REAL BEGIN:unpack member ullQQ
            iRet = srcBuf.readUInt64(ref ullQQ);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // REAL BEGIN:unpack member llTotalSaveCnt
            iRet = srcBuf.readInt64(ref llTotalSaveCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // REAL BEGIN:unpack member iQQVipFlag
            iRet = srcBuf.readInt32(ref iQQVipFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            iRet = stBanLoginInfo.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            //支持版本协议版本VERSION_stGeneralData开始,unpack此成员

            if (VERSION_stGeneralData <= cutVer)
            {
                iRet = stGeneralData.unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (iRet);
                }
            }
            else
            {
                // Below version 2 the stream holds no stGeneralData, so the nested record's
                // construct is called instead of reading it.
                iRet = stGeneralData.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (iRet);
                }
            }

            return (iRet);
        }

        /// <summary>
        /// Uses the same parameter checks as unpack, and like unpack it sets usedSize whether or
        /// not loading succeeds.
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
        /// Reads a fixed-width layout with no length prefix. szOpenID always takes 128 bytes,
        /// followed by the same fields in pack's order. Its input is therefore not the format that
        /// pack produces.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Called on the shared srcBuf before any read, so every field below reads with this
            // setting, including the nested loads that receive srcBuf. pack and unpack never call
            // it.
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

            // REAL BEGIN:load member szOpenID
            int iBeginUsedSize_szOpenID = 128;
            // A 128-byte array is ensured before the read, because readCString is asked for
            // exactly 128 bytes. Unlike unpack, load does not check those bytes for a terminator.
            if (szOpenID.GetLength(0) < iBeginUsedSize_szOpenID)
            {
                szOpenID = new byte[LENGTH_szOpenID];
            }

            iRet = srcBuf.readCString(ref szOpenID, iBeginUsedSize_szOpenID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // REAL BEGIN:load member chPlat
            iRet = srcBuf.readInt8(ref chPlat); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            } 

            // REAL BEGIN:load member ullAccountUID
            iRet = srcBuf.readUInt64(ref ullAccountUID); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            } 

            // REAL BEGIN:load member dwWorldID
            iRet = srcBuf.readUInt32(ref dwWorldID); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            } 

            // REAL BEGIN:load member dwLoginTime
            iRet = srcBuf.readUInt32(ref dwLoginTime); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            } 

            // REAL BEGIN:load member bHasCreateRole
            iRet = srcBuf.readUInt8(ref bHasCreateRole); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            } 

            // REAL BEGIN:load member bHasGetFirstSaveGift
            iRet = srcBuf.readUInt8(ref bHasGetFirstSaveGift); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            } 

            iRet = stRoleIDInfo.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // REAL BEGIN:load member ullQQ
            iRet = srcBuf.readUInt64(ref ullQQ); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            } 

            // REAL BEGIN:load member llTotalSaveCnt
            iRet = srcBuf.readInt64(ref llTotalSaveCnt); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            } 

            // REAL BEGIN:load member iQQVipFlag
            iRet = srcBuf.readInt32(ref iQQVipFlag); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            } 

            iRet = stBanLoginInfo.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            //支持版本协议版本VERSION_stGeneralData开始,unpack此成员

            if (VERSION_stGeneralData <= cutVer)
            {
                iRet = stGeneralData.load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (iRet);
                }
            }
            else
            {
                // As in unpack, stGeneralData is constructed rather than read when the version is
                // below 2.
                iRet = stGeneralData.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return (iRet);
                }
            }

            return (iRet);
        }

        /// <summary>
        /// Renders into a new text buffer. The text is handed back even when rendering stopped
        /// early on an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return (iRet);
        }
        
        /// <summary>
        /// Prints the fields in pack order. Single-byte fields use two hex digits and the other
        /// integers use decimal. Before each nested record, printVariable is called with true, and
        /// then the record prints its own fields.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // szOpenID.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenID]", szOpenID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // chPlat.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chPlat]","0x{0:x2}", chPlat);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // ullAccountUID.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullAccountUID]","{0:d}", ullAccountUID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // dwWorldID.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWorldID]","{0:d}", dwWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // dwLoginTime.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLoginTime]","{0:d}", dwLoginTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // bHasCreateRole.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasCreateRole]","0x{0:x2}", bHasCreateRole);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // bHasGetFirstSaveGift.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasGetFirstSaveGift]","0x{0:x2}", bHasGetFirstSaveGift);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // stRoleIDInfo.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRoleIDInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }
            // A negative indent is passed to the nested record unchanged, and a non-negative one
            // grows by 1 per level. For example, indent 0 prints stRoleIDInfo's fields at indent
            // 1.
            if (0 > indent) 
            {
                iRet = stRoleIDInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stRoleIDInfo.visualize(ref destBuf, indent + 1, separator);
            }	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // ullQQ.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullQQ]","{0:d}", ullQQ);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // llTotalSaveCnt.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llTotalSaveCnt]","{0:d}", llTotalSaveCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // iQQVipFlag.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQQVipFlag]","{0:d}", iQQVipFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // stBanLoginInfo.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBanLoginInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }
            if (0 > indent) 
            {
                iRet = stBanLoginInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stBanLoginInfo.visualize(ref destBuf, indent + 1, separator);
            }	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            // stGeneralData.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGeneralData]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }
            // stGeneralData is printed even after an unpack or load below version 2, because
            // visualize takes no cutVer.
            if (0 > indent) 
            {
                iRet = stGeneralData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = stGeneralData.visualize(ref destBuf, indent + 1, separator);
            }	
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return (iRet);
            }

            return (iRet);
        }
        /// <summary>
        /// The buffer overload checks the size and wraps the array. The stream overload then
        /// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, so sizeInfo is never written.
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
