/*
 * Carries a 64-bit unsigned family identifier and converts it between the field and the TDR byte
 * layout, with a labelled text form. The byte-array pack, unpack and load check the array, wrap it
 * in a TdrWriteBuf or TdrReadBuf and call the buffer overloads. Those overloads normalise cutVer
 * and then write or read ullFamilyGID as an unsigned 64-bit value. load matches unpack except for
 * a disableEndian call on the reader before reading.
 */
using System;
namespace net {
public class CSReqGetFamilyTreasuryAssignment:IPackable, IUnpackable, tsf4g_csharp_interface {
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public UInt64 ullFamilyGID;
	#region ienum
	#endregion
	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		// Any of a null array, an empty array or a size greater than its length returns the
		// parameter error at once.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// Written back only on success, so a failed pack leaves the caller's buffer reference
			// and usedSize unchanged.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Normalises the requested version: 0 or anything above CURRVERSION becomes CURRVERSION,
		// so 7 becomes 1.
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// The identifier is the only field, written as unsigned 64-bit and read back with
		// readUInt64 by both unpack and load.
		iRet = destBuf.writeUInt64(ullFamilyGID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;

		return iRet;
	}

	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// Reported from the reader whether or not the read succeeded.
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
		iRet = srcBuf.readUInt64(ref ullFamilyGID);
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
		// Applied first, so it stays set on the reader even when the version check or the read
		// then fails.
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


		iRet = srcBuf.readUInt64(ref ullFamilyGID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;



		return iRet;
	}


	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator){
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator){
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Printed under the label [ullFamilyGID] in the "{0:d}" decimal format.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", ullFamilyGID);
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
		// Always this code, without touching srcBuf or sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	public CSReqGetFamilyTreasuryAssignment () {
				ullFamilyGID = 0;
	}
}
} // package net
