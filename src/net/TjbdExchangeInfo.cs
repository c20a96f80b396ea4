/*
 * Describes an exchange entry and serializes it: a sequence number, up to six source and six
 * destination item records, a remaining count and a limit type. pack and unpack write or read each
 * list as a one-byte count followed by exactly that many TjbdItemConf records, passing the same
 * cutVer down to each record. load instead reads the count and then six records per list
 * regardless of the count, after disabling endian handling on the reader. visualize prints the
 * same fields in the same order, nesting each record one indent level deeper.
 */
namespace net
{
public class TjbdExchangeInfo : IPackable, IUnpackable ,tsf4g_csharp_interface
{
	/// <summary>
	/// With both constants at 1, every cutVer passed in is handled as version 1, and the same value
	/// goes to each nested record.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// iSeq is the first value in the stream, a signed 32-bit integer.
	/// </summary>
	public int iSeq;

	/// <summary>
	/// Gives the number of meaningful entries in astSrcItemList. pack, unpack and visualize all
	/// reject values above 6.
	/// </summary>
	public byte bSrcItemCount;

	/// <summary>
	/// Starts with six slots. Entries past bSrcItemCount are not written by pack, and unpack leaves
	/// them with their old contents.
	/// </summary>
	public TjbdItemConf[] astSrcItemList;

	public byte bDstItemCount;

	public TjbdItemConf[] astDstItemList;

	public int iPlayerLeftCnt;

	/// <summary>
	/// A signed byte, and the last value in the stream, after iPlayerLeftCnt.
	/// </summary>
	public sbyte bLimitType;

	public TjbdExchangeInfo()
	{
		// Both lists start with six non-null records, so pack can use any count up to 6, and
		// visualize skips entries only if a caller stores null.
		astSrcItemList = new TjbdItemConf[6];
		for (int i = 0; i < 6; i++)
		{
			astSrcItemList[i] = new TjbdItemConf();
		}
		astDstItemList = new TjbdItemConf[6];
		for (int i = 0; i < 6; i++)
		{
			astDstItemList[i] = new TjbdItemConf();
		}
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
		return _ret;
	}
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size above its length, before anything is written.
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf _destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType _ret = this.pack(ref _destBuf, cutVer);

		if (TdrError.ErrorType.TDR_NO_ERROR == _ret)
		{
			// buffer and usedSize are updated only on success. A failed pack reports no used size.
			buffer = _destBuf.getBeginPtr();
			usedSize = _destBuf.getUsedSize();
		}

		return _ret;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

