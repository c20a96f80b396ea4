/*
 * Serializes four message types to and from a binary stream through the TdrWriteBuf and TdrReadBuf
 * helpers, and renders them as text through TdrVisualBuf. Each type follows the same path: a
 * byte-array wrapper checks the array and size, wraps the array in a buffer object and calls the
 * buffer overload. That overload clamps cutVer against the type's version constants, then writes
 * or reads each field in declaration order and returns the first non-success code. Nested members
 * are handled by their own pack, unpack or load calls at their fixed place in the sequence, so
 * writer and reader must keep the same field order. getSizeInfo always reports that no size info
 * is set.
 */
namespace net
{
		/// <summary>
		/// Notice message laid out on the wire as int32 iResult, uint64 ullLegionGID, int32
		/// iLegionMoney, four single bytes, the nested stBattle, then four int32 values. Leaving
		/// out stBattle, that comes to 4 + 8 + 4 + 4 + 16 = 36 bytes, so a successful pack uses at
		/// least 36 bytes plus whatever stBattle writes.
		/// </summary>
		public class CSNotifySgzManorRobInfo : IPackable, IUnpackable, tsf4g_csharp_interface
		{
			public int iResult;
			public ulong ullLegionGID;
			public int iLegionMoney;
			/// <summary>
			/// These four byte fields are written and read one byte each with writeUInt8 and
			/// readUInt8, and visualize prints them as decimal numbers rather than as true or
			/// false.
			/// </summary>
			public byte bCanApplyRob;
			public byte bHasApply;
			public byte bHasBattle;
			public byte bIsBattleTime;
			/// <summary>
			/// Allocated in the constructor so that pack, unpack, load and visualize can call into
			/// it directly. Its bytes sit between bIsBattleTime and iEnterSgzMapErr in the stream.
			/// </summary>
			public SgzManorRobBattleInfo stBattle;
			public int iEnterSgzMapErr;
			public int iMinManorLevel;
			public int iMinOpenDay;
			public int iBattleTime;
			/// <summary>
			/// BASEVERSION and CURRVERSION set the range of cutVer that pack, unpack and load
			/// accept. Both are 1 here, so every accepted call handles the same full list of
			/// fields.
			/// </summary>
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
			/// <summary>
			/// Returns success without touching any field, so it does not reset a reused instance.
			/// Values left by an earlier unpack or load stay in place.
			/// </summary>
			public TdrError.ErrorType construct()
			{
				TdrError.ErrorType V_RET_11_ = TdrError.ErrorType.TDR_NO_ERROR;
				return V_RET_11_;
			}
			public CSNotifySgzManorRobInfo()
			{
				this.stBattle = new SgzManorRobBattleInfo();
			}
			/// <summary>
			/// Rejects a null or empty array, or a size larger than the array, before any write
			/// buffer is created. Example: a 64-byte array with size 64 passes, while size 65
			/// returns TDR_ERR_INVALID_BUFFER_PARAMETER and nothing is written.
			/// </summary>
			public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrWriteBuf S_pkg_32 = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType V_RET_10_;
				V_RET_10_ = this.pack(ref S_pkg_32, cutVer);
				if ((V_RET_10_ == TdrError.ErrorType.TDR_NO_ERROR))
				{
					// buffer and usedSize are assigned only when packing succeeded, so after a
					// failure the caller's usedSize keeps its earlier value. On success the
					// caller's buffer reference is replaced by what getBeginPtr returns.
					buffer = S_pkg_32.getBeginPtr();
					usedSize = S_pkg_32.getUsedSize();
				}
				return V_RET_10_;
			}
			/// <summary>
			/// Writes every field in fixed order and returns as soon as a write reports an error.
			/// Nothing here undoes the fields already written, so a failed call can leave a partial
			/// message in destBuf.
			/// </summary>
			public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType V_RET_10_;
				V_RET_10_ = TdrError.ErrorType.TDR_NO_ERROR;
				// cutVer 0 means the current version, and any value above CURRVERSION is clamped
				// down to it. For example, 0 becomes 1, 5 becomes 1, and 1 stays 1.
				if ((((cutVer == 0u)) || (net.CSNotifySgzManorRobInfo.CURRVERSION < cutVer)))
				{
					cutVer = net.CSNotifySgzManorRobInfo.CURRVERSION;
				}
				// With both constants at 1, the clamp above always leaves cutVer at 1, so this
				// branch can only be reached once the constants differ. A cutVer below BASEVERSION
				// then returns TDR_ERR_CUTVER_TOO_SMALL before any byte is written.
				if ((net.CSNotifySgzManorRobInfo.BASEVERSION > cutVer))
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				V_RET_10_ = destBuf.writeInt32(this.iResult);
				if ((V_RET_10_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_10_;
				}
				V_RET_10_ = destBuf.writeUInt64(this.ullLegionGID);
				if ((V_RET_10_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_10_;
				}
				V_RET_10_ = destBuf.writeInt32(this.iLegionMoney);
				if ((V_RET_10_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_10_;
				}
				V_RET_10_ = destBuf.writeUInt8(this.bCanApplyRob);
				if ((V_RET_10_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_10_;
				}
				V_RET_10_ = destBuf.writeUInt8(this.bHasApply);
				if ((V_RET_10_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_10_;
				}
				V_RET_10_ = destBuf.writeUInt8(this.bHasBattle);
				if ((V_RET_10_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_10_;
				}
				V_RET_10_ = destBuf.writeUInt8(this.bIsBattleTime);
				if ((V_RET_10_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_10_;
				}
				// The nested struct gets the already clamped cutVer, not the caller's raw value.
				// It sees 1 even when the caller passed 0.
				V_RET_10_ = this.stBattle.pack(ref destBuf, cutVer);
				if ((V_RET_10_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_10_;
				}
				// The four trailing int32 values come after the nested struct. If stBattle's
				// packed size changes, every one of them shifts position in the stream.
				V_RET_10_ = destBuf.writeInt32(this.iEnterSgzMapErr);
				if ((V_RET_10_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_10_;
				}
				V_RET_10_ = destBuf.writeInt32(this.iMinManorLevel);
				if ((V_RET_10_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_10_;
				}
				V_RET_10_ = destBuf.writeInt32(this.iMinOpenDay);
				if ((V_RET_10_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_10_;
				}
				V_RET_10_ = destBuf.writeInt32(this.iBattleTime);
				if ((V_RET_10_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_10_;
				}
				return V_RET_10_;
			}
			/// <summary>
			/// Applies the same array and size checks as pack. Unlike pack, usedSize is assigned
			/// whether decoding succeeded or not, so after a failure it holds whatever the read
			/// buffer reports as used up to that point.
			/// </summary>
			public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf S_pkg_33 = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType V_RET_9_;
				V_RET_9_ = this.unpack(ref S_pkg_33, cutVer);
				usedSize = S_pkg_33.getUsedSize();
				return V_RET_9_;
			}
			/// <summary>
			/// Reads the fields back in exactly the order pack writes them, overwriting this
			/// instance in place. On an error, the fields already read hold new values and the
			/// later ones keep their old values, so a failed unpack can leave a mix of both.
			/// </summary>
			public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
			{
				TdrError.ErrorType V_RET_9_;
				V_RET_9_ = TdrError.ErrorType.TDR_NO_ERROR;
				if ((((cutVer == 0u)) || (net.CSNotifySgzManorRobInfo.CURRVERSION < cutVer)))
				{
					cutVer = net.CSNotifySgzManorRobInfo.CURRVERSION;
				}
				if ((net.CSNotifySgzManorRobInfo.BASEVERSION > cutVer))
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				V_RET_9_ = srcBuf.readInt32(ref this.iResult);
				if ((V_RET_9_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_9_;
				}
				V_RET_9_ = srcBuf.readUInt64(ref this.ullLegionGID);
				if ((V_RET_9_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_9_;
				}
				V_RET_9_ = srcBuf.readInt32(ref this.iLegionMoney);
				if ((V_RET_9_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_9_;
				}
				V_RET_9_ = srcBuf.readUInt8(ref this.bCanApplyRob);
				if ((V_RET_9_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_9_;
				}
				V_RET_9_ = srcBuf.readUInt8(ref this.bHasApply);
				if ((V_RET_9_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_9_;
				}
				V_RET_9_ = srcBuf.readUInt8(ref this.bHasBattle);
				if ((V_RET_9_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_9_;
				}
				V_RET_9_ = srcBuf.readUInt8(ref this.bIsBattleTime);
				if ((V_RET_9_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_9_;
				}
				// stBattle is decoded into the object the constructor allocated rather than into a
				// new instance. Any reference to it held elsewhere sees the new values.
				V_RET_9_ = this.stBattle.unpack(ref srcBuf, cutVer);
				if ((V_RET_9_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_9_;
				}
				V_RET_9_ = srcBuf.readInt32(ref this.iEnterSgzMapErr);
				if ((V_RET_9_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_9_;
				}
				V_RET_9_ = srcBuf.readInt32(ref this.iMinManorLevel);
				if ((V_RET_9_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_9_;
				}
				V_RET_9_ = srcBuf.readInt32(ref this.iMinOpenDay);
				if ((V_RET_9_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_9_;
				}
				V_RET_9_ = srcBuf.readInt32(ref this.iBattleTime);
				if ((V_RET_9_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_9_;
				}
				return V_RET_9_;
			}
			/// <summary>
			/// Mirrors the unpack wrapper, including assigning usedSize on failure. The only
			/// difference is the buffer overload it calls.
			/// </summary>
			public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf S_pkg_35 = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType V_RET_8_;
				V_RET_8_ = this.load(ref S_pkg_35, cutVer);
				usedSize = S_pkg_35.getUsedSize();
				return V_RET_8_;
			}
			public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
			{
				// Calling disableEndian on the read buffer before anything is read is the step
				// that sets load apart from unpack. The field order and the error handling are the
				// same as in unpack.
				srcBuf.disableEndian();
				TdrError.ErrorType V_RET_8_;
				V_RET_8_ = TdrError.ErrorType.TDR_NO_ERROR;
				if ((((cutVer == 0u)) || (net.CSNotifySgzManorRobInfo.CURRVERSION < cutVer)))
				{
					cutVer = net.CSNotifySgzManorRobInfo.CURRVERSION;
				}
				if ((net.CSNotifySgzManorRobInfo.BASEVERSION > cutVer))
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				V_RET_8_ = srcBuf.readInt32(ref this.iResult);
				if ((V_RET_8_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_8_;
				}
				V_RET_8_ = srcBuf.readUInt64(ref this.ullLegionGID);
				if ((V_RET_8_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_8_;
				}
				V_RET_8_ = srcBuf.readInt32(ref this.iLegionMoney);
				if ((V_RET_8_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_8_;
				}
				V_RET_8_ = srcBuf.readUInt8(ref this.bCanApplyRob);
				if ((V_RET_8_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_8_;
				}
				V_RET_8_ = srcBuf.readUInt8(ref this.bHasApply);
				if ((V_RET_8_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_8_;
				}
				V_RET_8_ = srcBuf.readUInt8(ref this.bHasBattle);
				if ((V_RET_8_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_8_;
				}
				V_RET_8_ = srcBuf.readUInt8(ref this.bIsBattleTime);
				if ((V_RET_8_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_8_;
				}
				// The nested struct is read with its own load rather than unpack, which keeps the
				// load path consistent all the way down.
				V_RET_8_ = this.stBattle.load(ref srcBuf, cutVer);
				if ((V_RET_8_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_8_;
				}
				V_RET_8_ = srcBuf.readInt32(ref this.iEnterSgzMapErr);
				if ((V_RET_8_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_8_;
				}
				V_RET_8_ = srcBuf.readInt32(ref this.iMinManorLevel);
				if ((V_RET_8_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_8_;
				}
				V_RET_8_ = srcBuf.readInt32(ref this.iMinOpenDay);
				if ((V_RET_8_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_8_;
				}
				V_RET_8_ = srcBuf.readInt32(ref this.iBattleTime);
				if ((V_RET_8_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_8_;
				}
				return V_RET_8_;
			}
			/// <summary>
			/// Creates a fresh TdrVisualBuf on every call and copies its text into buffer even when
			/// a field failed to print. On error, buffer may hold only part of the output.
			/// </summary>
			public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
			{
				TdrVisualBuf S_pkg_30 = new TdrVisualBuf();
				TdrError.ErrorType V_RET_7_;
				V_RET_7_ = this.visualize(ref S_pkg_30, indent, separator);
				buffer = S_pkg_30.getVisualBuf();
				return V_RET_7_;
			}
			/// <summary>
			/// Prints each scalar as "[name]" with the "{0:d}" decimal format, in the same order as
			/// the wire layout, and stops at the first error.
			/// </summary>
			public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
			{
				TdrError.ErrorType V_RET_7_;
				V_RET_7_ = TdrError.ErrorType.TDR_NO_ERROR;
				V_RET_7_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", new object[] {
					                                                                                                         this.iResult
				                                                                                                        });
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				V_RET_7_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLegionGID]", "{0:d}", new object[] {
					                                                                                                            this.ullLegionGID
				                                                                                                           });
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				V_RET_7_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLegionMoney]", "{0:d}", new object[] {
					                                                                                                           this.iLegionMoney
				                                                                                                          });
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				V_RET_7_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCanApplyRob]", "{0:d}", new object[] {
					                                                                                                          this.bCanApplyRob
				                                                                                                         });
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				V_RET_7_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasApply]", "{0:d}", new object[] {
					                                                                                                       this.bHasApply
				                                                                                                      });
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				V_RET_7_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasBattle]", "{0:d}", new object[] {
					                                                                                                       this.bHasBattle
				                                                                                                      });
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				V_RET_7_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsBattleTime]", "{0:d}", new object[] {
					                                                                                                           this.bIsBattleTime
				                                                                                                          });
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				// This overload of printVariable, called with true, emits only the stBattle label.
				// The nested fields come from the visualize call below.
				V_RET_7_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBattle]", true);
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				// A non-negative indent is raised by one for the child, so indent 0 gives the
				// nested fields indent 1. A negative indent, such as -1, is passed through
				// unchanged.
				if ((0 > indent))
				{
					V_RET_7_ = this.stBattle.visualize(ref destBuf, indent, separator);
				}
				else
				{
					V_RET_7_ = this.stBattle.visualize(ref destBuf, (indent + 1), separator);
				}
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				V_RET_7_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnterSgzMapErr]", "{0:d}", new object[] {
					                                                                                                              this.iEnterSgzMapErr
				                                                                                                             });
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				V_RET_7_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMinManorLevel]", "{0:d}", new object[] {
					                                                                                                            this.iMinManorLevel
				                                                                                                           });
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				V_RET_7_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMinOpenDay]", "{0:d}", new object[] {
					                                                                                                       this.iMinOpenDay
				                                                                                                      });
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				V_RET_7_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleTime]", "{0:d}", new object[] {
					                                                                                                         this.iBattleTime
				                                                                                                        });
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				return V_RET_7_;
			}
			/// <summary>
			/// Checks for an empty array and an out-of-range size, but the overload it calls never
			/// reads the data. The result is therefore either TDR_ERR_INVALID_BUFFER_PARAMETER or
			/// TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never written.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if (((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf S_pkg_31 = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType V_RET_6_;
				V_RET_6_ = this.getSizeInfo(S_pkg_31, ref sizeInfo);
				return V_RET_6_;
			}
			/// <summary>
			/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so this type
			/// cannot supply a message length ahead of decoding.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}
	
	
	
	
		/// <summary>
		/// Request whose entire payload is one int32, iPlaceHolder, so a successful pack produces 4
		/// bytes and unpack or load reads 4 bytes.
		/// </summary>
		public class CSReqApplySgzManorRob : IPackable, IUnpackable, tsf4g_csharp_interface
		{
			/// <summary>
			/// The only serialized field. Within this type it is touched only by pack, unpack, load
			/// and visualize.
			/// </summary>
			public int iPlaceHolder;
			/// <summary>
			/// Both versions are 1, so the cutVer clamp always settles on 1 and the single field is
			/// always included.
			/// </summary>
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
			/// <summary>
			/// Returns success and leaves iPlaceHolder unchanged.
			/// </summary>
			public TdrError.ErrorType construct()
			{
				TdrError.ErrorType V_RET_5_ = TdrError.ErrorType.TDR_NO_ERROR;
				return V_RET_5_;
			}
			/// <summary>
			/// There is no nested member to allocate, so iPlaceHolder starts at the int default of
			/// 0.
			/// </summary>
			public CSReqApplySgzManorRob()
			{
			}
			/// <summary>
			/// Example: a 4-byte array with size 4 passes the checks, while an empty array or a
			/// size of 5 returns TDR_ERR_INVALID_BUFFER_PARAMETER. buffer and usedSize change only
			/// on success.
			/// </summary>
			public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrWriteBuf S_pkg_88 = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType V_RET_4_;
				V_RET_4_ = this.pack(ref S_pkg_88, cutVer);
				if ((V_RET_4_ == TdrError.ErrorType.TDR_NO_ERROR))
				{
					buffer = S_pkg_88.getBeginPtr();
					usedSize = S_pkg_88.getUsedSize();
				}
				return V_RET_4_;
			}
			/// <summary>
			/// cutVer is clamped here exactly as in the larger messages, even though only one field
			/// follows. Any error code from writeInt32 is returned as is.
			/// </summary>
			public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType V_RET_4_;
				V_RET_4_ = TdrError.ErrorType.TDR_NO_ERROR;
				if ((((cutVer == 0u)) || (net.CSReqApplySgzManorRob.CURRVERSION < cutVer)))
				{
					cutVer = net.CSReqApplySgzManorRob.CURRVERSION;
				}
				if ((net.CSReqApplySgzManorRob.BASEVERSION > cutVer))
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				V_RET_4_ = destBuf.writeInt32(this.iPlaceHolder);
				if ((V_RET_4_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_4_;
				}
				return V_RET_4_;
			}
			/// <summary>
			/// usedSize is assigned even when decoding fails, matching the other unpack wrappers in
			/// this file.
			/// </summary>
			public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf S_pkg_89 = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType V_RET_3_;
				V_RET_3_ = this.unpack(ref S_pkg_89, cutVer);
				usedSize = S_pkg_89.getUsedSize();
				return V_RET_3_;
			}
			/// <summary>
			/// Reads the single int32 into iPlaceHolder, overwriting the previous value only if the
			/// read succeeds far enough to assign it.
			/// </summary>
			public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
			{
				TdrError.ErrorType V_RET_3_;
				V_RET_3_ = TdrError.ErrorType.TDR_NO_ERROR;
				if ((((cutVer == 0u)) || (net.CSReqApplySgzManorRob.CURRVERSION < cutVer)))
				{
					cutVer = net.CSReqApplySgzManorRob.CURRVERSION;
				}
				if ((net.CSReqApplySgzManorRob.BASEVERSION > cutVer))
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				V_RET_3_ = srcBuf.readInt32(ref this.iPlaceHolder);
				if ((V_RET_3_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_3_;
				}
				return V_RET_3_;
			}
			/// <summary>
			/// Same checks and usedSize behaviour as the unpack wrapper, but it routes through the
			/// load overload.
			/// </summary>
			public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf S_pkg_90 = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType V_RET_2_;
				V_RET_2_ = this.load(ref S_pkg_90, cutVer);
				usedSize = S_pkg_90.getUsedSize();
				return V_RET_2_;
			}
			public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
			{
				// disableEndian runs before the version check, so the read buffer is changed even
				// when the call then returns TDR_ERR_CUTVER_TOO_SMALL.
				srcBuf.disableEndian();
				TdrError.ErrorType V_RET_2_;
				V_RET_2_ = TdrError.ErrorType.TDR_NO_ERROR;
				if ((((cutVer == 0u)) || (net.CSReqApplySgzManorRob.CURRVERSION < cutVer)))
				{
					cutVer = net.CSReqApplySgzManorRob.CURRVERSION;
				}
				if ((net.CSReqApplySgzManorRob.BASEVERSION > cutVer))
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				V_RET_2_ = srcBuf.readInt32(ref this.iPlaceHolder);
				if ((V_RET_2_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_2_;
				}
				return V_RET_2_;
			}
			/// <summary>
			/// A new TdrVisualBuf is built for each call, and its text replaces whatever the
			/// caller's string held.
			/// </summary>
			public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
			{
				TdrVisualBuf S_pkg_86 = new TdrVisualBuf();
				TdrError.ErrorType V_RET_;
				V_RET_ = this.visualize(ref S_pkg_86, indent, separator);
				buffer = S_pkg_86.getVisualBuf();
				return V_RET_;
			}
			public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
			{
				TdrError.ErrorType V_RET_;
				V_RET_ = TdrError.ErrorType.TDR_NO_ERROR;
				// Prints "[iPlaceHolder]" in decimal at the given indent. This is the whole text
				// form of the message.
				V_RET_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlaceHolder]", "{0:d}", new object[] {
					                                                                                                       this.iPlaceHolder
				                                                                                                      });
				if ((V_RET_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_;
				}
				return V_RET_;
			}
			/// <summary>
			/// Only the empty-array and size checks run here. After them, the call always ends in
			/// the fixed TDR_ERR_HAVE_NOT_SET_SIZEINFO result below.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if (((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf S_pkg_87 = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType V_RET_1_;
				V_RET_1_ = this.getSizeInfo(S_pkg_87, ref sizeInfo);
				return V_RET_1_;
			}
			/// <summary>
			/// Never inspects srcBuf or sets sizeInfo.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}
	
	
	
	
		/// <summary>
		/// A separate request type with the same single-int32 layout as CSReqApplySgzManorRob. With
		/// equal iPlaceHolder values their packed bytes are identical, so the bytes alone do not
		/// tell the two apart.
		/// </summary>
		public class CSReqEnterSgzManorRob : IPackable, IUnpackable, tsf4g_csharp_interface
		{
			/// <summary>
			/// The only field on the wire, occupying 4 bytes.
			/// </summary>
			public int iPlaceHolder;
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
			/// <summary>
			/// Returns success without resetting iPlaceHolder.
			/// </summary>
			public TdrError.ErrorType construct()
			{
				TdrError.ErrorType V_RET_5_ = TdrError.ErrorType.TDR_NO_ERROR;
				return V_RET_5_;
			}
			public CSReqEnterSgzManorRob()
			{
			}
			/// <summary>
			/// Rejects a null or empty array or an oversized size. On success it replaces buffer
			/// with getBeginPtr's result and sets usedSize.
			/// </summary>
			public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrWriteBuf S_pkg_80 = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType V_RET_4_;
				V_RET_4_ = this.pack(ref S_pkg_80, cutVer);
				if ((V_RET_4_ == TdrError.ErrorType.TDR_NO_ERROR))
				{
					buffer = S_pkg_80.getBeginPtr();
					usedSize = S_pkg_80.getUsedSize();
				}
				return V_RET_4_;
			}
			/// <summary>
			/// Clamps cutVer (0 or anything above 1 becomes 1), then writes iPlaceHolder and
			/// returns that write's result.
			/// </summary>
			public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType V_RET_4_;
				V_RET_4_ = TdrError.ErrorType.TDR_NO_ERROR;
				if ((((cutVer == 0u)) || (net.CSReqEnterSgzManorRob.CURRVERSION < cutVer)))
				{
					cutVer = net.CSReqEnterSgzManorRob.CURRVERSION;
				}
				if ((net.CSReqEnterSgzManorRob.BASEVERSION > cutVer))
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				V_RET_4_ = destBuf.writeInt32(this.iPlaceHolder);
				if ((V_RET_4_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_4_;
				}
				return V_RET_4_;
			}
			/// <summary>
			/// usedSize is set from the read buffer regardless of the result.
			/// </summary>
			public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf S_pkg_81 = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType V_RET_3_;
				V_RET_3_ = this.unpack(ref S_pkg_81, cutVer);
				usedSize = S_pkg_81.getUsedSize();
				return V_RET_3_;
			}
			/// <summary>
			/// Reads iPlaceHolder after the same cutVer clamp used by pack. A cutVer of 7 is
			/// treated as 1, not rejected.
			/// </summary>
			public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
			{
				TdrError.ErrorType V_RET_3_;
				V_RET_3_ = TdrError.ErrorType.TDR_NO_ERROR;
				if ((((cutVer == 0u)) || (net.CSReqEnterSgzManorRob.CURRVERSION < cutVer)))
				{
					cutVer = net.CSReqEnterSgzManorRob.CURRVERSION;
				}
				if ((net.CSReqEnterSgzManorRob.BASEVERSION > cutVer))
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				V_RET_3_ = srcBuf.readInt32(ref this.iPlaceHolder);
				if ((V_RET_3_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_3_;
				}
				return V_RET_3_;
			}
			/// <summary>
			/// Delegates to the load overload after the usual array and size checks, then reports
			/// usedSize.
			/// </summary>
			public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf S_pkg_82 = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType V_RET_2_;
				V_RET_2_ = this.load(ref S_pkg_82, cutVer);
				usedSize = S_pkg_82.getUsedSize();
				return V_RET_2_;
			}
			public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
			{
				// Turning endian handling off on srcBuf is the only step that distinguishes this
				// from unpack.
				srcBuf.disableEndian();
				TdrError.ErrorType V_RET_2_;
				V_RET_2_ = TdrError.ErrorType.TDR_NO_ERROR;
				if ((((cutVer == 0u)) || (net.CSReqEnterSgzManorRob.CURRVERSION < cutVer)))
				{
					cutVer = net.CSReqEnterSgzManorRob.CURRVERSION;
				}
				if ((net.CSReqEnterSgzManorRob.BASEVERSION > cutVer))
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				V_RET_2_ = srcBuf.readInt32(ref this.iPlaceHolder);
				if ((V_RET_2_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_2_;
				}
				return V_RET_2_;
			}
			/// <summary>
			/// Returns the rendered text through buffer even if printing failed partway.
			/// </summary>
			public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
			{
				TdrVisualBuf S_pkg_78 = new TdrVisualBuf();
				TdrError.ErrorType V_RET_;
				V_RET_ = this.visualize(ref S_pkg_78, indent, separator);
				buffer = S_pkg_78.getVisualBuf();
				return V_RET_;
			}
			public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
			{
				TdrError.ErrorType V_RET_;
				V_RET_ = TdrError.ErrorType.TDR_NO_ERROR;
				// Decimal output of the single field, labelled "[iPlaceHolder]".
				V_RET_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlaceHolder]", "{0:d}", new object[] {
					                                                                                                       this.iPlaceHolder
				                                                                                                      });
				if ((V_RET_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_;
				}
				return V_RET_;
			}
			/// <summary>
			/// The result is either the buffer-parameter error or the fixed not-set code from the
			/// overload below.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if (((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf S_pkg_79 = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType V_RET_1_;
				V_RET_1_ = this.getSizeInfo(S_pkg_79, ref sizeInfo);
				return V_RET_1_;
			}
			/// <summary>
			/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}
	
	
	
	
		/// <summary>
		/// Status notice laid out as int32 iStatus, int32 iBattleStartTm, int32 iBattleEndTm (12
		/// bytes), then stAttacker and then stDefencer, each packed by its own methods.
		/// </summary>
		public class CSNotifyManorRobStatus : IPackable, IUnpackable, tsf4g_csharp_interface
		{
			public int iStatus;
			/// <summary>
			/// Both times are plain int32 values. Nothing here checks that the start comes before
			/// the end or that either is positive.
			/// </summary>
			public int iBattleStartTm;
			public int iBattleEndTm;
			/// <summary>
			/// Attacker always comes before defender on the wire. Swapping the two calls in pack
			/// but not in unpack and load would swap their contents on the reading side.
			/// </summary>
			public CSSgzCityLegionBrief stAttacker;
			public CSSgzCityLegionBrief stDefencer;
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
			/// <summary>
			/// Returns success and leaves both nested briefs and all scalars as they are.
			/// </summary>
			public TdrError.ErrorType construct()
			{
				TdrError.ErrorType V_RET_11_ = TdrError.ErrorType.TDR_NO_ERROR;
				return V_RET_11_;
			}
			/// <summary>
			/// Both briefs are allocated up front so the nested pack, unpack, load and visualize
			/// calls always have an object to work on.
			/// </summary>
			public CSNotifyManorRobStatus()
			{
				this.stAttacker = new CSSgzCityLegionBrief();
				this.stDefencer = new CSSgzCityLegionBrief();
			}
			/// <summary>
			/// Same checks as the other pack wrappers. A size larger than the array, such as 20 for
			/// a 16-byte array, fails before anything is written.
			/// </summary>
			public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrWriteBuf S_pkg_96 = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType V_RET_10_;
				V_RET_10_ = this.pack(ref S_pkg_96, cutVer);
				if ((V_RET_10_ == TdrError.ErrorType.TDR_NO_ERROR))
				{
					buffer = S_pkg_96.getBeginPtr();
					usedSize = S_pkg_96.getUsedSize();
				}
				return V_RET_10_;
			}
			/// <summary>
			/// Writes the three scalars and then the two nested briefs, returning the first error.
			/// Bytes already written are not rolled back.
			/// </summary>
			public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
			{
				TdrError.ErrorType V_RET_10_;
				V_RET_10_ = TdrError.ErrorType.TDR_NO_ERROR;
				if ((((cutVer == 0u)) || (net.CSNotifyManorRobStatus.CURRVERSION < cutVer)))
				{
					cutVer = net.CSNotifyManorRobStatus.CURRVERSION;
				}
				if ((net.CSNotifyManorRobStatus.BASEVERSION > cutVer))
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				V_RET_10_ = destBuf.writeInt32(this.iStatus);
				if ((V_RET_10_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_10_;
				}
				V_RET_10_ = destBuf.writeInt32(this.iBattleStartTm);
				if ((V_RET_10_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_10_;
				}
				V_RET_10_ = destBuf.writeInt32(this.iBattleEndTm);
				if ((V_RET_10_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_10_;
				}
				// Each brief receives the clamped cutVer, so both are packed at version 1 when the
				// caller passes 0.
				V_RET_10_ = this.stAttacker.pack(ref destBuf, cutVer);
				if ((V_RET_10_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_10_;
				}
				V_RET_10_ = this.stDefencer.pack(ref destBuf, cutVer);
				if ((V_RET_10_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_10_;
				}
				return V_RET_10_;
			}
			/// <summary>
			/// usedSize is assigned after decoding whether or not it succeeded.
			/// </summary>
			public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf S_pkg_97 = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType V_RET_9_;
				V_RET_9_ = this.unpack(ref S_pkg_97, cutVer);
				usedSize = S_pkg_97.getUsedSize();
				return V_RET_9_;
			}
			/// <summary>
			/// Reads in the same order as pack. A failure inside stDefencer leaves the scalars and
			/// stAttacker already updated.
			/// </summary>
			public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
			{
				TdrError.ErrorType V_RET_9_;
				V_RET_9_ = TdrError.ErrorType.TDR_NO_ERROR;
				if ((((cutVer == 0u)) || (net.CSNotifyManorRobStatus.CURRVERSION < cutVer)))
				{
					cutVer = net.CSNotifyManorRobStatus.CURRVERSION;
				}
				if ((net.CSNotifyManorRobStatus.BASEVERSION > cutVer))
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				V_RET_9_ = srcBuf.readInt32(ref this.iStatus);
				if ((V_RET_9_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_9_;
				}
				V_RET_9_ = srcBuf.readInt32(ref this.iBattleStartTm);
				if ((V_RET_9_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_9_;
				}
				V_RET_9_ = srcBuf.readInt32(ref this.iBattleEndTm);
				if ((V_RET_9_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_9_;
				}
				// Both briefs are decoded into the instances made by the constructor. The reading
				// order has to match pack exactly.
				V_RET_9_ = this.stAttacker.unpack(ref srcBuf, cutVer);
				if ((V_RET_9_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_9_;
				}
				V_RET_9_ = this.stDefencer.unpack(ref srcBuf, cutVer);
				if ((V_RET_9_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_9_;
				}
				return V_RET_9_;
			}
			/// <summary>
			/// Same checks as unpack, but it calls the load overload.
			/// </summary>
			public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
			{
				if ((((buffer == null) || (buffer.GetLength(0) == 0)) || (size > buffer.GetLength(0))))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf S_pkg_99 = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType V_RET_8_;
				V_RET_8_ = this.load(ref S_pkg_99, cutVer);
				usedSize = S_pkg_99.getUsedSize();
				return V_RET_8_;
			}
			public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
			{
				// disableEndian is applied before the version check and before any read, including
				// the nested loads that follow.
				srcBuf.disableEndian();
				TdrError.ErrorType V_RET_8_;
				V_RET_8_ = TdrError.ErrorType.TDR_NO_ERROR;
				if ((((cutVer == 0u)) || (net.CSNotifyManorRobStatus.CURRVERSION < cutVer)))
				{
					cutVer = net.CSNotifyManorRobStatus.CURRVERSION;
				}
				if ((net.CSNotifyManorRobStatus.BASEVERSION > cutVer))
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				V_RET_8_ = srcBuf.readInt32(ref this.iStatus);
				if ((V_RET_8_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_8_;
				}
				V_RET_8_ = srcBuf.readInt32(ref this.iBattleStartTm);
				if ((V_RET_8_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_8_;
				}
				V_RET_8_ = srcBuf.readInt32(ref this.iBattleEndTm);
				if ((V_RET_8_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_8_;
				}
				// The nested briefs go through load rather than unpack, keeping this path separate
				// from unpack at every level.
				V_RET_8_ = this.stAttacker.load(ref srcBuf, cutVer);
				if ((V_RET_8_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_8_;
				}
				V_RET_8_ = this.stDefencer.load(ref srcBuf, cutVer);
				if ((V_RET_8_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_8_;
				}
				return V_RET_8_;
			}
			/// <summary>
			/// The text is copied into buffer even when the render stops early on an error.
			/// </summary>
			public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
			{
				TdrVisualBuf S_pkg_94 = new TdrVisualBuf();
				TdrError.ErrorType V_RET_7_;
				V_RET_7_ = this.visualize(ref S_pkg_94, indent, separator);
				buffer = S_pkg_94.getVisualBuf();
				return V_RET_7_;
			}
			public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
			{
				TdrError.ErrorType V_RET_7_;
				V_RET_7_ = TdrError.ErrorType.TDR_NO_ERROR;
				// The scalars print in decimal in wire order, before either nested block.
				V_RET_7_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStatus]", "{0:d}", new object[] {
					                                                                                                     this.iStatus
				                                                                                                    });
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				V_RET_7_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleStartTm]", "{0:d}", new object[] {
					                                                                                                            this.iBattleStartTm
				                                                                                                           });
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				V_RET_7_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleEndTm]", "{0:d}", new object[] {
					                                                                                                          this.iBattleEndTm
				                                                                                                         });
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				// Emits only the "[stAttacker]" label. The brief's fields are printed by the
				// nested visualize call that follows.
				V_RET_7_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttacker]", true);
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				// The child indent is one deeper when indent is zero or more, so 2 becomes 3. A
				// negative indent is forwarded as is.
				if ((0 > indent))
				{
					V_RET_7_ = this.stAttacker.visualize(ref destBuf, indent, separator);
				}
				else
				{
					V_RET_7_ = this.stAttacker.visualize(ref destBuf, (indent + 1), separator);
				}
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				// The defender block follows the same label-then-fields pattern as the attacker
				// block, after it in the output.
				V_RET_7_ = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDefencer]", true);
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				// Same indent rule as for stAttacker: a non-negative indent is raised by one, and
				// a negative one is unchanged.
				if ((0 > indent))
				{
					V_RET_7_ = this.stDefencer.visualize(ref destBuf, indent, separator);
				}
				else
				{
					V_RET_7_ = this.stDefencer.visualize(ref destBuf, (indent + 1), separator);
				}
				if ((V_RET_7_ != TdrError.ErrorType.TDR_NO_ERROR))
				{
					return V_RET_7_;
				}
				return V_RET_7_;
			}
			/// <summary>
			/// After the empty-array and size checks, the result can only be the fixed not-set code
			/// below.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
			{
				if (((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}
				TdrReadBuf S_pkg_95 = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType V_RET_6_;
				V_RET_6_ = this.getSizeInfo(S_pkg_95, ref sizeInfo);
				return V_RET_6_;
			}
			/// <summary>
			/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, leaving sizeInfo untouched.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
			{
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}
	}
