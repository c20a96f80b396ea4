/*
 * Decodes binary configuration rows for equipment transfer, item exchange, and family beast
 * feeding and levels into the public fields of tsf4g_csharp_interface classes. Each class takes
 * either a raw byte array, which it checks and wraps in a TdrReadBuf before delegating, or a
 * reader directly. The reader path fixes the cut version and then reads every field in declaration
 * order with a read call matched to its width, returning the first error it meets. None of these
 * classes holds an array, so each record is a flat sequence of scalar reads.
 */
namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    using System;
    using tsf4g_tdr_csharp;

    public class EquipTransfer : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// The seven fields use four widths: two bytes, an Int32 Cost, an unsigned 32-bit MatId, a
        /// 16-bit MatNum, and two more bytes. Each read call must match its field's type, because a
        /// ref argument of a different type does not compile.
        /// </summary>
        public byte StarLv;

        public byte MoneyType;

        public int Cost;

        public uint MatId;

        /// <summary>
        /// Read with readInt16, the only 16-bit read in this file. Widening it to int would also
        /// mean changing the read call and the wire layout.
        /// </summary>
        public short MatNum;

        public byte Rate;

        public byte Type;
       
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
            // Returns success and resets none of the seven fields.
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
                // A caller passing size larger than the array gets this error, and usedSize keeps
                // the value it had on entry.
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            // The field order and version handling come from the reader-based overload below. This
            // method only adds the buffer check and the usedSize report.
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

            ///
            /// 记录缓冲区使用大小
            ///
            usedSize = srcBuf.getUsedSize();

            // usedSize is taken from the reader whether ret is success or an error.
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
            // The endian setting is applied to the caller's reader before the mixed-width reads
            // below.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            ///
            /// 检查cut版本
            ///
            if (0 == cutVer || EquipTransfer.CURRVERSION < cutVer)
            {
                // Both version constants are 1, so any cutVer of 0 or above 1 becomes 1 here.
                cutVer = EquipTransfer.CURRVERSION;
            }

            if (EquipTransfer.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // StarLv is read first. A failure leaves all seven fields unchanged.
            ret = srcBuf.readUInt8(ref this.StarLv);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.MoneyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.Cost);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref this.MatId);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // MatNum follows the unsigned MatId. An error here returns before Rate and Type, which
            // keep their earlier values.
            ret = srcBuf.readInt16(ref this.MatNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.Rate);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Type is the last byte in the record, so success here means every field was read.
            ret = srcBuf.readUInt8(ref this.Type);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        } /// load

        #endregion ITdrInterface interface functions


    }


     // end EquipTransfer


    public class C_ExchangeConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// The seventeen fields are: three Int32 tags, ItemNo, Seq, the bytes Bind and MoneyType,
        /// MoneyCount, three numbered item and count pairs, Num, the byte TimeCtrl, and Time.
        /// </summary>
        public int MainTag;

        public int ClassifyTag;

        public int SubTag;

        public uint ItemNo;

        public int Seq;

        /// <summary>
        /// Bind and MoneyType are the only adjacent byte reads before the unsigned block that
        /// starts with MoneyCount.
        /// </summary>
        public byte Bind;

        public byte MoneyType;

        public uint MoneyCount;

        /// <summary>
        /// ItemNo1 through ItemCount3 are three numbered pairs read as unsigned 32-bit values,
        /// alternating number then count. Because they are separate fields, not an array, each has
        /// its own read.
        /// </summary>
        public uint ItemNo1;

        public uint ItemCount1;

        public uint ItemNo2;

        public uint ItemCount2;

        public uint ItemNo3;

        public uint ItemCount3;

        public int Num;

        public byte TimeCtrl;

        public int Time;
       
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
            // Returns success and leaves all seventeen fields as they are.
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
                // Checking for a null or empty buffer before creating a reader avoids building one
                // over unusable input.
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
            // Endian handling is turned off before the first of the Int32 and UInt32 reads.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            ///
            /// 检查cut版本
            ///
            if (0 == cutVer || C_ExchangeConf.CURRVERSION < cutVer)
            {
                // A request for any version above CURRVERSION is served as CURRVERSION.
                cutVer = C_ExchangeConf.CURRVERSION;
            }

            if (C_ExchangeConf.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The three tags come first, in the order MainTag, ClassifyTag, SubTag. Their
            // positions must stay fixed.
            ret = srcBuf.readInt32(ref this.MainTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.ClassifyTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.SubTag);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // ItemNo is read as unsigned while the neighbouring Seq is signed. The read calls
            // follow each field's declared type.
            ret = srcBuf.readUInt32(ref this.ItemNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.Seq);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.Bind);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref this.MoneyType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref this.MoneyCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref this.ItemNo1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref this.ItemCount1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref this.ItemNo2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref this.ItemCount2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref this.ItemNo3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref this.ItemCount3);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.Num);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // TimeCtrl is one byte, directly followed by the Int32 Time, which is the last value
            // read.
            ret = srcBuf.readUInt8(ref this.TimeCtrl);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.Time);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // With all seventeen reads successful, ret is TDR_NO_ERROR.
            return ret;
        } /// load

        #endregion ITdrInterface interface functions


    }


     // end C_ExchangeConf


    public class ClientFamilyBeastFeedConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// A one-byte FeedType followed by five Int32 values. FeedType is read with readUInt8 and
        /// the rest with readInt32.
        /// </summary>
        public byte FeedType;

        public int ItemID;

        public int ItemCnt;

        public int AwardItemID;

        /// <summary>
        /// This is a full Int32 on the wire, unlike Bind in C_ExchangeConf, which is a single byte.
        /// </summary>
        public int AwardItemBindAttr;

        public int AwardItemCnt;
       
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
            // Returns success without changing any field.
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
                // A rejected buffer returns this code without reading FeedType or any Int32.
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            // Errors from the individual reads pass back unchanged through this call.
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
            // Endian handling is set before the five Int32 reads that follow the FeedType byte.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            ///
            /// 检查cut版本
            ///
            if (0 == cutVer || ClientFamilyBeastFeedConf.CURRVERSION < cutVer)
            {
                // The clamp means cutVer has no effect on which fields are read.
                cutVer = ClientFamilyBeastFeedConf.CURRVERSION;
            }

            if (ClientFamilyBeastFeedConf.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // FeedType is consumed first, so every Int32 read depends on it succeeding.
            ret = srcBuf.readUInt8(ref this.FeedType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.ItemID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.ItemCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.AwardItemID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // If this read fails, AwardItemCnt is not read and keeps its previous value.
            ret = srcBuf.readInt32(ref this.AwardItemBindAttr);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.AwardItemCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // ret here is the result of reading AwardItemCnt, which is success.
            return ret;
        } /// load

        #endregion ITdrInterface interface functions


    }


     // end ClientFamilyBeastFeedConf


    public class ClientFamilyBeastLevelConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Level is a byte and the four remaining fields are Int32, giving five reads in all in
        /// declaration order.
        /// </summary>
        public byte Level;

        public int KillAwardItemCnt;

        public int DaysAwardItemID;

        public int NpcNo;

        public int MonsterNo;
       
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
            // Returns success and leaves all five fields as they are.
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
                // This path is taken when the buffer is null or empty, or smaller than size.
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);

            ///
            /// 记录缓冲区使用大小
            ///
            usedSize = srcBuf.getUsedSize();

            // The reported usedSize comes from the reader even when one of the five reads failed.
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
            // The reader's endian setting is changed before any field is read and stays that way
            // for the caller.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            ///
            /// 检查cut版本
            ///
            if (0 == cutVer || ClientFamilyBeastLevelConf.CURRVERSION < cutVer)
            {
                // A cutVer of 0 asks for CURRVERSION, which is 1.
                cutVer = ClientFamilyBeastLevelConf.CURRVERSION;
            }

            if (ClientFamilyBeastLevelConf.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Level is the only byte in this record. Reading it as Int32 would shift
            // KillAwardItemCnt and everything after it.
            ret = srcBuf.readUInt8(ref this.Level);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.KillAwardItemCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.DaysAwardItemID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref this.NpcNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // MonsterNo is the final value. When it fails, the four earlier fields already hold
            // new values.
            ret = srcBuf.readInt32(ref this.MonsterNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Returns TDR_NO_ERROR only after all five reads have succeeded.
            return ret;
        } /// load

        #endregion ITdrInterface interface functions


    }


     // end ClientFamilyBeastLevelConf
}// end pelnelix
