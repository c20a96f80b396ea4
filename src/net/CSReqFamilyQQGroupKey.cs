/*
 * Carries a one-byte join flag and converts it between the field and the TDR byte layout, plus a
 * labelled text dump. The byte-array entry points validate the array and delegate to the
 * TdrWriteBuf or TdrReadBuf overloads. Those overloads normalise cutVer and then write or read
 * bJoinFlag as one unsigned byte. load is unpack preceded by a disableEndian call on the reader.
 */
using System;
namespace net {
public class CSReqFamilyQQGroupKey:IPackable, IUnpackable, tsf4g_csharp_interface {
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public Byte bJoinFlag;
	#region ienum
	#endregion
	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		// Null, empty, or a size past the end of the array yields the parameter error before
		// anything is written.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		// Only a successful pack replaces buffer with the writer's begin pointer and sets
		// usedSize.
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Zero means the current version, and any version newer than CURRVERSION is lowered to it;
		// for example, cutVer 2 becomes 1.
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// The record holds only this byte; unpack and load read it back with readUInt8.
		iRet = destBuf.writeUInt8(bJoinFlag);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;

		return iRet;
	}

	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// Set from the reader on both success and failure.
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer){
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = srcBuf.readUInt8(ref bJoinFlag);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
		return iRet;
	}



   public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}


   public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Runs before the version check, so the setting stays on the reader even if load then
		// returns an error.
		srcBuf.disableEndian();


		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}


		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		iRet = srcBuf.readUInt8(ref bJoinFlag);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;



		return iRet;
	}


	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator){
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		// The string overload starts from a fresh TdrVisualBuf and returns its text even when
		// printing failed.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator){
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bJoinFlag]", "{0:d}", bJoinFlag);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
		return iRet;
	}


	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint  sizeInfo)
	{
		// Returns this error unconditionally; srcBuf and sizeInfo are not used.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	public CSReqFamilyQQGroupKey () {
				// A new request starts with the flag at zero; construct changes nothing.
				bJoinFlag = 0;
	}
}
} // package net
