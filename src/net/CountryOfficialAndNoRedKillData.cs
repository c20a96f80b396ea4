/*
 * Defines four records that move a country's officials list and a list of per-role kill counts to
 * and from byte buffers through the Tdr read and write buffers. CountryOfficialData is the outer
 * record. Its pack, unpack and load each call the same method on stCountryOfficialInfos first and
 * stNoRedKillRecords second, so the officials block always comes before the kill-record block in
 * the byte stream. Each list stores a one-byte count followed by element records, capped at 50
 * CountryOfficialInfo entries and 5 NoRedKillRecord entries. pack and unpack handle only the
 * counted entries, while load reads every fixed slot, so the two reading paths expect different
 * byte layouts. Each method stops at the first error code it gets back and returns it to the
 * caller.
 */
using System;
using System.Net.Sockets;

namespace net {
    /// <summary>
    /// Variable-length list of up to 50 CountryOfficialInfo entries. bOfficialNum says how many
    /// leading entries of astCountryOfficialList are live for pack, unpack and visualize.
    /// </summary>
    public class CountryOfficialInfos : IPackable, IUnpackable, tsf4g_csharp_interface {
        /// <summary>
        /// Number of live entries. pack, unpack and visualize reject values above 50 with
        /// TDR_ERR_REFER_SURPASS_COUNT, while load reads it without that check.
        /// </summary>
        public Byte	bOfficialNum;
        /// <summary>
        /// Backing storage whose length can exceed bOfficialNum. Slots past the count are kept in
        /// memory but not packed.
        /// </summary>
        public CountryOfficialInfo[] astCountryOfficialList;
        public CountryOfficialInfos() {
            // Fills all 50 slots up front so pack and load can index any slot up to the cap
            // without a null check.
            astCountryOfficialList = new CountryOfficialInfo[50];
            for (int i=0; i<50; i++) {
                astCountryOfficialList[i] = new CountryOfficialInfo();
            }
        }
        /// <summary>
        /// Bounds for cutVer. Each method first clamps a cutVer of 0 or above CURRVERSION to
        /// CURRVERSION, so 0 becomes 1 and 7 becomes 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does no initialisation and always returns TDR_NO_ERROR, because the constructor has
        /// already allocated the list.
        /// </summary>
        public TdrError.ErrorType construct() { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Wraps a raw byte array in a TdrWriteBuf limited to size bytes and delegates to the
        /// stream overload.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
            // Rejects a null or empty array, or a size larger than the array, before anything is
            // written.
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref writeBuf, cutVer); 
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR) { 
                // buffer and usedSize are updated only on success. After a failed pack, usedSize
                // keeps whatever value the caller passed in.
                buffer = writeBuf.getBeginPtr();
                usedSize = writeBuf.getUsedSize();
            } 
            return iRet;
        }
        /// <summary>
        /// Writes the count byte, then the first bOfficialNum entries in index order, which is the
        /// order unpack reads them back.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 means the current version, and a request newer than this type knows is
            // lowered to CURRVERSION. For example, cutVer 0 and cutVer 5 both become 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count is written before it is validated. When one of the checks below fails, the
            // count byte is already in destBuf.
            iRet = destBuf.writeUInt8((byte)bOfficialNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            // Rejects counts over the cap of 50. For example, a count of 51 returns
            // TDR_ERR_REFER_SURPASS_COUNT.
            if (50 < bOfficialNum) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // A caller may have assigned a shorter array. A count larger than its length is
            // reported as an error instead of indexing past the end.
            if (astCountryOfficialList.Length < bOfficialNum) {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Every entry writes into the same destBuf, so the stream position carries from one
            // entry to the next. A failing entry stops the loop, and the earlier entries stay
            // written.
            for (int i=0; i<bOfficialNum; i++) { 
                iRet = astCountryOfficialList[i].pack(ref destBuf, cutVer); 
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
                    return iRet; 
                } 
            } 
            return iRet; 
        }
        /// <summary>
        /// Wraps the array in a TdrReadBuf of size bytes and reads through unpack. usedSize is set
        /// from the reader even when unpack fails, so it then shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref readBuf, cutVer); 
            usedSize = readBuf.getUsedSize(); 
            return iRet;
        }
        /// <summary>
        /// Reads the count and then exactly that many entries, mirroring pack. It consumes 1 byte
        /// plus the packed size of bOfficialNum entries.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // bOfficialNum is overwritten before validation. After a TDR_ERR_REFER_SURPASS_COUNT
            // return, the field holds the rejected value.
            iRet = srcBuf.readUInt8(ref bOfficialNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            if (50 < bOfficialNum) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array is replaced only when it is too short, and then with exactly bOfficialNum
            // fresh entries. For example, a length-50 array reading a count of 3 is reused: slots
            // 0 to 2 are overwritten and slots 3 to 49 keep their previous contents.
            if (astCountryOfficialList.Length < bOfficialNum) {
                astCountryOfficialList = new CountryOfficialInfo[bOfficialNum];
                for (int i=0; i<bOfficialNum; i++) {
                    astCountryOfficialList[i] = new CountryOfficialInfo();
                }
            }
            for (int i=0; i<bOfficialNum; i++) { 
                iRet = astCountryOfficialList[i].unpack(ref srcBuf, cutVer); 
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
                    return iRet; 
                } 
            } 
            return iRet; 
        }
        /// <summary>
        /// Same wrapper shape as the unpack overload, but it reads through load, which expects the
        /// fixed-slot layout.
        /// </summary>
        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref readBuf, cutVer); 
            usedSize = readBuf.getUsedSize(); 
            return iRet;
        }
        /// <summary>
        /// Reads the count byte and then all 50 slots regardless of the count. The input must
        /// therefore hold 1 byte followed by 50 entries in load layout, and the count is not
        /// compared with 50 here.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) { 
            // Unlike unpack, load calls disableEndian on the reader first. The call is made on the
            // caller's srcBuf, and each nested load repeats it on the same buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref bOfficialNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            // Guarantees that 50 slots exist before the fixed loop. An array of 50 or more is kept
            // as it is.
            if (astCountryOfficialList.Length < 50) {
                astCountryOfficialList = new CountryOfficialInfo[50];
                for (int i=0; i<50; i++) {
                    astCountryOfficialList[i] = new CountryOfficialInfo();
                }
            }
            // The loop bound is the cap, not bOfficialNum. With a count of 3, all 50 entries are
            // still read, and entries 3 to 49 receive whatever the stream holds.
            for (int i=0; i<50; i++) { 
                iRet = astCountryOfficialList[i].load(ref srcBuf, cutVer); 
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
                    return iRet; 
                } 
            } 
            return iRet; 
        }
        /// <summary>
        /// Creates a fresh TdrVisualBuf, renders into it and hands back its text through buffer,
        /// even when rendering stopped at an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator) { 
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints the count in two-digit hex, so 3 shows as 0x03. It then prints each live entry
        /// under an indexed heading, with the entry's fields nested one level deeper.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            iRet = TdrBufUtil.printVariable(ref destBuf,  indent,  separator, "[bOfficialNum]", "0x{0:x2}",  bOfficialNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
                return iRet; 
            } 
            // The count is checked only after it has been printed, so output for an oversized
            // count ends after the count line.
            if (50 < bOfficialNum) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i=0; i<bOfficialNum; i++) { 
                // Null slots are skipped rather than printed, so the indexes shown in the output
                // can have gaps.
                if (astCountryOfficialList[i] == null)
                    continue;
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCountryOfficialList]", i, true); 
            	if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
               	    return iRet; 
            	}
                // A negative indent is passed unchanged to nested entries, while a zero or
                // positive indent grows by one per nesting level. For example, this list prints at
                // 0 and each entry's fields at 1.
                if (0 > indent)
                { 
                    iRet = astCountryOfficialList[i].visualize(ref destBuf, indent, separator); 
            	}
            	else
            	{
                    iRet = astCountryOfficialList[i].visualize(ref destBuf, indent + 1, separator); 
                } 
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
                    return iRet; 
                } 
            } 
            return iRet;
        }
        /// <summary>
        /// Wraps the array in a reader and asks the stream overload for a size, which this type
        /// does not provide.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo) {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(readBuf, ref sizeInfo); 
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so callers
        /// cannot learn the record length from here.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) { 
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Fixed-size pair of a 64-bit role ID and a 32-bit count. It has no count byte, so pack,
    /// unpack and load all handle the same 8 plus 4 bytes.
    /// </summary>
    public class NoRedKillRecord : IPackable, IUnpackable, tsf4g_csharp_interface {
        /// <summary>
        /// Written first, as an unsigned 64-bit value.
        /// </summary>
        public UInt64	ullRoleID;
        public UInt32	dwNoRedKillCount;
        /// <summary>
        /// Both fields start at 0 as value-type defaults.
        /// </summary>
        public NoRedKillRecord() {
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct() { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        /// <summary>
        /// Same wrapper as in the list types: buffer is reassigned from the writer and usedSize is
        /// set only when pack succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref writeBuf, cutVer); 
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR) { 
                buffer = writeBuf.getBeginPtr();
                usedSize = writeBuf.getUsedSize();
            } 
            return iRet;
        }
        /// <summary>
        /// Writes ullRoleID, then dwNoRedKillCount. unpack and load read them in that order, so
        /// swapping the two writes changes the wire layout.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeUInt64((UInt64)ullRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            iRet = destBuf.writeUInt32((UInt32)dwNoRedKillCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            return iRet; 
        }
        public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref readBuf, cutVer); 
            usedSize = readBuf.getUsedSize(); 
            return iRet;
        }
        /// <summary>
        /// Fields are assigned as they are read. If the count read fails, ullRoleID already holds
        /// the newly read value.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt64(ref ullRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwNoRedKillCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            return iRet; 
        }
        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref readBuf, cutVer); 
            usedSize = readBuf.getUsedSize(); 
            return iRet;
        }
        /// <summary>
        /// Makes the same reads as unpack, after calling disableEndian on the reader. With no
        /// arrays involved, both paths consume the same number of bytes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) { 
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt64(ref ullRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            iRet = srcBuf.readUInt32(ref dwNoRedKillCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            return iRet; 
        }
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator) { 
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Both fields print in decimal via {0:d}, unlike the list counts, which print in hex.
            iRet = TdrBufUtil.printVariable(ref destBuf,  indent,  separator, "[ullRoleID]", "{0:d}",  ullRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
                return iRet; 
            } 
            iRet = TdrBufUtil.printVariable(ref destBuf,  indent,  separator, "[dwNoRedKillCount]", "{0:d}",  dwNoRedKillCount);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
                return iRet; 
            } 
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo) {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(readBuf, ref sizeInfo); 
            return iRet;
        }
        /// <summary>
        /// There is no size header: this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves
        /// sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) { 
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Variable-length list of up to 5 NoRedKillRecord entries, laid out like CountryOfficialInfos
    /// with a smaller cap. Its packed size is 1 byte plus 12 per live entry, so 2 records take 25
    /// bytes.
    /// </summary>
    public class NoRedKillRecords : IPackable, IUnpackable, tsf4g_csharp_interface {
        public Byte	bRecordNum;
        public NoRedKillRecord[] astRecordList;
        public NoRedKillRecords() {
            // All 5 slots are allocated up front so pack and load can use any slot up to the cap.
            astRecordList = new NoRedKillRecord[5];
            for (int i=0; i<5; i++) {
                astRecordList[i] = new NoRedKillRecord();
            }
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct() { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref writeBuf, cutVer); 
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR) { 
                buffer = writeBuf.getBeginPtr();
                usedSize = writeBuf.getUsedSize();
            } 
            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = destBuf.writeUInt8((byte)bRecordNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            // Counts over 5 are rejected after the count byte has already been written. For
            // example, a count of 6 returns TDR_ERR_REFER_SURPASS_COUNT.
            if (5 < bRecordNum) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Guards against an array that is shorter than the count, returning an error instead
            // of indexing past its end.
            if (astRecordList.Length < bRecordNum) {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int i=0; i<bRecordNum; i++) { 
                iRet = astRecordList[i].pack(ref destBuf, cutVer); 
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
                    return iRet; 
                } 
            } 
            return iRet; 
        }
        public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref readBuf, cutVer); 
            usedSize = readBuf.getUsedSize(); 
            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref bRecordNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            if (5 < bRecordNum) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Grows the array only when it is shorter than the count. For example, an array of 5
            // reading a count of 2 is reused: slots 0 and 1 are overwritten and slots 2 to 4 keep
            // older records.
            if (astRecordList.Length < bRecordNum) {
                astRecordList = new NoRedKillRecord[bRecordNum];
                for (int i=0; i<bRecordNum; i++) {
                    astRecordList[i] = new NoRedKillRecord();
                }
            }
            for (int i=0; i<bRecordNum; i++) { 
                iRet = astRecordList[i].unpack(ref srcBuf, cutVer); 
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
                    return iRet; 
                } 
            } 
            return iRet; 
        }
        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref readBuf, cutVer); 
            usedSize = readBuf.getUsedSize(); 
            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) { 
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = srcBuf.readUInt8(ref bRecordNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            // Ensures all 5 slots exist, because the loop below reads every slot.
            if (astRecordList.Length < 5) {
                astRecordList = new NoRedKillRecord[5];
                for (int i=0; i<5; i++) {
                    astRecordList[i] = new NoRedKillRecord();
                }
            }
            // Reads all 5 records whatever bRecordNum says, so the load layout is always 1 + 5 ×
            // 12 = 61 bytes. The count is not checked against 5 on this path.
            for (int i=0; i<5; i++) { 
                iRet = astRecordList[i].load(ref srcBuf, cutVer); 
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
                    return iRet; 
                } 
            } 
            return iRet; 
        }
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator) { 
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The count prints in hex, so 5 shows as 0x05.
            iRet = TdrBufUtil.printVariable(ref destBuf,  indent,  separator, "[bRecordNum]", "0x{0:x2}",  bRecordNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
                return iRet; 
            } 
            if (5 < bRecordNum) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Only the first bRecordNum slots are shown, and null slots among them are skipped.
            for (int i=0; i<bRecordNum; i++) { 
                if (astRecordList[i] == null)
                    continue;
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRecordList]", i, true); 
            	if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
               	    return iRet; 
            	}
                // Same indent rule as the officials list: a negative indent stays as it is,
                // otherwise each entry goes one level deeper.
                if (0 > indent)
                { 
                    iRet = astRecordList[i].visualize(ref destBuf, indent, separator); 
            	}
            	else
            	{
                    iRet = astRecordList[i].visualize(ref destBuf, indent + 1, separator); 
                } 
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
                    return iRet; 
                } 
            } 
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo) {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(readBuf, ref sizeInfo); 
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) { 
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Outer record joining the officials list and the kill-record list. It has no fields of its
    /// own on the wire, so its bytes are the officials block immediately followed by the
    /// kill-record block.
    /// </summary>
    public class CountryOfficialData : IPackable, IUnpackable, tsf4g_csharp_interface {
        public CountryOfficialInfos	stCountryOfficialInfos;
        public NoRedKillRecords	stNoRedKillRecords;
        /// <summary>
        /// Both parts are created here so every method can call into them without a null check.
        /// </summary>
        public CountryOfficialData() {
            stCountryOfficialInfos = new CountryOfficialInfos();
            stNoRedKillRecords = new NoRedKillRecords();
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct() { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = pack(ref writeBuf, cutVer); 
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR) { 
                buffer = writeBuf.getBeginPtr();
                usedSize = writeBuf.getUsedSize();
            } 
            return iRet;
        }
        /// <summary>
        /// Passes the already clamped cutVer down, so both parts are written at the same version.
        /// If the officials block fails, the kill records are not written.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = stCountryOfficialInfos.pack(ref destBuf, cutVer); 
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            iRet = stNoRedKillRecords.pack(ref destBuf, cutVer); 
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            return iRet; 
        }
        /// <summary>
        /// usedSize is taken from the reader even after a failure, so it shows how far reading had
        /// got.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = unpack(ref readBuf, cutVer); 
            usedSize = readBuf.getUsedSize(); 
            return iRet;
        }
        /// <summary>
        /// Reads the parts in the order pack wrote them. Each part's size depends on its count, so
        /// the kill-record block starts wherever the officials block ended.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = stCountryOfficialInfos.unpack(ref srcBuf, cutVer); 
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            iRet = stNoRedKillRecords.unpack(ref srcBuf, cutVer); 
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            return iRet; 
        }
        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if (((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = load(ref readBuf, cutVer); 
            usedSize = readBuf.getUsedSize(); 
            return iRet;
        }
        /// <summary>
        /// disableEndian is called here and again inside each part's load on the same reader. Both
        /// parts use the fixed-slot layout, so the data must be 1 byte plus 50 official entries,
        /// followed by 61 bytes of kill records.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) { 
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            iRet = stCountryOfficialInfos.load(ref srcBuf, cutVer); 
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            iRet = stNoRedKillRecords.load(ref srcBuf, cutVer); 
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            return iRet; 
        }
        public TdrError.ErrorType visualize(ref String buffer, int indent, char separator) { 
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) { 
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Each part gets a heading line at the current indent, then its own fields one level
            // deeper unless indent is negative.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCountryOfficialInfos]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
                return iRet; 
            } 
            if (0 > indent)
            { 
                iRet = stCountryOfficialInfos.visualize(ref destBuf, indent, separator); 
            }
            else
            {
                iRet = stCountryOfficialInfos.visualize(ref destBuf, indent + 1, separator); 
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
                return iRet; 
            } 
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNoRedKillRecords]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
                return iRet; 
            } 
            if (0 > indent)
            { 
                iRet = stNoRedKillRecords.visualize(ref destBuf, indent, separator); 
            }
            else
            {
                iRet = stNoRedKillRecords.visualize(ref destBuf, indent + 1, separator); 
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) { 
                return iRet; 
            } 
            return iRet;
        }
        /// <summary>
        /// Wraps the array for the stream overload, which only reports that no size information
        /// exists.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo) {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(readBuf, ref sizeInfo); 
            return iRet;
        }
        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is left as passed.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) { 
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
