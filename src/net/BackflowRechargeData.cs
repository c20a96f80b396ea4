using System;
namespace net
{
/// <summary>
/// One top-up reward tier as it travels on the wire: four fields written and read in declaration
/// order, 4+1+1+4 = 10 bytes per record.
/// </summary>
public class BackflowRechargeData:IPackable,IUnpackable,tsf4g_csharp_interface
{
public int iSeq;
public byte bIsFinished;
public byte bIsAwarded;
public int iRechargeNum;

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
  // A null or empty buffer, or a size larger than the array, is rejected before any buffer object
  // is built, so usedSize is left untouched.
  if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
  {
    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
  }
  TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
  TdrError.ErrorType iRet        = pack(ref destBuf, cutVer);
  if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
  {
    // The buffer and usedSize are only updated on success; after a failed pack the caller's
    // usedSize keeps its old value.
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
  // This can only trigger if BASEVERSION is raised above an incoming cutVer; with both at 1 it is
  // never reached.
  if (BASEVERSION > cutVer)
  {
    return  TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
  }


  // pack each element
  iRet = destBuf.writeInt32((int)(iSeq));
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
  }

  iRet = destBuf.writeUInt8((byte)(bIsFinished));
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
  }

  iRet = destBuf.writeUInt8((byte)(bIsAwarded));
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
  }

  iRet = destBuf.writeInt32((int)(iRechargeNum));
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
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
  // usedSize is set even on failure, so it tells how far reading got before the error.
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

  iRet = srcBuf.readInt32(ref iSeq);
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
  }



  iRet = srcBuf.readUInt8(ref bIsFinished);
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
  }



  iRet = srcBuf.readUInt8(ref bIsAwarded);
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
  }



  iRet = srcBuf.readInt32(ref iRechargeNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
  }


  return iRet;
}


/// <summary>
/// Same layout as unpack, but the read buffer is switched out of struct endian handling first.
/// </summary>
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

  iRet = srcBuf.readInt32(ref iSeq);
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
  }



  iRet = srcBuf.readUInt8(ref bIsFinished);
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
  }



  iRet = srcBuf.readUInt8(ref bIsAwarded);
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
  }



  iRet = srcBuf.readInt32(ref iRechargeNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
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
  iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iSeq]", "{0:d}",iSeq);
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
  }

  iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[bIsFinished]", "0x{0:x2}",bIsFinished);
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
  }

  iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[bIsAwarded]", "0x{0:x2}",bIsAwarded);
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
  }

  iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[iRechargeNum]", "{0:d}",iRechargeNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
  {
    return iRet;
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
  // Size information is not defined for this record, so this overload always reports that error.
  return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}

};
}
