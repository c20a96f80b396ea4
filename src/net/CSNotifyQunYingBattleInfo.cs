

/*
 * Holds a battle notification and moves it to and from a byte stream. The notification has three
 * scores, up to three buff entries, and up to five attacking and five defending records. Each
 * byte[] overload checks the buffer, wraps it in a TdrReadBuf or TdrWriteBuf, and defers to the
 * matching buffer overload. That overload walks the fields in one fixed order and stops at the
 * first non-success code. pack and unpack carry only the counted entries of each array, load reads
 * every fixed slot, and visualize prints the fields as text. The arrays and their count fields are
 * shared state, so a caller sets each count to match the entries it filled before packing.
 */
namespace net
{
	/// <summary>
	/// Each QunYingBuffInfo and QunYingBattleRecord element packs, unpacks, loads and prints
	/// itself; this class only frames those elements with counts and passes cutVer down to them.
	/// </summary>
	public class CSNotifyQunYingBattleInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Every slot up to the fixed caps of 3 and 5 gets a fresh element, so later code can index
		/// any slot without a null check. The count fields still start at zero, so a new object
		/// packs with all three lists empty.
		/// </summary>
		public CSNotifyQunYingBattleInfo ()
		{
			astBuffPoint = new QunYingBuffInfo[3];
			for (int i = 0; i < 3; ++i)
			{
				astBuffPoint[(int)i] = new QunYingBuffInfo();
			}
			astAttackMember = new QunYingBattleRecord[5];
			for (int i = 0; i < 5; ++i)
			{
				astAttackMember[(int)i] = new QunYingBattleRecord();
			}
			astDefenceMember = new QunYingBattleRecord[5];
			for (int i = 0; i < 5; ++i)
			{
				astDefenceMember[(int)i] = new QunYingBattleRecord();
			}
		}
		
