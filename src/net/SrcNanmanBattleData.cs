/*
 * Holds six 32-bit counters and serializes them to and from a TDR buffer in declaration order, 24
 * bytes in all. Each stream method first clamps cutVer to CURRVERSION and rejects lower values. It
 * then handles the six fields one at a time and stops at the first error. pack, unpack and load
 * must therefore list the fields in the same sequence, or each side will misread the other. The
 * byte-array overloads only validate the array, wrap it and report usedSize. visualize prints the
 * same six fields as text, and getSizeInfo never produces a size.
 */
namespace net
{
/**
* 一方的南蛮的数据
*/
public class SrcNanmanBattleData : IPackable, IUnpackable, tsf4g_csharp_interface
{
 /// <summary>
 /// The fields are serialized in exactly this order. Adding or moving one changes the 24-byte
 /// layout for every reader and writer.
 /// </summary>
 public int iMusicianNum;
 public int iTreasureNum;
 public int iKillPlayerNum;
 public int iScore;
 public int iCommitMusicianPlayerNum;
 public int iCommitTreasurePlayerNum;
 
 public  SrcNanmanBattleData()
 {
 }
 
 /// <summary>
 /// Both versions are 4. A cutVer from 1 to 3 fails with TDR_ERR_CUTVER_TOO_SMALL, while 0 and
 /// anything above 4 are clamped to 4 and accepted.
 /// </summary>
 public static readonly uint BASEVERSION = 4;
 public static readonly uint CURRVERSION = 4;
 
 /// <summary>
 /// There is no array or nested member to set up, so this returns TDR_NO_ERROR without touching any
 /// field.
 /// </summary>
 public  TdrError.ErrorType construct()
 {
  TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;
  return _ret;
 }
 
 #region pack
 
 /// <summary>
 /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER when buffer is null or empty, or when size exceeds its
 /// length (for example, size 32 on a 24-byte array). buffer and usedSize change only on success.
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
  
  _ret = destBuf.writeInt32( iKillPlayerNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  // iScore sits at byte offset 12, after three counters, and the two commit counts follow at
  // offsets 16 and 20.
  _ret = destBuf.writeInt32( iScore );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = destBuf.writeInt32( iCommitMusicianPlayerNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = destBuf.writeInt32( iCommitTreasurePlayerNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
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
  
  // This is set even on failure and reports how many bytes the read consumed before it stopped.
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
  
  
  // A failure on any read returns immediately, so the fields before it hold new values and the
  // rest keep old ones.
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
  
  _ret = srcBuf.readInt32( ref iKillPlayerNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = srcBuf.readInt32( ref iScore );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = srcBuf.readInt32( ref iCommitMusicianPlayerNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = srcBuf.readInt32( ref iCommitTreasurePlayerNum );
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
  // This call on srcBuf is the only difference from unpack, and the six reads below follow the
  // same order.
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
  
  _ret = srcBuf.readInt32( ref iKillPlayerNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = srcBuf.readInt32( ref iScore );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = srcBuf.readInt32( ref iCommitMusicianPlayerNum );
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = srcBuf.readInt32( ref iCommitTreasurePlayerNum );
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
  
  // The text in the visual buffer is always copied out, including after an error partway through.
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
  
  _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator ,"[iKillPlayerNum]" , "{0:d}" , iKillPlayerNum);
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  // Each field is printed as its bracketed name and a {0:d} decimal value, with indent and
  // separator passed through to printVariable.
  _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator ,"[iScore]" , "{0:d}" , iScore);
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator ,"[iCommitMusicianPlayerNum]" , "{0:d}" , iCommitMusicianPlayerNum);
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  _ret = TdrBufUtil.printVariable( ref destBuf, indent, separator ,"[iCommitTreasurePlayerNum]" , "{0:d}" , iCommitTreasurePlayerNum);
  if( TdrError.ErrorType.TDR_NO_ERROR != _ret )
  {
   return _ret;
  }
  
  
  return _ret;
 }
 
 #endregion
 
 #region getSizeInfo
 
 /// <summary>
 /// Checks only the length and size before wrapping the array. The stream overload always returns
 /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never filled in.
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
