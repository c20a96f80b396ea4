/*
 * Serialises three message types for a family cup, each reading and writing its fields in one
 * order. CSReqFamilyCupKnockOutInfo carries a knockout round number, and
 * CSReqFamilyCupGroupRankInfo carries a group index and a page index, each as a few fixed-size
 * fields. CSResFamilyCupGroupRankInfo carries a group index, a family count and up to 75 ranking
 * rows of FamilyCupGroupRankInfoForClient. Its pack, unpack, load and visualize each walk the row
 * array and hand every row, with the same cutVer, to that row's method of the same name. In all
 * three classes the byte[] overloads check the buffer and call the buffer overloads, and cutVer is
 * clamped to version 1 before any field is touched.
 */
namespace net
{
    /// <summary>
    /// Holds one 16-bit knockout round; its packed form is just those two bytes, and unpack and
    /// load read them back the same way.
    /// </summary>
    public class CSReqFamilyCupKnockOutInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSReqFamilyCupKnockOutInfo()
        {
        }
        
        /// <summary>
        /// Returns success without touching nKnockoutRound.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            // Same buffer checks as every byte[] overload here: a null or empty array, or a size
            // past its end, is refused before a writer is created.
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((iRet == TdrError.ErrorType.TDR_NO_ERROR))
            {
                // buffer and usedSize change only when packing succeeded.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0, or anything above CURRVERSION, becomes CURRVERSION; since both versions
            // are 1, every call goes on with cutVer 1.
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = destBuf.writeInt16(nKnockoutRound);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is set whatever unpack returned.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readInt16(ref nKnockoutRound);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            // load differs from unpack only in switching off the reader's endian handling before
            // the read.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readInt16(ref nKnockoutRound);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The round prints in decimal under its field name.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nKnockoutRound]", "{0:d}", this.nKnockoutRound);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the buffer.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        /// <summary>
        /// Version bounds for cutVer, both 1, used by the clamp in pack, unpack and load.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public short nKnockoutRound;
        }

