/*
 * Converts two records to and from byte buffers through the Tdr read, write and visual buffer
 * types. The first is a single first-occupation entry: time, country, city, role id, character
 * number and a zero-terminated role name. The second is a container holding up to 15 such entries
 * plus four first-emperor fields. pack, unpack and load accept either a raw byte array, which they
 * wrap in a TdrWriteBuf or TdrReadBuf, or an existing buffer object; the container calls the same
 * method on each nested entry in turn, sharing one buffer cursor. A cutVer argument selects
 * fields: a field whose VERSION_ constant exceeds it is skipped on write and zeroed on read, while
 * load reads fixed 48-byte names after calling disableEndian.
 */
using net;
using System;

namespace net
{
    /// <summary>
    /// 首位占领记录
    /// </summary>
    public class FirstOccupyInfoDB : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the role name at LENGTH_szRoleName (48) bytes; load keeps a buffer of at least
        /// that size, while unpack may swap in a shorter one sized to the incoming string.
        /// </summary>
        public FirstOccupyInfoDB()
        {
            szRoleName = new byte[LENGTH_szRoleName];
        }

        public int iTime;  //首位占时间
        public int iCountryID;  //首位占领城市的国家ID
        public int iCityID;  //首位占领城市城市ID
        public ulong ullRoleID;  //首位占领人ID
        public int iCharacterNO;  //首位占领人角色号
        /// <summary>
        /// Role name as a zero-terminated byte string; pack requires its length to be below 48 so
        /// the string and its terminator fit in LENGTH_szRoleName bytes.
        /// </summary>
        public byte[] szRoleName;

        /// <summary>
        /// Version gates: cutVer is clamped into BASEVERSION..CURRVERSION, and a field with a
        /// VERSION_ constant is written or read only when cutVer is at least that value; e.g.
        /// cutVer 4 includes iTime but leaves out ullRoleID.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 5;
        public static readonly UInt32 VERSION_iTime = 4;
        public static readonly UInt32 VERSION_ullRoleID = 5;
        /// <summary>
        /// Capacity of szRoleName in bytes, terminator included; both the pack limit and the unpack
        /// and load buffer sizes use it.
        /// </summary>
        public static readonly UInt32 LENGTH_szRoleName = 48;

