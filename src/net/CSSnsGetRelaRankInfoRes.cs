/*
 * Carries a ranked list of up to ten friend nodes plus five short counters, and converts it to and
 * from TDR byte buffers and a text dump; a size query is also offered but never answers. There are
 * two wire layouts. pack and unpack write or read three int16 headers, then exactly iRelaFriendCnt
 * nodes, then two trailing int16 values. load reads the same headers, then all ten nodes in the
 * fixed-width form of CSSnsRelaFriendNode.load. Each node is handled by CSSnsRelaFriendNode with
 * the same clamped cutVer, and every method stops at the first non-zero TdrError code, leaving any
 * fields read so far already overwritten.
 */
namespace net {
	public class CSSnsGetRelaRankInfoRes : IPackable, IUnpackable, tsf4g_csharp_interface {
		/// <summary>
		/// Fills all ten slots with fresh nodes, each with its own full-size byte arrays, so pack
		/// and unpack can index any entry below a valid count.
		/// </summary>
		public CSSnsGetRelaRankInfoRes() {
			this.astRelaFriendInfo = new CSSnsRelaFriendNode[(uint)10];
			for (int i = 0; i < 10; i++) {
				this.astRelaFriendInfo[i] = new CSSnsRelaFriendNode();
			}
		}
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
		public short iStartIdx;
		public short iReqRankNum;
		/// <summary>
		/// Number of leading astRelaFriendInfo entries that pack, unpack and visualize process;
		/// each of them accepts only 0 to 10. load reads this value but does not use it to bound
		/// its node loop.
		/// </summary>
		public short iRelaFriendCnt;
		public CSSnsRelaFriendNode[] astRelaFriendInfo;
		public short iTodayRecivedGiftCnt;
		public short iTotalCanReceiveGiftCnt;

		/// <summary>
		/// Reports success without touching any field; the defaults come from the constructor.
		/// </summary>
		public TdrError.ErrorType construct() {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Wraps buffer in a TdrWriteBuf limited to size bytes. buffer is reassigned from the write
		/// buffer's start, and usedSize is set, only on success, so after a failure the caller
		/// still holds its previous usedSize.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

			if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Version clamp: 0 or anything above CURRVERSION becomes CURRVERSION, so cutVer 0 and
			// cutVer 7 both turn into 1. With both constants at 1, the BASEVERSION test below can
			// never fail.
			if ((cutVer == 0) || (CURRVERSION < (uint)cutVer)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > (uint)cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt16(this.iStartIdx);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = destBuf.writeInt16(this.iReqRankNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = destBuf.writeInt16(this.iRelaFriendCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// The count has already been written when these range checks run; a value such as -1
			// or 11 stops packing with the matching error.
			if (0 > this.iRelaFriendCnt) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < this.iRelaFriendCnt) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Rejects a caller-assigned array that is shorter than the count, e.g. length 2 with
			// count 5, before any node is indexed.
			if (this.astRelaFriendInfo.Length < this.iRelaFriendCnt) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Nodes are written back to back with no per-node length, so unpack must walk them in
			// the same order to reach the trailing fields.
			for (int i = 0; i < this.iRelaFriendCnt; i++) {
				iRet = this.astRelaFriendInfo[i].pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}

			// The two gift counters follow the variable-length node list, so their byte position
			// depends on every node's string lengths.
			iRet = destBuf.writeInt16(this.iTodayRecivedGiftCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = destBuf.writeInt16(this.iTotalCanReceiveGiftCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// usedSize is copied from the read buffer even when unpacking fails.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}


		/// <summary>
		/// Reads the layout pack writes and checks the count against the same 0 to 10 range before
		/// any node is touched.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < (uint)cutVer)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > (uint)cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt16(ref this.iStartIdx);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readInt16(ref this.iReqRankNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readInt16(ref this.iRelaFriendCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			if (0 > this.iRelaFriendCnt) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (10 < this.iRelaFriendCnt) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// The array is replaced only when it is shorter than the count, and then with exactly
			// count slots. For example, count 3 on the default 10-slot array reuses slots 0 to 2,
			// and slots 3 to 9 keep whatever they held before.
			if (this.astRelaFriendInfo.Length < (uint)this.iRelaFriendCnt) {
				this.astRelaFriendInfo = new CSSnsRelaFriendNode[(uint)(int)(this.iRelaFriendCnt)];
				for (int i = 0; i < this.iRelaFriendCnt; i++) {
					this.astRelaFriendInfo[i] = new CSSnsRelaFriendNode();
				}
			}
			// Each node consumes its own length-prefixed strings from srcBuf, so a failure in node
			// i leaves nodes 0 to i-1 already overwritten.
			for (int i = 0; i < (int)(this.iRelaFriendCnt); ++i) {
				iRet = this.astRelaFriendInfo[i].unpack(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			iRet = srcBuf.readInt16(ref this.iTodayRecivedGiftCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readInt16(ref this.iTotalCanReceiveGiftCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Fixed-layout reader: disableEndian is called on srcBuf before any read, and the node
		/// loop always runs ten times, whatever iRelaFriendCnt holds. With 732-byte nodes, the
		/// whole record spans 3*2 + 10*732 + 2*2 = 7330 bytes.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) {
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if ((cutVer == 0) || (CURRVERSION < (uint)cutVer)) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > (uint)cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt16(ref this.iStartIdx);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readInt16(ref this.iReqRankNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readInt16(ref this.iRelaFriendCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			// load needs ten slots, so a shorter array is replaced by ten new nodes and its old
			// nodes are dropped.
			if (this.astRelaFriendInfo.Length < 10) {
				this.astRelaFriendInfo = new CSSnsRelaFriendNode[(uint)10];
				for (int i = 0; i < 10; i++) {
					this.astRelaFriendInfo[i] = new CSSnsRelaFriendNode();
				}
			}
			for (int i = 0; i < 10; ++i) {
				iRet = this.astRelaFriendInfo[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			iRet = srcBuf.readInt16(ref this.iTodayRecivedGiftCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = srcBuf.readInt16(ref this.iTotalCanReceiveGiftCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and hands it back in buffer even when an error
		/// cut the dump short.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartIdx]", "{0:d}", this.iStartIdx);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReqRankNum]", "{0:d}", this.iReqRankNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRelaFriendCnt]", "{0:d}", this.iRelaFriendCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			if (0 > this.iRelaFriendCnt) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < this.iRelaFriendCnt) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Null slots are skipped without output; each present node gets an index header from
			// printVariable with i, followed by its own fields.
			for (int i = 0; i < this.iRelaFriendCnt; i++) {
				if (this.astRelaFriendInfo[i] == null) {
					continue;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRelaFriendInfo]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}

				// A negative indent is passed to the node unchanged; zero or more grows by one
				// level for the nested fields.
				if (0 > indent) {
					iRet = this.astRelaFriendInfo[i].visualize(ref destBuf, indent, separator);
				}
				else {
					iRet = this.astRelaFriendInfo[i].visualize(ref destBuf, (int)(indent + 1), separator);
				}
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
					return iRet;
				}
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTodayRecivedGiftCnt]", "{0:d}", this.iTodayRecivedGiftCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalCanReceiveGiftCnt]", "{0:d}", this.iTotalCanReceiveGiftCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Checks size against the buffer, then defers to the overload below, which always answers
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never stores anything in sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) {
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
