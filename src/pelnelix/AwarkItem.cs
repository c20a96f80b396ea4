/*
 * Holds a Type and Value pair of 32-bit integers and fills it from binary data. The byte-array
 * load checks the arguments and builds a TdrReadBuf for the reader-based load, which reads Type
 * and then Value and returns the first error it meets.
 */
using System;
namespace pelnelix
{
	using tsf4g_tdr_csharp = net;
	public class AwarkItem : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		 public int Type;
		 public int Value;

		 public AwarkItem()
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
		 /// A null or empty array, or a size above the array length, is rejected; otherwise
		 /// usedSize is copied from the reader after the load, whether or not it succeeded.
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
		 // cutVer 0 or anything above CURRVERSION is clamped to 1, which matches BASEVERSION, so
		 // the reads go ahead.
		 if (cutVer == 0 || CURRVERSION < cutVer)
		 {
				cutVer = CURRVERSION;
		 }
		 if (BASEVERSION > cutVer)
		 {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		 }
		 
		 // If this read fails, Value is not read and keeps its earlier contents.
		 terror = srcBuf.readInt32(ref Type);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref Value);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 		return terror;
		 }
	}
}
