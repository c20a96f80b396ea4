/*
 * Converts a record of an actor id, a status byte, a speed, a seconds/milliseconds time pair, a
 * position and a path of up to ten points to and from TDR buffers, and renders it as indented
 * text. pack and unpack write and read the fields in one fixed order and carry only nPathLen path
 * points. load reads a layout in which all ten points are always present, after calling
 * disableEndian on the source. Each byte[] overload checks the buffer arguments, wraps the array
 * in a TdrWriteBuf or TdrReadBuf and hands off to the buffer overload. Every method stops at the
 * first non-success TdrError code and returns it, so later fields stay unwritten or unread.
 */
using System;
using PType =System.UInt64;
using PSType = System.UInt64;
using net;

namespace net
{
    /// <summary>
    /// Nested Point2D values are packed, unpacked, loaded and visualized through their own methods,
    /// with the same cutVer passed down.
    /// </summary>
    public class CSNotifyAssistMove : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public int iActorID; 
        public sbyte cStatus; 
        public int iSpeed; 
        public uint dwTmSec; 
        public uint dwTmMSec;
        /// <summary>
        /// Created up front, so pack, unpack and load call into it without a null check.
        /// </summary>
        public Point2D nPosition = new Point2D(); 
        /// <summary>
        /// Count of valid entries in nPath. As a byte it can arrive as 0 to 255, but pack, unpack
        /// and visualize reject any value above MAX.
        /// </summary>
        public byte nPathLen;
        /// <summary>
        /// Sized to MAX and filled by the constructor. unpack and load replace it only when it has
        /// been set to an array too short for what they read.
        /// </summary>
        public Point2D[] nPath = new Point2D[10] ; 

        /// <summary>
        /// Upper bound for nPathLen, and the fixed number of points that load always reads.
        /// </summary>
        public const uint MAX = 10;
        /// <summary>
        /// Version window for cutVer. pack, unpack and load turn 0, or anything above CURRVERSION,
        /// into CURRVERSION and reject anything below BASEVERSION.
        /// </summary>
        static readonly public uint BASEVERSION = 1;
        static readonly public uint CURRVERSION = 1;

        /// <summary>
        /// Fills all ten slots, so any path entry can be packed or unpacked without a null check or
        /// allocation.
        /// </summary>
        public CSNotifyAssistMove()
        {
            for (int i = 0; i < CSNotifyAssistMove.MAX; ++i)
            {
                this.nPath[i] = new Point2D();
            }
        }

