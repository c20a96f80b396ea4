/*
 * Serializes a set of recharge, growth-fund and new-year-fund values to and from TDR byte buffers,
 * and renders them as labelled text. Each byte-array entry point checks the buffer, wraps it in a
 * TdrWriteBuf or TdrReadBuf, and passes it to an overload that walks the public fields in one
 * fixed order. That order is the wire layout, so pack, unpack and load must list the fields
 * identically. Two int arrays are each paired with a count field that pack, unpack and visualize
 * limit to 0..10, and only that many elements go on the wire. load instead reads all 10 slots of
 * each array whatever the count says, so it consumes a fixed-size record whose bytes cannot be
 * read by unpack. Every method returns the first non-success code it meets, which can leave fields
 * or output partly updated.
 */
namespace net
{
	
public class XsgiftExtraInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Allocates both arrays at the 10-element capacity that pack and visualize allow for their
	/// counts. A fresh instance can therefore be packed with any count from 0 to 10 without a
	/// length conflict; the counts themselves start at 0.
	/// </summary>
	public XsgiftExtraInfo()
	{
		aiRechargeValue = new int[10];
		aiNewRechargeValue = new int[10];
	}
	
	/// <summary>
	/// Does no initialization and always reports success; the arrays come from the constructor and
	/// every other field keeps the language's zero default.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	
		
	/// <summary>
	/// Both version bounds are 1, so each call's cutVer is clamped to 1. For example, a cutVer of 0
	/// or of 7 becomes 1 before the lower-bound check runs.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	
		
	/// <summary>
	/// Rejects a null or empty buffer, or a size larger than the array, before wrapping the buffer
	/// with size for writing. On any error usedSize keeps the caller's old value and buffer is not
	/// reassigned.
	/// </summary>
	public new  TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
       	TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// The caller's reference is reset to the array the write buffer reports as its start,
			// and usedSize to the byte count it reports as written.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}	
		
