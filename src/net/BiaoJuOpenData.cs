/*
 * Serializes a list of up to 30 records, each holding integer, flag and name fields, in the TDR
 * buffer format. TodayBiaoJuOpenData packs, unpacks, loads and prints a count byte followed by
 * OneBiaoJuOpenInfo records, and it delegates every record to that class's method of the same
 * kind. The two classes share one version rule: a cutVer of 0 or one above CURRVERSION is treated
 * as CURRVERSION. pack and unpack carry the name as a length-prefixed zero-terminated string. load
 * reads a fixed 48-byte name area and a fixed 30 records instead.
 */
using System;

namespace net
{
    //<summary>
    //镖局摆设信息（镖局开启信息）
    //</summary>
    public class OneBiaoJuOpenInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        
        /// <summary>
        /// Pre-sizes the name buffer so a fresh record can be packed at once: the new array is all
        /// zero bytes, so it packs as an empty string.
        /// </summary>
        public OneBiaoJuOpenInfo ()
        {
            szBiaoJuFamilyName = new byte[(int)OneBiaoJuOpenInfo.LENGTH_szBiaoJuFamilyName];
        }
        
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer that pack, unpack and load accept; both are
        /// 1, so every call works at version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Capacity of the name in bytes, terminator included: pack allows at most 47 content
        /// bytes, and unpack rejects a length prefix above 48.
        /// </summary>
        public static readonly uint LENGTH_szBiaoJuFamilyName = 48;
        