		/// <summary>
		/// Does no work and always reports TDR_NO_ERROR; field defaults come from the initializers
		/// and the constructor.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;

		}

		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, before writing
		/// anything. buffer and usedSize are updated only on success, so after a failure usedSize
		/// keeps the caller's value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null ||  buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// 0 means latest, and a version newer than this class is clamped down. With both
			// constants at 1, cutVer = 5 becomes 1 and then passes the BASEVERSION check.
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < CSNotifyAssistMove.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
            // Wire order is iActorID (4 bytes), cStatus (1), iSpeed (4), dwTmSec (4), dwTmMSec
            // (4), nPosition, nPathLen (1), then nPathLen points. unpack and load read in the same
            // order, so any change has to be made in all three.
            iRet = destBuf.writeInt32((Int32)iActorID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt8((SByte)cStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeInt32((Int32)iSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32((UInt32)dwTmSec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = destBuf.writeUInt32((UInt32)dwTmMSec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = nPosition.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The count byte is written before it is compared with MAX, so on REFER_SURPASS_COUNT
            // the buffer already holds every field up to and including it.
            iRet = destBuf.writeUInt8((byte)nPathLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (CSNotifyAssistMove.MAX < nPathLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Stops before indexing past the end of an nPath that was replaced by a shorter array.
            if (nPath.Length < nPathLen)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only the first nPathLen points are written. With nPathLen = 3, the output ends after
            // nPath[2] and slots 3 to 9 are not sent.
            for (int i0 = 0; i0 < this.nPathLen; ++i0) {
                iRet = this.nPath[i0].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

			return iRet;
		}

		/// <summary>
		/// Same argument checks as pack. usedSize is set from the read buffer even when unpacking
		/// fails, so it shows how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < CSNotifyAssistMove.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
            iRet = srcBuf.readInt32(ref iActorID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt8(ref cStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwTmSec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwTmMSec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = nPosition.unpack(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // nPathLen is stored in the field before the MAX check. A rejected count such as 12
            // therefore stays in nPathLen after the error return.
            iRet = srcBuf.readUInt8(ref nPathLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (CSNotifyAssistMove.MAX < nPathLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Grows the array to exactly nPathLen only when it is too short. With the default ten
            // slots and nPathLen at most MAX, this branch is skipped.
            if (this.nPath.Length < nPathLen)
            {
                this.nPath = new Point2D[nPathLen];
                for(int i = 0; i < nPathLen; ++i )
                {
                    this.nPath[i] = new Point2D();
                }
            }

            // Reads only nPathLen points. Slots beyond them keep whatever earlier use of the
            // object left there.
            for (int i0 = 0; i0 < this.nPathLen; ++i0) {
                iRet = this.nPath[i0].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

			return iRet;
		}

		/// <summary>
		/// Same wrapper as the byte[] unpack, but it leads into the fixed ten-point layout read by
		/// load.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Unlike unpack, load calls disableEndian on srcBuf before reading any field.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < CSNotifyAssistMove.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
            iRet = srcBuf.readInt32(ref iActorID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt8(ref cStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref iSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwTmSec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref dwTmMSec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = nPosition.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Unlike unpack, nPathLen is not compared with MAX here, because the loop below
            // ignores it and reads a fixed count.
            iRet = srcBuf.readUInt8(ref nPathLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Makes sure ten slots exist, since every one of them is read below.
            if (this.nPath.Length < CSNotifyAssistMove.MAX)
            {
                this.nPath = new Point2D[CSNotifyAssistMove.MAX];
                for(int i = 0; i < CSNotifyAssistMove.MAX; ++i )
                {
                    this.nPath[i] = new Point2D();
                }
            }

            // Always reads MAX points, whatever nPathLen says. With nPathLen = 3, all ten points
            // are still consumed from the buffer and stored in nPath.
            for (int i0 = 0; i0 < CSNotifyAssistMove.MAX; ++i0) {
                iRet = this.nPath[i0].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

			return iRet;
		}

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and returns its text through buffer, even when
        /// rendering stopped on an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
		/// <summary>
		/// Prints each field with a bracketed label, in wire order. cStatus uses the format
		/// 0x{0:x2}, so a value of -1 prints as 0xff.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActorID]", "{0:d}", iActorID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[cStatus]", "0x{0:x2}", cStatus);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSpeed]", "{0:d}", iSpeed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTmSec]", "{0:d}", dwTmSec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTmMSec]", "{0:d}", dwTmMSec);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Prints the nPosition label, then the point one indent level deeper. A negative
            // indent is passed through unchanged: indent 2 gives the child 3, but -1 stays -1.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPosition]", true);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            if (0 > indent)
            {
                iRet = nPosition.visualize(ref destBuf, indent, separator);
            }
            else
            {
                iRet = nPosition.visualize(ref destBuf, indent + 1, separator);
            }
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPathLen]", "{0:d}", nPathLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            // Once nPathLen has been printed, a count above MAX ends rendering with
            // REFER_SURPASS_COUNT before any path point is shown.
            if (CSNotifyAssistMove.MAX < nPathLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i0 = 0; i0 < this.nPathLen; ++i0)
            {
                // Null slots are skipped, so the printed indices can have gaps.
                if (nPath[i0] == null)
                {
                    continue;
                }

                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPath]", i0, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // Same nesting rule as for nPosition: points go one level deeper unless indent is
                // negative.
                if (0 > indent)
                {
                    iRet = nPath[i0].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = nPath[i0].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

			return iRet;
		}

		/// <summary>
		/// Checks only the array length and size before wrapping it, then returns whatever the
		/// TdrReadBuf overload returns.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

        /// <summary>
        /// Ignores srcBuf and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving sizeInfo
        /// untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
        }
    }
}
