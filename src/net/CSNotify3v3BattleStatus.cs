/*
 * Holds a 3v3 battle status message as public int fields plus fixed and count-bounded arrays, and
 * moves it to and from the Tdr buffer types. pack and unpack walk the fields in one fixed order,
 * and each count is written or read just before the elements it governs, so the two methods must
 * change together. load reads the same order with endian handling disabled, but it always consumes
 * the full array capacity of 3 times, 8 matches and 8 teams, whatever the counts say. visualize
 * renders the fields as text, and each byte-array overload wraps a caller buffer and delegates to
 * its buffer-based twin.
 */
namespace net
{
	public class CSNotify3v3BattleStatus : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public int iCurrPeriod;
		public int iTeamStatus;
		public int iApplyBeginTime;
		public int iApplyEndTime;
		public int iMatchSec;
		public int iNextMatchTime;
		/// <summary>
		/// Always seven entries on the wire: every serializer reads or writes exactly indices 0 to
		/// 6 with no count field, so this array must hold at least seven elements.
		/// </summary>
		public int[] aiMatchDay;
		/// <summary>
		/// Number of leading aiMatchTime entries that pack and unpack move. It must be within 0 to
		/// 3, and pack also needs aiMatchTime to be at least this long.
		/// </summary>
		public int iMatchTimeCount;
		public int[] aiMatchTime;
		/// <summary>
		/// Number of leading astMatchInfo entries serialized by pack and unpack, bounded to 0 to 8
		/// in the same way.
		/// </summary>
		public int iMatchCount;
		public CS3v3MatchInfo[] astMatchInfo;
		/// <summary>
		/// Number of leading astKuafuTeam entries serialized by pack and unpack, bounded to 0 to 8.
		/// </summary>
		public int iTeamCount;
		public CS3v3MatchTeamInfo[] astKuafuTeam;
		public int iTotalKuafuNormalRound;
		public int iThisRoundMatchTime;
		
