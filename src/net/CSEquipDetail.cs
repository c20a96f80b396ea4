/*
 * Serializes one equipment detail record to and from byte buffers, and renders it as indented
 * text. pack, unpack, load and visualize all walk the same field order. First come the base
 * attributes, then five optional sub-structures, each preceded by a one-byte presence flag, with
 * the fight power value between the second and third. Six int counters close the record. pack,
 * unpack and visualize touch a sub-structure only when its flag is exactly 1, while load reads
 * every sub-structure whatever the flag says, so the two read paths expect different layouts. Each
 * step returns the first non-success code at once, leaving later fields unwritten or unread.
 */
using scg = global::System.Collections.Generic;



namespace net
{
public class CSEquipDetail : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Allocates every sub-structure up front so pack, unpack and load can call into them without
	/// null checks. Flags and counters start at zero, so a fresh object packs as base attributes,
	/// five flag bytes of 0 with no blocks behind them, and zeroed ints.
	/// </summary>
	public CSEquipDetail()
	{
		stBaseAttr = new CSEquipBaseAttr();
		stRandAttr = new CSEquipRandAttr();
		stMingJiangAttr = new CSEquipMingJiangAttr();
		stAddStarAttr = new CSEquipAddStarAttr();
		stStoneAttr = new CSEquipStoneAttr();
		stRefineAttr = new CSEquipRefineAttr();
	}

	/// <summary>
	/// Both bounds are 1, so the cutVer normalization in pack, unpack and load turns any input into
	/// 1 (0 becomes 1, 7 becomes 1). The too-small check can only fire if these values change.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Returns success without touching any field; the initial state comes from the constructor
	/// alone.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
	
