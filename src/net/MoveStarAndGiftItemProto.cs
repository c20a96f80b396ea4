/*
 * Defines four message structures: a move-star request and its response, a gift-item notification
 * and an item valid-time record. Each one converts between its public fields and a byte stream
 * through the TDR buffer classes. In every type, the byte-array overloads of pack, unpack and load
 * check the array, wrap it in a TdrWriteBuf or TdrReadBuf and hand off to the buffer overloads.
 * Those clamp the cut version, then write or read the fields one at a time in declaration order
 * and return the first non-success code. Nested ItemPos and CSItemDetail values call the same
 * method on the shared buffer, so one cursor advances through parent and children alike. load
 * differs from unpack by calling disableEndian on the read buffer first, and visualize renders the
 * fields as indented text.
 */
using UnityEngine;

namespace net
{
		/// <summary>
		/// The field order below is the wire order: two ItemPos values, two 64-bit ids, then four
		/// single bytes. The fixed part after the positions is therefore 8 + 8 + 1 + 1 + 1 + 1 = 20
		/// bytes. pack, unpack and load must all walk this sequence identically, so a change to one
		/// of them has to be repeated in the other two.
		/// </summary>
		public class CSReqMoveStar : IPackable , IUnpackable , tsf4g_csharp_interface
		{
				/// <summary>
				/// Written and read before every other field of the request, by delegating to
				/// ItemPos with the shared buffer.
				/// </summary>
				public ItemPos stSrcEquipPos;
				public ItemPos stDestEquipPos;
				/// <summary>
				/// Read and written as an unsigned 64-bit value immediately after both positions.
				/// </summary>
				public ulong ullSrcEquipGID;
				public ulong ullDestEquipGID;
				/// <summary>
				/// This and the three bytes after it travel as unsigned 8-bit values in declaration
				/// order.
				/// </summary>
				public byte bMoveStar;
				public byte bMoveStone;
				public byte bBaoDiFu;
				public byte bFengYin;
				/// <summary>
				/// Both positions are created here, so the nested pack, unpack, load and visualize
				/// calls always have an instance to work on.
				/// </summary>
				public CSReqMoveStar ()
				{
						stSrcEquipPos = new ItemPos ();
						stDestEquipPos = new ItemPos ();
				}

				/// <summary>
				/// With BASEVERSION and CURRVERSION both 1, every cutVer passed to the methods
				/// below becomes 1 after clamping.
				/// </summary>
				public static readonly uint BASEVERSION = 1;
				public static readonly uint CURRVERSION = 1;

				/// <summary>
				/// Touches no fields and always reports success. The field values come from the
				/// constructor and the C# defaults.
				/// </summary>
				public TdrError.ErrorType construct ()
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

						return iRet;
				}


				/// <summary>
				/// Rejects a null or empty array, or a size larger than the array, then packs into
				/// a TdrWriteBuf over the first size bytes. buffer and usedSize are reassigned only
				/// on success, so after a failure the caller's usedSize still holds whatever it
				/// held before.
				/// </summary>
				public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
				{
						if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
								return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
						}

						TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);

						TdrError.ErrorType iRet = this.pack (ref destBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
								buffer = destBuf.getBeginPtr ();
								usedSize = destBuf.getUsedSize ();
						}

						return iRet;
				}

				/// <summary>
				/// Returns at the first failing write. Bytes already written for earlier fields
				/// stay in destBuf.
				/// </summary>
				public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


						// A cutVer of 0 means the current version, and any value above CURRVERSION
						// is capped. Examples: 0 gives 1, 7 gives 1, and 1 stays 1.
						if (0 == cutVer || CURRVERSION < cutVer) {
								cutVer = CURRVERSION;
						}

						// Refuses a cut version older than the oldest layout this type describes.
						if (BASEVERSION > cutVer) {
								return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
						}


						// The position packs itself into the same TdrWriteBuf, so its bytes sit
						// directly in front of the destination position and the ids.
						iRet = this.stSrcEquipPos.pack (ref destBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			
						iRet = this.stDestEquipPos.pack (ref destBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			

						// Source id first, then destination id, matching the read order in unpack
						// and load.
						iRet = destBuf.writeUInt64 (this.ullSrcEquipGID);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = destBuf.writeUInt64 (this.ullDestEquipGID);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						// The four flag bytes follow in the fixed order bMoveStar, bMoveStone,
						// bBaoDiFu, bFengYin.
						iRet = destBuf.writeUInt8 (this.bMoveStar);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = destBuf.writeUInt8 (this.bMoveStone);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = destBuf.writeUInt8 (this.bBaoDiFu);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = destBuf.writeUInt8 (this.bFengYin);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

						return iRet;
				}



				/// <summary>
				/// Applies the same buffer checks as pack. usedSize is set whether or not unpacking
				/// succeeded, so after an error it shows how many bytes were consumed before the
				/// failure.
				/// </summary>
				public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
				{
						if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
								return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
						}	

						TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);

						TdrError.ErrorType iRet = this.unpack (ref srcBuf, cutVer);

						usedSize = srcBuf.getUsedSize ();

						return iRet;
				}


				/// <summary>
				/// Reads exactly the sequence pack writes. Fields read before a failure keep their
				/// new values, and later fields keep their old ones.
				/// </summary>
				public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

						if (0 == cutVer || CURRVERSION < cutVer) {
								cutVer = CURRVERSION;
						}

						if (BASEVERSION > cutVer) {
								return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
						}

						// The nested position reads from the shared srcBuf, advancing it past the
						// position's bytes before the next position is read.
						iRet = this.stSrcEquipPos.unpack (ref srcBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			
						iRet = this.stDestEquipPos.unpack (ref srcBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						// The ids are read in the same source-then-destination order that pack
						// writes them.
						iRet = srcBuf.readUInt64 (ref this.ullSrcEquipGID);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readUInt64 (ref this.ullDestEquipGID);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						// The flag bytes are read back in the same order as pack writes them.
						iRet = srcBuf.readUInt8 (ref this.bMoveStar);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readUInt8 (ref this.bMoveStone);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readUInt8 (ref this.bBaoDiFu);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readUInt8 (ref this.bFengYin);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}


						return iRet;
				}

				/// <summary>
				/// Identical to the unpack wrapper except that it delegates to load.
				/// </summary>
				public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
				{
						if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
								return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
						}	

						TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);

						TdrError.ErrorType iRet = this.load (ref srcBuf, cutVer);

						usedSize = srcBuf.getUsedSize ();

						return iRet;
				}


				/// <summary>
				/// Follows the same field sequence as unpack, with two differences: the positions
				/// are read through ItemPos.load, and disableEndian is called on the buffer first.
				/// </summary>
				public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
				{
						// The call is made on the shared srcBuf before anything is read, so its
						// setting is already in place for the nested ItemPos.load calls and the
						// scalar reads that follow.
						srcBuf.disableEndian ();

						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

						if (0 == cutVer || CURRVERSION < cutVer) {
								cutVer = CURRVERSION;
						}

						if (BASEVERSION > cutVer) {
								return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
						}

						iRet = this.stSrcEquipPos.load (ref srcBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			
						iRet = this.stDestEquipPos.load (ref srcBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readUInt64 (ref this.ullSrcEquipGID);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readUInt64 (ref this.ullDestEquipGID);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readUInt8 (ref this.bMoveStar);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readUInt8 (ref this.bMoveStone);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readUInt8 (ref this.bBaoDiFu);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readUInt8 (ref this.bFengYin);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

						return iRet;
				}


				/// <summary>
				/// Renders into a new TdrVisualBuf and copies its text into buffer even when
				/// rendering stopped on an error, so any partial output is still returned.
				/// </summary>
				public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
				{
						TdrVisualBuf destBuf = new TdrVisualBuf ();

						TdrError.ErrorType iRet = this.visualize (ref destBuf, indent, separator);

						buffer = destBuf.getVisualBuf ();

						return iRet;
				}

				/// <summary>
				/// Each scalar becomes one labelled line. Each position gets a header line (the
				/// printVariable overload taking true) followed by its own fields.
				/// </summary>
				public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[stSrcEquipPos]", true);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}				
						// A negative indent is passed to the child unchanged; otherwise the child
						// goes one level deeper. Example: indent 2 prints the position's fields at
						// 3, and indent -1 stays -1.
						if (0 > indent) {
								iRet = this.stSrcEquipPos.visualize (ref destBuf, indent, separator);
						} else {
								iRet = this.stSrcEquipPos.visualize (ref destBuf, indent + 1, separator);
						}					
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			
						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[stDestEquipPos]", true);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}				
						if (0 > indent) {
								iRet = this.stDestEquipPos.visualize (ref destBuf, indent, separator);
						} else {
								iRet = this.stDestEquipPos.visualize (ref destBuf, indent + 1, separator);
						}					
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			


						// Scalars are printed in decimal with the "{0:d}" format.
						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[ullSrcEquipGID]", "{0:d}", ullSrcEquipGID);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			


						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[ullDestEquipGID]", "{0:d}", ullDestEquipGID);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			


						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bMoveStar]", "{0:d}", bMoveStar);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			


						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bMoveStone]", "{0:d}", bMoveStone);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			


						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bBaoDiFu]", "{0:d}", bBaoDiFu);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			


						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bFengYin]", "{0:d}", bFengYin);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			


						return iRet;
				}



				/// <summary>
				/// Checks the array length against size, wraps the array in a TdrReadBuf and
				/// returns the result of the overload below unchanged.
				/// </summary>
				public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
				{
						if (0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
								return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
						}	

						TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);

						TdrError.ErrorType iRet = this.getSizeInfo (srcBuf, ref sizeInfo);

						return iRet;
				}

				/// <summary>
				/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so the
				/// caller's value is left as it was.
				/// </summary>
				public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
				{

						return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
				}

		}

		/// <summary>
		/// The layout is a 32-bit iResult, two ItemPos values, a signed byte bStarStatus and an
		/// unsigned byte bFengYin. The fixed part outside the positions is 4 + 1 + 1 = 6 bytes, and
		/// iResult comes first, ahead of the positions.
		/// </summary>
		public class CSResMoveStar : IPackable , IUnpackable , tsf4g_csharp_interface
		{
				public int iResult;
				public ItemPos stSrcEquipPos;
				public ItemPos stDestEquipPos;
				/// <summary>
				/// This field is signed, so it goes through writeInt8 and readInt8, while bFengYin
				/// uses the UInt8 calls.
				/// </summary>
				public sbyte bStarStatus;
				public byte bFengYin;
				/// <summary>
				/// Creates both positions so the nested calls never start from a missing instance.
				/// </summary>
				public CSResMoveStar ()
				{
						stSrcEquipPos = new ItemPos ();
						stDestEquipPos = new ItemPos ();
				}

				/// <summary>
				/// Both constants are 1, so every cutVer clamps to 1 as in the request type.
				/// </summary>
				public static readonly uint  BASEVERSION = 1;
				public static readonly uint  CURRVERSION = 1;

				/// <summary>
				/// Always reports success without changing any field.
				/// </summary>
				public TdrError.ErrorType construct ()
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

						return iRet;
				}


				/// <summary>
				/// usedSize and buffer are updated only when packing succeeds, and invalid buffer
				/// arguments return before anything is written.
				/// </summary>
				public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
				{
						if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
								return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
						}

						TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);

						TdrError.ErrorType iRet = this.pack (ref destBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
								buffer = destBuf.getBeginPtr ();
								usedSize = destBuf.getUsedSize ();
						}

						return iRet;
				}

				/// <summary>
				/// Writes iResult, source position, destination position, bStarStatus, bFengYin,
				/// stopping at the first error.
				/// </summary>
				public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


						// As in the request: 0 or anything above 1 becomes CURRVERSION.
						if (0 == cutVer || CURRVERSION < cutVer) {
								cutVer = CURRVERSION;
						}

						if (BASEVERSION > cutVer) {
								return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
						}


						// iResult leads the response, so a reader must take these 4 bytes before
						// the positions.
						iRet = destBuf.writeInt32 (this.iResult);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			
						iRet = this.stSrcEquipPos.pack (ref destBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			
						iRet = this.stDestEquipPos.pack (ref destBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						// The signed write matches the sbyte field, and unpack and load read it
						// back with readInt8.
						iRet = destBuf.writeInt8 (this.bStarStatus);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = destBuf.writeUInt8 (this.bFengYin);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

						return iRet;
				}



				/// <summary>
				/// usedSize is filled in even when unpack fails, reporting how far reading got.
				/// </summary>
				public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
				{
						if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
								return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
						}	

						TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);

						TdrError.ErrorType iRet = this.unpack (ref srcBuf, cutVer);

						usedSize = srcBuf.getUsedSize ();

						return iRet;
				}


				/// <summary>
				/// Mirrors pack field for field. A read error leaves earlier fields updated and
				/// later ones untouched.
				/// </summary>
				public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

						if (0 == cutVer || CURRVERSION < cutVer) {
								cutVer = CURRVERSION;
						}

						if (BASEVERSION > cutVer) {
								return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
						}

						// First 4 bytes of the response, read before either nested position.
						iRet = srcBuf.readInt32 (ref this.iResult);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			
						iRet = this.stSrcEquipPos.unpack (ref srcBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			
						iRet = this.stDestEquipPos.unpack (ref srcBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						// Read as a signed byte to match how pack writes it.
						iRet = srcBuf.readInt8 (ref this.bStarStatus);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readUInt8 (ref this.bFengYin);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}


						return iRet;
				}

				/// <summary>
				/// Same checks as unpack, then delegates to the buffer-based load.
				/// </summary>
				public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
				{
						if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
								return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
						}	

						TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);

						TdrError.ErrorType iRet = this.load (ref srcBuf, cutVer);

						usedSize = srcBuf.getUsedSize ();

						return iRet;
				}


				/// <summary>
				/// Same order as unpack, but the nested positions go through ItemPos.load after
				/// disableEndian is set on the shared buffer.
				/// </summary>
				public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
				{
						// Set before the first read so that iResult and every later field are read
						// with this buffer setting.
						srcBuf.disableEndian ();

						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

						if (0 == cutVer || CURRVERSION < cutVer) {
								cutVer = CURRVERSION;
						}

						if (BASEVERSION > cutVer) {
								return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
						}

						iRet = srcBuf.readInt32 (ref this.iResult);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			
						iRet = this.stSrcEquipPos.load (ref srcBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			
						iRet = this.stDestEquipPos.load (ref srcBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readInt8 (ref this.bStarStatus);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readUInt8 (ref this.bFengYin);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

						return iRet;
				}


				/// <summary>
				/// Returns whatever text was produced, even if the field-by-field rendering stopped
				/// early.
				/// </summary>
				public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
				{
						TdrVisualBuf destBuf = new TdrVisualBuf ();

						TdrError.ErrorType iRet = this.visualize (ref destBuf, indent, separator);

						buffer = destBuf.getVisualBuf ();

						return iRet;
				}

				/// <summary>
				/// Prints iResult, then each position as a header plus deeper-indented fields, then
				/// the two status bytes.
				/// </summary>
				public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			

						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[stSrcEquipPos]", true);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}				
						// A negative indent is passed through unchanged; otherwise the nested
						// fields go one level deeper.
						if (0 > indent) {
								iRet = this.stSrcEquipPos.visualize (ref destBuf, indent, separator);
						} else {
								iRet = this.stSrcEquipPos.visualize (ref destBuf, indent + 1, separator);
						}					
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			
						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[stDestEquipPos]", true);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}				
						if (0 > indent) {
								iRet = this.stDestEquipPos.visualize (ref destBuf, indent, separator);
						} else {
								iRet = this.stDestEquipPos.visualize (ref destBuf, indent + 1, separator);
						}					
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			


						// bStarStatus is the only field here shown as two hex digits with a 0x
						// prefix; the others are shown in decimal.
						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bStarStatus]", "0x{0:x2}", bStarStatus);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			


						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bFengYin]", "{0:d}", bFengYin);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			


						return iRet;
				}



				/// <summary>
				/// Validates length and size, wraps the array and forwards to the overload below.
				/// </summary>
				public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
				{
						if (0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
								return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
						}	

						TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);

						TdrError.ErrorType iRet = this.getSizeInfo (srcBuf, ref sizeInfo);

						return iRet;
				}

				/// <summary>
				/// Unconditionally returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning
				/// sizeInfo.
				/// </summary>
				public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
				{

						return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
				}

		}

		/// <summary>
		/// Carries an item number, a count and a ten-slot array of CSItemDetail. pack, unpack and
		/// visualize treat bItemNum as the number of entries in use, while load always processes
		/// all ten slots.
		/// </summary>
		public class CSNotifyGiftItem : IPackable , IUnpackable , tsf4g_csharp_interface
		{
				public int iItemNo;
				/// <summary>
				/// Travels as one unsigned byte directly after iItemNo. Values above 10 are
				/// rejected by pack, unpack and visualize.
				/// </summary>
				public byte bItemNum;
				/// <summary>
				/// Has a capacity of 10, and only the first bItemNum entries are written by pack or
				/// read by unpack.
				/// </summary>
				public CSItemDetail[] astGiftDetail;

				/// <summary>
				/// Fills all ten slots with new instances, so any slot that pack, unpack or load
				/// indexes already holds an object.
				/// </summary>
				public CSNotifyGiftItem ()
				{
						astGiftDetail = new CSItemDetail[10];
						for (int i = 0; i < 10; i++) {
								astGiftDetail [i] = new CSItemDetail ();
						}
				}

				/// <summary>
				/// Both constants are 1, so every cutVer becomes 1 after clamping.
				/// </summary>
				public static readonly uint  BASEVERSION = 1;
				public static readonly uint  CURRVERSION = 1;

				/// <summary>
				/// Returns success and leaves the array and counters as the constructor built them.
				/// </summary>
				public TdrError.ErrorType construct ()
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

						return iRet;
				}


				/// <summary>
				/// buffer and usedSize change only when the whole message, including every counted
				/// entry, was written.
				/// </summary>
				public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
				{
						if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
								return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
						}

						TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);

						TdrError.ErrorType iRet = this.pack (ref destBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
								buffer = destBuf.getBeginPtr ();
								usedSize = destBuf.getUsedSize ();
						}

						return iRet;
				}

				/// <summary>
				/// Writes iItemNo and the count byte, then bItemNum entries. Example: a count of 3
				/// writes 4 + 1 bytes followed by entries 0, 1 and 2; slots 3 to 9 are not written.
				/// </summary>
				public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


						if (0 == cutVer || CURRVERSION < cutVer) {
								cutVer = CURRVERSION;
						}

						if (BASEVERSION > cutVer) {
								return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
						}


						// The item number is written as a signed 32-bit value before the count.
						iRet = destBuf.writeInt32 (this.iItemNo);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = destBuf.writeUInt8 (this.bItemNum);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			
						// The count is checked only after it has been written, so when this
						// returns, the stream already holds iItemNo and the count byte. The
						// byte-array wrapper then leaves usedSize unchanged.
						if ((10) < this.bItemNum) {
								return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
						}

						// Catches an array a caller has replaced with a shorter one. Example: a
						// count of 5 with an array of length 3 returns TDR_ERR_VAR_ARRAY_CONFLICT
						// instead of indexing past the end.
						if (astGiftDetail.Length < this.bItemNum) {
								return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
						}
			
						// Each entry packs itself into the shared destBuf in index order, and the
						// loop stops at the first failing entry.
						for (int i = 0; i < this.bItemNum; i++) {
								iRet = this.astGiftDetail [i].pack (ref destBuf, cutVer);
								if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
										return iRet;
								}
						}

						return iRet;
				}



				/// <summary>
				/// usedSize is reported even on failure, for example after a rejected count byte.
				/// </summary>
				public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
				{
						if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
								return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
						}	

						TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);

						TdrError.ErrorType iRet = this.unpack (ref srcBuf, cutVer);

						usedSize = srcBuf.getUsedSize ();

						return iRet;
				}


				/// <summary>
				/// Reads iItemNo and the count, rejects counts above 10, then unpacks exactly that
				/// many entries.
				/// </summary>
				public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

						if (0 == cutVer || CURRVERSION < cutVer) {
								cutVer = CURRVERSION;
						}

						if (BASEVERSION > cutVer) {
								return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
						}

						iRet = srcBuf.readInt32 (ref this.iItemNo);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readUInt8 (ref this.bItemNum);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			
						// Example: a count byte of 11 stops here with TDR_ERR_REFER_SURPASS_COUNT
						// after 5 bytes have been consumed.
						if ((10) < this.bItemNum) {
								return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
						}

						// This branch only ever grows the array, and then to exactly bItemNum new
						// slots. With the constructor's ten slots and any accepted count it is
						// skipped, and slots from bItemNum upward keep the contents they held
						// before.
						if (astGiftDetail.Length < this.bItemNum) {
								astGiftDetail = new CSItemDetail[(int)this.bItemNum];
								for (int i = 0 ; i < this.bItemNum; i++) {
										astGiftDetail [i] = new CSItemDetail ();
								}
						}
						// Entries are read in index order from the shared buffer. On an error,
						// earlier entries are already overwritten.
						for (int i = 0; i < this.bItemNum; i++) {
								iRet = this.astGiftDetail [i].unpack (ref srcBuf, cutVer);
								if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
										return iRet;
								}
						}
						return iRet;
				}

				/// <summary>
				/// Same argument checks and usedSize handling as the unpack wrapper, delegating to
				/// load.
				/// </summary>
				public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
				{
						if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
								return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
						}	

						TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);

						TdrError.ErrorType iRet = this.load (ref srcBuf, cutVer);

						usedSize = srcBuf.getUsedSize ();

						return iRet;
				}


				/// <summary>
				/// Unlike unpack, this reads all ten CSItemDetail records whatever bItemNum holds,
				/// so the input must contain every slot. The count is stored but never compared
				/// with 10 here.
				/// </summary>
				public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
				{
						// Applied to the shared buffer before iItemNo is read, so it is in place
						// for every entry's nested load.
						srcBuf.disableEndian ();

						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

						if (0 == cutVer || CURRVERSION < cutVer) {
								cutVer = CURRVERSION;
						}

						if (BASEVERSION > cutVer) {
								return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
						}

						iRet = srcBuf.readInt32 (ref this.iItemNo);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						// The count is only stored here; it neither limits the loop below nor is
						// validated.
						iRet = srcBuf.readUInt8 (ref this.bItemNum);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			
						// Restores a full ten-slot array of new instances if a caller has left a
						// shorter one, so the fixed loop below can index slots 0 to 9.
						if (astGiftDetail.Length < (10)) {
								astGiftDetail = new CSItemDetail[10];
								for (int i = 0 ; i < 10; i++) {
										astGiftDetail [i] = new CSItemDetail ();
								}
						}
						// Always ten iterations: the record layout that load reads carries every
						// slot.
						for (int i = 0; i < 10; i++) {
								iRet = this.astGiftDetail [i].load (ref srcBuf, cutVer);
								if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
										return iRet;
								}
						}

						return iRet;
				}


				/// <summary>
				/// Returns any partial text produced before an error, together with the error code.
				/// </summary>
				public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
				{
						TdrVisualBuf destBuf = new TdrVisualBuf ();

						TdrError.ErrorType iRet = this.visualize (ref destBuf, indent, separator);

						buffer = destBuf.getVisualBuf ();

						return iRet;
				}

				/// <summary>
				/// Prints iItemNo and bItemNum, then, for each of the first bItemNum slots, an
				/// indexed header and that entry's fields.
				/// </summary>
				public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iItemNo]", "{0:d}", iItemNo);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			

						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bItemNum]", "{0:d}", bItemNum);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			
						// A count above 10 ends rendering with TDR_ERR_REFER_SURPASS_COUNT after
						// the two scalar lines have already been printed.
						if ((10) < this.bItemNum) {
								return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
						}
	 					
						for (int i = 0; i < this.bItemNum; i++) {

								// Null slots are skipped without any output, so fewer entries than
								// bItemNum may appear.
								if (null == this.astGiftDetail [i])
										continue;
				
								// The index i is passed so the header names which array slot the
								// following lines belong to.
								iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[astGiftDetail]", i, true);
								if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
										return iRet;
								}				
								// A negative indent is passed on unchanged, otherwise entries are
								// nested one level deeper.
								if (0 > indent) {
										iRet = this.astGiftDetail [i].visualize (ref destBuf, indent, separator);
								} else {
										iRet = this.astGiftDetail [i].visualize (ref destBuf, indent + 1, separator);
								}					
								if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
										return iRet;
								}
						}
						return iRet;
				}



				/// <summary>
				/// Checks length and size, wraps the array and returns the overload's code.
				/// </summary>
				public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
				{
						if (0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
								return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
						}	

						TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);

						TdrError.ErrorType iRet = this.getSizeInfo (srcBuf, ref sizeInfo);

						return iRet;
				}

				/// <summary>
				/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
				/// </summary>
				public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
				{

						return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
				}

		}

		/// <summary>
		/// Holds an item position, a 64-bit item id and a signed 32-bit iValidSec. After the
		/// ItemPos bytes, the layout is 8 + 4 = 12 bytes.
		/// </summary>
		public class ItemValidTimeInfo : IPackable , IUnpackable , tsf4g_csharp_interface
		{
				public ItemPos stItemPos;
				public ulong ullItemGID;
				public int iValidSec;
				/// <summary>
				/// Creates the position so the nested pack, unpack, load and visualize calls have
				/// an instance.
				/// </summary>
				public ItemValidTimeInfo ()
				{
						stItemPos = new ItemPos ();
				}

				/// <summary>
				/// Both constants are 1, so every cutVer clamps to 1.
				/// </summary>
				public static readonly uint  BASEVERSION = 1;
				public static readonly uint  CURRVERSION = 1;

				/// <summary>
				/// Always reports success without touching any field.
				/// </summary>
				public TdrError.ErrorType construct ()
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

						return iRet;
				}


				/// <summary>
				/// Invalid buffer arguments return before any write, and usedSize is set only on
				/// success.
				/// </summary>
				public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
				{
						if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
								return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
						}

						TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);

						TdrError.ErrorType iRet = this.pack (ref destBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
								buffer = destBuf.getBeginPtr ();
								usedSize = destBuf.getUsedSize ();
						}

						return iRet;
				}

				/// <summary>
				/// Writes the position, then ullItemGID, then iValidSec, returning the first error
				/// met.
				/// </summary>
				public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


						// 0 or any value above CURRVERSION is replaced by CURRVERSION.
						if (0 == cutVer || CURRVERSION < cutVer) {
								cutVer = CURRVERSION;
						}

						if (BASEVERSION > cutVer) {
								return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
						}


						// The position comes first and shares destBuf, so the id is written right
						// after its bytes.
						iRet = this.stItemPos.pack (ref destBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			

						iRet = destBuf.writeUInt64 (this.ullItemGID);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						// iValidSec is written as a signed 32-bit value, the last 4 bytes of this
						// record.
						iRet = destBuf.writeInt32 (this.iValidSec);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

						return iRet;
				}



				/// <summary>
				/// usedSize is assigned whether or not unpack succeeded.
				/// </summary>
				public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
				{
						if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
								return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
						}	

						TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);

						TdrError.ErrorType iRet = this.unpack (ref srcBuf, cutVer);

						usedSize = srcBuf.getUsedSize ();

						return iRet;
				}


				/// <summary>
				/// Reads the same three fields in the order pack writes them, returning at the
				/// first error.
				/// </summary>
				public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

						if (0 == cutVer || CURRVERSION < cutVer) {
								cutVer = CURRVERSION;
						}

						if (BASEVERSION > cutVer) {
								return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
						}

						// The nested position advances the shared srcBuf before the id is read.
						iRet = this.stItemPos.unpack (ref srcBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readUInt64 (ref this.ullItemGID);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readInt32 (ref this.iValidSec);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}


						return iRet;
				}

				/// <summary>
				/// Same checks as the unpack wrapper, then delegates to load.
				/// </summary>
				public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
				{
						if (null == buffer || 0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
								return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
						}	

						TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);

						TdrError.ErrorType iRet = this.load (ref srcBuf, cutVer);

						usedSize = srcBuf.getUsedSize ();

						return iRet;
				}


				/// <summary>
				/// Same three-field sequence as unpack, but the position is read through
				/// ItemPos.load.
				/// </summary>
				public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
				{
						// Set on the shared buffer before the position, id and iValidSec are read.
						srcBuf.disableEndian ();

						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

						if (0 == cutVer || CURRVERSION < cutVer) {
								cutVer = CURRVERSION;
						}

						if (BASEVERSION > cutVer) {
								return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
						}

						iRet = this.stItemPos.load (ref srcBuf, cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readUInt64 (ref this.ullItemGID);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

			

						iRet = srcBuf.readInt32 (ref this.iValidSec);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}

						return iRet;
				}


				/// <summary>
				/// Returns the rendered text, including partial output when visualize stops on an
				/// error.
				/// </summary>
				public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
				{
						TdrVisualBuf destBuf = new TdrVisualBuf ();

						TdrError.ErrorType iRet = this.visualize (ref destBuf, indent, separator);

						buffer = destBuf.getVisualBuf ();

						return iRet;
				}

				/// <summary>
				/// Prints a header and the nested position fields, then the id and iValidSec in
				/// decimal.
				/// </summary>
				public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[stItemPos]", true);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}				
						// A negative indent is kept as is for the nested position; otherwise it is
						// increased by one.
						if (0 > indent) {
								iRet = this.stItemPos.visualize (ref destBuf, indent, separator);
						} else {
								iRet = this.stItemPos.visualize (ref destBuf, indent + 1, separator);
						}					
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			


						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[ullItemGID]", "{0:d}", ullItemGID);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			


						iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iValidSec]", "{0:d}", iValidSec);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
								return iRet;
						}
			


						return iRet;
				}



				/// <summary>
				/// Checks the array length and size, wraps the array and forwards to the overload
				/// below.
				/// </summary>
				public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
				{
						if (0 == buffer.GetLength (0) || size > buffer.GetLength (0)) {
								return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
						}	

						TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);

						TdrError.ErrorType iRet = this.getSizeInfo (srcBuf, ref sizeInfo);

						return iRet;
				}

				/// <summary>
				/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unassigned.
				/// </summary>
				public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
				{

						return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
				}

		}
}
