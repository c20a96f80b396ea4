/*
 * Holds a key and integer value pair and fills it from binary data: a string field of at most 50
 * bytes followed by one 32-bit integer. The reader-based load makes sure the key buffer is large
 * enough, reads it, then reads the value, and returns the first error it meets.
 */
namespace bralevan
{
	using tsf4g_tdr_csharp = net;
	public class VirutalBaseConfData : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		 public byte[] strKey;
		 public int iValue;

		 public VirutalBaseConfData()
		 {
		 		// Allocated here so that load can read into it without first checking for null.
		 		strKey = new byte[50];
		 }
		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;
		 public static readonly uint LENGTH_strKey = 50;
		 public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		 {
		 tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return terror;
		 }
		 /// <summary>
		 /// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size larger
		 /// than the array; usedSize is set from the reader after the load, whatever its result.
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
		 if (cutVer == 0 || CURRVERSION < cutVer)
		 {
				cutVer = CURRVERSION;
		 }
		 if (BASEVERSION > cutVer)
		 {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		 }
		 
		 // strKey is public and may have been replaced by a shorter array, so anything under 50
		 // bytes is swapped for a fresh 50-byte one; a longer array is kept as it is.
		 int countOfstrKey = 50;
		 if (strKey.GetLength(0) < countOfstrKey)
		 {
		 	 strKey = new byte[LENGTH_strKey];
		 }
		 // Passed by ref, so the reader receives the field itself rather than a local copy.
		 terror = srcBuf.readCString(ref strKey, countOfstrKey);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref iValue);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 		return terror;
		 }
	}
}
