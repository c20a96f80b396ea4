/*
 * Encodes and decodes two nested voice-room records through a shared Tdr buffer layer.
 * CSNotifyVoiceRoomInfo carries room identity, paired endpoint lists, an access string and up to
 * five CSVoiceRoomIspInfo records, each holding up to sixteen CSVoiceRoomAddressInfo entries. Each
 * byte-array entry point validates the buffer, wraps it and delegates to the overload that takes
 * the wrapper, so nested records append to or consume from one cursor. pack and unpack handle only
 * as many array entries as the count fields give, while load reads every slot of each
 * fixed-capacity array. visualize renders fields as indented text.
 */
using System;
using UnityEngine;

namespace net
{
    ///<summary>
    ///实体对象
    ///</summary>
    public class CSVoiceRoomIspInfo :IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Pre-fills all 16 address slots so pack can index up to the maximum count without a null
        /// entry, and so unpack and load can reuse the entries instead of allocating.
        /// </summary>
        public CSVoiceRoomIspInfo ()
        {
            astAddress=new CSVoiceRoomAddressInfo[16];
            for(int i=0;i<16;++i)
            {
                astAddress[i]=new CSVoiceRoomAddressInfo();
            }
        }
        /// <summary>
        /// Carried as an opaque signed 32-bit value; it is the first field on the wire, ahead of
        /// the count.
        /// </summary>
        public Int32 iIspType;
        /// <summary>
        /// Number of leading astAddress entries that pack, unpack and visualize handle. It must be
        /// in 0..16 or those methods return an error, and for pack it must also not exceed
        /// astAddress.Length.
        /// </summary>
        public Int32 iAddressCount;
        /// <summary>
        /// The length may exceed iAddressCount: entries past the count are ignored by pack and
        /// visualize and left untouched by unpack.
        /// </summary>
        public CSVoiceRoomAddressInfo[] astAddress;
        //////////////////////base version of metalib///////////////////////////
        public static readonly UInt32 BASEVERSION = 1;
        //////////////////////current version of metalib/////////////////////// 
        public static readonly UInt32 CURRVERSION = 1;
        //construct func,only assgin default value to pointer,not malloc any memory
        public TdrError.ErrorType construct()
        {
            // Returns success without changing any field, because the constructor has already
            // allocated every array.
            TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        //pack from native struct to byte stream
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            //basic judge
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            //init write buf
            TdrWriteBuf destBuf =new TdrWriteBuf(ref buffer, size);

            // On failure the caller's buffer and usedSize keep their prior values, because both
            // are assigned only in the success branch below.
            TdrError.ErrorType iRet=pack(ref destBuf,cutVer);

            //check and copy memory
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer=destBuf.getBeginPtr();
                // usedSize is the number of bytes the wrapper has written from its start, so the
                // caller can send exactly that prefix of buffer.
                usedSize=destBuf.getUsedSize();
            }
            return iRet;
        }
        //pack from native struct to byte stream
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            //init variable
            TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;

            //caculate version
            if(0 == cutVer || CURRVERSION<cutVer)
                cutVer=CURRVERSION;

            // A cutVer of 0 or above CURRVERSION is first clamped to CURRVERSION. With both
            // version constants at 1, any input becomes 1 and this check cannot reject it; e.g.
            // cutVer 0 becomes 1 and passes.
            if(BASEVERSION>cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            //basic element processing
            ///pack element iIspType.
            iRet=destBuf.writeInt32(iIspType);
            // Each write result is checked at once, so a failed write stops packing with the
            // buffer's own error code and no later field is written.
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            ///pack element iAddressCount.
            iRet=destBuf.writeInt32(iAddressCount);
            // The count is written before it is validated, so when the range checks below fail the
            // buffer already holds the type and count fields.
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            //array count judge
            if(0>iAddressCount)
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            //Variable Array processing
            if(16<iAddressCount)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // Guards the index loop below, because entries must exist up to the count. Example: a
            // count of 3 with a 2-element array returns TDR_ERR_VAR_ARRAY_CONFLICT before any
            // entry is packed.
            if(astAddress.Length<iAddressCount)
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            else
            {
                int __i;
                for(__i=0;__i < iAddressCount;++__i)
                {
                    // Each entry appends to the same destBuf, so entries land back to back after
                    // the count with no separator or length. The loop stops at the first failing
                    // entry, and that error becomes the return value.
                    iRet=astAddress[__i].pack(ref destBuf,cutVer);
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        break;

                }
            }
            // With a count of 0 the loop never runs and this returns the success code left by the
            // count write.
            return iRet;
        }
        //unpack from byte stream to native struct
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            //basic judge
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            //init read buf
            TdrReadBuf srcBuf =new TdrReadBuf(ref buffer, size);

            // usedSize is set from the read cursor even when unpacking fails, so on error it tells
            // how far decoding got.
            TdrError.ErrorType iRet=unpack(ref srcBuf,cutVer);
            usedSize=srcBuf.getUsedSize();
            return iRet;
        }
        //unpack from byte stream to native struct
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            //init variable
            TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;

            //caculate version
            if(0 == cutVer || CURRVERSION < cutVer)
                cutVer=CURRVERSION;

            if(BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            //basic element processing
            ///unpack element iIspType.
            iRet=srcBuf.readInt32(ref iIspType);
            // Fields are read in the exact order pack writes them, so reordering fields in one
            // method has to be mirrored in the other.
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            ///unpack element iAddressCount.
            iRet=srcBuf.readInt32(ref iAddressCount);
            // The count is stored into the object before validation, so a rejected negative or
            // oversized value stays in iAddressCount after the error return.
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            //array count judge
            if(0 > iAddressCount)
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            //Variable Array processing
            if(16 < iAddressCount)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            else
            {
                // Grows the array only when it is too short, and then to exactly iAddressCount
                // entries. A longer existing array is reused, so slots past the new count keep
                // earlier values; e.g. after unpacking a count of 5 and then a count of 2, slots 2
                // to 4 still hold the older entries.
                if(astAddress.Length < iAddressCount)
                {
                    astAddress=new CSVoiceRoomAddressInfo[iAddressCount];
                    for(int i=0;i<iAddressCount;++i)
                    {
                        astAddress[i]=new CSVoiceRoomAddressInfo();
                    }
                }
                int __i;
                for(__i=0;__i < iAddressCount;++__i)
                {
                    // Each nested unpack continues from the shared read cursor. A failure stops
                    // the loop, leaving earlier entries filled and later ones as they were.
                    iRet=astAddress[__i].unpack(ref srcBuf,cutVer);
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        break;
                }
            }
            return iRet;
        }
        //load from xml stream to native struct
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            //basic judge
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            //init read buf
            TdrReadBuf srcBuf =new TdrReadBuf(ref buffer, size);

            // As with unpack, usedSize reflects the cursor even when loading fails.
            TdrError.ErrorType iRet=load(ref srcBuf,cutVer);
            usedSize=srcBuf.getUsedSize();
            return iRet;
        }
        //load from xml stream to native struct
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            //disbale network endian
            srcBuf.disableEndian();

            //init variable
            TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;

            //caculate version
            if(0 == cutVer || CURRVERSION < cutVer)
                cutVer=CURRVERSION;

            if(BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            //basic element processing
            ///unpack element iIspType.
            iRet=srcBuf.readInt32(ref iIspType);
            // These reads use the byte order set by disableEndian at the top of this method, and
            // each nested entry load below calls disableEndian again on the same buffer.
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            ///unpack element iAddressCount.
            iRet=srcBuf.readInt32(ref iAddressCount);
            // load applies no range check to iAddressCount: the value is stored as read and does
            // not limit how many entries follow.
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            //Variable Array processing
            int __i;
            // Makes sure all 16 slots exist, because the loop below reads each of them.
            if(astAddress.Length < 16)
            {
                astAddress=new CSVoiceRoomAddressInfo[16];
                for(int i=0;i<16;++i)
                {
                    astAddress[i]=new CSVoiceRoomAddressInfo();
                }
            }
            // Always reads 16 entries regardless of iAddressCount, so the input must carry the
            // full fixed-capacity array; e.g. a count of 2 still consumes 16 address records.
            for(__i=0;__i < 16;++__i)
            {
                iRet=astAddress[__i].load(ref srcBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    break;
            }

            return iRet;
        }
        //print native struct value to screen
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Builds the text in a fresh TdrVisualBuf and hands its contents back through buffer
            // even when rendering fails partway, so the caller still gets the partial output.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet=visualize(ref destBuf,indent,separator);
            buffer=destBuf.getVisualBuf();
            return iRet;

        }
        //print native struct value to screen
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            //init variable
            TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
            //common element processing
            ///print element iIspType.
            iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iIspType]","{0:d}",iIspType);
            // Each field is printed with the caller's indent and separator, and "{0:d}" renders
            // the signed value in decimal.
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            ///print element iAddressCount.
            iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iAddressCount]","{0:d}",iAddressCount);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            //print variable array loop
            ///check array bounder
            if(0 > iAddressCount)
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            // Uses the same 0..16 bounds as pack, so any record that pack accepts can also be
            // rendered.
            if(16 < iAddressCount)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            else
            {
                for (int __i = 0; __i< iAddressCount; ++__i)
                {
                    // Null slots are skipped without any header, so the printed indices can have
                    // gaps.
                    if(null == astAddress[__i])
                        continue;
                    // Prints an index header for entry __i before that entry's nested fields.
                    iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astAddress]",__i,true);
                    if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                        return iRet;

                    // A negative indent is passed through unchanged, while a non-negative one is
                    // raised by one so nested fields appear one level deeper; e.g. indent 0
                    // renders the address fields at 1.
                    if(0 > indent)
                        iRet=astAddress[__i].visualize(ref destBuf,indent,separator);
                    else
                        iRet=astAddress[__i].visualize(ref destBuf,indent+1,separator);
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        return iRet;
                }
            }

            // Reached only when every entry rendered, because errors inside the loop return
            // directly.
            return iRet;

        }
        //get tdr struct total size information
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            //basical size judge            
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            //init read buf
            TdrReadBuf srcBuf =new TdrReadBuf(ref buffer, size);

            // This overload only checks the length and size and wraps the buffer; the result comes
            // entirely from the overload below.
            TdrError.ErrorType iRet=getSizeInfo(srcBuf,ref sizeInfo);

            return iRet;
        }
        //get tdr struct total size information
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, so
            // callers cannot learn a record's length from it.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    ///<summary>
    ///实体对象
    ///</summary>
    public class CSNotifyVoiceRoomInfo :IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates every array at its maximum capacity: 16 endpoint IPs and 16 ports, 1024 bytes
        /// for the access string and 5 ISP records, each of which allocates its own 16 address
        /// entries.
        /// </summary>
        public CSNotifyVoiceRoomInfo ()
        {
            aAccessIPList=new uint[16];
            aAccessPortList=new ushort[16];
            szAccessStr=new byte[1024];
            astIspInfo=new CSVoiceRoomIspInfo[5];
            for(int i=0;i<5;++i)
            {
                astIspInfo[i]=new CSVoiceRoomIspInfo();
            }
        }
        /// <summary>
        /// First field on the wire, packed as an unsigned 64-bit value.
        /// </summary>
        public UInt64 ullRoomID;
        public uint dwMemberID;
        public UInt64 ullRoomKey;
        /// <summary>
        /// Shared count for both aAccessIPList and aAccessPortList: pack, unpack and visualize
        /// handle that many entries of each, so the two arrays are treated as parallel. It is
        /// limited to 16, and as a byte it cannot be negative, so no minus check appears for it.
        /// </summary>
        public byte bAccessIPCnt;
        public uint[] aAccessIPList;
        public ushort[] aAccessPortList;
        /// <summary>
        /// NUL-terminated byte string: pack sends the bytes up to the first zero plus one
        /// terminator, so at most 1023 content bytes fit.
        /// </summary>
        public byte[] szAccessStr;
        /// <summary>
        /// Upper bound that unpack enforces when it has to grow szAccessStr; it matches the 1024
        /// used by pack and load.
        /// </summary>
        public static readonly UInt32 LENGTH_szAccessStr = 1024;
        public uint dwBusinessID;
        public byte bVoiceRole;
        public byte bAPIType;
        /// <summary>
        /// Number of leading astIspInfo entries handled by pack, unpack and visualize; the valid
        /// range is 0..5.
        /// </summary>
        public Int32 iFreeFlowIspCount;
        /// <summary>
        /// load reads all five slots regardless of iFreeFlowIspCount.
        /// </summary>
        public CSVoiceRoomIspInfo[] astIspInfo;
        //////////////////////base version of metalib///////////////////////////
        public static readonly UInt32 BASEVERSION = 1;
        //////////////////////current version of metalib/////////////////////// 
        public static readonly UInt32 CURRVERSION = 1;
        //construct func,only assgin default value to pointer,not malloc any memory
        public TdrError.ErrorType construct()
        {
            // Leaves all fields and arrays as the constructor set them and reports success.
            TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        //pack from native struct to byte stream
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            //basic judge
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            //init write buf
            TdrWriteBuf destBuf =new TdrWriteBuf(ref buffer, size);

            // Same contract as the ISP record: buffer and usedSize change only when packing
            // succeeds.
            TdrError.ErrorType iRet=pack(ref destBuf,cutVer);

            //check and copy memory
            if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer=destBuf.getBeginPtr();
                usedSize=destBuf.getUsedSize();
            }
            return iRet;
        }
        //pack from native struct to byte stream
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            //init variable
            TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;

            //caculate version
            if(0 == cutVer || CURRVERSION<cutVer)
                cutVer=CURRVERSION;

            if(BASEVERSION>cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            //basic element processing
            ///pack element ullRoomID.
            iRet=destBuf.writeUInt64(ullRoomID);
            // The fixed header is written before any variable part: an 8-byte room ID, a 4-byte
            // member ID, an 8-byte room key and the 1-byte count, 21 bytes in all.
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            ///pack element dwMemberID.
            iRet=destBuf.writeUInt32(dwMemberID);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            ///pack element ullRoomKey.
            iRet=destBuf.writeUInt64(ullRoomKey);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            ///pack element bAccessIPCnt.
            iRet=destBuf.writeUInt8(bAccessIPCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            //array count judge
            //Variable Array processing
            if(16 < bAccessIPCnt)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // The IP and port arrays are each checked against the one count, and either one being
            // shorter than bAccessIPCnt stops packing with TDR_ERR_VAR_ARRAY_CONFLICT.
            if(aAccessIPList.Length<bAccessIPCnt)
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            else
            {
                int __i;
                for(__i = 0; __i < bAccessIPCnt; ++__i)
                {
                    // All IPs are written first and then all ports, not as interleaved pairs, so a
                    // reader consumes bAccessIPCnt 4-byte values before the 2-byte ones.
                    iRet = destBuf.writeUInt32(aAccessIPList[__i]);
                    if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                        break;
                }
            }
            // break only leaves the loop; this check turns a failed element write into an early
            // return before the port list is written.
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;
            //array count judge
            //Variable Array processing
            if(16 < bAccessIPCnt)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            if(aAccessPortList.Length<bAccessIPCnt)
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            else
            {
                int __i;
                for(__i = 0; __i < bAccessIPCnt; ++__i)
                {
                    iRet = destBuf.writeUInt16(aAccessPortList[__i]);
                    if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                        break;
                }
            }
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;
            // Remembers where the string's 4-byte length prefix goes, because the length is only
            // known after the string is written; reserve then skips four placeholder bytes that
            // the backfill below overwrites.
            int iLenPos = destBuf.getUsedSize();
            // pack zero continue count size:4
            iRet=destBuf.reserve(4);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;
            // Start of the string bytes, just past the placeholder; the packed length is measured
            // from here.
            int posBegin = destBuf.getUsedSize();
            // cstrlen counts bytes up to the first zero, so anything after the terminator in
            // szAccessStr is not sent.
            int strLen=TdrTypeUtil.cstrlen(szAccessStr);
            // A length of 1024 or more would leave no room for the terminator within the 1024-byte
            // limit that unpack enforces.
            if(strLen >= 1024)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;

            iRet= destBuf.writeCString(szAccessStr,strLen);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;
            // Writes the terminator explicitly so that the receiver's check that the last counted
            // byte is zero passes.
            iRet= destBuf.writeUInt8(0);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            // The length covers the content plus the terminator. Example: "abc" gives strLen 3,
            // then 3 bytes and one zero are written, so unLenPack is 4.
            int unLenPack=destBuf.getUsedSize() - posBegin;
            // Writes at the saved position instead of at the cursor, so the cursor stays after the
            // string and dwBusinessID follows it directly.
            iRet=destBuf.writeUInt32((uint)unLenPack, (int)iLenPos);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            ///pack element dwBusinessID.
            iRet=destBuf.writeUInt32(dwBusinessID);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            ///pack element bVoiceRole.
            iRet=destBuf.writeUInt8(bVoiceRole);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            ///pack element bAPIType.
            iRet=destBuf.writeUInt8(bAPIType);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            ///pack element iFreeFlowIspCount.
            iRet=destBuf.writeInt32(iFreeFlowIspCount);
            // Worked layout: with 2 endpoints and "abc", there are 21 header bytes, 8 IP bytes, 4
            // port bytes, a 4-byte prefix, 4 string bytes, then 10 bytes for dwBusinessID,
            // bVoiceRole, bAPIType and this count, so the first ISP record starts at offset 51.
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            //array count judge
            if(0>iFreeFlowIspCount)
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            //Variable Array processing
            if(5<iFreeFlowIspCount)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            // As in the ISP record's address check, an array shorter than the count fails with
            // TDR_ERR_VAR_ARRAY_CONFLICT.
            if(astIspInfo.Length<iFreeFlowIspCount)
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            else
            {
                int __i;
                for(__i=0;__i < iFreeFlowIspCount;++__i)
                {
                    // Each ISP record packs its own type, count and addresses into the same
                    // buffer, so the records follow one another with no separator or length.
                    iRet=astIspInfo[__i].pack(ref destBuf,cutVer);
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        break;

                }
            }
            return iRet;
        }
        //unpack from byte stream to native struct
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            //basic judge
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            //init read buf
            TdrReadBuf srcBuf =new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet=unpack(ref srcBuf,cutVer);
            usedSize=srcBuf.getUsedSize();
            return iRet;
        }
        //unpack from byte stream to native struct
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            //init variable
            TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;

            //caculate version
            if(0 == cutVer || CURRVERSION < cutVer)
                cutVer=CURRVERSION;

            if(BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            //basic element processing
            ///unpack element ullRoomID.
            iRet=srcBuf.readUInt64(ref ullRoomID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            ///unpack element dwMemberID.
            iRet=srcBuf.readUInt32(ref dwMemberID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            ///unpack element ullRoomKey.
            iRet=srcBuf.readUInt64(ref ullRoomKey);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            ///unpack element bAccessIPCnt.
            iRet=srcBuf.readUInt8(ref bAccessIPCnt);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            //array count judge
            //Variable Array processing
            if(16 < bAccessIPCnt)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            else
            {
                // Grows the array to exactly bAccessIPCnt only when it is too short. The 16-slot
                // array from the constructor is reused, so slots past the count keep earlier
                // values.
                if(aAccessIPList.Length < bAccessIPCnt)
                    aAccessIPList=new uint[(int)bAccessIPCnt];
                int __i;
                for(__i=0;__i < bAccessIPCnt;++__i)
                {
                    // Reading through ref stores each value straight into its array slot.
                    iRet=srcBuf.readUInt32(ref aAccessIPList[__i]);
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        break;
                }
            }
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            //array count judge
            //Variable Array processing
            if(16 < bAccessIPCnt)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            else
            {
                // The port list uses the count just read, so both lists come back with the same
                // number of entries.
                if(aAccessPortList.Length < bAccessIPCnt)
                    aAccessPortList=new ushort[(int)bAccessIPCnt];
                int __i;
                for(__i=0;__i < bAccessIPCnt;++__i)
                {
                    iRet=srcBuf.readUInt16(ref aAccessPortList[__i]);
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        break;
                }
            }
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            // The string arrives as a 4-byte length, which counts the terminator, followed by that
            // many bytes.
            uint unLen=0;
            iRet=srcBuf.readUInt32(ref unLen);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            // Rejects a length larger than the bytes remaining, so the string read cannot run past
            // the input.
            if((int)unLen>srcBuf.getLeftSize())
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;

            // Grows szAccessStr only when the incoming length exceeds it, and then to exactly
            // unLen bytes. Lengths over LENGTH_szAccessStr are refused; e.g. 2000 returns
            // TDR_ERR_STR_LEN_TOO_BIG, while 1024 fits the constructor's array unchanged.
            if((int)unLen>szAccessStr.GetLength(0))
            {
                if (unLen <= LENGTH_szAccessStr)
                {
                    szAccessStr = new byte[unLen];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }

            // A zero length cannot hold the terminator that the checks below require.
            if(1>unLen) //最少应预留\0结尾
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            iRet=srcBuf.readCString(ref szAccessStr,(int)unLen);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            // The last received byte must be zero. Example: unLen 4 with "abc" plus a zero passes,
            // while four non-zero bytes fail with TDR_ERR_STR_LEN_CONFLICT.
            if(szAccessStr[(int)(unLen-1)]!=0) /* relly len must <= ref_len and the last byte must assign to 0 */
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            // The text before the first zero must fill exactly unLen-1 bytes, so an embedded zero
            // is rejected; e.g. "a", zero, "c", zero with unLen 4 gives reallen 2.
            int reallen=TdrTypeUtil.cstrlen(szAccessStr)+1;
            if((uint)reallen!=unLen)
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;


            ///unpack element dwBusinessID.
            iRet=srcBuf.readUInt32(ref dwBusinessID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            ///unpack element bVoiceRole.
            iRet=srcBuf.readUInt8(ref bVoiceRole);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            ///unpack element bAPIType.
            iRet=srcBuf.readUInt8(ref bAPIType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            ///unpack element iFreeFlowIspCount.
            iRet=srcBuf.readInt32(ref iFreeFlowIspCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            //array count judge
            if(0 > iFreeFlowIspCount)
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            //Variable Array processing
            if(5 < iFreeFlowIspCount)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            else
            {
                // Grows to exactly iFreeFlowIspCount new records only when the array is too short.
                // Otherwise the existing records are reused, and each one unpacks its own arrays
                // in place.
                if(astIspInfo.Length < iFreeFlowIspCount)
                {
                    astIspInfo=new CSVoiceRoomIspInfo[iFreeFlowIspCount];
                    for(int i=0;i<iFreeFlowIspCount;++i)
                    {
                        astIspInfo[i]=new CSVoiceRoomIspInfo();
                    }
                }
                int __i;
                for(__i=0;__i < iFreeFlowIspCount;++__i)
                {
                    // Each nested unpack consumes its record from the shared cursor and applies
                    // its own 0..16 address count checks.
                    iRet=astIspInfo[__i].unpack(ref srcBuf,cutVer);
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        break;
                }
            }
            return iRet;
        }
        //load from xml stream to native struct
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            //basic judge
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            //init read buf
            TdrReadBuf srcBuf =new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet=load(ref srcBuf,cutVer);
            usedSize=srcBuf.getUsedSize();
            return iRet;
        }
        //load from xml stream to native struct
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            //disbale network endian
            srcBuf.disableEndian();

            //init variable
            TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;

            //caculate version
            if(0 == cutVer || CURRVERSION < cutVer)
                cutVer=CURRVERSION;

            if(BASEVERSION > cutVer)
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            //basic element processing
            ///unpack element ullRoomID.
            iRet=srcBuf.readUInt64(ref ullRoomID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            ///unpack element dwMemberID.
            iRet=srcBuf.readUInt32(ref dwMemberID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            ///unpack element ullRoomKey.
            iRet=srcBuf.readUInt64(ref ullRoomKey);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            ///unpack element bAccessIPCnt.
            iRet=srcBuf.readUInt8(ref bAccessIPCnt);
            // load keeps unpack's field order but with byte order disabled and fixed-size arrays,
            // and it stores bAccessIPCnt without any range check.
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            //Variable Array processing
            int __i;
            // All 16 IPs are read whatever bAccessIPCnt says, so the input always carries 64 bytes
            // of IPs here.
            if(aAccessIPList.Length < 16)
                aAccessIPList=new uint[16];
            for(__i=0;__i < 16;++__i)
            {
                iRet=srcBuf.readUInt32(ref aAccessIPList[__i]);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    break;
            }
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            //Variable Array processing
            if(aAccessPortList.Length < 16)
                aAccessPortList=new ushort[16];
            // Likewise all 16 ports are read, which is 32 more bytes regardless of the count.
            for(__i=0;__i < 16;++__i)
            {
                iRet=srcBuf.readUInt16(ref aAccessPortList[__i]);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    break;
            }
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;
            // The string is read as a fixed 1024-byte field with no length prefix and without
            // unpack's terminator checks.
            int strLen=1024;
            // Grows to LENGTH_szAccessStr only if the array has been replaced with a shorter one.
            if(szAccessStr.GetLength(0) < strLen)
                szAccessStr = new byte[LENGTH_szAccessStr];
            iRet=srcBuf.readCString(ref szAccessStr,strLen);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            ///unpack element dwBusinessID.
            iRet=srcBuf.readUInt32(ref dwBusinessID);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            ///unpack element bVoiceRole.
            iRet=srcBuf.readUInt8(ref bVoiceRole);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            ///unpack element bAPIType.
            iRet=srcBuf.readUInt8(ref bAPIType);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            ///unpack element iFreeFlowIspCount.
            iRet=srcBuf.readInt32(ref iFreeFlowIspCount);
            if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                return iRet;

            //Variable Array processing
            if(astIspInfo.Length < 5)
            {
                astIspInfo=new CSVoiceRoomIspInfo[5];
                for(int i=0;i<5;++i)
                {
                    astIspInfo[i]=new CSVoiceRoomIspInfo();
                }
            }
            // Reads all five ISP records, each of which reads all 16 of its address entries, so
            // iFreeFlowIspCount does not limit how much input is consumed.
            for(__i=0;__i < 5;++__i)
            {
                iRet=astIspInfo[__i].load(ref srcBuf,cutVer);
                if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                    break;
            }

            return iRet;
        }
        //print native struct value to screen
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet=visualize(ref destBuf,indent,separator);
            buffer=destBuf.getVisualBuf();
            return iRet;

        }
        //print native struct value to screen
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            //init variable
            TdrError.ErrorType iRet=TdrError.ErrorType.TDR_NO_ERROR;
            //common element processing
            ///print element ullRoomID.
            iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullRoomID]","{0:d}",ullRoomID);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            ///print element dwMemberID.
            iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwMemberID]","{0:d}",dwMemberID);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            ///print element ullRoomKey.
            iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullRoomKey]","{0:d}",ullRoomKey);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            ///print element bAccessIPCnt.
            iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bAccessIPCnt]","0x{0:x2}",bAccessIPCnt);
            // Byte-sized fields such as this count are printed as two-digit hex, so 16 appears as
            // 0x10, while the wider integers print in decimal.
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            //print variable array loop
            ///check array bounder
            if(16 < bAccessIPCnt)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            else
            {
                // printArray writes a header with the list name and count, then the loop appends
                // each value in decimal followed by a space, and the separator ends the list; e.g.
                // IPs 1 and 2 render as "1 2 " plus the separator.
                iRet=TdrBufUtil.printArray(ref destBuf,indent,separator,"[aAccessIPList]",(int)bAccessIPCnt);
                if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                    return iRet;
                for(int __i=0;__i < bAccessIPCnt;++__i)
                {
                    iRet=destBuf.sprintf("{0:d} ",aAccessIPList[__i]);
                    if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                        return iRet;

                }
                iRet=destBuf.sprintf("{0}",separator);
                if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                    return iRet;

            }
            //print variable array loop
            ///check array bounder
            if(16 < bAccessIPCnt)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            else
            {
                // The port list is printed with the same count as the IP list.
                iRet=TdrBufUtil.printArray(ref destBuf,indent,separator,"[aAccessPortList]",(int)bAccessIPCnt);
                if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                    return iRet;
                for(int __i=0;__i < bAccessIPCnt;++__i)
                {
                    iRet=destBuf.sprintf("{0:d} ",aAccessPortList[__i]);
                    if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                        return iRet;

                }
                iRet=destBuf.sprintf("{0}",separator);
                if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                    return iRet;

            }
            ///print element szAccessStr.
            iRet=TdrBufUtil.printString(ref destBuf,indent,separator,"[szAccessStr]",szAccessStr);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            ///print element dwBusinessID.
            iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwBusinessID]","{0:d}",dwBusinessID);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            ///print element bVoiceRole.
            iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bVoiceRole]","0x{0:x2}",bVoiceRole);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            ///print element bAPIType.
            iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bAPIType]","0x{0:x2}",bAPIType);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            ///print element iFreeFlowIspCount.
            iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iFreeFlowIspCount]","{0:d}",iFreeFlowIspCount);
            if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                return iRet;

            //print variable array loop
            ///check array bounder
            if(0 > iFreeFlowIspCount)
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            // Uses the same 0..5 bounds as pack.
            if(5 < iFreeFlowIspCount)
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            else
            {
                for (int __i = 0; __i< iFreeFlowIspCount; ++__i)
                {
                    if(null == astIspInfo[__i])
                        continue;
                    iRet=TdrBufUtil.printVariable(ref destBuf,indent,separator,"[astIspInfo]",__i,true);
                    if(TdrError.ErrorType.TDR_NO_ERROR!=iRet)
                        return iRet;

                    // Nested ISP records print one indent level deeper and their address entries
                    // one level more, unless the indent is negative, in which case it is passed
                    // through unchanged at every level.
                    if(0 > indent)
                        iRet=astIspInfo[__i].visualize(ref destBuf,indent,separator);
                    else
                        iRet=astIspInfo[__i].visualize(ref destBuf,indent+1,separator);
                    if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
                        return iRet;
                }
            }

            return iRet;

        }
        //get tdr struct total size information
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            //basical size judge            
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            //init read buf
            TdrReadBuf srcBuf =new TdrReadBuf(ref buffer, size);

            // Delegates to the overload below, which reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without
            // reading the buffer, so this never produces a size.
            TdrError.ErrorType iRet=getSizeInfo(srcBuf,ref sizeInfo);

            return iRet;
        }
        //get tdr struct total size information
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            /*=============================*
             *   not config sizeinfo       *
             *=============================*/
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
