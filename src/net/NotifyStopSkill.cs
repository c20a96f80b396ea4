/*
 * Converts a two-field message, a player ID and a spell ID, between TDR byte buffers and a
 * readable text dump. Each byte-array entry point checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and hands off to the buffer overload. That overload normalizes cutVer and then moves
 * unPlayerID and unSpellID as unsigned 32-bit values. unpack and load read the same fields in the
 * same order; load first calls disableEndian on the source buffer. Fields are overwritten in
 * place, so one instance can be reused across reads.
 */
using UnityEngine;

namespace net
{
	public class NotifyStopSkill:IPackable,IUnpackable,tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public uint unPlayerID;
		public uint unSpellID;
 
		public	NotifyStopSkill()
		{
		}
 
		/// <summary>
		/// Does no work and always reports TDR_NO_ERROR; both IDs keep whatever values they already
		/// hold.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
			return ret;
		}
 
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{ 
  		// Rejects a null array, a zero-length array, or a size larger than the array before
  		// anything is wrapped.
  		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
   			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
  		}
 
  		TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size); 
  		TdrError.ErrorType error = pack(ref writeBuf, cutVer);
				if (error == TdrError.ErrorType.TDR_NO_ERROR) {
    			// buffer and usedSize are written back only on success; on an error the caller's
    			// usedSize is left as it was.
    			buffer = writeBuf.getBeginPtr();
    			usedSize = writeBuf.getUsedSize();
			}
  			return error;
		}
	
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
			// Example: a cutVer of 0 or 5 becomes CURRVERSION. With both version constants at 1,
			// every input ends up as 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			} 
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Player ID goes first and spell ID second; unpack and load must read the fields in
			// this same order.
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
  		// Unlike pack, usedSize is set even when unpacking failed, giving the bytes consumed up to
  		// that point.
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
			// This call is the only difference from unpack. It runs before the version check, so
			// it happens even when that check returns early.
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
 
			// Each field is printed in decimal after its bracketed name; printing stops at the
			// first write that fails.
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
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched. The
			// byte-array overload can return TDR_ERR_INVALID_BUFFER_PARAMETER instead, because it
			// checks the array first.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
