/*
 * Holds one fight-power upgrade award entry and converts it to and from a byte stream through
 * TdrWriteBuf and TdrReadBuf, and to a text dump. The byte-array overloads of pack, unpack, load
 * and getSizeInfo check the array, wrap it, and hand off to the buffer overloads, which do the
 * field-by-field work. The field order is llUpgradeCount, iAwardIndex, iAwardStatus, iAwardCount,
 * then the award items. Each item is handled by CSBenefitItem's own method using the same buffer
 * and version, so writers and readers must keep this order. iAwardCount links the count to
 * astAwards, and pack, unpack and visualize accept only values from 0 through 4.
 */
namespace net
{
    public class CSFightPowerUpgradeAwardEntry : IPackable, IUnpackable, tsf4g_csharp_interface 
    { 
		public long llUpgradeCount;
		public int iAwardIndex;
		public int iAwardStatus;
		/// <summary>
		/// Sets how many astAwards slots pack, unpack and visualize use, from 0 through 4; load
		/// reads this value but does not use it.
		/// </summary>
		public int iAwardCount;
		public CSBenefitItem[] astAwards;

		/// <summary>
		/// Fills all four slots with fresh items, so pack and the reuse path in unpack can call
		/// into astAwards[i] for any accepted count without a null slot.
		/// </summary>
		public CSFightPowerUpgradeAwardEntry ()
		{
			astAwards= new CSBenefitItem[4];
			for (int i = 0; i < 4; i++)
				astAwards[i]=new CSBenefitItem();
		}
		/// <summary>
		/// Both constants are 1, so the cutVer handling below turns every input into 1: 0 becomes
		/// 1, 1 stays 1, and 7 becomes 1.
		/// </summary>
		public  readonly static uint BASEVERSION = 1;
		public  readonly static uint CURRVERSION = 1;
		/// <summary>
		/// Does no setup and returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
		}
		/// <summary>
		/// Rejects a null or empty array, or a size larger than its length. buffer and usedSize are
		/// replaced with the write buffer's start and used size only when packing succeeds; on any
		/// error both keep their prior values.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((buffer == null) || (buffer.GetLength(0)==0) || size>buffer.GetLength(0))
			{
			  return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)  
		{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		 // A cutVer of 0, or any value above CURRVERSION, is treated as CURRVERSION.
		 if(cutVer == 0 || CURRVERSION < cutVer)
		{
		  cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
		  return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = destBuf.writeInt64(llUpgradeCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = destBuf.writeInt32(iAwardIndex);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = destBuf.writeInt32(iAwardStatus);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		// The count is written before it is range-checked, so an out-of-range count returns an
		// error after it is already in the buffer, and no items follow it.
		ret = destBuf.writeInt32(iAwardCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		if(0 > iAwardCount)
		{
		  return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if(4 < iAwardCount)
		{
		  return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Catches an array shorter than the count, such as one a caller assigned: a count of 3
		// with a 2-slot array returns TDR_ERR_VAR_ARRAY_CONFLICT.
		if (astAwards.Length < iAwardCount)
		{
		  return  TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT; 
		}
		// Writes only the first iAwardCount items, so a count of 2 writes items 0 and 1 and leaves
		// the rest out.
		for (int i0=0; i0 < iAwardCount; ++i0)
		{
		ret = astAwards[i0].pack(ref destBuf, cutVer);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		}

		 return ret;
		}

		/// <summary>
		/// Unlike pack, this sets usedSize from the read buffer even when decoding fails.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((buffer == null) || (buffer.GetLength(0)==0) || size>buffer.GetLength(0))
			{
			  return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)  
		{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		 if(cutVer == 0 || CURRVERSION < cutVer)
		{
		  cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
		  return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt64(ref llUpgradeCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt32(ref iAwardIndex);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt32(ref iAwardStatus);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt32(ref iAwardCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		// Applies the same 0 to 4 range as pack, right after the count is read and before any item
		// is touched.
		if (0 > iAwardCount)
		{
		      return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if(4 < iAwardCount)
		{
		  return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Replaces the array with exactly iAwardCount fresh items only when it is too short.
		// Otherwise the existing objects are reused, and slots past the count keep what they held:
		// a count of 1 into the 4-slot array refills only slot 0.
		if (astAwards.Length < iAwardCount)
		{
			astAwards = new CSBenefitItem[iAwardCount];
			for (int i = 0; i < iAwardCount; i++)
			   astAwards[i]=new CSBenefitItem();
		}

		for (int i0=0; i0 < iAwardCount; ++i0)
		{
		ret = astAwards[i0].unpack(ref srcBuf, cutVer);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		}
		return ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if((buffer == null) || (buffer.GetLength(0)==0) || size>buffer.GetLength(0))
			{
			  return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		/// <summary>
		/// Differs from unpack in three ways: it calls disableEndian on the buffer first, it does
		/// not range-check iAwardCount, and it always reads all four items through
		/// CSBenefitItem.load.
		/// </summary>
		public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)  
		{
		srcBuf.disableEndian();

		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		 if(cutVer == 0 || CURRVERSION < cutVer)
		{
		  cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
		  return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt64(ref llUpgradeCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt32(ref iAwardIndex);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt32(ref iAwardStatus);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt32(ref iAwardCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		if (astAwards.Length < 4)
		{
			astAwards = new CSBenefitItem[4];
			for (int i = 0; i < 4; i++)
			   astAwards[i]=new CSBenefitItem();
		}

		// Reads a fixed 4 items whatever iAwardCount holds, so a count of 1 still consumes four
		// items from the stream.
		for (int i0=0; i0<4; ++i0)
		{
		ret = astAwards[i0].load(ref srcBuf, cutVer);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		}
		return ret;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		/// <summary>
		/// Prints each scalar, then each non-null item under an "[astAwards]" index line. A
		/// negative indent is passed down unchanged; otherwise nested items get indent + 1.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[llUpgradeCount]","{0:d}",llUpgradeCount); 
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iAwardIndex]","{0:d}",iAwardIndex); 
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iAwardStatus]","{0:d}",iAwardStatus); 
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iAwardCount]","{0:d}",iAwardCount); 
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		// The range checks come after the count is printed, so a bad count still appears in the
		// output before the error return.
		if (0 > iAwardCount)
		{
		      return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if(4 < iAwardCount)
		{
		  return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i0=0; i0 < iAwardCount; ++i0)
		{
		if(astAwards[i0] == null) {
		continue;
		}
		else {
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astAwards]", i0, true); 
		 if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		 if (0 > indent){
		ret = astAwards[i0].visualize(ref destBuf, indent,separator); 
		}
		else {
		ret = astAwards[i0].visualize(ref destBuf,indent + 1, separator); 
		}
		}
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		}

		 return ret;
		}

		/// <summary>
		/// Checks only the array length and size, then forwards. The inner overload always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
		{
			if((buffer.GetLength(0)==0) || size>buffer.GetLength(0))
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
}
