/*
 * Maps fixed-layout binary records for family buildings, activity building requirements, position
 * rights, refresh costs, activity awards and activity UI settings onto public fields. Each class
 * implements tsf4g_csharp_interface in the same way. The byte-array load checks the buffer, wraps
 * it in a TdrReadBuf, hands it to the reader-based load, and then reports how far the reader
 * advanced. The reader-based load settles the cut version, then reads every field strictly in
 * declaration order and stops at the first read that does not return TDR_NO_ERROR. The classes
 * share no state; the only thing they have in common is the reader a caller passes in.
 */
namespace bralevan
{
    using tsf4g_tdr_csharp = net;
    using System;
    using tsf4g_tdr_csharp;

    /// <summary>
    /// One building entry made of twelve Int32 scalars followed by the five-entry Param array. A
    /// complete load therefore makes 17 readInt32 calls in a fixed order, and none of them depends
    /// on cutVer.
    /// </summary>
    public class FamilyBuildingConfData : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public int type;

        public int level;

        public int BuildNpcNO;

        public int BuildPosX;

        public int BuildPosZ;

        public int dailyCost;

        public int UpgradeCost;

        public int DegradeRetrun;

        public int Desc;

        public int NpcNO;

        public int PosX;

        public int PosZ;

        /// <summary>
        /// The constructor sizes this array to five, and load never resizes it; load writes indices
        /// 0 to 4 in place. Any array assigned here must keep at least five entries, or the read
        /// loop throws IndexOutOfRangeException partway through a record.
        /// </summary>
        public int[] Param;
        public FamilyBuildingConfData()
        {
            // An instance is ready for load straight after construction because the array exists
            // before the first read. construct adds nothing to this.
            this.Param = new int[5];
        }
        #region ITdrInterface interface functions

        /// <summary>
        /// Base Version of Network Message.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        /// <summary>
        /// Current Version of Network Message.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// construct function
        /// </summary>
        /// <returns>TDR_NO_ERROR</returns>
        public TdrError.ErrorType construct()
        {
            // Nothing is initialised or reset here and the result is always TDR_NO_ERROR. Fields
            // keep whatever a previous load left in them.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// load function, get Infomation from buffer
        /// </summary>
        /// <param name="buffer">buffer</param>
        /// <param name="size">size of buffer</param>
        /// <param name="usedSize">return readed size of buffer</param>
        /// <param name="cutVer">cut version</param>
        /// <returns>TDR_ERR_INVALID_BUFFER_PARAMETER Or error code in readFromBuffer</returns>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            ///
            /// 检查缓冲区是否可用
            ///
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                // This return happens before any reader exists, so usedSize is left exactly as the
                // caller passed it. A null array, a zero-length array and a size larger than the
                // array are all refused here.
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // The reader gets size as well as the array, so the array may be longer than the
            // record data. For example, a 200-byte array with size 100 passes the check above.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            // All field, version and error rules come from the reader-based overload below. This
            // overload adds only the buffer check and the usedSize report.
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

            ///
            /// 记录缓冲区使用大小
            ///
            usedSize = srcBuf.getUsedSize();

            // usedSize was taken from the reader after the inner load returned, whether ret is
            // success or an error. On failure it is the reader's figure, not zero.
            return ret;
        }

        /// <summary>
        /// load function, get Infomation from TdrReadBuf
        /// </summary>
        /// <param name="srcBuf">Buffer to read</param>
        /// <param name="cutVer">cut version</param>
        /// <returns>TDR_NO_ERROR Or error code in readFromBuffer</returns>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The endian setting is changed on the caller's reader, which is passed by ref. It
            // stays in effect for anything else the caller reads from srcBuf afterwards.
            srcBuf.disableEndian();

            // ret starts as success so that the final return reports TDR_NO_ERROR when every read
            // below succeeds.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            ///
            /// 检查cut版本
            ///
            if (0 == cutVer || FamilyBuildingConfData.CURRVERSION < cutVer)
            {
                // A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION. With both
                // constants at 1, an input of 0 or 7 becomes 1, and an input of 1 stays 1.
                cutVer = FamilyBuildingConfData.CURRVERSION;
            }

