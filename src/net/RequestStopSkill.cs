/*
 * Carries a player ID and a spell ID with the same byte layout as NotifyStopSkill. The byte-array
 * pack, unpack and load calls validate and wrap the array, then delegate to overloads that work on
 * a TdrWriteBuf or TdrReadBuf. Those overloads clamp cutVer to CURRVERSION and move unPlayerID and
 * then unSpellID as unsigned 32-bit values. load differs from unpack only by calling disableEndian
 * first. visualize prints both fields in decimal.
 */
using UnityEngine;

namespace net
{
	public class RequestStopSkill:IPackable,IUnpackable,tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public uint unPlayerID;
		public uint unSpellID;
 
		public	RequestStopSkill()
		{
		}
 
		/// <summary>
		/// Reports success without resetting any field.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
			return ret;
		}
 
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{ 
  		// A null or empty array, or a size past the array's end, is refused with
  		// TDR_ERR_INVALID_BUFFER_PARAMETER.
  		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
   			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
  		}
 
  		TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size); 
  		TdrError.ErrorType error = pack(ref writeBuf, cutVer);
				if (error == TdrError.ErrorType.TDR_NO_ERROR) {
    			// Output parameters change only when packing succeeded; a failed pack leaves
    			// usedSize alone.
    			buffer = writeBuf.getBeginPtr();
    			usedSize = writeBuf.getUsedSize();
			}
  			return error;
		}
	
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
			// A zero or too-large cutVer collapses to CURRVERSION. Example: 0 becomes 1 and 3
			// becomes 1, so with BASEVERSION at 1 the value is always 1 here.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			} 
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Player ID is written first and spell ID second. A failed write returns at once, so
			// only part of the message may be in the buffer.
			ret = destBuf.writeUInt32(unPlayerID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt32(unSpellID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
 
		public TdrError.ErrorType unpack(ref byte[] buffer, int size,ref  int usedSize, uint cutVer)
		{ 
  		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
   			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
  		}
 
  		TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size); 
  		TdrError.ErrorType error = unpack(ref readBuf, cutVer);
  		// usedSize is assigned whether or not unpacking succeeded.
  		usedSize = readBuf.getUsedSize();
  		return error;
		}
 
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
 
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Reads in pack's order; a failure on the second read leaves unPlayerID already
			// overwritten.
			ret = srcBuf.readUInt32(ref unPlayerID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readUInt32(ref unSpellID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			return ret;
		}
			
		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
  		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
   			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
  		}
 
  		TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size); 
  		TdrError.ErrorType error = load(ref readBuf, cutVer);
  		usedSize = readBuf.getUsedSize();
  		return error;
		}
 
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
			// disableEndian is the one step load adds over unpack, and it comes before the version
			// check.
			srcBuf.disableEndian();
 
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
 
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
 
			ret = srcBuf.readUInt32(ref unPlayerID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readUInt32(ref unSpellID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			return ret;
		}
 
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf(); 
			TdrError.ErrorType error = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return error;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
			// Stops at the first failed print, so a partial dump may be left in destBuf.
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[unPlayerID]","{0:d}",unPlayerID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[unSpellID]","{0:d}",unSpellID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
 
			return ret;
		}
 
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
 
			TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = getSizeInfo(readBuf, ref sizeInfo);
			return error;
		}
 
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			// Size information is never available for this message; the result is always
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
