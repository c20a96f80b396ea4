
/*
 * Defines protocol limits for talk-tree items and TalkTreeItemData, which serializes one item: a
 * function-name string, two unsigned 32-bit values and an event-value string. pack writes the name
 * as a four-byte length prefix, its bytes and a zero terminator, then m_uiSortID and m_uiEvent,
 * then the event value in the same prefixed form. unpack reads that order back and checks each
 * prefix against its string. load instead reads a fixed-width layout of 128 name bytes, the two
 * values and 512 event bytes. The byte-array overloads validate the array, wrap it and call the
 * buffer overloads.
 */
namespace net
{
    /// <summary>
    /// The two length limits equal the string widths TalkTreeItemData uses, 128 and 512 bytes.
    /// </summary>
    public class MACROS_ACT_NPC_PROTO
    {
        public const int PROTO_FUNCTION_NAME_MAXLEN
         = 128;
        public const int PROTO_NPCEVENTVALUE_MAXLEN
         = 512;
        public const int PROTO_TALKTREE_ITEM_MAXCOUNT
         = 512;
        public const int MIN_ACT_NPC_TALKTREE_ID
         = 100000;
        public const int MAX_ACT_NPC_TALKTREE_ID
         = 200000;
    }
    public class TalkTreeItemData
         : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both strings start at full width, so unpack reallocates only after a caller has stored a
        /// shorter array.
        /// </summary>
        public TalkTreeItemData()
        {
            m_szFuctionName = new byte[128];
            m_szEventValue = new byte[512];
        }
        /// <summary>
        /// A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION, and one below
        /// BASEVERSION is refused; with both set to 1, every accepted call works at version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// The widths include the terminator, so names carry at most 127 characters and event
        /// values at most 511.
        /// </summary>
        public static readonly uint LENGTH_m_szFuctionName = 128;
        public static readonly uint LENGTH_m_szEventValue = 512;
        /// <summary>
        /// Returns no error without changing any field.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Refuses a null or empty array, or a size beyond its length; buffer and usedSize are
        /// assigned only when pack succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Four bytes are reserved at pos1 for the name's prefix, which is written back once
            // the string and its terminator are in place.
            int pos1 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int pos2 = destBuf.getUsedSize();
            // A name of 128 or more bytes leaves no room for the terminator within the 128-byte
            // limit and is refused before anything of it is written.
            int cstrLen0 = TdrTypeUtil.cstrlen(m_szFuctionName);
            if (cstrLen0 >= LENGTH_m_szFuctionName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(m_szFuctionName, cstrLen0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The terminator is written separately because writeCString is given only cstrLen0
            // bytes.
            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // For a six-character name, six bytes and the zero follow pos2, so size0 is 7, and 7
            // fills the slot at pos1.
            int size0 = destBuf.getUsedSize() - pos2;
            iRet = destBuf.writeUInt32((uint)size0, pos1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The two 32-bit values sit between the strings with no prefix; unpack and load read
            // them at the same point.
            iRet = destBuf.writeUInt32(m_uiSortID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32(m_uiEvent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The event value uses the same reserve, write, terminate and back-fill steps, bounded
            // by LENGTH_m_szEventValue.
            int pos3 = destBuf.getUsedSize();
            iRet = destBuf.reserve(sizeof(uint));
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int pos4 = destBuf.getUsedSize();
            int cstrLen1 = TdrTypeUtil.cstrlen(m_szEventValue);
            if (cstrLen1 >= LENGTH_m_szEventValue)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString(m_szEventValue, cstrLen1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt8(0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // With a six-character name and a three-character event value, the whole record is 4 +
            // 7 + 4 + 4 + 4 + 4 = 27 bytes.
            int size1 = destBuf.getUsedSize() - pos4;
            iRet = destBuf.writeUInt32((uint)size1, pos3);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// usedSize is assigned from the read buffer even when unpack fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The name's prefix is read before any string bytes and may not exceed the bytes left
            // in the buffer.
            uint byte_size0 = 0;
            iRet = srcBuf.readUInt32(ref byte_size0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if ((int)byte_size0 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            // A prefix above the current array length but within 128 replaces the array with one
            // of exactly that length, and one above 128 is refused. A zero prefix is refused next,
            // because the terminator needs at least one byte.
            if ((int)byte_size0 > m_szFuctionName.GetLength(0))
            {
                if ((int)byte_size0 <= LENGTH_m_szFuctionName)
                {
                    m_szFuctionName = new byte[byte_size0];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            if (1 > byte_size0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref m_szFuctionName, (int)byte_size0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The last byte must be zero, and cstrlen plus one must match the prefix. So a prefix
            // of 7 is accepted for six characters and a zero, but not when a zero appears earlier.
            if (0 != m_szFuctionName[byte_size0 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int _cstrlen0 = TdrTypeUtil.cstrlen(m_szFuctionName) + 1;
            if (byte_size0 != _cstrlen0)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The two values are read only after the name passes its checks, so a rejected name
            // leaves them unchanged.
            iRet = srcBuf.readUInt32(ref m_uiSortID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref m_uiEvent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The event value is read and checked like the name, against LENGTH_m_szEventValue.
            uint byte_size1 = 0;
            iRet = srcBuf.readUInt32(ref byte_size1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if ((int)byte_size1 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }

            if ((int)byte_size1 > m_szEventValue.GetLength(0))
            {
                if ((int)byte_size1 <= LENGTH_m_szEventValue)
                {
                    m_szEventValue = new byte[byte_size1];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            if (1 > byte_size1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }

            iRet = srcBuf.readCString(ref m_szEventValue, (int)byte_size1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (0 != m_szEventValue[byte_size1 - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            int _cstrlen1 = TdrTypeUtil.cstrlen(m_szEventValue) + 1;
            if (byte_size1 != _cstrlen1)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            return iRet;
        }
        /// <summary>
        /// Same argument checks and usedSize rule as unpack, but hands off to the fixed-width
        /// layout.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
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
            // disableEndian is called before any read, so it covers every field load reads.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The name takes exactly 128 bytes, with no prefix and no terminator check. A shorter
            // array, such as one sized by unpack, is first replaced by a full-width one.
            int count0 = 128;
            if (m_szFuctionName.GetLength(0) < count0)
            {
                m_szFuctionName = new byte[LENGTH_m_szFuctionName];
            }

            iRet = srcBuf.readCString(ref m_szFuctionName, count0);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // After the name come the two 32-bit values and then 512 event bytes, so load asks for
            // 128 + 4 + 4 + 512 = 648 bytes in all.
            iRet = srcBuf.readUInt32(ref m_uiSortID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref m_uiEvent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            int count1 = 512;
            if (m_szEventValue.GetLength(0) < count1)
            {
                m_szEventValue = new byte[LENGTH_m_szEventValue];
            }

            iRet = srcBuf.readCString(ref m_szEventValue, count1);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Builds the text in a fresh visual buffer and assigns it to buffer even when printing
        /// stopped at an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints the fields in wire order, strings through printString and numbers in decimal; the
        /// first failing print ends the method with its error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[m_szFuctionName]", m_szFuctionName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_uiSortID]", "{0:d}", m_uiSortID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_uiEvent]", "{0:d}", m_uiEvent);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[m_szEventValue]", m_szEventValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }
        /// <summary>
        /// Returns the invalid-parameter error or, from the buffer overload,
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Zero-terminated name bytes; pack needs a zero within the first 128 bytes.
        /// </summary>
        public byte[] m_szFuctionName;
        /// <summary>
        /// Sent as an unsigned 32-bit value right after the name, followed by m_uiEvent.
        /// </summary>
        public uint m_uiSortID;
        public uint m_uiEvent;
        /// <summary>
        /// Zero-terminated event-value bytes; pack needs a zero within the first 512 bytes.
        /// </summary>
        public byte[] m_szEventValue;
    }
}
