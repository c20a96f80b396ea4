/*
 * Response message holding two Int32 activity times, four Int64 fight-power figures, and two award
 * lists. Each list is a count followed by up to eight CSFightPowerUpgradeAwardEntry objects. pack
 * and unpack walk the fields in declaration order and pass each entry the same buffer and cutVer,
 * so each entry's own layout, including its items, sits inline. The second count comes after the
 * first list's entries, so a reader reaches iArmeritAwardCount only after decoding every
 * fight-power entry. load follows the same order but always reads eight entries per list.
 * visualize prints the fields and the non-null entries up to each count.
 */
namespace net
{
    public class CSResFightPowerUpgradeInfo : IPackable, IUnpackable, tsf4g_csharp_interface 
    { 
		public int iActBeginTime;
		public int iActEndTime;
		public long llFightPowerActBegin;
		public long llFightPower;
		public long llNowFightPower;
		public long llArmeritAdd;
		/// <summary>
		/// Number of astFightPowerAward entries that pack, unpack and visualize use, from 0 through
		/// 8.
		/// </summary>
		public int iFightPowerAwardCount;
		public CSFightPowerUpgradeAwardEntry[] astFightPowerAward;
		/// <summary>
		/// Plays the same role as iFightPowerAwardCount for astArmeritAward and is also capped at
		/// 8.
		/// </summary>
		public int iArmeritAwardCount;
		public CSFightPowerUpgradeAwardEntry[] astArmeritAward;

