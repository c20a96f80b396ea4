/*
 * Defines three record types that write themselves field by field into TDR write buffers, read
 * themselves back from read buffers, and render as indented text. Each operation comes as a pair:
 * a byte-array wrapper that checks the arguments and builds a TdrWriteBuf, TdrReadBuf or
 * TdrVisualBuf, and an overload that works on that buffer object so a parent can stream its
 * children into the same buffer. CountryDBNanmanData owns an array of CountryNanmanSignUpData and
 * calls their pack, unpack, load and visualize after its own fields, passing its version number
 * down. Every pack, unpack and load first clamps the requested cut version to the type's range,
 * and StartSeal is only in the layout from version 5.
 */
using System;
using net;

namespace net
{
    /// <summary>
    /// One sign-up entry made of six scalar fields in a fixed order. Because BASEVERSION and
    /// CURRVERSION are both 4, no field depends on the version and the layout is the same for every
    /// accepted cutVer.
    /// </summary>
    public class CountryNanmanSignUpData : IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        public ulong RoleID;
        public long FightingPower;
        public int SignUp;
        public int Level;
        public int SignUpCost;
        public sbyte SelectedType;
        /// <summary>
        /// With both bounds at 4, a cutVer of 0 or anything at or above 4 ends up as 4, while 1, 2
        /// or 3 is rejected with TDR_ERR_CUTVER_TOO_SMALL.
        /// </summary>
        public static readonly uint BASEVERSION = 4;
        public static readonly uint CURRVERSION = 4;

        public CountryNanmanSignUpData()
        {
        }

