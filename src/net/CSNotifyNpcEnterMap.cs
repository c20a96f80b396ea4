/*
 * Converts a list of NPC enter-map records between object fields and a byte stream, and renders
 * that list as text. On the wire a one-byte count comes first, followed by that many
 * MonsterNPCEnterMapInfo records. Each record is handed to its own pack, unpack, load or
 * visualize, so records appear on the wire in array order. pack and unpack accept at most 10
 * records, while load always reads exactly 10 whatever the count says. Each byte[] overload wraps
 * the array in a TdrWriteBuf or TdrReadBuf and calls the buffer-based overload of the same name.
 */
using System;
namespace net
{
// defination of CSNotifyNpcEnterMap
public class CSNotifyNpcEnterMap : IPackable, IUnpackable, tsf4g_csharp_interface
{
    /// <summary>
    /// Number of leading entries in m_stNpcEnterMapInfo that pack, unpack and visualize use; all
    /// three reject values above 10 with TDR_ERR_REFER_SURPASS_COUNT.
    /// </summary>
    public byte m_bNpcNum;
    /// <summary>
    /// Preallocated record slots that unpack and load fill in place, so slots past the count keep
    /// whatever they held before.
    /// </summary>
    public MonsterNPCEnterMapInfo[] m_stNpcEnterMapInfo;
    /// initial
    public CSNotifyNpcEnterMap()
    {
        // Ten slots match the count limit, so with the default array the length checks in pack and
        // unpack are never triggered; they come into play only if a caller assigns a shorter
        // array.
        m_stNpcEnterMapInfo = new MonsterNPCEnterMapInfo[10];
        for (int i=0; i<10; ++i)
            m_stNpcEnterMapInfo[i] = new MonsterNPCEnterMapInfo();
    }
    /// <summary>
    /// BASEVERSION and CURRVERSION are both 1, so every cutVer normalizes to 1 and the
    /// TDR_ERR_CUTVER_TOO_SMALL branch is not taken with these values.
    /// </summary>
    public static readonly UInt32 BASEVERSION = 1;
    public static readonly UInt32 CURRVERSION = 1;
    /// construct the object
    public TdrError.ErrorType construct() {
        // Sets nothing up and always reports success.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    /// pack host-order object to network-order byte-stream buf
    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
        // A null or empty buffer, or a size larger than the array, is rejected; a size below the
        // array length is accepted and passed on to TdrWriteBuf.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
        // buffer and usedSize are updated only on success, so after any error the caller's
        // variables keep their old values even if bytes were already written.
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }
    /// pack host-order object to network-order byte-stream buf
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // A cutVer of 0, or one above CURRVERSION, means the current version; for example 0
        // becomes 1 and 5 also becomes 1.
        if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
        if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }
            // The count byte is written before the bound checks, so a rejected count still leaves
            // one byte written in destBuf.
            iRet = destBuf.writeUInt8(m_bNpcNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // Example: a count of 11 fails here, while 10 passes and leads to ten records being
        // written.
        if(10 < m_bNpcNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        } 
        if (m_stNpcEnterMapInfo.Length < m_bNpcNum) {
            return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
        }
        // Only the first m_bNpcNum records are written; with a count of 0 the output is just the
        // count byte.
        for (int i=0; i<(int)m_bNpcNum; ++i) {
        iRet = m_stNpcEnterMapInfo[i].pack( ref destBuf, cutVer );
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
        // usedSize is set even on failure, so it shows how far the read got.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    /// unpack network-order byte-stream buf to host-order object
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
        if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }
            // The count is stored into the field before it is validated, so after
            // TDR_ERR_REFER_SURPASS_COUNT the object holds the rejected count.
            iRet = srcBuf.readUInt8(ref m_bNpcNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        if(10 < m_bNpcNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        } 
        // The array is reallocated, to exactly the count, only when it is too short; otherwise
        // existing slots are reused. Example: a count of 3 with the default 10 slots unpacks into
        // slots 0 to 2 and leaves slots 3 to 9 unchanged.
        if (m_stNpcEnterMapInfo.Length < m_bNpcNum) {
            m_stNpcEnterMapInfo = new MonsterNPCEnterMapInfo[(int)m_bNpcNum];
            for (int init_index=0; init_index<(int)m_bNpcNum; ++init_index)
                m_stNpcEnterMapInfo[init_index] = new MonsterNPCEnterMapInfo();
        }
        for (int i=0; i<(int)m_bNpcNum; ++i) {
        iRet = m_stNpcEnterMapInfo[i].unpack( ref srcBuf, cutVer );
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
        // Turning off endian handling on srcBuf before any read is the one step that sets load
        // apart from unpack; the nested record loads receive this same srcBuf.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
        if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }
            iRet = srcBuf.readUInt8(ref m_bNpcNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // load never checks the count against 10 and always needs ten slots, so a shorter array is
        // replaced by ten fresh records.
        if (m_stNpcEnterMapInfo.Length < 10) {
            m_stNpcEnterMapInfo = new MonsterNPCEnterMapInfo[10];
            for (int init_index=0; init_index<10; ++init_index)
                m_stNpcEnterMapInfo[init_index] = new MonsterNPCEnterMapInfo();
        }
        // Reads all ten records whatever m_bNpcNum holds, so a count of 2 still consumes ten
        // records from srcBuf.
        for (int i=0; i<10; ++i) {
        iRet = m_stNpcEnterMapInfo[i].load( ref srcBuf, cutVer );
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
        // The count is printed before the bound check, so for a count above 10 the output ends
        // after this line and the error is returned.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_bNpcNum]", "{0:d}", m_bNpcNum);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        if(10 < m_bNpcNum)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
        for (int i=0; i<(int)m_bNpcNum; ++i) {
        // A null slot produces no output and does not stop the loop.
        if (null == m_stNpcEnterMapInfo[i])
            continue;
        // Index i is passed with the field name, so each nested record is labelled with its
        // position.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_stNpcEnterMapInfo]", i, true );
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // A negative indent is passed to nested records unchanged; otherwise each nesting level
        // adds one.
        if (0 > indent) {
            iRet = m_stNpcEnterMapInfo[i].visualize(ref destBuf, indent, separator);
        } else {
            iRet = m_stNpcEnterMapInfo[i].visualize(ref destBuf, indent+1, separator);
        }
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        }
        return iRet;
    }
    
    /// get sizeinfo from network-order byte-stream buffer
    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
    {
        // Checks the buffer, wraps it and delegates; because the TdrReadBuf overload returns
        // TDR_ERR_HAVE_NOT_SET_SIZEINFO, no size is produced and sizeInfo is never assigned.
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
