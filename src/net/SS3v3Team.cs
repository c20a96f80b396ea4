
/*
 * Defines two binary-serializable records: a team member, and a three-a-side team that holds up to
 * three members inline. Each record can pack to and unpack from a format with length-prefixed
 * strings, load from a fixed-width layout, and render itself as indented text. Each overload that
 * takes a byte array checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and delegates to
 * the buffer-based overload. Each buffer overload first normalizes the requested cut version, then
 * writes or reads fields in a fixed order and returns at the first failing step. SS3v3Team calls
 * the member's matching pack, unpack, load or visualize on the same buffer, so member bytes sit
 * between the team's member count and its world ID.
 */
namespace net
{
    /// <summary>
    /// Holds one player's entry in a team. The only variable-length part is the role name, a
    /// zero-terminated byte array capped at LENGTH_szRolename bytes including the terminator.
    /// </summary>
    public class SS3v3TeamMember : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Every method maps a cut version of 0, or one above CURRVERSION, to CURRVERSION, and
        /// rejects one below BASEVERSION. With both set to 1, every member-level call runs as
        /// version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;
        /// <summary>
        /// Capacity of szRolename including the terminating zero, so pack accepts at most 47 name
        /// bytes before the terminator.
        /// </summary>
        public static readonly uint LENGTH_szRolename = 48u;
        /*****************************************************************/
        /*                      Members of SS3v3TeamMember                        */
        /*****************************************************************/
        public ulong ullRoleID;
        // 角色ID
        public byte[] szRolename;
        // 角色名
        public byte bGender;
        // 角色性别
        public short iLevel;
        // 角色等级
        public short iCharacterType;
        // 角色类型
        public byte bJob;
        // 角色职业
        public long llFightPower;
        // 角色战斗力
        /*****************************************************************/
        /*                      Constructor                              */
        /*****************************************************************/
        public SS3v3TeamMember()
        {
            // Allocates the full 48-byte name buffer, which the runtime zero-fills, so a fresh
            // member has an empty, terminated name.
            szRolename = new byte[48];
        }


