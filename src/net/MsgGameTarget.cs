/*
 * Serializes game-target records for a network message in three forms: a compact binary form with
 * length prefixes (pack and unpack), a fixed-width binary form read by load, and an indented text
 * dump produced by visualize. ClientGameTargetNode holds one record: five NUL-terminated
 * byte-array strings plus several integer fields. CSNotifyGameTargetInfo holds a count, up to 20
 * such nodes and two trailing int32 values, and it hands each node to the matching node method on
 * the same shared TdrWriteBuf or TdrReadBuf. Each byte[] overload checks the buffer, wraps it and
 * calls the buffer-based overload. Every step returns the first non-success TdrError code at once,
 * leaving fields and buffer contents that were already processed as they are.
 */
using System;
namespace net{
    /// <summary>
    /// One game-target record. The field order is the same in pack, unpack, load and visualize:
    /// iActType, szActName, szActTarget, szActDesc, szText, szJumpPanel, iAwardItemID,
    /// iAwardItemCnt, iGameHelpID, bAwardStat, iLimitLevel, iNpcID. If the order changes in one of
    /// these methods and not the others, data packed by one side no longer decodes on the other.
    /// </summary>
    public class ClientGameTargetNode : IPackable , IUnpackable ,tsf4g_csharp_interface
    {
        public ClientGameTargetNode()
        {
            // Each string array is allocated at its full capacity, so unpack reallocates only when
            // a shorter array has been assigned to the field, and load finds every array already
            // large enough.
            szActName = new byte[(int)LENGTH_szActName];
            szActTarget = new byte[(int)LENGTH_szActTarget];
            szActDesc = new byte[(int)LENGTH_szActDesc];
            szText = new byte[(int)LENGTH_szText];
            szJumpPanel = new byte[(int)LENGTH_szJumpPanel];
        }
        /// <summary>
        /// Both versions are 1. Every method that takes cutVer first turns 0, or any value above
        /// CURRVERSION, into CURRVERSION. With BASEVERSION also 1, cutVer is therefore always 1
        /// after that step, and the too-small branch is never taken.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Capacities in bytes including the terminating NUL. pack rejects a string whose length
        /// equals or exceeds its capacity, so szActName carries at most 63 characters plus the NUL.
        /// unpack accepts a length prefix of at most 64.
        /// </summary>
        public static readonly uint LENGTH_szActName = 64 ;
        public static readonly uint LENGTH_szActTarget = 128 ;
        public static readonly uint LENGTH_szActDesc = 256 ;
        public static readonly uint LENGTH_szText = 256 ;
        public static readonly uint LENGTH_szJumpPanel = 128 ;
        /// <summary>
        /// Only reports success; no field is reset or reallocated.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        /// <summary>
        /// Convenience overload over a raw array. Only the first size bytes of buffer are available
        /// to the writer.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            // size may be smaller than the array but not larger. A null or empty array is rejected
            // before any TdrWriteBuf is created.
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf , cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // buffer and usedSize are updated only on success. After a failed pack the
                // caller's usedSize keeps its previous value even though some bytes may already
                // have been written.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// Writes the length-prefixed form: int32 iActType; then for each string a uint32 byte
        /// count, the string bytes and a 0 byte; then five int32 fields and the one-byte bAwardStat
        /// in field order. With all strings empty a node takes 4 + 5*(4+1) + 21 = 50 bytes; with
        /// every string at its limit it takes 877.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeInt32((iActType));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The offset of a 4-byte placeholder is remembered. The string is written after it,
            // and the real byte count is patched into the placeholder afterwards, because the
            // count is only known once the string and its terminator are in the buffer.
            int iLenPosActName = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            
            int iBeginPosActName = destBuf.getUsedSize();
            // cstrlen gives the number of bytes before the first 0. A length of 64 or more is
            // refused, so the prefix that follows never exceeds the 64-byte capacity that unpack
            // enforces.
            int iLenActName = TdrTypeUtil.cstrlen(szActName);
            if (iLenActName >= 64)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;        
            }      
            iRet = destBuf.writeCString(szActName, iLenActName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            // writeCString is given only the measured length, so the terminator is appended
            // separately. unpack requires this final 0 byte.
            iRet = destBuf.writeUInt8((0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count covers the string bytes plus the terminator. For "abc": 3 bytes plus the 0
            // byte gives 4, which the two-argument writeUInt32 stores at the saved placeholder
            // offset. The next field then starts at the current used size.
            int iCountActName = destBuf.getUsedSize() - iBeginPosActName;
            iRet = destBuf.writeUInt32( (uint)iCountActName, iLenPosActName );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // Same placeholder, write and patch sequence for szActTarget, with a limit of 127
            // characters plus NUL.
            int iLenPosActTarget = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            
            int iBeginPosActTarget = destBuf.getUsedSize();
            int iLenActTarget = TdrTypeUtil.cstrlen(szActTarget);
            if (iLenActTarget >= 128)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;        
            }      
            iRet = destBuf.writeCString(szActTarget, iLenActTarget);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            iRet = destBuf.writeUInt8((0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iCountActTarget = destBuf.getUsedSize() - iBeginPosActTarget;
            iRet = destBuf.writeUInt32( (uint)iCountActTarget, iLenPosActTarget );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // Same sequence for szActDesc, with a limit of 255 characters plus NUL.
            int iLenPosActDesc = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            
            int iBeginPosActDesc = destBuf.getUsedSize();
            int iLenActDesc = TdrTypeUtil.cstrlen(szActDesc);
            if (iLenActDesc >= 256)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;        
            }      
            iRet = destBuf.writeCString(szActDesc, iLenActDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            iRet = destBuf.writeUInt8((0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iCountActDesc = destBuf.getUsedSize() - iBeginPosActDesc;
            iRet = destBuf.writeUInt32( (uint)iCountActDesc, iLenPosActDesc );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // Same sequence for szText, with a limit of 255 characters plus NUL.
            int iLenPosText = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            
            int iBeginPosText = destBuf.getUsedSize();
            int iLenText = TdrTypeUtil.cstrlen(szText);
            if (iLenText >= 256)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;        
            }      
            iRet = destBuf.writeCString(szText, iLenText);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            iRet = destBuf.writeUInt8((0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iCountText = destBuf.getUsedSize() - iBeginPosText;
            iRet = destBuf.writeUInt32( (uint)iCountText, iLenPosText );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }


            // Same sequence for szJumpPanel, with a limit of 127 characters plus NUL.
            int iLenPosJumpPanel = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            
            int iBeginPosJumpPanel = destBuf.getUsedSize();
            int iLenJumpPanel = TdrTypeUtil.cstrlen(szJumpPanel);
            if (iLenJumpPanel >= 128)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;        
            }      
            iRet = destBuf.writeCString(szJumpPanel, iLenJumpPanel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            

            iRet = destBuf.writeUInt8((0));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int iCountJumpPanel = destBuf.getUsedSize() - iBeginPosJumpPanel;
            iRet = destBuf.writeUInt32( (uint)iCountJumpPanel, iLenPosJumpPanel );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Fixed-size tail of 21 bytes: five int32 fields and one byte, written in this order.
            iRet = destBuf.writeInt32((iAwardItemID));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32((iAwardItemCnt));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32((iGameHelpID));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // bAwardStat is the only single-byte integer in the record, so it shifts the alignment
            // of the two int32 fields that follow it.
            iRet = destBuf.writeUInt8(bAwardStat);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32((iLimitLevel));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32((iNpcID));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Decodes from a raw array. Unlike pack, usedSize is assigned even when decoding fails, so
        /// it then shows how many bytes were consumed before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reverses pack field by field and overwrites this instance's fields in place. For each
        /// string it reads the uint32 count, then checks in turn: the count fits the remaining
        /// input, the count fits the capacity, the count is at least 1, the last byte is 0, and
        /// there is no 0 byte before the last one.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iActType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Start of the length-prefixed szActName. The count includes the terminator.
            uint iActNameCount = 0;
            iRet = srcBuf.readUInt32(ref iActNameCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            // Refuses a count larger than the bytes still unread, before any array is touched.
            if (iActNameCount > srcBuf.getLeftSize())        
            {        
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;        
            }        
            // A new array is allocated only when the current one is shorter than count, and it is
            // exactly count bytes long. A count above LENGTH_szActName (64) fails instead of
            // growing the array.
            if (iActNameCount > szActName.GetLength(0))      
            {        
                if( iActNameCount <= LENGTH_szActName )        
                {        
                    szActName = new byte[iActNameCount];        
                }        
                else         
                {        
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;        
                }        
            }        
            // A count of 0 is refused because even an empty string carries its terminator. It also
            // keeps the index count - 1 below non-negative.
            if (1 > iActNameCount)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;        
            }        
            iRet = srcBuf.readCString(ref szActName, (int)iActNameCount);     
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)        
            {        
                return iRet;        
            }        
            // The last byte read must be the terminator written by pack.
            if (szActName[iActNameCount - 1] != 0)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;        
            }        
            // Rejects embedded zeros. Example: count 4 with bytes 'a','b',0,0 passes the previous
            // check, but cstrlen gives 2, and 2 + 1 = 3 does not equal 4, so the call fails with
            // TDR_ERR_STR_LEN_CONFLICT.
            int iRealLenActName = TdrTypeUtil.cstrlen(szActName) + 1;        
            if (iActNameCount != iRealLenActName)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;        
            }     

            // Same checks for szActTarget, with a maximum count of 128.
            uint iActTargetCount = 0;
            iRet = srcBuf.readUInt32(ref iActTargetCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            if (iActTargetCount > srcBuf.getLeftSize())        
            {        
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;        
            }        
            if (iActTargetCount > szActTarget.GetLength(0))      
            {        
                if( iActTargetCount <= LENGTH_szActTarget )        
                {        
                    szActTarget = new byte[iActTargetCount];        
                }        
                else         
                {        
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;        
                }        
            }        
            if (1 > iActTargetCount)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;        
            }        
            iRet = srcBuf.readCString(ref szActTarget, (int)iActTargetCount);     
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)        
            {        
                return iRet;        
            }        
            if (szActTarget[iActTargetCount - 1] != 0)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;        
            }        
            int iRealLenActTarget = TdrTypeUtil.cstrlen(szActTarget) + 1;        
            if (iActTargetCount != iRealLenActTarget)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;        
            }     

