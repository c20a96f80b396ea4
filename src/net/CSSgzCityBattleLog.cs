/*
 * Holds one battle log entry (two Int32 values, three UInt64 values and three zero-terminated byte
 * strings of 32-byte capacity) and converts it to and from a byte stream and a text dump. pack
 * writes each string as a UInt32 byte count followed by the text and a zero byte. unpack reads
 * that count, checks it against the unread input and the 32-byte capacity, and verifies the
 * terminator. load instead reads each string as a full 32-byte block with no count, after calling
 * disableEndian on the reader. Byte-array overloads validate the array and hand off to the buffer
 * overloads, which CSOneSgzCityData calls directly for its stBattleLog.
 */
using System;

namespace net
{
		public class CSSgzCityBattleLog : IPackable, IUnpackable, tsf4g_csharp_interface
		{

				/// <summary>
				/// Allocates each string at full capacity; unpack and load replace an array only
				/// when it is too short.
				/// </summary>
				public  CSSgzCityBattleLog()
				{
					szAttackLegion = new byte[32];		
					szDefendLegion = new byte[32];		
					szAttackForce = new byte[32];		
				}

				public static readonly UInt32 BASEVERSION = 1;
				public static readonly UInt32 CURRVERSION = 1;
				/// <summary>
				/// Capacity of each string, terminator included. pack accepts at most 31 text
				/// bytes, because a length of 32 or more is rejected, and unpack rejects a count
				/// above 32.
				/// </summary>
				public static readonly UInt32 LENGTH_szAttackLegion = 32;
				public static readonly UInt32 LENGTH_szDefendLegion = 32;
				public static readonly UInt32 LENGTH_szAttackForce = 32;

				public Int32 iResultTime;
				/// <summary>
				/// Written and read as a full Int32, with no restriction on its value.
				/// </summary>
				public Int32 bAttackWin;
				public UInt64 ullAttackLegion;
				/// <summary>
				/// Zero-terminated text; pack writes only the bytes before the first zero, plus one
				/// zero byte.
				/// </summary>
				public Byte[] szAttackLegion;
				public UInt64 ullDefendLegion;
				public Byte[] szDefendLegion;
				public UInt64 ullAttackForce;
				public Byte[] szAttackForce;

				public TdrError.ErrorType construct()
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

						return iRet;
				}