        /// <summary>
        /// Does nothing and reports success; the fields keep their C# zero defaults.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }


        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
        /// only assigned when packing succeeds, so after a failure usedSize still holds the
        /// caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
        	
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
	        TdrError.ErrorType ret = pack(ref destBuf,cutVer);
		    if(TdrError.ErrorType.TDR_NO_ERROR == ret)
		    {
			    // The caller's reference is replaced by the array the write buffer reports as its
			    // start, so callers should keep using the returned buffer rather than their old
			    // reference.
			    buffer = destBuf.getBeginPtr();
			    usedSize = destBuf.getUsedSize();
		    }
		    return ret;        	
        }

	    /// <summary>
	    /// Writes the fields in declaration order and stops at the first failing write, leaving the
	    /// earlier fields already in destBuf. This order must stay identical to unpack and load, or
	    /// the two sides will read the wrong bytes into the wrong fields.
	    /// </summary>
	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
        	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
	        // 0 means "use the current version", and anything newer than this type knows is
	        // clamped down. For example, a parent passing 5 is treated here as 4.
	        if (cutVer == 0 || CURRVERSION < cutVer)
		        cutVer = CURRVERSION;

	        // After clamping, only a nonzero cutVer below BASEVERSION can reach this error.
	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = destBuf.writeUInt64(this.RoleID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = destBuf.writeInt64(this.FightingPower);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = destBuf.writeInt32(this.SignUp);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = destBuf.writeInt32(this.Level);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = destBuf.writeInt32(this.SignUpCost);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        // SelectedType is an sbyte, so it goes through the signed one-byte writer.
	        ret = destBuf.writeInt8(this.SelectedType);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        return ret;
        }

        /// <summary>
        /// Same argument checks as pack, but usedSize is assigned even when unpacking fails, so it
        /// reports how far the reader got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
        	
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
		    usedSize = srcBuf.getUsedSize();
		        	
	        return ret;
        }

	    /// <summary>
	    /// Reads the fields in the same order pack writes them. On failure, fields read before the
	    /// error hold new values and the rest keep whatever they held before the call.
	    /// </summary>
	    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
	        if (cutVer == 0 || CURRVERSION < cutVer)
		        cutVer = CURRVERSION;

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = srcBuf.readUInt64(ref RoleID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt64(ref FightingPower);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref SignUp);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref Level);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref SignUpCost);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt8(ref SelectedType);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        return ret;
        }

	    /// <summary>
	    /// Same checks and usedSize handling as the unpack wrapper, but delegates to load.
	    /// </summary>
	    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType ret = load(ref srcBuf,cutVer);
		    usedSize = srcBuf.getUsedSize();

	        return ret;
        }

        /// <summary>
        /// Performs the same reads as unpack but first calls disableEndian on srcBuf. Since srcBuf
        /// is passed by ref, the call is made on the caller's reader itself and not on a copy.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        srcBuf.disableEndian();

	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (cutVer == 0 || CURRVERSION < cutVer)
		        cutVer = CURRVERSION;

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = srcBuf.readUInt64(ref RoleID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt64(ref FightingPower);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref SignUp);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref Level);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref SignUpCost);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt8(ref SelectedType);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        return ret;
        }


	    /// <summary>
	    /// Builds a fresh TdrVisualBuf and copies its text into buffer whatever the result. If a
	    /// field fails to print, buffer holds the lines printed up to that point.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
	        TdrVisualBuf destBuf = new TdrVisualBuf();
	        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
	        buffer = destBuf.getVisualBuf();
	        return ret;
        }

        /// <summary>
        /// Prints one labelled line per field in declaration order. The numeric fields use "{0:d}",
        /// while the one-byte SelectedType uses "0x{0:x2}".
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[RoleID]", "{0:d}", this.RoleID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[FightingPower]", "{0:d}", this.FightingPower);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[SignUp]", "{0:d}", this.SignUp);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[Level]", "{0:d}", this.Level);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[SignUpCost]", "{0:d}", this.SignUpCost);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[SelectedType]", "0x{0:x2}", this.SelectedType);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        return ret;
        }

	    /// <summary>
	    /// Validates length and size, then delegates. The overload always returns
	    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so this method returns either that error or the
	    /// invalid-buffer error and never writes sizeInfo.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
        {
	        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

	        return ret;
        }

        /// <summary>
        /// This type has no size field configured, so the method returns an error and leaves
        /// sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }


    /// <summary>
    /// Country-level record: a run of scalar fields, then SignUpCount, then that many
    /// CountryNanmanSignUpData entries. Its version range is 4 to 5, and version 5 adds StartSeal.
    /// </summary>
    public class CountryDBNanmanData : IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        /// <summary>
        /// Written and read as an unsigned byte and printed in hex.
        /// </summary>
        public byte CountryID;
        public byte NanmanStat;
        public int StatTime;
        public int StatEndTime;
        public int StartSeal;
        public int KingBid;
        public int KingBidTime;
        /// <summary>
        /// Signed byte, printed in hex by visualize.
        /// </summary>
        public sbyte IsLeader;
        public int DestWorldID;
        public int SrcWorldID;
        /// <summary>
        /// Only serialized and printed; no code in this class compares SignUpCount against it.
        /// </summary>
        public int MaxSignUpCount;
        /// <summary>
        /// Number of leading SignUpList entries that pack, unpack and visualize handle. pack and
        /// unpack require it to be between 0 and 512, and pack also requires it not to exceed
        /// SignUpList.Length.
        /// </summary>
        public int SignUpCount;
        /// <summary>
        /// Holds 512 entries after construction. Entries past SignUpCount are ignored by pack,
        /// unpack and visualize, but load always reads all 512.
        /// </summary>
        public CountryNanmanSignUpData[] SignUpList;
        public static readonly uint BASEVERSION = 4;
        public static readonly uint CURRVERSION = 5;
        /// <summary>
        /// StartSeal is written or read only when the clamped cutVer is at least this value.
        /// </summary>
        public static readonly uint VERSION_StartSeal = 5;

        /// <summary>
        /// Preallocates 512 non-null entries so that unpack and load can fill them in place for any
        /// count the range checks accept.
        /// </summary>
        public CountryDBNanmanData()
        {
            SignUpList = new CountryNanmanSignUpData[512];
            for (int i = 0; i < 512; i++)
            {
                SignUpList[i] = new CountryNanmanSignUpData();
            }
        }

        /// <summary>
        /// Does nothing and reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }


        /// <summary>
        /// Same contract as the other pack wrappers: buffer and usedSize change only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
        	
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
	        TdrError.ErrorType ret = pack(ref destBuf,cutVer);
		    if(TdrError.ErrorType.TDR_NO_ERROR == ret)
		    {
			    buffer = destBuf.getBeginPtr();
			    usedSize = destBuf.getUsedSize();
		    }
		    return ret;        	
        }

	    /// <summary>
	    /// Worked example: cutVer 0 becomes 5 and StartSeal is written. cutVer 4 skips StartSeal.
	    /// In both cases each entry is packed with the same cutVer, which CountryNanmanSignUpData
	    /// clamps to its own 4.
	    /// </summary>
	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
        	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
	        if (cutVer == 0 || CURRVERSION < cutVer)
		        cutVer = CURRVERSION;

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = destBuf.writeUInt8(this.CountryID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = destBuf.writeUInt8(this.NanmanStat);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = destBuf.writeInt32(this.StatTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = destBuf.writeInt32(this.StatEndTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        // Version gate. unpack and load must apply the same test, or every field after this
	        // point shifts.
	        if (VERSION_StartSeal <= cutVer)
	        {
		        ret = destBuf.writeInt32(this.StartSeal);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			        return ret;	
            }

	        ret = destBuf.writeInt32(this.KingBid);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = destBuf.writeInt32(this.KingBidTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = destBuf.writeInt8(this.IsLeader);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = destBuf.writeInt32(this.DestWorldID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = destBuf.writeInt32(this.SrcWorldID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = destBuf.writeInt32(this.MaxSignUpCount);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = destBuf.writeInt32(this.SignUpCount);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        // The count is checked in this order: negative gives TDR_ERR_MINUS_REFER_VALUE, above
	        // 512 gives TDR_ERR_REFER_SURPASS_COUNT, and larger than the array gives
	        // TDR_ERR_VAR_ARRAY_CONFLICT. For example, 600 fails the second check, and 300 with a
	        // 200-element array fails the third.
	        if (0 > this.SignUpCount)
	        {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }

	        if (512 < this.SignUpCount)
	        {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        if (this.SignUpList.Length < this.SignUpCount)
	        {
		        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
	        }

	        // Packs only the first SignUpCount entries, each into the same destBuf and with the
	        // clamped cutVer. The first entry that fails aborts the whole pack.
	        for (int i = 0; i < this.SignUpCount; i++) 
	        {
		        ret = this.SignUpList[i].pack(ref destBuf,cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			        return ret;
	        }
	        return ret;
        }

        /// <summary>
        /// usedSize is assigned even on failure, reporting how far the reader got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
        	
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
		    usedSize = srcBuf.getUsedSize();
		        	
	        return ret;
        }

	    /// <summary>
	    /// Reads the same sequence pack writes, including the version-gated StartSeal, then reads
	    /// SignUpCount entries into the existing array where possible.
	    /// </summary>
	    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
	        if (cutVer == 0 || CURRVERSION < cutVer)
		        cutVer = CURRVERSION;

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = srcBuf.readUInt8(ref CountryID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readUInt8(ref NanmanStat);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref StatTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref StatEndTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        // With cutVer 4 the stream has no StartSeal, so it is set to 0 rather than keeping a
	        // value from an earlier use of this object.
	        if (VERSION_StartSeal <= cutVer)
	        {
		        ret = srcBuf.readInt32(ref StartSeal);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			        return ret;
	        }
	        else
	        {
		        StartSeal = 0;
	        }

	        ret = srcBuf.readInt32(ref KingBid);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref KingBidTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt8(ref IsLeader);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref DestWorldID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref SrcWorldID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref MaxSignUpCount);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref SignUpCount);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        // The count is checked before the array is touched. On either error return,
	        // SignUpCount already holds the value that was read, while SignUpList is unchanged.
	        if (0 > this.SignUpCount)
	        {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }
        	
	        if (512 < this.SignUpCount)
	        {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        // The array is only reallocated when it is too short. With the 512-element array from
	        // the constructor, this only happens if SignUpList was replaced by a shorter array.
	        // When the array is reused, entries past SignUpCount keep their old contents.
	        if (this.SignUpList.Length < this.SignUpCount)
	        {
                this.SignUpList = new CountryNanmanSignUpData[this.SignUpCount];
                for (int i = 0; i < this.SignUpCount; i++)
                {
                    SignUpList[i] = new CountryNanmanSignUpData();
                }
	        }

	        // Each entry reads from the same srcBuf in turn, so entries must appear back to back
	        // in the stream in index order.
	        for (int i = 0; i < this.SignUpCount; i++) 
	        {
		        ret = this.SignUpList[i].unpack(ref srcBuf,cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			        return ret;
	        }
	        return ret;
        }

	    /// <summary>
	    /// Same checks as the unpack wrapper, then delegates to the load overload; usedSize is
	    /// assigned even on failure.
	    /// </summary>
	    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType ret = load(ref srcBuf,cutVer);
		    usedSize = srcBuf.getUsedSize();

	        return ret;
        }

        /// <summary>
        /// Differs from unpack in three ways: it calls disableEndian first, it does not range-check
        /// SignUpCount, and it always reads exactly 512 entries. The input must therefore carry the
        /// full fixed-size array whatever the count says.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        srcBuf.disableEndian();

	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (cutVer == 0 || CURRVERSION < cutVer)
		        cutVer = CURRVERSION;

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = srcBuf.readUInt8(ref CountryID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readUInt8(ref NanmanStat);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref StatTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref StatEndTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        // Same StartSeal gate and zero default as unpack.
	        if (VERSION_StartSeal <= cutVer)
	        {
		        ret = srcBuf.readInt32(ref StartSeal);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			        return ret;
	        }
	        else
	        {
		        StartSeal = 0;
	        }

	        ret = srcBuf.readInt32(ref KingBid);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref KingBidTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt8(ref IsLeader);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref DestWorldID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref SrcWorldID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref MaxSignUpCount);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readInt32(ref SignUpCount);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

            // Makes sure there are at least 512 entries to load into. A longer array is kept as it
            // is.
            if (this.SignUpList.Length < 512)
            {
                this.SignUpList = new CountryNanmanSignUpData[512];
                for (int i = 0; i < 512; i++)
                {
                    SignUpList[i] = new CountryNanmanSignUpData();
                }	
            }

	        // Every one of the 512 entries is read with load rather than unpack, so each entry
	        // calls disableEndian again on the same reader before reading its fields.
	        for (int i = 0; i < 512; i++) 
	        {
		        ret = this.SignUpList[i].load(ref srcBuf,cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			        return ret;
	        }
	        return ret;
        }


	    /// <summary>
	    /// Text is copied out even after a failure, so buffer may hold partial output.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
	        TdrVisualBuf destBuf = new TdrVisualBuf();
	        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
	        buffer = destBuf.getVisualBuf();
	        return ret;
        }

        /// <summary>
        /// Prints every scalar field, including StartSeal whatever the version, then a header and
        /// the fields of each entry up to SignUpCount.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        ret = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[CountryID]", "0x{0:x2}", this.CountryID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[NanmanStat]", "0x{0:x2}", this.NanmanStat);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[StatTime]", "{0:d}", this.StatTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[StatEndTime]", "{0:d}", this.StatEndTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[StartSeal]", "{0:d}", this.StartSeal);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[KingBid]", "{0:d}", this.KingBid);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[KingBidTime]", "{0:d}", this.KingBidTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[IsLeader]", "0x{0:x2}", this.IsLeader);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[DestWorldID]", "{0:d}", this.DestWorldID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[SrcWorldID]", "{0:d}", this.SrcWorldID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[MaxSignUpCount]", "{0:d}", this.MaxSignUpCount);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[SignUpCount]", "{0:d}", this.SignUpCount);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        // Range checks run after SignUpCount has been printed, so output that ends in an error
	        // still shows the offending count.
	        if (0 > this.SignUpCount)
	        {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }

	        if (512 < this.SignUpCount)
	        {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        for (int i = 0; i < this.SignUpCount; i++)
	        {
		        // A null entry is skipped without printing its header line.
		        if(null != this.SignUpList[i])
		        {
                    // Prints the per-entry header using the printVariable overload that takes the
                    // index i and a bool.
                    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[SignUpList]", i, true);
			        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				        return ret;

			        // A negative indent is passed to the children unchanged; otherwise they are
			        // printed one level deeper. For example, indent 0 prints the entries at indent
			        // 1.
			        if (0 > indent)
			        {
				        ret = this.SignUpList[i].visualize(ref destBuf, indent, separator);
			        }
			        else
			        {
				        ret = this.SignUpList[i].visualize(ref destBuf, indent+1, separator);
			        }
                    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				        return ret;
		        }			
	        }
	        return ret;
        }

	    /// <summary>
	    /// Validates length and size, then delegates to the overload, which always reports
	    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
	        if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

	        return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Small fixed record of three scalars. BASEVERSION and CURRVERSION are both 4, so the layout
    /// never depends on cutVer.
    /// </summary>
    public class NanmanAttackPointRecord : IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        public int iCalcTime;
        /// <summary>
        /// Unsigned 64-bit value, written with writeUInt64 and printed with "{0:d}".
        /// </summary>
        public UInt64 ullAttackPointSum;
        public UInt32 dwSamplePlayerNum;
        public static readonly uint BASEVERSION = 4;
        public static readonly uint CURRVERSION = 4;

        public NanmanAttackPointRecord()
        {
        }

        /// <summary>
        /// Does nothing and reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }


        /// <summary>
        /// buffer and usedSize are updated only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
        	
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
	        TdrError.ErrorType ret = pack(ref destBuf,cutVer);
		    if(TdrError.ErrorType.TDR_NO_ERROR == ret)
		    {
			    buffer = destBuf.getBeginPtr();
			    usedSize = destBuf.getUsedSize();
		    }
		    return ret;        	
        }

	    /// <summary>
	    /// Writes iCalcTime, ullAttackPointSum and dwSamplePlayerNum in that order. unpack and load
	    /// read them back in the same order.
	    /// </summary>
	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
        	TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
	        if (cutVer == 0 || CURRVERSION < cutVer)
		        cutVer = CURRVERSION;

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = destBuf.writeInt32(this.iCalcTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = destBuf.writeUInt64(this.ullAttackPointSum);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = destBuf.writeUInt32(this.dwSamplePlayerNum);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        return ret;
        }

        /// <summary>
        /// usedSize is assigned even on failure, reporting how far the reader got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
        	
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
		    usedSize = srcBuf.getUsedSize();
		        	
	        return ret;
        }

	    /// <summary>
	    /// On a failed read, fields not yet reached keep their previous values.
	    /// </summary>
	    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
	        if (cutVer == 0 || CURRVERSION < cutVer)
		        cutVer = CURRVERSION;

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = srcBuf.readInt32(ref iCalcTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readUInt64(ref ullAttackPointSum);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readUInt32(ref dwSamplePlayerNum);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        return ret;
        }

	    /// <summary>
	    /// Same checks and usedSize handling as the unpack wrapper, but delegates to load.
	    /// </summary>
	    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType ret = load(ref srcBuf,cutVer);
		    usedSize = srcBuf.getUsedSize();

	        return ret;
        }

        /// <summary>
        /// Same three reads as unpack, preceded by a disableEndian call made on the caller's
        /// reader.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        srcBuf.disableEndian();

	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (cutVer == 0 || CURRVERSION < cutVer)
		        cutVer = CURRVERSION;

	        if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        ret = srcBuf.readInt32(ref iCalcTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readUInt64(ref ullAttackPointSum);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = srcBuf.readUInt32(ref dwSamplePlayerNum);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        return ret;
        }


	    /// <summary>
	    /// Text is returned even if printing stopped early.
	    /// </summary>
	    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
	        TdrVisualBuf destBuf = new TdrVisualBuf();
	        TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
	        buffer = destBuf.getVisualBuf();
	        return ret;
        }

        /// <summary>
        /// Prints the three fields with "{0:d}" in declaration order and stops at the first
        /// failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
	        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCalcTime]", "{0:d}", this.iCalcTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullAttackPointSum]", "{0:d}", this.ullAttackPointSum);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSamplePlayerNum]", "{0:d}", this.dwSamplePlayerNum);
	        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		        return ret;

	        return ret;
        }

	    /// <summary>
	    /// Returns either the invalid-buffer error or, from the overload,
	    /// TDR_ERR_HAVE_NOT_SET_SIZEINFO. sizeInfo is never assigned.
	    /// </summary>
	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
	        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	        {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
	        TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

	        return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
        {
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

}