        /// <summary>
        /// Returns success without changing any field.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Wraps buffer in a TdrWriteBuf limited to size bytes and delegates; buffer and usedSize
        /// are updated only on success, so after a failure usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf stHostWriteBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref stHostWriteBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // Hands back the write buffer's array and byte count only after the whole record
                // was written.
                buffer = stHostWriteBuf.getBeginPtr();
                usedSize = stHostWriteBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes in wire order: iTime (version 4 and up), iCountryID, iCityID, ullRoleID (version
        /// 5 and up), iCharacterNO, then the role name as a 4-byte length followed by the
        /// characters and a zero terminator. It stops at the first failed write, leaving the bytes
        /// already written in destBuf.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0, or any value above CURRVERSION, means the current layout; e.g. cutVer 9
            // becomes 5.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            if (VERSION_iTime <= cutVer)
            {
                iRet = destBuf.writeInt32(iTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = destBuf.writeInt32(iCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeInt32(iCityID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (VERSION_ullRoleID <= cutVer)
            {
                iRet = destBuf.writeUInt64(ullRoleID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            iRet = destBuf.writeInt32(iCharacterNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Records where the length prefix goes, reserves its 4 bytes, and notes where the
            // string starts, so the prefix can be filled in once the string's size is known.
            int iUsedSizeStart_szRoleName = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iUsedSizeBegin_szRoleName = destBuf.getUsedSize();		
            int __pstr_szRoleName = TdrTypeUtil.cstrlen(szRoleName);
            // The name must be at most 47 characters so it and its terminator fit; e.g. length 47
            // writes 48 bytes, while length 48 fails with TDR_ERR_STR_LEN_TOO_BIG.
            if (__pstr_szRoleName >= LENGTH_szRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Writes only the characters; the terminator is appended as a separate zero byte right
            // after.
            iRet = destBuf.writeCString(szRoleName, __pstr_szRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }			
			// Bytes written since the string start, i.e. name length plus 1; e.g. "abc" gives 4,
			// which is written back into the reserved slot at iUsedSizeStart_szRoleName.
			int USEDSIZE_szRoleName = destBuf.getUsedSize() - iUsedSizeBegin_szRoleName;
            iRet = destBuf.writeUInt32((UInt32)USEDSIZE_szRoleName, iUsedSizeStart_szRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Unlike pack, usedSize is set even when unpacking fails, reporting how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf stHostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref stHostReadBuf, cutVer);
            usedSize = stHostReadBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads fields in pack's order under the same version rules; a field absent at this cutVer
        /// is set to 0 rather than keeping its earlier value. Fields read before an error keep
        /// their new values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            if (VERSION_iTime <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                iTime = 0;
            }
            iRet = srcBuf.readInt32(ref iCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iCityID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (VERSION_ullRoleID <= cutVer)
            {
                iRet = srcBuf.readUInt64(ref ullRoleID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                ullRoleID = 0;
            }
            iRet = srcBuf.readInt32(ref iCharacterNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The name arrives as a 4-byte byte count, terminator included, followed by that many
            // bytes.
            UInt32 USEDSIZE_szRoleName = 0;
            iRet = srcBuf.readUInt32(ref USEDSIZE_szRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Rejects a count larger than the remaining input before any buffer is allocated.
            if ((int)USEDSIZE_szRoleName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The name buffer is replaced only when it is shorter than the count, and only up to
            // 48 bytes; a count above 48 fails. A buffer that is already long enough is reused as
            // is.
            if ((int)USEDSIZE_szRoleName > szRoleName.GetLength(0))
            {
                if ((int)USEDSIZE_szRoleName <= LENGTH_szRoleName)
                {
                    szRoleName = new byte[(int)USEDSIZE_szRoleName];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A count of 0 leaves no room for the terminator.
            if (1 > USEDSIZE_szRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }			
            iRet = srcBuf.readCString(ref szRoleName, (int)USEDSIZE_szRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The last counted byte must be the terminator.
            if (0 != szRoleName[(int)USEDSIZE_szRoleName - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The terminated length must equal the count, so no zero byte may appear before the
            // last one; e.g. count 4 holding "ab" plus two zeros gives 2 + 1 = 3 and fails with
            // TDR_ERR_STR_LEN_CONFLICT.
            int __pstr_len = TdrTypeUtil.cstrlen(szRoleName) + 1 ;
            if (USEDSIZE_szRoleName != __pstr_len)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }			
            return iRet;
        }

        /// <summary>
        /// Same wrapping as unpack: usedSize is reported whether or not loading succeeded.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf stHostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref stHostReadBuf, cutVer);
            usedSize = stHostReadBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the same numeric fields under the same version rules as unpack, but first calls
        /// disableEndian on srcBuf and reads the name as a fixed block with no length prefix and
        /// none of unpack's terminator checks.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            if (VERSION_iTime <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                iTime = 0;
            }
            iRet = srcBuf.readInt32(ref iCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = srcBuf.readInt32(ref iCityID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (VERSION_ullRoleID <= cutVer)
            {
                iRet = srcBuf.readUInt64(ref ullRoleID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                ullRoleID = 0;
            }
            iRet = srcBuf.readInt32(ref iCharacterNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Always consumes exactly 48 bytes for the name, whatever the string's length; a
            // buffer shorter than 48, as unpack may leave, is replaced first.
            int iRoleName = (int)LENGTH_szRoleName;
            if (szRoleName.GetLength(0) < iRoleName)
            {
                szRoleName = new byte[LENGTH_szRoleName];
            }		
            iRet = srcBuf.readCString(ref szRoleName, iRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }			
            return iRet;
        }

        /// <summary>
        /// Builds text in a fresh TdrVisualBuf and returns it through buffer even when printing
        /// stopped partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf stHostVisualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref stHostVisualBuf, indent, separator);
            buffer = stHostVisualBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints every field regardless of any version gate, numbers through printVariable and the
        /// name through printString, stopping at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTime]", "{0:d}", iTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountryID]", "{0:d}", iCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCityID]", "{0:d}", iCityID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterNO]", "{0:d}", iCharacterNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf , indent , separator, "[szRoleName]", szRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Checks the array bounds, then delegates.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf stHostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(stHostReadBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// 抢网城池攻防
    /// </summary>
    public class QiangWangDBInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills all 15 slots with fresh entries, the capacity that pack, unpack and load check
        /// against, and allocates the emperor name at 48 bytes.
        /// </summary>
        public QiangWangDBInfo()
        {
            astFirstOccupyInfo = new FirstOccupyInfoDB[15];
            for(int i = 0; i < 15; i++)
            {
                astFirstOccupyInfo[i] = new FirstOccupyInfoDB();
            }
            szFirstEmperorRoleName = new byte[LENGTH_szFirstEmperorRoleName];
        }

        /// <summary>
        /// Number of leading entries of astFirstOccupyInfo that pack, unpack and visualize handle;
        /// those methods require it to be between 0 and 15.
        /// </summary>
        public int iFirstOccupyCnt;
        public FirstOccupyInfoDB[] astFirstOccupyInfo;  //首位占领记录
        public int iFirstEmperorTime;  //首位占时间
        public int iFirstEmperorCountryID;  //首位占领城市的国家ID
        public ulong ullFirstEmperorRoleID;  //首位占领人ID
        public byte[] szFirstEmperorRoleName;

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 5;
        /// <summary>
        /// All four emperor fields are gated at version 5, so any cutVer from 1 to 4 covers only
        /// the count and the entries.
        /// </summary>
        public static readonly UInt32 VERSION_iFirstEmperorTime = 5;
        public static readonly UInt32 VERSION_iFirstEmperorCountryID = 5;
        public static readonly UInt32 VERSION_ullFirstEmperorRoleID = 5;
        public static readonly UInt32 VERSION_szFirstEmperorRoleName = 5;
        public static readonly UInt32 LENGTH_szFirstEmperorRoleName = 48;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf stHostWriteBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref stHostWriteBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = stHostWriteBuf.getBeginPtr();
                usedSize = stHostWriteBuf.getUsedSize();
            }
            return iRet;
        }

        /// <summary>
        /// Writes the count, then that many entries, each packed with the same cutVer into the same
        /// destBuf, then the version-gated emperor fields. The emperor name uses the same 4-byte
        /// length prefix and terminator scheme as the entry's role name.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32(iFirstOccupyCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count must be 0..15 and no larger than the array; e.g. 16 fails with
            // TDR_ERR_REFER_SURPASS_COUNT, and 10 with a 5-slot array fails with
            // TDR_ERR_VAR_ARRAY_CONFLICT.
            if (0 > iFirstOccupyCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (15 < iFirstOccupyCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array can hold fewer than 15 slots after unpack has replaced it.
            if (astFirstOccupyInfo.Length < iFirstOccupyCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int i = 0; i < iFirstOccupyCnt; ++i)
            {
                iRet = astFirstOccupyInfo[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            if (VERSION_iFirstEmperorTime <= cutVer)
            {
                iRet = destBuf.writeInt32(iFirstEmperorTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            if (VERSION_iFirstEmperorCountryID <= cutVer)
            {
                iRet = destBuf.writeInt32(iFirstEmperorCountryID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            if (VERSION_ullFirstEmperorRoleID <= cutVer)
            {
                iRet = destBuf.writeUInt64(ullFirstEmperorRoleID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            if (VERSION_szFirstEmperorRoleName <= cutVer)
            {
            
            // Reserve the length slot, write the name and its terminator, then fill the slot with
            // name length plus 1.
            int iUsedSizeStart_szFirstEmperorRoleName = destBuf.getUsedSize();		
            iRet = destBuf.reserve(sizeof(UInt32));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            int iUsedSizeBegin_szFirstEmperorRoleName = destBuf.getUsedSize();		
            int __pstr_szFirstEmperorRoleName = TdrTypeUtil.cstrlen(szFirstEmperorRoleName);
            // At most 47 characters, as for the entry's role name.
            if (__pstr_szFirstEmperorRoleName >= LENGTH_szFirstEmperorRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            iRet = destBuf.writeCString(szFirstEmperorRoleName, __pstr_szFirstEmperorRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }			
			int USEDSIZE_szFirstEmperorRoleName = destBuf.getUsedSize() - iUsedSizeBegin_szFirstEmperorRoleName;
            iRet = destBuf.writeUInt32((UInt32)USEDSIZE_szFirstEmperorRoleName, iUsedSizeStart_szFirstEmperorRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            }
            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf stHostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref stHostReadBuf, cutVer);
            usedSize = stHostReadBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads and checks the count, reads that many entries in order, then the emperor fields;
        /// fields below their version are zeroed.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iFirstOccupyCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > iFirstOccupyCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (15 < iFirstOccupyCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // When the array is shorter than the count it is replaced with exactly iFirstOccupyCnt
            // fresh entries; e.g. 3 slots and a count of 5 gives 5 new entries. Otherwise existing
            // entry objects are overwritten in place, and slots past the count keep their old
            // values.
            if (astFirstOccupyInfo.Length < iFirstOccupyCnt)
            {
                astFirstOccupyInfo = new FirstOccupyInfoDB[iFirstOccupyCnt];
                for (int i = 0; i < iFirstOccupyCnt; i++)
                {
                    astFirstOccupyInfo[i] = new FirstOccupyInfoDB();
                }
            }

            // Each entry reads from the shared srcBuf cursor, so entries must appear back to back
            // in the input.
            for (int i = 0; i < iFirstOccupyCnt; ++i)
            {
                iRet = astFirstOccupyInfo[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            if (VERSION_iFirstEmperorTime <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iFirstEmperorTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                iFirstEmperorTime = 0;
            }
            if (VERSION_iFirstEmperorCountryID <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iFirstEmperorCountryID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                iFirstEmperorCountryID = 0;
            }
            if (VERSION_ullFirstEmperorRoleID <= cutVer)
            {
                iRet = srcBuf.readUInt64(ref ullFirstEmperorRoleID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                ullFirstEmperorRoleID = 0;
            }
            // Below version 5 this block is skipped and szFirstEmperorRoleName keeps its existing
            // bytes, unlike the numeric emperor fields, which are zeroed.
            if (VERSION_szFirstEmperorRoleName <= cutVer)
            {
            
            UInt32 USEDSIZE_szFirstEmperorRoleName = 0;
            iRet = srcBuf.readUInt32(ref USEDSIZE_szFirstEmperorRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Rejects a count larger than the remaining input.
            if ((int)USEDSIZE_szFirstEmperorRoleName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // Grows the name buffer to the count only up to 48 bytes; a larger count fails, and a
            // long enough buffer is reused.
            if ((int)USEDSIZE_szFirstEmperorRoleName > szFirstEmperorRoleName.GetLength(0))
            {
                if ((int)USEDSIZE_szFirstEmperorRoleName <= LENGTH_szFirstEmperorRoleName)
                {
                    szFirstEmperorRoleName = new byte[(int)USEDSIZE_szFirstEmperorRoleName];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > USEDSIZE_szFirstEmperorRoleName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }			
            iRet = srcBuf.readCString(ref szFirstEmperorRoleName, (int)USEDSIZE_szFirstEmperorRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The counted string must end in its terminator and contain no earlier zero byte.
            if (0 != szFirstEmperorRoleName[(int)USEDSIZE_szFirstEmperorRoleName - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int __pstr_len = TdrTypeUtil.cstrlen(szFirstEmperorRoleName) + 1 ;
            if (USEDSIZE_szFirstEmperorRoleName != __pstr_len)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            }
            return iRet;
        }

        /// <summary>
        /// usedSize is reported whether or not loading succeeded.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf stHostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref stHostReadBuf, cutVer);
            usedSize = stHostReadBuf.getUsedSize();
            return iRet;
        }

        /// <summary>
        /// Reads the count but uses it for nothing else: it is not range-checked, and all 15 entry
        /// slots are loaded whatever its value.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readInt32(ref iFirstOccupyCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Guarantees 15 slots, since the loop below indexes all of them.
            if (astFirstOccupyInfo.Length < 15)
            {
                astFirstOccupyInfo = new FirstOccupyInfoDB[15];
                for (int i = 0; i < 15; i++)
                {
                    astFirstOccupyInfo[i] = new FirstOccupyInfoDB();
                }
            }

            // Reads 15 entries back to back whatever iFirstOccupyCnt says; e.g. a count of 2 still
            // consumes 15 entries from srcBuf.
            for (int i = 0; i < 15; ++i)
            {
                iRet = astFirstOccupyInfo[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            if (VERSION_iFirstEmperorTime <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iFirstEmperorTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                iFirstEmperorTime = 0;
            }
            if (VERSION_iFirstEmperorCountryID <= cutVer)
            {
                iRet = srcBuf.readInt32(ref iFirstEmperorCountryID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                iFirstEmperorCountryID = 0;
            }
            if (VERSION_ullFirstEmperorRoleID <= cutVer)
            {
                iRet = srcBuf.readUInt64(ref ullFirstEmperorRoleID);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            else
            {
                ullFirstEmperorRoleID = 0;
            }
            // As in the entry, the emperor name is read as a fixed 48-byte block with no length
            // prefix.
            if (VERSION_szFirstEmperorRoleName <= cutVer)
            {
            
            int iFirstEmperorRoleName = (int)LENGTH_szFirstEmperorRoleName;
            if (szFirstEmperorRoleName.GetLength(0) < iFirstEmperorRoleName)
            {
                szFirstEmperorRoleName = new byte[LENGTH_szFirstEmperorRoleName];
            }		
            iRet = srcBuf.readCString(ref szFirstEmperorRoleName, iFirstEmperorRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            }
            return iRet;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf stHostVisualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref stHostVisualBuf, indent, separator);
            buffer = stHostVisualBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints the count, applies the same 0..15 check as pack, prints each counted entry under
        /// an indexed header, then the emperor fields regardless of version.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstOccupyCnt]", "{0:d}", iFirstOccupyCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > iFirstOccupyCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (15 < iFirstOccupyCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Walks only the first iFirstOccupyCnt slots and skips null ones.
            for (int i = 0; i < iFirstOccupyCnt; ++i)
            {
                if (null == astFirstOccupyInfo[i])
                {
                    continue;
                }
                // Header line carrying the slot index i before the entry's own fields.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFirstOccupyInfo]", i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed through unchanged; otherwise nested entries print
                // one level deeper.
                if (0 > indent)
                {
                    iRet = astFirstOccupyInfo[i].visualize(ref destBuf, indent, separator);
                }else
                {
                    iRet = astFirstOccupyInfo[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstEmperorTime]", "{0:d}", iFirstEmperorTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFirstEmperorCountryID]", "{0:d}", iFirstEmperorCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFirstEmperorRoleID]", "{0:d}", ullFirstEmperorRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf , indent , separator, "[szFirstEmperorRoleName]", szFirstEmperorRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }

        /// <summary>
        /// Checks the array bounds, then delegates.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf stHostReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(stHostReadBuf, ref sizeInfo);
            return iRet;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

}