        /// <summary>
        /// Does no work and always reports TDR_NO_ERROR; the field values set by the constructor
        /// are left as they are.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        }
        /// <summary>
        /// Rejects a null or empty buffer, or a size larger than the array, before any write.
        /// Otherwise it packs into a TdrWriteBuf limited to the first size bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            // destBuf wraps the caller's array by reference, and all writes go through it.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are updated only on success, so after a failure the caller's
                // usedSize keeps its old value.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        /// <summary>
        /// Writes the fields in one fixed order, and unpack must read them back in that same order.
        /// It returns at the first write that fails, leaving destBuf partly filled. With an empty
        /// name a record takes 60 bytes of fixed fields plus 5 bytes for the name, 65 bytes in all.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Example: a cutVer of 0 or 7 becomes 1, and a cutVer of 1 stays 1.
            if((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            
            // Each write returns an error code rather than throwing, so every step checks ret and
            // stops at the first failure.
            ret = destBuf.writeInt32(this.iCarryTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            ret = destBuf.writeUInt64(this.ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            // Saves the offset of a 4-byte hole for the name's length, which is filled in after
            // the string is written because its size is only known then.
            int cstrLenPos1 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
             	return ret;
            }
            // Offset where the string bytes begin; the length written later is measured from here.
            int cstrLenCount1 = destBuf.getUsedSize();
            
            // The content length must stay below 48 so that the zero terminator still fits in the
            // 48-byte capacity. Example: 47 bytes passes, and 48 returns TDR_ERR_STR_LEN_TOO_BIG.
            int iCStrLen2 = TdrTypeUtil.cstrlen(szBiaoJuFamilyName);
            if (iCStrLen2 >= OneBiaoJuOpenInfo.LENGTH_szBiaoJuFamilyName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Writes only iCStrLen2 content bytes; the terminator is written by the next step.
            ret = destBuf.writeCString(szBiaoJuFamilyName, iCStrLen2);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            // Writes the explicit zero terminator, which unpack requires as the last byte counted
            // by the prefix.
            ret = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            // The stored length counts the content plus the terminator. Example: a 5-byte name
            // yields 6, so the name field takes 10 bytes with its prefix.
            int tdr_cstr_len_val1 = destBuf.getUsedSize() - cstrLenCount1;
            // Writes into the reserved hole at cstrLenPos1 rather than at the current end of the
            // buffer.
            ret = destBuf.writeUInt32((UInt32)tdr_cstr_len_val1, cstrLenPos1);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            // The fields from here on are fixed size: 64-bit ids, 32-bit ints and single bytes,
            // written in declaration order.
            ret = destBuf.writeUInt64(this.ullMasterRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            // The byte flags are written as raw bytes, so any value from 0 to 255 passes through
            // unchanged.
            ret = destBuf.writeUInt8(this.bIsKingBiaoJu);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            ret = destBuf.writeInt32(this.iOpenMoney);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            ret = destBuf.writeInt32(this.iLeftMoney);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            ret = destBuf.writeInt32(this.iInsureMoney);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            ret = destBuf.writeInt32(this.iPayLossMoney);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            ret = destBuf.writeInt32(this.iBalanceMoney);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            ret = destBuf.writeInt32(this.iModifyTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            ret = destBuf.writeInt32(this.iCarryStopTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            ret = destBuf.writeUInt8(this.bIsCarryStarted);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            ret = destBuf.writeUInt8(this.bIsUseLeftMoney);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            ret = destBuf.writeUInt8(this.bIsGMOpen);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            ret = destBuf.writeInt32(this.iInsurePlayerNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            ret = destBuf.writeInt32(this.iSilvercarNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            
            return ret;
        }

        /// <summary>
        /// Unlike pack, it sets usedSize even when decoding fails, so the caller can see how far
        /// the read got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            // Reads are limited to the first size bytes of buffer.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        /// <summary>
        /// Mirrors pack field by field. The name's length prefix is checked against the bytes left,
        /// against the capacity of 48 and against its terminator before the string is accepted. It
        /// returns at the first error, so fields read before the failure keep their new values and
        /// the rest keep their old ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
            
            ret = srcBuf.readInt32(ref this.iCarryTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readUInt64(ref this.ullFamilyGID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            // Reads the 4-byte prefix that pack back-filled, the count of string bytes including
            // the terminator.
            UInt32 szBiaoJuFamilyName_cstrLenVar = 0;
            ret = srcBuf.readUInt32(ref szBiaoJuFamilyName_cstrLenVar);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Rejects a prefix that claims more bytes than remain in srcBuf, before any array is
            // allocated.
            if ((int)szBiaoJuFamilyName_cstrLenVar > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            

            // The name array is replaced only when it is too small, and then with exactly the
            // prefix length. Example: a prefix of 10 against a 48-byte array keeps the array.
            if ((int)szBiaoJuFamilyName_cstrLenVar > szBiaoJuFamilyName.GetLength(0))
            {
                // A prefix above 48 is refused with TDR_ERR_STR_LEN_TOO_BIG, even when enough
                // bytes remain in the buffer.
                if((UInt32)szBiaoJuFamilyName_cstrLenVar <= OneBiaoJuOpenInfo.LENGTH_szBiaoJuFamilyName)
                {
                szBiaoJuFamilyName = new byte[(int)szBiaoJuFamilyName_cstrLenVar];
                }
                else
                {
                   return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            
            // A prefix of 0 is refused, because even an empty name carries its terminator and so
            // has a prefix of 1.
            if (1 > szBiaoJuFamilyName_cstrLenVar)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Reads exactly the number of bytes the prefix gives into the start of the name array.
            ret = srcBuf.readCString(ref szBiaoJuFamilyName, (int)szBiaoJuFamilyName_cstrLenVar);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // The last counted byte must be the zero terminator, otherwise the prefix and the data
            // disagree.
            if (0 != szBiaoJuFamilyName[szBiaoJuFamilyName_cstrLenVar - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            else
            {
                // The length cstrlen reports, plus one for the terminator, must equal the prefix,
                // so the string ends exactly where the prefix says.
                int iActLen = TdrTypeUtil.cstrlen(szBiaoJuFamilyName) + 1;
                if (szBiaoJuFamilyName_cstrLenVar != iActLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            
            // The fixed-size fields follow the name in the same order that pack wrote them.
            ret = srcBuf.readUInt64(ref this.ullMasterRoleID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readUInt8(ref this.bIsKingBiaoJu);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iOpenMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iLeftMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iInsureMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iPayLossMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iBalanceMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iModifyTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iCarryStopTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readUInt8(ref this.bIsCarryStarted);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readUInt8(ref this.bIsUseLeftMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readUInt8(ref this.bIsGMOpen);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iInsurePlayerNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iSilvercarNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            return ret;
        }

        /// <summary>
        /// Same validation and usedSize handling as the unpack wrapper, but it decodes with load's
        /// fixed layout.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        /// <summary>
        /// Reads a fixed layout in which the name is a plain 48-byte area with no length prefix and
        /// no terminator checks. Each record therefore takes 60 bytes of fixed fields plus 48 bytes
        /// of name.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before any read. The call acts on the srcBuf that the caller passes by ref,
            // so a list's load and each record's load all act on the same buffer.
            srcBuf.disableEndian();
            
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = srcBuf.readInt32(ref this.iCarryTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readUInt64(ref this.ullFamilyGID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            // The name's width here is the constant 48 rather than a value read from the data.
            int szBiaoJuFamilyName_cstrLenVar = 48;
            if (szBiaoJuFamilyName.GetLength(0) < szBiaoJuFamilyName_cstrLenVar)
            {
                // Makes sure the array can hold all 48 bytes, since readCString fills it at that
                // full length.
                szBiaoJuFamilyName = new byte[(int)OneBiaoJuOpenInfo.LENGTH_szBiaoJuFamilyName];
            }
            // Copies 48 bytes as they are; nothing checks where the terminator is.
            ret = srcBuf.readCString(ref szBiaoJuFamilyName, szBiaoJuFamilyName_cstrLenVar);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            // After the name the order and the types match unpack exactly, so only the name
            // encoding differs between the two readers.
            ret = srcBuf.readUInt64(ref this.ullMasterRoleID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readUInt8(ref this.bIsKingBiaoJu);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iOpenMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iLeftMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iInsureMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iPayLossMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iBalanceMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iModifyTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iCarryStopTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readUInt8(ref this.bIsCarryStarted);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readUInt8(ref this.bIsUseLeftMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readUInt8(ref this.bIsGMOpen);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iInsurePlayerNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            ret = srcBuf.readInt32(ref this.iSilvercarNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }            
            
            return ret;
        }

        /// <summary>
        /// Prints the fields into a fresh TdrVisualBuf and hands back its text, even when iRet
        /// reports an error part way through.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            
            buffer = visualBuf.getVisualBuf();
            
            return iRet;
        }
        /// <summary>
        /// Emits one labelled entry per field, in wire order, through TdrBufUtil, and stops at the
        /// first helper error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Integer and 64-bit fields use decimal format; the byte flags further down use two
            // hex digits.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCarryTime]", "{0:d}", this.iCarryTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", this.ullFamilyGID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The name is printed from its byte array by TdrBufUtil.printString.
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szBiaoJuFamilyName]", szBiaoJuFamilyName);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMasterRoleID]", "{0:d}", this.ullMasterRoleID);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Format 0x{0:x2} shows a byte as two lowercase hex digits. Example: 1 prints as 0x01,
            // and 255 as 0xff.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsKingBiaoJu]", "0x{0:x2}", this.bIsKingBiaoJu);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOpenMoney]", "{0:d}", this.iOpenMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeftMoney]", "{0:d}", this.iLeftMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInsureMoney]", "{0:d}", this.iInsureMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPayLossMoney]", "{0:d}", this.iPayLossMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBalanceMoney]", "{0:d}", this.iBalanceMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iModifyTime]", "{0:d}", this.iModifyTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCarryStopTime]", "{0:d}", this.iCarryStopTime);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsCarryStarted]", "0x{0:x2}", this.bIsCarryStarted);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsUseLeftMoney]", "0x{0:x2}", this.bIsUseLeftMoney);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsGMOpen]", "0x{0:x2}", this.bIsGMOpen);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInsurePlayerNum]", "{0:d}", this.iInsurePlayerNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSilvercarNum]", "{0:d}", this.iSilvercarNum);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            return ret;
        }
        
        /// <summary>
        /// The fields are declared in the order that pack, unpack, load and visualize process them;
        /// a change to one order must be made in all four.
        /// </summary>
        public int iCarryTime;
        public UInt64 ullFamilyGID;
        /// <summary>
        /// Holds a zero-terminated name: pack sends only up to the first zero, and load fills all
        /// 48 bytes.
        /// </summary>
        public byte[] szBiaoJuFamilyName;
        public UInt64 ullMasterRoleID;
        public byte bIsKingBiaoJu;
        public int iOpenMoney;
        public int iLeftMoney;
        public int iInsureMoney;
        public int iPayLossMoney;
        public int iBalanceMoney;
        public int iModifyTime;
        public int iCarryStopTime;
        public byte bIsCarryStarted;
        public byte bIsUseLeftMoney;
        public byte bIsGMOpen;
        public int iInsurePlayerNum;
        public int iSilvercarNum;
        /// <summary>
        /// Checks the buffer and wraps it in a TdrReadBuf, then defers to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so callers
        /// cannot take a record size from it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    //<summary>
    //镖局概览
    //</summary>
    public class TodayBiaoJuOpenData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        
        /// <summary>
        /// Same version pair as OneBiaoJuOpenInfo; the same cutVer is passed down to each record.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Fills all 30 slots with new records, so pack and visualize can index any entry below
        /// bListCnt without a null check on a fresh object.
        /// </summary>
        public TodayBiaoJuOpenData ()
        {
            astBiaoJuOpenList = new OneBiaoJuOpenInfo[30];
            for(int i=0;i<30;i++)
            {
                astBiaoJuOpenList[i] = new OneBiaoJuOpenInfo();
            }
        }
        
        /// <summary>
        /// Does no work and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        /// <summary>
        /// Same buffer validation as the record wrapper; buffer and usedSize change only if every
        /// record packs.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        /// <summary>
        /// Writes bListCnt as one byte, then that many records back to back. Example: a count of 2
        /// with empty names yields 1 + 2 × 65 = 131 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The count byte is written before it is range-checked, so when the check fails
            // destBuf has already moved forward by one byte.
            ret = destBuf.writeUInt8(this.bListCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            // At most 30 records are allowed, matching the size of the array made by the
            // constructor.
            if(30 < this.bListCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Applies when astBiaoJuOpenList has been replaced with a shorter array than bListCnt
            // needs.
            if (astBiaoJuOpenList.Length < this.bListCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            } 
            // Only the first bListCnt entries are sent; entries past the count are never written.
            for(int i=0;i<this.bListCnt;i++)
            {
                ret = astBiaoJuOpenList[i].pack(ref destBuf, cutVer);                
                if(TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            
            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        /// <summary>
        /// Reads the count byte, range-checks it, then unpacks that many records into the existing
        /// array objects. The same srcBuf moves forward through every record, so each one begins
        /// where the last one ended.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
            
            // Overwrites bListCnt before the range check, so a rejected count still remains in the
            // field.
            ret = srcBuf.readUInt8(ref this.bListCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            // A count above 30 fails before any record is touched.
            if(30 < this.bListCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Grows the array only when needed, and then to exactly bListCnt new records, which
            // discards the old entries.
            if (astBiaoJuOpenList.Length < this.bListCnt)
            {
                astBiaoJuOpenList = new OneBiaoJuOpenInfo[(int)this.bListCnt];
                for (int _i = 0 ; _i < (int)this.bListCnt ; _i++)
                {
                    astBiaoJuOpenList[_i] = new OneBiaoJuOpenInfo();
                }
            }
            
            // Entries at or past the count keep the values from before the call.
            for(int i=0;i<this.bListCnt;i++)
            {
                ret = astBiaoJuOpenList[i].unpack(ref srcBuf, cutVer);                
                if(TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            
            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        /// <summary>
        /// Reads the count byte but then loads a fixed 30 records no matter what the count holds,
        /// so the stream must carry all 30 in load's layout.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Set here on srcBuf; each nested load call sets it again on the same buffer.
            srcBuf.disableEndian();
            
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // bListCnt is stored as read, and nothing here checks it against 30.
            ret = srcBuf.readUInt8(ref this.bListCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            // The number of records load reads is this fixed 30 rather than bListCnt.
            int astBiaoJuOpenListCountVaru1 = 30;
            if (astBiaoJuOpenList.Length < astBiaoJuOpenListCountVaru1)
            {
                astBiaoJuOpenList = new OneBiaoJuOpenInfo[astBiaoJuOpenListCountVaru1];
                for (int _i = 0 ; _i < astBiaoJuOpenListCountVaru1 ; _i++)
                {
                    astBiaoJuOpenList[_i] = new OneBiaoJuOpenInfo();
                }
            }
            
            // Each record consumes 108 bytes under load's layout, so 30 records follow the count
            // byte.
            for(int i=0;i<astBiaoJuOpenListCountVaru1;i++)
            {
                ret = astBiaoJuOpenList[i].load(ref srcBuf, cutVer);                
                if(TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            
            return ret;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            
            buffer = visualBuf.getVisualBuf();
            
            return iRet;
        }
        /// <summary>
        /// Prints the count, then one indexed header and a nested dump for each live entry below
        /// bListCnt. It returns at the first helper error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // The count is shown in hex. Example: 12 prints as 0x0c.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bListCnt]", "0x{0:x2}", this.bListCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            // The same limit of 30 as in pack and unpack; the count line has already been printed
            // when this check fails.
            if(30 < this.bListCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for(int i=0;i<this.bListCnt;i++)
            {
                // Null slots are skipped, so they leave no header and no dump in the output.
                if (astBiaoJuOpenList[i] == null)
                {
                    continue;
                }
                // Prints the array name with index i as a header line before that record's fields.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBiaoJuOpenList]", i, true);
                if(TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                // A negative indent is passed on as it is, and any other indent is raised by one
                // so a record's fields print one level below its header.
                if (0 > indent)
                {
                    ret = astBiaoJuOpenList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astBiaoJuOpenList[i].visualize(ref destBuf, indent + 1, separator);
                }
                if(TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }
            
            return ret;
        }
        
        /// <summary>
        /// Number of valid entries at the front of astBiaoJuOpenList, from 0 to 30. It drives pack,
        /// unpack and visualize, but not how many records load reads.
        /// </summary>
        public byte bListCnt;
        /// <summary>
        /// Record storage: 30 entries after construction, or exactly bListCnt entries after unpack
        /// has to grow it.
        /// </summary>
        public OneBiaoJuOpenInfo[] astBiaoJuOpenList;
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, like the record class, and leaves sizeInfo
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
