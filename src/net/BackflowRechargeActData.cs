using System;
namespace net
{
/// <summary>
/// A counted list of reward tiers: one count byte followed by that many tier records, at most 10.
/// </summary>
public class BackflowRechargeActData:IPackable,IUnpackable,tsf4g_csharp_interface
{
public byte bItemCnt;
public BackflowRechargeData[] astRechargeItemList;

public BackflowRechargeActData()
{
	// Ten slots are preallocated so pack and unpack can index up to the maximum count without a
	// null check.
	astRechargeItemList = new BackflowRechargeData[10];
	for(int i = 0; i < 10; i++)
	{
		astRechargeItemList[i] = new BackflowRechargeData();
	}
}

public static readonly uint BASEVERSION    = 1;
public static readonly uint CURRVERSION    = 1;
// construct the net information
public TdrError.ErrorType construct()
{
  TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
  return iRet;
}

// pack the information to the net stream
public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
  if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
  {
    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
  }
  TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
  TdrError.ErrorType iRet        = pack(ref destBuf, cutVer);
  if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
  {
    buffer    = destBuf.getBeginPtr();
    usedSize  = destBuf.getUsedSize();
  }
  return iRet;
}

// pack the information to the net stream
public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
{
  TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

  // check the cutver's validity
  if(cutVer == 0 ||  cutVer > CURRVERSION)
  {
    cutVer = CURRVERSION;
  }
  if (BASEVERSION > cutVer)
  {
    return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
  }


  // pack each element
  iRet = destBuf.writeUInt8((byte)(bItemCnt));
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
  }

  // The count byte is already written when this check fails, so a rejected pack leaves one byte in
  // the destination buffer.
  if (10 < bItemCnt)
  {
    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
  }
  // Guards against a caller replacing the array with one shorter than bItemCnt.
  if (astRechargeItemList.Length < bItemCnt)
  {
    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
  }
  for (int i=0;i<bItemCnt;++i)
  {
    iRet = astRechargeItemList[i].pack(ref destBuf, cutVer);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }
  }

  return (iRet);
}

// unpack the information from the net stream
public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
  if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
  {
    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
  }
  TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
  TdrError.ErrorType iRet= unpack(ref srcBuf, cutVer);
  usedSize = srcBuf.getUsedSize();
  return iRet;
}


// unpack the information fromthe dr buf
public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
{
  TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

  // check the cutver's validity
  if(cutVer == 0 ||  cutVer > CURRVERSION)
  {
    cutVer = CURRVERSION;
  }
  if (BASEVERSION > cutVer)
  {
    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
  }

  // unpack each element

  iRet = srcBuf.readUInt8(ref bItemCnt);
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
  }

  // A count above 10 from the stream is rejected before any tier is read; bItemCnt keeps the
  // out-of-range value.
  if (10 < bItemCnt)
  {
    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
  }
  // The array is only replaced when it is too short; a longer array is reused, so slots past
  // bItemCnt keep whatever they held before.
  if (astRechargeItemList.Length < bItemCnt)
  {
    this.astRechargeItemList = new BackflowRechargeData[bItemCnt];
		   	for(int i = 0; i < bItemCnt; i++)
	    	{
			astRechargeItemList[i] = new BackflowRechargeData();
		}
  }
	// Each tier reads straight into an existing slot, so on a mid-list error earlier slots hold
	// new data and later ones old data.
	for(int i = 0; i < bItemCnt; i++)
 	{
	iRet=astRechargeItemList[i].unpack(ref srcBuf,  cutVer);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }
	}

  return iRet;
}


public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
{
  if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
  {
    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
  }
  TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
  TdrError.ErrorType iRet= load(ref srcBuf, cutVer);
  usedSize = srcBuf.getUsedSize();
  return iRet;
}


// unpack the information fromthe dr buf
public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
{
  // disable the struct endian
  srcBuf.disableEndian();


  TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

  // check the cutver's validity
  if(cutVer == 0 ||  cutVer > CURRVERSION)
  {
    cutVer = CURRVERSION;
  }
  if (BASEVERSION > cutVer)
  {
    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
  }

  // unpack each element

  iRet = srcBuf.readUInt8(ref bItemCnt);
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
  }

  // Unlike unpack, load always reads all 10 tiers regardless of bItemCnt, so its input must hold
  // the full fixed-size block: 1 + 10 × 10 = 101 bytes.
  if (astRechargeItemList.Length < 10)
  {
    this.astRechargeItemList = new BackflowRechargeData[10];
		   	for(int i = 0; i < 10; i++)
	    	{
			astRechargeItemList[i] = new BackflowRechargeData();
		}
  }
	for(int i = 0; i < 10; i++)
 	{
	iRet=astRechargeItemList[i].load(ref srcBuf,  cutVer);
    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }
	}

  return iRet;
}


// visualizethe host information to the visual string buffer
public TdrError.ErrorType visualize(ref System.String buffer, int indent, char separator)
{
  TdrVisualBuf destVBuf = new TdrVisualBuf();
  TdrError.ErrorType iRet=visualize(ref destVBuf, indent, separator);
  buffer    = destVBuf.getVisualBuf();
  return iRet;
}

// visualization the host information to the visual buffer
public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
  TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
  iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[bItemCnt]", "0x{0:x2}",bItemCnt);
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
  }

  // The count is printed before this check, so an oversized count still appears in the output
  // before the error is returned.
  if (10 < bItemCnt)
  {
    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
  }
  for (int i=0; i<bItemCnt;++i)
  {
    // Null slots are skipped rather than failing the whole printout.
    if (null == astRechargeItemList[i]) continue;
    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[astRechargeItemList]",i,true);
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }
    // A negative indent is passed down unchanged; only a non-negative indent is deepened by one
    // for nested tiers.
    if (0 > indent)
    {
     iRet = astRechargeItemList[i].visualize(ref destBuf,indent, separator);
    }
    else
    {
    iRet = astRechargeItemList[i].visualize(ref destBuf,indent + 1, separator);
    }
    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
    {
      return iRet;
    }
  }

  return iRet;
}

/// <summary>
/// Get the information of the network packet
/// </summary>
/// <param name="buffer">[in] the network information context</param>
/// <param name="size">[in] the size of the network information</param>
/// <param name="sizeInfo">[out] the result of the size information</param>
/// <returns>ErrorType:TDR_NO_ERROR if success, else if failed</returns>
/// <seealso cref= ErrorType</seealsoref >
public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
{
  if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
  {
    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
  }
  TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
  TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
  return iRet;
}

/// <summary>
/// Get the information of the network packet
/// </summary>
/// <param name="srcBuf">[in]the network information context</param>
/// <param name="sizeInfo">[out] the result of the size information</param>
/// <returns>ErrorType:TDR_NO_ERROR if success, else if failed</returns>
/// <seealso cref= ErrorType</seealsoref >
public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
{
  // Size information is not defined for this list, so this overload always reports that error.
  return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}

};
}
