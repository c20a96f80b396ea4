/*
 * Defines three message records that convert between in-memory fields and byte buffers through the
 * tsf4g_tdr_csharp buffer classes, and can print themselves as labeled text. Each record follows
 * the same pattern: a byte[] overload of pack, unpack, load, visualize and getSizeInfo checks its
 * arguments, wraps the array in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and delegates to a
 * buffer overload that handles the fields in declaration order. Field order in pack must match
 * unpack and load exactly, because nothing on the wire names a field. Every step returns the first
 * non-success TdrError code and stops, so a failed read can leave earlier fields overwritten and
 * later ones unchanged.
 */
using tsf4g_tdr_csharp;
namespace net
{
    /// <summary>
    /// Fixed-size record of four signed 32-bit values followed by one byte. It has no strings or
    /// arrays, so pack, unpack and load all use the same layout: 4 + 4 + 4 + 4 + 1 = 17 bytes.
    /// </summary>
    public class CSResQunyingSelfScoreInfo : IPackable , IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer values that the pack and read methods
        /// accept. Both are 1, so every field belongs to the single version.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public int iAvgScore;
        public int iJoinCnt;
        public int iAssistantNo;
        public int iStepNo;
        /// <summary>
        /// Packed as one unsigned byte after the four ints, and printed by visualize as a decimal
        /// number.
        /// </summary>
        public byte bJudge;




        /// <summary>
        /// No field needs setup, so construct does nothing and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

