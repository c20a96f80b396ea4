/*
 * Holds a seven-field record of 32-bit integers and fills it from binary data. The byte-array load
 * checks its arguments, wraps them in a TdrReadBuf and delegates to the reader-based load. That
 * load reads the fields in declaration order, from iGuideID to iDuration, and returns the first
 * error. A failure partway through leaves the earlier fields updated and the later ones unchanged.
 */
namespace pelnelix
{
	using tsf4g_tdr_csharp = net;
	public class TaskGuideConfig : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		 public int iGuideID;
		 public int iTaskID;
		 public int iTriggerType;
		 public int iGuideArea;
		 public int szTextDescription;
		 public int iTextLocation;
		 public int iDuration;

		 public TaskGuideConfig()
		 {
		 }
		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;
		 public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		 {
		 tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return terror;
		 }
		 /// <summary>
		 /// A null or empty array, or a size above the array length, is refused before reading;
		 /// usedSize is assigned after the inner load, whether or not it succeeded.
		 /// </summary>
		 public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		 {
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);
			 tsf4g_tdr_csharp.TdrError.ErrorType terror = load(ref srcBuf, cutVer);
			 usedSize = srcBuf.getUsedSize();
			 return terror;

		 }

		 public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
		 {		 
		 	 srcBuf.disableEndian();
		 tsf4g_tdr_csharp.TdrError.ErrorType terror =  tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
		 // Both 0 and any cutVer above CURRVERSION become CURRVERSION, so 0 and 9 are each treated
		 // as 1, which passes the BASEVERSION test.
		 if (cutVer == 0 || CURRVERSION < cutVer)
		 {
				cutVer = CURRVERSION;
		 }
		 if (BASEVERSION > cutVer)
		 {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		 }
		 
		 // The read order is the record layout, so reordering these calls would put values into
		 // the wrong fields.
		 terror = srcBuf.readInt32(ref iGuideID);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref iTaskID);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref iTriggerType);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref iGuideArea);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 // szTextDescription is declared as an int, so it is read as a 32-bit integer like its
		 // neighbours.
		 terror = srcBuf.readInt32(ref szTextDescription);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref iTextLocation);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 // iDuration is the last field; a failure here leaves only iDuration unchanged.
		 terror = srcBuf.readInt32(ref iDuration);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 		// Reached only when all seven reads have succeeded, so terror is TDR_NO_ERROR.
		 		return terror;
		 }
	}
}
