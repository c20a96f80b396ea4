/*
 * Defines four serializable records for world-level data: tbGlobalWorldData wraps a world id and
 * one GlobalWorldGeneralData, which holds seal, Hefu, database-version and per-country fields;
 * tbWorldAttr pairs an attribute id with a WorldAttrInfo chosen by that id; MirroRolePropAttrData
 * holds a counted list of AttrPairInfo entries. Each type has the same three paths: pack writes
 * fields in declaration order to a TdrWriteBuf, unpack reads them back in that order from a
 * TdrReadBuf, and load reads the same fields after calling disableEndian on the reader, with
 * fixed-length arrays read in full rather than by count. Every path first clamps the requested cut
 * version to the type's version range and passes the clamped value to nested records, so outer and
 * inner records agree on which optional fields exist. visualize writes a labelled, indented text
 * dump through TdrBufUtil.printVariable. Errors stop a path at the first failing field and return
 * its TdrError code.
 */
using System;
namespace net{
#region merged file 3\tbGlobalWorldData.cs

/// <summary>
/// Outer record: a 4-byte world id followed by one nested GlobalWorldGeneralData, packed and read
/// in that order by every path below.
/// </summary>
public class tbGlobalWorldData:IPackable, IUnpackable, tsf4g_csharp_interface{

        /// <summary>
        /// Always the first four bytes of the packed form; unpack and load fill it before touching
        /// the nested record.
        /// </summary>
        public uint dwWorldID;     /* id=0,size=4. */

        public GlobalWorldGeneralData stGlobalGeneralData;
        /// <summary>
        /// Accepted cut versions run from 22 to 28; the paths below reject anything under 22 and
        /// treat 0 or anything over 28 as 28.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 22;
        public static readonly UInt32 CURRVERSION = 28;

        /// <summary>
        /// Allocates the nested record up front so a fresh instance can be packed, unpacked or
        /// visualized without further setup.
        /// </summary>
        public tbGlobalWorldData()
        {
            stGlobalGeneralData = new GlobalWorldGeneralData();
        }