        /// <summary>
        /// Same contract as the other pack wrappers: a bad array or size is rejected, and buffer
        /// and usedSize change only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer,Int32 size,ref Int32 usedSize,UInt32 cutVer) 
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }


        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,UInt32 cutVer) 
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

				// Field order here must match unpack: result time, attack flag, then for each of
				// the three parties its UInt64 followed by its string.
				iRet = destBuf.writeInt32( iResultTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = destBuf.writeInt32( bAttackWin);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = destBuf.writeUInt64( ullAttackLegion);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				// Remembers where the count slot starts, then reserves a UInt32-sized slot so the
				// text can be written first and its length filled in afterwards.
				int stPos_szAttackLegion = destBuf.getUsedSize();
				iRet = destBuf.reserve(TdrSizeInfo.size_UInt32);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				// The count is measured from here, after the slot, so it covers the text and
				// terminator but not the slot itself.
				int refPos_szAttackLegion = destBuf.getUsedSize();

				// A string of 32 or more bytes fails here, after the slot has already been
				// reserved.
				int iLen_szAttackLegion = (int)TdrTypeUtil.cstrlen(szAttackLegion);
				if (iLen_szAttackLegion >= LENGTH_szAttackLegion)
				{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				iRet = destBuf.writeCString(szAttackLegion, iLen_szAttackLegion);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				// The terminator is written separately, since writeCString receives only the text
				// length.
				iRet = destBuf.writeUInt8((Byte)0);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				// Example: for text "abc" the length is 3, so three text bytes and one zero byte
				// are written, and the count is 4.
				UInt32 szAttackLegionRef = (UInt32)(destBuf.getUsedSize() - refPos_szAttackLegion);

				// Fills the slot reserved at stPos_szAttackLegion with the byte count.
				iRet = destBuf.writeUInt32( szAttackLegionRef, stPos_szAttackLegion);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = destBuf.writeUInt64( ullDefendLegion);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				// szDefendLegion uses the same count-prefixed layout as szAttackLegion.
				int stPos_szDefendLegion = destBuf.getUsedSize();
				iRet = destBuf.reserve(TdrSizeInfo.size_UInt32);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				int refPos_szDefendLegion = destBuf.getUsedSize();

				int iLen_szDefendLegion = (int)TdrTypeUtil.cstrlen(szDefendLegion);
				if (iLen_szDefendLegion >= LENGTH_szDefendLegion)
				{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				iRet = destBuf.writeCString(szDefendLegion, iLen_szDefendLegion);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = destBuf.writeUInt8((Byte)0);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				UInt32 szDefendLegionRef = (UInt32)(destBuf.getUsedSize() - refPos_szDefendLegion);

				iRet = destBuf.writeUInt32( szDefendLegionRef, stPos_szDefendLegion);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = destBuf.writeUInt64( ullAttackForce);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				// szAttackForce uses the same count-prefixed layout and the same 31-byte text
				// limit.
				int stPos_szAttackForce = destBuf.getUsedSize();
				iRet = destBuf.reserve(TdrSizeInfo.size_UInt32);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				int refPos_szAttackForce = destBuf.getUsedSize();

				int iLen_szAttackForce = (int)TdrTypeUtil.cstrlen(szAttackForce);
				if (iLen_szAttackForce >= LENGTH_szAttackForce)
				{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				iRet = destBuf.writeCString(szAttackForce, iLen_szAttackForce);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = destBuf.writeUInt8((Byte)0);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				UInt32 szAttackForceRef = (UInt32)(destBuf.getUsedSize() - refPos_szAttackForce);

				iRet = destBuf.writeUInt32( szAttackForceRef, stPos_szAttackForce);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}


        return iRet;
    } 




        /// <summary>
        /// As with the city record, usedSize is set even when unpacking fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer,Int32 size,ref Int32 usedSize,UInt32 cutVer) 
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reverses pack. For each string it reads the count, then checks it both before and after
        /// reading the text. Any failure returns at once, leaving earlier fields overwritten.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,UInt32 cutVer) 
        {
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
				// Shared by all three strings to compare the decoded length with the count.
				Int32 count;

				if (0 == cutVer || CURRVERSION < cutVer)
				{
						cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer)
				{
						return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				iRet = srcBuf.readInt32( ref iResultTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = srcBuf.readInt32( ref bAttackWin);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = srcBuf.readUInt64( ref ullAttackLegion);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				UInt32 szAttackLegionRef = 0;
				iRet = srcBuf.readUInt32( ref szAttackLegionRef);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				// A count larger than the bytes still unread is rejected before any allocation.
				if (szAttackLegionRef > srcBuf.getLeftSize())
				{
						return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				// The array is replaced only when the count exceeds its current length and is at
				// most 32; a larger count fails. With the 32-byte array from the constructor,
				// allocation happens only if the array was swapped for a shorter one.
				if (szAttackLegionRef > szAttackLegion.GetLength(0))
				{
						if ((UInt32)szAttackLegionRef <= LENGTH_szAttackLegion)
						{
								szAttackLegion = new Byte[szAttackLegionRef];
						}
						else
						{
								return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
						}
				}

				// A count smaller than size_Byte cannot hold a terminator and is rejected, which
				// also keeps the index read below within the array.
				if ((UInt32)TdrSizeInfo.size_Byte > szAttackLegionRef)
				{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				iRet = srcBuf.readCString(ref szAttackLegion, (int)szAttackLegionRef);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				// The last counted byte must be zero; a count that cuts the text off before its
				// terminator is a conflict.
				if (szAttackLegion[szAttackLegionRef - TdrSizeInfo.size_Byte] != 0)
				{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				// The decoded length plus the terminator must equal the count, so an embedded zero
				// fails. Example with pack's one-byte terminator: a count of 4 over 'a', 0, 'c', 0
				// decodes to length 1, and 1 + 1 = 2 differs from 4.
				count = TdrTypeUtil.cstrlen(szAttackLegion) + TdrSizeInfo.size_Byte;
				if (szAttackLegionRef != count)
				{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				iRet = srcBuf.readUInt64( ref ullDefendLegion);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				UInt32 szDefendLegionRef = 0;
				iRet = srcBuf.readUInt32( ref szDefendLegionRef);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				// Same checks as szAttackLegion, applied to szDefendLegion.
				if (szDefendLegionRef > srcBuf.getLeftSize())
				{
						return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				if (szDefendLegionRef > szDefendLegion.GetLength(0))
				{
						if ((UInt32)szDefendLegionRef <= LENGTH_szDefendLegion)
						{
								szDefendLegion = new Byte[szDefendLegionRef];
						}
						else
						{
								return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
						}
				}

				if ((UInt32)TdrSizeInfo.size_Byte > szDefendLegionRef)
				{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				iRet = srcBuf.readCString(ref szDefendLegion, (int)szDefendLegionRef);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				if (szDefendLegion[szDefendLegionRef - TdrSizeInfo.size_Byte] != 0)
				{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				count = TdrTypeUtil.cstrlen(szDefendLegion) + TdrSizeInfo.size_Byte;
				if (szDefendLegionRef != count)
				{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				iRet = srcBuf.readUInt64( ref ullAttackForce);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				UInt32 szAttackForceRef = 0;
				iRet = srcBuf.readUInt32( ref szAttackForceRef);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				// Same checks again, applied to szAttackForce.
				if (szAttackForceRef > srcBuf.getLeftSize())
				{
						return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				if (szAttackForceRef > szAttackForce.GetLength(0))
				{
						if ((UInt32)szAttackForceRef <= LENGTH_szAttackForce)
						{
								szAttackForce = new Byte[szAttackForceRef];
						}
						else
						{
								return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
						}
				}

				if ((UInt32)TdrSizeInfo.size_Byte > szAttackForceRef)
				{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				iRet = srcBuf.readCString(ref szAttackForce, (int)szAttackForceRef);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				if (szAttackForce[szAttackForceRef - TdrSizeInfo.size_Byte] != 0)
				{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				count = TdrTypeUtil.cstrlen(szAttackForce) + TdrSizeInfo.size_Byte;
				if (szAttackForceRef != count)
				{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}


        return iRet;
    } 



        /// <summary>
        /// Same wrapper contract as unpack: usedSize is set whatever the result.
        /// </summary>
        public TdrError.ErrorType load(ref Byte[] buffer,Int32 size,ref Int32 usedSize,UInt32 cutVer) 
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads a raw fixed layout that differs from pack's. After disableEndian, each string is a
        /// full 32-byte block with no count prefix.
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

				iRet = srcBuf.readInt32( ref iResultTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = srcBuf.readInt32( ref bAttackWin);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = srcBuf.readUInt64( ref ullAttackLegion);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				// Ensures room for a whole 32-byte block before reading. Unlike unpack, no
				// terminator or length check follows.
				int iLen_szAttackLegion = (int)LENGTH_szAttackLegion;
				if (szAttackLegion.GetLength(0) < iLen_szAttackLegion)
				{
						szAttackLegion = new Byte[LENGTH_szAttackLegion ];
				}

				iRet = srcBuf.readCString(ref szAttackLegion, iLen_szAttackLegion);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = srcBuf.readUInt64( ref ullDefendLegion);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				int iLen_szDefendLegion = (int)LENGTH_szDefendLegion;
				if (szDefendLegion.GetLength(0) < iLen_szDefendLegion)
				{
						szDefendLegion = new Byte[LENGTH_szDefendLegion ];
				}

				iRet = srcBuf.readCString(ref szDefendLegion, iLen_szDefendLegion);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = srcBuf.readUInt64( ref ullAttackForce);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				int iLen_szAttackForce = (int)LENGTH_szAttackForce;
				if (szAttackForce.GetLength(0) < iLen_szAttackForce)
				{
						szAttackForce = new Byte[LENGTH_szAttackForce ];
				}

				iRet = srcBuf.readCString(ref szAttackForce, iLen_szAttackForce);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}


        return iRet;
    } 



        public TdrError.ErrorType visualize(ref String buffer,Int32 indent,char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints the numbers with the {0:d} format and the strings through printString, in the
        /// same field order as pack.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,Int32 indent,char separator) 
        {
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

					iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iResultTime]","{0:d}",iResultTime);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}

					iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bAttackWin]","{0:d}",bAttackWin);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}

					iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullAttackLegion]","{0:d}",ullAttackLegion);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
        
					iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAttackLegion]", szAttackLegion );
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}

					iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullDefendLegion]","{0:d}",ullDefendLegion);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
        
					iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDefendLegion]", szDefendLegion );
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}

					iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullAttackForce]","{0:d}",ullAttackForce);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
        
					iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAttackForce]", szAttackForce );
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}


        return iRet;
    } 

        /// <summary>
        /// Checks the array length and wraps it, but the result always comes from the overload
        /// below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer,Int32 size,ref UInt32 sizeInfo) 
        {
            if(0==buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// No size field is defined for this record, so this always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo) 
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
         
        }
	}


}