            if (FamilyBuildingConfData.BASEVERSION > cutVer)
            {
                // This branch runs only when cutVer is still below BASEVERSION after the clamp.
                // With BASEVERSION and CURRVERSION both 1, cutVer is 1 at this point, so the
                // return is not taken.
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The order of these reads is the wire layout, so inserting, removing or reordering a
            // field shifts every later value. On an early return, fields read so far hold new
            // values and later fields keep their old ones.
            ret = srcBuf.readInt32(ref this.type);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.level);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.BuildNpcNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.BuildPosX);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.BuildPosZ);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.dailyCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.UpgradeCost);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.DegradeRetrun);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.Desc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.NpcNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.PosX);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.PosZ);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The count 5 is a literal that matches the constructor's allocation; it is not taken
            // from Param.Length. Changing one without the other either leaves entries unread or
            // indexes past the array.
            for (int i = 0;i < 5;i++)
            {
                // Entries are overwritten in place in index order. If the read at index 3 fails,
                // entries 0 to 2 already hold new values and entry 4 is not read.
                ret = srcBuf.readInt32(ref this.Param[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }

            // When every read succeeds, ret still holds the result of the last Param read, which
            // is TDR_NO_ERROR.
            return ret;
        } /// load

        #endregion ITdrInterface interface functions


    }


     // end FamilyBuildingConfData


    public class NeedBuildingLevel : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// The record holds two Int32 values, iActID and then iNeedBuildingType, followed by five
        /// single bytes. That makes seven reads in all, none of which depends on cutVer.
        /// </summary>
        public int iActID;

        public int iNeedBuildingType;

        /// <summary>
        /// The constructor allocates five entries and load fills exactly five with readUInt8,
        /// without ever reallocating. Replacing this with a shorter array makes the loop throw, and
        /// entries beyond index 4 of a longer array are never touched.
        /// </summary>
        public byte[] abNeedLevel;
        public NeedBuildingLevel()
        {
            this.abNeedLevel = new byte[5];
        }
        #region ITdrInterface interface functions

        /// <summary>
        /// Base Version of Network Message.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        /// <summary>
        /// Current Version of Network Message.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// construct function
        /// </summary>
        /// <returns>TDR_NO_ERROR</returns>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Always returns success without touching abNeedLevel or the two Int32 fields.
            return ret;
        }

        /// <summary>
        /// load function, get Infomation from buffer
        /// </summary>
        /// <param name="buffer">buffer</param>
        /// <param name="size">size of buffer</param>
        /// <param name="usedSize">return readed size of buffer</param>
        /// <param name="cutVer">cut version</param>
        /// <returns>TDR_ERR_INVALID_BUFFER_PARAMETER Or error code in readFromBuffer</returns>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            ///
            /// 检查缓冲区是否可用
            ///
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                // Because this return comes before the reader is created, a rejected buffer gives
                // no reader-based error code and no usedSize update.
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            // Delegation keeps a single source for the field order. A change to the layout belongs
            // in the reader-based overload only.
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

            ///
            /// 记录缓冲区使用大小
            ///
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// load function, get Infomation from TdrReadBuf
        /// </summary>
        /// <param name="srcBuf">Buffer to read</param>
        /// <param name="cutVer">cut version</param>
        /// <returns>TDR_NO_ERROR Or error code in readFromBuffer</returns>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling is switched off before the first read, so it covers the Int32
            // fields. The byte reads below are single values.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            ///
            /// 检查cut版本
            ///
            if (0 == cutVer || NeedBuildingLevel.CURRVERSION < cutVer)
            {
                // Clamping here means callers can pass 0 to mean the newest version this class
                // knows, which is currently 1.
                cutVer = NeedBuildingLevel.CURRVERSION;
            }

            if (NeedBuildingLevel.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iActID is consumed first. A failure here returns before iNeedBuildingType or any
            // byte is read, leaving all three members as they were.
            ret = srcBuf.readInt32(ref this.iActID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iNeedBuildingType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Each entry takes one readUInt8 in index order 0 to 4. If index 2 fails, entries 0
            // and 1 already hold new values and entries 3 and 4 are not read.
            for (int i = 0;i < 5;i++)
            {
                ret = srcBuf.readUInt8(ref this.abNeedLevel[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }

            // After the loop completes, ret holds the last byte read's result, which is success.
            return ret;
        } /// load

        #endregion ITdrInterface interface functions


    }


     // end NeedBuildingLevel

    public class FamilyRight : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Layout on the wire: an unsigned 32-bit ID, a name buffer read by readCString with a
        /// count of 20, an unsigned 32-bit level, then twenty one-byte flags read with readUInt8.
        /// </summary>
        public uint uiPositionID;

        /// <summary>
        /// The name is kept as a raw byte array, not a string. The constructor allocates twenty
        /// entries, and load replaces the array only when a caller has stored a shorter one.
        /// </summary>
        public byte[] szPositionName;

        public uint uiPositionLevel;

        public byte bRecruit;

        public byte bKick;

        public byte bAppoint;

        public byte bReleaseAnnouncement;

        public byte bReleaseRecruit;

        public byte bFamilyLevelUp;

        public byte bOpenTaoNi;

        public byte bOpenShuoGuo;

        public byte bOpenTengShe;

        public byte bOpenQunYing;

        public byte bRequestCityWar;

        public byte bGiveUpCityWar;

        public byte bAllocFund;

        public byte bRechargeFund;

        public byte bModifyTitle;

        public byte bReserchSkill;

        public byte bOpenYangMa;

        public byte bShowManageFundBtn;

        public byte bElephantRight;

        public byte bDriveElephantRight;
        /// <summary>
        /// The constructor sets up only szPositionName; the flags and the two unsigned fields start
        /// at their default of zero.
        /// </summary>
        public FamilyRight()
        {
            this.szPositionName = new byte[20];
        }
        #region ITdrInterface interface functions

        /// <summary>
        /// Base Version of Network Message.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        /// <summary>
        /// Current Version of Network Message.
        /// </summary>
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// load uses this only when it reallocates szPositionName; the count passed to readCString
        /// is a separate literal 20. The two values must change together, or a reallocated buffer
        /// could be smaller than the count read into it.
        /// </summary>
        public static readonly uint LENGTH_szPositionName = 20;

        /// <summary>
        /// construct function
        /// </summary>
        /// <returns>TDR_NO_ERROR</returns>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Leaves szPositionName and all twenty flags as they are and reports success.
            return ret;
        }

        /// <summary>
        /// load function, get Infomation from buffer
        /// </summary>
        /// <param name="buffer">buffer</param>
        /// <param name="size">size of buffer</param>
        /// <param name="usedSize">return readed size of buffer</param>
        /// <param name="cutVer">cut version</param>
        /// <returns>TDR_ERR_INVALID_BUFFER_PARAMETER Or error code in readFromBuffer</returns>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            ///
            /// 检查缓冲区是否可用
            ///
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                // An empty array fails here even if size is 0, because the length check comes
                // first.
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

            ///
            /// 记录缓冲区使用大小
            ///
            usedSize = srcBuf.getUsedSize();

            // The caller learns both the error code and the usedSize figure from the reader, even
            // when a flag read failed midway.
            return ret;
        }

        /// <summary>
        /// load function, get Infomation from TdrReadBuf
        /// </summary>
        /// <param name="srcBuf">Buffer to read</param>
        /// <param name="cutVer">cut version</param>
        /// <returns>TDR_NO_ERROR Or error code in readFromBuffer</returns>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The reader's endian state is changed before uiPositionID, the first multi-byte
            // value.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            ///
            /// 检查cut版本
            ///
            if (0 == cutVer || FamilyRight.CURRVERSION < cutVer)
            {
                // Any requested version newer than CURRVERSION is treated as CURRVERSION, not
                // rejected.
                cutVer = FamilyRight.CURRVERSION;
            }

            if (FamilyRight.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The first read. Its failure leaves the name, the level and every flag unchanged.
            ret = srcBuf.readUInt32(ref this.uiPositionID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The count handed to readCString. The next step first makes sure the buffer has at
            // least this many entries.
            int szPositionNameCount = 20;

            if (this.szPositionName.GetLength(0) < szPositionNameCount)
            {
                // Only a shorter array is replaced. An array of 20 or more entries is reused as it
                // is, so a 32-byte array stays 32 bytes and is read into directly.
                this.szPositionName = new byte[FamilyRight.LENGTH_szPositionName];
            }
            // The name bytes are written into szPositionName in place, so any other reference to
            // this same array sees the new name.
            ret = srcBuf.readCString(ref this.szPositionName, szPositionNameCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The level is read after the name, so a name read that fails prevents it from
            // changing.
            ret = srcBuf.readUInt32(ref this.uiPositionLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The twenty flags follow in declaration order, one readUInt8 each. Adding a
            // permission needs both a field and a read at the matching position.
            ret = srcBuf.readUInt8(ref this.bRecruit);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bKick);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bAppoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bReleaseAnnouncement);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bReleaseRecruit);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bFamilyLevelUp);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bOpenTaoNi);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bOpenShuoGuo);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bOpenTengShe);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bOpenQunYing);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bRequestCityWar);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bGiveUpCityWar);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bAllocFund);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bRechargeFund);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bModifyTitle);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bReserchSkill);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bOpenYangMa);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bShowManageFundBtn);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bElephantRight);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bDriveElephantRight);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Success here means the ID, the name, the level and all twenty flags were read.
            return ret;
        } /// load

        #endregion ITdrInterface interface functions


    }


     // end FamilyRight

    public class TaoNiRefreshCost : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// A one-byte type comes first on the wire, followed by an Int32 cost. Swapping the two
        /// reads would misalign the cost.
        /// </summary>
        public byte bRefreshType;

        public int iCostFamilyMoney;
       
        #region ITdrInterface interface functions

        /// <summary>
        /// Base Version of Network Message.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        /// <summary>
        /// Current Version of Network Message.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// construct function
        /// </summary>
        /// <returns>TDR_NO_ERROR</returns>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Returns success and leaves both fields as they are.
            return ret;
        }

        /// <summary>
        /// load function, get Infomation from buffer
        /// </summary>
        /// <param name="buffer">buffer</param>
        /// <param name="size">size of buffer</param>
        /// <param name="usedSize">return readed size of buffer</param>
        /// <param name="cutVer">cut version</param>
        /// <returns>TDR_ERR_INVALID_BUFFER_PARAMETER Or error code in readFromBuffer</returns>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            ///
            /// 检查缓冲区是否可用
            ///
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                // A caller must supply a non-empty array at least size bytes long. Otherwise
                // neither field is read.
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

            ///
            /// 记录缓冲区使用大小
            ///
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// load function, get Infomation from TdrReadBuf
        /// </summary>
        /// <param name="srcBuf">Buffer to read</param>
        /// <param name="cutVer">cut version</param>
        /// <returns>TDR_NO_ERROR Or error code in readFromBuffer</returns>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling is set before the byte, although it matters only for the Int32 that
            // follows.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            ///
            /// 检查cut版本
            ///
            if (0 == cutVer || TaoNiRefreshCost.CURRVERSION < cutVer)
            {
                cutVer = TaoNiRefreshCost.CURRVERSION;
            }

            if (TaoNiRefreshCost.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // When this byte read fails, iCostFamilyMoney keeps its previous value.
            ret = srcBuf.readUInt8(ref this.bRefreshType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iCostFamilyMoney);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // After both reads succeed, ret is TDR_NO_ERROR.
            return ret;
        } /// load

        #endregion ITdrInterface interface functions


    }


     // end TaoNiRefreshCost

    public class ActAwardMeta : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// szName is declared and read as an Int32, the same as iStar. No string is read for it.
        /// </summary>
        public int szName;

        public int iStar;
       
        #region ITdrInterface interface functions

        /// <summary>
        /// Base Version of Network Message.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        /// <summary>
        /// Current Version of Network Message.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// construct function
        /// </summary>
        /// <returns>TDR_NO_ERROR</returns>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Returns success and changes neither field.
            return ret;
        }

        /// <summary>
        /// load function, get Infomation from buffer
        /// </summary>
        /// <param name="buffer">buffer</param>
        /// <param name="size">size of buffer</param>
        /// <param name="usedSize">return readed size of buffer</param>
        /// <param name="cutVer">cut version</param>
        /// <returns>TDR_ERR_INVALID_BUFFER_PARAMETER Or error code in readFromBuffer</returns>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            ///
            /// 检查缓冲区是否可用
            ///
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                // A null buffer is caught here, so GetLength is never reached on a null array,
                // because the null test comes first.
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

            ///
            /// 记录缓冲区使用大小
            ///
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// load function, get Infomation from TdrReadBuf
        /// </summary>
        /// <param name="srcBuf">Buffer to read</param>
        /// <param name="cutVer">cut version</param>
        /// <returns>TDR_NO_ERROR Or error code in readFromBuffer</returns>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The reader's endian state is set before the two Int32 reads.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            ///
            /// 检查cut版本
            ///
            if (0 == cutVer || ActAwardMeta.CURRVERSION < cutVer)
            {
                cutVer = ActAwardMeta.CURRVERSION;
            }

            if (ActAwardMeta.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // szName comes before iStar on the wire. If it fails, iStar is not read.
            ret = srcBuf.readInt32(ref this.szName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iStar);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        } /// load

        #endregion ITdrInterface interface functions


    }


     // end ActAwardMeta

    public class FamilyActUIConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// The record has sixteen Int32 values and four single bytes, interleaved: seven Int32, two
        /// bytes, four Int32, one byte, the five-entry aiQualityCost array, and a final byte.
        /// </summary>
        public int iActID;

        /// <summary>
        /// Like the other sz-prefixed members in this class, this is an int read with readInt32,
        /// not text.
        /// </summary>
        public int szActName;

        public int szIconName;

        public int szCanOpenTime;

        public int szWeeklyCanOpenTime;

        public int szOptionTime;

        public int szActTime;

        /// <summary>
        /// This is one of four members read with readUInt8. Together with bIfHasQuality, it
        /// separates the first seven Int32 values from the next four.
        /// </summary>
        public byte bIfCanSetTime;

        public byte bIfHasQuality;

        public int szBriefDesc;

        public int szActDesc;

        public int iOpenLevel;

        public int szActAward;

        public byte bDefaultQuality;

        /// <summary>
        /// The constructor sets this to five entries, and load writes indices 0 to 4 without
        /// checking the length. A replacement array must keep at least five entries.
        /// </summary>
        public int[] aiQualityCost;

        public byte bFixQuality;
        public FamilyActUIConf()
        {
            this.aiQualityCost = new int[5];
        }
        #region ITdrInterface interface functions

        /// <summary>
        /// Base Version of Network Message.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        /// <summary>
        /// Current Version of Network Message.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// construct function
        /// </summary>
        /// <returns>TDR_NO_ERROR</returns>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Returns success and leaves aiQualityCost and all scalar fields as they are.
            return ret;
        }

        /// <summary>
        /// load function, get Infomation from buffer
        /// </summary>
        /// <param name="buffer">buffer</param>
        /// <param name="size">size of buffer</param>
        /// <param name="usedSize">return readed size of buffer</param>
        /// <param name="cutVer">cut version</param>
        /// <returns>TDR_ERR_INVALID_BUFFER_PARAMETER Or error code in readFromBuffer</returns>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            ///
            /// 检查缓冲区是否可用
            ///
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                // On this path the version rules below never run, so the caller sees only the
                // buffer parameter error.
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

            ///
            /// 记录缓冲区使用大小
            ///
            usedSize = srcBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// load function, get Infomation from TdrReadBuf
        /// </summary>
        /// <param name="srcBuf">Buffer to read</param>
        /// <param name="cutVer">cut version</param>
        /// <returns>TDR_NO_ERROR Or error code in readFromBuffer</returns>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            ///
            /// 检查cut版本
            ///
            if (0 == cutVer || FamilyActUIConf.CURRVERSION < cutVer)
            {
                // This behaves the same as in the other classes: 0 and anything above CURRVERSION
                // become CURRVERSION.
                cutVer = FamilyActUIConf.CURRVERSION;
            }

            if (FamilyActUIConf.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iActID starts the record. Every later read depends on the ones before it having
            // succeeded.
            ret = srcBuf.readInt32(ref this.iActID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.szActName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.szIconName);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.szCanOpenTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.szWeeklyCanOpenTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.szOptionTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.szActTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The first byte-width read in this record. If the two flags were read as Int32
            // instead, every following value would shift.
            ret = srcBuf.readUInt8(ref this.bIfCanSetTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.bIfHasQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.szBriefDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.szActDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.iOpenLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.szActAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // bDefaultQuality is read before the cost array. The array's five Int32 values start
            // immediately after this byte.
            ret = srcBuf.readUInt8(ref this.bDefaultQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The array sits between bDefaultQuality and bFixQuality on the wire. bFixQuality is
            // the last value read, and it keeps its old value when any array read fails.
            for (int i = 0;i < 5;i++)
            {
                ret = srcBuf.readInt32(ref this.aiQualityCost[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }

            // The final byte. Its read result becomes the method's return value when everything
            // before it succeeded.
            ret = srcBuf.readUInt8(ref this.bFixQuality);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        } /// load

        #endregion ITdrInterface interface functions


    }
}// end bralevan
