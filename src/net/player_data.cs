/*
 * Two record types that write their fields into TDR write buffers and read them back in one fixed
 * field order, with printing to text for inspection. Every pack, unpack and load entry first
 * clamps cutVer: 0 or anything above CURRVERSION becomes CURRVERSION. Fields tied to a later
 * version constant are written or read only when cutVer reaches that constant; when they are
 * skipped on reading, they are reset instead. pack and unpack put each variable array on the wire
 * as a 16-bit count followed by that many nodes, while load always reads all 128 slots of each
 * array. The byte-array overloads only check the buffer, wrap it, delegate to the buffer overloads
 * and report how many bytes were used.
 */
namespace net
{
/// <summary>
/// Player record with scalar fields, three node arrays of 128 slots each paired with a count field,
/// and two nested records. Two of its fields exist only from a given version on.
/// </summary>
public  class PlayerSnsData : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// The version constants define the range that cutVer is clamped into, so with these values the
	/// effective cutVer is always between 1 and 13.
	/// </summary>
	public  static readonly uint BASEVERSION = 1;
	public  static readonly uint CURRVERSION = 13;
	/// <summary>
	/// A field is included when the effective cutVer is at least its constant. For example, cutVer
	/// 4 includes iLastStartGameCenterTm but not stRecallLossFriendData, which needs 13.
	/// </summary>
	public  static readonly uint VERSION_iLastStartGameCenterTm = 4;
	public  static readonly uint VERSION_stRecallLossFriendData = 13;
	public 		int	iSnsVipFlag;
	public 		int	iXinYueLevel;
	public 		byte	bStartGameFlag;
	public 		byte	bUsedStartGameCenterFlag;
	public 		int	iLastUpdateAccountUidTm;
	public 		long	llLastUpdateFightPower;
	/// <summary>
	/// Number of leading entries of astSendGiftInfo that pack, unpack and visualize use. Those
	/// methods reject values below 0 or above 128; load reads it but does not check it.
	/// </summary>
	public 		short	iSendGiftCnt;
	public 		DBSnsSendGiftNode[]	astSendGiftInfo;
	public 		short	iRecevieGiftCnt;
	public 		DBSnsReceiveGiftNode[]	astRecevieGiftInfo;
	public 		short	iSnsFriendCnt;
	public 		DBSnsFriendNode[]	astFriendInfo;
	public 		VipAwardData	stVipAwardData;
	public 		int	iTodayReceiveGiftNum;
	public 		byte	bXinYueDotClick;
	public 		int	iLastStartGameCenterTm;
	public 		DBRecallLossFriendData	stRecallLossFriendData;
	
	/// <summary>
	/// Fills every slot of all three arrays and both nested records, so any index up to 127 can be
	/// packed, loaded or printed without a null check. The size 128 matches the count limit that
	/// pack and unpack enforce.
	/// </summary>
	public PlayerSnsData()
	{
		astSendGiftInfo = new DBSnsSendGiftNode[128];
		for( int i=0; i<128; ++i)
			astSendGiftInfo[i]=new DBSnsSendGiftNode();

		astRecevieGiftInfo = new DBSnsReceiveGiftNode[128];
		for( int i=0; i<128; ++i)
			astRecevieGiftInfo[i]=new DBSnsReceiveGiftNode();

		astFriendInfo = new DBSnsFriendNode[128];
		for( int i=0; i<128; ++i)
			astFriendInfo[i]=new DBSnsFriendNode();

		stVipAwardData=new VipAwardData();

		stRecallLossFriendData=new DBRecallLossFriendData();

	}
	/// <summary>
	/// Reports success and changes no field, so it does not reset an instance that already holds
	/// data.
	/// </summary>
	public  TdrError.ErrorType construct()
	{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR; 
		return ret;
	}