            // Same checks for szActDesc, with a maximum count of 256.
            uint iActDescCount = 0;
            iRet = srcBuf.readUInt32(ref iActDescCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            if (iActDescCount > srcBuf.getLeftSize())        
            {        
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;        
            }        
            if (iActDescCount > szActDesc.GetLength(0))      
            {        
                if( iActDescCount <= LENGTH_szActDesc )        
                {        
                    szActDesc = new byte[iActDescCount];        
                }        
                else         
                {        
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;        
                }        
            }        
            if (1 > iActDescCount)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;        
            }        
            iRet = srcBuf.readCString(ref szActDesc, (int)iActDescCount);     
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)        
            {        
                return iRet;        
            }        
            if (szActDesc[iActDescCount - 1] != 0)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;        
            }        
            int iRealLenActDesc = TdrTypeUtil.cstrlen(szActDesc) + 1;        
            if (iActDescCount != iRealLenActDesc)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;        
            }     

            // Same checks for szText, with a maximum count of 256.
            uint iTextCount = 0;
            iRet = srcBuf.readUInt32(ref iTextCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            if (iTextCount > srcBuf.getLeftSize())        
            {        
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;        
            }        
            if (iTextCount > szText.GetLength(0))      
            {        
                if( iTextCount <= LENGTH_szText )        
                {        
                    szText = new byte[iTextCount];        
                }        
                else         
                {        
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;        
                }        
            }        
            if (1 > iTextCount)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;        
            }        
            iRet = srcBuf.readCString(ref szText, (int)iTextCount);     
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)        
            {        
                return iRet;        
            }        
            if (szText[iTextCount - 1] != 0)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;        
            }        
            int iRealLenText = TdrTypeUtil.cstrlen(szText) + 1;        
            if (iTextCount != iRealLenText)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;        
            }     

            // Same checks for szJumpPanel, with a maximum count of 128.
            uint iJumpPanelCount = 0;
            iRet = srcBuf.readUInt32(ref iJumpPanelCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }

            if (iJumpPanelCount > srcBuf.getLeftSize())        
            {        
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;        
            }        
            if (iJumpPanelCount > szJumpPanel.GetLength(0))      
            {        
                if( iJumpPanelCount <= LENGTH_szJumpPanel )        
                {        
                    szJumpPanel = new byte[iJumpPanelCount];        
                }        
                else         
                {        
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;        
                }        
            }        
            if (1 > iJumpPanelCount)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;        
            }        
            iRet = srcBuf.readCString(ref szJumpPanel, (int)iJumpPanelCount);     
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)        
            {        
                return iRet;        
            }        
            if (szJumpPanel[iJumpPanelCount - 1] != 0)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;        
            }        
            int iRealLenJumpPanel = TdrTypeUtil.cstrlen(szJumpPanel) + 1;        
            if (iJumpPanelCount != iRealLenJumpPanel)        
            {        
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;        
            }     
            // Reads the fixed 21-byte tail in the order pack wrote it.
            iRet = srcBuf.readInt32(ref iAwardItemID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iAwardItemCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iGameHelpID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bAwardStat);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iLimitLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iNpcID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Raw-array entry point for the fixed-width form. usedSize is assigned whether or not
        /// loading succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads a fixed-width layout with no length prefixes: int32 iActType, then exactly 64,
        /// 128, 256, 256 and 128 bytes for the five strings, then the 21-byte tail. That is 857
        /// bytes per node. The string bytes are not checked for a terminator here.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
        {

            // disableEndian is called on srcBuf before any field is read, so its effect covers
            // every read below. When called from CSNotifyGameTargetInfo.load, it covers the nested
            // reads as well.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iActType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Always consumes 64 bytes whatever the string content. An array shorter than that is
            // first replaced by one of full capacity.
            int iActNameCount = 64;
            if (szActName.GetLength(0) < iActNameCount)
            {
                szActName = new byte[LENGTH_szActName];
            }
            iRet = srcBuf.readCString(ref szActName, iActNameCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Fixed 128-byte slot for szActTarget.
            int iActTargetCount = 128;
            if (szActTarget.GetLength(0) < iActTargetCount)
            {
                szActTarget = new byte[LENGTH_szActTarget];
            }
            iRet = srcBuf.readCString(ref szActTarget, iActTargetCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Fixed 256-byte slot for szActDesc.
            int iActDescCount = 256;
            if (szActDesc.GetLength(0) < iActDescCount)
            {
                szActDesc = new byte[LENGTH_szActDesc];
            }
            iRet = srcBuf.readCString(ref szActDesc, iActDescCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Fixed 256-byte slot for szText.
            int iTextCount = 256;
            if (szText.GetLength(0) < iTextCount)
            {
                szText = new byte[LENGTH_szText];
            }
            iRet = srcBuf.readCString(ref szText, iTextCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Fixed 128-byte slot for szJumpPanel.
            int iJumpPanelCount = 128;
            if (szJumpPanel.GetLength(0) < iJumpPanelCount)
            {
                szJumpPanel = new byte[LENGTH_szJumpPanel];
            }
            iRet = srcBuf.readCString(ref szJumpPanel, iJumpPanelCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The tail is read exactly as in unpack.
            iRet = srcBuf.readInt32(ref iAwardItemID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iAwardItemCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iGameHelpID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt8(ref bAwardStat);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iLimitLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iNpcID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Produces the text dump as a string. buffer receives whatever text was built, even when a
        /// step fails partway.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Appends one entry per field through TdrBufUtil, in field order, using the given indent
        /// and separator. Integer fields are formatted with "{0:d}", and the five strings are
        /// passed as their byte arrays to printString.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActType]", "{0:d}", iActType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szActName]", szActName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szActTarget]", szActTarget);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szActDesc]", szActDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szText]", szText);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szJumpPanel]", szJumpPanel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardItemID]", "{0:d}", iAwardItemID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardItemCnt]", "{0:d}", iAwardItemCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGameHelpID]", "{0:d}", iGameHelpID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardStat]", "{0:d}", bAwardStat);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLimitLevel]", "{0:d}", iLimitLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNpcID]", "{0:d}", iNpcID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Checks the buffer and then delegates. This overload dereferences buffer without a null
        /// test, so the result for an invalid buffer comes from the check here rather than from the
        /// delegate.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

        }

        /// <summary>
        /// Public record fields. Every pack, unpack, load and visualize call reads or overwrites
        /// them directly.
        /// </summary>
        public Int32 iActType;
        /// <summary>
        /// String fields hold NUL-terminated bytes. pack sends the bytes before the first 0, and
        /// unpack may replace an array with a shorter one of exactly the received count.
        /// </summary>
        public byte[] szActName;
        public byte[] szActTarget;
        public byte[] szActDesc;
        public byte[] szText;
        public byte[] szJumpPanel;
        public Int32 iAwardItemID;
        public Int32 iAwardItemCnt;
        public Int32 iGameHelpID;
        /// <summary>
        /// Single-byte field, written and read with the 8-bit calls.
        /// </summary>
        public byte bAwardStat;
        public Int32 iLimitLevel;
        public Int32 iNpcID;
    };

    /// <summary>
    /// A notification holding iInfoNum game-target nodes (0 to 20) followed by iStartTime and
    /// iEndTime. Each encode or decode method walks the nodes in array order on the same buffer as
    /// the surrounding fields.
    /// </summary>
    public class CSNotifyGameTargetInfo : IPackable , IUnpackable ,tsf4g_csharp_interface
    {
        public CSNotifyGameTargetInfo()
        {
            // Twenty nodes are created up front, so pack and load can index them without
            // allocating. load replaces the array only if it has been swapped for a shorter one.
            astInfoNum = new ClientGameTargetNode[20];
            for (int i = 0; i < 20; ++i)
            {
                 astInfoNum[i] = new ClientGameTargetNode();
            }
        }
        /// <summary>
        /// Same version handling as the node class. The cutVer received is passed unchanged to each
        /// node, which applies the same handling itself.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        /// <summary>
        /// Raw-array pack wrapper with the same buffer checks and success-only update of buffer and
        /// usedSize as the node class.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf , cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// Length-prefixed form: int32 iInfoNum, then iInfoNum nodes in their pack form, then int32
        /// iStartTime and int32 iEndTime. The total is 12 bytes plus 50 to 877 bytes per node.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count is written before it is range-checked. If a check below fails, the method
            // returns with the count already in destBuf.
            iRet = destBuf.writeInt32((iInfoNum));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            // The count must lie in 0..20. A count of 0 writes no nodes, only the 12 bytes of
            // count and times.
            if (0 > iInfoNum)      
            {      
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;      
            }      
            if (20 < iInfoNum)     
            {      
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;      
            }      
            // The array must have at least iInfoNum entries. Entries past iInfoNum are ignored by
            // pack.
            if (astInfoNum.Length < iInfoNum)        
            {        
                    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;        
            }      
            // Nodes are written in order straight after the count. The first failing node stops
            // the loop, and its error is returned with the earlier nodes already written.
            for(int i0 = 0; i0 < iInfoNum; ++i0)      
            {
                iRet = astInfoNum[i0].pack(ref destBuf , cutVer);      
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)      
                {      
                    return iRet;      
                }      
            }      

            // The times come after all nodes, so their offset depends on the packed size of every
            // node before them.
            iRet = destBuf.writeInt32((iStartTime));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32((iEndTime));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Raw-array unpack wrapper. usedSize is set even after a failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Mirrors pack: reads the count, validates it, decodes that many nodes in place, then
        /// reads the two times.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iInfoNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            // The same 0..20 bounds as pack, checked before any node is allocated or read.
            if (0 > iInfoNum)      
            {      
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;      
            }      
            if (20 < iInfoNum)     
            {      
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;      
            }      
            // When the array is too short, it is replaced by exactly iInfoNum fresh nodes.
            // Otherwise the existing nodes are decoded over, and entries past iInfoNum keep
            // whatever they held before.
            if (astInfoNum.Length < iInfoNum)        
            {        
                    astInfoNum = new ClientGameTargetNode[iInfoNum];        
                    for (int i = 0; i < iInfoNum; ++i)
                    {
                        astInfoNum[i] = new ClientGameTargetNode();
                    }
            }      
            // Each node consumes its own variable-length portion from srcBuf, so the next node
            // starts wherever the previous one ended.
            for(int i0 = 0; i0 < iInfoNum; ++i0)      
            {                   
                iRet = astInfoNum[i0].unpack(ref srcBuf , cutVer);      
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)      
                {      
                    return iRet;      
                }      
            }      

            iRet = srcBuf.readInt32(ref iStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Raw-array load wrapper. usedSize is set whatever the result.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
        {
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Fixed-width form: int32 iInfoNum, then always 20 nodes of 857 bytes each, then the two
        /// times. That is 4 + 20*857 + 8 = 17152 bytes. The count is stored but not range-checked
        /// here, and it does not limit how many nodes are read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
        {

            // disableEndian is called before the count is read, so the count, all nodes and the
            // times are read with the same setting.
            srcBuf.disableEndian();


            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref iInfoNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet) 
            {
                return iRet;
            }
            // All 20 slots must exist because load reads a node into every one of them.
            if (astInfoNum.Length < 20)
            {
                astInfoNum = new ClientGameTargetNode[20];
                for (int i = 0; i < 20; ++i)
                {
                    astInfoNum[i] = new ClientGameTargetNode();
                }
            }
            // Each node's load calls disableEndian again on the same srcBuf before reading its
            // fields.
            for(int i0 = 0; i0 < 20; ++i0)
            {
                iRet = astInfoNum[i0].load(ref srcBuf , cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // Times follow the full block of 20 nodes at a fixed offset of 17144 bytes.
            iRet = srcBuf.readInt32(ref iStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Text-dump wrapper. The partial text is returned even when a step fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }

        /// <summary>
        /// Prints the count, then each node under an indexed header, then the two times.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInfoNum]", "{0:d}", iInfoNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // These bounds are checked after the count line is printed. Out-of-range counts
            // therefore still appear in the output before the error code is returned.
            if (0 > iInfoNum)      
            {      
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;      
            }      
            if (20 < iInfoNum)     
            {      
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;      
            }      
            for(int i0 = 0; i0 < iInfoNum; ++i0)
            {
                // Null entries are skipped without a header, so the printed indices can have gaps.
                if (null == astInfoNum[i0])
                {
                    continue;
                }
                // Header line for the entry, carrying its index i0.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astInfoNum]", i0, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed on unchanged. Otherwise nested node fields are
                // indented one level deeper than this object's fields.
                if (0 > indent)
                {
                    iRet = astInfoNum[i0].visualize(ref destBuf , indent , separator);
                }
                else
                {
                    iRet = astInfoNum[i0].visualize(ref destBuf , indent + 1 , separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // Times are printed after all nodes, at this object's own indent.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", iStartTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndTime]", "{0:d}", iEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Checks the buffer, then delegates to the buffer-based overload. buffer must not be null
        /// here.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

        }

        /// <summary>
        /// Number of valid entries at the front of astInfoNum. pack, unpack and visualize require
        /// it to be in 0..20.
        /// </summary>
        public Int32 iInfoNum;
        /// <summary>
        /// Node storage. Only the first iInfoNum entries are packed, unpacked or printed, but load
        /// fills all 20.
        /// </summary>
        public ClientGameTargetNode[] astInfoNum;
        public Int32 iStartTime;
        public Int32 iEndTime;
    };
}
