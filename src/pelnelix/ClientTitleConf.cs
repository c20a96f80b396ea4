/*
 * Holds a nineteen-field record and fills it from binary data: nine fields are read as 32-bit
 * integers and ten as unsigned bytes. The byte-array load checks its arguments, wraps them in a
 * TdrReadBuf and delegates to the reader-based load. That load reads each field in declaration
 * order, choosing readInt32 or readUInt8 to match the field's type, and returns at the first
 * error. Fields read before the error keep their new values and later ones keep their old values.
 */
using System;
namespace pelnelix
{
	using tsf4g_tdr_csharp = net;
	public class ClientTitleConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
	{
		 public int TitleID;
		 public int SortID;
		 public int TitleName;
		 public byte IsCustomName;
		 public byte IsPriviledged;
		 public byte Level;
		 public byte Quality;
		 public int SuiteID;
		 public byte ReserveType;
		 public int ReserveTime;
		 public byte ExtendTimeType;
		 public byte Type;
		 public byte Colour;
		 public int BackStory;
		 public byte ClientType;
		 public int Effect;
		 public byte IsInstantActivate;
		 public int AddAttr;
		 public int ActivateAttr;

		 public ClientTitleConf()
		 {
		 }
		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;
		 /// <summary>
		 /// There are no arrays to allocate, so this only reports TDR_NO_ERROR.
		 /// </summary>
		 public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		 {
		 tsf4g_tdr_csharp.TdrError.ErrorType terror = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
			return terror;
		 }
		 /// <summary>
		 /// A null or empty array, or a size past the end of the array, is rejected before reading;
		 /// usedSize is set from the reader after the load whatever it returns.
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
		 // Clamps cutVer so that 0 or any value above CURRVERSION becomes 1; the BASEVERSION test
		 // then passes.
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

		 terror = srcBuf.readInt32(ref SortID);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 // TitleName is declared as an int here, so it is read as a 32-bit integer and not as a
		 // string.
		 terror = srcBuf.readInt32(ref TitleName);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 // From here the reads switch between readUInt8 and readInt32. Each call has to match its
		 // field's declared width, because changing one read's width would move the start of every
		 // field after it.
		 terror = srcBuf.readUInt8(ref IsCustomName);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readUInt8(ref IsPriviledged);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readUInt8(ref Level);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readUInt8(ref Quality);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 // SuiteID sits between single-byte fields but is still read as a full 32-bit integer.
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

		 // ExtendTimeType, Type and Colour are three byte fields read one after another, with no
		 // integer between them.
		 terror = srcBuf.readUInt8(ref ExtendTimeType);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readUInt8(ref Type);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readUInt8(ref Colour);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref BackStory);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readUInt8(ref ClientType);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref Effect);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 // IsInstantActivate is the last byte field; the two fields after it are 32-bit integers.
		 terror = srcBuf.readUInt8(ref IsInstantActivate);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref AddAttr);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 terror = srcBuf.readInt32(ref ActivateAttr);
		 if (terror != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
		 {
		 		return terror;
		 }

		 		// Reached only after all nineteen reads have succeeded.
		 		return terror;
		 }
	}
}
