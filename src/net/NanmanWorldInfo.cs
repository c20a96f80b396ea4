/*
 * Carries three 32-bit world identifiers and moves them between an object and a byte buffer
 * through the TDR reader and writer types. The byte-array overloads of pack, unpack and load check
 * the buffer, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the overload that takes that
 * buffer. Those overloads write or read WorldID, SrcWorldID and DestWorldID in that fixed order,
 * returning the first TdrError code that is not success. visualize renders the same fields as
 * labeled text.
 */
using System;

namespace net
{
	public class NanmanWorldInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{

		public NanmanWorldInfo ()
		{
		}
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load; both are
		/// 1, so there is a single field layout.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 WorldID;
		public Int32 SrcWorldID;
		public Int32 DestWorldID;
		#region IPackable implement
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Refuses a null or empty array and a size larger than the array, so the writer is
			// never told it may use more bytes than exist.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType iRet = pack (ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				// The caller's buffer and usedSize are replaced only on success; after a failed
				// pack both keep the values they had before the call.
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}
			return iRet;
		}
			
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 or above CURRVERSION means the current layout; with both versions at
			// 1, an input of 0, 1 or 7 ends as 1 and the check below passes.
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The order of these writes must match the reads in unpack and load, since the stream
			// carries only values and no field names.
			iRet = destBuf.writeInt32 (WorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = destBuf.writeInt32 (SrcWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = destBuf.writeInt32 (DestWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			return iRet;
		}

		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = unpack (ref srcBuf, cutVer);
			// usedSize is set even when unpack fails, so it shows how far reading got before the
			// error.
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}
		
		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32 (ref WorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readInt32 (ref SrcWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readInt32 (ref DestWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			return iRet;
		}
		#endregion IPackable implement

		#region IUnpackable implement
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = load (ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize ();
			return iRet;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Unlike unpack, load calls disableEndian on the caller's reader before reading and
			// does not switch it back, so the reader stays in that mode after return.
			srcBuf.disableEndian ();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32 (ref WorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readInt32 (ref SrcWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readInt32 (ref DestWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			return iRet;
		}
		#endregion IUnpackable implement

		#region tsf4g_csharp_interface implement
		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			TdrError.ErrorType iRet = visualize (ref destBuf, indent, separator);
			// The text is copied out even when a field fails to print, so buffer may hold only the
			// fields before the failure.
			buffer = destBuf.getVisualBuf ();
			return iRet;
		}

		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[WorldID]", "{0:d}", WorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[SrcWorldID]", "{0:d}", SrcWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[DestWorldID]", "{0:d}", DestWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			return iRet;
		}

		// sizeinfo : is buffer size
		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			// Builds a reader only to pass it on; the overload it calls returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, so sizeInfo is never assigned.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo (srcBuf, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		#endregion tsf4g_csharp_interface implement
	} // End of class NanmanWorldInfo
} // End of namespace net
