/*
 * Defines three message bodies that follow the same pattern of byte[] wrappers delegating to
 * TdrWriteBuf or TdrReadBuf overloads. The first is a list of up to ten ReCommendFriendNode
 * records preceded by a 16-bit count; the second carries one target role ID; the third carries
 * that ID plus a one-byte flag. The list type leaves each record's encoding to the node's own
 * pack, unpack, load and visualize, passing cutVer and the shared buffer through so records follow
 * the count back to back. pack, unpack and visualize touch only the first iCnt entries, while load
 * always walks ten.
 */
namespace net
{
    /// <summary>
    /// Keeps a pool of record objects and an iCnt giving how many are in use. Entries past iCnt are
    /// ignored by pack and unpack, but they still exist and are read by load.
    /// </summary>
    public class CSGetReCommendFriendRes : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;
        /// <summary>
        /// Valid range is 0 to 10. pack, unpack and visualize enforce this range; load stores
        /// whatever value it reads.
        /// </summary>
        public short iCnt;
        public ReCommendFriendNode[] astReCommendFriend;
        public CSGetReCommendFriendRes()
        {
            // Ten nodes are created up front so that every entry is non-null and unpack and load
            // can fill them in place without allocating.
            astReCommendFriend = new ReCommendFriendNode[10];
            {
                int i;
                for (i = 0; (i < 10); i += 1)
                {
                    astReCommendFriend[i] = new ReCommendFriendNode();
                }
            }
        }
        /// <summary>
        /// Reports success without touching the pre-built entries.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            return @var;
        }
        /// <summary>
        /// On failure, buffer and usedSize stay as passed, even though destBuf may already hold
        /// part of the message.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// Output is the 2-byte iCnt followed by the first iCnt records in array order; for
        /// example, iCnt 2 with two 3-byte names gives 2 + 36 + 36 = 74 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            int astReCommendFriend_Count_0;
            int i;
            if ((cutVer == 0 || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // iCnt is written before its range is checked, so a failing call has already put two
            // bytes into destBuf; the byte[] wrapper then leaves usedSize unchanged.
            @var = destBuf.writeInt16(this.iCnt);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            if ((0 > this.iCnt))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((10 < this.iCnt))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Guards the loop below against an array replaced by a shorter one; the constructor's
            // array has ten entries.
            if ((this.astReCommendFriend.Length < this.iCnt))
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            astReCommendFriend_Count_0 = (int)(this.iCnt);
            {
                for (i = 0; (i < astReCommendFriend_Count_0); i += 1)
                {
                    // Each node clamps cutVer again and appends directly after the previous node.
                    // The first node error stops the loop and is returned unchanged, with the
                    // earlier nodes already written.
                    @var = this.astReCommendFriend[i].pack(ref destBuf, cutVer);
                    if (@var != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return @var;
                    }
                }
            }
            return @var;
        }
        /// <summary>
        /// usedSize is set after the attempt whatever its result, so after an error it shows how
        /// many bytes were consumed.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the 2-byte count, checks that it is 0 to 10, then decodes that many
        /// length-prefixed records in sequence. Each record starts where the previous one ended, so
        /// one malformed name stops all later records.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            int astReCommendFriend_Count_0;
            int i;
            if ((cutVer == 0 || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            @var = srcBuf.readInt16(ref this.iCnt);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            if ((0 > this.iCnt))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((10 < this.iCnt))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array is replaced only when it is shorter than iCnt, and then it is sized
            // exactly to iCnt with fresh nodes. Otherwise existing nodes are reused, and entries
            // at or after iCnt keep whatever they held before.
            if ((this.astReCommendFriend.Length < this.iCnt))
            {
                this.astReCommendFriend = new ReCommendFriendNode[this.iCnt];
                {
                    int i_1;
                    for (i_1 = 0; (i_1 < this.iCnt); i_1 += 1)
                    {
                        this.astReCommendFriend[i_1] = new ReCommendFriendNode();
                    }
                }
            }
            astReCommendFriend_Count_0 = (int)(this.iCnt);
            {
                for (i = 0; (i < astReCommendFriend_Count_0); i += 1)
                {
                    // Reused nodes are overwritten field by field, and a node's szName keeps its
                    // array when that array is already long enough.
                    @var = this.astReCommendFriend[i].unpack(ref srcBuf, cutVer);
                    if (@var != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return @var;
                    }
                }
            }
            return @var;
        }
        /// <summary>
        /// Passes the wrapped buffer to the fixed-layout load and reports the bytes consumed even
        /// on failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the 2-byte count and then always ten fixed-size records, whatever iCnt says, so a
        /// full message is 2 + 10 × 76 = 762 bytes. iCnt is stored without any range check.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Applied to srcBuf before the nodes' own load calls, each of which calls it again on
            // the same buffer.
            srcBuf.disableEndian();
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            int astReCommendFriend_Count_0 = 10;
            int i;
            if ((cutVer == 0 || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            @var = srcBuf.readInt16(ref this.iCnt);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            // Makes sure ten nodes exist before the fixed loop; an array longer than ten keeps its
            // extra entries untouched.
            if (this.astReCommendFriend.Length < astReCommendFriend_Count_0)
            {
                this.astReCommendFriend = new ReCommendFriendNode[astReCommendFriend_Count_0];
                {
                    int i_1;
                    for (i_1 = 0; (i_1 < astReCommendFriend_Count_0); i_1 += 1)
                    {
                        this.astReCommendFriend[i_1] = new ReCommendFriendNode();
                    }
                }
            }
            {
                for (i = 0; (i < astReCommendFriend_Count_0); i += 1)
                {
                    @var = this.astReCommendFriend[i].load(ref srcBuf, cutVer);
                    if (@var != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return @var;
                    }
                }
            }
            return @var;
        }
        /// <summary>
        /// Each call starts a new TdrVisualBuf, so text from earlier calls is not carried over.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf srcBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref srcBuf, indent, separator);
            buffer = srcBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints iCnt first and then refuses a count outside 0 to 10, so a bad count still appears
        /// in the output. For each of the first iCnt entries it prints an indexed header followed
        /// by that node's fields.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            int astReCommendFriend_Count_0;
            int i;
            @var = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCnt]", "{0:d}", iCnt);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            if ((0 > this.iCnt))
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((10 < this.iCnt))
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            astReCommendFriend_Count_0 = (int)(this.iCnt);
            {
                for (i = 0; (i < astReCommendFriend_Count_0); i += 1)
                {
                    // A null slot is skipped without error, so its index is simply absent from the
                    // output.
                    if ((this.astReCommendFriend[i] == null))
                    {
                        continue;
                    }
                    @var = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astReCommendFriend]", i , true);
                    if (@var != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return @var;
                    }
                    // A negative indent is passed down unchanged, while a non-negative one is
                    // raised by one so each node appears one level below its header; for example,
                    // indent 0 prints the node's fields at indent 1.
                    if (0 > indent)
                    {
                        @var = this.astReCommendFriend[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        @var = this.astReCommendFriend[i].visualize(ref destBuf, (indent + 1), separator);
                    }
                    if (@var != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return @var;
                    }
                }
            }
            return @var;
        }
        /// <summary>
        /// A zero-length array or a size beyond the array gives INVALID_BUFFER_PARAMETER; otherwise
        /// the result comes from the buffer overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Returns at once without reading srcBuf or assigning sizeInfo, so callers cannot learn
        /// the message size from this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Carries a single 8-byte role ID and nothing else, so pack, unpack and load each move exactly
    /// eight bytes.
    /// </summary>
    public class CSReqPlayerOnlineInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;
        public ulong ullTargetRoleID;
        public CSReqPlayerOnlineInfo()
        {
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            return @var;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// Besides the version clamp, the only failure point is the single 8-byte write.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0 || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            @var = destBuf.writeUInt64(this.ullTargetRoleID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            return @var;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the same eight bytes that pack writes; a short input surfaces as the error
        /// returned by readUInt64.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0 || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            @var = srcBuf.readUInt64(ref this.ullTargetRoleID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            return @var;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Reads the same way as unpack, except that disableEndian is called first; with no strings
        /// or arrays, the two paths share one layout.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0 || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            @var = srcBuf.readUInt64(ref this.ullTargetRoleID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            return @var;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf srcBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref srcBuf, indent, separator);
            buffer = srcBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Emits one labelled entry with the role ID in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            @var = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTargetRoleID]", "{0:d}", ullTargetRoleID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            return @var;
        }
        /// <summary>
        /// Only the array length and size are checked before deferring to the buffer overload,
        /// which leaves sizeInfo unassigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    /// <summary>
    /// Pairs a role ID with a one-byte flag; the wire form is the 8-byte ID followed by the flag, 9
    /// bytes in all.
    /// </summary>
    public class CSResPlayerOnlineInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;
        public ulong ullTargetRoleID;
        /// <summary>
        /// Any byte value passes through pack and unpack unchanged; nothing here restricts it to
        /// particular values.
        /// </summary>
        public byte bOnlineFlag;
        public CSResPlayerOnlineInfo()
        {
        }
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            return @var;
        }
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return iRet;
        }
        /// <summary>
        /// The ID must come before the flag in pack, unpack and load alike; changing the order on
        /// one side would shift every byte the other side reads.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0 || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if ((BASEVERSION > cutVer))
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            @var = destBuf.writeUInt64(this.ullTargetRoleID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = destBuf.writeUInt8(this.bOnlineFlag);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            return @var;
        }
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Stops after the ID if it cannot be read, so in that case bOnlineFlag keeps its earlier
        /// value.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0 || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            @var = srcBuf.readUInt64(ref this.ullTargetRoleID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = srcBuf.readUInt8(ref this.bOnlineFlag);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            return @var;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return iRet;
        }
        /// <summary>
        /// Performs the same two reads as unpack after disableEndian; an 8-byte buffer yields the
        /// ID and then an error from the flag read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0 || CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            @var = srcBuf.readUInt64(ref this.ullTargetRoleID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = srcBuf.readUInt8(ref this.bOnlineFlag);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            return @var;
        }
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf srcBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref srcBuf, indent, separator);
            buffer = srcBuf.getVisualBuf();
            return iRet;
        }
        /// <summary>
        /// Prints the ID and then the flag as decimal numbers, stopping at the first print failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType @var = TdrError.ErrorType.TDR_NO_ERROR;
            @var = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTargetRoleID]", "{0:d}", ullTargetRoleID);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            @var = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOnlineFlag]", "{0:d}", bOnlineFlag);
            if (@var != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return @var;
            }
            return @var;
        }
        /// <summary>
        /// A zero-length array or an oversized size is rejected before the buffer overload runs.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0 || size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
            return iRet;
        }
        /// <summary>
        /// Returns the not-set code at once; sizeInfo keeps whatever the caller passed in.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
