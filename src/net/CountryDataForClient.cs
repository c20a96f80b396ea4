/*
 * Converts a country record to and from TDR byte buffers and renders it as indented text. The
 * record is a fixed sequence of scalar fields, a king-name C string and five nested records, each
 * of which serializes itself into the same shared buffer. The byte-array overloads check the
 * array, wrap it in a TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads, which do the
 * field work. pack and unpack share one layout, where the name carries a 4-byte length prefix,
 * while load reads a second layout with a fixed 48-byte name slot and endian conversion turned
 * off. Field order must stay identical between writer and reader, or every later field is misread.
 */
using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using tsf4g_tdr_csharp;


namespace net
{
	/// <summary>
	/// Instances are mutable; unpack and load overwrite the fields in place and can replace the
	/// szKingName array, so one object should not be read from two buffers at once.
	/// </summary>
	public class CountryDataForClient : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public CountryDataForClient ()
		{
			// Starts at full capacity, so unpack normally reads into this array and load never
			// needs to grow it unless a caller assigns a shorter one.
			szKingName = new byte[48] ;
			stAnnouncement = new  Announcements();
			stCountryAllies = new  CountryAllies();
			stWorldAlliesData = new  AlliesDatasForClient();
			stCountryOfficialInfos = new  CountryOfficialInfosForClient();
			stAllCountryCityData = new  AllCountryCityDataForClient();
		}
		/// <summary>
		/// Version window: a requested cutVer of 0 or above 14 is treated as 14, and the clamped
		/// value is passed down to every nested record.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 14;
		public byte bCountryID;
		/// <summary>
		/// Capacity including the terminator; pack rejects names of 48 or more bytes, so at most 47
		/// characters plus a zero byte are sent.
		/// </summary>
		public static readonly uint LENGTH_szKingName = 48;
		public byte[] szKingName;
		public byte bKingGender;
		public uint dwCountryPower;
		public byte bEmperorFlag;
		public byte bEmpireCountryID;
		public int iCountrySilver;
		public UInt64 ullKingFamilyGID;
		public Announcements stAnnouncement;
		public CountryAllies stCountryAllies;
		public AlliesDatasForClient stWorldAlliesData;
		public CountryOfficialInfosForClient stCountryOfficialInfos;
		public AllCountryCityDataForClient stAllCountryCityData;
		
		/// <summary>
		/// Resets nothing; fields keep whatever the constructor or the last unpack left in them.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		
		
