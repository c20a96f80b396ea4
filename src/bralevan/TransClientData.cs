/*
 * Holds one record of eight 32-bit integer fields and fills it from binary data. The byte-array
 * load checks its arguments, wraps them in a TdrReadBuf and hands off to the reader-based load.
 * That load reads the fields in declaration order and stops at the first failed read, so fields
 * read before the failure keep their new values and the rest keep what they held before.
 */
namespace bralevan
{
	using tsf4g_tdr_csharp = net;
	public class TransClientData : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		 public int transID;
		 public int transModelId;
		 public int transIconId;
		 public int attackSkillId;
		 public int skillId01;
		 public int skillId02;
		 public int skillId03;
		 public int canCancel;

		 public TransClientData()
		 {
		 }
		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;
		 /// <summary>
		 /// There are no arrays to allocate, so this leaves every field untouched and always
		 /// reports TDR_NO_ERROR.
		 /// </summary>
		 public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		 {
		 tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return terror;
		 }
		 /// <summary>
		 /// A null or empty array, or a size above the array length, is refused before anything is
		 /// read; otherwise usedSize is assigned from the reader even when the load fails.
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
		 // A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION, so 0 or 3 both become 1,
		 // which is not below BASEVERSION and lets the reads go ahead.
		 if (cutVer == 0 || CURRVERSION < cutVer)
		 {
				cutVer = CURRVERSION;
		 }
		 if (BASEVERSION > cutVer)
		 {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		 }
		 
		 // The order of these reads is the record layout: swapping two of them would put each
		 // value into the other's field.
		 terror = srcBuf.readInt32(ref transID);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref transModelId);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref transIconId);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref attackSkillId);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref skillId01);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref skillId02);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref skillId03);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref canCancel);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 		return terror;
		 }
	}
}
