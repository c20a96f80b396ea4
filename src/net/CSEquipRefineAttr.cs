/*
 * Holds up to two attribute pairs behind a one-byte count, and serializes them to and from byte
 * buffers or indented text. pack, unpack and visualize use the count to decide how many pairs
 * follow and reject any count above 2. load reads the count and then always loads exactly two
 * pairs. The constructor fills both slots so pack and load can index them directly.
 */
using scg = global::System.Collections.Generic;



namespace net
{
public class CSEquipRefineAttr : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public CSEquipRefineAttr()
	{
		astAttr = new CSAttrPairInfo[2];
		for (int i = 0; i < 2; ++i)
		{
			astAttr[i] = new CSAttrPairInfo();
		}
	}

	/// <summary>
	/// Both bounds are 1, so any cutVer passed in is normalized to 1 before the pairs are handled.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
	
		return errCode;
	}
	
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
	
		if (cutVer == 0 || (uint)CURRVERSION < cutVer)
			cutVer = CURRVERSION;

		if (BASEVERSION > (uint)cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


		// The count byte is written before it is checked. A count of 3 therefore leaves that byte
		// in the buffer and then returns the surpass-count error with no pairs written.
		errCode = destBuf.writeUInt8(bAttrNum);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;
		if ((int)bAttrNum > 2)
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		// With the constructor's two slots this passes for any count up to 2. It only fails if
		// astAttr was replaced by a shorter array.
		if ((int)astAttr.Length < (int)bAttrNum)
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		for (int i = 0; i < (int)bAttrNum; ++i)
		{

			errCode = astAttr[i].pack(ref destBuf, cutVer);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
		}
		
		return errCode;
	}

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
	
		if (cutVer == 0 || (uint)CURRVERSION < cutVer)
			cutVer = CURRVERSION;

		if (BASEVERSION > (uint)cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


		errCode = srcBuf.readUInt8(ref bAttrNum);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		if ((int)bAttrNum > 2)
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		
		// The array is only ever grown, never shrunk. With two slots and a count of 1, slot 1
		// keeps its earlier contents. An array shorter than the count is rebuilt with exactly
		// count fresh elements.
		if ((int)astAttr.Length < (int)bAttrNum)
		{
			astAttr = new CSAttrPairInfo[bAttrNum];
			for (int i = 0; i < (int)bAttrNum; ++i)
			{
				astAttr[i] = new CSAttrPairInfo();
			}
		}

		for (int i = 0; i < (int)bAttrNum; ++i)
		{

			errCode = astAttr[i].unpack(ref srcBuf, cutVer);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
		}
		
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

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType errCode = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || (uint)CURRVERSION < cutVer)
			cutVer = CURRVERSION;

		if (BASEVERSION > (uint)cutVer)
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;


		errCode = srcBuf.readUInt8(ref bAttrNum);
		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		// The element count here ignores bAttrNum: two pairs are always read, so the stored count
		// can differ from how many pairs were consumed. A shorter array is first replaced by two
		// fresh slots.
		if ((int)astAttr.Length < 2)
		{
			astAttr = new CSAttrPairInfo[2];
			for (int i = 0; i < 2; ++i)
			{
				astAttr[i] = new CSAttrPairInfo();
			}
		}

		for (int i = 0; i < 2; ++i)
		{
			errCode = astAttr[i].load(ref srcBuf,cutVer);
			if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
				return errCode;
		}


		return errCode;
	}
	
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



		errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bAttrNum]","{0:d}",bAttrNum);

		if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
			return errCode;

		if ((int)bAttrNum > 2)
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

		// Null slots below the count are skipped rather than printed. A count over 2 stops the
		// output with the same error pack returns.
		for (int i = 0; i < (int) bAttrNum; ++i)
		{
			if (astAttr[i] != null)
			{
				errCode = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astAttr]",i, true);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
					return errCode;

				if (indent < 0)
					errCode = astAttr[i].visualize(ref destBuf,indent,separator);
				else
					errCode = astAttr[i].visualize(ref destBuf,indent+1,separator);
				if (errCode != TdrError.ErrorType.TDR_NO_ERROR)
					return errCode;
			}
		}
		return errCode;
	}

	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
		return ret;
	}
	
	/// <summary>
	/// Always returns the not-set error without reading srcBuf or changing sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
	/// <summary>
	/// Number of meaningful entries in astAttr for pack, unpack and visualize, from 0 to 2.
	/// </summary>
	public byte bAttrNum;
	public CSAttrPairInfo[] astAttr;
}

}
