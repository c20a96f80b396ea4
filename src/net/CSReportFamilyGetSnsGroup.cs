/*
 * Carries a single 32-bit group type and moves it between the field and the TDR byte layout, with
 * a labelled text form for display. Each byte-array overload checks its array, wraps it in a
 * TdrWriteBuf or TdrReadBuf and hands off to the matching buffer overload. There cutVer is
 * normalised before the one field is written or read. load repeats unpack after calling
 * disableEndian on the reader.
 */
using System;
namespace net {
public class CSReportFamilyGetSnsGroup:IPackable, IUnpackable, tsf4g_csharp_interface {
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public Int32 iSnsGroupType;
	#region ienum
	#endregion
	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		// Refuses a null or empty array, or a size larger than the array, before building the
		// writer. On success the writer's begin pointer replaces buffer and usedSize records the
		// bytes written; on error neither is touched.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or above CURRVERSION is replaced by CURRVERSION; since both version
		// constants are 1, passing 0 or 3 both pack as version 1.
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		iRet = destBuf.writeInt32(iSnsGroupType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;

		return iRet;
	}

	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is assigned even after a failed read, so the returned code has to be checked
		// before trusting it.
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
		iRet = srcBuf.readInt32(ref iSnsGroupType);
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
		// Applied before the version check and the read, which is the only difference from unpack.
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


		iRet = srcBuf.readInt32(ref iSnsGroupType);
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
		// The field is printed with the "{0:d}" decimal format under the label [iSnsGroupType].
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSnsGroupType]", "{0:d}", iSnsGroupType);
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
		// Always this error; sizeInfo is left as the caller passed it.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	public CSReportFamilyGetSnsGroup () {
				iSnsGroupType = 0;
	}
}
} // package net
