/*
 * Holds a record made of a library number, a question number, four fixed-size answer strings and
 * an integer RightAswer, and fills it from binary data. The constructor allocates four 100-byte
 * answer buffers. The reader-based load reads the two integers, then each answer in turn
 * (regrowing any buffer under 100 bytes), then RightAswer, and stops at the first error.
 */
namespace pelnelix
{
	using tsf4g_tdr_csharp = net;
	public class QuestionLibConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		 public int QuestionLibNo;
		 public int QuestionNo;
		 public byte[][] Answers;
		 public int RightAswer;

		 public QuestionLibConf()
		 {
		 	     // Four answers, each given LENGTH_Answers (100) bytes, so load can read into them
		 	     // without allocating.
		 	     Answers = new byte[4][];
     		 for (int i = 0; i < 4; i++)
     		 {
		 		Answers[i] = new byte[100];
		 	 }
		 }
		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;
		 public static readonly uint LENGTH_Answers = 100;
		 public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		 {
		 tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return terror;
		 }
		 /// <summary>
		 /// A null or empty array, or a size past the end of the array, is refused; usedSize is
		 /// assigned from the reader after the load, whatever the result.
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
		 // A cutVer of 0 or any value above CURRVERSION is clamped to 1.
		 if (cutVer == 0 || CURRVERSION < cutVer)
		 {
				cutVer = CURRVERSION;
		 }
		 if (BASEVERSION > cutVer)
		 {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		 }
		 
		 terror = srcBuf.readInt32(ref QuestionLibNo);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref QuestionNo);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 // Answers must still hold at least four non-null entries: the loop indexes 0 to 3
		 // directly and only replaces entries shorter than 100 bytes.
		 for (int Answerslength0 = 0; Answerslength0 < 4; Answerslength0++)
		 {
		 int countOfAnswers = 100;
		 if (Answers[Answerslength0].GetLength(0) < countOfAnswers)
		 {
		 	 Answers[Answerslength0] = new byte[LENGTH_Answers];
		 }
		 // Each answer is read with the same 100-byte count. A failure on, say, the third answer
		 // returns at once, leaving answers three and four and RightAswer as they were.
		 terror = srcBuf.readCString(ref Answers[Answerslength0], countOfAnswers);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 }

		 // RightAswer is read only after all four answers have been read successfully.
		 terror = srcBuf.readInt32(ref RightAswer);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 		return terror;
		 }
	}
}