		// 0 and values above CURRVERSION become CURRVERSION. For example, 0 becomes 1 and 9
		// becomes 1.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The stream carries no field tags, so this order must match unpack and load exactly:
		// iSeq, source count and records, destination count and records, iPlayerLeftCnt,
		// bLimitType.
		_ret = destBuf.writeInt32(this.iSeq);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		_ret = destBuf.writeUInt8(this.bSrcItemCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		// The count byte is already in destBuf when this runs. A count of 7 therefore returns
		// TDR_ERR_REFER_SURPASS_COUNT with iSeq and that byte written, and the byte[] overload
		// then reports no usedSize.
		if (this.bSrcItemCount > 6)
		{                                
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// This trips only when a caller has replaced the array with a shorter one, for example a
		// 2-slot array with a count of 3.
		if (this.astSrcItemList.Length < this.bSrcItemCount)
		{
			 return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		// Only the first count records are written. For example, a count of 2 writes
		// astSrcItemList[0] and [1] and ignores slots 2 to 5.
		for (int i = 0; i < this.bSrcItemCount; i++)
		{
			_ret = this.astSrcItemList[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
		}

		// The destination list repeats the source pattern: the count byte, the limit check, then
		// count records.
		_ret = destBuf.writeUInt8(this.bDstItemCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		if (this.bDstItemCount > 6)
		{                                
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		if (this.astDstItemList.Length < this.bDstItemCount)
		{
			 return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		for (int i = 0; i < this.bDstItemCount; i++)
		{
			_ret = this.astDstItemList[i].pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
		}

		_ret = destBuf.writeInt32(this.iPlayerLeftCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		_ret = destBuf.writeInt8(this.bLimitType);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		return _ret;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType _ret = this.unpack(ref _srcBuf, cutVer);

		// usedSize is set even when the read failed, so it shows where decoding stopped.
		usedSize = _srcBuf.getUsedSize();

		return _ret;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		_ret = srcBuf.readInt32(ref this.iSeq);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		_ret = srcBuf.readUInt8(ref this.bSrcItemCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		// Checked right after the count byte and before any record is read, so an out-of-range
		// count stops decoding with iSeq and the count already stored in this object.
		if (this.bSrcItemCount > 6)
		{                                
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// The array is replaced only when it is too short, and then with exactly count fresh
		// slots. For example, a 2-slot array with a count of 4 becomes a new 4-slot array, while
		// the 6-slot array from the constructor is reused.
		if (this.astSrcItemList.Length < this.bSrcItemCount)
		{
			this.astSrcItemList = new TjbdItemConf[(int)this.bSrcItemCount];
			for (int i = 0; i < this.bSrcItemCount; i++)
			{
				this.astSrcItemList[i] = new TjbdItemConf();
			}
		}
		// Records are decoded in place into the existing objects. If a record fails midway,
		// earlier entries hold new data and later ones keep old data.
		for (int i = 0; i < this.bSrcItemCount; i++)
		{
			_ret = this.astSrcItemList[i].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
		}

		_ret = srcBuf.readUInt8(ref this.bDstItemCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		if (this.bDstItemCount > 6)
		{                                
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// The destination list follows the same rule: it is grown to exactly the count only when
		// it is shorter.
		if (this.astDstItemList.Length < this.bDstItemCount)
		{
			this.astDstItemList = new TjbdItemConf[(int)this.bDstItemCount];
			for (int i = 0; i < this.bDstItemCount; i++)
			{
				this.astDstItemList[i] = new TjbdItemConf();
			}
		}
		for (int i = 0; i < this.bDstItemCount; i++)
		{
			_ret = this.astDstItemList[i].unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
		}

		_ret = srcBuf.readInt32(ref this.iPlayerLeftCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		// bLimitType is read as a signed byte, matching the writeInt8 in pack.
		_ret = srcBuf.readInt8(ref this.bLimitType);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		return _ret;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf _srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType _ret = this.load(ref _srcBuf, cutVer);

		usedSize = _srcBuf.getUsedSize();

		return _ret;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Runs before the version check, so the reader is switched even if load returns early.
		srcBuf.disableEndian();
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		_ret = srcBuf.readInt32(ref this.iSeq);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		_ret = srcBuf.readUInt8(ref this.bSrcItemCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		// load uses a fixed layout. The array is grown to six slots if needed, and six records are
		// read whatever bSrcItemCount says, so a count of 2 still consumes six records.
		if (this.astSrcItemList.Length < 6)
		{
			this.astSrcItemList = new TjbdItemConf[6];
			for (int i = 0; i < 6; i++)
			{
				this.astSrcItemList[i] = new TjbdItemConf();
			}
		}
		for (int i = 0; i < 6; i++)
		{
			// Each record's own load also calls disableEndian on this same reader, once per
			// record.
			_ret = this.astSrcItemList[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
		}

		_ret = srcBuf.readUInt8(ref this.bDstItemCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		if (this.astDstItemList.Length < 6)
		{
			this.astDstItemList = new TjbdItemConf[6];
			for (int i = 0; i < 6; i++)
			{
				this.astDstItemList[i] = new TjbdItemConf();
			}
		}
		// Destination records are also read as a full block of six, so where iPlayerLeftCnt sits
		// in the stream does not depend on either count.
		for (int i = 0; i < 6; i++)
		{
			_ret = this.astDstItemList[i].load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}
		}

		_ret = srcBuf.readInt32(ref this.iPlayerLeftCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		_ret = srcBuf.readInt8(ref this.bLimitType);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		return _ret;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		    TdrVisualBuf _visualBuf = new TdrVisualBuf();

        	TdrError.ErrorType _ret = this.visualize(ref _visualBuf, indent, separator);

		buffer = _visualBuf.getVisualBuf();

		return _ret;
	}
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Scalars print in decimal. The counts and bLimitType below print as two hex digits.
		_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSeq]", "{0:d}", this.iSeq);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		// For example, a count of 3 prints as 0x03.
		_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSrcItemCount]", "0x{0:x2}", this.bSrcItemCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		// Checked only after the count has been printed, so the text output still shows an
		// out-of-range count before the error is returned.
		if (this.bSrcItemCount > 6)
		{                                
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < this.bSrcItemCount; i++)
		{
        		if (this.astSrcItemList[i] == null)
        		{
               		 continue;
        		}
			// Prints the list label with index i, then the record's own fields follow beneath it.
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSrcItemList]", i, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

        		// A negative indent is passed down unchanged. Otherwise each record is printed one
        		// level deeper than the fields of this object, for example indent 1 becomes 2.
        		if (0 > indent)
       			{
        		     _ret = this.astSrcItemList[i].visualize(ref destBuf, indent, separator);
        		}
        		else
        		{
                	_ret = this.astSrcItemList[i].visualize(ref destBuf, indent + 1, separator);
        		}
        		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
        		{
        		       return _ret;
        		}
		}

		_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDstItemCount]", "0x{0:x2}", this.bDstItemCount);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		if (this.bDstItemCount > 6)
		{                                
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < this.bDstItemCount; i++)
		{
        		if (this.astDstItemList[i] == null)
        		{
               		 continue;
        		}
			// The destination list is printed the same way: an index line first, then the nested
			// record.
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDstItemList]", i, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
			{
				return _ret;
			}

        		if (0 > indent)
       			{
        		     _ret = this.astDstItemList[i].visualize(ref destBuf, indent, separator);
        		}
        		else
        		{
                	_ret = this.astDstItemList[i].visualize(ref destBuf, indent + 1, separator);
        		}
        		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
        		{
        		       return _ret;
        		}
		}

		_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlayerLeftCnt]", "{0:d}", this.iPlayerLeftCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLimitType]", "0x{0:x2}", this.bLimitType);
		if (TdrError.ErrorType.TDR_NO_ERROR != _ret)
		{                                
			return _ret;
		}

		return _ret;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType _ret = this.getSizeInfo(srcBuf, ref sizeInfo);
		return _ret;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call and leaves sizeInfo unchanged.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}


}
}
