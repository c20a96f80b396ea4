/*
 * Holds a nineteen-field record and fills it from binary data: nine 32-bit integers, nine unsigned
 * bytes and one string field held in a 32-byte buffer. The constructor allocates that buffer. The
 * byte-array load checks its arguments, wraps them in a TdrReadBuf and delegates to the
 * reader-based load. That load reads the fields in declaration order, matching each call to the
 * field's type, and returns at the first error, so fields read before a failure keep their new
 * values and the rest keep their old ones.
 */
namespace pelnelix
{
	using tsf4g_tdr_csharp = net;
	public class SvrTitleConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		 public int TitleID;
		 public byte[] TitleName;
		 public int FuncID;
		 public int FuncValue;
		 public int FuncValue2;
		 public byte IsCustomName;
		 public byte PriviledgeFlag;
		 public byte Level;
		 public int SuiteID;
		 public byte ReserveType;
		 public int ReserveTime;
		 public byte ExtendTimeType;
		 public byte GetWay;
		 public byte IsInstantActivate;
		 public byte NeedBroadcast;
		 public byte BroadcastType;
		 public int BroadcastTextID;
		 public int AddAttrNO;
		 public int ActivateAttrNO;

		 public SvrTitleConf()
		 {
		 		// Allocated up front so that load can read into TitleName without a null check.
		 		TitleName = new byte[32];
		 }
		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;
		 public static readonly uint LENGTH_TitleName = 32;
		 public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		 {
		 tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return terror;
		 }
		 /// <summary>
		 /// A null or empty array, or a size greater than the array length, gets
		 /// TDR_ERR_INVALID_BUFFER_PARAMETER; otherwise usedSize is set from the reader after the
		 /// load, even if it fails.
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
		 // cutVer 0 or above CURRVERSION is clamped to 1, which is not below BASEVERSION, so the
		 // reads go ahead.
		 if (cutVer == 0 || CURRVERSION < cutVer)
		 {
				cutVer = CURRVERSION;
		 }
		 if (BASEVERSION > cutVer)
		 {
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		 }
		 
		 terror = srcBuf.readInt32(ref TitleID);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 // TitleName is public and could have been replaced by a shorter array, so anything under
		 // 32 bytes is swapped for a new LENGTH_TitleName buffer; a longer array is kept.
		 int countOfTitleName = 32;
		 if (TitleName.GetLength(0) < countOfTitleName)
		 {
		 	 TitleName = new byte[LENGTH_TitleName];
		 }
		 // Passed by ref, so the reader works on the field itself.
		 terror = srcBuf.readCString(ref TitleName, countOfTitleName);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 // FuncID, FuncValue and FuncValue2 are three 32-bit integers read one after another.
		 terror = srcBuf.readInt32(ref FuncID);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref FuncValue);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref FuncValue2);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 // This begins a run of three single-byte reads. Each read's width must match its field,
		 // because a wrong width would misplace every later field.
		 terror = srcBuf.readUInt8(ref IsCustomName);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readUInt8(ref PriviledgeFlag);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readUInt8(ref Level);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 // SuiteID and ReserveTime are 32-bit integers placed between byte fields; the read widths
		 // follow the declared types exactly.
		 terror = srcBuf.readInt32(ref SuiteID);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readUInt8(ref ReserveType);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref ReserveTime);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readUInt8(ref ExtendTimeType);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 // GetWay, IsInstantActivate, NeedBroadcast and BroadcastType are four byte fields read
		 // back to back.
		 terror = srcBuf.readUInt8(ref GetWay);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readUInt8(ref IsInstantActivate);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readUInt8(ref NeedBroadcast);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readUInt8(ref BroadcastType);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 // The last three fields are all 32-bit integers.
		 terror = srcBuf.readInt32(ref BroadcastTextID);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref AddAttrNO);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref ActivateAttrNO);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 		// Reached only after all nineteen reads have succeeded.
		 		return terror;
		 }
	}
}