		return ret;
	}
	

	
	public new TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		// The count is written before it is range-checked. When the checks below fail, the buffer
		// already holds this Int32 and the caller gets an error for a partly written record.
		ret = destBuf.writeInt32(iRechargeTotalDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		
		// A count must lie in 0..10 and must not exceed the array's actual length. A caller that
		// set aiRechargeValue to a 3-entry array and the count to 5 gets
		// TDR_ERR_VAR_ARRAY_CONFLICT rather than an index exception in the loop.
		if (0 > iRechargeTotalDay)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
	
	
		if (10< iRechargeTotalDay)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		if (aiRechargeValue.Length< iRechargeTotalDay)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}

        // Only the first iRechargeTotalDay entries are written. With a count of 3, three Int32
        // values follow the count, and slots 3..9 are not sent.
        for (int indexiRechargeValue=0; indexiRechargeValue<iRechargeTotalDay; indexiRechargeValue++)
        {
            ret = destBuf.writeInt32(aiRechargeValue[indexiRechargeValue]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

		ret = destBuf.writeInt32(iRechargeCurrDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = destBuf.writeInt32(iRechargeAccumValue);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		// The second count and array pair follows the same write-then-check order and the same
		// 0..10 and array-length limits as the first.
		ret = destBuf.writeInt32(iNewRechargeTotalDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		
		if (0 > iNewRechargeTotalDay)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
	
	
		if (10< iNewRechargeTotalDay)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		if (aiNewRechargeValue.Length< iNewRechargeTotalDay)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}

        for (int indexiNewRechargeValue=0; indexiNewRechargeValue<iNewRechargeTotalDay; indexiNewRechargeValue++)
        {
            ret = destBuf.writeInt32(aiNewRechargeValue[indexiNewRechargeValue]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

		ret = destBuf.writeInt32(iNewRechargeCurrDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = destBuf.writeInt32(iNewRechargeAccumValue);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		// The two flag fields are written as single unsigned bytes, while every other scalar is a
		// 32-bit Int32 or UInt32. Changing a field's type therefore changes the record layout for
		// both the writer and the reader.
		ret = destBuf.writeUInt8(bBuyGrowthFund);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = destBuf.writeInt32(iGrowthFundClass);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = destBuf.writeInt32(iBuyGrowthFundCost);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = destBuf.writeUInt32(dwGrowthFundCanBuyStartTime);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = destBuf.writeUInt32(dwGrowthFundCanBuyEndTime);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = destBuf.writeUInt32(dwCrtActiveNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = destBuf.writeUInt32(dwCrtConsumeNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = destBuf.writeUInt32(dwNormalRechargeAccum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = destBuf.writeUInt32(dwNormalConsumeAccum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = destBuf.writeUInt8(bBuyNewYearFund);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = destBuf.writeInt32(iBuyNewYearFundCost);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = destBuf.writeUInt32(dwNewYearFundCanBuyStartTime);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = destBuf.writeUInt32(dwNewYearFundCanBuyEndTime);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		
		
		// Reaching this line means every write succeeded, so ret still holds TDR_NO_ERROR.
		return ret;
	}
	
	
	
	/// <summary>
	/// Unlike pack, this sets usedSize even when decoding fails, reporting how far the read buffer
	/// got before the error.
	/// </summary>
	public new TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret; 
	}


	
	
	/// <summary>
	/// Decodes fields in exactly the order pack writes them, storing each one straight into this
	/// instance. A failure midway leaves the earlier fields overwritten and the later ones holding
	/// their previous values.
	/// </summary>
	public new TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
	
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		ret = srcBuf.readInt32(ref iRechargeTotalDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		
		// A negative or above-10 count stops decoding before any array entry is read, but
		// iRechargeTotalDay already holds the rejected value.
		if (0 > iRechargeTotalDay)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
	
	
		if (10< iRechargeTotalDay)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// The array is replaced only when it is too short and is never shrunk. Reading a count of
		// 2 into the default 10-slot array fills slots 0 and 1, and slots 2..9 keep whatever they
		// held before.
		if (aiRechargeValue.Length < iRechargeTotalDay)
		{
			aiRechargeValue = new int[iRechargeTotalDay];
		}

        for (int indexiRechargeValue=0; indexiRechargeValue<iRechargeTotalDay; indexiRechargeValue++)
        {
            ret = srcBuf.readInt32(ref aiRechargeValue[indexiRechargeValue]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

		ret = srcBuf.readInt32(ref iRechargeCurrDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readInt32(ref iRechargeAccumValue);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		// The same range checks and array-reuse rule as for the first array apply here.
		ret = srcBuf.readInt32(ref iNewRechargeTotalDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		
		if (0 > iNewRechargeTotalDay)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
	
	
		if (10< iNewRechargeTotalDay)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		if (aiNewRechargeValue.Length < iNewRechargeTotalDay)
		{
			aiNewRechargeValue = new int[iNewRechargeTotalDay];
		}

        for (int indexiNewRechargeValue=0; indexiNewRechargeValue<iNewRechargeTotalDay; indexiNewRechargeValue++)
        {
            ret = srcBuf.readInt32(ref aiNewRechargeValue[indexiNewRechargeValue]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

		ret = srcBuf.readInt32(ref iNewRechargeCurrDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readInt32(ref iNewRechargeAccumValue);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		// The byte flags are read with readUInt8 to match the single bytes that pack writes.
		ret = srcBuf.readUInt8(ref bBuyGrowthFund);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readInt32(ref iGrowthFundClass);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readInt32(ref iBuyGrowthFundCost);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt32(ref dwGrowthFundCanBuyStartTime);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt32(ref dwGrowthFundCanBuyEndTime);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt32(ref dwCrtActiveNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt32(ref dwCrtConsumeNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt32(ref dwNormalRechargeAccum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt32(ref dwNormalConsumeAccum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt8(ref bBuyNewYearFund);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readInt32(ref iBuyNewYearFundCost);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt32(ref dwNewYearFundCanBuyStartTime);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt32(ref dwNewYearFundCanBuyEndTime);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

				
		return ret;
	}
	
	
		
	/// <summary>
	/// Applies the same buffer checks and usedSize reporting as the unpack wrapper, but decodes the
	/// fixed-size layout through load.
	/// </summary>
	public new TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if(null == buffer || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret; 
	}

	
	
	/// <summary>
	/// Reads a record in which every array slot is present. Each array contributes exactly 10 Int32
	/// values whatever its count field says, and the counts are stored with no range check.
	/// </summary>
	public new TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Called before any field is read, so the whole record is decoded with the read buffer's
		// endian handling switched off.
		srcBuf.disableEndian();
	
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		ret = srcBuf.readInt32(ref iRechargeTotalDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		// An array shorter than 10 is replaced so that all 10 reads have a slot. With a count of
		// 4, the record still supplies slots 0..9, and slots 4..9 take whatever values the bytes
		// hold.
		if (aiRechargeValue.Length < 10)
		{
			aiRechargeValue = new int[10];
		}

        for (int indexiRechargeValue=0; indexiRechargeValue<10; indexiRechargeValue++)
        {
            ret = srcBuf.readInt32(ref aiRechargeValue[indexiRechargeValue]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

		ret = srcBuf.readInt32(ref iRechargeCurrDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readInt32(ref iRechargeAccumValue);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		// Nothing compares this count with 10. A loaded count of 25 is accepted here, but pack and
		// visualize would later return TDR_ERR_REFER_SURPASS_COUNT for it.
		ret = srcBuf.readInt32(ref iNewRechargeTotalDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		if (aiNewRechargeValue.Length < 10)
		{
			aiNewRechargeValue = new int[10];
		}

        for (int indexiNewRechargeValue=0; indexiNewRechargeValue<10; indexiNewRechargeValue++)
        {
            ret = srcBuf.readInt32(ref aiNewRechargeValue[indexiNewRechargeValue]);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
        }

		ret = srcBuf.readInt32(ref iNewRechargeCurrDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readInt32(ref iNewRechargeAccumValue);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt8(ref bBuyGrowthFund);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readInt32(ref iGrowthFundClass);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readInt32(ref iBuyGrowthFundCost);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt32(ref dwGrowthFundCanBuyStartTime);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt32(ref dwGrowthFundCanBuyEndTime);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt32(ref dwCrtActiveNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt32(ref dwCrtConsumeNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt32(ref dwNormalRechargeAccum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt32(ref dwNormalConsumeAccum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt8(ref bBuyNewYearFund);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readInt32(ref iBuyNewYearFundCost);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt32(ref dwNewYearFundCanBuyStartTime);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		ret = srcBuf.readUInt32(ref dwNewYearFundCanBuyEndTime);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

		
		return ret;
	}

	
		
	/// <summary>
	/// buffer is assigned even when formatting fails, so it may hold a partial dump alongside the
	/// returned error code.
	/// </summary>
	public new TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret; 
	}


	
		
	/// <summary>
	/// Prints each scalar as a labelled entry through printVariable. Each array gets a header from
	/// printArray, followed by its first count values and a closing separator.
	/// </summary>
	public new TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
	
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		

        // As in pack, the count is printed before its 0..10 check, so an out-of-range count
        // appears in the output just before the error return.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRechargeTotalDay]", "{0:d}", iRechargeTotalDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        
		if (0 > iRechargeTotalDay)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
        
        
		if (10< iRechargeTotalDay)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
        ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiRechargeValue]", iRechargeTotalDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        // Each value is followed by a space. A count of 3 with values 5, 0 and 7 appends "5 0 7 "
        // and then the separator character.
        for (int indexiRechargeValue=0; indexiRechargeValue<iRechargeTotalDay; indexiRechargeValue++)
        {
            ret = destBuf.sprintf("{0:d} ", (int)aiRechargeValue[indexiRechargeValue]);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
        }

		// This separator ends the run of array values, which the loop above leaves open after its
		// trailing space.
		ret = destBuf.sprintf("{0}", separator);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRechargeCurrDay]", "{0:d}", iRechargeCurrDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRechargeAccumValue]", "{0:d}", iRechargeAccumValue);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNewRechargeTotalDay]", "{0:d}", iNewRechargeTotalDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        
		if (0 > iNewRechargeTotalDay)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
        
        
		if (10< iNewRechargeTotalDay)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
        ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiNewRechargeValue]", iNewRechargeTotalDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        for (int indexiNewRechargeValue=0; indexiNewRechargeValue<iNewRechargeTotalDay; indexiNewRechargeValue++)
        {
            ret = destBuf.sprintf("{0:d} ", (int)aiNewRechargeValue[indexiNewRechargeValue]);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
        }

		ret = destBuf.sprintf("{0}", separator);
		if (TdrError.ErrorType.TDR_NO_ERROR != ret)
		{
			return ret;
		}

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNewRechargeCurrDay]", "{0:d}", iNewRechargeCurrDay);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNewRechargeAccumValue]", "{0:d}", iNewRechargeAccumValue);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        // Flags use a two-digit hex format, so a value of 1 prints as 0x01, while the other fields
        // print in decimal.
        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuyGrowthFund]", "0x{0:x2}", bBuyGrowthFund);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGrowthFundClass]", "{0:d}", iGrowthFundClass);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyGrowthFundCost]", "{0:d}", iBuyGrowthFundCost);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGrowthFundCanBuyStartTime]", "{0:d}", dwGrowthFundCanBuyStartTime);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGrowthFundCanBuyEndTime]", "{0:d}", dwGrowthFundCanBuyEndTime);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCrtActiveNum]", "{0:d}", dwCrtActiveNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCrtConsumeNum]", "{0:d}", dwCrtConsumeNum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNormalRechargeAccum]", "{0:d}", dwNormalRechargeAccum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNormalConsumeAccum]", "{0:d}", dwNormalConsumeAccum);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBuyNewYearFund]", "0x{0:x2}", bBuyNewYearFund);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyNewYearFundCost]", "{0:d}", iBuyNewYearFundCost);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNewYearFundCanBuyStartTime]", "{0:d}", dwNewYearFundCanBuyStartTime);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

        ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNewYearFundCanBuyEndTime]", "{0:d}", dwNewYearFundCanBuyEndTime);
    	if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    	{
        	return ret;
    	}

						
		return ret;
	}
	

	
	/// <summary>
	/// Checks the buffer's length against size, then passes to the overload below. That overload
	/// always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so this returns either that code or the
	/// invalid-buffer code and never changes sizeInfo.
	/// </summary>
	public new TdrError.ErrorType getSizeInfo(byte []  buffer, int size, ref uint sizeInfo)
	{
		if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
		return ret;
	}
	
	
	
	/// <summary>
	/// No size-info field is set up for this record, so this returns the not-set code without
	/// reading srcBuf.
	/// </summary>
	public new TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	
	
	
	
	
	/// <summary>
	/// The number of leading aiRechargeValue entries that pack, unpack and visualize handle. Those
	/// methods require it to be 0..10, while load stores it unchecked.
	/// </summary>
	public int iRechargeTotalDay;
	/// <summary>
	/// Starts with 10 slots from the constructor. unpack and load replace it only with a longer
	/// array, never a shorter one.
	/// </summary>
	public int[] aiRechargeValue;
	public int iRechargeCurrDay;
	public int iRechargeAccumValue;
	/// <summary>
	/// Count for aiNewRechargeValue, governed by the same 0..10 rules as iRechargeTotalDay.
	/// </summary>
	public int iNewRechargeTotalDay;
	public int[] aiNewRechargeValue;
	public int iNewRechargeCurrDay;
	public int iNewRechargeAccumValue;
	/// <summary>
	/// Packed as one unsigned byte and printed in hex; no code here limits it to particular values.
	/// </summary>
	public byte bBuyGrowthFund;
	public int iGrowthFundClass;
	public int iBuyGrowthFundCost;
	/// <summary>
	/// The start and end bounds are carried as independent UInt32 values, and no code here compares
	/// one with the other.
	/// </summary>
	public uint dwGrowthFundCanBuyStartTime;
	public uint dwGrowthFundCanBuyEndTime;
	public uint dwCrtActiveNum;
	public uint dwCrtConsumeNum;
	public uint dwNormalRechargeAccum;
	public uint dwNormalConsumeAccum;
	public byte bBuyNewYearFund;
	public int iBuyNewYearFundCost;
	public uint dwNewYearFundCanBuyStartTime;
	public uint dwNewYearFundCanBuyEndTime;
};
}