    /// <summary>
    /// Holds a group's ranking. pack, unpack and visualize handle only the first nFamilyCount rows
    /// of the array, while load handles all 75.
    /// </summary>
    public class CSResFamilyCupGroupRankInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Fills all 75 slots with empty rows so that pack, load and visualize can index any slot
        /// up to the largest allowed count without allocating first.
        /// </summary>
        public CSResFamilyCupGroupRankInfo()
        {
            this.astFamilyCupGroupRankInfo = new FamilyCupGroupRankInfoForClient[75];
            for (int i=0; i<75; ++i)
            {
                this.astFamilyCupGroupRankInfo[i] = new FamilyCupGroupRankInfoForClient();
            }
        }
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((iRet == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The group index and the count are written before the count is checked, so an
            // out-of-range count fails after three bytes are already in the writer; the byte[]
            // wrapper then leaves the caller's usedSize unchanged.
            iRet = destBuf.writeUInt8(bGroupIndex);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt16(nFamilyCount);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            // nFamilyCount must lie in 0..75 and may not exceed the array length; a negative
            // count, one above 75, or an array replaced by a shorter one each give their own error
            // code.
            if ((0 > nFamilyCount))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if ((75 < nFamilyCount))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            if ((this.astFamilyCupGroupRankInfo.Length < nFamilyCount))
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            
            // Only rows 0..nFamilyCount-1 are written, each by the row's own pack, back to back; a
            // count of 0 writes only the 3 header bytes. One row with names abc and xy adds 1 +
            // (4+4) + (4+3) + 4 + 8 + 1 = 29 bytes.
            for (int i=0; i<nFamilyCount; ++i)
            {
                iRet = ((FamilyCupGroupRankInfoForClient)this.astFamilyCupGroupRankInfo[i]).pack(ref destBuf, cutVer);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readUInt8(ref bGroupIndex);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt16(ref nFamilyCount);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            // The count read from the stream is held to 0..75 before anything is allocated, so a
            // bad count cannot make more than 75 rows be created.
            if ((0 > nFamilyCount))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if ((75 < nFamilyCount))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // The array is replaced only when shorter than the count, and then with exactly
            // nFamilyCount new rows. It never shrinks, so with the default 75 slots and a count of
            // 3, rows 0..2 are overwritten and rows 3..74 keep whatever they held before.
            if ((this.astFamilyCupGroupRankInfo.Length < nFamilyCount))
            {
                this.astFamilyCupGroupRankInfo = new FamilyCupGroupRankInfoForClient[nFamilyCount];
                for (int i=0; i<nFamilyCount; ++i)
                {
                    this.astFamilyCupGroupRankInfo[i] = new FamilyCupGroupRankInfoForClient();
                }
                
            }
            
            // Each row takes its own length-prefixed bytes from the shared reader, so rows must
            // appear in index order; a failing row stops the loop with the earlier rows already
            // replaced.
            for (int i=0; i<nFamilyCount; ++i)
            {
                iRet = ((FamilyCupGroupRankInfoForClient)this.astFamilyCupGroupRankInfo[i]).unpack(ref srcBuf, cutVer);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            // Like the row type's load, this switches off endian handling before reading, but it
            // then reads rows without relying on nFamilyCount.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readUInt8(ref bGroupIndex);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt16(ref nFamilyCount);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            // Makes sure all 75 slots exist, because load always reads exactly 75 rows.
            if ((this.astFamilyCupGroupRankInfo.Length < 75))
            {
                this.astFamilyCupGroupRankInfo = new FamilyCupGroupRankInfoForClient[75];
                for (int i=0; i<75; ++i)
                {
                    this.astFamilyCupGroupRankInfo[i] = new FamilyCupGroupRankInfoForClient();
                }
                
            }
            
            // All 75 rows are read in the fixed layout whatever nFamilyCount says: a count of 3
            // still uses up 75 rows, and the count is stored here but neither checked nor used.
            for (int i=0; i<75; ++i)
            {
                iRet = ((FamilyCupGroupRankInfoForClient)this.astFamilyCupGroupRankInfo[i]).load(ref srcBuf, cutVer);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The header fields are printed before the count is checked the same way pack checks
            // it, so an out-of-range count stops the output right after the count line.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGroupIndex]", "0x{0:x2}", this.bGroupIndex);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nFamilyCount]", "{0:d}", this.nFamilyCount);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            if ((0 > nFamilyCount))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if ((75 < nFamilyCount))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            for (int i=0; i<nFamilyCount; ++i)
            {
                // A null slot is skipped and leaves no line in the output.
                if ((this.astFamilyCupGroupRankInfo[i] == null))
                {
                    continue;
                }
                
                // Writes a line naming the array with index i, and the row's own fields follow it.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFamilyCupGroupRankInfo]", i, true);
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
                // Rows are nested one level deeper than the header; a negative indent is passed on
                // unchanged instead of being raised by one.
                if ((0 > indent))
                {
                    iRet = ((FamilyCupGroupRankInfoForClient)this.astFamilyCupGroupRankInfo[i]).visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = ((FamilyCupGroupRankInfoForClient)this.astFamilyCupGroupRankInfo[i]).visualize(ref destBuf, (indent + 1), separator);
                }
                
                if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
                {
                    return iRet;
                }
                
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading the buffer.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte bGroupIndex;
        /// <summary>
        /// The number of rows on the wire; pack and unpack allow 0..75.
        /// </summary>
        public short nFamilyCount;
        /// <summary>
        /// The row array; its length can be greater than nFamilyCount, and unpack replaces it only
        /// when it is too short.
        /// </summary>
        public FamilyCupGroupRankInfoForClient[] astFamilyCupGroupRankInfo;
        }

    /// <summary>
    /// Carries a group index and a page index; its packed form is one byte followed by a 16-bit
    /// value, three bytes in all.
    /// </summary>
    public class CSReqFamilyCupGroupRankInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSReqFamilyCupGroupRankInfo()
        {
        }
        
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if ((iRet == TdrError.ErrorType.TDR_NO_ERROR))
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The group index goes first and then the page index; unpack and load read them in the
            // same order.
            iRet = destBuf.writeUInt8(bGroupIndex);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt16(nPageIndex);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            // usedSize is reported even when unpack failed.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readUInt8(ref bGroupIndex);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt16(ref nPageIndex);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            if (((buffer == null) 
                        || ((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0)))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            // The only difference from unpack is that endian handling is switched off before the
            // two reads.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if (((cutVer == 0) 
                        || (CURRVERSION < cutVer)))
            {
                cutVer = CURRVERSION;
            }
            
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            iRet = srcBuf.readUInt8(ref bGroupIndex);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt16(ref nPageIndex);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }
        
        public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The group index prints as two hex digits and the page index in decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGroupIndex]", "0x{0:x2}", this.bGroupIndex);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPageIndex]", "{0:d}", this.nPageIndex);
            if ((iRet != TdrError.ErrorType.TDR_NO_ERROR))
            {
                return iRet;
            }
            
            return iRet;
        }
        
        public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
        {
            if (((buffer.GetLength(0) == 0) 
                        || (size > buffer.GetLength(0))))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, so sizeInfo is left as the caller
        /// passed it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public byte bGroupIndex;
        public short nPageIndex;
        }
}
