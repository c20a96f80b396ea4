/*
 * Serializes a player's family-skill record to and from TDR buffers using two classes. One is a
 * node holding a skill number and its learned level. The other is a container holding a count, an
 * array of 24 nodes and two 32-bit totals. Each class has pack/unpack for a variable form that
 * covers only the first count nodes, load for a fixed image that always reads all 24 nodes with
 * byte-order conversion switched off, and visualize for a text dump. The container calls the
 * node's matching method once per slot and passes its own cutVer down, and every method returns a
 * TdrError code at the first failing step.
 */
namespace net {
    using System.Net.Sockets;


    /// <summary>
    /// One skill entry made of two 16-bit fields, always handled in the same order: skill number
    /// first, then level. The container writes these nodes end to end, so pack, unpack and load
    /// must all keep that order.
    /// </summary>
    public class DBPlayerFamilySkillNode : IPackable,IUnpackable,tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION are both 1. After the cutVer normalisation below, every call
        /// therefore works at version 1, and this class cannot return the cutVer-too-small error.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public short iFamilySkillNo;
        public short iLearnSkillLevel;
        #region tsf4g_csharp_interface部分
        /// <summary>
        /// There is nothing to set up beyond the field defaults, which are zero, so this only
        /// reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
		
        /// <summary>
        /// Wraps the caller's array in a TdrWriteBuf limited to size bytes and packs into it.
        /// buffer and usedSize are replaced only when packing succeeds, so after a failure usedSize
        /// still holds whatever the caller passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, is rejected before any
            // buffer object is built, so no partial write can happen.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref srcBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }

            return ret;
            
        }
		
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, is treated as the latest version. For
            // example, both 0 and 7 become 1 here.
            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // This field order is the wire format. Changing it would make unpack and load on the
            // other side read the level as the skill number.
            ret = destBuf.writeInt16(iFamilySkillNo);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt16(iLearnSkillLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
		
        /// <summary>
        /// usedSize is set even when unpacking fails, so the caller can see how many bytes were
        /// consumed up to the failing read.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
		
        /// <summary>
        /// Reads the two fields in the order pack writes them. If the buffer is too short, the
        /// first failing read returns its error and the later field keeps its previous value.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt16(ref iFamilySkillNo);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt16(ref iLearnSkillLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;

        }
        
        /// <summary>
        /// Has the same wrapper shape as unpack, but calls load, so the bytes are read without
        /// byte-order conversion. usedSize is again reported whether or not loading succeeds.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
        //从TdrBuf的当前位置读取数据
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Apart from the byte-order switch, this matches unpack. The container's load calls it
            // for every one of its 24 slots, so it must consume exactly the two 16-bit fields and
            // nothing more.
            srcBuf.disableEndian();//load时关闭字节序转换

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt16(ref iFamilySkillNo);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt16(ref iLearnSkillLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;

        }
        
        /// <summary>
        /// Builds a fresh TdrVisualBuf, fills it, and hands back its text through buffer even when
        /// a field failed to print. A partial dump can therefore come back together with an error
        /// code.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            // Each field is printed as its bracketed name plus a decimal value, using the caller's
            // indent and separator.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFamilySkillNo]", "{0:d}", iFamilySkillNo);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLearnSkillLevel]", "{0:d}", iLearnSkillLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }


        /// <summary>
        /// Wraps the bytes in a read buffer only to pass them to the overload below, and returns
        /// that overload's result unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// No size-info field is defined for this type. The answer is always
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion

	}
	/// <summary>
	/// Holds up to 24 skill nodes plus two 32-bit totals that were added at version 14. In pack,
	/// unpack and visualize, iFamilySkillCnt says how many leading nodes are meaningful; load
	/// ignores it and handles all 24.
	/// </summary>
	public class PlayerFamilySkillData : IPackable,IUnpackable,tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills all 24 slots with node objects up front, so pack and load can call each slot's
        /// methods without first creating it.
        /// </summary>
        public PlayerFamilySkillData()
        {
            astFamilySkillList = new DBPlayerFamilySkillNode[ 24 ];
            for (int i0 = 0; i0 < 24; ++i0)
            {
                this.astFamilySkillList[i0] = new DBPlayerFamilySkillNode();
            }
        }
        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// CURRVERSION 14 equals both VERSION_ constants. The two totals are therefore present at
        /// the default version and left out for any cutVer from 1 to 13.
        /// </summary>
        public static readonly uint CURRVERSION = 14;
        public short iFamilySkillCnt;
        public DBPlayerFamilySkillNode[] astFamilySkillList;
        public int iTotalReturnSkillSalary;
        public int iReturnedSalaryDays;
        /// <summary>
        /// A field tagged with a version is written or read only when the effective cutVer is at
        /// least that value. Otherwise unpack and load reset it to 0.
        /// </summary>
        public static readonly uint VERSION_iTotalReturnSkillSalary = 14;
        public static readonly uint VERSION_iReturnedSalaryDays = 14;
        #region tsf4g_csharp_interface部分
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
		
        /// <summary>
        /// Same success-only update of buffer and usedSize as the node's byte-array pack.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref srcBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize();
            }

            return ret;
            
        }
		
        /// <summary>
        /// Writes a 16-bit count, then count nodes of two 16-bit values each, then the two 32-bit
        /// totals when cutVer is 14. Example: count 3 at cutVer 0, which is treated as 14, writes 2
        /// + 3×4 + 4 + 4 = 22 bytes. At cutVer 13 the totals are omitted and it writes 14 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeInt16(iFamilySkillCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The count must lie in 0..24 and must not exceed the array's length. Each violation
            // returns its own error code and stops before any node is written.
            if (iFamilySkillCnt < 0)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (iFamilySkillCnt > 24)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if (astFamilySkillList.Length < iFamilySkillCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first iFamilySkillCnt nodes are written, and each receives the same cutVer.
            // Later slots are not written, whatever they hold.
            for (int i0=0; i0< iFamilySkillCnt; ++i0)
            {
                ret = astFamilySkillList[i0].pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            if (cutVer >= VERSION_iTotalReturnSkillSalary)
            {
                ret = destBuf.writeInt32(iTotalReturnSkillSalary);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            if (cutVer >= VERSION_iReturnedSalaryDays)
            {
                ret = destBuf.writeInt32(iReturnedSalaryDays);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            return ret;
        }
		
        /// <summary>
        /// usedSize is reported even on failure, showing how far decoding got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
		
        /// <summary>
        /// Mirrors pack: reads the count, checks it against 0..24, then reads that many nodes
        /// followed by the version-14 totals. Any other order would misalign every later field.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt16(ref iFamilySkillCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (iFamilySkillCnt < 0)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (iFamilySkillCnt > 24)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array is replaced only when it is too short for the count, which can happen if a
            // caller assigned a smaller one. Otherwise the existing node objects are reused, and
            // slots past the count keep their previous values.
            if (astFamilySkillList.Length < iFamilySkillCnt)
            {
                astFamilySkillList = new DBPlayerFamilySkillNode[iFamilySkillCnt];
                for (int i0 = 0; i0 < iFamilySkillCnt; ++i0)
                {
                    this.astFamilySkillList[i0] = new DBPlayerFamilySkillNode();
                }
            }
            for (int i0=0; i0< iFamilySkillCnt; ++i0)
            {
                ret = astFamilySkillList[i0].unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            if (cutVer >= VERSION_iTotalReturnSkillSalary)
            {
                ret = srcBuf.readInt32(ref iTotalReturnSkillSalary);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            else
            {
                // Below version 14 the totals are not in the stream. They are reset to 0 here so
                // that values from an earlier decode are not left in place.
                iTotalReturnSkillSalary = 0;
            }
            if (cutVer >= VERSION_iReturnedSalaryDays)
            {
                ret = srcBuf.readInt32(ref iReturnedSalaryDays);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            else
            {
                iReturnedSalaryDays = 0;
            }

            return ret;

        }
        
        /// <summary>
        /// Same wrapper as unpack, but routed to load, so the data is read in native byte order.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
        //从TdrBuf的当前位置读取数据
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Unlike unpack, this fixed-image form reads the count and then always reads all 24
            // nodes. The byte length is therefore the same whatever the count is, and the count is
            // not range-checked here.
            srcBuf.disableEndian();//load时关闭字节序转换

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || cutVer > CURRVERSION)
            {
                cutVer = CURRVERSION;
            }
            if (cutVer < BASEVERSION)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt16(ref iFamilySkillCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Makes sure 24 slots exist before the fixed loop runs, because the loop indexes every
            // slot up to 23.
            if (astFamilySkillList.Length < 24)
            {
                astFamilySkillList = new DBPlayerFamilySkillNode[24];
                for (int i0 = 0; i0 < 24; ++i0)
                {
                    this.astFamilySkillList[i0] = new DBPlayerFamilySkillNode();
                }
            }
            for (int i0=0; i0< 24; ++i0)
            {
                ret = astFamilySkillList[i0].load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            // The version-14 totals follow the 24 nodes in this layout too, and are reset to 0
            // when cutVer is below 14.
            if (cutVer >= VERSION_iTotalReturnSkillSalary)
            {
                ret = srcBuf.readInt32(ref iTotalReturnSkillSalary);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            else
            {
                iTotalReturnSkillSalary = 0;
            }
            if (cutVer >= VERSION_iReturnedSalaryDays)
            {
                ret = srcBuf.readInt32(ref iReturnedSalaryDays);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            else
            {
                iReturnedSalaryDays = 0;
            }

            return ret;

        }
        
        /// <summary>
        /// Returns the dump text through buffer even when printing stopped early with an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return ret;
        }
        
        /// <summary>
        /// Prints the count, then each of the first count nodes under an indexed
        /// '[astFamilySkillList]' header, then both totals. The totals are printed whatever the
        /// version.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFamilySkillCnt]", "{0:d}", iFamilySkillCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The count is range-checked only after it has been printed. An out-of-range count
            // therefore still appears in the dump before the error is returned.
            if (iFamilySkillCnt < 0)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if (iFamilySkillCnt > 24)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i0=0; i0< iFamilySkillCnt; ++i0)
            {
                // Null slots are skipped without any output, so a dump can show fewer entries than
                // the count.
                if (null == astFamilySkillList[i0])
                {
                    continue;
                }
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFamilySkillList]", i0, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                // A negative indent is passed through unchanged. Otherwise nested node fields are
                // printed one level deeper than the container's fields.
                if (indent < 0)
                {
                    ret = astFamilySkillList[i0].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astFamilySkillList[i0].visualize(ref destBuf, indent + 1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalReturnSkillSalary]", "{0:d}", iTotalReturnSkillSalary);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReturnedSalaryDays]", "{0:d}", iReturnedSalaryDays);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }


        /// <summary>
        /// Delegates to the overload below, so the result is always the not-set error.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// No size-info field is defined here either, so sizeInfo is left as the caller passed it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        #endregion

	}
}
