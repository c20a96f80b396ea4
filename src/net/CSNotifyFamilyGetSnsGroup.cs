/*
 * Carries a group type and a bind state and converts them between fields and the TDR byte layout,
 * with a labelled text dump for display. The byte-array overloads of pack, unpack and load
 * validate the array, wrap it in a TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads.
 * Those overloads normalise cutVer and then handle iSnsGroupType followed by bBindState. load
 * follows unpack step for step, except that it first calls disableEndian on the reader.
 */
using System;
namespace net {
public class CSNotifyFamilyGetSnsGroup:IPackable, IUnpackable, tsf4g_csharp_interface {
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public Int32 iSnsGroupType;
	public Byte bBindState;
	#region ienum
	#endregion
	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		// A null or empty array, or a size beyond the array's length, is refused before any writer
		// is built.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		// buffer and usedSize change only on success; after an error they keep the caller's
		// values.
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// cutVer 0, or any value above CURRVERSION, becomes CURRVERSION, so a request for version
		// 5 packs as version 1.
		if (cutVer == 0 || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// The write order, 32-bit group type then one-byte bind state, is the layout unpack and
		// load expect; changing it on one side alone breaks the other.
		iRet = destBuf.writeInt32(iSnsGroupType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;

		iRet = destBuf.writeUInt8(bBindState);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;

		return iRet;
	}

	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
		if (buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// Unlike pack, usedSize is taken from the reader whether or not unpacking succeeded.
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
		iRet = srcBuf.readUInt8(ref bBindState);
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
		// Set on the reader before any field is read, so it governs every read in this record.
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

		iRet = srcBuf.readUInt8(ref bBindState);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;



		return iRet;
	}


	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator){
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		// The text is handed back even when a field failed to print, so the caller can receive a
		// partial dump together with the error.
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator){
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSnsGroupType]", "{0:d}", iSnsGroupType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBindState]", "{0:d}", bBindState);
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
		// Never reads srcBuf or sets sizeInfo, so callers always get this error or, from the
		// byte-array overload, the parameter error.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	public CSNotifyFamilyGetSnsGroup () {
				iSnsGroupType = 0;
				bBindState = 0;
	}
}
} // package net