            return terrno;

        }


        /// <summary>
        /// Array entry point for packing. It rejects a null or empty buffer and a size larger than
        /// the array, then packs into a TdrWriteBuf built over the array with that size. Only on
        /// success does it hand back the buffer and the number of bytes written; on failure
        /// usedSize keeps whatever the caller passed in.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int	usedSize, uint	cutVer)
        {
            // Only a size above the array length is rejected here; a smaller size is passed on to
            // the writer.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf	hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType	terrno = pack(ref hostBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == terrno)
            {
                // buffer is reassigned from the writer's begin pointer, so callers should use the
                // reference returned through ref rather than one taken before the call.
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }

            return terrno;
        }

        /// <summary>
        /// Writes the fields in declaration order into destBuf after normalizing cutVer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or any value above CURRVERSION, is lowered to CURRVERSION; for
            // example, both 0 and 5 become 1.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            // With both constants at 1, the clamp above always leaves cutVer at 1, so this check
            // passes. It would reject a request only if BASEVERSION were raised above the clamped
            // value.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Every field belongs to the base version, so cutVer does not change which fields are
            // written. Each write ends the method on its first error.
            terrno = destBuf.writeInt32(iAvgScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iJoinCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iAssistantNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iStepNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            terrno = destBuf.writeUInt8(bJudge);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            return terrno;
        }


        /// <summary>
        /// Array entry point for reading. It validates the buffer like pack, then reads through a
        /// TdrReadBuf. usedSize is set even when reading fails, giving the bytes the reader had
        /// consumed up to the error.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int	size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = unpack(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();

            return terrno;
        }

        /// <summary>
        /// Reads the fields back in the order pack wrote them. A change to the order in one method
        /// must be made in pack, unpack and load together, or values land in the wrong fields.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            terrno = srcBuf.readInt32(ref iAvgScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iJoinCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iAssistantNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iStepNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            terrno = srcBuf.readUInt8(ref bJudge);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            return terrno;
        }


        /// <summary>
        /// Validates arguments the same way as unpack but calls the load overload. That overload
        /// differs by calling disableEndian on the reader before reading.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();

            return terrno;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {

            // disableEndian is called before any field is read, so every value below is read with
            // that setting. unpack never calls it, and that is the only difference between the two
            // methods in this type.
            srcBuf.disableEndian();
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            terrno = srcBuf.readInt32(ref iAvgScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iJoinCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iAssistantNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iStepNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            terrno = srcBuf.readUInt8(ref bJudge);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            return terrno;
        }


        /// <summary>
        /// Builds a fresh TdrVisualBuf, prints every field into it and copies the text out. buffer
        /// is assigned even when printing fails, so it may hold a partial listing.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hostBuf = new TdrVisualBuf();
            TdrError.ErrorType terrno = visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();

            return terrno;
        }

        /// <summary>
        /// Prints each field as a bracketed label with a {0:d} decimal format, in wire order, and
        /// stops at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAvgScore]", "{0:d}", this.iAvgScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJoinCnt]", "{0:d}", this.iJoinCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAssistantNo]", "{0:d}", this.iAssistantNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStepNo]", "{0:d}", this.iStepNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bJudge]", "{0:d}", this.bJudge);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;

        }




        /// <summary>
        /// Checks that the array has elements and that size fits, then asks the TdrReadBuf
        /// overload, which never supplies a size.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = getSizeInfo(hostBuf, ref sizeInfo);

            return terrno;
        }

        /// <summary>
        /// This type reports no size, so the method always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
        /// and leaves sizeInfo as the caller passed it.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    };

    /// <summary>
    /// Fixed layout of one unsigned 32-bit value followed by three signed 32-bit values. Like the
    /// score record it has no variable-length part, so pack, unpack and load share one layout.
    /// </summary>
    public class QunYingBuffInfo : IPackable , IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// The only unsigned field in this type. It is written with writeUInt32 and read with
        /// readUInt32, and those calls must stay matched to the field's type.
        /// </summary>
        public uint dwNpcNO;
        public int iOccupyScore;
        public int iAttackScore;
        public int iOccupyGroup;




        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

            return terrno;

        }


        /// <summary>
        /// Same contract as the other pack wrappers. Invalid buffer arguments fail before anything
        /// is written, and buffer and usedSize are updated only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int	usedSize, uint	cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf	hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType	terrno = pack(ref hostBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == terrno)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }

            return terrno;
        }

        /// <summary>
        /// Packs the four values in declaration order after the version clamp. cutVer is 1 after
        /// clamping, and no field depends on it.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            terrno = destBuf.writeUInt32(dwNpcNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iOccupyScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iAttackScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iOccupyGroup);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            return terrno;
        }


        /// <summary>
        /// usedSize reports the bytes consumed whether or not the read succeeded.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int	size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = unpack(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();

            return terrno;
        }

        /// <summary>
        /// Must read in exactly the order pack writes: dwNpcNO, then iOccupyScore, iAttackScore and
        /// iOccupyGroup.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            terrno = srcBuf.readUInt32(ref dwNpcNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iOccupyScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iAttackScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iOccupyGroup);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            return terrno;
        }


        /// <summary>
        /// Same argument checks as unpack, then forwards to the load overload below.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();

            return terrno;
        }

        /// <summary>
        /// Identical to unpack except that it calls disableEndian on the reader before reading.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {

            srcBuf.disableEndian();
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            terrno = srcBuf.readUInt32(ref dwNpcNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iOccupyScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iAttackScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iOccupyGroup);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            return terrno;
        }


        /// <summary>
        /// The string is taken from the visual buffer even after a failed print, so it may be
        /// incomplete.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hostBuf = new TdrVisualBuf();
            TdrError.ErrorType terrno = visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();

            return terrno;
        }

        /// <summary>
        /// Prints dwNpcNO with {0:d} like the signed fields. A failure from any print ends the
        /// listing early.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNpcNO]", "{0:d}", this.dwNpcNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOccupyScore]", "{0:d}", this.iOccupyScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackScore]", "{0:d}", this.iAttackScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOccupyGroup]", "{0:d}", this.iOccupyGroup);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;

        }




        /// <summary>
        /// Validates the array and forwards to the overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = getSizeInfo(hostBuf, ref sizeInfo);

            return terrno;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; no size is computed for this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    };

    /// <summary>
    /// Record with one variable-length text field among fixed-width numbers: an int32, a uint64,
    /// the role name, then fourteen int32 values. pack and unpack carry the name as a 4-byte length
    /// followed by the text bytes and a zero terminator. load reads it as a fixed 48-byte block
    /// with no length, so data written by pack is not in the layout that load expects.
    /// </summary>
    public class QunYingBattleRecord : IPackable , IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public int iGameID;
        public ulong ullRoleID;
        /// <summary>
        /// Capacity of the role-name field, counting its terminator. pack accepts at most 47 bytes
        /// of text, and unpack accepts at most a 48-byte length.
        /// </summary>
        public static readonly uint LENGTH_szRoleName = 48;
        /// <summary>
        /// Zero-terminated byte string rather than a .NET string; the bytes before the first zero
        /// are the text.
        /// </summary>
        public byte[] szRoleName;
        public int iWorldID;
        public int iKillCnt;
        public int iBeKilledCnt;
        public int iMVP;
        public int iScore;
        public int iScoreJudge;
        public int iPosX;
        public int iPosZ;
        public int iInMap;
        public int iCharactorID;
        public int iCountryID;
        public int iAssistNO;
        public int iMaxHP;
        public int iCurrHP;



        /// <summary>
        /// Allocates the role-name array at full capacity. New arrays are zero-filled, so a fresh
        /// record has an empty name.
        /// </summary>
        public QunYingBattleRecord()
        {

            szRoleName = new byte[48];
        }



        /// <summary>
        /// Does nothing, since the constructor has already allocated the role-name array.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

            return terrno;

        }


        /// <summary>
        /// Same contract as the other pack wrappers. Arguments are checked first, and buffer and
        /// usedSize change only when every field packed successfully.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int	usedSize, uint	cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf	hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType	terrno = pack(ref hostBuf, cutVer);
            if(TdrError.ErrorType.TDR_NO_ERROR == terrno)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }

            return terrno;
        }

        /// <summary>
        /// Writes the fixed fields around the length-prefixed role name. Every write ends the
        /// method on its first error.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            terrno = destBuf.writeInt32(iGameID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeUInt64(ullRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            // Remembers where the length prefix belongs, then reserves four bytes for it, because
            // the length is known only after the text has been written.
            int curUsedSize_18 = destBuf.getUsedSize();
            terrno = destBuf.reserve(4);
            if ( TdrError.ErrorType.TDR_NO_ERROR != terrno )
            {
                return terrno;
            }
            // stringLen_18 is the offset just past the reserved prefix, where the text starts. The
            // bytes written after it are measured below.
            int stringLen_18 = destBuf.getUsedSize();
            // Counts the bytes before the first zero. A count of 48 or more is rejected so the
            // terminator still fits in the 48-byte capacity; a 47-byte name passes and yields 48
            // bytes on the wire, while a 48-byte name fails.
            int validLen_18 = TdrTypeUtil.cstrlen(szRoleName);
            if (validLen_18 >= LENGTH_szRoleName) 
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
            // Copies only the validLen_18 text bytes from the array, without the zero that ends
            // them.
            terrno = destBuf.writeCString(szRoleName, validLen_18);
            if ( TdrError.ErrorType.TDR_NO_ERROR != terrno )
            {
                return terrno;
            }
            // The terminator is written separately, because writeCString above was given only the
            // text length.
            terrno = destBuf.writeUInt8(0);
            if ( TdrError.ErrorType.TDR_NO_ERROR != terrno )
            {
                return terrno;
            }
            // Back-fills the reserved prefix at curUsedSize_18 with the text length plus
            // terminator. For the name "Bob" that is 3 + 1 = 4, so unpack later reads 4 and
            // expects exactly four bytes ending in zero.
            int count_18 = destBuf.getUsedSize() -  stringLen_18;
            terrno = destBuf.writeUInt32((uint)count_18, curUsedSize_18);
            if ( TdrError.ErrorType.TDR_NO_ERROR != terrno )
            {
                return terrno;
            }


            // The remaining fourteen 32-bit values follow in declaration order.
            terrno = destBuf.writeInt32(iWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iKillCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iBeKilledCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iMVP);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iScoreJudge);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iPosX);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iPosZ);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iInMap);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iCharactorID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iAssistNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iMaxHP);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = destBuf.writeInt32(iCurrHP);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            return terrno;
        }


        /// <summary>
        /// Validates like pack, then reads through a TdrReadBuf. usedSize is filled in even when a
        /// field fails to read.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int	size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = unpack(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();

            return terrno;
        }

        /// <summary>
        /// Reverses pack: reads the two leading numbers, validates and reads the length-prefixed
        /// role name, then reads the remaining fourteen values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            terrno = srcBuf.readInt32(ref iGameID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readUInt64(ref ullRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            // lenNum_18 is the prefix that pack wrote, and it counts the terminator.
            uint lenNum_18 = 0;
            terrno = srcBuf.readUInt32(ref lenNum_18);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
            // A length larger than the bytes left in the buffer is rejected before any array is
            // touched.
            if (lenNum_18 > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // Grows szRoleName only when the incoming length exceeds its current size and is at
            // most 48; a length above 48 fails. While the array keeps the constructor's 48 bytes,
            // no accepted length causes a reallocation.
            if (lenNum_18 > szRoleName.GetLength(0))
            {
                if (lenNum_18 <= LENGTH_szRoleName)
                {
                    szRoleName = new byte[((uint)(lenNum_18))];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            // A zero length is rejected because even an empty name carries its terminator, so the
            // smallest valid prefix is 1.
            if ( 1 > lenNum_18 )
            {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			// Reads exactly lenNum_18 bytes into the start of szRoleName.
			terrno = srcBuf.readCString(ref szRoleName, (int)lenNum_18);
			if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
			{
				return terrno;
			}
            // The last byte read must be the terminator; otherwise the prefix and the text
            // disagree.
            if ( 0 != szRoleName[(int)lenNum_18-1] )
            {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
            // Also rejects a zero inside the text. For the bytes "Bo\0b\0" with prefix 5, the last
            // byte is zero, but cstrlen gives 2, and 2 + 1 = 3 differs from 5.
            int realLen_18 = TdrTypeUtil.cstrlen(szRoleName) + 1;
            if ( lenNum_18 != realLen_18 ) 
            {
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

            // The fourteen 32-bit values follow, read in the order pack writes them.
            terrno = srcBuf.readInt32(ref iWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iKillCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iBeKilledCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iMVP);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iScoreJudge);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iPosX);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iPosZ);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iInMap);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iCharactorID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iAssistNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iMaxHP);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iCurrHP);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            return terrno;
        }


        /// <summary>
        /// Same argument checks as unpack, then forwards to the load overload below.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();

            return terrno;
        }

        /// <summary>
        /// Reads the same fields as unpack, with two differences: it calls disableEndian on the
        /// reader, and it reads the role name as a fixed 48-byte block instead of a length-prefixed
        /// string.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {

            srcBuf.disableEndian();
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            terrno = srcBuf.readInt32(ref iGameID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readUInt64(ref ullRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            // The name always takes 48 bytes here regardless of its text length. No prefix is
            // read, and none of unpack's terminator or length checks are made.
            uint szRoleName_valid_num_18_unpack = 48;
            // Replaces an array shorter than 48 bytes, such as one a caller assigned, so that the
            // 48-byte read has room.
            if ( szRoleName.GetLength(0) < szRoleName_valid_num_18_unpack)
            {
                szRoleName = new byte[((uint)(LENGTH_szRoleName))];
            }
            terrno = srcBuf.readCString(ref szRoleName, (int)szRoleName_valid_num_18_unpack);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }
            // The fourteen 32-bit values follow directly after the 48-byte name.
            terrno = srcBuf.readInt32(ref iWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iKillCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iBeKilledCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iMVP);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iScoreJudge);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iPosX);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iPosZ);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iInMap);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iCharactorID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iAssistNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iMaxHP);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = srcBuf.readInt32(ref iCurrHP);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            return terrno;
        }


        /// <summary>
        /// The text is copied out of the visual buffer even after a failed print, so it may be a
        /// partial listing.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hostBuf = new TdrVisualBuf();
            TdrError.ErrorType terrno = visualize(ref hostBuf, indent, separator);
            buffer = hostBuf.getVisualBuf();

            return terrno;
        }

        /// <summary>
        /// Prints the numbers with {0:d} and the role name through printString, in wire order, and
        /// stops at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGameID]", "{0:d}", this.iGameID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", this.ullRoleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            // The name is printed with printString rather than printVariable because the field is
            // a byte array, not a number.
            terrno = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", this.szRoleName);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorldID]", "{0:d}", this.iWorldID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKillCnt]", "{0:d}", this.iKillCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBeKilledCnt]", "{0:d}", this.iBeKilledCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMVP]", "{0:d}", this.iMVP);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScore]", "{0:d}", this.iScore);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScoreJudge]", "{0:d}", this.iScoreJudge);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosX]", "{0:d}", this.iPosX);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPosZ]", "{0:d}", this.iPosZ);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInMap]", "{0:d}", this.iInMap);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharactorID]", "{0:d}", this.iCharactorID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCountryID]", "{0:d}", this.iCountryID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAssistNO]", "{0:d}", this.iAssistNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxHP]", "{0:d}", this.iMaxHP);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurrHP]", "{0:d}", this.iCurrHP);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;

        }




        /// <summary>
        /// Checks that the array has elements and that size fits, then forwards to the overload
        /// below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = getSizeInfo(hostBuf, ref sizeInfo);

            return terrno;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; no size is computed for this record, and
        /// sizeInfo is left unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    };

}