		/// <summary>
		/// Allocates every array at full capacity and fills both struct arrays with fresh
		/// instances. As long as the public arrays are not replaced, load (which indexes all 8
		/// slots) and pack (which calls pack on the first count entries) never reach a null
		/// element.
		/// </summary>
		public CSNotify3v3BattleStatus()
		{
			aiMatchDay = new int[7];
			aiMatchTime = new int[3];
			astMatchInfo = new CS3v3MatchInfo[8];
			for (int i = 0; i < 8; i++) {
				astMatchInfo[i] = new CS3v3MatchInfo();
			}
			astKuafuTeam = new CS3v3MatchTeamInfo[8];
			for (int i = 0; i < 8; i++) {
				astKuafuTeam[i] = new CS3v3MatchTeamInfo();
			}
		}
		/// <summary>
		/// Both version bounds are 1, so after the clamp in pack, unpack and load every cutVer ends
		/// up as 1, and the too-small error branch cannot be reached.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/// <summary>
		/// Performs no initialization, because field defaults come from the constructor, and always
		/// reports success.
		/// </summary>
		public TdrError.ErrorType construct(){
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		
		/// <summary>
		/// Requires a non-null, non-empty buffer with size not past its length, then wraps the
		/// first size bytes in a TdrWriteBuf and delegates. buffer and usedSize are replaced only
		/// on success, so after an error usedSize keeps whatever value the caller had.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == ret) {
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}
			return ret;		
		}
		
		/// <summary>
		/// Writes each field as a 32-bit integer in declaration order and stops at the first write
		/// error. Example: with iMatchTimeCount 2 and no matches or teams, 20 integers (80 bytes)
		/// are written: six scalars, seven match days, the count, two times, two zero counts and
		/// the two trailing scalars.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer){
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 means current, and anything above CURRVERSION is clamped down; for
			// example 0 becomes 1 and 5 becomes 1.
			if (0 == cutVer || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
									
			ret = destBuf.writeInt32(iCurrPeriod);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = destBuf.writeInt32(iTeamStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = destBuf.writeInt32(iApplyBeginTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = destBuf.writeInt32(iApplyEndTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = destBuf.writeInt32(iMatchSec);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = destBuf.writeInt32(iNextMatchTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			for (int i = 0; i < 7; i++) {
				ret = destBuf.writeInt32(aiMatchDay[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}
			}
			
			ret = destBuf.writeInt32(iMatchTimeCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			// Rejects negative counts, counts past the capacity of 3, and counts larger than the
			// array actually held, which keeps the indexing loop below inside the array.
			if (0 > iMatchTimeCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (3 < iMatchTimeCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (aiMatchTime.Length < iMatchTimeCount) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			// Only the first iMatchTimeCount entries are written; the rest of the array is not
			// sent.
			for (int i = 0; i < iMatchTimeCount; i++) {
				ret = destBuf.writeInt32(aiMatchTime[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}
			}
			
			ret = destBuf.writeInt32(iMatchCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if (0 > iMatchCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (8 < iMatchCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (astMatchInfo.Length < iMatchCount) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			// Each nested match entry packs itself into the same buffer with the clamped cutVer,
			// so its layout is whatever its own pack produces.
			for (int i = 0; i < iMatchCount; i++) {
				ret = astMatchInfo[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}
			}
			
			ret = destBuf.writeInt32(iTeamCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if (0 > iTeamCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (8 < iTeamCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (astKuafuTeam.Length < iTeamCount) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			for (int i = 0; i < iTeamCount; i++) {
				ret = astKuafuTeam[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}
			}
			
			ret = destBuf.writeInt32(iTotalKuafuNormalRound);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = destBuf.writeInt32(iThisRoundMatchTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Applies the same buffer checks as pack, but usedSize is taken from the read buffer
		/// whether or not unpacking succeeded, so on error it shows how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
		/// <summary>
		/// Mirrors pack field for field. A read error returns at once, so earlier fields are
		/// already overwritten and later ones keep their old values, and a failed unpack can leave
		/// the object partly updated.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer){
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
									
			ret = srcBuf.readInt32(ref iCurrPeriod);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iTeamStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iApplyBeginTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iApplyEndTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iMatchSec);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iNextMatchTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			for (int i = 0; i < 7; i++) {
				ret = srcBuf.readInt32(ref aiMatchDay[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}
			}
			
			ret = srcBuf.readInt32(ref iMatchTimeCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if (0 > iMatchTimeCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (3 < iMatchTimeCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Arrays grow to fit a larger count but never shrink. Entries past the count keep what
			// they held before, so only the first count entries reflect this message.
			if (aiMatchTime.Length < iMatchTimeCount) {
				aiMatchTime = new int[iMatchTimeCount];
			}
			
			for (int i = 0; i < iMatchTimeCount; i++) {
				ret = srcBuf.readInt32(ref aiMatchTime[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}
			}
			
			ret = srcBuf.readInt32(ref iMatchCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if (0 > iMatchCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (8 < iMatchCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The constructor already sizes this array to 8 and counts above 8 are rejected, so
			// this branch runs only if a caller has replaced the public array with a shorter one.
			if (astMatchInfo.Length < iMatchCount) {
				// A regrown array gets a fresh instance in every slot before the nested unpack
				// calls, because unpack is called on each element.
				astMatchInfo = new CS3v3MatchInfo[iMatchCount];
				for (int i = 0; i < iMatchCount; ++i) {
					astMatchInfo[i] = new CS3v3MatchInfo();
				}
			}
			
			for (int i = 0; i < iMatchCount; i++) {
				ret = astMatchInfo[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}
			}
			
			ret = srcBuf.readInt32(ref iTeamCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if (0 > iTeamCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (8 < iTeamCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if (astKuafuTeam.Length < iTeamCount) {
				astKuafuTeam = new CS3v3MatchTeamInfo[iTeamCount];
				for (int i = 0; i < iTeamCount; ++i) {
					astKuafuTeam[i] = new CS3v3MatchTeamInfo();
				}
			}
			
			for (int i = 0; i < iTeamCount; i++) {
				ret = astKuafuTeam[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}
			}
			
			ret = srcBuf.readInt32(ref iTotalKuafuNormalRound);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iThisRoundMatchTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			return ret;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}
		
		/// <summary>
		/// Reads the same field order as unpack, but the arrays are fixed size here. The counts are
		/// stored without any range check, and exactly 3 times, 8 match entries and 8 team entries
		/// are always consumed. Example: the top level reads 6+7+1+3+1+1+2 = 21 integers, plus 8
		/// nested match loads and 8 nested team loads.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer){
			// The nested load calls below receive this same buffer after endian handling has been
			// switched off here.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
									
			ret = srcBuf.readInt32(ref iCurrPeriod);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iTeamStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iApplyBeginTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iApplyEndTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iMatchSec);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iNextMatchTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			for (int i = 0; i < 7; i++) {
				ret = srcBuf.readInt32(ref aiMatchDay[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}
			}
			
			ret = srcBuf.readInt32(ref iMatchTimeCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			// Grows the array to all 3 slots because the loop below always fills all three,
			// regardless of iMatchTimeCount.
			if (aiMatchTime.Length < 3) {
				aiMatchTime = new int[3];
			}
			
			for (int i = 0; i < 3; i++) {
				ret = srcBuf.readInt32(ref aiMatchTime[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}
			}
			
			ret = srcBuf.readInt32(ref iMatchCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			// All eight match slots are loaded, so each one must exist before the loop.
			if (astMatchInfo.Length < 8) {
				astMatchInfo = new CS3v3MatchInfo[8];
				for (int i = 0; i < 8; ++i) {
					astMatchInfo[i] = new CS3v3MatchInfo();
				}
			}
			
			for (int i = 0; i < 8; i++) {
				ret = astMatchInfo[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}
			}
			
			ret = srcBuf.readInt32(ref iTeamCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			// Same rule for the eight team slots as for the match slots above.
			if (astKuafuTeam.Length < 8) {
				astKuafuTeam = new CS3v3MatchTeamInfo[8];
				for (int i = 0; i < 8; ++i) {
					astKuafuTeam[i] = new CS3v3MatchTeamInfo();
				}
			}
			
			for (int i = 0; i < 8; i++) {
				ret = astKuafuTeam[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}
			}
			
			ret = srcBuf.readInt32(ref iTotalKuafuNormalRound);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			ret = srcBuf.readInt32(ref iThisRoundMatchTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Renders into a fresh TdrVisualBuf and always copies its text into buffer, even when
		/// rendering stopped early on an error, so the caller gets partial output in that case.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator){
			TdrVisualBuf visual_buffer = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref visual_buffer, indent, separator);
			buffer = visual_buffer.getVisualBuf();
			return ret;
		}
		
		/// <summary>
		/// Prints each scalar with its bracketed name, and each array as a header followed by
		/// space-separated values and one separator. Counts are range-checked as in pack before
		/// their elements are printed, and a failed check ends output at that count's line.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurrPeriod]", "{0:d}", iCurrPeriod);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}		
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTeamStatus]", "{0:d}", iTeamStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}		
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iApplyBeginTime]", "{0:d}", iApplyBeginTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}		
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iApplyEndTime]", "{0:d}", iApplyEndTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}		
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMatchSec]", "{0:d}", iMatchSec);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}		
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNextMatchTime]", "{0:d}", iNextMatchTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}		
			ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiMatchDay]", 7);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			// Each value gets a trailing space, and the separator after the loop closes the array
			// line.
			for(int i=0;i<7;++i) {
				ret = destBuf.sprintf("{0:d} ", aiMatchDay[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}
			}
			ret = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}		
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMatchTimeCount]", "{0:d}", iMatchTimeCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if (0 > iMatchTimeCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (3 < iMatchTimeCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiMatchTime]", iMatchTimeCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			
			for(int i=0;i<iMatchTimeCount;++i) {
				ret = destBuf.sprintf("{0:d} ", aiMatchTime[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}
			}
			ret = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}		
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMatchCount]", "{0:d}", iMatchCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if (0 > iMatchCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (8 < iMatchCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for(int i=0;i<iMatchCount;++i) {
				// Null slots are skipped without output, so fewer entries can be printed than the
				// count states.
				if(astMatchInfo[i] != null){
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMatchInfo]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}
				// A negative indent is passed down unchanged; otherwise nested entries are printed
				// one level deeper.
				if (0 > indent) {
					ret = astMatchInfo[i].visualize(ref destBuf, indent, separator);
				} else {
					ret = astMatchInfo[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}      
			}
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTeamCount]", "{0:d}", iTeamCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}
			if (0 > iTeamCount) {
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (8 < iTeamCount) {
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for(int i=0;i<iTeamCount;++i) {
				if(astKuafuTeam[i] != null){
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astKuafuTeam]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}
				if (0 > indent) {
					ret = astKuafuTeam[i].visualize(ref destBuf, indent, separator);
				} else {
					ret = astKuafuTeam[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
					return ret;
				}      
			}
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalKuafuNormalRound]", "{0:d}", iTotalKuafuNormalRound);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}		
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iThisRoundMatchTime]", "{0:d}", iThisRoundMatchTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret) {
				return ret;
			}		

			return ret;	
		}

		
		/// <summary>
		/// Checks the buffer length, wraps the buffer and defers to the overload below, so the
		/// result is always that overload's error code.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo){
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;		
		}		
		
		/// <summary>
		/// Always reports that no size info is set for this type and leaves sizeInfo unchanged, so
		/// callers cannot learn a message length from this method.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo){
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}		

	}
}
