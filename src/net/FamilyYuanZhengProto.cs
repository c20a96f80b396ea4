/*
 * Four network message classes that turn their public fields into bytes and back through the Tdr
 * buffer types, writing and reading the fields in a fixed order. In each class the byte-array
 * overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and
 * hand off to the buffer overloads. Those overloads clamp cutVer, then write or read one field at
 * a time and stop at the first error code. load differs from unpack only by calling disableEndian
 * on the read buffer first. CSNotifyFamilyYuanZhengBattleInfo holds two YuanZhengBossPos objects
 * and passes its own buffer and cutVer to them, so their fields sit inline within its data.
 */
using System;
using UnityEngine;


namespace net
{
    /// <summary>
    /// Message with six values: five Int32 fields and the one-byte bAward. pack writes them in the
    /// order iCurrStep, iAlreadyKilled, iNeedKilled, iBeautyNo, bAward, iKillBoss, and unpack and
    /// load read them back in that same order, so any field added or moved must change all three
    /// methods together.
    /// </summary>
    public class CSNotifyFamilyYuanZhengPersonalGoal : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSNotifyFamilyYuanZhengPersonalGoal()
        {
        }
        /// <summary>
        /// Version bounds used by the cutVer check in pack, unpack and load. Both are 1, so every
        /// accepted cutVer ends up as 1 after clamping.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Sets no fields and always returns TDR_NO_ERROR, so a fresh instance keeps the C#
        /// defaults (zero for every field).
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;



