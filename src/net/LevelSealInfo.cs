/*
 * Converts a record of up to 30 per-level seal entries plus three trailing scalars to and from
 * byte buffers, and renders it as indented text. pack writes a one-byte count, that many
 * OneLevelSeal entries, then each scalar whose version constant is at most cutVer. unpack reads
 * that same layout back. load reads a fixed layout that walks all 30 entries whatever the count.
 * Each byte[] overload checks the buffer, wraps it in a read or write buffer and calls the buffer
 * overload. That overload passes each entry to the OneLevelSeal method of the same name, using the
 * same buffer and cutVer.
 */
namespace net
{
    public class LevelSealInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        
        /// <summary>
        /// Number of leading astLevelSeal entries that pack, unpack and visualize process. pack,
        /// unpack and visualize reject any value above 30.
        /// </summary>
        public byte bSealLevelNum;
        
        /// <summary>
        /// The constructor fills all 30 slots, so pack and load can index any slot below 30 without
        /// a null check. unpack replaces the array only when it is shorter than the incoming count.
        /// </summary>
        public OneLevelSeal[] astLevelSeal;
        
        /// <summary>
        /// On the wire only when cutVer is at least VERSION_iXsgiftConsumeSealLevel. unpack and
        /// load set it to 0 when it is absent.
        /// </summary>
        public int iXsgiftConsumeSealLevel;
        
        /// <summary>
        /// On the wire only when cutVer is at least VERSION_iFullLevelSeal (24). Below that, unpack
        /// and load set it to 0.
        /// </summary>
        public int iFullLevelSeal;
        
        /// <summary>
        /// One byte, written last and only when cutVer reaches VERSION_bFullLevelBlock (24).
        /// Otherwise unpack and load zero it.
        /// </summary>
        public byte bFullLevelBlock;
        
        public LevelSealInfo()
        {
            this.astLevelSeal = new OneLevelSeal[30];
            for (int i = 0; (i < 30); i = (i + 1))
            {
                this.astLevelSeal[i] = new OneLevelSeal();
            }
        }
        
        public static readonly uint BASEVERSION = ((uint)(1));
        
        /// <summary>
        /// pack, unpack and load clamp cutVer to this value when it is 0 or larger. For example,
        /// cutVer 0 and cutVer 100 both behave as 24.
        /// </summary>
        public static readonly uint CURRVERSION = ((uint)(24));
        
        /// <summary>
        /// With cutVer 3 through 23, iXsgiftConsumeSealLevel is included but both version-24 fields
        /// are left out. With cutVer 1 or 2, all three trailing scalars are left out.
        /// </summary>
        public static readonly uint VERSION_iXsgiftConsumeSealLevel = ((uint)(3));
        
        public static readonly uint VERSION_iFullLevelSeal = ((uint)(24));
        
        public static readonly uint VERSION_bFullLevelBlock = ((uint)(24));
        
