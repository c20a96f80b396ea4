/*
 * Holds five 32-bit counters and converts them to and from a TDR buffer. pack writes the fields in
 * declaration order, and unpack and load read them back in the same order, so moving or inserting
 * a field changes the layout for both sides at once. Each byte-array overload checks the array,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and passes it to the stream overload that handles the
 * fields. visualize renders the same fields as labelled text, and getSizeInfo never produces a
 * size.
 */
namespace net
{
/**
* 另外一方的南蛮的数据
*/
public class DstNanmanBattleData : IPackable, IUnpackable, tsf4g_csharp_interface
{
 /// <summary>
 /// The fields are serialized in exactly this order by five writeInt32 calls, giving a 20-byte
 /// record with no count or length prefix.
 /// </summary>
 public int iMusicianNum;
 public int iTreasureNum;
 public int iInitMusicianNum;
 public int iInitTreasureNum;
 public int iKillPlayerNum;
 
 public  DstNanmanBattleData()
 {
 }
 
 /// <summary>
 /// BASEVERSION equals CURRVERSION, so every cut version that passes the check resolves to 4, and
 /// no field depends on the version.
 /// </summary>
 public static readonly uint BASEVERSION = 4;
 public static readonly uint CURRVERSION = 4;
 
 public  TdrError.ErrorType construct()
 {
  TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
  return _ret;
 }
 
 #region pack
 
 /// <summary>
 /// Rejects a null or empty array, or a size larger than the array. On success, buffer is
 /// reassigned from getBeginPtr and usedSize becomes the bytes written (20). On failure neither is
 /// touched, so usedSize keeps the caller's value.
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
  
  
  // Each write returns its first error at once, and fields written before it stay in destBuf.
  _ret = destBuf.writeInt32( iMusicianNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = destBuf.writeInt32( iTreasureNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = destBuf.writeInt32( iInitMusicianNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = destBuf.writeInt32( iInitTreasureNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = destBuf.writeInt32( iKillPlayerNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  
  return _ret;
 }
 
 #endregion
 
 #region unpack
 
 /// <summary>
 /// Unlike pack, usedSize is set even when the inner unpack fails, so it then shows how far reading
 /// got.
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
 
 /// <summary>
 /// Reads must mirror pack's order. A failed read returns at once, and the later fields keep their
 /// previous values.
 /// </summary>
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
  
  
  _ret = srcBuf.readInt32( ref iMusicianNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = srcBuf.readInt32( ref iTreasureNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = srcBuf.readInt32( ref iInitMusicianNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = srcBuf.readInt32( ref iInitTreasureNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = srcBuf.readInt32( ref iKillPlayerNum );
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
  // disableEndian is called on srcBuf before the version check and any read. Apart from this call,
  // load reads exactly as unpack does.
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
  
  
  _ret = srcBuf.readInt32( ref iMusicianNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = srcBuf.readInt32( ref iTreasureNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = srcBuf.readInt32( ref iInitMusicianNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = srcBuf.readInt32( ref iInitTreasureNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = srcBuf.readInt32( ref iKillPlayerNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  
  return _ret;
 }
 
 #endregion
 
 #region visualize
 
 /// <summary>
 /// Builds a fresh TdrVisualBuf and copies its text into buffer even when an error is returned, so
 /// the caller may get partial output.
 /// </summary>
 public  TdrError.ErrorType visualize( ref string buffer,int indent,char separator )
 {
  TdrVisualBuf destVisual = new TdrVisualBuf();
  
  TdrError.ErrorType _ret = visualize( ref destVisual,indent,separator );
  buffer = destVisual.getVisualBuf();
  return _ret;
 }
 public  TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
 {
  TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
  _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator ,"[iMusicianNum]" , "{0:d}" , iMusicianNum);
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator ,"[iTreasureNum]" , "{0:d}" , iTreasureNum);
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator ,"[iInitMusicianNum]" , "{0:d}" , iInitMusicianNum);
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator ,"[iInitTreasureNum]" , "{0:d}" , iInitTreasureNum);
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator ,"[iKillPlayerNum]" , "{0:d}" , iKillPlayerNum);
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  
  return _ret;
 }
 
 #endregion
 
 #region getSizeInfo
 
 /// <summary>
 /// Checks only the array length and size. The stream overload never computes a size, so this
 /// returns TDR_ERR_INVALID_BUFFER_PARAMETER or TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is left
 /// unchanged.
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
 /// <summary>
 /// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever srcBuf holds.
 /// </summary>
 public  TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
 {
  return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
 }
 
 #endregion
}
}