		return errCode;
	}
	
	/// <summary>
	/// Rejects a null or empty array or a size past its end, wraps the first size bytes in a write
	/// buffer and delegates. buffer and usedSize are assigned only on success, so after a failure
	/// the caller's usedSize keeps its previous value.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);

		TdrError.ErrorType ret = pack(ref destBuf,cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return ret;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
	
		// A cutVer of 0, or one above CURRVERSION, means the current version. The normalized value
		// is then passed to every nested pack, so all sub-structures write at the same version.
		if (cutVer == 0 || (uint)CURRVERSION < cutVer)
			cutVer = CURRVERSION;

		if (BASEVERSION > (uint)cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


		// Base attributes have no flag and are always written first; unpack and load read them
		// first as well.
		errCode = stBaseAttr.pack(ref destBuf, cutVer);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			  return errCode;

		// The flag byte is written whether or not the block follows. Only a value of exactly 1
		// writes stRandAttr after it, so a flag of 2 emits just the byte and unpack then skips the
		// block too.
		errCode = destBuf.writeUInt8(bRandAttrExist);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;
		if(bRandAttrExist == (byte)1)
		{
			errCode = stRandAttr.pack(ref destBuf, cutVer);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				  return errCode;
		}


		errCode = destBuf.writeUInt8(bMingJiangAttrExist);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;
		if(bMingJiangAttrExist == (byte)1)
		{
			errCode = stMingJiangAttr.pack(ref destBuf, cutVer);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				  return errCode;
		}


		// dwFightPower sits between the second and third optional blocks. Moving it here changes
		// the byte layout that unpack and load read back at the same position.
		errCode = destBuf.writeInt32(dwFightPower);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = destBuf.writeUInt8(bAddStarAttrExist);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;
		if(bAddStarAttrExist == (byte)1)
		{
			errCode = stAddStarAttr.pack(ref destBuf, cutVer);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				  return errCode;
		}


		errCode = destBuf.writeUInt8(bStoneAttrExist);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;
		if(bStoneAttrExist == (byte)1)
		{
			errCode = stStoneAttr.pack(ref destBuf, cutVer);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				  return errCode;
		}


		errCode = destBuf.writeUInt8(bRefineAttrExist);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;
		if(bRefineAttrExist == (byte)1)
		{
			errCode = stRefineAttr.pack(ref destBuf, cutVer);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				  return errCode;
		}


		// The six counters end the record in this fixed order. unpack, load and visualize read or
		// print them in the same order, so a reorder has to be made in all four methods.
		errCode = destBuf.writeInt32(iOpTimes);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = destBuf.writeInt32(iComposeTimes);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = destBuf.writeInt32(iUpgradeTimes);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = destBuf.writeInt32(iStarTimes);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = destBuf.writeInt32(iMJRefreshTimes);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = destBuf.writeInt32(iLingYuanValue);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		return errCode;
	}

	/// <summary>
	/// Unlike pack, usedSize is assigned even when the nested unpack fails. It then reports the
	/// read buffer's used size at the point reading stopped.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

		TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return ret;
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
	
		// Same normalization as in pack, so a record packed with some cutVer is read with the
		// matching value here.
		if (cutVer == 0 || (uint)CURRVERSION < cutVer)
			cutVer = CURRVERSION;

		if (BASEVERSION > (uint)cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


		errCode = stBaseAttr.unpack(ref srcBuf, cutVer);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = srcBuf.readUInt8(ref bRandAttrExist);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		// When a flag is not exactly 1, the matching sub-structure is not read and keeps whatever
		// it held before. Reusing one object across several unpacks can therefore leave earlier
		// data behind an absent flag.
		if(bRandAttrExist == (byte)1)
		{

			errCode = stRandAttr.unpack(ref srcBuf, cutVer);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
		}


		errCode = srcBuf.readUInt8(ref bMingJiangAttrExist);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		if(bMingJiangAttrExist == (byte)1)
		{

			errCode = stMingJiangAttr.unpack(ref srcBuf, cutVer);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
		}


		// Read at the same position pack wrote it, right after the mingjiang block or its flag.
		errCode = srcBuf.readInt32(ref dwFightPower);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = srcBuf.readUInt8(ref bAddStarAttrExist);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		if(bAddStarAttrExist == (byte)1)
		{

			errCode = stAddStarAttr.unpack(ref srcBuf, cutVer);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
		}


		errCode = srcBuf.readUInt8(ref bStoneAttrExist);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		if(bStoneAttrExist == (byte)1)
		{

			errCode = stStoneAttr.unpack(ref srcBuf, cutVer);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
		}


		errCode = srcBuf.readUInt8(ref bRefineAttrExist);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		if(bRefineAttrExist == (byte)1)
		{

			errCode = stRefineAttr.unpack(ref srcBuf, cutVer);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
		}


		errCode = srcBuf.readInt32(ref iOpTimes);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = srcBuf.readInt32(ref iComposeTimes);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = srcBuf.readInt32(ref iUpgradeTimes);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = srcBuf.readInt32(ref iStarTimes);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = srcBuf.readInt32(ref iMJRefreshTimes);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = srcBuf.readInt32(ref iLingYuanValue);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;
		
		return errCode;
	}
	
	public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = load(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	/// <summary>
	/// Calls disableEndian on the buffer before reading, which unpack does not do. Every
	/// sub-structure is then loaded whatever its flag holds: the flag is stored but does not steer
	/// the read.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || (uint)CURRVERSION < cutVer)
			cutVer = CURRVERSION;

		if (BASEVERSION > (uint)cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


		errCode = stBaseAttr.load(ref srcBuf, cutVer);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;


		errCode = srcBuf.readUInt8(ref bRandAttrExist);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		// Read unconditionally, so a bRandAttrExist of 0 still consumes stRandAttr's bytes on this
		// path.
		errCode = stRandAttr.load(ref srcBuf, cutVer);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;


		errCode = srcBuf.readUInt8(ref bMingJiangAttrExist);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = stMingJiangAttr.load(ref srcBuf, cutVer);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;


		// The remaining fields follow the same order as in unpack; only the flagged blocks differ
		// in being always present.
		errCode = srcBuf.readInt32(ref dwFightPower);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;


		errCode = srcBuf.readUInt8(ref bAddStarAttrExist);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = stAddStarAttr.load(ref srcBuf, cutVer);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;


		errCode = srcBuf.readUInt8(ref bStoneAttrExist);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = stStoneAttr.load(ref srcBuf, cutVer);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;


		errCode = srcBuf.readUInt8(ref bRefineAttrExist);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = stRefineAttr.load(ref srcBuf, cutVer);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;


		errCode = srcBuf.readInt32(ref iOpTimes);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = srcBuf.readInt32(ref iComposeTimes);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = srcBuf.readInt32(ref iUpgradeTimes);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = srcBuf.readInt32(ref iStarTimes);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = srcBuf.readInt32(ref iMJRefreshTimes);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = srcBuf.readInt32(ref iLingYuanValue);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;


		return errCode;
	}
	
	/// <summary>
	/// Fills a fresh visual buffer through the overload below and returns its text in buffer, even
	/// when an error cut the output short.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf vBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref vBuf,indent,separator);

		buffer = vBuf.getVisualBuf();
		return ret;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;

		errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stBaseAttr]",true);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;
			
		// A negative indent is passed down unchanged, while a non-negative one grows by one per
		// nesting level. For example, an indent of 2 here becomes 3 for stBaseAttr's own fields.
		if (indent < 0)
			errCode = stBaseAttr.visualize(ref destBuf,indent,separator);
		else
			errCode = stBaseAttr.visualize(ref destBuf,indent+1,separator);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		// Each flag is always printed, but the sub-structure under it only when the flag is
		// exactly 1, which matches what pack writes.
		errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bRandAttrExist]","{0:d}",bRandAttrExist);

		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;
		if(bRandAttrExist == (byte)1)
		{

			errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stRandAttr]",true);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
				
			if (indent < 0)
				errCode = stRandAttr.visualize(ref destBuf,indent,separator);
			else
				errCode = stRandAttr.visualize(ref destBuf,indent+1,separator);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
		}

		errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bMingJiangAttrExist]","{0:d}",bMingJiangAttrExist);

		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;
		if(bMingJiangAttrExist == (byte)1)
		{

			errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stMingJiangAttr]",true);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
				
			if (indent < 0)
				errCode = stMingJiangAttr.visualize(ref destBuf,indent,separator);
			else
				errCode = stMingJiangAttr.visualize(ref destBuf,indent+1,separator);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
		}

		errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwFightPower]","{0:d}",dwFightPower);

		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bAddStarAttrExist]","{0:d}",bAddStarAttrExist);

		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;
		if(bAddStarAttrExist == (byte)1)
		{

			errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stAddStarAttr]",true);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
				
			if (indent < 0)
				errCode = stAddStarAttr.visualize(ref destBuf,indent,separator);
			else
				errCode = stAddStarAttr.visualize(ref destBuf,indent+1,separator);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
		}

		errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bStoneAttrExist]","{0:d}",bStoneAttrExist);

		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;
		if(bStoneAttrExist == (byte)1)
		{

			errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stStoneAttr]",true);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
				
			if (indent < 0)
				errCode = stStoneAttr.visualize(ref destBuf,indent,separator);
			else
				errCode = stStoneAttr.visualize(ref destBuf,indent+1,separator);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
		}

		errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bRefineAttrExist]","{0:d}",bRefineAttrExist);

		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;
		if(bRefineAttrExist == (byte)1)
		{

			errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stRefineAttr]",true);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
				
			if (indent < 0)
				errCode = stRefineAttr.visualize(ref destBuf,indent,separator);
			else
				errCode = stRefineAttr.visualize(ref destBuf,indent+1,separator);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
		}

		// Counters are printed flat at the current indent, since they have no nested structure.
		errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iOpTimes]","{0:d}",iOpTimes);

		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iComposeTimes]","{0:d}",iComposeTimes);

		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iUpgradeTimes]","{0:d}",iUpgradeTimes);

		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iStarTimes]","{0:d}",iStarTimes);

		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iMJRefreshTimes]","{0:d}",iMJRefreshTimes);

		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLingYuanValue]","{0:d}",iLingYuanValue);

		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;
		return errCode;
	}

	
	/// <summary>
	/// Requires a non-null buffer and a size no larger than its length, then hands a read buffer
	/// over the first size bytes to the overload below.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
		return ret;
	}
	
	/// <summary>
	/// Always reports that no size information is set, without reading srcBuf or changing sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	/// <summary>
	/// Each optional block pairs a byte flag with a sub-structure that is always allocated. Only a
	/// flag of 1 makes pack, unpack and visualize use that block.
	/// </summary>
	public CSEquipBaseAttr stBaseAttr; //装备基本属性
	public byte bRandAttrExist; //是否有随机属性
	public CSEquipRandAttr stRandAttr; //随机属性明细
	public byte bMingJiangAttrExist; //是否有名匠属性
	public CSEquipMingJiangAttr stMingJiangAttr; //名匠属性明细
	/// <summary>
	/// Signed 32-bit value, written and read with the Int32 calls between the mingjiang and
	/// add-star blocks.
	/// </summary>
	public int dwFightPower; //装备战斗力
	public byte bAddStarAttrExist; //是否有升星属性
	public CSEquipAddStarAttr stAddStarAttr; //升星属性明细
	public byte bStoneAttrExist; //是否有镶嵌属性
	public CSEquipStoneAttr stStoneAttr; //镶嵌属性明细
	public byte bRefineAttrExist; //是否有炼化属性
	public CSEquipRefineAttr stRefineAttr; //炼化属性明细
	/// <summary>
	/// Six counters, each a signed 32-bit int, packed in declaration order at the end of the
	/// record.
	/// </summary>
	public int iOpTimes; //操作次数
	public int iComposeTimes; //强化次数
	public int iUpgradeTimes; //进化次数
	public int iStarTimes; //升星次数
	public int iMJRefreshTimes; //刷新名匠属性次数
	public int iLingYuanValue; //灵元值
}

}