        /// <summary>
        /// Does no work and reports success; all initialization happens in the constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Byte-array entry point: rejects a null or empty buffer and a size larger than the array,
        /// then packs through a TdrWriteBuf over the first size bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer,int size, ref int usedSize, UInt32 cutVer)
        {
          
            if ((buffer == null) || (buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType ret = pack(ref writeBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // Only on success are buffer and usedSize replaced with the writer's start and
                // used length; on any error usedSize keeps the caller's value.
                buffer = writeBuf.getBeginPtr();
                usedSize = writeBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Version clamp shared by all paths: cutVer 0 becomes 28, 35 becomes 28, and 25 stays
            // 25.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // A clamped value can still be under the base: cutVer 10 is rejected here before any
            // byte is written.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

              
            // Field order here must match unpack and load exactly, since the reader has no field
            // tags and relies on position alone.
            ret = destBuf.writeUInt32(this.dwWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The nested record gets the already-clamped cutVer, so its optional trailing field
            // follows the same version decision as this record.
            ret = stGlobalGeneralData.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            return ret;
        }

        /// <summary>
        /// Unlike pack, usedSize is set even when unpacking fails, so it reports how far the reader
        /// got before the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer,int size, ref int usedSize, UInt32 cutVer)
        {
          
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref readBuf,cutVer);
            usedSize = readBuf.getUsedSize();
            return ret;
        }

        /// <summary>
        /// Reads dwWorldID then the nested record from the current reader position; the reader
        /// advances across both, so a caller can unpack several records back to back.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

              
            ret = srcBuf.readUInt32(ref this.dwWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = stGlobalGeneralData.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
			

            return ret;
        }

        /// <summary>
        /// Same argument checks as unpack, but routes to load, which reads with disableEndian set
        /// on the reader.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
          
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref readBuf, cutVer);
            usedSize = readBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Called before any read so every field of this record and of nested records read
            // through the same reader is taken with the reader in that mode.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

              
            ret = srcBuf.readUInt32(ref this.dwWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = stGlobalGeneralData.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
			
            return ret;

        }


        /// <summary>
        /// Builds a fresh TdrVisualBuf, fills it, and hands back its text even when an error
        /// stopped the dump part way.
        /// </summary>
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf,indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWorldID]", "{0:d}", this.dwWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGlobalGeneralData]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // A negative indent is passed to nested records unchanged; a non-negative one grows by
            // one per nesting level, so indent 0 prints the nested fields at level 1.
            if (0 > indent)
            {
                ret = stGlobalGeneralData.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = stGlobalGeneralData.visualize(ref destBuf,indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            return ret;
        }


        /// <summary>
        /// Checks only length and size against the array before building a reader; the overload it
        /// calls returns the same code for every input.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = getSizeInfo(destBuf,ref sizeInfo);
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so callers cannot
            // learn a record length from this type.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

}

#endregion

#region merged file 1\GlobalWorldGeneralData.cs

/// <summary>
/// Nested general data: seal level and status, a Hefu time and config, a database version, a
/// count-prefixed list of up to five country records, and one field that exists only from version
/// 28.
/// </summary>
public class GlobalWorldGeneralData:IPackable, IUnpackable, tsf4g_csharp_interface{

        public Int32 iSealLevel;     /* id=0,size=4. */
        public byte bSealStatus;     /* id=1,size=1. */
        public Int32 iHefuTime;     /* id=2,size=4. */
        public GlobalHefuConfig stHefuConfig;
        public Int32 iDBVersion;     /* id=4,size=4. */
        public byte bCountryNum;     /* 区域数，参考COUNTRY_CODE_KINDS id=5,size=1. */

        /// <summary>
        /// Capacity is five slots from the constructor; pack and unpack use only the first
        /// bCountryNum of them, while load reads all five.
        /// </summary>
        public GlobalCountryGeneralData[] astGlobalGeneralData;     /*  size: bCountryNum  */
        /// <summary>
        /// Present on the wire only when the clamped cut version is at least 28; the 4-byte size
        /// comes from this field's own comment.
        /// </summary>
        public Int32 iStartServerTm;     /* optional id=7,size=4,version=28. */

        public static readonly UInt32 BASEVERSION = 22;
        public static readonly UInt32 CURRVERSION = 28;
        /// <summary>
        /// Threshold compared against the clamped cutVer in every path: cutVer 27 omits
        /// iStartServerTm, cutVer 28 or 0 includes it.
        /// </summary>
        public static readonly UInt32 VERSION_iStartServerTm = 28;

        public GlobalWorldGeneralData()
        {
            this.stHefuConfig = new GlobalHefuConfig();
            // Five entries are created so every slot is non-null before the first pack, unpack or
            // load.
            this.astGlobalGeneralData = new GlobalCountryGeneralData[5];
            for (int i_1 = 0; i_1 < 5; i_1++) {
                this.astGlobalGeneralData[i_1] = new GlobalCountryGeneralData();
            }
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer,int size, ref int usedSize, UInt32 cutVer)
        {
          
            if ((buffer == null) || (buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType ret = pack(ref writeBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = writeBuf.getBeginPtr();
                usedSize = writeBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

              
            // Packed layout in order: iSealLevel (4), bSealStatus (1), iHefuTime (4),
            // stHefuConfig, iDBVersion (4), bCountryNum (1), bCountryNum country records, then
            // iStartServerTm (4) at version 28. With two countries at cutVer 27 the fixed part is
            // 14 bytes plus config and two country records.
            ret = destBuf.writeInt32(this.iSealLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            
            ret = destBuf.writeUInt8(this.bSealStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            
            ret = destBuf.writeInt32(this.iHefuTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = stHefuConfig.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

              
            ret = destBuf.writeInt32(this.iDBVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            
            // The count byte is written before it is range-checked, so a rejected count still
            // leaves that byte in the writer; the byte-array wrapper then reports no used size.
            ret = destBuf.writeUInt8(this.bCountryNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            
            // Counts above five are refused, matching the constructor's five slots; zero is
            // allowed and writes no country records.
            if (5 < this.bCountryNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Guards against a shorter array assigned from outside: a three-slot array with
            // bCountryNum 4 fails here instead of indexing past the end.
            if (this.astGlobalGeneralData.Length < bCountryNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only the first bCountryNum slots are written; later slots are ignored, so the packed
            // length varies with the count.
            for (int i_1 = 0; i_1 < bCountryNum; i_1++){
                
                ret = astGlobalGeneralData[i_1].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }

            
            // Version gate for the trailing field; unpack uses the same test, so both sides agree
            // on whether these four bytes are present.
            if (VERSION_iStartServerTm <= cutVer)
            {
                ret = destBuf.writeInt32(this.iStartServerTm);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }


            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer,int size, ref int usedSize, UInt32 cutVer)
        {
          
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref readBuf,cutVer);
            usedSize = readBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

              
            ret = srcBuf.readInt32(ref this.iSealLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            
            ret = srcBuf.readUInt8(ref this.bSealStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            
            ret = srcBuf.readInt32(ref this.iHefuTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = stHefuConfig.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
			
            ret = srcBuf.readInt32(ref this.iDBVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            
            // bCountryNum is stored before it is checked, so when the next check fails the field
            // already holds the out-of-range count.
            ret = srcBuf.readUInt8(ref this.bCountryNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            
            // Same upper bound as pack, applied to the count read from the wire before any country
            // record is read.
            if (5 < this.bCountryNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Grows the array only when it is shorter than the count read; the new array holds
            // exactly bCountryNum fresh entries and drops the old ones, while a long enough array
            // is reused as is.
            if (this.astGlobalGeneralData.Length < this.bCountryNum)
            {
                this.astGlobalGeneralData = new GlobalCountryGeneralData[this.bCountryNum];
                for (int i_1 = 0; i_1 < this.bCountryNum; i_1++) {
                    this.astGlobalGeneralData[i_1] = new GlobalCountryGeneralData();
                }
            }

            // Reads exactly bCountryNum records; slots past the count keep whatever values they
            // already held.
            for (int i_1 = 0; i_1 < this.bCountryNum; i_1++){
                
                ret = astGlobalGeneralData[i_1].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }

            
            if (VERSION_iStartServerTm <= cutVer)
            {
                ret = srcBuf.readInt32(ref this.iStartServerTm);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                // When the cut version predates the field, it is reset to zero so a reused
                // instance does not keep a value from an earlier, newer read.
                this.iStartServerTm = 0;
            }


            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
          
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref readBuf, cutVer);
            usedSize = readBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // Load reads a fixed layout: every array is read in full, whatever its count field
            // says.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

              
            ret = srcBuf.readInt32(ref this.iSealLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

              
            ret = srcBuf.readUInt8(ref this.bSealStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

              
            ret = srcBuf.readInt32(ref this.iHefuTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = stHefuConfig.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

		    
            ret = srcBuf.readInt32(ref this.iDBVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

              
            ret = srcBuf.readUInt8(ref this.bCountryNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Restores the five-slot array if it was shortened, because the loop below always
            // reads five entries.
            if (this.astGlobalGeneralData.Length < 5)
            {
                this.astGlobalGeneralData = new GlobalCountryGeneralData[5];
                for (int i_1 = 0; i_1 < 5; i_1++) {
                    this.astGlobalGeneralData[i_1] = new GlobalCountryGeneralData();
                }
            }
            // All five country records are read even when bCountryNum is smaller, so the loaded
            // length is fixed apart from the version-gated tail.
            for (int i_1 = 0; i_1 < 5; i_1++){
                
                ret = astGlobalGeneralData[i_1].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }

              
            // The version gate and the reset to zero work as in unpack.
            if (VERSION_iStartServerTm <= cutVer)
            {
                ret = srcBuf.readInt32(ref this.iStartServerTm);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                this.iStartServerTm = 0;
            }

            return ret;

        }


        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf,indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSealLevel]", "{0:d}", this.iSealLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

			
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSealStatus]", "{0:d}", this.bSealStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

			
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHefuTime]", "{0:d}", this.iHefuTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stHefuConfig]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            if (0 > indent)
            {
                ret = stHefuConfig.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = stHefuConfig.visualize(ref destBuf,indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

			
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDBVersion]", "{0:d}", this.iDBVersion);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

			
            // The count is printed as two hex digits, so 3 appears as 0x03, while the other
            // integers use decimal.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryNum]", "0x{0:x2}", this.bCountryNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

			
            // Stops the dump at the count field when the count exceeds five, so no country entries
            // are printed.
            if (5 < this.bCountryNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i_1 = 0; i_1 < this.bCountryNum; i_1++)
            {
                // A null slot is skipped without its label line, so printed indexes can have gaps.
                if (null == this.astGlobalGeneralData[i_1])
                {
                    continue;
                }

                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astGlobalGeneralData]", i_1, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                if (0 > indent)
                {
                    ret = astGlobalGeneralData[i_1].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astGlobalGeneralData[i_1].visualize(ref destBuf,indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }

			
            // Printed whatever the version, since the dump reflects the in-memory value; after an
            // older-version read it shows 0.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartServerTm]", "{0:d}", this.iStartServerTm);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;
        }


        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = getSizeInfo(destBuf,ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Same fixed result as the outer record's size query.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

}

#endregion

#region merged file 3\tbWorldAttr.cs

/// <summary>
/// Attribute record: an integer id followed by a WorldAttrInfo whose encoding is selected by that
/// id.
/// </summary>
public class tbWorldAttr:IPackable, IUnpackable, tsf4g_csharp_interface{

        public Int32 iAttrID;     /* id=0,size=4. */
        /// <summary>
        /// Every path hands iAttrID to this member as a selector, so iAttrID must be set to the
        /// matching kind before packing or visualizing.
        /// </summary>
        public WorldAttrInfo stAttrInfo;     /* size uses iAttrID as foreign key*/
        /// <summary>
        /// Accepts cut versions 1 through 28, a wider lower range than the world records, and
        /// passes the clamped value on to stAttrInfo.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 28;

        public tbWorldAttr()
        {
            this.stAttrInfo = new WorldAttrInfo();
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer,int size, ref int usedSize, UInt32 cutVer)
        {
          
            if ((buffer == null) || (buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType ret = pack(ref writeBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = writeBuf.getBeginPtr();
                usedSize = writeBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

              
            ret = destBuf.writeInt32(this.iAttrID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The id is widened to Int64 because that is the selector type the nested pack takes;
            // the value itself is unchanged, for example 7 stays 7.
            Int64 nAttrID_14 = iAttrID;
            ret = stAttrInfo.pack(nAttrID_14, ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer,int size, ref int usedSize, UInt32 cutVer)
        {
          
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref readBuf,cutVer);
            usedSize = readBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

              
            // The id must be read first, since the next call needs it to choose how to read
            // stAttrInfo.
            ret = srcBuf.readInt32(ref this.iAttrID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // The selector comes from the id just read, so the wire id decides the nested layout;
            // an id the nested type does not accept makes that call's error the result here.
            Int64 nAttrID_14 = iAttrID;
            ret = stAttrInfo.unpack(nAttrID_14, ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
          
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref readBuf, cutVer);
            usedSize = readBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

              
            ret = srcBuf.readInt32(ref this.iAttrID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Load passes the same selector, with the reader already switched by disableEndian
            // above.
            Int64 nAttrID_14 = iAttrID;
            ret = stAttrInfo.load(nAttrID_14, ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            return ret;

        }


        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf,indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttrID]", "{0:d}", this.iAttrID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttrInfo]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            // Both branches pass the same selector; they differ only in whether the indent grows
            // for the nested dump.
            if (0 > indent)
            {
                Int64 nAttrID_14 = iAttrID;
                ret = stAttrInfo.visualize(nAttrID_14, ref destBuf, indent, separator);
            }
            else
            {
                Int64 nAttrID_14 = iAttrID;
                ret = stAttrInfo.visualize(nAttrID_14, ref destBuf,indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }


            return ret;
        }


        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = getSizeInfo(destBuf,ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every reader, like the other records here.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

}

#endregion

#region merged file 3\MirroRolePropAttrData.cs

/// <summary>
/// Counted list of attribute pairs: a 4-byte count followed by that many AttrPairInfo entries, with
/// room for 512.
/// </summary>
public class MirroRolePropAttrData:IPackable, IUnpackable, tsf4g_csharp_interface{

        public Int32 iPropAttrCnt;     /* id=0,size=4. */

        /// <summary>
        /// Constructed with 512 entries; pack and unpack touch only the first iPropAttrCnt, load
        /// reads all 512.
        /// </summary>
        public AttrPairInfo[] astPropAttr;     /* size: 表示实际有效的属性个数  size: iPropAttrCnt  */
        /// <summary>
        /// Both bounds are 1, so every accepted or clamped cut version becomes 1 here.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public MirroRolePropAttrData()
        {
            // All 512 slots are filled at construction so no index under the count is null.
            this.astPropAttr = new AttrPairInfo[512];
            for (int i_1 = 0; i_1 < 512; i_1++) {
                this.astPropAttr[i_1] = new AttrPairInfo();
            }
        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer,int size, ref int usedSize, UInt32 cutVer)
        {
          
            if ((buffer == null) || (buffer.GetLength(0) == 0) ||(size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType ret = pack(ref writeBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = writeBuf.getBeginPtr();
                usedSize = writeBuf.getUsedSize();
            }
            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

              
            // The count is written before its checks, so a negative or oversized count still
            // leaves four bytes in the writer when the error returns.
            ret = destBuf.writeInt32(this.iPropAttrCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            
            // Negative counts get their own error code, separate from the too-large case.
            if (0 > this.iPropAttrCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // Upper bound matches the 512 slots from the constructor; a count of 0 writes only the
            // count itself.
            if (512 < this.iPropAttrCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Protects against an array assigned from outside that is shorter than the count.
            if (this.astPropAttr.Length < iPropAttrCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            for (int i_1 = 0; i_1 < iPropAttrCnt; i_1++){
                
                ret = astPropAttr[i_1].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }

            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer,int size, ref int usedSize, UInt32 cutVer)
        {
          
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref readBuf,cutVer);
            usedSize = readBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

              
            // Count is read and stored first; the two range checks that follow leave the field
            // holding the read value when they fail.
            ret = srcBuf.readInt32(ref this.iPropAttrCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            
            if (0 > this.iPropAttrCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (512 < this.iPropAttrCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Replaces the array only when it is too short, with exactly iPropAttrCnt fresh
            // entries; for example count 600 never reaches here because it fails the check above.
            if (this.astPropAttr.Length < this.iPropAttrCnt)
            {
                this.astPropAttr = new AttrPairInfo[this.iPropAttrCnt];
                for (int i_1 = 0; i_1 < this.iPropAttrCnt; i_1++) {
                    this.astPropAttr[i_1] = new AttrPairInfo();
                }
            }

            // Only the counted entries are read; slots past the count keep their earlier contents.
            for (int i_1 = 0; i_1 < iPropAttrCnt; i_1++){
                
                ret = astPropAttr[i_1].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }

            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
          
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref readBuf, cutVer);
            usedSize = readBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

              
            // The count is stored as read and not range-checked here, because the loop below reads
            // all 512 slots regardless of it.
            ret = srcBuf.readInt32(ref this.iPropAttrCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Restores a full 512-entry array if a shorter one was assigned, since the
            // fixed-layout read needs every slot.
            if (this.astPropAttr.Length < 512)
            {
                this.astPropAttr = new AttrPairInfo[512];
                for (int i_1 = 0; i_1 < 512; i_1++) {
                    this.astPropAttr[i_1] = new AttrPairInfo();
                }
            }
            // Reads all 512 entries in order, so the loaded record has a fixed length: 4 bytes of
            // count plus 512 AttrPairInfo images.
            for (int i_1 = 0; i_1 < 512; i_1++){
                
                ret = astPropAttr[i_1].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }

            return ret;

        }


        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf,indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPropAttrCnt]", "{0:d}", this.iPropAttrCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

			
            // Same bounds as pack and unpack; a failing count ends the dump after the count line.
            if (0 > this.iPropAttrCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (512 < this.iPropAttrCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Prints only the counted entries, each with its index label, skipping any null slot.
            for (int i_1 = 0; i_1 < this.iPropAttrCnt; i_1++)
            {
                if (null == this.astPropAttr[i_1])
                {
                    continue;
                }

                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPropAttr]", i_1, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
                if (0 > indent)
                {
                    ret = astPropAttr[i_1].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astPropAttr[i_1].visualize(ref destBuf,indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

            }

            return ret;
        }


        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = getSizeInfo(destBuf,ref sizeInfo);
            return ret;
        }

        /// <summary>
        /// Returns the same fixed code as the other records; no reading is done.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

}

#endregion
}