        /// <summary>
        /// Does no work: it leaves every field as it is and reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        /*****************************************************************/
        /*                      Pack Methods                             */
        /*****************************************************************/
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any write
            // buffer is built.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf tempWriteBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref tempWriteBuf, cutVer);
            // The caller's buffer and usedSize are reassigned only when packing succeeds; on
            // failure usedSize keeps whatever it held.
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = tempWriteBuf.getBeginPtr();
                usedSize = tempWriteBuf.getUsedSize();
            }

            return ret;
        }
        /// <summary>
        /// Writes, in order: role ID (8 bytes), a 4-byte name length, the name bytes plus one zero,
        /// gender (1), level (2), character type (2), job (1) and fight power (8). unpack and load
        /// read the same fields in the same order, so a change here must be matched in both.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Clamps cutVer. A value of 0 means use the current version, and a newer version than
            // this type knows is treated as the current one. For example, cutVer 22 passed down
            // from a team becomes 1 here.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            // With both constants at 1, the clamp above leaves cutVer at exactly 1, so this check
            // cannot fail; it only matters if the two constants differ.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeUInt64(ullRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // pos1 marks where the name's length prefix goes. reserve skips four bytes now because
            // the length is known only after the name has been written.
            int pos1 = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(uint));
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // pos2 is where the name bytes begin; it is used below to measure how many bytes the
            // name took.
            int pos2 = destBuf.getUsedSize();
            int szRolenameLen = TdrTypeUtil.cstrlen(this.szRolename);
            // A name with 48 or more bytes before its first zero is refused, which keeps name plus
            // terminator within the 48-byte capacity.
            if (szRolenameLen >= LENGTH_szRolename)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(szRolename, szRolenameLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Writes the terminator explicitly, because writeCString is handed only the counted
            // bytes.
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Back-fills the prefix at pos1 with the name length plus the terminator. For example,
            // the name "Ann" gives cstrlen 3, writes 3 + 1 bytes, and so stores 4 at pos1.
            int varStrSize = destBuf.getUsedSize() - pos2;
            ret = destBuf.writeUInt32((uint)varStrSize, pos1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The remaining fields are fixed width, so nothing after the name needs a length.
            ret = destBuf.writeUInt8(bGender);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt16(iLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt16(iCharacterType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt8(bJob);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt64(llFightPower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            return ret;
        }

        /*****************************************************************/
        /*                      UnPack Methods                             */
        /*****************************************************************/
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
        {
            // Same argument checks as pack. Unlike pack, usedSize is assigned even when unpacking
            // fails.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref tempReadBuf, cutVer);
            usedSize = tempReadBuf.getUsedSize();

            return ret;
        }
        /// <summary>
        /// Reads back what pack writes. It validates the name prefix against the unread bytes and
        /// the name capacity before copying, and rejects strings whose terminator doesn't match the
        /// prefix.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt64(ref ullRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Holds the prefix value, which counts the terminator as well as the name bytes.
            uint szRolenameLen = 0;
            ret = srcBuf.readUInt32(ref szRolenameLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Compares the claimed length with the bytes still unread, so a bad prefix fails with
            // a short-buffer error before any name bytes are copied.
            if (szRolenameLen > srcBuf.getLeftSize()) 
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // When the current array is shorter than the prefix, it is replaced by one of exactly
            // that length, as long as that is at most 48; larger prefixes fail. An array that is
            // already long enough is reused, so it can be longer than the string.
            if (szRolenameLen > szRolename.GetLength(0))
            {
                if (szRolenameLen <= SS3v3TeamMember.LENGTH_szRolename)
                {
                    szRolename = new byte[szRolenameLen];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A prefix of 0 cannot hold even the terminator, so it is rejected.
            if (1 > szRolenameLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szRolename, (int)szRolenameLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The last copied byte must be the terminator that pack appends.
            if (0 != szRolename[szRolenameLen - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Also rejects a zero earlier in the string. For example, prefix 4 with bytes 'A', 0,
            // 'B', 0 gives cstrlen 1 and a real length of 2, which doesn't match 4, so the read
            // fails.
            int szRolenameRealLen = TdrTypeUtil.cstrlen(this.szRolename) + 1;
            if (szRolenameLen != szRolenameRealLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // The fixed-width fields follow in the order pack wrote them.
            ret = srcBuf.readUInt8(ref bGender);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iCharacterType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bJob);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt64(ref llFightPower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            return ret;
        }
        /*****************************************************************/
        /*                      Load(read from file) Methods                  */
        /*****************************************************************/
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
        {
            // Same argument checks as the unpack wrapper; usedSize is assigned whether or not load
            // succeeds.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref tempReadBuf, cutVer);
            usedSize = tempReadBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Reads the fixed-width layout. The name takes exactly 48 bytes with no length prefix, and
        /// unlike unpack, no terminator or length checks are made.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
        {
            // disableEndian is called on srcBuf before the first read, so every field of this
            // record is read with that setting.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt64(ref ullRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Makes sure the name array can hold all 48 bytes; an array of 48 or more bytes is
            // kept as it is.
            int szRolenameCnt = 48;
            if (szRolename.GetLength(0) < szRolenameCnt)
            {
                szRolename = new byte[SS3v3TeamMember.LENGTH_szRolename];
            }
            // Always consumes 48 bytes from the buffer, whatever the name's real length, so the
            // following fields start at a fixed offset.
            ret = srcBuf.readCString(ref szRolename, szRolenameCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bGender);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iCharacterType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bJob);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt64(ref llFightPower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            return ret;
        }

        /*****************************************************************/
        /*                      Visualize Methods                        */
        /*****************************************************************/
        public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
        {
            // Builds the text in a fresh TdrVisualBuf and assigns its contents to buffer whether
            // or not every print step succeeded.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        /// <summary>
        /// Prints one labelled entry per field in declaration order: integers in decimal, the name
        /// through printString. It stops at the first non-zero result.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]",
                "{0:d}", this.ullRoleID);
            if (ret != 0)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRolename]", this.szRolename);
            if (ret != 0)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]",
                "{0:d}", this.bGender);
            if (ret != 0)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]",
                "{0:d}", this.iLevel);
            if (ret != 0)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]",
                "{0:d}", this.iCharacterType);
            if (ret != 0)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bJob]",
                "{0:d}", this.bJob);
            if (ret != 0)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llFightPower]",
                "{0:d}", this.llFightPower);
            if (ret != 0)
            {
                return ret;
            }


            return ret;
        }

        /// <summary>
        /// Checks the array and size, then defers to the overload below, so any array that passes
        /// the checks gets that overload's result.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(tempReadBuf, ref sizeInfo);
            return ret;
        }
        /// <summary>
        /// Never reads srcBuf or sets sizeInfo; it always reports that no size information is
        /// defined for this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// A team record: ID, name, country, leader, win counts, up to three inline members and a world
    /// ID. Two of these fields are present only from certain cut versions on.
    /// </summary>
    public class SS3v3Team : IPackable, IUnpackable, tsf4g_csharp_interface 
    {
        public static readonly uint BASEVERSION = 1u;
        /// <summary>
        /// CURRVERSION 22 is the newest layout. The VERSION_ constants give the cut version from
        /// which each optional field is written and read.
        /// </summary>
        public static readonly uint CURRVERSION = 22u;
        /// <summary>
        /// iKnockoutWinCount is on the wire only for cut versions 8 and up.
        /// </summary>
        public static readonly uint VERSION_iKnockoutWinCount = 8u;
        /// <summary>
        /// iWorldID is on the wire only at cut version 22, the current one, so any lower cut
        /// version omits it.
        /// </summary>
        public static readonly uint VERSION_iWorldID = 22u;
        /// <summary>
        /// Capacity of szTeamName including the terminator, so at most 47 name bytes pack.
        /// </summary>
        public static readonly uint LENGTH_szTeamName = 48u;
        /*****************************************************************/
        /*                      Members of SS3v3Team                        */
        /*****************************************************************/
        public ulong ullBattleTeamGID;
        /// <summary>
        /// Zero-terminated team name, 48 zero bytes after construction.
        /// </summary>
        public byte[] szTeamName;
        /// <summary>
        /// Country ID; visualize shows it as two hex digits.
        /// </summary>
        public byte bCountryID;
        public ulong ullLeaderRoleID;
        // 队长ID
        public short iWinCount;
        /// <summary>
        /// Set to 0 by unpack and load when the cut version is below 8.
        /// </summary>
        public short iKnockoutWinCount;
        /// <summary>
        /// Number of valid entries at the front of astMemberDetailList. pack, unpack and visualize
        /// require it to be between 0 and 3.
        /// </summary>
        public short iMemberCnt;
        /// <summary>
        /// Member slots. pack, unpack and visualize handle only the first iMemberCnt slots, but
        /// load fills all three.
        /// </summary>
        public SS3v3TeamMember[] astMemberDetailList;
        /// <summary>
        /// Set to 0 by unpack and load when the cut version is below 22.
        /// </summary>
        public int iWorldID;
        /*****************************************************************/
        /*                      Constructor                              */
        /*****************************************************************/
        public SS3v3Team()
        {
            szTeamName = new byte[48];
            // Creates three members up front, so every slot up to the maximum count is non-null
            // from the start.
            astMemberDetailList = new SS3v3TeamMember[3];
            for (int i = 0; i < 3; i++) 
            {
                astMemberDetailList[i] = new SS3v3TeamMember();
            }
        }


        /// <summary>
        /// Does no work: it leaves every field as it is and reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        /*****************************************************************/
        /*                      Pack Methods                             */
        /*****************************************************************/
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
        {
            // Same wrapper as the member's: buffer and usedSize change only when packing succeeds.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf tempWriteBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref tempWriteBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = tempWriteBuf.getBeginPtr();
                usedSize = tempWriteBuf.getUsedSize();
            }

            return ret;
        }
        /// <summary>
        /// Writes the team fields, then each counted member through the member's pack on the same
        /// buffer, then the world ID if the cut version includes it.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Clamps cutVer: 0 or 30 becomes 22, while 10 stays 10.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeUInt64(ullBattleTeamGID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Uses the same back-filled name prefix as the member: reserve four bytes, write the
            // name and a zero, then store their size at pos1.
            int pos1 = destBuf.getUsedSize();
            ret = destBuf.reserve(sizeof(uint));
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            int pos2 = destBuf.getUsedSize();
            int szTeamNameLen = TdrTypeUtil.cstrlen(this.szTeamName);
            // A name with 48 or more bytes before its first zero is refused.
            if (szTeamNameLen >= LENGTH_szTeamName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            ret = destBuf.writeCString(szTeamName, szTeamNameLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            int varStrSize = destBuf.getUsedSize() - pos2;
            ret = destBuf.writeUInt32((uint)varStrSize, pos1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(bCountryID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeUInt64(ullLeaderRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = destBuf.writeInt16(iWinCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // With cutVer 10, iKnockoutWinCount is written but iWorldID below is not; with cutVer
            // 5, neither is written.
            if (VERSION_iKnockoutWinCount <= cutVer)
            {
                ret = destBuf.writeInt16(iKnockoutWinCount);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            // The count is written before its range is checked, so when the count is out of range
            // the error comes after these two bytes are already in destBuf.
            ret = destBuf.writeInt16(iMemberCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if ((int)(iMemberCnt) < 0)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((int)(iMemberCnt) > 3)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Also fails when the array has fewer slots than the count, rather than indexing past
            // its end.
            if (astMemberDetailList.Length < iMemberCnt)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int i = 0; i < iMemberCnt; i++)
            {
                // cutVer is passed on unchanged; the member clamps anything above its own version
                // 1 down to 1.
                ret = astMemberDetailList[i].pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            // At cut versions below 22 nothing follows the last member, so the record ends there.
            if (VERSION_iWorldID <= cutVer)
            {
                ret = destBuf.writeInt32(iWorldID);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }


            return ret;
        }

        /*****************************************************************/
        /*                      UnPack Methods                             */
        /*****************************************************************/
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
        {
            // Same checks as pack's wrapper; usedSize is assigned even when unpacking fails.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref tempReadBuf, cutVer);
            usedSize = tempReadBuf.getUsedSize();

            return ret;
        }
        /// <summary>
        /// Mirrors pack field for field. An optional field that the cut version leaves out is reset
        /// to 0 rather than keeping an earlier value.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt64(ref ullBattleTeamGID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            uint szTeamNameLen = 0;
            ret = srcBuf.readUInt32(ref szTeamNameLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Applies the same name checks as the member's unpack: the prefix must fit in the
            // unread bytes, be at most 48 and at least 1, end in a zero, and contain no earlier
            // zero.
            if (szTeamNameLen > srcBuf.getLeftSize()) 
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if (szTeamNameLen > szTeamName.GetLength(0))
            {
                if (szTeamNameLen <= LENGTH_szTeamName)
                {
                    szTeamName = new byte[szTeamNameLen];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            if (1 > szTeamNameLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szTeamName, (int)szTeamNameLen);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (0 != szTeamName[szTeamNameLen - 1])
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int szTeamNameRealLen = TdrTypeUtil.cstrlen(this.szTeamName) + 1;
            if (szTeamNameLen != szTeamNameRealLen)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            ret = srcBuf.readUInt8(ref bCountryID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt64(ref ullLeaderRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iWinCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (VERSION_iKnockoutWinCount <= cutVer)
            {
                ret = srcBuf.readInt16(ref iKnockoutWinCount);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            else
            {
                // Resets the field when the layout predates it, so no value from an earlier use of
                // this object survives.
                this.iKnockoutWinCount = 0;
            }
            ret = srcBuf.readInt16(ref iMemberCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The range checks come after the count is stored, so on failure iMemberCnt already
            // holds the bad value.
            if ((int)(iMemberCnt) < 0)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((int)(iMemberCnt) > 3)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array is replaced only when it is too short, and then by exactly iMemberCnt new
            // members. A longer array is reused, and slots past the count keep whatever they held.
            if (astMemberDetailList.Length < iMemberCnt)
            {
                astMemberDetailList = new SS3v3TeamMember[iMemberCnt];
                for (int i = 0; i < iMemberCnt; i++) 
                {
                    astMemberDetailList[i] = new SS3v3TeamMember();
                }
            }
            for (int i = 0; i < iMemberCnt; i++)
            {
                // Each member consumes its bytes from the shared srcBuf in turn; a failure stops
                // at that member and leaves later slots untouched.
                ret = astMemberDetailList[i].unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            if (VERSION_iWorldID <= cutVer)
            {
                ret = srcBuf.readInt32(ref iWorldID);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            else
            {
                // Resets the field when the layout predates it, as for iKnockoutWinCount.
                this.iWorldID = 0;
            }


            return ret;
        }
        /*****************************************************************/
        /*                      Load(read from file) Methods                  */
        /*****************************************************************/
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
        {
            // Same argument checks as the unpack wrapper; usedSize is assigned whether or not load
            // succeeds.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref tempReadBuf, cutVer);
            usedSize = tempReadBuf.getUsedSize();

            return ret;
        }

        /// <summary>
        /// Reads the fixed-width layout: a 48-byte name with no prefix, then exactly three member
        /// records, each read through the member's load.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
        {
            // Called before the first read; each member's load calls it again on the same buffer.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt64(ref ullBattleTeamGID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Always consumes 48 name bytes, so the following fields start at a fixed offset.
            int szTeamNameCnt = 48;
            if (szTeamName.GetLength(0) < szTeamNameCnt)
            {
                szTeamName = new byte[SS3v3Team.LENGTH_szTeamName];
            }
            ret = srcBuf.readCString(ref szTeamName, szTeamNameCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref bCountryID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt64(ref ullLeaderRoleID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt16(ref iWinCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            if (VERSION_iKnockoutWinCount <= cutVer)
            {
                ret = srcBuf.readInt16(ref iKnockoutWinCount);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            else
            {
                this.iKnockoutWinCount = 0;
            }
            // iMemberCnt is read here but is neither range-checked nor used to limit the member
            // loop below.
            ret = srcBuf.readInt16(ref iMemberCnt);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Makes sure three slots exist; a longer array is kept.
            if (astMemberDetailList.Length < 3)
            {
                astMemberDetailList = new SS3v3TeamMember[3];
                for (int i = 0; i < 3; i++) 
                {
                    astMemberDetailList[i] = new SS3v3TeamMember();
                }
            }
            // Loads all three slots whatever iMemberCnt says, so three member records are always
            // consumed from srcBuf.
            for (int i = 0; i < 3; i++)
            {
                ret = astMemberDetailList[i].load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            // At cut versions below 22 the world ID is not read and is reset to 0.
            if (VERSION_iWorldID <= cutVer)
            {
                ret = srcBuf.readInt32(ref iWorldID);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            else
            {
                this.iWorldID = 0;
            }


            return ret;
        }

        /*****************************************************************/
        /*                      Visualize Methods                        */
        /*****************************************************************/
        public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
        {
            // Assigns the built text to buffer whether or not every print step succeeded.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        /// <summary>
        /// Prints the team fields, then, for each counted member, an index line followed by that
        /// member's own fields, then iWorldID.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBattleTeamGID]",
                "{0:d}", this.ullBattleTeamGID);
            if (ret != 0)
            {
                return ret;
            }

            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTeamName]", this.szTeamName);
            if (ret != 0)
            {
                return ret;
            }

            // Printed as hex with two digits, so a country ID of 10 shows as 0x0a.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]",
                "0x{0:x2}", this.bCountryID);
            if (ret != 0)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLeaderRoleID]",
                "{0:d}", this.ullLeaderRoleID);
            if (ret != 0)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWinCount]",
                "{0:d}", this.iWinCount);
            if (ret != 0)
            {
                return ret;
            }

            // iKnockoutWinCount and iWorldID are printed regardless of the cut version that filled
            // them, so they show 0 after a reset.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKnockoutWinCount]",
                "{0:d}", this.iKnockoutWinCount);
            if (ret != 0)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMemberCnt]",
                "{0:d}", this.iMemberCnt);
            if (ret != 0)
            {
                return ret;
            }

            // Uses the same range rules as pack; an out-of-range count ends the output after the
            // count line.
            if ((int)(iMemberCnt) < 0)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            if ((int)(iMemberCnt) > 3)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < iMemberCnt; i++)
            {
                // A null slot is skipped and prints nothing for its index.
                if (astMemberDetailList[i] != null)
                {
                    // Prints a label line carrying the slot index i before that member's fields.
                    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMemberDetailList]",
                        i, true);
                    if (ret != 0)
                    {
                        return ret;
                    }

                    // A negative indent is passed on unchanged, while a non-negative one is
                    // deepened by one so member fields nest under the label; for example, indent 0
                    // prints member fields at indent 1.
                    if (indent < 0)
                    {
                        ret = astMemberDetailList[i].visualize(ref destBuf, indent, separator);
                    }
                    else
                    {
                        ret = astMemberDetailList[i].visualize(ref destBuf, indent + 1, separator);
                    }
                    if (ret != 0)
                    {
                        return ret;
                    }
                }
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorldID]",
                "{0:d}", this.iWorldID);
            if (ret != 0)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks the array and size, then defers to the overload below, so any array that
            // passes the checks gets that overload's result.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(tempReadBuf, ref sizeInfo);
            return ret;
        }
        /// <summary>
        /// Never reads srcBuf or sets sizeInfo; it always reports that no size information is
        /// defined for this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
