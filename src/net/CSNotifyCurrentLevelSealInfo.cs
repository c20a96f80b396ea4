/*
 * Holds level-seal state sent in one message and converts it between object and byte form in a
 * fixed field order. The order is eight scalar fields, a four-element int array, a length-prefixed
 * zero-terminated role name, and one final byte. pack writes that sequence, and unpack reads it
 * back while checking the name's prefix against its terminator. load reads the same scalars but
 * takes the name as a fixed 48-byte block with no prefix. visualize renders every field as labeled
 * text, and each method stops at the first failing TDR call, leaving fields read before it already
 * changed.
 */
using System;


namespace net
{
        public class CSNotifyCurrentLevelSealInfo : IPackable, IUnpackable, tsf4g_csharp_interface //__final__
        {
                /// <summary>
                /// The constructor sizes the factor array to 4 and the name buffer to
                /// LENGTH_szActivateSealRoleName (48) bytes. pack, unpack, load and visualize all
                /// index aiSealExpDeduceFactor at 0 through 3, so a shorter array assigned later
                /// makes them throw IndexOutOfRangeException.
                /// </summary>
                public CSNotifyCurrentLevelSealInfo()
        {
                        aiSealExpDeduceFactor = new int[4];
                        szActivateSealRoleName = new byte[(int)LENGTH_szActivateSealRoleName];
        }
                public static readonly uint BASEVERSION = 1;/*baseversion*/
                public static readonly uint CURRVERSION = 1;/*current version*/
                public int iLevel;
                public byte bSealStatus;/*封印状态, 1: 已激活, 0: 已失效*/
                public int iOldLevel;/*提示升级以后的等级*/
                public int iTianMingZheTotalNum;/*天命者总人数*/
                public int iTianMingZheLimitNum;/*天命者比例上限, 万分比*/
                public int iBreakTime;/*突破等级的时间戳(将持续24小时)*/
                public int iLevelShowBatton;/*是否要在突破界面弹出提示, 同时终止立马可以突破的教程步骤: 1: 弹出, 0: 不弹出*/
                public int iTianmingExpAddPercent;/** 经验加成比例, 单位万分比*/
                public int[] aiSealExpDeduceFactor;/*单场比赛经验获得和封印衰减因子, 前两个为封印未激活时候, 后两个为封印激活时候*/
                /// <summary>
                /// 48 bounds the role name with its terminator: pack accepts at most 47 characters,
                /// and unpack accepts a prefix of at most 48 bytes including the zero.
                /// </summary>
                public static readonly uint LENGTH_szActivateSealRoleName = (uint)(48);
                public byte[] szActivateSealRoleName;/*激活封印的人物名称*/
                public byte bFullLevelSeal;/*满级封印等级*/
        /// <summary>
        /// construct leaves every field as the constructor set it and reports success; it neither
        /// clears the arrays nor resets the scalars.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

                        return iRet;
        }

        
        #region PACK_UNPACK
        /*
            pack
        */
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Invalid arrays are refused with TDR_ERR_INVALID_BUFFER_PARAMETER before any write
            // buffer exists.
            if (null == buffer || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            
            // Only a successful pack copies back the buffer reference and byte count.
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            // As in every method here, cutVer only passes through the version checks; it selects
            // no fields, and everything below is written for any accepted value. With both
            // versions at 1, a cutVer of 0 or 3 becomes 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The format carries no field tags, so this order must match unpack and load exactly.
            iRet = destBuf.writeInt32(iLevel); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = destBuf.writeUInt8(bSealStatus); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = destBuf.writeInt32(iOldLevel); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = destBuf.writeInt32(iTianMingZheTotalNum); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = destBuf.writeInt32(iTianMingZheLimitNum); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = destBuf.writeInt32(iBreakTime); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = destBuf.writeInt32(iLevelShowBatton); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = destBuf.writeInt32(iTianmingExpAddPercent); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

                    // All four factors are written in index order 0 to 3 with no count on the
                    // wire. unpack and load read back exactly four.
                    for (int i0 = 0; i0 < 4; ++i0) 
                    {
                           {
                                   iRet = destBuf.writeInt32(aiSealExpDeduceFactor[i0] ); 

                                   if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                                   {
                                           return iRet;
                                   }

                           }

                    }

    
            // The name is length-prefixed. The current offset is saved and four bytes are reserved
            // for the prefix ahead of the string, to be overwritten once the string's size is
            // known.
            int posszActivateSealRoleName=destBuf.getUsedSize(); 
            iRet = destBuf.reserve(TdrWriteBuf.size_UInt32);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }
            // This records where the string bytes begin, so the subtraction further down measures
            // only the string.
            int szActivateSealRoleNameSize=destBuf.getUsedSize();           
                        {
                            // cstrlen counts the bytes before the first zero. A count of 48 or
                            // more is rejected, so the name plus its terminator fits in 48 bytes.
                            int strLen = TdrTypeUtil.cstrlen(szActivateSealRoleName);
                            if (strLen >= LENGTH_szActivateSealRoleName)
                            {
                                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                            }
                            iRet = destBuf.writeCString(szActivateSealRoleName, strLen); 
                            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                            {
                                return iRet;
                            }
                            // An explicit zero terminator follows the characters, so the measured
                            // size includes it.
                            iRet = destBuf.writeUInt8(0);
                            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                            {
                                return iRet;
                            }
                        }

