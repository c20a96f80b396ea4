/*
 * Serializes two 32-bit integers, iWxNum then iQQNum, to and from a TDR buffer in that fixed
 * order, 8 bytes per record. The byte-array overloads of pack, unpack and load check the array and
 * size, wrap it, and pass it to the stream overloads that do the reads and writes. load calls
 * disableEndian on the read buffer first and otherwise reads as unpack does. visualize writes one
 * labelled decimal line per field, and getSizeInfo never produces a size.
 */
namespace net
{
/**
* 微信和QQ号码
*/
public class RoleNumRecord : IPackable, IUnpackable, tsf4g_csharp_interface
{
 public int iWxNum;
 public int iQQNum;
 
 public  RoleNumRecord()
 {
 }
 
 /// <summary>
 /// With both versions at 1, a cutVer of 0 or above 1 is treated as 1, so the
 /// TDR_ERR_CUTVER_TOO_SMALL branch below cannot be reached.
 /// </summary>
 public static readonly uint BASEVERSION = 1;
 public static readonly uint CURRVERSION = 1;
 
 public  TdrError.ErrorType construct()
 {
  TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
  return _ret;
 }
 
 #region pack
 
 /// <summary>
 /// buffer and usedSize are updated only when packing succeeds, and usedSize is then 8.
 /// </summary>
 public  TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
 {
  if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
  {
   return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
  }
  
  TdrWriteBuf hostWrite = new TdrWriteBuf( ref buffer, size );
  
  
  TdrError.ErrorType _ret = pack( ref hostWrite, cutVer );
  if( TdrError.ErrorType.TDR_NO_ERROR == _ret )
  {
  buffer = hostWrite.getBeginPtr();
  usedSize = hostWrite.getUsedSize();
  }
  
  
  return _ret;
 }
 
 public  TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
 {
  TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
  //check cut version;
  if( 0 == cutVer || CURRVERSION < cutVer )
  {
   cutVer = CURRVERSION;
  }
  
  if( BASEVERSION > cutVer )
  {
   return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
  }
  
  
  // The first failed write returns at once, so iQQNum is not written if writing iWxNum fails.
  _ret = destBuf.writeInt32( iWxNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = destBuf.writeInt32( iQQNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  
  return _ret;
 }
 
 #endregion
 
 #region unpack
 
 /// <summary>
 /// usedSize is assigned whether or not the inner unpack succeeds, so after a short buffer it shows
 /// the bytes consumed before the failure.
 /// </summary>
 public  TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
 {
  if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
  {
   return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
  }
  
  TdrReadBuf hostRead = new TdrReadBuf( ref buffer, size );
  
  TdrError.ErrorType _ret = unpack( ref hostRead, cutVer );
  
  usedSize = hostRead.getUsedSize();
  
  return _ret;
 }
 
 public  TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
 {
  TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
  //check cut version;
  if( 0 == cutVer || CURRVERSION < cutVer )
  {
   cutVer = CURRVERSION;
  }
  
  if( BASEVERSION > cutVer )
  {
   return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
  }
  
  
  _ret = srcBuf.readInt32( ref iWxNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  // If this read fails, iWxNum has already been overwritten while iQQNum keeps its old value.
  _ret = srcBuf.readInt32( ref iQQNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  
  return _ret;
 }
 
 #endregion
 
 #region load
 
 public  TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
 {
  if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
  {
   return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
  }
  
  TdrReadBuf hostRead = new TdrReadBuf( ref buffer, size );
  
  TdrError.ErrorType _ret = load( ref hostRead, cutVer );
  
  usedSize = hostRead.getUsedSize();
  
  return _ret;
 }
 
 public  TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
 {
  // srcBuf is switched before the version check and before either field is read.
  srcBuf.disableEndian();
  TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
  //check cut version;
  if( 0 == cutVer || CURRVERSION < cutVer )
  {
   cutVer = CURRVERSION;
  }
  
  if( BASEVERSION > cutVer )
  {
   return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
  }
  
  
  _ret = srcBuf.readInt32( ref iWxNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = srcBuf.readInt32( ref iQQNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  
  return _ret;
 }
 
 #endregion
 
 #region visualize
 
 public  TdrError.ErrorType visualize( ref string buffer,int indent,char separator )
 {
  TdrVisualBuf destVisual = new TdrVisualBuf();
  
  // buffer receives the text built so far even when visualize fails partway.
  TdrError.ErrorType _ret = visualize( ref destVisual,indent,separator );
  buffer = destVisual.getVisualBuf();
  return _ret;
 }
 public  TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
 {
  TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
  _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator ,"[iWxNum]" , "{0:d}" , iWxNum);
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator ,"[iQQNum]" , "{0:d}" , iQQNum);
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  
  return _ret;
 }
 
 #endregion
 
 #region getSizeInfo
 
 /// <summary>
 /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or an oversized size, and otherwise
 /// TDR_ERR_HAVE_NOT_SET_SIZEINFO. sizeInfo is never written.
 /// </summary>
 public  TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
 {
  //protected code. users should not care about this.
  if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
  {
   return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
  }
  
  TdrReadBuf hostReadBuf = new TdrReadBuf( ref buffer, size );
  
  TdrError.ErrorType _ret = getSizeInfo( hostReadBuf, ref sizeInfo );
  
  return _ret;
 }
 public  TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
 {
  return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
 }
 
 #endregion
}
}
