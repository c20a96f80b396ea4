/*
 * Carries an activity's ActID, Status and Times as three 32-bit integers and moves them between an
 * object and a byte buffer through the TDR reader and writer types. The byte-array overloads of
 * pack, unpack and load validate the buffer, wrap it, and delegate to the overloads that take a
 * TdrWriteBuf or TdrReadBuf. Those overloads handle the three fields in one fixed order and stop
 * at the first TdrError code that is not success. visualize prints the fields as labeled decimal
 * text.
 */
using System;

namespace net
{
	public class TreasureMusicianActInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{

		public TreasureMusicianActInfo ()
		{
		}
		/// <summary>
		/// Both versions are 1, so pack, unpack and load know a single layout of the three fields.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 ActID;
		public Int32 Status;
		public Int32 Times;
		#region IPackable implement
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Refuses a null or empty array and a size beyond the array's length before any buffer
			// object is built.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			TdrError.ErrorType iRet = pack (ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				// buffer and usedSize are replaced only on success; a failed pack leaves both as
				// they were.
				buffer = destBuf.getBeginPtr ();
				usedSize = destBuf.getUsedSize ();
			}
			return iRet;
		}
			
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 or above CURRVERSION selects the current layout; since both versions
			// are 1, inputs such as 0, 1 or 4 all become 1 and the next check passes.
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// This write order must stay in step with the reads in unpack and load, because the
			// stream holds bare values with no field names.
			iRet = destBuf.writeInt32 (ActID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = destBuf.writeInt32 (Status);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = destBuf.writeInt32 (Times);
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
			// usedSize is set whether or not unpack succeeded, showing how many bytes were
			// consumed before any error.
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
			
			iRet = srcBuf.readInt32 (ref ActID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readInt32 (ref Status);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readInt32 (ref Times);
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
			// Unlike unpack, load calls disableEndian on the caller's reader first and leaves that
			// setting in place after returning.
			srcBuf.disableEndian ();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32 (ref ActID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readInt32 (ref Status);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = srcBuf.readInt32 (ref Times);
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
			// buffer receives the text even after a failed print, so it may hold only the fields
			// printed before the failure.
			buffer = destBuf.getVisualBuf ();
			return iRet;
		}

		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[ActID]", "{0:d}", ActID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[Status]", "{0:d}", Status);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[Times]", "{0:d}", Times);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}
			
			return iRet;
		}

		// sizeinfo : is buffer size
		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			// Wraps the bytes in a reader only to pass it on; the overload it calls returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO at once, so sizeInfo is never assigned.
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
	} // End of class TreasureMusicianActInfo
} // End of namespace net
