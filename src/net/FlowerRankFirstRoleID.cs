/*
 * Carries a count and a six-slot array of 64-bit role IDs, and converts them to and from a TDR
 * buffer. pack and unpack treat iCountryNum as the number of valid slots, check that it is in the
 * range 0..6, and transfer only that many IDs after the count. load reads the count and then
 * always six IDs, so its input layout differs from pack's output whenever the count is below 6.
 * visualize prints the count and the first iCountryNum IDs, and getSizeInfo never produces a size.
 */
namespace net
{
/**
* 鲜花数目前6名的RoleID
*/
public class FlowerRankFirstRoleID : IPackable, IUnpackable, tsf4g_csharp_interface
{
 public int iCountryNum;
 /// <summary>
 /// The constructor gives this six slots. After pack or unpack, only the first iCountryNum entries
 /// are meaningful.
 /// </summary>
 public ulong[] aullRoleID;
 
 public  FlowerRankFirstRoleID()
 {
  // Six slots match the largest count that pack and unpack accept.
  aullRoleID = new ulong[6];
 }
 
 public static readonly uint BASEVERSION = 1;
 public static readonly uint CURRVERSION = 1;
 
 public  TdrError.ErrorType construct()
 {
  TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
  return _ret;
 }
 
 #region pack
 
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
  
  
  // The count is written before it is range-checked, so an out-of-range count returns an error
  // with its 4 bytes already in destBuf.
  _ret = destBuf.writeInt32( iCountryNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  //check the reference value
  if( 0 > iCountryNum )
  {
   return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
  }
  else if( 6 < iCountryNum )
  {
   return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
  }
  
  // Catches an aullRoleID array replaced by a shorter one. For example, iCountryNum 4 with a
  // 3-element array returns TDR_ERR_VAR_ARRAY_CONFLICT before any ID is indexed.
  if( aullRoleID.Length < iCountryNum )
  {
   return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
  }
  
  // Each ID takes 8 bytes, so a count of 3 packs 4 + 24 = 28 bytes, and the maximum is 4 + 48 =
  // 52.
  for( int i = 0; i < iCountryNum; ++ i )
  {
   _ret = destBuf.writeUInt64( aullRoleID[i] );
   if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
   {
    return _ret;
   }
  }
  
  
  return _ret;
 }
 
 #endregion
 
 #region unpack
 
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
  
  
  _ret = srcBuf.readInt32( ref iCountryNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  //check the reference value
  if( 0 > iCountryNum )
  {
   return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
  }
  else if( 6 < iCountryNum )
  {
   return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
  }
  
  // The array only grows and never shrinks. With the default six slots it is not reallocated,
  // because the count is already capped at 6.
  if( aullRoleID.Length < iCountryNum )
  {
   aullRoleID = new ulong[iCountryNum];
  }
  
  // Slots at or beyond iCountryNum are not cleared, so they keep values from earlier use of this
  // object.
  for( int i = 0; i < iCountryNum; ++ i )
  {
   _ret = srcBuf.readUInt64( ref aullRoleID[i] );
   if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
   {
    return _ret;
   }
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
  
  
  _ret = srcBuf.readInt32( ref iCountryNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  // There is no range check on iCountryNum here. The value read is kept as is, and exactly six IDs
  // (48 bytes) follow it whatever the count.
  if( aullRoleID.Length < 6 )
  {
   aullRoleID = new ulong[6];
  }
  
  for( int i = 0; i < 6; ++ i )
  {
   _ret = srcBuf.readUInt64( ref aullRoleID[i] );
   if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
   {
    return _ret;
   }
  }
  
  
  return _ret;
 }
 
 #endregion
 
 #region visualize
 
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
  _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator ,"[iCountryNum]" , "{0:d}" , iCountryNum);
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  //print itemArray
  //check the reference value
  if( 0 > iCountryNum )
  {
   return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
  }
  else if( 6 < iCountryNum )
  {
   return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
  }
  
  // The array header gets iCountryNum as its length. Each ID is then appended as a space-prefixed
  // decimal, and a final separator closes the line.
  _ret = TdrBufUtil.printArray( ref destBuf, indent, separator ,"[aullRoleID]", iCountryNum);
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  for( int i = 0; i < iCountryNum; ++ i )
  {
   _ret = destBuf.sprintf( " {0:d}" , aullRoleID[i]);
   if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
   {
    return _ret;
   }
  }
  
  _ret = destBuf.sprintf( "{0}" ,separator );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  
  return _ret;
 }
 
 #endregion
 
 #region getSizeInfo
 
 /// <summary>
 /// Checks only the array length and size. No size is ever returned, because the stream overload
 /// always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO.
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