            // The prefix is the number of bytes written since the reservation, terminator
            // included. For a three-character name it becomes 4, and writeUInt32 with the saved
            // offset patches that value in front of the string.
            szActivateSealRoleNameSize = destBuf.getUsedSize()-szActivateSealRoleNameSize;
            iRet = destBuf.writeUInt32((uint)szActivateSealRoleNameSize,posszActivateSealRoleName);

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = destBuf.writeUInt8(bFullLevelSeal); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

                        return iRet;
        }

        /*
            unpack
        */
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            
            // usedSize is reported even after a failed read, so the caller sees how far decoding
            // got.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Scalars are read in the order pack writes them. An error part way leaves the earlier
            // fields already overwritten.
            iRet = srcBuf.readInt32(ref iLevel); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = srcBuf.readUInt8(ref bSealStatus); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = srcBuf.readInt32(ref iOldLevel); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = srcBuf.readInt32(ref iTianMingZheTotalNum); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = srcBuf.readInt32(ref iTianMingZheLimitNum); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = srcBuf.readInt32(ref iBreakTime); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = srcBuf.readInt32(ref iLevelShowBatton); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = srcBuf.readInt32(ref iTianmingExpAddPercent); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

                    for (int i0 = 0; i0 < 4; ++i0) 
                    {
                           {
                                   // The loop fills the existing array in place, so the array must
                                   // still hold at least four elements.
                                   iRet = srcBuf.readInt32(ref aiSealExpDeduceFactor[i0]); 

                                   if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                                   {
                                           return iRet;
                                   }

                           }

                    }

    
            uint szActivateSealRoleNameSize = 0;
            // The prefix read here is the byte count of the name including its terminator.
            iRet = srcBuf.readUInt32(ref szActivateSealRoleNameSize);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // A prefix larger than the unread bytes fails with TDR_ERR_SHORT_BUF_FOR_READ before
            // anything is copied.
            if ( szActivateSealRoleNameSize > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
                // The name array is replaced only when it is too small for the incoming bytes. In
                // that case a prefix of up to 48 gets an array of exactly that size, and anything
                // larger fails with TDR_ERR_STR_LEN_TOO_BIG. With the constructor's 48-byte array
                // no reallocation happens, and bytes past the new name keep their old contents.
                if (szActivateSealRoleNameSize > szActivateSealRoleName.GetLength(0))
                {
                    if (szActivateSealRoleNameSize <= LENGTH_szActivateSealRoleName)
                    {
                        szActivateSealRoleName = new byte[szActivateSealRoleNameSize];
                    }
                    else
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                }
                    // A prefix of 0 is refused because even an empty name carries its terminator.
                    if (1 > szActivateSealRoleNameSize)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                    }
                    iRet = srcBuf.readCString(ref szActivateSealRoleName, (int)szActivateSealRoleNameSize); 

                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                    {
                            return iRet;
                    }

                    // The last byte covered by the prefix must be the zero terminator; the index
                    // is in range because the array was grown above when needed.
                    if (0 != szActivateSealRoleName[szActivateSealRoleNameSize - 1])
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }
                    // The prefix must equal the bytes before the first zero plus one, which
                    // rejects embedded zeros. With prefix 4, the bytes A, n, n, 0 pass. The bytes
                    // A, 0, n, 0 give a length of 1, so 1 + 1 differs from 4 and
                    // TDR_ERR_STR_LEN_CONFLICT is returned.
                    if ((szActivateSealRoleNameSize) != TdrTypeUtil.cstrlen(szActivateSealRoleName)+1)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }

    
            iRet = srcBuf.readUInt8(ref bFullLevelSeal); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

                        return iRet;
        }
        #endregion PACK_UNPACK

        #region LOAD_SAVE
        /*
            load
        */
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
             if (null == buffer || buffer.GetLength(0)==0 || size>buffer.GetLength(0))
             {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
             }

             TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

             TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
             usedSize = srcBuf.getUsedSize();

             return iRet;
        }

        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // load calls disableEndian on the reader before any read; unpack does not.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The scalars and the factor array are read in the same order and count as in unpack.
            iRet = srcBuf.readInt32(ref iLevel); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = srcBuf.readUInt8(ref bSealStatus); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = srcBuf.readInt32(ref iOldLevel); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = srcBuf.readInt32(ref iTianMingZheTotalNum); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = srcBuf.readInt32(ref iTianMingZheLimitNum); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = srcBuf.readInt32(ref iBreakTime); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = srcBuf.readInt32(ref iLevelShowBatton); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

    
            iRet = srcBuf.readInt32(ref iTianmingExpAddPercent); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

                    for (int i0 = 0; i0 < 4; ++i0) 
                    {
                           {
                                   iRet = srcBuf.readInt32(ref aiSealExpDeduceFactor[i0]); 

                                   if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                                   {
                                           return iRet;
                                   }

                           }

                    }

    
            {
                // Unlike unpack, load expects no length prefix. It takes a fixed 48-byte block for
                // the name and applies none of unpack's terminator or length checks. pack's
                // prefixed layout and this fixed block differ, so each path must be given bytes in
                // its own form.
                UInt32 szActivateSealRoleNameSize = 48;
                // An array shorter than 48 bytes is replaced with a full 48-byte one so the fixed
                // read fits.
                if (szActivateSealRoleNameSize > szActivateSealRoleName.GetLength(0))
                {
                    szActivateSealRoleName = new byte[LENGTH_szActivateSealRoleName]; 
                } 
                iRet = srcBuf.readCString(ref szActivateSealRoleName, (int)szActivateSealRoleNameSize); 
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                {
                        return iRet;
                }
            } 

    
            // bFullLevelSeal is taken from the byte right after the 48-byte block.
            iRet = srcBuf.readUInt8(ref bFullLevelSeal); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

                        return iRet;
        }
        #endregion LOAD_SAVE

        

        #region VISUALIZE
        /*
            visualize 
        */
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            // The text built so far is returned even when a print step failed.
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

                        // The int fields print as decimal. bSealStatus, though a byte, also prints
                        // in decimal, while bFullLevelSeal further down prints as hex.
                        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

        
                        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSealStatus]", "{0:d}", bSealStatus); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

        
                        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOldLevel]", "{0:d}", iOldLevel); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

        
                        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTianMingZheTotalNum]", "{0:d}", iTianMingZheTotalNum); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

        
                        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTianMingZheLimitNum]", "{0:d}", iTianMingZheLimitNum); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

        
                        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBreakTime]", "{0:d}", iBreakTime); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

        
                        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelShowBatton]", "{0:d}", iLevelShowBatton); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

        
                        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTianmingExpAddPercent]", "{0:d}", iTianmingExpAddPercent); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

        
                        // printArray writes the label and the count 4. The loop then prints each
                        // factor followed by a space, and a separator closes the line, so factors
                        // 1, 2, 3, 4 appear as "1 2 3 4 " followed by the separator.
                        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiSealExpDeduceFactor]", 4); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

                    for (int i0 = 0; i0 < 4; ++i0) 
                    {
                            {
                                    iRet = destBuf.sprintf("{0:d} ", aiSealExpDeduceFactor[i0] ); 

                                    if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
                                    {
                                            return iRet;
                                    }

                            }

                    }

    
            iRet = destBuf.sprintf("{0}", separator); 
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
             
                                    
            // The name is printed straight from its byte buffer by printString.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szActivateSealRoleName]", szActivateSealRoleName); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            
                        // Two-digit hex: a value of 10 shows as 0x0a.
                        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFullLevelSeal]", "0x{0:x2}", bFullLevelSeal); 

            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                    return iRet;
            }

        
                        return iRet;
        }

        #endregion VISUALIZE
        
        /*
            get sizeinfo
        */
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0)==0 || size>buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // The reader is built only to pass along; the overload below does not use it.
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and never writes to
            // sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        
    }
}
