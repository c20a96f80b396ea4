/*
 * Holds three 32-bit integers, AnswerType, QuestionLibNo and QuestionNum, and fills them from
 * binary data. The byte-array load checks its arguments and wraps them in a TdrReadBuf. The
 * reader-based load then reads each field in order and returns the first error, so an early
 * failure leaves the remaining fields as they were.
 */
namespace pelnelix
{
	using tsf4g_tdr_csharp = net;
	public class AnswerTypeConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		 public int AnswerType;
		 public int QuestionLibNo;
		 public int QuestionNum;

		 public AnswerTypeConf()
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
		 /// Refuses a null or empty array or a size greater than its length; usedSize is assigned
		 /// after the inner load even on failure.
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
		 // A cutVer of 0 means the current version; so does any value above it, so 2 is also
		 // treated as 1.
		 if (cutVer == 0 || CURRVERSION < cutVer)
		 {
				cutVer = CURRVERSION;
		 }
		 if (BASEVERSION > cutVer)
		 {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		 }
		 
		 // Reads happen in declaration order, and a failed read returns at once.
		 terror = srcBuf.readInt32(ref AnswerType);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref QuestionLibNo);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref QuestionNum);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 		return terror;
		 }
	}
}
