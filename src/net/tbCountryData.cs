/*
 * Converts one country record between its in-memory fields and a TDR byte stream, and can also
 * render it as indented text. pack writes the scalar fields and then each nested block in a fixed
 * order. unpack reads them back in the same order, with the name carried as a length-prefixed,
 * zero-terminated string. load reads the same order but takes the name as a fixed 48-byte block.
 * Each byte-array overload checks the array, wraps it in a Tdr buffer and delegates, while the
 * requested version cutVer decides whether the version-4 fields appear on the wire. Any reordering
 * must be made in pack, unpack, load and visualize together, or streams written by one will be
 * misread by another.
 */
using System;

namespace net{
/// <summary>
/// The scalar fields and the nested blocks are public, and each serialization method walks them in
/// the same sequence. Each nested block receives the same buffer and the same cutVer, so every
/// member type takes part in the same versioned layout.
/// </summary>
public class tbCountryData : IPackable, IUnpackable, tsf4g_csharp_interface 
{
	/// <summary>
	/// Allocates the name at its full 48 bytes and creates every nested object, so a freshly built
	/// record can be packed or visualized without hitting a null member. All scalars start at zero.
	/// </summary>
	public tbCountryData() {
		szKingName = new byte[LENGTH_szKingName];
		stAnnouncement = new Announcements();
		stCountryAllyData = new CountryAllyData();
		stCountryOfficialData = new CountryOfficialData();
		stWarRecord = new tbWarData();
		stCountryCarryData = new CountryCarryData();
		stBiaoJuData = new BiaoJuData();
		stCountryJiMaoData = new CountryJiMaoData();
		stCountryAvgAttackPoint = new CountryAvgAttackPoint();
		stCountryActiveWarPlayer = new CountryActiveWarPlayer();
		stCountryGeneralData = new CountryGeneralData();
		NanmanData = new CountryDBNanmanData();
		stNanmanRecord = new NanmanHistory();
		stNanmanAttackPoint = new NanManAttackPoint();
		stNanmanActivePlayer = new CountryActiveWarPlayer();
	}
	/// <summary>
	/// Returns no error and changes no field, so calling it on an existing record does not reset
	/// anything.
	/// </summary>
	public TdrError.ErrorType construct() {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	/// <summary>
	/// Rejects a null or empty array, and any size larger than the array (for example size 2048 on
	/// a 1024-byte array), before anything is written. buffer and usedSize are updated only on
	/// success, so a failed pack leaves the caller's usedSize as it was.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) { 
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet =  pack(ref destBuf, cutVer);
		
		if(TdrError.ErrorType.TDR_NO_ERROR == iRet ) {
			// The ref array is replaced by the write buffer's begin array, and usedSize reports
			// how many bytes the whole record took.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) { 
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// Normalises the version: 0 or anything above 22 becomes 22, and a value from 1 to 22 is
		// kept. For example, cutVer 30 packs as 22, while cutVer 3 is kept, so the version-4
		// fields below are left out of the stream.
		if(0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		} else if( BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		// Scalar fields go out in the order unpack and load read them back; the first failed write
		// returns its error with the buffer partly filled.
		iRet = destBuf.writeUInt8(bCountryID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = destBuf.writeUInt8(bInitFlag);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = destBuf.writeUInt32(dwFirstKingGenTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = destBuf.writeUInt64(ullKingRoleID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		//write array head size
		int writeBeginPos1 = destBuf.getUsedSize();
		// Reserves four bytes for the name's byte count, which is only known after the string is
		// written and is patched in at writeBeginPos1 afterwards.
		iRet = destBuf.reserve(4);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		//write real array size
		int writeBeginPos = destBuf.getUsedSize();
		// Measures the name up to its terminator. The terminator needs one of the 48 bytes, so at
		// most 47 name bytes fit; a name filling all 48 bytes with no zero is refused.
		int iRealDestCount = TdrTypeUtil.cstrlen(szKingName);
		if(LENGTH_szKingName <= iRealDestCount){
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szKingName, iRealDestCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		//null-terminated
		iRet = destBuf.writeUInt8(0);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		// The patched count covers the name bytes plus the terminator. For example, a 3-byte name
		// gives 3 + 1 = 4, which is written into the reserved four bytes ahead of the string.
		int descSize = destBuf.getUsedSize() - writeBeginPos;
		iRet = destBuf.writeUInt32((UInt32)descSize, (int)writeBeginPos1);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = destBuf.writeUInt8(bKingGender);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		// Job type and character type exist only from version 4 onward, so an older cutVer
		// produces a stream without these five bytes.
		if(VERSION_bKingJobType <= cutVer) {
			iRet = destBuf.writeUInt8(bKingJobType);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
				return iRet;
			}
		}
		if(VERSION_iKingCharacterType <= cutVer) {
			iRet = destBuf.writeInt32(iKingCharacterType);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
				return iRet;
			}
		}
		iRet = destBuf.writeUInt32(dwKingGenTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = destBuf.writeUInt32(dwCountryPower);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = destBuf.writeUInt8(bEmperorFlag);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = destBuf.writeUInt32(dwEmperorGenTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = destBuf.writeInt32(iCountrySilver);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = destBuf.writeUInt64(ullKingFamilyGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = destBuf.writeUInt64(ullCountryState);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = destBuf.writeInt32(dwCountryPlayerNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		// Each nested block packs itself with the same cutVer, in declaration order, straight
		// after the player count.
		iRet = stAnnouncement.pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = stCountryAllyData.pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = stCountryOfficialData.pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = stWarRecord.pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = stCountryCarryData.pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = stBiaoJuData.pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = stCountryJiMaoData.pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = stCountryAvgAttackPoint.pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = stCountryActiveWarPlayer.pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		iRet = stCountryGeneralData.pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		// Written after the general data and before the Nanman blocks for every version; unpack
		// and load read it at the same point.
		iRet = destBuf.writeInt32(iTryLaunchwarTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
			return iRet;
		}
		// The four Nanman blocks are all gated on version 4 and come last, so an older stream
		// simply ends after iTryLaunchwarTime.
		if(VERSION_NanmanData <= cutVer) {
			iRet = NanmanData.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
				return iRet;
			}
		}
		if(VERSION_stNanmanRecord <= cutVer) {
			iRet = stNanmanRecord.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
				return iRet;
			}
		}
		if(VERSION_stNanmanAttackPoint <= cutVer) {
			iRet = stNanmanAttackPoint.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
				return iRet;
			}
		}
		if(VERSION_stNanmanActivePlayer <= cutVer) {
			iRet = stNanmanActivePlayer.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet ) {
				return iRet;
			}
		}
		
		return iRet;
	}
	
	/// <summary>
	/// Applies the same array checks as pack. Unlike pack, usedSize is set even when unpacking
	/// fails, reporting how far reading got before the error.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) { 
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet =  unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}

	/// <summary>
	/// Mirrors pack field for field and uses the same version normalisation, so a stream packed at
	/// cutVer N must be unpacked at N as well.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) { 
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if(0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		} else if( BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		iRet = srcBuf.readUInt8(ref bCountryID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bInitFlag);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref dwFirstKingGenTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref ullKingRoleID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// read array size
		uint realSrcCount = 0;
		// The four-byte count that pack patched in: name bytes plus terminator.
		iRet = srcBuf.readUInt32(ref realSrcCount);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		
		// Refuses a count larger than the bytes still unread, before any array is grown or copied
		// into.
		if(srcBuf.getLeftSize() < realSrcCount) {
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		
        // The name array grows to the count only when the count is between its current length and
        // 48; it never shrinks here, and a count above 48 is an error.
        if(realSrcCount > szKingName.GetLength(0)) {
            if (realSrcCount <= LENGTH_szKingName)
                szKingName = new byte[realSrcCount];
            else
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
		
		// A count of zero cannot hold even the terminator, so it is rejected.
		if(0 == realSrcCount) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
				
		iRet = srcBuf.readCString(ref szKingName, (int)realSrcCount);
		
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		
		// The last byte of the declared range must be the terminator.
		if(0 != szKingName[realSrcCount-1]) {
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
	    // Also rejects an earlier zero inside the range. "Ann" plus a zero with count 4 gives 3 +
	    // 1 = 4 and passes; "A", zero, "n", zero with count 4 gives 1 + 1 = 2 and fails with a
	    // length conflict.
	    int bytesOfCString = TdrTypeUtil.cstrlen(szKingName) + /*cut-tail*/1;
	    if(bytesOfCString != realSrcCount) {
	    	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	    }
		
		iRet = srcBuf.readUInt8(ref bKingGender);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		if(VERSION_bKingJobType <= cutVer) {
			iRet = srcBuf.readUInt8(ref bKingJobType);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		} else {
			// An older stream has no job type, so it is reset to 0 rather than left over from a
			// previous unpack.
			bKingJobType = (byte)0;;
		}
		if(VERSION_iKingCharacterType <= cutVer) {
			iRet = srcBuf.readInt32(ref iKingCharacterType);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		} else {
			// Likewise reset to 0 when the stream predates version 4.
			iKingCharacterType = 0;;
		}
		iRet = srcBuf.readUInt32(ref dwKingGenTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref dwCountryPower);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bEmperorFlag);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref dwEmperorGenTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iCountrySilver);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref ullKingFamilyGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref ullCountryState);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref dwCountryPlayerNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// Nested blocks are read in the same order pack wrote them; a failure in one stops the
		// rest and leaves later fields as they were.
		iRet = stAnnouncement.unpack(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stCountryAllyData.unpack(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stCountryOfficialData.unpack(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stWarRecord.unpack(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stCountryCarryData.unpack(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stBiaoJuData.unpack(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stCountryJiMaoData.unpack(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stCountryAvgAttackPoint.unpack(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stCountryActiveWarPlayer.unpack(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stCountryGeneralData.unpack(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iTryLaunchwarTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// For versions before 4 nothing is consumed from the stream, and construct is called on
		// the nested object instead of reading it.
		if(VERSION_NanmanData <= cutVer) {
			iRet = NanmanData.unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		} else {
			iRet = NanmanData.construct();
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		}
		if(VERSION_stNanmanRecord <= cutVer) {
			iRet = stNanmanRecord.unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		} else {
			iRet = stNanmanRecord.construct();
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		}
		if(VERSION_stNanmanAttackPoint <= cutVer) {
			iRet = stNanmanAttackPoint.unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		} else {
			iRet = stNanmanAttackPoint.construct();
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		}
		if(VERSION_stNanmanActivePlayer <= cutVer) {
			iRet = stNanmanActivePlayer.unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		} else {
			iRet = stNanmanActivePlayer.construct();
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		}
		return iRet;
	}

	/// <summary>
	/// Same checks and wrapping as the other byte-array entry points; usedSize is again set whether
	/// or not load succeeds.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) { 
		if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet =  load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}
	
	/// <summary>
	/// Reads the same field order as unpack, but the name is a fixed 48-byte block with no length
	/// prefix and none of unpack's terminator checks. This makes load's layout different from the
	/// one pack writes.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) { 
		// Turns off endian handling on the read buffer before the first field is read. The same
		// buffer is passed to every nested load, so the setting holds for the whole record.
		srcBuf.disableEndian();
		
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if(0 == cutVer || CURRVERSION < cutVer) {
			cutVer = CURRVERSION;
		} else if( BASEVERSION > cutVer) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		iRet = srcBuf.readUInt8(ref bCountryID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bInitFlag);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref dwFirstKingGenTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref ullKingRoleID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
        // Guarantees room for the fixed 48-byte read even if an earlier unpack left a shorter
        // array.
        if (szKingName.GetLength(0) < LENGTH_szKingName)
            szKingName = new byte[LENGTH_szKingName];
		// Always consumes exactly 48 bytes for the name, whatever string they hold.
		iRet = srcBuf.readCString(ref szKingName, (int)LENGTH_szKingName);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bKingGender);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// Version gating and the zero defaults match unpack.
		if(VERSION_bKingJobType <= cutVer) {
			iRet = srcBuf.readUInt8(ref bKingJobType);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		} else {
			bKingJobType = (byte)0;;
		}
		if(VERSION_iKingCharacterType <= cutVer) {
			iRet = srcBuf.readInt32(ref iKingCharacterType);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		} else {
			iKingCharacterType = 0;;
		}
		iRet = srcBuf.readUInt32(ref dwKingGenTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref dwCountryPower);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bEmperorFlag);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref dwEmperorGenTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iCountrySilver);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref ullKingFamilyGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref ullCountryState);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref dwCountryPlayerNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// Nested blocks are read through their own load methods, not unpack, so they use the same
		// fixed-width style.
		iRet = stAnnouncement.load(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stCountryAllyData.load(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stCountryOfficialData.load(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stWarRecord.load(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stCountryCarryData.load(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stBiaoJuData.load(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stCountryJiMaoData.load(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stCountryAvgAttackPoint.load(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stCountryActiveWarPlayer.load(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = stCountryGeneralData.load(ref srcBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iTryLaunchwarTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// As in unpack, older versions get construct instead of a read, and the buffer position
		// does not move.
		if(VERSION_NanmanData <= cutVer) {
			iRet = NanmanData.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		} else {
			iRet = NanmanData.construct();
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		}
		if(VERSION_stNanmanRecord <= cutVer) {
			iRet = stNanmanRecord.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		} else {
			iRet = stNanmanRecord.construct();
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		}
		if(VERSION_stNanmanAttackPoint <= cutVer) {
			iRet = stNanmanAttackPoint.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		} else {
			iRet = stNanmanAttackPoint.construct();
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		}
		if(VERSION_stNanmanActivePlayer <= cutVer) {
			iRet = stNanmanActivePlayer.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		} else {
			iRet = stNanmanActivePlayer.construct();
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
		}
		return iRet;
	}

	/// <summary>
	/// Renders into a fresh visual buffer and copies its text out even when an error stopped the
	/// dump partway, so buffer may hold a partial listing.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet =  visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		
		return iRet;
	}
	/// <summary>
	/// Prints each scalar as a labelled line and then, for each nested block, a header line
	/// followed by that block's own dump. Most byte fields print as two hex digits and wider fields
	/// print in decimal.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// dump element bCountryID
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[bCountryID]", "0x{0:x2}", bCountryID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// dump element bInitFlag
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[bInitFlag]", "0x{0:x2}", bInitFlag);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// dump element dwFirstKingGenTime
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[dwFirstKingGenTime]", "{0:d}", dwFirstKingGenTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// dump element ullKingRoleID
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[ullKingRoleID]", "{0:d}", ullKingRoleID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// dump element szKingName
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator,   "[szKingName]", szKingName);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// dump element bKingGender
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[bKingGender]", "0x{0:x2}", bKingGender);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// dump element bKingJobType
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[bKingJobType]", "{0:d}", bKingJobType);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// dump element iKingCharacterType
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[iKingCharacterType]", "{0:d}", iKingCharacterType);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// dump element dwKingGenTime
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[dwKingGenTime]", "{0:d}", dwKingGenTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// dump element dwCountryPower
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[dwCountryPower]", "{0:d}", dwCountryPower);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// dump element bEmperorFlag
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[bEmperorFlag]", "0x{0:x2}", bEmperorFlag);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// dump element dwEmperorGenTime
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[dwEmperorGenTime]", "{0:d}", dwEmperorGenTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// dump element iCountrySilver
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[iCountrySilver]", "{0:d}", iCountrySilver);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// dump element ullKingFamilyGID
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[ullKingFamilyGID]", "{0:d}", ullKingFamilyGID);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// dump element ullCountryState
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[ullCountryState]", "{0:d}", ullCountryState);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// dump element dwCountryPlayerNum
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[dwCountryPlayerNum]", "{0:d}", dwCountryPlayerNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAnnouncement]", true);	
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// A negative indent is passed to the nested dump unchanged; otherwise it goes one level
		// deeper. For example, indent 0 prints the header at 0 and the nested fields at 1.
		if(0 > indent) {
			iRet = stAnnouncement.visualize(ref destBuf, indent,  separator);
		} else {
			iRet = stAnnouncement.visualize(ref destBuf, indent + 1,  separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCountryAllyData]", true);	
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		if(0 > indent) {
			iRet = stCountryAllyData.visualize(ref destBuf, indent,  separator);
		} else {
			iRet = stCountryAllyData.visualize(ref destBuf, indent + 1,  separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCountryOfficialData]", true);	
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		if(0 > indent) {
			iRet = stCountryOfficialData.visualize(ref destBuf, indent,  separator);
		} else {
			iRet = stCountryOfficialData.visualize(ref destBuf, indent + 1,  separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWarRecord]", true);	
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		if(0 > indent) {
			iRet = stWarRecord.visualize(ref destBuf, indent,  separator);
		} else {
			iRet = stWarRecord.visualize(ref destBuf, indent + 1,  separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCountryCarryData]", true);	
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		if(0 > indent) {
			iRet = stCountryCarryData.visualize(ref destBuf, indent,  separator);
		} else {
			iRet = stCountryCarryData.visualize(ref destBuf, indent + 1,  separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBiaoJuData]", true);	
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		if(0 > indent) {
			iRet = stBiaoJuData.visualize(ref destBuf, indent,  separator);
		} else {
			iRet = stBiaoJuData.visualize(ref destBuf, indent + 1,  separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCountryJiMaoData]", true);	
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		if(0 > indent) {
			iRet = stCountryJiMaoData.visualize(ref destBuf, indent,  separator);
		} else {
			iRet = stCountryJiMaoData.visualize(ref destBuf, indent + 1,  separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCountryAvgAttackPoint]", true);	
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		if(0 > indent) {
			iRet = stCountryAvgAttackPoint.visualize(ref destBuf, indent,  separator);
		} else {
			iRet = stCountryAvgAttackPoint.visualize(ref destBuf, indent + 1,  separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCountryActiveWarPlayer]", true);	
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		if(0 > indent) {
			iRet = stCountryActiveWarPlayer.visualize(ref destBuf, indent,  separator);
		} else {
			iRet = stCountryActiveWarPlayer.visualize(ref destBuf, indent + 1,  separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCountryGeneralData]", true);	
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		if(0 > indent) {
			iRet = stCountryGeneralData.visualize(ref destBuf, indent,  separator);
		} else {
			iRet = stCountryGeneralData.visualize(ref destBuf, indent + 1,  separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// dump element iTryLaunchwarTime
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[iTryLaunchwarTime]", "{0:d}", iTryLaunchwarTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		// The Nanman blocks are printed whatever version the record was read at, showing the
		// values construct left when the stream predated them.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[NanmanData]", true);	
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		if(0 > indent) {
			iRet = NanmanData.visualize(ref destBuf, indent,  separator);
		} else {
			iRet = NanmanData.visualize(ref destBuf, indent + 1,  separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNanmanRecord]", true);	
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		if(0 > indent) {
			iRet = stNanmanRecord.visualize(ref destBuf, indent,  separator);
		} else {
			iRet = stNanmanRecord.visualize(ref destBuf, indent + 1,  separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNanmanAttackPoint]", true);	
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		if(0 > indent) {
			iRet = stNanmanAttackPoint.visualize(ref destBuf, indent,  separator);
		} else {
			iRet = stNanmanAttackPoint.visualize(ref destBuf, indent + 1,  separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNanmanActivePlayer]", true);	
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		if(0 > indent) {
			iRet = stNanmanActivePlayer.visualize(ref destBuf, indent,  separator);
		} else {
			iRet = stNanmanActivePlayer.visualize(ref destBuf, indent + 1,  separator);
		}
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet) {
			return iRet;
		}
		return iRet;
	}

	/// <summary>
	/// Checks for an empty array or an oversize size, then wraps the array and delegates to the
	/// buffer overload.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
		if(0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

		return iRet;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never touches sizeInfo, so this type cannot
	/// report a size prefix.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

#region Tdr macro: CURRVERSION
	///<summary>
	/// macro CURRVERSION : 22
	///</summary>
	public static readonly uint CURRVERSION = 22;
#endregion

#region Tdr macro: BASEVERSION
	///<summary>
	/// macro BASEVERSION : 1
	///</summary>
	public static readonly uint BASEVERSION = 1;
#endregion

#region Tdr macro: VERSION_bKingJobType
	///<summary>
	/// macro VERSION_bKingJobType : 4
	///</summary>
	public static readonly uint VERSION_bKingJobType = 4;
#endregion

#region Tdr macro: VERSION_iKingCharacterType
	///<summary>
	/// macro VERSION_iKingCharacterType : 4
	///</summary>
	public static readonly uint VERSION_iKingCharacterType = 4;
#endregion

#region Tdr macro: VERSION_NanmanData
	///<summary>
	/// macro VERSION_NanmanData : 4
	///</summary>
	public static readonly uint VERSION_NanmanData = 4;
#endregion

#region Tdr macro: VERSION_stNanmanRecord
	///<summary>
	/// macro VERSION_stNanmanRecord : 4
	///</summary>
	public static readonly uint VERSION_stNanmanRecord = 4;
#endregion

#region Tdr macro: VERSION_stNanmanAttackPoint
	///<summary>
	/// macro VERSION_stNanmanAttackPoint : 4
	///</summary>
	public static readonly uint VERSION_stNanmanAttackPoint = 4;
#endregion

#region Tdr macro: VERSION_stNanmanActivePlayer
	///<summary>
	/// macro VERSION_stNanmanActivePlayer : 4
	///</summary>
	public static readonly uint VERSION_stNanmanActivePlayer = 4;
#endregion

#region Tdr macro: LENGTH_szKingName
	///<summary>
	/// macro LENGTH_szKingName : 48
	///</summary>
	public static readonly uint LENGTH_szKingName = 48;
#endregion


	// ----------------------------------------- 
	// Elements below
	// ----------------------------------------- 

	public byte bCountryID;

	/// <summary>
	/// One byte, written straight after bCountryID and printed in hex.
	/// </summary>
	public byte bInitFlag;

	/// <summary>
	/// Unsigned 32-bit value written just before the king's role id.
	/// </summary>
	public uint dwFirstKingGenTime;

	/// <summary>
	/// 64-bit value; on the pack/unpack wire it sits directly before the name's four-byte length
	/// prefix.
	/// </summary>
	public ulong ullKingRoleID;

	///<summary>
	///count = 48
	///</summary>
	public byte[] szKingName;

	/// <summary>
	/// Written immediately after the name, and shown in hex.
	/// </summary>
	public byte bKingGender;

	/// <summary>
	/// On the wire only when cutVer is 4 or more; reading an older stream sets it to 0.
	/// </summary>
	public byte bKingJobType;

	/// <summary>
	/// Signed 32-bit, gated on version 4 like bKingJobType and reset to 0 for older streams.
	/// </summary>
	public int iKingCharacterType;

	/// <summary>
	/// Always present, and it comes after the version-gated pair, so its stream offset shifts by
	/// five bytes between versions below 4 and from 4 on.
	/// </summary>
	public uint dwKingGenTime;

	public uint dwCountryPower;

	/// <summary>
	/// One byte written between country power and the emperor time, printed in hex.
	/// </summary>
	public byte bEmperorFlag;

	public uint dwEmperorGenTime;

	/// <summary>
	/// Signed 32-bit, written with writeInt32.
	/// </summary>
	public int iCountrySilver;

	public ulong ullKingFamilyGID;

	/// <summary>
	/// Unsigned 64-bit, written with writeUInt64 and printed in decimal.
	/// </summary>
	public ulong ullCountryState;

	/// <summary>
	/// Declared as a signed int and written with writeInt32 despite its prefix; it is the last
	/// scalar before the nested blocks.
	/// </summary>
	public int dwCountryPlayerNum;

	/// <summary>
	/// First of ten nested blocks written unconditionally, in the declaration order that follows.
	/// </summary>
	public Announcements stAnnouncement;

	public CountryAllyData stCountryAllyData;

	public CountryOfficialData stCountryOfficialData;

	public tbWarData stWarRecord;

	public CountryCarryData stCountryCarryData;

	public BiaoJuData stBiaoJuData;

	public CountryJiMaoData stCountryJiMaoData;

	public CountryAvgAttackPoint stCountryAvgAttackPoint;

	/// <summary>
	/// Same type as stNanmanActivePlayer, but a separate instance created in the constructor and
	/// written in a different place in the stream.
	/// </summary>
	public CountryActiveWarPlayer stCountryActiveWarPlayer;

	public CountryGeneralData stCountryGeneralData;

	/// <summary>
	/// A plain 32-bit field between the general data and the version-gated Nanman blocks, present
	/// for every version.
	/// </summary>
	public int iTryLaunchwarTime;

	/// <summary>
	/// First of the four blocks that exist only from version 4; older reads call its construct
	/// instead.
	/// </summary>
	public CountryDBNanmanData NanmanData;

	public NanmanHistory stNanmanRecord;

	public NanManAttackPoint stNanmanAttackPoint;

	/// <summary>
	/// Last block in the stream and version-gated like the other Nanman blocks; it shares a type
	/// with stCountryActiveWarPlayer but never the instance.
	/// </summary>
	public CountryActiveWarPlayer stNanmanActivePlayer;
}
}
