/*
 * Converts a list of NPC IDs between object fields and a byte stream, and renders that list as
 * text. On the wire a one-byte count is followed by that many Int32 IDs, which are written and
 * read directly on the TdrWriteBuf or TdrReadBuf with no nested records. pack and unpack handle
 * only the counted IDs, while load always reads 255 IDs after the count. The byte[] overloads wrap
 * the array in a buffer object and defer to the buffer-based overloads.
 */
using System;
namespace net
{
// defination of CSNotifyNpcLeaveMap
public class CSNotifyNpcLeaveMap : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Count of valid leading entries in m_aiNpcID; as a byte it is at most 255, which equals the
    /// default array length, so there is no separate upper-limit check.
    /// </summary>
    public byte m_bNpcNum;
    /// <summary>
    /// Preallocated for the largest possible count; unpack replaces it only when it is shorter than
    /// the count, and then with an array of exactly the count.
    /// </summary>
    public Int32[] m_aiNpcID;
    /// initial
    public CSNotifyNpcLeaveMap()
    {
        m_aiNpcID = new Int32[255];
    }
    /// <summary>
    /// As in the other messages both versions are 1, so every cutVer normalizes to 1.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
    /// construct the object
    public TdrError.ErrorType construct() {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    /// pack host-order object to network-order byte-stream buf
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        // The caller's buffer and usedSize change only when the whole pack succeeds.
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }
    /// pack host-order object to network-order byte-stream buf
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
        if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }
            // The count byte comes first, so a reader knows how many Int32 values follow.
            iRet = destBuf.writeUInt8(m_bNpcNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // With the default 255-slot array this check fails only if a caller has assigned a shorter
        // array, for example a 2-element array with a count of 3.
        if (m_aiNpcID.Length < m_bNpcNum) {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        // Example: a count of 3 with IDs 7, 8, 9 writes the count byte, then 7, 8 and 9 in order;
        // slots from index 3 up are not written.
        for (int i=0; i<(int)m_bNpcNum; ++i) {
            iRet = destBuf.writeInt32(m_aiNpcID[i]);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        }
        return iRet;
    }
    /// unpack network-order byte-stream buf to host-order object
    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        // usedSize is reported even when unpacking fails part way.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    /// unpack network-order byte-stream buf to host-order object
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
        if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }
            iRet = srcBuf.readUInt8(ref m_bNpcNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // Reallocation discards earlier IDs; when the array is already long enough, slots past the
        // count keep their old values.
        if (m_aiNpcID.Length < m_bNpcNum) {
            m_aiNpcID = new Int32[(int)m_bNpcNum];
        }
        for (int i=0; i<(int)m_bNpcNum; ++i) {
            iRet = srcBuf.readInt32(ref m_aiNpcID[i]);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        }
        return iRet;
    }
    /// load network-order byte-stream buf to host-order object
    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    /// load network-order byte-stream buf to host-order object
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
        // Endian handling is turned off on srcBuf before any read; from here up to the ID loop the
        // steps match unpack.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
        if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }
            iRet = srcBuf.readUInt8(ref m_bNpcNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // load does not use m_bNpcNum to size the array and needs all 255 slots.
        if (m_aiNpcID.Length < 255) {
            m_aiNpcID = new Int32[255];
        }
        // Always reads 255 IDs, so a count of 2 still consumes 255 Int32 values from srcBuf.
        for (int i=0; i<255; ++i) {
            iRet = srcBuf.readInt32(ref m_aiNpcID[i]);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        }
        return iRet;
    }
    /// visualize object
    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator );
        buffer = destBuf.getVisualBuf();
        return iRet;
    }
    /// visualize object
    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // The count is printed first, and it alone decides how many IDs follow.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_bNpcNum]", "{0:d}", m_bNpcNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // The count goes to printArray, then the loop appends each ID in decimal followed by a
        // space, and one separator ends the list; for IDs 7 and 9 with a count of 2 the values
        // part is "7 9 " followed by the separator.
        iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[m_aiNpcID]", (int)m_bNpcNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        for (int i=0; i<(int)m_bNpcNum; ++i) {
            iRet = destBuf.sprintf("{0:d} ", m_aiNpcID[i]);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        }
        iRet = destBuf.sprintf("{0}", separator);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        return iRet;
    }
    
    /// get sizeinfo from network-order byte-stream buffer
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // Checks the buffer, wraps it and delegates, so the result is either
        // TDR_ERR_INVALID_BUFFER_PARAMETER or TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never
        // assigned.
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
            
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);    
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    
    /// get sizeinfo from network-order byte-stream src buf
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    {
        // Returns this error without reading srcBuf.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
