/*
 * Defines the wire structures for installing skills into slots: a single spell-and-slot node, a
 * request carrying one spell plus a counted list of up to 100 nodes, a standalone counted list,
 * and a response pairing a result code with such a list. Each type serializes its fields in
 * declaration order through TdrWriteBuf and TdrReadBuf. Composite types call the nested types'
 * buffer-object methods on the same buffer, so one stream holds the whole message. Every operation
 * returns a TdrError.ErrorType and stops at the first non-success code. unpack follows the stored
 * count, while load always processes 100 list slots.
 */
using System;

namespace net
{
    /// <summary>
    /// 安装技能节点 条目
    /// </summary>
    public class InstallSkillNode : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// 技能ID
        /// </summary>
        public uint dwSpellID;
        /// <summary>
        /// 装备的栏位
        /// </summary>
        public int iSolt;
        /// <summary>
        /// The node has no array or nested object to allocate, so both fields start at their
        /// defaults: spell 0, slot 0.
        /// </summary>
        public InstallSkillNode()
        {
        }
        
        /// <summary>
        /// Oldest and newest layout versions. Both are 1, so the clamp in pack, unpack and load
        /// turns any cutVer into 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does nothing and reports success; the current field values are left as they are.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        
    	/// <summary>
    	/// Byte-array entry point: it checks the array, wraps the first size bytes in a TdrWriteBuf
    	/// and serializes through the buffer overload. buffer is reassigned from getBeginPtr and
    	/// usedSize is set only when packing succeeds, so after any error the caller's usedSize
    	/// keeps its previous value.
    	/// </summary>
    	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
            // Rejects a null or empty array and a size larger than the array, e.g. size 16 on a
            // 10-byte array, before any buffer object is built.
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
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
        
        /// <summary>
        /// Writes dwSpellID and then iSolt, and a reader must consume them in that same order.
        /// Because it takes an existing buffer rather than wrapping a new one, composite types use
        /// it to append a node after their own preceding fields.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
        	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        	// Clamps the requested cut version: 0 means newest, and anything above CURRVERSION is
        	// lowered to it, e.g. cutVer 7 becomes 1.
        	if(0==cutVer || CURRVERSION<cutVer)
        	{
        	    cutVer = CURRVERSION;
        	}
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
        	// write 数据成员dwSpellID
            iRet = destBuf.writeUInt32(this.dwSpellID);
            // The error from the first failed write is returned as is, and iSolt is then not
            // written.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        	// write 数据成员iSolt
            iRet = destBuf.writeInt32(this.iSolt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            return iRet;
        }
        
