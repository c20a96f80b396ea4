/*
 * Converts one monster NPC entry between object fields and a byte stream, and renders it as text.
 * Four UInt32 values and a one-byte flag come first. Then come an optional ActNPCSpecInfo, the
 * move info, role info and move path records, and a second flag with an optional BuffList. pack,
 * unpack and visualize include an optional record only when its flag is exactly 1, whereas load
 * reads both optional records unconditionally. Nested records use their own pack, unpack, load and
 * visualize, each step returns the first error it meets, and CSNotifyNpcEnterMap handles its
 * arrays of entries through these same methods.
 */
using System;
namespace net
{
// defination of MonsterNPCEnterMapInfo
public class MonsterNPCEnterMapInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
    public UInt32 m_unMonsterNPCID;
    public UInt32 m_unMonsterNPCNO;
    /// <summary>
    /// m_dwBirthTv_sec and m_dwBirthTv_msec are written as two separate UInt32 values in that
    /// order, and nothing here combines them.
    /// </summary>
    public UInt32 m_dwBirthTv_sec;
    public UInt32 m_dwBirthTv_msec;
    /// <summary>
    /// Decides whether m_stActNPCSpecInfo is on the wire for pack and unpack: only the value 1
    /// includes it, so 0, 2 and 255 all leave it out.
    /// </summary>
    public byte m_bActNPCSpec;
    /// <summary>
    /// Allocated by the constructor even when the flag is not 1, so unpack can fill it in place and
    /// load can read it unconditionally.
    /// </summary>
    public ActNPCSpecInfo m_stActNPCSpecInfo;
    /// <summary>
    /// These three records are always packed, unpacked and loaded, in this order, between the two
    /// flags.
    /// </summary>
    public MonsterNpcMoveInfo m_stMonsterNpcMoveInfo;
    public CuttingRoleBaseInfo m_stMonsterNpcInfo;
    public ActorMovePath m_stMonsterNpcMovePath;
    /// <summary>
    /// Applies the same exactly-1 rule as m_bActNPCSpec, here to m_stBuffList.
    /// </summary>
    public byte m_bBuffInfoExist;
    public BuffList m_stBuffList;
    /// initial
    public MonsterNPCEnterMapInfo()
    {
        // Every nested record is allocated up front, which is why no method here checks them for
        // null before calling into them.
        m_stActNPCSpecInfo = new ActNPCSpecInfo();
        m_stMonsterNpcMoveInfo = new MonsterNpcMoveInfo();
        m_stMonsterNpcInfo = new CuttingRoleBaseInfo();
        m_stMonsterNpcMovePath = new ActorMovePath();
        m_stBuffList = new BuffList();
    }
    /// <summary>
    /// Both versions are 1, so every cutVer normalizes to 1 before it reaches the nested records.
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
        // The caller's buffer is reassigned from getBeginPtr and usedSize is set only after a
        // successful pack.
        if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;
    }
    /// pack host-order object to network-order byte-stream buf
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // The normalized cutVer is the value passed to every nested record, so with these
        // constants they all receive 1.
        if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
        if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }
            // The stream carries values with no field tags, so the write order here must match the
            // read order in unpack and load; reordering any one write breaks decoding.
            iRet = destBuf.writeUInt32(m_unMonsterNPCID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
            iRet = destBuf.writeUInt32(m_unMonsterNPCNO);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
            iRet = destBuf.writeUInt32(m_dwBirthTv_sec);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
            iRet = destBuf.writeUInt32(m_dwBirthTv_msec);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
            // The flag is written even when it is not 1, so a reader always finds this byte and
            // decides from it whether the spec record follows.
            iRet = destBuf.writeUInt8(m_bActNPCSpec);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // Example: a flag of 1 writes the flag and then the spec record, while a flag of 0 or 2
        // writes only the flag and goes straight to the move info.
        if (m_bActNPCSpec==1)
        {
            iRet = m_stActNPCSpecInfo.pack( ref destBuf, cutVer );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
        }
        // Move info, role info and move path are written whatever either flag holds.
        iRet = m_stMonsterNpcMoveInfo.pack(ref destBuf, cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = m_stMonsterNpcInfo.pack(ref destBuf, cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = m_stMonsterNpcMovePath.pack(ref destBuf, cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
            iRet = destBuf.writeUInt8(m_bBuffInfoExist);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // The buff list follows the second flag only when that flag equals 1.
        if (m_bBuffInfoExist==1)
        {
            iRet = m_stBuffList.pack( ref destBuf, cutVer );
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
        // usedSize is taken after the call whatever it returned, so it reflects the bytes consumed
        // even when unpack fails part way.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    /// unpack network-order byte-stream buf to host-order object
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
        if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }
            iRet = srcBuf.readUInt32(ref m_unMonsterNPCID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
            iRet = srcBuf.readUInt32(ref m_unMonsterNPCNO);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
            iRet = srcBuf.readUInt32(ref m_dwBirthTv_sec);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
            iRet = srcBuf.readUInt32(ref m_dwBirthTv_msec);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
            // The flag read here decides whether the next read happens, so a wrong flag value
            // shifts every later field.
            iRet = srcBuf.readUInt8(ref m_bActNPCSpec);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // When the flag is not 1 the spec record is not read and keeps its previous contents,
        // whether from the constructor or an earlier unpack.
        if (m_bActNPCSpec==1)
        {
            iRet = m_stActNPCSpecInfo.unpack( ref srcBuf, cutVer );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
        }
        // These three reads happen whatever the flags hold, mirroring pack.
        iRet = m_stMonsterNpcMoveInfo.unpack(ref srcBuf, cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = m_stMonsterNpcInfo.unpack(ref srcBuf, cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = m_stMonsterNpcMovePath.unpack(ref srcBuf, cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
            iRet = srcBuf.readUInt8(ref m_bBuffInfoExist);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // The buff list follows the same rule, and a skipped list keeps its previous contents.
        if (m_bBuffInfoExist==1)
        {
            iRet = m_stBuffList.unpack( ref srcBuf, cutVer );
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
        // usedSize is set whatever load returns.
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    /// load network-order byte-stream buf to host-order object
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
        // Endian handling is turned off on srcBuf before the first read, and this same srcBuf is
        // passed to every nested load.
        srcBuf.disableEndian();
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if ((0 == cutVer) || (CURRVERSION < cutVer)) { cutVer = CURRVERSION; }
        if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }
            iRet = srcBuf.readUInt32(ref m_unMonsterNPCID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
            iRet = srcBuf.readUInt32(ref m_unMonsterNPCNO);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
            iRet = srcBuf.readUInt32(ref m_dwBirthTv_sec);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
            iRet = srcBuf.readUInt32(ref m_dwBirthTv_msec);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
            iRet = srcBuf.readUInt8(ref m_bActNPCSpec);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // The spec record is loaded whatever m_bActNPCSpec holds, so in the load layout it is
        // always present; the flag is still stored in the field.
        iRet = m_stActNPCSpecInfo.load( ref srcBuf, cutVer );
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = m_stMonsterNpcMoveInfo.load(ref srcBuf, cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = m_stMonsterNpcInfo.load(ref srcBuf, cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = m_stMonsterNpcMovePath.load(ref srcBuf, cutVer);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
            iRet = srcBuf.readUInt8(ref m_bBuffInfoExist);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // Likewise the buff list is loaded whatever m_bBuffInfoExist holds.
        iRet = m_stBuffList.load( ref srcBuf, cutVer );
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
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
        // Scalars are printed in wire order with decimal formatting.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_unMonsterNPCID]", "{0:d}", m_unMonsterNPCID);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_unMonsterNPCNO]", "{0:d}", m_unMonsterNPCNO);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_dwBirthTv_sec]", "{0:d}", m_dwBirthTv_sec);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_dwBirthTv_msec]", "{0:d}", m_dwBirthTv_msec);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_bActNPCSpec]", "{0:d}", m_bActNPCSpec);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // Optional records are printed only under the same flag test as pack, so a flag of 2
        // prints the flag value but no record.
        if (m_bActNPCSpec == 1)
        {
            // The header for a nested record is printed at the current indent, and the record
            // itself one level deeper; a negative indent is passed down unchanged.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_stActNPCSpecInfo]", true );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            if (0 > indent) {
                iRet = m_stActNPCSpecInfo.visualize(ref destBuf, indent, separator);
            } else {
                iRet = m_stActNPCSpecInfo.visualize(ref destBuf, indent+1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
        }
        // The three records that are always present follow the same header-then-nested pattern
        // without any flag test.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_stMonsterNpcMoveInfo]", true );
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        if (0 > indent) {
            iRet = m_stMonsterNpcMoveInfo.visualize(ref destBuf, indent, separator);
        } else {
            iRet = m_stMonsterNpcMoveInfo.visualize(ref destBuf, indent+1, separator);
        }
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_stMonsterNpcInfo]", true );
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        if (0 > indent) {
            iRet = m_stMonsterNpcInfo.visualize(ref destBuf, indent, separator);
        } else {
            iRet = m_stMonsterNpcInfo.visualize(ref destBuf, indent+1, separator);
        }
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_stMonsterNpcMovePath]", true );
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        if (0 > indent) {
            iRet = m_stMonsterNpcMovePath.visualize(ref destBuf, indent, separator);
        } else {
            iRet = m_stMonsterNpcMovePath.visualize(ref destBuf, indent+1, separator);
        }
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_bBuffInfoExist]", "{0:d}", m_bBuffInfoExist);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
            return iRet;
        }
        // The buff list is printed only when the second flag equals 1.
        if (m_bBuffInfoExist == 1)
        {
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_stBuffList]", true );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            if (0 > indent) {
                iRet = m_stBuffList.visualize(ref destBuf, indent, separator);
            } else {
                iRet = m_stBuffList.visualize(ref destBuf, indent+1, separator);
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
        // Checks the buffer, wraps it and delegates, so the result is either
        // TDR_ERR_INVALID_BUFFER_PARAMETER or TDR_ERR_HAVE_NOT_SET_SIZEINFO.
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
        // Returns this error without touching srcBuf or sizeInfo.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