		/// <summary>
		/// Both versions are 1, so the clamping in pack, unpack and load always leaves cutVer at 1,
		/// and the too-small error cannot be reached with these values.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Does no work and always reports success; the arrays are already filled by the
		/// constructor.
		/// </summary>
		public TdrError.ErrorType construct(){
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			return ret;
		}
	
		
		/// <summary>
		/// A null or empty array, or a size larger than the array, is rejected before any writing.
		/// buffer and usedSize are written back only on success, so on failure usedSize keeps its
		/// old value.
		/// </summary>
		public TdrError.ErrorType pack (ref byte[] buffer, int size ,ref int usedSize, uint cutVer)  {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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
		
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)  {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or one above CURRVERSION is treated as the current version; for
			// example, 7 becomes 1. The clamped value is then handed to every nested element.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Wire order is fixed: the three scores, then each count followed by that many
			// elements. unpack and load read back in this same order.
			ret = destBuf.writeInt32(iEndScore);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			ret = destBuf.writeInt32(iAttackScore);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			ret = destBuf.writeInt32(iDefenceScore);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			ret = destBuf.writeInt32(iBuffPointCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			// The count is written before it is checked, so a rejected count is already in the
			// destination buffer when the error returns. The valid range is 0 to 3.
			if (0 > iBuffPointCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;			
			}
			if (3 < iBuffPointCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;			
			}
			
			// This guards against a caller assigning an array shorter than the count it set.
			if (astBuffPoint.Length < iBuffPointCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;			
			}
			// Only the first iBuffPointCnt entries are written; any later entries in the array are
			// ignored.
			for(int i = 0; i < iBuffPointCnt; ++i)
			{
				ret = astBuffPoint[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			}
			// The attacker list follows the same count-then-elements rule, with a cap of 5.
			ret = destBuf.writeInt32(iAttackMemberCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			if (0 > iAttackMemberCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;			
			}
			if (5 < iAttackMemberCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;			
			}
			
			if (astAttackMember.Length < iAttackMemberCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;			
			}
			for(int i = 0; i < iAttackMemberCnt; ++i)
			{
				ret = astAttackMember[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			}
			// The defender list uses the same rule and cap as the attacker list.
			ret = destBuf.writeInt32(iDefenceMemberCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			if (0 > iDefenceMemberCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;			
			}
			if (5 < iDefenceMemberCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;			
			}
			
			if (astDefenceMember.Length < iDefenceMemberCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;			
			}
			for(int i = 0; i < iDefenceMemberCnt; ++i)
			{
				ret = astDefenceMember[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			}
			return ret;
		}
		
		/// <summary>
		/// usedSize is set even when reading fails, telling how far reading got before it stopped.
		/// </summary>
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)  {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
			
		}
		
		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)  {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}
			
			ret = srcBuf.readInt32(ref iEndScore);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			ret = srcBuf.readInt32(ref iAttackScore);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			ret = srcBuf.readInt32(ref iDefenceScore);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			ret = srcBuf.readInt32(ref iBuffPointCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			// A count outside 0 to 3 stops reading. Fields read before it keep their new values,
			// so the object may be left partly updated.
			if (0 > iBuffPointCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;			
			}
			if (3 < iBuffPointCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;			
			}
			
			// The array only grows, and then to exactly the count. An array already big enough is
			// reused, and its entries past the count keep whatever they held before.
			if (astBuffPoint.Length < iBuffPointCnt)
			{
				astBuffPoint = new QunYingBuffInfo[iBuffPointCnt];
                for (int i = 0; i < iBuffPointCnt; ++i)
                {
            		astBuffPoint[(int)i] = new QunYingBuffInfo();
            	}
			}
			for(int i = 0; i < iBuffPointCnt; ++i)
			{
				ret = astBuffPoint[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			}
			ret = srcBuf.readInt32(ref iAttackMemberCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			if (0 > iAttackMemberCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;			
			}
			if (5 < iAttackMemberCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;			
			}
			
			if (astAttackMember.Length < iAttackMemberCnt)
			{
				astAttackMember = new QunYingBattleRecord[iAttackMemberCnt];
                for (int i = 0; i < iAttackMemberCnt; ++i)
                {
            		astAttackMember[(int)i] = new QunYingBattleRecord();
            	}
			}
			for(int i = 0; i < iAttackMemberCnt; ++i)
			{
				ret = astAttackMember[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			}
			ret = srcBuf.readInt32(ref iDefenceMemberCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			if (0 > iDefenceMemberCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;			
			}
			if (5 < iDefenceMemberCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;			
			}
			
			if (astDefenceMember.Length < iDefenceMemberCnt)
			{
				astDefenceMember = new QunYingBattleRecord[iDefenceMemberCnt];
                for (int i = 0; i < iDefenceMemberCnt; ++i)
                {
            		astDefenceMember[(int)i] = new QunYingBattleRecord();
            	}
			}
			for(int i = 0; i < iDefenceMemberCnt; ++i)
			{
				ret = astDefenceMember[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			}
			return ret;
		}
		
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)  {
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
			
		}
		
		/// <summary>
		/// Unlike unpack, load first switches the buffer's endian handling off and ignores the
		/// counts for layout. It reads all 3 buff slots and all 5 slots of each member list, so the
		/// stream must hold every fixed slot even when a count is smaller.
		/// </summary>
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)  {
			srcBuf.disableEndian();
			 
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;	
			}
			
			ret = srcBuf.readInt32(ref iEndScore);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			ret = srcBuf.readInt32(ref iAttackScore);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			ret = srcBuf.readInt32(ref iDefenceScore);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			// The count is stored but not range-checked here, so it may hold any value read from
			// the stream.
			ret = srcBuf.readInt32(ref iBuffPointCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			// An array a caller set shorter than 3 is replaced, so every slot the loop below reads
			// exists.
			if (3 > astBuffPoint.Length)
			{
				astBuffPoint = new QunYingBuffInfo[3];
                for (int i = 0; i < 3; ++i)
                {
            		astBuffPoint[(int)i] = new QunYingBuffInfo();
            	}
			}
			for(int i = 0; i < 3; ++i)
			{
				ret = astBuffPoint[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			}
			ret = srcBuf.readInt32(ref iAttackMemberCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			if (5 > astAttackMember.Length)
			{
				astAttackMember = new QunYingBattleRecord[5];
                for (int i = 0; i < 5; ++i)
                {
            		astAttackMember[(int)i] = new QunYingBattleRecord();
            	}
			}
			for(int i = 0; i < 5; ++i)
			{
				ret = astAttackMember[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			}
			ret = srcBuf.readInt32(ref iDefenceMemberCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			if (5 > astDefenceMember.Length)
			{
				astDefenceMember = new QunYingBattleRecord[5];
                for (int i = 0; i < 5; ++i)
                {
            		astDefenceMember[(int)i] = new QunYingBattleRecord();
            	}
			}
			for(int i = 0; i < 5; ++i)
			{
				ret = astDefenceMember[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			}
			return ret;
		}
		
		/// <summary>
		/// The text is built in a fresh TdrVisualBuf, and its string is handed back even when
		/// printing stopped partway.
		/// </summary>
		public TdrError.ErrorType visualize (ref string buffer, int indent  , char separator ){
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent , separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent  , char separator )  {
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent , separator , "[iEndScore]", "{0:d}", new object[]{iEndScore});
			
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent , separator , "[iAttackScore]", "{0:d}", new object[]{iAttackScore});
			
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent , separator , "[iDefenceScore]", "{0:d}", new object[]{iDefenceScore});
			
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent , separator , "[iBuffPointCnt]", "{0:d}", new object[]{iBuffPointCnt});
			
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			// The count is printed before it is checked, so an out-of-range count appears in the
			// output and then ends printing with an error.
			if (0 > iBuffPointCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;			
			}
			if (3 < iBuffPointCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;			
			}
			
			for(int i = 0; i < iBuffPointCnt; ++i)
			{
				// Null entries are skipped silently. Each printed entry is preceded by a label
				// carrying its index.
				if ( null != astBuffPoint[i])
				{
					ret = TdrBufUtil.printVariable(ref destBuf, indent , separator , "[astBuffPoint]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
				
					// A negative indent is passed down unchanged; otherwise nested fields are
					// printed one level deeper.
					if (0 > indent)
					{
						ret = astBuffPoint[i].visualize(ref destBuf, indent , separator);
					}
					else
					{
						ret = astBuffPoint[i].visualize(ref destBuf, indent+1 , separator);
					}
					if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
				}
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent , separator , "[iAttackMemberCnt]", "{0:d}", new object[]{iAttackMemberCnt});
			
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			if (0 > iAttackMemberCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;			
			}
			if (5 < iAttackMemberCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;			
			}
			
			for(int i = 0; i < iAttackMemberCnt; ++i)
			{
				if ( null != astAttackMember[i])
				{
					ret = TdrBufUtil.printVariable(ref destBuf, indent , separator , "[astAttackMember]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
				
					if (0 > indent)
					{
						ret = astAttackMember[i].visualize(ref destBuf, indent , separator);
					}
					else
					{
						ret = astAttackMember[i].visualize(ref destBuf, indent+1 , separator);
					}
					if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
				}
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent , separator , "[iDefenceMemberCnt]", "{0:d}", new object[]{iDefenceMemberCnt});
			
			if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
			if (0 > iDefenceMemberCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;			
			}
			if (5 < iDefenceMemberCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;			
			}
			
			for(int i = 0; i < iDefenceMemberCnt; ++i)
			{
				if ( null != astDefenceMember[i])
				{
					ret = TdrBufUtil.printVariable(ref destBuf, indent , separator , "[astDefenceMember]", i, true);
					if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
				
					if (0 > indent)
					{
						ret = astDefenceMember[i].visualize(ref destBuf, indent , separator);
					}
					else
					{
						ret = astDefenceMember[i].visualize(ref destBuf, indent+1 , separator);
					}
					if (TdrError.ErrorType.TDR_NO_ERROR!= ret) return ret;
				}
			}
			return ret;
		}
		
		/// <summary>
		/// Only the bounds are checked before deferring, so when they pass the result is the fixed
		/// error from the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo )  {
			if ( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			 
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
			  
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo )  {
			
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		/// <summary>
		/// The three scores travel as plain 32-bit integers, with no range rule applied.
		/// </summary>
		public int iEndScore;

		public int iAttackScore;

		public int iDefenceScore;

		/// <summary>
		/// Gives how many leading astBuffPoint entries pack, unpack and visualize use; it must lie
		/// in 0 to 3.
		/// </summary>
		public int iBuffPointCnt;
		/// <summary>
		/// The constructor sizes this array at 3. unpack and load replace it only when it is
		/// shorter than they need.
		/// </summary>
		public QunYingBuffInfo[] astBuffPoint;

		/// <summary>
		/// Gives how many leading attacker records are in use; it must lie in 0 to 5, matching the
		/// 5 slots the constructor allocates.
		/// </summary>
		public int iAttackMemberCnt;
		public QunYingBattleRecord[] astAttackMember;

		/// <summary>
		/// Gives how many leading defender records are in use, with the same 0 to 5 rule as the
		/// attacker count.
		/// </summary>
		public int iDefenceMemberCnt;
		public QunYingBattleRecord[] astDefenceMember;
	}
	 
}