        /// <summary>
        /// Wraps size bytes of the array for reading and decodes through the buffer overload.
        /// usedSize is assigned from getUsedSize even when decoding fails, unlike pack, which
        /// leaves it alone on error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads dwSpellID and then iSolt straight into this object's fields. If the second read
        /// fails, dwSpellID already holds the newly read value.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0==cutVer || CURRVERSION<cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
        	// read 数据成员dwSpellID
            iRet = srcBuf.readUInt32(ref this.dwSpellID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        	// read 数据成员iSolt
            iRet = srcBuf.readInt32(ref this.iSolt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Same wrapping and usedSize handling as unpack, but decodes through load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Differs from unpack only in calling disableEndian on srcBuf before the reads. Composite
        /// types call this once per node, so that call is repeated on the shared buffer for every
        /// node.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
        	srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0==cutVer || CURRVERSION<cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
        	// read 数据成员dwSpellID
            iRet = srcBuf.readUInt32(ref this.dwSpellID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        	// read 数据成员iSolt
            iRet = srcBuf.readInt32(ref this.iSolt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// Renders into a fresh TdrVisualBuf and returns its text through buffer. buffer is
        /// replaced even when printing stops on an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints each field as a bracketed name with a decimal value at the given indent and stops
        /// at the first printing error. The list types call this with indent+1 for each entry.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSpellID]", "{0:d}", this.dwSpellID );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSolt]", "{0:d}", this.iSolt );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// The result is either TDR_ERR_INVALID_BUFFER_PARAMETER from the array check or
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO from the buffer overload; sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// No field of this type is set up as size information, so this always reports
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            return iRet;
        }
    }
    /// <summary>
    /// 安装技能请求
    /// </summary>
    public class CSInstallSkillReq : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// 技能ID
        /// </summary>
        public uint dwSpellID;
        /// <summary>
        /// 装备的栏位
        /// </summary>
        public int iSolt;
        /// <summary>
        /// 已安装的魂技个数
        /// </summary>
        public Int16 iInstallNum;
        /// <summary>
        /// 元素个数为iInstallNum
        /// </summary>
        public InstallSkillNode[] astInstallSkillList;
        /// <summary>
        /// Pre-fills all 100 slots with fresh nodes, so pack and load can call into any slot below
        /// 100 without a null test, and unpack only reallocates if a caller has swapped in a
        /// shorter array.
        /// </summary>
        public CSInstallSkillReq()
        {
            astInstallSkillList = new InstallSkillNode[100];
            for (int i=0; i<100; ++i)
            {
                astInstallSkillList[i] = new InstallSkillNode();
            }
        }
        
        /// <summary>
        /// Same version pair as InstallSkillNode; the clamped cutVer is passed unchanged to every
        /// node that is packed or read.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        
    	/// <summary>
    	/// Same byte-array wrapper as the node's pack. The caller's buffer and usedSize change only
    	/// when the whole request, including every listed node, packs without error.
    	/// </summary>
    	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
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
        
        /// <summary>
        /// Layout is dwSpellID, iSolt, the 16-bit count, then exactly iInstallNum packed nodes with
        /// no per-node length, so the count is what marks the end of the list. For example,
        /// iInstallNum 2 emits slots 0 and 1 and ignores slots 2 to 99.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
        	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        	if(0==cutVer || CURRVERSION<cutVer)
        	{
        	    cutVer = CURRVERSION;
        	}
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
        	// write 数据成员dwSpellID
            iRet = destBuf.writeUInt32(this.dwSpellID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        	// write 数据成员iSolt
            iRet = destBuf.writeInt32(this.iSolt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        	// write 数据成员iInstallNum
            iRet = destBuf.writeInt16(this.iInstallNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count is already written when these checks run, so an out-of-range count returns
            // an error with the count in destBuf. The valid range is 0 to 100, and the count may
            // not exceed the array length.
            if (0 > this.iInstallNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (100 < this.iInstallNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Covers a caller who swapped in a shorter array, e.g. 5 entries with count 8. Without
            // this check the loop below would index past the array's end.
            if (this.astInstallSkillList.Length < this.iInstallNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
        	
            // Each node is appended with the same cutVer. The first node that fails ends packing
            // and returns its error.
            for (int i=0; i<this.iInstallNum; ++i )
            {
                iRet = this.astInstallSkillList[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
        	}
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Mirrors pack: it reads the three scalar fields, checks the count against the same 0 to
        /// 100 bounds, then fills the first iInstallNum slots in order. Slots at or after the count
        /// keep their previous contents, so a reused object can still hold nodes past iInstallNum.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0==cutVer || CURRVERSION<cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
        	// read 数据成员dwSpellID
            iRet = srcBuf.readUInt32(ref this.dwSpellID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        	// read 数据成员iSolt
            iRet = srcBuf.readInt32(ref this.iSolt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        	// read 数据成员iInstallNum
            iRet = srcBuf.readInt16(ref this.iInstallNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // The count is checked before any node is read, so a negative or oversized count fails
            // with the node array untouched, though iInstallNum already holds the value just read.
            if (0 > this.iInstallNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (100 < this.iInstallNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array is replaced only when it is shorter than the count, and the new array is
            // exactly iInstallNum long. For example, count 30 on a 10-slot array yields 30 fresh
            // nodes and drops the old 10.
            if (this.astInstallSkillList.Length < this.iInstallNum)
            {
                this.astInstallSkillList = new InstallSkillNode[this.iInstallNum];
                for (int j = 0; j < this.iInstallNum; ++j)
                {
                    this.astInstallSkillList[j] = new InstallSkillNode();
                }
            }
        	
            for (int i=0; i<this.iInstallNum; ++i )
            {
                iRet = this.astInstallSkillList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
        	}
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Fixed-layout reader: after the three scalars it always reads 100 node records, whatever
        /// iInstallNum says. The count is stored as read, without the 0 to 100 checks that unpack
        /// applies, so the input must hold all 100 records rather than the counted list that pack
        /// writes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
        	srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0==cutVer || CURRVERSION<cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
        	// read 数据成员dwSpellID
            iRet = srcBuf.readUInt32(ref this.dwSpellID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        	// read 数据成员iSolt
            iRet = srcBuf.readInt32(ref this.iSolt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // read 元数据iInstallNum
            iRet = srcBuf.readInt16(ref this.iInstallNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Makes sure 100 slots exist before the fixed loop. An array of 100 or more entries is
            // kept as it is.
            if (this.astInstallSkillList.Length < 100)
            {
                this.astInstallSkillList = new InstallSkillNode[100];
                for (int j = 0; j < 100; ++j)
                {
                    this.astInstallSkillList[j] = new InstallSkillNode();
                }
            }
        	
            // Each nested load calls disableEndian on srcBuf again before reading its two fields.
            for (int i=0; i<100; ++i )
            {
                iRet = this.astInstallSkillList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
        	}
            return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints the scalars, checks the count with the same bounds as pack, then prints an
        /// indexed header and the nested fields for each of the first iInstallNum entries.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSpellID]", "{0:d}", this.dwSpellID );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSolt]", "{0:d}", this.iSolt );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInstallNum]", "{0:d}", this.iInstallNum );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
            if (0 > this.iInstallNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (100 < this.iInstallNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            for (int i=0; i<this.iInstallNum; ++i)
            {
                // Null slots are skipped without output, so a list with gaps prints fewer headers
                // than iInstallNum.
                if (this.astInstallSkillList[i] == null)
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astInstallSkillList]", i, true );
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed down unchanged rather than deepened. Otherwise each
                // entry is printed one level deeper than the caller, e.g. indent 2 gives its nodes
                // indent 3.
                if(0> indent)
                {
                	iRet = this.astInstallSkillList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                	iRet =this.astInstallSkillList[i].visualize(ref destBuf, indent+1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Same array check and delegation as the node's version. The outcome is either the buffer
        /// error or TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            return iRet;
        }
    }
    /// <summary>
    /// 技能栏的技能ID列表
    /// </summary>
    public class InstallSkillList : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// 已安装的魂技个数
        /// </summary>
        public Int16 iInstallNum;
        /// <summary>
        /// 元素个数为iInstallNum
        /// </summary>
        public InstallSkillNode[] astInstallSkillList;
        /// <summary>
        /// Same 100-slot pre-fill as CSInstallSkillReq. This type holds the request's count and
        /// array without the spell and slot fields, and CSInstallSkillRes embeds it.
        /// </summary>
        public InstallSkillList()
        {
            astInstallSkillList = new InstallSkillNode[100];
            for (int i=0; i<100; ++i)
            {
                astInstallSkillList[i] = new InstallSkillNode();
            }
        }
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        
    	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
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
        
        /// <summary>
        /// Writes the 16-bit count, then iInstallNum nodes. It applies the same three count checks
        /// as the request, after the count has been written; e.g. count 101 returns
        /// TDR_ERR_REFER_SURPASS_COUNT.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
        	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        	if(0==cutVer || CURRVERSION<cutVer)
        	{
        	    cutVer = CURRVERSION;
        	}
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
        	// write 数据成员iInstallNum
            iRet = destBuf.writeInt16(this.iInstallNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > this.iInstallNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (100 < this.iInstallNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (this.astInstallSkillList.Length < this.iInstallNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
        	
            for (int i=0; i<this.iInstallNum; ++i )
            {
                iRet = this.astInstallSkillList[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
        	}
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Same counted read as the request's list part. It checks that the count is between 0 and
        /// 100, grows the array to exactly the count only if it is too short, then reads that many
        /// nodes and leaves later slots as they were.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0==cutVer || CURRVERSION<cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
        	// read 数据成员iInstallNum
            iRet = srcBuf.readInt16(ref this.iInstallNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > this.iInstallNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (100 < this.iInstallNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // For example, with the default 100 slots any valid count fits, so this branch runs
            // only after a caller has installed a shorter array.
            if (this.astInstallSkillList.Length < this.iInstallNum)
            {
                this.astInstallSkillList = new InstallSkillNode[this.iInstallNum];
                for (int j = 0; j < this.iInstallNum; ++j)
                {
                    this.astInstallSkillList[j] = new InstallSkillNode();
                }
            }
        	
            for (int i=0; i<this.iInstallNum; ++i )
            {
                iRet = this.astInstallSkillList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
        	}
            return iRet;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the count without range checks and then always reads 100 node records, so its
        /// input layout differs from the counted one unpack expects. CSInstallSkillRes.load reaches
        /// this method for its list.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
        	srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0==cutVer || CURRVERSION<cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
            // read 元数据iInstallNum
            iRet = srcBuf.readInt16(ref this.iInstallNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Restores the full 100 slots if a shorter array was installed, because the loop below
            // always touches all 100.
            if (this.astInstallSkillList.Length < 100)
            {
                this.astInstallSkillList = new InstallSkillNode[100];
                for (int j = 0; j < 100; ++j)
                {
                    this.astInstallSkillList[j] = new InstallSkillNode();
                }
            }
        	
            for (int i=0; i<100; ++i )
            {
                iRet = this.astInstallSkillList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
        	}
            return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints the count, checks it with the same bounds as pack, then prints each non-null
        /// entry among the first iInstallNum under an indexed header.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInstallNum]", "{0:d}", this.iInstallNum );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
            if (0 > this.iInstallNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (100 < this.iInstallNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            for (int i=0; i<this.iInstallNum; ++i)
            {
                if (this.astInstallSkillList[i] == null)
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astInstallSkillList]", i, true );
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // As in the request, a negative indent is kept as is; otherwise nodes go one level
                // deeper.
                if(0> indent)
                {
                	iRet = this.astInstallSkillList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                	iRet =this.astInstallSkillList[i].visualize(ref destBuf, indent+1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }
            return iRet;
        }
        /// <summary>
        /// Same array check and delegation as the other types. The outcome is either the buffer
        /// error or TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            return iRet;
        }
    }
    /// <summary>
    /// 安装技能返回
    /// </summary>
    public class CSInstallSkillRes : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Result code, serialized first as a signed 32-bit value. Nothing in this type interprets
        /// particular values.
        /// </summary>
        public int iResult;
        /// <summary>
        /// Created by the constructor, so pack, unpack, load and visualize call through it without
        /// a null test. Setting it to null makes those calls throw NullReferenceException.
        /// </summary>
        public InstallSkillList stInstalledSkillList;
        public CSInstallSkillRes()
        {
            stInstalledSkillList = new InstallSkillList();
        }
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        
    	/// <summary>
    	/// Byte-array wrapper with the same checks as the other types. buffer and usedSize change
    	/// only when both iResult and the nested list pack successfully.
    	/// </summary>
    	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    	{
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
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
        
        /// <summary>
        /// Writes iResult, then hands the same destBuf and cutVer to the list's pack, so the list's
        /// count and nodes follow the result code directly. An invalid list count fails the whole
        /// response.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
        	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        	if(0==cutVer || CURRVERSION<cutVer)
        	{
        	    cutVer = CURRVERSION;
        	}
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
        	// write 数据成员iResult
            iRet = destBuf.writeInt32(this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        	// write 数据成员stInstalledSkillList
            iRet = this.stInstalledSkillList.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        
            return iRet;
        }
        
        /// <summary>
        /// Wraps the array and decodes through the buffer overload. usedSize is set even when
        /// decoding fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads iResult, then the nested list through its counted unpack. cutVer is forwarded as
        /// clamped here, and the list clamps it again to the same value.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0==cutVer || CURRVERSION<cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
        	// read 数据成员iResult
            iRet = srcBuf.readInt32(ref this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        	// read 数据成员stInstalledSkillList
            iRet = this.stInstalledSkillList.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        
        /// <summary>
        /// Same wrapping as unpack, but the bytes are decoded through load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Uses the list's load, so after iResult it reads the count and then 100 fixed node
        /// records. disableEndian is called here and again by each nested load.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
        	srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0==cutVer || CURRVERSION<cutVer)
            {
                cutVer = CURRVERSION;
            }
        
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
        
        	// read 数据成员iResult
            iRet = srcBuf.readInt32(ref this.iResult);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
        	// read 数据成员stInstalledSkillList
            iRet = this.stInstalledSkillList.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            return iRet;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints iResult, then a header line for the nested list, then the list's own fields one
        /// indent level deeper unless indent is negative.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stInstalledSkillList]", true );
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
            if(0> indent)
            {
            	iRet = this.stInstalledSkillList.visualize(ref destBuf, indent, separator);
            }
            else
            {
            	iRet =this.stInstalledSkillList.visualize(ref destBuf, indent+1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
            	return iRet;
            }
            return iRet;
        }
        /// <summary>
        /// The outcome is either TDR_ERR_INVALID_BUFFER_PARAMETER or TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        /// sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0)==0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// No field of this type is set up as size information, so this always reports
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            return iRet;
        }
    }
}
