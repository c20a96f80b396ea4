/*
 * Holds a scene number and an x, y, z position as four 32-bit integers and fills them from binary
 * data. The byte-array load checks its arguments, builds a TdrReadBuf and delegates to the
 * reader-based load, which reads the four values in declaration order and returns at the first
 * failure, leaving later fields unchanged.
 */
namespace bralevan
{
	using tsf4g_tdr_csharp = net;
	public class VirutalSceneBornPos : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		 public int iSceneID;
		 public int x;
		 public int y;
		 public int z;

		 public VirutalSceneBornPos()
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
		 /// Rejects a null or empty array or a size past its end; after delegating, usedSize is
		 /// taken from the reader whether or not the load succeeded.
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
		 // cutVer is clamped, so 0 or anything over 1 becomes 1, and the BASEVERSION check that
		 // follows passes.
		 if (cutVer == 0 || CURRVERSION < cutVer)
		 {
				cutVer = CURRVERSION;
		 }
		 if (BASEVERSION > cutVer)
		 {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		 }
		 
		 // The scene number comes first and the coordinates follow it in x, y, z order; the read
		 // order must match how the data was written.
		 terror = srcBuf.readInt32(ref iSceneID);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref x);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref y);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref z);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 		return terror;
		 }
	}
}