        /// <summary>
        /// Returns TDR_NO_ERROR and changes no field.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        
        /// <summary>
        /// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER before any writing when buffer is null or
        /// empty, or when size exceeds its length.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            // buffer and usedSize are written back only on success. On any error the caller's
            // values stay as passed.
            if ((ret == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Clamp example: cutVer 0 becomes 24, cutVer 30 becomes 24, and cutVer 3 stays 3.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count byte goes into destBuf before it is checked. If a check below fails, that
            // byte has already been written.
            ret = destBuf.writeUInt8(this.bSealLevelNum);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            if ((30 < this.bSealLevelNum))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if ((this.astLevelSeal.Length < this.bSealLevelNum))
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Entries are written back to back with no per-entry length. A reader has to parse
            // each entry fully to find where the next one starts.
            for (int i = 0; (i < this.bSealLevelNum); i = (i + 1))
            {
                ret = this.astLevelSeal[i].pack(ref destBuf, cutVer);
                if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            // Size example past the entries: cutVer 3 adds 4 bytes, and cutVer 24 adds 4 + 4 + 1 =
            // 9 bytes.
            if ((VERSION_iXsgiftConsumeSealLevel <= cutVer))
            {
                ret = destBuf.writeInt32(this.iXsgiftConsumeSealLevel);
                if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            if ((VERSION_iFullLevelSeal <= cutVer))
            {
                ret = destBuf.writeInt32(this.iFullLevelSeal);
                if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            if ((VERSION_bFullLevelBlock <= cutVer))
            {
                ret = destBuf.writeUInt8(this.bFullLevelBlock);
                if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Applies the same buffer check as pack. usedSize is then set from the read buffer whether
        /// or not unpacking succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt8(ref this.bSealLevelNum);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // Rejects a count above 30 before any entry is read.
            if ((30 < this.bSealLevelNum))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Reallocates to exactly the count, with fresh entries, only when the current array is
            // too short to hold it.
            if ((this.astLevelSeal.Length < this.bSealLevelNum))
            {
                this.astLevelSeal = new OneLevelSeal[((int)(this.bSealLevelNum))];
                for (int i_1 = 0; (i_1 < this.bSealLevelNum); i_1 = (i_1 + 1))
                {
                    this.astLevelSeal[i_1] = new OneLevelSeal();
                }
            }
            // Only the first bSealLevelNum entries are overwritten. Later slots keep whatever an
            // earlier call left in them.
            for (int i_1 = 0; (i_1 < this.bSealLevelNum); i_1 = (i_1 + 1))
            {
                ret = this.astLevelSeal[i_1].unpack(ref srcBuf, cutVer);
                if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            if ((VERSION_iXsgiftConsumeSealLevel <= cutVer))
            {
                ret = srcBuf.readInt32(ref this.iXsgiftConsumeSealLevel);
                if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            else
            {
                // Zeroing an absent field stops a value from an earlier, higher-version read of
                // this object from surviving a lower-version read.
                this.iXsgiftConsumeSealLevel = 0;
            }
            if ((VERSION_iFullLevelSeal <= cutVer))
            {
                ret = srcBuf.readInt32(ref this.iFullLevelSeal);
                if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            else
            {
                this.iFullLevelSeal = 0;
            }
            if ((VERSION_bFullLevelBlock <= cutVer))
            {
                ret = srcBuf.readUInt8(ref this.bFullLevelBlock);
                if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            else
            {
                this.bFullLevelBlock = 0;
            }
            return ret;
        }
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        /// <summary>
        /// Reads a fixed layout, unlike unpack. After the count byte, all 30 entries are read in
        /// turn, and the count is stored without being range-checked.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Set on the shared buffer before any field is read. Each nested OneLevelSeal.load
            // sets it again on the same buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt8(ref this.bSealLevelNum);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // Makes sure there are at least 30 slots, so the fixed loop below can index each one.
            if ((this.astLevelSeal.Length < 30))
            {
                this.astLevelSeal = new OneLevelSeal[30];
                for (int i_2 = 0; (i_2 < 30); i_2 = (i_2 + 1))
                {
                    this.astLevelSeal[i_2] = new OneLevelSeal();
                }
            }
            for (int i_2 = 0; (i_2 < 30); i_2 = (i_2 + 1))
            {
                ret = this.astLevelSeal[i_2].load(ref srcBuf, cutVer);
                if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            if ((VERSION_iXsgiftConsumeSealLevel <= cutVer))
            {
                ret = srcBuf.readInt32(ref this.iXsgiftConsumeSealLevel);
                if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            else
            {
                this.iXsgiftConsumeSealLevel = 0;
            }
            if ((VERSION_iFullLevelSeal <= cutVer))
            {
                ret = srcBuf.readInt32(ref this.iFullLevelSeal);
                if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            else
            {
                this.iFullLevelSeal = 0;
            }
            if ((VERSION_bFullLevelBlock <= cutVer))
            {
                ret = srcBuf.readUInt8(ref this.bFullLevelBlock);
                if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return ret;
                }
            }
            else
            {
                this.bFullLevelBlock = 0;
            }
            return ret;
        }
        
        /// <summary>
        /// Renders into a fresh TdrVisualBuf and copies its text to buffer, even when rendering
        /// stops with an error part-way through.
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
            // Byte fields are printed as two-digit hex. Int fields are printed in decimal.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSealLevelNum]", "0x{0:x2}", this.bSealLevelNum);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            // Fails on a count above 30 after the count line has already been printed.
            if ((30 < this.bSealLevelNum))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; (i < this.bSealLevelNum); i = (i + 1))
            {
                // Null slots are skipped without output, so their indices are missing from the
                // text.
                if ((this.astLevelSeal[i] != null))
                {
                    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astLevelSeal]", i, true);
                    if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                    {
                        return ret;
                    }
                    // A negative indent is passed to nested entries unchanged. Otherwise each
                    // level of nesting adds one to it.
                    if ((0 > indent))
                    {
                        ret = this.astLevelSeal[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        ret = this.astLevelSeal[i].visualize(ref destBuf, (indent + 1), separator);
                    }
                    if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
                    {
                        return ret;
                    }
                }
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iXsgiftConsumeSealLevel]", "{0:d}", this.iXsgiftConsumeSealLevel);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFullLevelSeal]", "{0:d}", this.iFullLevelSeal);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFullLevelBlock]", "0x{0:x2}", this.bFullLevelBlock);
            if ((ret != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Checks only the buffer length against size, then delegates. For a buffer that passes the
        /// check, the result is the error returned below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
