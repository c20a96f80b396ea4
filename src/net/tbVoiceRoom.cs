/*
 * Converts a voice room record between its fields and a binary buffer, and also renders it as
 * readable text. The record holds room identifiers, a variable list of member records, timers, a
 * room model byte and a short list of role IDs. pack and unpack write and read a compact layout
 * that holds only the counted member records and the counted role IDs. load reads a fixed layout
 * that holds all 1200 member slots and all 10 role ID slots. Every entry point first clamps the
 * version cut, and any field that appears at version 14 is skipped when the cut is lower.
 */
namespace net {
    /// <summary>
    ///The metadata of tbVoiceRoom 
    ///</summary>
    public class tbVoiceRoom : IPackable, IUnpackable, tsf4g_csharp_interface {
        
        /// <summary>
        ///构造函数
        ///</summary>
        public tbVoiceRoom() {
            // The constructor fills all 1200 member slots with objects so that pack, unpack and
            // load can call methods on any entry up to the count without null checks. The 10 role
            // ID slots start at zero.
            astMemberInfoList = new VoiceRoomMemberInfo[1200];
            for (int i=0;i<1200;++i)
            {
                astMemberInfoList[i] = new VoiceRoomMemberInfo();
            }
            aCmdRightMemRoleIDList = new ulong[10];
        }
        