		/// <summary>
		/// Preallocates 8 entries per list, and each entry preallocates 4 CSBenefitItem objects: 2
		/// × 8 × 4 = 64 items per new instance. This lets pack index any accepted count and lets
		/// unpack reuse objects.
		/// </summary>
		public CSResFightPowerUpgradeInfo ()
		{
			astFightPowerAward= new CSFightPowerUpgradeAwardEntry[8];
			for (int i = 0; i < 8; i++)
				astFightPowerAward[i]=new CSFightPowerUpgradeAwardEntry();
			astArmeritAward= new CSFightPowerUpgradeAwardEntry[8];
			for (int i = 0; i < 8; i++)
				astArmeritAward[i]=new CSFightPowerUpgradeAwardEntry();
		}
		public  readonly static uint BASEVERSION = 1;
		public  readonly static uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
		}
		/// <summary>
		/// Rejects a null or empty array, or a size beyond its length. buffer and usedSize are
		/// replaced only when packing succeeds.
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
		 // A cutVer of 0 or above CURRVERSION becomes CURRVERSION, so 0 and 3 both resolve to 1.
		 if(cutVer == 0 || CURRVERSION < cutVer)
		{
		  cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
		  return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Fixed part goes first: the two Int32 times, then the four Int64 values, each followed by
		// an early return on error.
		ret = destBuf.writeInt32(iActBeginTime);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = destBuf.writeInt32(iActEndTime);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = destBuf.writeInt64(llFightPowerActBegin);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = destBuf.writeInt64(llFightPower);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = destBuf.writeInt64(llNowFightPower);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = destBuf.writeInt64(llArmeritAdd);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		// Each count is written before its range check. An out-of-range count therefore fails
		// after it is placed in the buffer, and nothing after it is written, including the whole
		// second list.
		ret = destBuf.writeInt32(iFightPowerAwardCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		if(0 > iFightPowerAwardCount)
		{
		  return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if(8 < iFightPowerAwardCount)
		{
		  return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Returns TDR_ERR_VAR_ARRAY_CONFLICT when the array is shorter than the count, such as a
		// count of 5 with a 3-slot array a caller assigned.
		if (astFightPowerAward.Length < iFightPowerAwardCount)
		{
		  return  TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT; 
		}
		// Each entry packs its fixed fields and its own counted items; if any entry fails, the
		// rest of the message is not written.
		for (int i0=0; i0 < iFightPowerAwardCount; ++i0)
		{
		ret = astFightPowerAward[i0].pack(ref destBuf, cutVer);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		}
		// The second list begins right after the last fight-power entry, so its count's position
		// depends on every entry's item count.
		ret = destBuf.writeInt32(iArmeritAwardCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		if(0 > iArmeritAwardCount)
		{
		  return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if(8 < iArmeritAwardCount)
		{
		  return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		if (astArmeritAward.Length < iArmeritAwardCount)
		{
		  return  TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT; 
		}
		for (int i1=0; i1 < iArmeritAwardCount; ++i1)
		{
		ret = astArmeritAward[i1].pack(ref destBuf, cutVer);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		}

		 return ret;
		}

		/// <summary>
		/// usedSize is set from the read buffer even when decoding fails.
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

		ret = srcBuf.readInt32(ref iActBeginTime);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt32(ref iActEndTime);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt64(ref llFightPowerActBegin);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt64(ref llFightPower);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt64(ref llNowFightPower);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt64(ref llArmeritAdd);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt32(ref iFightPowerAwardCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		if (0 > iFightPowerAwardCount)
		{
		      return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if(8 < iFightPowerAwardCount)
		{
		  return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Replaces the array with exactly iFightPowerAwardCount fresh entries only when it is too
		// short. Otherwise entries are reused, and those past the count keep stale data: a count
		// of 2 into the 8-slot array refills only entries 0 and 1.
		if (astFightPowerAward.Length < iFightPowerAwardCount)
		{
			astFightPowerAward = new CSFightPowerUpgradeAwardEntry[iFightPowerAwardCount];
			for (int i = 0; i < iFightPowerAwardCount; i++)
			   astFightPowerAward[i]=new CSFightPowerUpgradeAwardEntry();
		}

		// Each entry's unpack checks its own item count and may grow that entry's item array.
		for (int i0=0; i0 < iFightPowerAwardCount; ++i0)
		{
		ret = astFightPowerAward[i0].unpack(ref srcBuf, cutVer);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		}
		ret = srcBuf.readInt32(ref iArmeritAwardCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		if (0 > iArmeritAwardCount)
		{
		      return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if(8 < iArmeritAwardCount)
		{
		  return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Uses the same grow-or-reuse rule as the first list, capped at 8.
		if (astArmeritAward.Length < iArmeritAwardCount)
		{
			astArmeritAward = new CSFightPowerUpgradeAwardEntry[iArmeritAwardCount];
			for (int i = 0; i < iArmeritAwardCount; i++)
			   astArmeritAward[i]=new CSFightPowerUpgradeAwardEntry();
		}

		for (int i1=0; i1 < iArmeritAwardCount; ++i1)
		{
		ret = astArmeritAward[i1].unpack(ref srcBuf, cutVer);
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
		/// Calls disableEndian, then reads like unpack but without range-checking either count.
		/// Each list is read as a fixed 8 entries through the entry's load, which reads 4 items
		/// each, so 16 entries and 64 items are consumed whatever the counts hold.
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

		ret = srcBuf.readInt32(ref iActBeginTime);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt32(ref iActEndTime);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt64(ref llFightPowerActBegin);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt64(ref llFightPower);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt64(ref llNowFightPower);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt64(ref llArmeritAdd);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		ret = srcBuf.readInt32(ref iFightPowerAwardCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		// Restores 8 fresh entries only when the array holds fewer, such as one a caller assigned;
		// a longer array is kept and only its first 8 are read.
		if (astFightPowerAward.Length < 8)
		{
			astFightPowerAward = new CSFightPowerUpgradeAwardEntry[8];
			for (int i = 0; i < 8; i++)
			   astFightPowerAward[i]=new CSFightPowerUpgradeAwardEntry();
		}

		for (int i0=0; i0<8; ++i0)
		{
		ret = astFightPowerAward[i0].load(ref srcBuf, cutVer);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		}
		ret = srcBuf.readInt32(ref iArmeritAwardCount);
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		if (astArmeritAward.Length < 8)
		{
			astArmeritAward = new CSFightPowerUpgradeAwardEntry[8];
			for (int i = 0; i < 8; i++)
			   astArmeritAward[i]=new CSFightPowerUpgradeAwardEntry();
		}

		for (int i1=0; i1<8; ++i1)
		{
		ret = astArmeritAward[i1].load(ref srcBuf, cutVer);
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
		/// Prints each scalar, then for each list its count and the non-null entries below it. A
		/// negative indent is passed through unchanged; otherwise entries are printed one level
		/// deeper.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
		 TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iActBeginTime]","{0:d}",iActBeginTime); 
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iActEndTime]","{0:d}",iActEndTime); 
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[llFightPowerActBegin]","{0:d}",llFightPowerActBegin); 
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[llFightPower]","{0:d}",llFightPower); 
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[llNowFightPower]","{0:d}",llNowFightPower); 
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[llArmeritAdd]","{0:d}",llArmeritAdd); 
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iFightPowerAwardCount]","{0:d}",iFightPowerAwardCount); 
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		// Checked after printing, so a bad count appears in the text before the error return, and
		// nothing of the second list is printed.
		if (0 > iFightPowerAwardCount)
		{
		      return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if(8 < iFightPowerAwardCount)
		{
		  return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i0=0; i0 < iFightPowerAwardCount; ++i0)
		{
		if(astFightPowerAward[i0] == null) {
		continue;
		}
		else {
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astFightPowerAward]", i0, true); 
		 if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		 if (0 > indent){
		ret = astFightPowerAward[i0].visualize(ref destBuf, indent,separator); 
		}
		else {
		ret = astFightPowerAward[i0].visualize(ref destBuf,indent + 1, separator); 
		}
		}
		if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			return ret;
		}
		// This second count is printed only after every fight-power entry has printed without
		// error.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iArmeritAwardCount]","{0:d}",iArmeritAwardCount); 
		if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		if (0 > iArmeritAwardCount)
		{
		      return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if(8 < iArmeritAwardCount)
		{
		  return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i1=0; i1 < iArmeritAwardCount; ++i1)
		{
		if(astArmeritAward[i1] == null) {
		continue;
		}
		else {
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astArmeritAward]", i1, true); 
		 if(ret != TdrError.ErrorType.TDR_NO_ERROR) { return ret;}
		 if (0 > indent){
		ret = astArmeritAward[i1].visualize(ref destBuf, indent,separator); 
		}
		else {
		ret = astArmeritAward[i1].visualize(ref destBuf,indent + 1, separator); 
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