	/// <summary>
	/// Rejects a null or empty array, or a size larger than the array, before wrapping it in a
	/// TdrWriteBuf limited to size bytes. buffer and usedSize are updated only when packing
	/// succeeds; on any error usedSize keeps whatever value the caller passed in.
	/// </summary>
	public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0)||(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
		 TdrError.ErrorType ret = pack(ref hostBuf, cutVer);
		if( TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			buffer = hostBuf.getBeginPtr();
			usedSize =hostBuf.getUsedSize();
		}

		return ret;
	}
	
	
	/// <summary>
	/// The order of the writes below is the wire layout, and unpack must read in exactly the same
	/// order. Clamping example: cutVer 0 or 20 becomes 13, while cutVer 5 stays 5 and leaves out
	/// stRecallLossFriendData.
	/// </summary>
	public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if( 0 == cutVer || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = destBuf.writeInt32(iSnsVipFlag);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = destBuf.writeInt32(iXinYueLevel);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = destBuf.writeUInt8(bStartGameFlag);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = destBuf.writeUInt8(bUsedStartGameCenterFlag);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = destBuf.writeInt32(iLastUpdateAccountUidTm);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = destBuf.writeInt64(llLastUpdateFightPower);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		// The count is written before it is range-checked. If the count is then rejected, its
		// bytes are already in destBuf when the error returns.
		ret = destBuf.writeInt16(iSendGiftCnt);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		if (0 > iSendGiftCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (128 < iSendGiftCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// The count can be in range while the array has been replaced by a shorter one, for
		// example by unpack, which allocates exactly count slots. In that case packing stops here
		// instead of indexing past the end.
		if (astSendGiftInfo.Length < iSendGiftCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		// Only the first iSendGiftCnt entries go on the wire. For example, a count of 3 produces
		// the 16-bit count and then three nodes, and slots 3 to 127 are not written.
		for(int i = 0; i < iSendGiftCnt; ++ i)
		{
			ret = astSendGiftInfo[i].pack(ref destBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}
		ret = destBuf.writeInt16(iRecevieGiftCnt);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		if (0 > iRecevieGiftCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (128 < iRecevieGiftCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		if (astRecevieGiftInfo.Length < iRecevieGiftCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		for(int i = 0; i < iRecevieGiftCnt; ++ i)
		{
			ret = astRecevieGiftInfo[i].pack(ref destBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}
		ret = destBuf.writeInt16(iSnsFriendCnt);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		if (0 > iSnsFriendCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (128 < iSnsFriendCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		if (astFriendInfo.Length < iSnsFriendCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		for(int i = 0; i < iSnsFriendCnt; ++ i)
		{
			ret = astFriendInfo[i].pack(ref destBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}
		// The nested records receive the same clamped cutVer, so they apply their own version
		// gates against the same number.
		ret = stVipAwardData.pack(ref destBuf, cutVer);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = destBuf.writeInt32(iTodayReceiveGiftNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = destBuf.writeUInt8(bXinYueDotClick);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		// Below version 4 this field is left out entirely rather than written as zero. The reader
		// must use the same cutVer, or every later field would shift.
		if( VERSION_iLastStartGameCenterTm <= cutVer )
		{
			ret = destBuf.writeInt32(iLastStartGameCenterTm);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}

		// This nested record is present only at version 13, which is CURRVERSION, so any cutVer
		// from 1 to 12 drops it from the output.
		if( VERSION_stRecallLossFriendData <= cutVer )
		{
			ret = stRecallLossFriendData.pack(ref destBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}

		return ret;
	}
	
	/// <summary>
	/// usedSize is set whether or not unpacking succeeded, so after an error it shows how far
	/// reading got.
	/// </summary>
	public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0)||(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
		 TdrError.ErrorType ret = unpack(ref hostBuf, cutVer);
		usedSize = hostBuf.getUsedSize();
		return ret;
	}
	
	/// <summary>
	/// Reverses pack field by field, overwriting the current instance in place. A failure partway
	/// through leaves the fields read so far updated and the rest holding their old values.
	/// </summary>
	public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readInt32(ref iSnsVipFlag);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readInt32(ref iXinYueLevel);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readUInt8(ref bStartGameFlag);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readUInt8(ref bUsedStartGameCenterFlag);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readInt32(ref iLastUpdateAccountUidTm);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readInt64(ref llLastUpdateFightPower);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readInt16(ref iSendGiftCnt);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		// The count is checked before the array is touched, so a negative or oversized value read
		// from the wire never drives allocation or the loop.
		if (0 > iSendGiftCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (128 < iSendGiftCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// The array is grown only when it is shorter than the count, and then to exactly the
		// count. It is never shrunk, so slots past the count keep their earlier contents.
		if (astSendGiftInfo.Length < iSendGiftCnt)
		{
			astSendGiftInfo = new DBSnsSendGiftNode[iSendGiftCnt];
			for( int i=0; i<iSendGiftCnt; ++i)
				astSendGiftInfo[i]=new DBSnsSendGiftNode();
		}
		// Each node unpacks itself from the shared buffer, advancing it for the next node and for
		// the next field.
		for(int i = 0; i < iSendGiftCnt; ++ i)
		{
			ret = astSendGiftInfo[i].unpack(ref srcBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}
		ret = srcBuf.readInt16(ref iRecevieGiftCnt);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		if (0 > iRecevieGiftCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (128 < iRecevieGiftCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		if (astRecevieGiftInfo.Length < iRecevieGiftCnt)
		{
			astRecevieGiftInfo = new DBSnsReceiveGiftNode[iRecevieGiftCnt];
			for( int i=0; i<iRecevieGiftCnt; ++i)
				astRecevieGiftInfo[i]=new DBSnsReceiveGiftNode();
		}
		for(int i = 0; i < iRecevieGiftCnt; ++ i)
		{
			ret = astRecevieGiftInfo[i].unpack(ref srcBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}
		ret = srcBuf.readInt16(ref iSnsFriendCnt);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		if (0 > iSnsFriendCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (128 < iSnsFriendCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		if (astFriendInfo.Length < iSnsFriendCnt)
		{
			astFriendInfo = new DBSnsFriendNode[iSnsFriendCnt];
			for( int i=0; i<iSnsFriendCnt; ++i)
				astFriendInfo[i]=new DBSnsFriendNode();
		}
		for(int i = 0; i < iSnsFriendCnt; ++ i)
		{
			ret = astFriendInfo[i].unpack(ref srcBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}
		ret = stVipAwardData.unpack(ref srcBuf, cutVer);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readInt32(ref iTodayReceiveGiftNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readUInt8(ref bXinYueDotClick);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		// When the version leaves this field out of the stream, it is set to 0 so that a value
		// from an earlier read does not remain.
		if( VERSION_iLastStartGameCenterTm <= cutVer )
		{
			ret = srcBuf.readInt32(ref iLastStartGameCenterTm);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}
		else
		{
			iLastStartGameCenterTm = 0;
		}

		// When this record is absent from the stream, its construct is called instead, and any
		// error from that is returned like a read error.
		if( VERSION_stRecallLossFriendData <= cutVer )
		{
			ret = stRecallLossFriendData.unpack(ref srcBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}
		else
		{
			ret = stRecallLossFriendData.construct();
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
		}


		return ret;
	}
	
	/// <summary>
	/// Same checks and wrapping as the unpack overload. usedSize is again set even when load fails.
	/// </summary>
	public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0)||(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
		 TdrError.ErrorType ret = load(ref hostBuf, cutVer);
		usedSize = hostBuf.getUsedSize();
		return ret;
	}
	
	/// <summary>
	/// Uses a different layout from unpack: each array is read as all 128 nodes whatever its count
	/// says, and the counts are stored without range checks. For example, a count of 3 still
	/// consumes 128 send-gift nodes.
	/// </summary>
	public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Called once before any read. The same srcBuf is passed to every nested load, so its
		// effect carries through the whole record.
		srcBuf.disableEndian();
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readInt32(ref iSnsVipFlag);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readInt32(ref iXinYueLevel);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readUInt8(ref bStartGameFlag);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readUInt8(ref bUsedStartGameCenterFlag);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readInt32(ref iLastUpdateAccountUidTm);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readInt64(ref llLastUpdateFightPower);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readInt16(ref iSendGiftCnt);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		// An array that unpack shrank to its count is rebuilt at 128 slots here, because the loop
		// below always visits all 128.
		if (astSendGiftInfo.Length < 128)
		{
			astSendGiftInfo = new DBSnsSendGiftNode[128];
			for( int i=0; i<128; ++i)
				astSendGiftInfo[i]=new DBSnsSendGiftNode();
		}
		// Every slot is loaded, including those past iSendGiftCnt, so the stream must hold 128
		// nodes of this type before iRecevieGiftCnt.
		for(int i = 0; i < 128; ++ i)
		{
			ret = astSendGiftInfo[i].load(ref srcBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}
		ret = srcBuf.readInt16(ref iRecevieGiftCnt);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		if (astRecevieGiftInfo.Length < 128)
		{
			astRecevieGiftInfo = new DBSnsReceiveGiftNode[128];
			for( int i=0; i<128; ++i)
				astRecevieGiftInfo[i]=new DBSnsReceiveGiftNode();
		}
		for(int i = 0; i < 128; ++ i)
		{
			ret = astRecevieGiftInfo[i].load(ref srcBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}
		ret = srcBuf.readInt16(ref iSnsFriendCnt);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		if (astFriendInfo.Length < 128)
		{
			astFriendInfo = new DBSnsFriendNode[128];
			for( int i=0; i<128; ++i)
				astFriendInfo[i]=new DBSnsFriendNode();
		}
		for(int i = 0; i < 128; ++ i)
		{
			ret = astFriendInfo[i].load(ref srcBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}
		ret = stVipAwardData.load(ref srcBuf, cutVer);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readInt32(ref iTodayReceiveGiftNum);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readUInt8(ref bXinYueDotClick);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		// The version gates and defaults match unpack, so load and unpack differ only in the
		// endian call and in how the arrays are read.
		if( VERSION_iLastStartGameCenterTm <= cutVer )
		{
			ret = srcBuf.readInt32(ref iLastStartGameCenterTm);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}
		else
		{
			iLastStartGameCenterTm = 0;
		}

		if( VERSION_stRecallLossFriendData <= cutVer )
		{
			ret = stRecallLossFriendData.load(ref srcBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}
		else
		{
			ret = stRecallLossFriendData.construct();
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
		}


		return ret;
	}

	/// <summary>
	/// The text is copied out even when printing fails, so the caller receives whatever was
	/// produced before the error.
	/// </summary>
	public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf hostBuf = new TdrVisualBuf();
		 TdrError.ErrorType ret = visualize(ref hostBuf, indent, separator );
		buffer = hostBuf.getVisualBuf();

		return ret;
	}
	
	
	/// <summary>
	/// Prints one entry per field in the same order as pack. Nested nodes are printed at indent +
	/// 1, but a negative indent is passed through unchanged.
	/// </summary>
	public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSnsVipFlag]", "{0:d}", new object[]{iSnsVipFlag});
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iXinYueLevel]", "{0:d}", new object[]{iXinYueLevel});
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		// The two flag bytes are printed as two-digit hex, while bXinYueDotClick, also a byte, is
		// printed in decimal.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStartGameFlag]", "0x{0:x2}", new object[]{bStartGameFlag});
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUsedStartGameCenterFlag]", "0x{0:x2}", new object[]{bUsedStartGameCenterFlag});
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastUpdateAccountUidTm]", "{0:d}", new object[]{iLastUpdateAccountUidTm});
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llLastUpdateFightPower]", "{0:d}", new object[]{llLastUpdateFightPower});
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSendGiftCnt]", "{0:d}", new object[]{iSendGiftCnt});
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		// Uses the same range checks as pack, so an out-of-range count ends the output right after
		// the count line and returns the error.
		if (0 > iSendGiftCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (128 < iSendGiftCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Only entries below the count are printed, and null slots are skipped silently. Each
		// printed entry is preceded by a line with its index.
		for(int i = 0; i < iSendGiftCnt; ++ i)
		{
			if(null == astSendGiftInfo[i])
			{
				continue;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSendGiftInfo]", i, true);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
			if( 0 > indent )
				ret = astSendGiftInfo[i].visualize(ref destBuf, indent, separator);
			else
				ret = astSendGiftInfo[i].visualize(ref destBuf, indent + 1, separator);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRecevieGiftCnt]", "{0:d}", new object[]{iRecevieGiftCnt});
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		if (0 > iRecevieGiftCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (128 < iRecevieGiftCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for(int i = 0; i < iRecevieGiftCnt; ++ i)
		{
			if(null == astRecevieGiftInfo[i])
			{
				continue;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRecevieGiftInfo]", i, true);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
			if( 0 > indent )
				ret = astRecevieGiftInfo[i].visualize(ref destBuf, indent, separator);
			else
				ret = astRecevieGiftInfo[i].visualize(ref destBuf, indent + 1, separator);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSnsFriendCnt]", "{0:d}", new object[]{iSnsFriendCnt});
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		if (0 > iSnsFriendCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}

		if (128 < iSnsFriendCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for(int i = 0; i < iSnsFriendCnt; ++ i)
		{
			if(null == astFriendInfo[i])
			{
				continue;
			}
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFriendInfo]", i, true);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
			if( 0 > indent )
				ret = astFriendInfo[i].visualize(ref destBuf, indent, separator);
			else
				ret = astFriendInfo[i].visualize(ref destBuf, indent + 1, separator);
			if( TdrError.ErrorType.TDR_NO_ERROR != ret )
				return ret;
	
		}
		// The header for a nested record is printed first, then the record prints its own fields
		// one level deeper.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stVipAwardData]", true);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;
	
		if( 0 > indent )
			ret = stVipAwardData.visualize(ref destBuf, indent, separator);
		else
			ret = stVipAwardData.visualize(ref destBuf, indent + 1, separator);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;
	
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTodayReceiveGiftNum]", "{0:d}", new object[]{iTodayReceiveGiftNum});
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bXinYueDotClick]", "{0:d}", new object[]{bXinYueDotClick});
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		// Printed at every version. It shows 0 after an unpack or load at a cutVer below 4,
		// because those methods reset it.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastStartGameCenterTm]", "{0:d}", new object[]{iLastStartGameCenterTm});
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRecallLossFriendData]", true);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;
	
		if( 0 > indent )
			ret = stRecallLossFriendData.visualize(ref destBuf, indent, separator);
		else
			ret = stRecallLossFriendData.visualize(ref destBuf, indent + 1, separator);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;
	
		return ret;
	}

	/// <summary>
	/// Checks the size against the array length, wraps the array in a read buffer and delegates to
	/// the overload below.
	/// </summary>
	public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(hostBuf, ref sizeInfo);
		return ret;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so callers
	/// cannot get a size from this type.
	/// </summary>
	public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}

/// <summary>
/// Record of two byte flags and two 32-bit values, with no arrays and no version-gated fields.
/// pack, unpack and load therefore all handle the same four values in the same order.
/// </summary>
public  class MixedPayData : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public  static readonly uint BASEVERSION = 1;
	/// <summary>
	/// BASEVERSION and CURRVERSION are both 1, so every cutVer, whether 0, 1 or higher, is clamped
	/// to 1.
	/// </summary>
	public  static readonly uint CURRVERSION = 1;
	public 		byte	bIsSubSilverMixed;
	public 		byte	bIsSubGoldMixed;
	public 		int	iLastSetSilverMixedTime;
	public 		int	iLastSetGoldMixedTime;
	
	/// <summary>
	/// Reports success and leaves all four fields unchanged.
	/// </summary>
	public  TdrError.ErrorType construct()
	{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR; 
		return ret;
	}

	/// <summary>
	/// buffer and usedSize are updated only on success, as in PlayerSnsData.pack.
	/// </summary>
	public  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0)||(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
		 TdrError.ErrorType ret = pack(ref hostBuf, cutVer);
		if( TdrError.ErrorType.TDR_NO_ERROR == ret)
		{
			buffer = hostBuf.getBeginPtr();
			usedSize =hostBuf.getUsedSize();
		}

		return ret;
	}
	
	
	/// <summary>
	/// Writes the two bytes first and then the two ints. unpack and load read them back in this
	/// same order.
	/// </summary>
	public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if( 0 == cutVer || CURRVERSION < cutVer )
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = destBuf.writeUInt8(bIsSubSilverMixed);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = destBuf.writeUInt8(bIsSubGoldMixed);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = destBuf.writeInt32(iLastSetSilverMixedTime);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = destBuf.writeInt32(iLastSetGoldMixedTime);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		return ret;
	}
	
	/// <summary>
	/// usedSize is reported even after a failed read.
	/// </summary>
	public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0)||(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
		 TdrError.ErrorType ret = unpack(ref hostBuf, cutVer);
		usedSize = hostBuf.getUsedSize();
		return ret;
	}
	
	/// <summary>
	/// Fields are overwritten in order, so a short buffer leaves the first fields updated and the
	/// later ones unchanged.
	/// </summary>
	public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readUInt8(ref bIsSubSilverMixed);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readUInt8(ref bIsSubGoldMixed);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readInt32(ref iLastSetSilverMixedTime);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readInt32(ref iLastSetGoldMixedTime);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		return ret;
	}
	
	public  TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0)||(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
		 TdrError.ErrorType ret = load(ref hostBuf, cutVer);
		usedSize = hostBuf.getUsedSize();
		return ret;
	}
	
	/// <summary>
	/// Differs from unpack only in calling disableEndian on srcBuf before reading.
	/// </summary>
	public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readUInt8(ref bIsSubSilverMixed);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readUInt8(ref bIsSubGoldMixed);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readInt32(ref iLastSetSilverMixedTime);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = srcBuf.readInt32(ref iLastSetGoldMixedTime);
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		return ret;
	}

	/// <summary>
	/// The text is returned even when printing stops early with an error.
	/// </summary>
	public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf hostBuf = new TdrVisualBuf();
		 TdrError.ErrorType ret = visualize(ref hostBuf, indent, separator );
		buffer = hostBuf.getVisualBuf();

		return ret;
	}
	
	
	/// <summary>
	/// All four fields are printed in decimal, including the two byte flags, which PlayerSnsData
	/// would print in hex.
	/// </summary>
	public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsSubSilverMixed]", "{0:d}", new object[]{bIsSubSilverMixed});
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsSubGoldMixed]", "{0:d}", new object[]{bIsSubGoldMixed});
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastSetSilverMixedTime]", "{0:d}", new object[]{iLastSetSilverMixedTime});
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastSetGoldMixedTime]", "{0:d}", new object[]{iLastSetGoldMixedTime});
		if( TdrError.ErrorType.TDR_NO_ERROR != ret )
			return ret;

		return ret;
	}

	/// <summary>
	/// Validates the size, wraps the array and delegates to the overload that always reports no
	/// size info.
	/// </summary>
	public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(hostBuf, ref sizeInfo);
		return ret;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
	/// </summary>
	public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