        /// <summary>
        /// Does no setup and always reports no error. The constructor has already allocated both
        /// arrays.
        /// </summary>
        public TdrError.ErrorType construct() { 
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        
        /// <summary>
        /// BASEVERSION is the smallest accepted version cut and CURRVERSION is the newest. Each
        /// VERSION_ constant is the first version that carries that field. All three are 14, so any
        /// cut from 1 to 13 leaves out the member count, the role ID count and the role ID list.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 14;
        public static readonly uint VERSION_iMemberCnt = 14;
        public static readonly uint VERSION_iCmdRightMemCnt = 14;
        public static readonly uint VERSION_aCmdRightMemRoleIDList = 14;
        public ulong ullGID;
        public byte bRoomType;
        public ulong ullRoomID;
        public ulong ullRoomKey;
        /// <summary>
        /// This one-byte value is written, read and printed as a plain field. The member loops
        /// never use it as a bound; iMemberCnt is the bound for those loops.
        /// </summary>
        public byte bMemberCnt;
        /// <summary>
        /// Number of entries in astMemberInfoList that pack, unpack and visualize use. It must be
        /// between 0 and 1200 inclusive.
        /// </summary>
        public int iMemberCnt;
        public VoiceRoomMemberInfo[] astMemberInfoList;
        public int iBeingEmptyTime;
        public int iBeingNoOpenMicTime;
        public byte bRoomModel;
        public int iLastCommanderModelTime;
        /// <summary>
        /// Number of entries in aCmdRightMemRoleIDList that pack, unpack and visualize use. It must
        /// be between 0 and 10 inclusive.
        /// </summary>
        public int iCmdRightMemCnt;
        public ulong[] aCmdRightMemRoleIDList;
        
        /// <summary>
        /// Wraps the caller's array in a TdrWriteBuf limited to size bytes and packs into it. It
        /// rejects a null array, an empty array, or a size larger than the array. buffer and
        /// usedSize are written back only on success, so a failed pack leaves usedSize as it was.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cut of 0 means "newest", and so does a cut above the newest version. For example,
            // 0 and 20 both become 14, while 5 stays 5 and drops the version-14 fields.
            if (((0 == cutVer) || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The write order here must match the read order in unpack and load exactly, because
            // the layout carries no field tags.
            ret = destBuf.writeUInt64(this.ullGID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = destBuf.writeUInt8(this.bRoomType);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = destBuf.writeUInt64(this.ullRoomID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = destBuf.writeUInt64(this.ullRoomKey);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = destBuf.writeUInt8(this.bMemberCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            // With a cut below 14 the count itself is not written. The range checks and the member
            // loop below still run on iMemberCnt whatever the cut is.
            if ((VERSION_iMemberCnt <= cutVer)) {
                ret = destBuf.writeInt32(this.iMemberCnt);
                if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                    return ret;
                }
            }
            // These checks return in order: a negative count gives MINUS_REFER_VALUE, a count
            // above 1200 gives REFER_SURPASS_COUNT, and an array shorter than the count gives
            // VAR_ARRAY_CONFLICT. For example, a count of 5 with a 3-element array fails on the
            // third check.
            if ((0 > this.iMemberCnt)) {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((1200 < this.iMemberCnt)) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            if ((this.astMemberInfoList.Length < this.iMemberCnt)) {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Each member packs itself into the same writer with the same cut. Only the first
            // iMemberCnt entries are written, so the output length grows with the member count.
            for (int i=0; (i < this.iMemberCnt); i = (i + 1)) {
                ret = this.astMemberInfoList[i].pack(ref destBuf, cutVer);
                if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                    return ret;
                }
            }
            // These four fields come after the member list in every version.
            ret = destBuf.writeInt32(this.iBeingEmptyTime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iBeingNoOpenMicTime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = destBuf.writeUInt8(this.bRoomModel);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = destBuf.writeInt32(this.iLastCommanderModelTime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            if ((VERSION_iCmdRightMemCnt <= cutVer)) {
                ret = destBuf.writeInt32(this.iCmdRightMemCnt);
                if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                    return ret;
                }
            }
            // The range checks and the ID loop run only when the cut is 14 or higher, so a lower
            // cut writes neither the role ID count nor any role IDs.
            if ((VERSION_aCmdRightMemRoleIDList <= cutVer)) {
                if ((0 > this.iCmdRightMemCnt)) {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
                if ((10 < this.iCmdRightMemCnt)) {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                if ((this.aCmdRightMemRoleIDList.Length < this.iCmdRightMemCnt)) {
                    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                }
                for (int i=0; (i < this.iCmdRightMemCnt); i = (i + 1)) {
                    ret = destBuf.writeUInt64(this.aCmdRightMemRoleIDList[i]);
                    if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                        return ret;
                    }
                }
            }
            // At this point ret holds the result of the last successful write, or the initial
            // no-error value if no IDs were written.
            return ret;
        }
        
        /// <summary>
        /// Reads from the first size bytes of the array. usedSize is taken from the reader whether
        /// or not unpacking succeeded, which differs from pack.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((0 == cutVer) || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The read order mirrors pack field by field.
            ret = srcBuf.readUInt64(ref this.ullGID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bRoomType);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = srcBuf.readUInt64(ref this.ullRoomID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = srcBuf.readUInt64(ref this.ullRoomKey);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bMemberCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            if ((VERSION_iMemberCnt <= cutVer)) {
                ret = srcBuf.readInt32(ref this.iMemberCnt);
                if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                    return ret;
                }
            }
            else {
                // Layouts below version 14 carry no count, so the count becomes 0 and no member
                // records are read.
                this.iMemberCnt = 0;
            }
            if ((0 > this.iMemberCnt)) {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((1200 < this.iMemberCnt)) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array is replaced only when it is too short, and it never shrinks. Entries past
            // iMemberCnt keep whatever values they held before. The constructor already makes 1200
            // slots, so this branch runs only if the caller has assigned a shorter array.
            if ((this.astMemberInfoList.Length < this.iMemberCnt)) {
                this.astMemberInfoList = new VoiceRoomMemberInfo[this.iMemberCnt];
                for (int i=0; (i < this.iMemberCnt); ++i)
                {
                    this.astMemberInfoList[i] = new VoiceRoomMemberInfo();
                }
            }
            for (int i=0; (i < this.iMemberCnt); i = (i + 1)) {
                // Each member is filled in place into its existing object, using the same reader
                // and cut.
                ret = this.astMemberInfoList[i].unpack(ref srcBuf, cutVer);
                if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                    return ret;
                }
            }
            ret = srcBuf.readInt32(ref this.iBeingEmptyTime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBeingNoOpenMicTime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bRoomModel);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iLastCommanderModelTime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            if ((VERSION_iCmdRightMemCnt <= cutVer)) {
                ret = srcBuf.readInt32(ref this.iCmdRightMemCnt);
                if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                    return ret;
                }
            }
            else {
                // Below version 14 the role ID count is absent, so it is set to 0.
                this.iCmdRightMemCnt = 0;
            }
            if ((VERSION_aCmdRightMemRoleIDList <= cutVer)) {
                if ((0 > this.iCmdRightMemCnt)) {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
                if ((10 < this.iCmdRightMemCnt)) {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
                // The ID array is grown only when it is shorter than the count. Slots past the
                // count keep their earlier values.
                if ((this.aCmdRightMemRoleIDList.Length < this.iCmdRightMemCnt)) {
                    this.aCmdRightMemRoleIDList = new ulong[this.iCmdRightMemCnt];
                }
                for (int i=0; (i < this.iCmdRightMemCnt); i = (i + 1)) {
                    ret = srcBuf.readUInt64(ref this.aCmdRightMemRoleIDList[i]);
                    if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                        return ret;
                    }
                }
            }
            else {
                // This branch runs only when the cut is below 14. Both version constants are 14,
                // so the count was just set to 0 above and both checks pass.
                if ((0 > this.iCmdRightMemCnt)) {
                    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
                }
                if ((10 < this.iCmdRightMemCnt)) {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Same argument checks and usedSize handling as the unpack wrapper, but it reads the fixed
        /// layout.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
            if ((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        
        /// <summary>
        /// Reads a layout in which every array slot is present. It reads all 1200 member records
        /// and all 10 role IDs no matter what the counts say, and it applies no range checks to the
        /// counts. The buffer must therefore hold every slot.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
            // The reader's disableEndian is called before any field is read. The member loads
            // below reuse this same reader.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (((0 == cutVer) || (CURRVERSION < cutVer))) {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer)) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt64(ref this.ullGID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bRoomType);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = srcBuf.readUInt64(ref this.ullRoomID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = srcBuf.readUInt64(ref this.ullRoomKey);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bMemberCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            if ((VERSION_iMemberCnt <= cutVer)) {
                ret = srcBuf.readInt32(ref this.iMemberCnt);
                if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                    return ret;
                }
            }
            else {
                this.iMemberCnt = 0;
            }
            // Makes sure all 1200 slots exist and are non-null before the fixed-count loop indexes
            // them.
            if ((this.astMemberInfoList.Length < 1200)) {
                this.astMemberInfoList = new VoiceRoomMemberInfo[1200];
                for (int i=0; (i < 1200); ++i)
                {
                    this.astMemberInfoList[i] = new VoiceRoomMemberInfo();
                }
            }
            // Loads every slot, including slots past iMemberCnt. Each member uses its own load
            // method with the same cut.
            for (int i=0; (i < 1200); i = (i + 1)) {
                ret = this.astMemberInfoList[i].load(ref srcBuf, cutVer);
                if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                    return ret;
                }
            }
            ret = srcBuf.readInt32(ref this.iBeingEmptyTime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iBeingNoOpenMicTime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = srcBuf.readUInt8(ref this.bRoomModel);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = srcBuf.readInt32(ref this.iLastCommanderModelTime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            if ((VERSION_iCmdRightMemCnt <= cutVer)) {
                ret = srcBuf.readInt32(ref this.iCmdRightMemCnt);
                if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                    return ret;
                }
            }
            else {
                this.iCmdRightMemCnt = 0;
            }
            if ((VERSION_aCmdRightMemRoleIDList <= cutVer)) {
                // Makes sure all 10 slots exist. Below version 14 nothing is read here and the
                // count stays 0.
                if ((this.aCmdRightMemRoleIDList.Length < 10)) {
                    this.aCmdRightMemRoleIDList = new ulong[10];
                }
                // Reads all 10 IDs regardless of iCmdRightMemCnt, so the layout always holds 80
                // bytes of IDs at this position.
                for (int i=0; (i < 10); i = (i + 1)) {
                    ret = srcBuf.readUInt64(ref this.aCmdRightMemRoleIDList[i]);
                    if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                        return ret;
                    }
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Builds a fresh text buffer and renders into it. The text is assigned to buffer even when
        /// rendering fails, so the caller gets whatever was produced before the error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf tage_visual = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref tage_visual, indent, separator);
            buffer = tage_visual.getVisualBuf();
            return ret;
        }
        
        /// <summary>
        /// Writes one labelled line per field, each with the given indent and ending with the
        /// separator as TdrBufUtil formats it.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullGID]", "{0:d}", this.ullGID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            // Byte fields use the hex format "0x{0:x2}", so a room type of 5 prints as 0x05.
            // Integer and ulong fields print in decimal.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRoomType]", "0x{0:x2}", this.bRoomType);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoomID]", "{0:d}", this.ullRoomID);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoomKey]", "{0:d}", this.ullRoomKey);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMemberCnt]", "0x{0:x2}", this.bMemberCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMemberCnt]", "{0:d}", this.iMemberCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            // The count is range-checked before it is used as a loop bound. A count outside 0 to
            // 1200 stops rendering at this point, after the count line has already been printed.
            if ((0 > this.iMemberCnt)) {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((1200 < this.iMemberCnt)) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i=0; (i < this.iMemberCnt); i = (i + 1)) {
                // A null member slot is skipped, so neither its index label nor its fields are
                // printed.
                if ((this.astMemberInfoList[i] == null)) {
                    continue;
                }
                // Prints the member's label together with its index i before the member prints its
                // own fields.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMemberInfoList]", i, true);
                if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                    return ret;
                }
                // A negative indent is passed to the member unchanged. Otherwise the member is
                // nested one level deeper.
                if ((0 > indent)) {
                    ret = this.astMemberInfoList[i].visualize(ref destBuf, indent, separator);
                }
                else {
                    ret = this.astMemberInfoList[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                    return ret;
                }
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBeingEmptyTime]", "{0:d}", this.iBeingEmptyTime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBeingNoOpenMicTime]", "{0:d}", this.iBeingNoOpenMicTime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRoomModel]", "0x{0:x2}", this.bRoomModel);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastCommanderModelTime]", "{0:d}", this.iLastCommanderModelTime);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCmdRightMemCnt]", "{0:d}", this.iCmdRightMemCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            // The same range rule as pack: a count outside 0 to 10 stops rendering before the list
            // is printed.
            if ((0 > this.iCmdRightMemCnt)) {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((10 < this.iCmdRightMemCnt)) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }   
            // Prints the list label with the count. The IDs then follow on the same line, each in
            // decimal followed by a space, and the separator ends the line. For example, a count
            // of 2 with IDs 7 and 9 gives "7 9 " and then the separator.
            ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aCmdRightMemRoleIDList]", this.iCmdRightMemCnt);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            for (int i=0; (i < this.iCmdRightMemCnt); i = (i + 1)) {
                ret = destBuf.sprintf("{0:d} ", this.aCmdRightMemRoleIDList[i]);
                if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                    return ret;
                }
            }
            ret = destBuf.sprintf("{0}", separator);
            if ((TdrError.ErrorType.TDR_NO_ERROR != ret)) {
                return ret;
            }
            return ret;
        }
        
        /// <summary>
        /// Rejects an empty array or a size larger than the array, then wraps the first size bytes
        /// in a reader and delegates.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0))) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        
        /// <summary>
        /// Reads nothing and leaves sizeInfo unchanged. It always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so callers cannot get a size prefix from this record.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