            return terrno;
        }

        /// <summary>
        /// Byte-array entry point for writing. It serializes into the caller's array up to size
        /// bytes and reports how many bytes were written through usedSize.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or zero-length array, and a size larger than the array, before any
            // buffer object is created, so the write buffer can never be told it has more room
            // than the array really holds.
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The write buffer takes the array by ref and is limited to size bytes, and every
            // field write below goes through it.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType terrno = pack(ref destBuf, cutVer);
            // buffer and usedSize are only updated on success. After any failure the caller's
            // usedSize keeps its earlier value and must not be trusted as a length.
            if (TdrError.ErrorType.TDR_NO_ERROR == terrno)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return terrno;
        }

        /// <summary>
        /// Buffer-level writer, also reached by a containing message that serializes this one
        /// inline inside its own buffer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {

            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            // cutVer 0 means "use the current version", and any value above CURRVERSION is lowered
            // to it. For example, 0 becomes 1 and 7 becomes 1, while 1 stays 1.
            if (0 == cutVer || cutVer > CSNotifyFamilyYuanZhengPersonalGoal.CURRVERSION)
            {
                cutVer = CSNotifyFamilyYuanZhengPersonalGoal.CURRVERSION;
            }

            // This check only fails when the clamped cutVer is below BASEVERSION. With both bounds
            // at 1 the clamp above always leaves cutVer at 1, so the check does not fail for the
            // current values.
            if (CSNotifyFamilyYuanZhengPersonalGoal.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            // Each write returns at once on error, so a failed write leaves the earlier fields
            // already in the buffer and the later ones missing.
            terrno = destBuf.writeInt32((System.Int32)this.iCurrStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            terrno = destBuf.writeInt32((System.Int32)this.iAlreadyKilled);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            terrno = destBuf.writeInt32((System.Int32)this.iNeedKilled);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            terrno = destBuf.writeInt32((System.Int32)this.iBeautyNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            // bAward goes on the wire as a single unsigned byte between two Int32 values, so the
            // reader must use readUInt8 at this same spot or every later field would be read at
            // the wrong offset.
            terrno = destBuf.writeUInt8((System.Byte)this.bAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            terrno = destBuf.writeInt32((System.Int32)this.iKillBoss);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;
        }


        /// <summary>
        /// Byte-array entry point for reading. It makes the same checks as pack, then decodes the
        /// fields from the first size bytes of the array.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = this.unpack(ref srcBuf, cutVer);
            // Unlike pack, usedSize is set even when decoding fails, so after an error it tells
            // how many bytes were read before the failing field.
            usedSize = srcBuf.getUsedSize();
            return terrno;
        }

        /// <summary>
        /// Fills this object's fields straight from srcBuf in place. On error, the fields read
        /// before the failure already hold new values and the rest keep their old ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {

            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > CSNotifyFamilyYuanZhengPersonalGoal.CURRVERSION)
            {
                cutVer = CSNotifyFamilyYuanZhengPersonalGoal.CURRVERSION;
            }

            if (CSNotifyFamilyYuanZhengPersonalGoal.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            // Read order must match the write order in pack exactly, since the reads rely only on
            // position in the buffer, not on any labels.
            terrno = srcBuf.readInt32(ref this.iCurrStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iAlreadyKilled);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iNeedKilled);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iBeautyNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readUInt8(ref this.bAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iKillBoss);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;
        }


        /// <summary>
        /// Same checks and usedSize handling as the byte-array unpack, but it decodes through load,
        /// so disableEndian is applied to the buffer.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terrno;
        }

        /// <summary>
        /// Reads the same six fields in the same order as unpack. The only difference is the
        /// disableEndian call on the buffer before the version check.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {

            // This call changes the state of the buffer passed in, which stays in that state for
            // any later reads the caller makes with it.
            srcBuf.disableEndian();
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > CSNotifyFamilyYuanZhengPersonalGoal.CURRVERSION)
            {
                cutVer = CSNotifyFamilyYuanZhengPersonalGoal.CURRVERSION;
            }

            if (CSNotifyFamilyYuanZhengPersonalGoal.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            terrno = srcBuf.readInt32(ref this.iCurrStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iAlreadyKilled);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iNeedKilled);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iBeautyNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readUInt8(ref this.bAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iKillBoss);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;
        }


        /// <summary>
        /// Builds a text dump in a new TdrVisualBuf and hands back its string through buffer.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType terrno = this.visualize(ref destBuf, indent, separator);
            // buffer is assigned even when visualize fails, so on error it holds whatever text was
            // written before the failing field.
            buffer = destBuf.getVisualBuf();
            return terrno;
        }

        /// <summary>
        /// Appends one entry per field, in the same order as pack, each labelled with the field
        /// name in square brackets and formatted as a decimal integer by the {0:d} format.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

            // indent and separator are passed unchanged to every printVariable call here, so all
            // fields of this message show at the same nesting level.
            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurrStep]", "{0:d}", this.iCurrStep);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAlreadyKilled]", "{0:d}", this.iAlreadyKilled);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNeedKilled]", "{0:d}", this.iNeedKilled);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBeautyNo]", "{0:d}", this.iBeautyNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAward]", "{0:d}", this.bAward);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKillBoss]", "{0:d}", this.iKillBoss);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;
        }


        /// <summary>
        /// Checks the array length and size as the other byte-array overloads do, then asks the
        /// buffer overload, whose result it returns unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = this.getSizeInfo(srcBuf, ref sizeInfo);
            return terrno;
        }

        /// <summary>
        /// Reads nothing and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving sizeInfo
        /// unchanged. Callers cannot learn the length of this message from the bytes through this
        /// method.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {


            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        /// <summary>
        /// The five Int32 fields go on the wire through writeInt32 and come back through readInt32,
        /// which keep them as signed values.
        /// </summary>
        public int iCurrStep;

        public int iAlreadyKilled;

        public int iNeedKilled;

        public int iBeautyNo;

        /// <summary>
        /// Stored and sent as an unsigned byte, so it holds values from 0 to 255.
        /// </summary>
        public byte bAward;

        public int iKillBoss;

    };





    /// <summary>
    /// Message with two Int32 values, iLeftTime then iKillBoss, in that order in pack, unpack, load
    /// and visualize. Apart from the field list, its methods follow the same checks and error
    /// handling as CSNotifyFamilyYuanZhengPersonalGoal.
    /// </summary>
    public class CSNotifyFamilyYuanZhengFamilyGoal : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSNotifyFamilyYuanZhengFamilyGoal()
        {
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Returns TDR_NO_ERROR without setting anything, so both fields stay at zero until they
        /// are assigned or read.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;



            return terrno;
        }

        /// <summary>
        /// buffer and usedSize are updated only when every field was written. On failure the
        /// caller's values are left as they were.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType terrno = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == terrno)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return terrno;
        }

        /// <summary>
        /// cutVer 0 or anything above CURRVERSION becomes 1, and both fields are written as Int32
        /// with no version-dependent fields.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {

            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > CSNotifyFamilyYuanZhengFamilyGoal.CURRVERSION)
            {
                cutVer = CSNotifyFamilyYuanZhengFamilyGoal.CURRVERSION;
            }

            if (CSNotifyFamilyYuanZhengFamilyGoal.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            // iLeftTime comes first, so a reader that skips it would read iKillBoss from the wrong
            // position.
            terrno = destBuf.writeInt32((System.Int32)this.iLeftTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            terrno = destBuf.writeInt32((System.Int32)this.iKillBoss);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;
        }


        /// <summary>
        /// usedSize is filled from the read buffer whether or not decoding succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terrno;
        }

        /// <summary>
        /// On a failed read of iKillBoss, iLeftTime has already been overwritten with the new
        /// value.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {

            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > CSNotifyFamilyYuanZhengFamilyGoal.CURRVERSION)
            {
                cutVer = CSNotifyFamilyYuanZhengFamilyGoal.CURRVERSION;
            }

            if (CSNotifyFamilyYuanZhengFamilyGoal.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            terrno = srcBuf.readInt32(ref this.iLeftTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iKillBoss);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;
        }


        /// <summary>
        /// Same as the byte-array unpack except that decoding goes through load.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terrno;
        }

        /// <summary>
        /// disableEndian is applied to the caller's buffer before the version check, so even an
        /// early TDR_ERR_CUTVER_TOO_SMALL return leaves the buffer changed.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {

            srcBuf.disableEndian();
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > CSNotifyFamilyYuanZhengFamilyGoal.CURRVERSION)
            {
                cutVer = CSNotifyFamilyYuanZhengFamilyGoal.CURRVERSION;
            }

            if (CSNotifyFamilyYuanZhengFamilyGoal.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            terrno = srcBuf.readInt32(ref this.iLeftTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iKillBoss);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;
        }


        /// <summary>
        /// The returned string is built from a new TdrVisualBuf, so text from earlier calls is not
        /// carried over.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType terrno = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return terrno;
        }

        /// <summary>
        /// Prints the two fields at the given indent with decimal formatting. The first failing
        /// print ends the dump.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeftTime]", "{0:d}", this.iLeftTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKillBoss]", "{0:d}", this.iKillBoss);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;
        }


        /// <summary>
        /// Same array checks as the other byte-array overloads. The result comes from the buffer
        /// overload below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = this.getSizeInfo(srcBuf, ref sizeInfo);
            return terrno;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {


            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        /// <summary>
        /// Both fields are signed Int32 values on the wire, written in declaration order.
        /// </summary>
        public int iLeftTime;

        public int iKillBoss;

    };





    /// <summary>
    /// Three Int32 values, iMap, iPosX and iPosZ, written and read in that order. Besides being
    /// sent alone, it is embedded twice inside CSNotifyFamilyYuanZhengBattleInfo, so changing its
    /// field list also changes the layout of that message.
    /// </summary>
    public class YuanZhengBossPos : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public YuanZhengBossPos()
        {
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Returns TDR_NO_ERROR without touching the fields, so a new instance has all three set to
        /// zero.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;



            return terrno;
        }

        /// <summary>
        /// buffer and usedSize are updated only when all three fields were written.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType terrno = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == terrno)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return terrno;
        }

        /// <summary>
        /// Also called by CSNotifyFamilyYuanZhengBattleInfo.pack with that message's buffer and
        /// cutVer, so the fields written here follow directly after its earlier fields.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {

            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > YuanZhengBossPos.CURRVERSION)
            {
                cutVer = YuanZhengBossPos.CURRVERSION;
            }

            if (YuanZhengBossPos.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            // Each of the three fields is written as Int32, and a failure at any one returns at
            // once with the earlier ones already in the buffer.
            terrno = destBuf.writeInt32((System.Int32)this.iMap);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            terrno = destBuf.writeInt32((System.Int32)this.iPosX);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            terrno = destBuf.writeInt32((System.Int32)this.iPosZ);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;
        }


        /// <summary>
        /// usedSize is set from the read buffer even when decoding fails partway.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terrno;
        }

        /// <summary>
        /// Called by the containing message's unpack with the buffer already positioned after its
        /// earlier fields, so the reads start at that position and not at the start of the array.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {

            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > YuanZhengBossPos.CURRVERSION)
            {
                cutVer = YuanZhengBossPos.CURRVERSION;
            }

            if (YuanZhengBossPos.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            // Read order iMap, iPosX, iPosZ must match pack.
            terrno = srcBuf.readInt32(ref this.iMap);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iPosX);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iPosZ);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;
        }


        /// <summary>
        /// Wraps the array and decodes through load, reporting the bytes read in usedSize on
        /// success or failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terrno;
        }

        /// <summary>
        /// When reached from CSNotifyFamilyYuanZhengBattleInfo.load, disableEndian is called a
        /// second time on a buffer that the container has already switched.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {

            srcBuf.disableEndian();
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > YuanZhengBossPos.CURRVERSION)
            {
                cutVer = YuanZhengBossPos.CURRVERSION;
            }

            if (YuanZhengBossPos.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            terrno = srcBuf.readInt32(ref this.iMap);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iPosX);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iPosZ);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;
        }


        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType terrno = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return terrno;
        }

        /// <summary>
        /// Prints the three fields at the indent it is given. When nested, the containing message
        /// has already added one level of indent.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMap]", "{0:d}", this.iMap);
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





            return terrno;
        }


        /// <summary>
        /// Same array checks as the other byte-array overloads, then defers to the buffer overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = this.getSizeInfo(srcBuf, ref sizeInfo);
            return terrno;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {


            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        /// <summary>
        /// iMap, iPosX and iPosZ are signed Int32 values, and the class has no bounds checks on
        /// them.
        /// </summary>
        public int iMap;

        public int iPosX;

        public int iPosZ;

    };





    /// <summary>
    /// Message made of a UInt64, an Int32, three single bytes, two nested YuanZhengBossPos and a
    /// closing Int32. If each integer takes its type width, the total is 8 + 4 + 1 + 1 + 1 + 12 +
    /// 12 + 4 = 43 bytes. Nested objects are written inline with no length or tag in front, so
    /// reader and writer must agree on this exact order.
    /// </summary>
    public class CSNotifyFamilyYuanZhengBattleInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both nested objects are created here so that pack, unpack, load and visualize can call
        /// into them at once. Setting either field to null would make those calls throw
        /// NullReferenceException.
        /// </summary>
        public CSNotifyFamilyYuanZhengBattleInfo()
        {
            stBossPos = new YuanZhengBossPos();
            stBeautyPos = new YuanZhengBossPos();
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Returns TDR_NO_ERROR without resetting any field or calling construct on the nested
        /// positions, so they keep whatever values they already hold.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;





            return terrno;
        }

        /// <summary>
        /// buffer and usedSize change only on success. A failure inside a nested position also
        /// leaves them untouched.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType terrno = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == terrno)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return terrno;
        }

        /// <summary>
        /// The cutVer clamped here is the one passed to both nested pack calls, so this message and
        /// its parts are always written under the same version.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {

            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > CSNotifyFamilyYuanZhengBattleInfo.CURRVERSION)
            {
                cutVer = CSNotifyFamilyYuanZhengBattleInfo.CURRVERSION;
            }

            if (CSNotifyFamilyYuanZhengBattleInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            // ullFamilyGID is written as an unsigned 64-bit value and must be read back with
            // readUInt64 at this same first position.
            terrno = destBuf.writeUInt64((System.UInt64)this.ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            terrno = destBuf.writeInt32((System.Int32)this.iSrcWorld);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            // bSrcCountry, iDestWorld and bDestCountry are each one byte on the wire, written one
            // after another.
            terrno = destBuf.writeUInt8((System.Byte)this.bSrcCountry);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            // iDestWorld is declared as byte and written with writeUInt8, so it takes one byte
            // even though iSrcWorld, just before it, takes an Int32.
            terrno = destBuf.writeUInt8((System.Byte)this.iDestWorld);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            terrno = destBuf.writeUInt8((System.Byte)this.bDestCountry);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            // The boss position goes into the same destBuf right after bDestCountry. Its own
            // version check runs again on the already-clamped cutVer.
            terrno = this.stBossPos.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            // The second position follows the first directly. Swapping these two calls would swap
            // the two positions for any reader.
            terrno = this.stBeautyPos.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }


            // iEndTime is the last field written, so an error here leaves everything before it
            // already in the buffer.
            terrno = destBuf.writeInt32((System.Int32)this.iEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;
        }


        /// <summary>
        /// usedSize reports bytes read even when a nested unpack fails, which shows how far
        /// decoding got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terrno;
        }

        /// <summary>
        /// Decodes in the same order as pack. A failure inside either nested position returns its
        /// error code unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {

            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > CSNotifyFamilyYuanZhengBattleInfo.CURRVERSION)
            {
                cutVer = CSNotifyFamilyYuanZhengBattleInfo.CURRVERSION;
            }

            if (CSNotifyFamilyYuanZhengBattleInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            // The 64-bit field is read first, so too short an input fails here before any other
            // field changes.
            terrno = srcBuf.readUInt64(ref this.ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iSrcWorld);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readUInt8(ref this.bSrcCountry);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readUInt8(ref this.iDestWorld);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readUInt8(ref this.bDestCountry);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            // The nested unpack reads from the shared srcBuf, so it goes on from where
            // bDestCountry ended and leaves the position where stBeautyPos starts.
            terrno = this.stBossPos.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            // Reads into the stBeautyPos instance made by the constructor, overwriting its three
            // fields in place.
            terrno = this.stBeautyPos.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;
        }


        /// <summary>
        /// Wraps the array and decodes through load. usedSize is set from the buffer on success or
        /// failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terrno;
        }

        /// <summary>
        /// Calls disableEndian, then reads every field and both nested positions in the same order
        /// as unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {

            srcBuf.disableEndian();
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || cutVer > CSNotifyFamilyYuanZhengBattleInfo.CURRVERSION)
            {
                cutVer = CSNotifyFamilyYuanZhengBattleInfo.CURRVERSION;
            }

            if (CSNotifyFamilyYuanZhengBattleInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }



            terrno = srcBuf.readUInt64(ref this.ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iSrcWorld);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readUInt8(ref this.bSrcCountry);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readUInt8(ref this.iDestWorld);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readUInt8(ref this.bDestCountry);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            // Nested positions are decoded through load as well, so they are read under the same
            // buffer setting as this message's own fields.
            terrno = this.stBossPos.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = this.stBeautyPos.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }



            terrno = srcBuf.readInt32(ref this.iEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;
        }


        /// <summary>
        /// Builds the text in a new TdrVisualBuf and assigns the string to buffer even if a field
        /// failed to print.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType terrno = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return terrno;
        }

        /// <summary>
        /// Prints the scalar fields at indent. Each nested position gets a header line and then its
        /// own fields one level deeper.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;

            // ullFamilyGID is printed with {0:d} like the Int32 fields, as a decimal number.
            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullFamilyGID]", "{0:d}", this.ullFamilyGID);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSrcWorld]", "{0:d}", this.iSrcWorld);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSrcCountry]", "{0:d}", this.bSrcCountry);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDestWorld]", "{0:d}", this.iDestWorld);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDestCountry]", "{0:d}", this.bDestCountry);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            // The true argument selects the overload that prints only a label line for a nested
            // structure. The values follow from the nested visualize call.
            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBossPos]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            // A negative indent is passed through unchanged rather than increased. For example,
            // indent 0 gives the nested fields indent 1, while indent -1 keeps them at -1.
            if (0 > indent)
            {
                terrno = this.stBossPos.visualize(ref destBuf, indent, separator);
            }
            else
            {
                terrno = this.stBossPos.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            // Same header-then-body pattern as stBossPos, with the same rule for negative indent.
            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBeautyPos]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            if (0 > indent)
            {
                terrno = this.stBeautyPos.visualize(ref destBuf, indent, separator);
            }
            else
            {
                terrno = this.stBeautyPos.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }

            // iEndTime is printed last, after both nested blocks, matching its position on the
            // wire.
            terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndTime]", "{0:d}", this.iEndTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != terrno)
            {
                return terrno;
            }





            return terrno;
        }


        /// <summary>
        /// Same array checks as the other byte-array overloads, then calls the buffer overload.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType terrno = this.getSizeInfo(srcBuf, ref sizeInfo);
            return terrno;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and does not look at the nested positions,
        /// so sizeInfo is never set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {


            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        /// <summary>
        /// Unsigned 64-bit value, read and written as UInt64 and printed as a decimal number.
        /// </summary>
        public ulong ullFamilyGID;

        public int iSrcWorld;

        /// <summary>
        /// bSrcCountry and bDestCountry are single unsigned bytes on the wire, so each holds 0 to
        /// 255.
        /// </summary>
        public byte bSrcCountry;

        /// <summary>
        /// Declared as byte and sent as one unsigned byte, so it holds 0 to 255.
        /// </summary>
        public byte iDestWorld;

        public byte bDestCountry;

        /// <summary>
        /// Made in the constructor and written inline in pack between bDestCountry and stBeautyPos.
        /// </summary>
        public YuanZhengBossPos stBossPos;

        /// <summary>
        /// Same type as stBossPos and made in the constructor. It comes right after stBossPos on
        /// the wire and in visualize output.
        /// </summary>
        public YuanZhengBossPos stBeautyPos;

        /// <summary>
        /// Signed Int32 written last, so it starts 39 bytes in if every field before it takes its
        /// type width.
        /// </summary>
        public int iEndTime;

    };





}  // namespace net