		/// <summary>
		/// funciton: pack a tdr message.
		/// param [out]	buffer
		///		  [out]	usedSize
		///       [in]	size
		///		  [in]	cutVer
		/// </summary>		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array and a size larger than the array, before any buffer
			// object is built.
			if (buffer == null
			    || buffer.GetLength(0) == 0
			    || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref dstBuf, cutVer);
			// buffer and usedSize are only written on success; on failure the caller's usedSize
			// keeps its old value.
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = dstBuf.getBeginPtr();
				usedSize = dstBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		/// <summary>
		/// funciton: pack a tdr message.
		/// param [in,out]	TdrWritBuf
		///		  [in]	cutVer
		/// </summary>		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Wire order from here down is the layout contract that unpack must read back in
			// exactly the same sequence.
			iRet = destBuf.writeUInt8(bCountryID);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
		{
			// Remembers where the 4-byte length slot starts and reserves it, because the length is
			// only known after the string has been written.
			int iBegin_szKingName = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(uint));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			{
				int iBeginUsedSize = destBuf.getUsedSize();
				
				// cstrlen counts bytes before the first zero, so a 48-byte array with no zero, or
				// one of 48 or more characters, has no room left for the terminator.
				int strLen_szKingName = TdrTypeUtil.cstrlen(szKingName);
				if (strLen_szKingName >= 48)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				iRet = destBuf.writeCString(szKingName,strLen_szKingName);
                      	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            		{
					return iRet;
			}
				
				// The explicit zero byte is part of the counted size, so the prefix is the
				// character count plus one.
				iRet = destBuf.writeUInt8((byte)0);
           		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
          		{
			return iRet;
		}
				// Example: name "Ann" gives strLen 3, three bytes plus the zero are written,
				// iSizeInfo is 4, and that 4 is patched into the reserved slot; the field occupies
				// 8 bytes in total.
				int iSizeInfo_szKingName = destBuf.getUsedSize() - iBeginUsedSize;
                      	iRet = destBuf.writeUInt32((uint)iSizeInfo_szKingName, iBegin_szKingName);
            	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
				return iRet;
			}
			}
		}
			iRet = destBuf.writeUInt8(bKingGender);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = destBuf.writeUInt32(dwCountryPower);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = destBuf.writeUInt8(bEmperorFlag);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = destBuf.writeUInt8(bEmpireCountryID);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = destBuf.writeInt32(iCountrySilver);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = destBuf.writeUInt64(ullKingFamilyGID);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			// Each nested record appends its own encoding at the current position with the same
			// cutVer; a failure stops packing and leaves a partly written buffer.
			iRet = stAnnouncement.pack(ref destBuf,cutVer);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = stCountryAllies.pack(ref destBuf,cutVer);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = stWorldAlliesData.pack(ref destBuf,cutVer);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = stCountryOfficialInfos.pack(ref destBuf,cutVer);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = stAllCountryCityData.pack(ref destBuf,cutVer);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			
			return iRet;
		}
		
		
		/// <summary>
		/// funciton: unpack a tdr message.
		/// param [out]	buffer
		///		  [out]	usedSize
		///       [in]	size
		///		  [in]	cutVer
		/// </summary>		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null
			    || buffer.GetLength(0) == 0
			    || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			// The reader covers only the first size bytes of the array.
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// Unlike pack, usedSize is set even when unpacking fails, showing how far reading got.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		/// <summary>
		/// funciton: unpack a tdr message.
		/// param [in,out]	TdrReadBuf
		///		  [in]	cutVer
		/// </summary>		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readUInt8(ref bCountryID);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
		{
			// Despite its name this holds the length prefix read from the wire, meaning bytes
			// including the terminator.
			uint iBegin_szKingName = 0;
			iRet = srcBuf.readUInt32(ref iBegin_szKingName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
						
			// The prefix must fit in what is left of the buffer, or the read is refused before any
			// string bytes are consumed.
			if ((int)iBegin_szKingName > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			// The array is only replaced when the prefix exceeds its current length and is still
			// at most 48; otherwise the existing array is reused.
			if ((int)iBegin_szKingName>szKingName.GetLength(0))
			{
				if (iBegin_szKingName <= LENGTH_szKingName)
				{
					szKingName = new byte[(int)iBegin_szKingName];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}
			
			// A prefix of 0 cannot even hold the terminator, so it is rejected.
			if (1 > iBegin_szKingName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
                      iRet = srcBuf.readCString(ref szKingName, (int)iBegin_szKingName);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
				return iRet;
			}
			// The last byte covered by the prefix must be the terminator; bytes beyond the prefix
			// in a reused array are not touched by this read.
			if(szKingName[(int)iBegin_szKingName -1]!= '\0')
			{
			 	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
				// Rejects embedded zeros. Example: prefix 4 with bytes 'A','n','n',0 gives 3+1 = 4
				// and passes; bytes 'A',0,'n',0 give 1+1 = 2, which conflicts with 4.
				int iStrLenInfo_szKingName = TdrTypeUtil.cstrlen(szKingName) + 1;
				if (iBegin_szKingName != iStrLenInfo_szKingName)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
					
		}
			iRet = srcBuf.readUInt8(ref bKingGender);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = srcBuf.readUInt32(ref dwCountryPower);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = srcBuf.readUInt8(ref bEmperorFlag);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = srcBuf.readUInt8(ref bEmpireCountryID);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = srcBuf.readInt32(ref iCountrySilver);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = srcBuf.readUInt64(ref ullKingFamilyGID);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			// Nested records are read in the same order they were packed, each advancing the
			// shared read position.
			iRet = stAnnouncement.unpack(ref srcBuf,cutVer);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = stCountryAllies.unpack(ref srcBuf,cutVer);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = stWorldAlliesData.unpack(ref srcBuf,cutVer);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = stCountryOfficialInfos.unpack(ref srcBuf,cutVer);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			iRet = stAllCountryCityData.unpack(ref srcBuf,cutVer);
                      if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            	{
			return iRet;
		}
				
			
			return iRet;
		}

		/// <summary>
		/// funciton: load tdr message without packing-alignment.
		/// param [out]	buffer
		///		  [out]	usedSize
		///       [in]	size
		///		  [in]	cutVer
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null
			    || buffer.GetLength(0) == 0
			    || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// funciton: load tdr message without packing-alignment.
		/// param [in,out]	TdrReadBuf
		///		  [in]	cutVer
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Turns endian conversion off on the caller's buffer before any read; because it is
			// passed by ref, the setting persists after return and is in effect for the nested
			// loads.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readUInt8(ref bCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
		{
			// This layout has no length prefix: the name always occupies exactly 48 bytes, and
			// none of unpack's terminator or length checks are applied.
			const int iMaxLen_szKingName = 48;
			// Grows the array to full capacity if a shorter one was assigned, so the fixed 48-byte
			// read has room.
			if (szKingName.GetLength(0) < iMaxLen_szKingName)
			{
				szKingName = new byte[LENGTH_szKingName];
			}
                      iRet = srcBuf.readCString(ref szKingName, iMaxLen_szKingName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
			iRet = srcBuf.readUInt8(ref bKingGender);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = srcBuf.readUInt32(ref dwCountryPower);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = srcBuf.readUInt8(ref bEmperorFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = srcBuf.readUInt8(ref bEmpireCountryID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = srcBuf.readInt32(ref iCountrySilver);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = srcBuf.readUInt64(ref ullKingFamilyGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = stAnnouncement.load(ref srcBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = stCountryAllies.load(ref srcBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = stWorldAlliesData.load(ref srcBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = stCountryOfficialInfos.load(ref srcBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			iRet = stAllCountryCityData.load(ref srcBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			
			return iRet;
		}
		
		
		/// <summary>
		/// funciton: output tdr to string buffer.
		/// param [out]	buffer
		///		  [in]	separator		
		/// </summary>		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// The text is returned even when visualizing fails, so a caller may receive partial
			// output along with the error code.
			TdrVisualBuf dstBuf = new TdrVisualBuf();
			
			TdrError.ErrorType iRet = visualize(ref dstBuf, indent, separator);
			
			buffer = dstBuf.getVisualBuf();

			return iRet;
		}
		
		/// <summary>
		/// funciton: output tdr to string buffer.
		/// param [in,out]	TdrVisualBuf
		///		  [in]	separator			
		/// </summary>		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Single-byte fields are shown as two-digit hex and wider integers in decimal;
			// szKingName is printed as a string.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
						, "[" + "bCountryID" + "]", "0x{0:x2}", bCountryID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator
						, "[" + "szKingName" + "]", szKingName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
					
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
						, "[" + "bKingGender" + "]", "0x{0:x2}", bKingGender);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
						, "[" + "dwCountryPower" + "]", "{0:d}", dwCountryPower);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
						, "[" + "bEmperorFlag" + "]", "0x{0:x2}", bEmperorFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
						, "[" + "bEmpireCountryID" + "]", "0x{0:x2}", bEmpireCountryID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
						, "[" + "iCountrySilver" + "]", "{0:d}", iCountrySilver);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
						, "[" + "ullKingFamilyGID" + "]", "{0:d}", ullKingFamilyGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
				
			
			// A nested record gets a header line at the current indent and its own fields one
			// level deeper; a negative indent is passed down unchanged instead of being
			// incremented.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
						, "[stAnnouncement]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if(indent < 0)
			{
				iRet = stAnnouncement.visualize(ref destBuf,indent,separator);
			}
			else
			{
				iRet = stAnnouncement.visualize(ref destBuf,indent+1,separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
						, "[stCountryAllies]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if(indent < 0)
			{
				iRet = stCountryAllies.visualize(ref destBuf,indent,separator);
			}
			else
			{
				iRet = stCountryAllies.visualize(ref destBuf,indent+1,separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
						, "[stWorldAlliesData]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if(indent < 0)
			{
				iRet = stWorldAlliesData.visualize(ref destBuf,indent,separator);
			}
			else
			{
				iRet = stWorldAlliesData.visualize(ref destBuf,indent+1,separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
						, "[stCountryOfficialInfos]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if(indent < 0)
			{
				iRet = stCountryOfficialInfos.visualize(ref destBuf,indent,separator);
			}
			else
			{
				iRet = stCountryOfficialInfos.visualize(ref destBuf,indent+1,separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator
						, "[stAllCountryCityData]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if(indent < 0)
			{
				iRet = stAllCountryCityData.visualize(ref destBuf,indent,separator);
			}
			else
			{
				iRet = stAllCountryCityData.visualize(ref destBuf,indent+1,separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
				
			
			return iRet;
		}
		
		/// <summary>
		/// funciton: get sizeinfo from defGroupBinBuf.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Only checks the array and wraps it; the result comes entirely from the buffer
			// overload below.
			if (buffer.GetLength(0) == 0
			    || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		/// <summary>
		/// funciton: get sizeinfo from TdrReadBuf.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This record defines no size field, so the call always reports that no size info is
			// set and sizeInfo is left as the caller passed it.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

					
	}
}
