/*
 * Converts a record of an actor id, a status byte, a bChangeInCurrMap byte, a speed, a
 * seconds/milliseconds time pair, a position and a path of up to ten points to and from TDR
 * buffers, and renders it as text. Its layout matches CSNotifyAssistMove except for the
 * bChangeInCurrMap byte that follows cStatus. pack and unpack carry only nPathLen path points,
 * while load reads all ten after calling disableEndian on the source. Each byte[] overload checks
 * its arguments, wraps the array and delegates to the buffer overload. Every method returns the
 * first non-success TdrError code it meets and leaves later fields untouched.
 */
using System;
using PType =System.UInt64;
using PSType = System.UInt64;
using net;

namespace net
{
    /// <summary>
    /// Point2D members are packed, unpacked, loaded and visualized through their own methods, with
    /// the caller's cutVer passed on.
    /// </summary>
    public class CSNotifyHeroMove : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public int iActorID; 
        public sbyte cStatus; 
        /// <summary>
        /// Signed byte carried right after cStatus on the wire and printed in hex by visualize; no
        /// method here treats it as anything but a raw value.
        /// </summary>
        public sbyte bChangeInCurrMap; 
        public int iSpeed; 
        public uint dwTmSec; 
        public uint dwTmMSec;
        /// <summary>
        /// Allocated at construction, so every method can call into it without checking for null.
        /// </summary>
        public Point2D nPosition = new Point2D(); 
        /// <summary>
        /// Number of meaningful entries in nPath. The byte type allows up to 255, but pack, unpack
        /// and visualize return REFER_SURPASS_COUNT above MAX.
        /// </summary>
        public byte nPathLen;
        /// <summary>
        /// Ten slots, matching MAX and filled by the constructor. Entries past nPathLen are never
        /// cleared, and unpack or load reallocate only when the array is shorter than they need.
        /// </summary>
        public Point2D[] nPath = new Point2D[10] ; 

        /// <summary>
        /// Bound on nPathLen, and the exact number of points that load reads.
        /// </summary>
        public const uint MAX = 10;
        /// <summary>
        /// pack, unpack and load map a cutVer of 0 or above CURRVERSION to CURRVERSION, then return
        /// TDR_ERR_CUTVER_TOO_SMALL below BASEVERSION.
        /// </summary>
        static readonly public uint BASEVERSION = 1;
        static readonly public uint CURRVERSION = 1;

        /// <summary>
        /// Pre-creates every path slot, so pack and unpack can index them directly.
        /// </summary>
        public CSNotifyHeroMove()
        {
            for (int i = 0; i < CSNotifyHeroMove.MAX; ++i)
            {
                this.nPath[i] = new Point2D();
            }
        }

		/// <summary>
		/// Performs no initialization and always returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;

		}

		/// <summary>
		/// Fails with INVALID_BUFFER_PARAMETER for a null or empty array, or a size beyond its
		/// length. Only a successful pack replaces buffer with the write buffer's start and sets
		/// usedSize.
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
			
			// A cutVer of 0 selects the current version, and a larger one is clamped to it. With
			// both constants at 1, any input ends up as 1.
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < CSNotifyHeroMove.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
            // Field order on the wire: iActorID (4 bytes), cStatus (1), bChangeInCurrMap (1),
            // iSpeed (4), dwTmSec (4), dwTmMSec (4), nPosition, nPathLen (1), then the path
            // points. unpack and load assume this exact sequence.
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

            iRet = destBuf.writeInt8((SByte)bChangeInCurrMap);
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

            // The count is written first and only then compared with MAX, so a count of 11 returns
            // REFER_SURPASS_COUNT after that byte is already in the buffer.
            iRet = destBuf.writeUInt8((byte)nPathLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (CSNotifyHeroMove.MAX < nPathLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // If nPath has been replaced by an array shorter than nPathLen, this returns
            // VAR_ARRAY_CONFLICT instead of indexing past its end.
            if (nPath.Length < nPathLen)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Writes exactly nPathLen points. For nPathLen = 0, nothing follows the count byte.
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
		/// Validates the arguments like pack, but it reports usedSize whether or not unpacking
		/// succeeded, which tells the caller where reading stopped.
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

			if (cutVer < CSNotifyHeroMove.BASEVERSION)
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

            iRet = srcBuf.readInt8(ref bChangeInCurrMap);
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

            // The count lands in nPathLen before it is validated, so after REFER_SURPASS_COUNT the
            // field holds the rejected value.
            iRet = srcBuf.readUInt8(ref nPathLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            if (CSNotifyHeroMove.MAX < nPathLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Reallocates to exactly nPathLen fresh points only when the current array is shorter.
            // With the ten default slots this does not happen for any count that passed the MAX
            // check.
            if (this.nPath.Length < nPathLen)
            {
                this.nPath = new Point2D[nPathLen];
                for(int i = 0; i < nPathLen; ++i )
                {
                    this.nPath[i] = new Point2D();
                }
            }

            // Overwrites only the first nPathLen slots. With nPathLen = 2 after an earlier unpack
            // of 5, slots 2 to 4 still hold the older points.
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
		/// Wrapper for load with the same argument checks as unpack; usedSize is set even on
		/// failure.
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
			// disableEndian is called on srcBuf before any read, which is the first difference
			// from unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < CSNotifyHeroMove.BASEVERSION)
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

            iRet = srcBuf.readInt8(ref bChangeInCurrMap);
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

            // nPathLen is read but not limited here. The path loop below does not depend on it.
            iRet = srcBuf.readUInt8(ref nPathLen);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Guarantees MAX slots, because all of them are read regardless of nPathLen.
            if (this.nPath.Length < CSNotifyHeroMove.MAX)
            {
                this.nPath = new Point2D[CSNotifyHeroMove.MAX];
                for(int i = 0; i < CSNotifyHeroMove.MAX; ++i )
                {
                    this.nPath[i] = new Point2D();
                }
            }

            // Consumes MAX points unconditionally. With nPathLen = 4, ten points are still read,
            // so the input must always contain the full array.
            for (int i0 = 0; i0 < CSNotifyHeroMove.MAX; ++i0) {
                iRet = this.nPath[i0].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

			return iRet;
		}

        /// <summary>
        /// Creates a new TdrVisualBuf per call and returns its text through buffer, even after an
        /// error code.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return iRet;
        }
		/// <summary>
		/// Emits each field on its own labelled line, in the same order as the wire layout. cStatus
		/// and bChangeInCurrMap use two-digit hex, so 5 prints as 0x05.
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

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bChangeInCurrMap]", "0x{0:x2}", bChangeInCurrMap);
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

            // nPosition gets a label line, then its own fields at indent + 1. A negative indent is
            // kept as is rather than incremented.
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
            // Rendering stops with REFER_SURPASS_COUNT once nPathLen exceeds MAX, so none of the
            // path is printed in that case.
            if (CSNotifyHeroMove.MAX < nPathLen)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i0 = 0; i0 < this.nPathLen; ++i0)
            {
                // A null entry is passed over without output, and the next printed index jumps
                // past it.
                if (nPath[i0] == null)
                {
                    continue;
                }

                // Each point is introduced by an [nPath] label carrying its index, then rendered
                // at the same nesting rule as nPosition.
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPath]", i0, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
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
		/// Checks only the array length against size, then returns the result of the TdrReadBuf
		/// overload.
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
        /// Never reads srcBuf and never writes sizeInfo; it always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
        }
    }
}
