/*
 * Holds one battle status message and turns it into bytes, back into fields, and into readable
 * text through the Tdr buffer types. The message has five flag bytes, up to four counted arrays of
 * NPC records, one boss record, a counted array of destination records, seven 32-bit counters and
 * a 64-bit role ID. pack writes these in declaration order: each array goes out as a one-byte
 * count followed by that many elements, with the count checked against a fixed maximum (2, 3, 3,
 * 6, 6). unpack reads the same layout back, while load calls disableEndian on its buffer and
 * always reads every array at its full maximum, whatever the count byte says. Each step returns
 * the first non-success code at once, so a failed call can leave a buffer or the fields partly
 * written.
 */
namespace net
{
	//玩家战斗信息推送
	public class CSNotifySgzBattleInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates each array at its maximum length with a fresh element in every slot, and
		/// creates stBossInfo. pack can therefore call pack on any slot below a valid count without
		/// a null element on a newly built object, and load's resize branches are skipped unless an
		/// array was later replaced by a shorter one.
		/// </summary>
		public CSNotifySgzBattleInfo ()
		{
			// Length 2 matches the bound that pack, unpack and visualize enforce on bOutGateNum
			// and the fixed element count that load reads.
			astOutGateInfo = new CSSgzBattleNpcInfo[2];
			for (int i=0; i<2; ++i)
			{
				astOutGateInfo[i] = new CSSgzBattleNpcInfo();
			}
			// Length 3 matches the bound on bInnerGateNum and the fixed count load reads for this
			// section.
			stInnerGateInfo = new CSSgzBattleNpcInfo[3];
			for (int i=0; i<3; ++i)
			{
				stInnerGateInfo[i] = new CSSgzBattleNpcInfo();
			}
			// Length 3 matches the bound on bJiguanNum and the fixed count load reads for this
			// section.
			stJiguanInfo = new CSSgzBattleNpcInfo[3];
			for (int i=0; i<3; ++i)
			{
				stJiguanInfo[i] = new CSSgzBattleNpcInfo();
			}
			stBossInfo = new CSSgzBattleNpcInfo();
			// Length 6 matches the bound on bSQCNum and the fixed count load reads for this
			// section.
			astSQCInfo = new CSSgzBattleNpcInfo[6];
			for (int i=0; i<6; ++i)
			{
				astSQCInfo[i] = new CSSgzBattleNpcInfo();
			}
			// Length 6 matches the bound on bSQCDestNum and the fixed count load reads for this
			// section; these elements are CSSgzSQCDestInfo, not CSSgzBattleNpcInfo.
			astSQCDestInfo = new CSSgzSQCDestInfo[6];
			for (int i=0; i<6; ++i)
			{
				astSQCDestInfo[i] = new CSSgzSQCDestInfo();
			}
		}

		/// <summary>
		/// Every serialising method clamps its cutVer using these two values: a cutVer of 0, or one
		/// above CURRVERSION, becomes CURRVERSION. Both are 1, so every cutVer ends up as 1 (0
		/// gives 1, 5 gives 1) and the BASEVERSION comparison that follows cannot fail.
		/// </summary>
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;

		public byte bIsEnd; //是否结算信息
		public byte bIsOutGateKilled; //外城门是否已被打破
		public byte bIsBossHPLT50; //Boss血量是否低于50%
		public byte bIsInnerGateKilled; //内城门是否已被打破
		public byte bIsBossKilled; //Boss是否已被击杀
		/// <summary>
		/// Number of leading astOutGateInfo entries that pack writes and unpack fills. pack, unpack
		/// and visualize reject any value above 2, while load stores it and never reads it again.
		/// </summary>
		public byte bOutGateNum;
		/// <summary>
		/// pack needs this array to be at least bOutGateNum long. unpack only grows it and never
		/// shrinks it, so entries past the count can keep values from an earlier message.
		/// </summary>
		public CSSgzBattleNpcInfo[] astOutGateInfo;
		/// <summary>
		/// Counts the leading stInnerGateInfo entries on the wire; any value above 3 is rejected
		/// except by load, which ignores it when deciding how many entries to read.
		/// </summary>
		public byte bInnerGateNum;
		public CSSgzBattleNpcInfo[] stInnerGateInfo;
		/// <summary>
		/// Counts the leading stJiguanInfo entries on the wire, with the same maximum of 3 and the
		/// same exemption in load as bInnerGateNum.
		/// </summary>
		public byte bJiguanNum;
		public CSSgzBattleNpcInfo[] stJiguanInfo;
		/// <summary>
		/// Single record with no count byte. Every layout writes or reads it in full between the
		/// stJiguanInfo section and bSQCNum.
		/// </summary>
		public CSSgzBattleNpcInfo stBossInfo;
		/// <summary>
		/// Counts the leading astSQCInfo entries on the wire; pack, unpack and visualize reject
		/// values above 6.
		/// </summary>
		public byte bSQCNum;
		public CSSgzBattleNpcInfo[] astSQCInfo;
		/// <summary>
		/// Counts the leading astSQCDestInfo entries on the wire; pack, unpack and visualize reject
		/// values above 6.
		/// </summary>
		public byte bSQCDestNum;
		public CSSgzSQCDestInfo[] astSQCDestInfo;
		/// <summary>
		/// These seven counters follow the last array section as 32-bit signed values in this
		/// order. The wire order comes from the statement order in pack, unpack and load, not from
		/// the order of these declarations, so all three must be edited together.
		/// </summary>
		public int m_iSQCLeftNum;
		public int m_iGongchengcheGetNum;
		public int m_iGongchengcheKillNum;
		public int m_iGongchengcheLeftNum;
		public int m_iJiantaGetNum;
		public int m_iJiantaKillNum;
		public int m_iJiantaLeftNum;
		public ulong ullAttackMasterRoleID; //当前占领宫城的公会会长ID

		/// <summary>
		/// Returns success and changes nothing; all setup of arrays and nested records happens in
		/// the constructor.
		/// </summary>
		public TdrError.ErrorType	construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret ;
        }

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. For example, a 64-byte
		/// array with size 100 fails here before anything is written. Otherwise it serialises into
		/// a write buffer limited to size. Only on success are buffer and usedSize updated; on
		/// failure both keep their previous values.
		/// </summary>
		public TdrError.ErrorType	pack(ref byte[] buffer, int size, ref int usedSize, uint	cutVer)
		{
			if((buffer == null)||(buffer.GetLength(0) == 0)||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			// Delegates to the buffer-object overload, which holds the whole layout; this wrapper
			// only checks the arguments and copies results back.
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer is set to the array returned by getBeginPtr, and usedSize to the number
				// of bytes written, so the caller knows how much of the array holds the message.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
            
		/// <summary>
		/// Writes the message field by field. An error from any write returns at once, leaving the
		/// bytes written so far in destBuf. Each nested element is packed with the already clamped
		/// cutVer, so all levels agree on the version.
		/// </summary>
		public TdrError.ErrorType	pack(ref TdrWriteBuf destBuf, uint	cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
		
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

         
				// The five flag bytes go first, one byte each, in the fixed order that unpack and
				// load read back.
				ret = destBuf.writeUInt8(this.bIsEnd);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = destBuf.writeUInt8(this.bIsOutGateKilled);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = destBuf.writeUInt8(this.bIsBossHPLT50);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = destBuf.writeUInt8(this.bIsInnerGateKilled);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = destBuf.writeUInt8(this.bIsBossKilled);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				// The count byte is written before its bound is checked. When the check below
				// fails, that byte is already in destBuf even though the call reports an error.
				ret = destBuf.writeUInt8(this.bOutGateNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
                    // Two different failures are possible. A count above the fixed maximum of 2
                    // gives TDR_ERR_REFER_SURPASS_COUNT. A count within the maximum but larger
                    // than the current array, such as bOutGateNum 2 with a one-element array,
                    // gives TDR_ERR_VAR_ARRAY_CONFLICT.
                    if (2 < this.bOutGateNum)
                    {
                        
						return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    }
                    
                    if (this.astOutGateInfo.Length < this.bOutGateNum)
                    {
                        
						return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                    }
                    
                    // Only the first bOutGateNum elements are written. With a count of 1, only
                    // astOutGateInfo[0] is packed and slot 1 does not reach the wire at all; with
                    // a count of 0 the section is just the count byte.
                    for(int i = 0; i < this.bOutGateNum; i++)
                    {
                        ret = this.astOutGateInfo[i].pack(ref destBuf, cutVer);    
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                 
				// Same count-then-elements pattern as the outer gate section, with a maximum of 3.
				ret = destBuf.writeUInt8(this.bInnerGateNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
                    // A count of 4 or more is rejected before the length check, so the array is
                    // never indexed past its bound.
                    if (3 < this.bInnerGateNum)
                    {
                        
						return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    }
                    
                    if (this.stInnerGateInfo.Length < this.bInnerGateNum)
                    {
                        
						return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                    }
                    
                    for(int i = 0; i < this.bInnerGateNum; i++)
                    {
                        ret = this.stInnerGateInfo[i].pack(ref destBuf, cutVer);    
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                 
				// Same pattern again for stJiguanInfo, with a maximum of 3.
				ret = destBuf.writeUInt8(this.bJiguanNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
                    if (3 < this.bJiguanNum)
                    {
                        
						return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    }
                    
                    if (this.stJiguanInfo.Length < this.bJiguanNum)
                    {
                        
						return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                    }
                    
                    for(int i = 0; i < this.bJiguanNum; i++)
                    {
                        ret = this.stJiguanInfo[i].pack(ref destBuf, cutVer);    
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                 
				// The boss record has no count and no bound check, and is always written in full.
				// This relies on stBossInfo not being null, which the constructor ensures.
				ret = this.stBossInfo.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				// Same count-then-elements pattern for astSQCInfo, with a maximum of 6.
				ret = destBuf.writeUInt8(this.bSQCNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
                    if (6 < this.bSQCNum)
                    {
                        
						return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    }
                    
                    if (this.astSQCInfo.Length < this.bSQCNum)
                    {
                        
						return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                    }
                    
                    for(int i = 0; i < this.bSQCNum; i++)
                    {
                        ret = this.astSQCInfo[i].pack(ref destBuf, cutVer);    
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                 
				// Same pattern for astSQCDestInfo, with a maximum of 6; these elements use their
				// own type's pack.
				ret = destBuf.writeUInt8(this.bSQCDestNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
                    if (6 < this.bSQCDestNum)
                    {
                        
						return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    }
                    
                    if (this.astSQCDestInfo.Length < this.bSQCDestNum)
                    {
                        
						return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                    }
                    
                    for(int i = 0; i < this.bSQCDestNum; i++)
                    {
                        ret = this.astSQCDestInfo[i].pack(ref destBuf, cutVer);    
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                 
				// The fixed-width tail follows: seven 32-bit signed counters and then the 64-bit
				// role ID, with no counts or bounds.
				ret = destBuf.writeInt32(this.m_iSQCLeftNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = destBuf.writeInt32(this.m_iGongchengcheGetNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = destBuf.writeInt32(this.m_iGongchengcheKillNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = destBuf.writeInt32(this.m_iGongchengcheLeftNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = destBuf.writeInt32(this.m_iJiantaGetNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = destBuf.writeInt32(this.m_iJiantaKillNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = destBuf.writeInt32(this.m_iJiantaLeftNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				// Last field of the layout; once it is written, ret holds success and is returned.
				ret = destBuf.writeUInt64(this.ullAttackMasterRoleID);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
            
			return ret;
        }
            
		/// <summary>
		/// Has the same argument checks as the byte[] overload of pack. Unlike pack, it sets
		/// usedSize even when unpacking fails, so the caller sees how many bytes were consumed
		/// before the error.
		/// </summary>
		public TdrError.ErrorType	unpack(ref byte[] buffer, int size, ref int usedSize, uint	cutVer)
		{
			if((buffer == null)||(buffer.GetLength(0) == 0)||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
            
		/// <summary>
		/// Reads the layout that pack writes, in the same order, into this object's existing fields
		/// and elements, overwriting them. A failure partway leaves earlier fields holding new
		/// values and later fields holding old ones.
		/// </summary>
		public TdrError.ErrorType	unpack(ref TdrReadBuf srcBuf, uint	cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
		
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

         
				ret = srcBuf.readUInt8(ref this.bIsEnd);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readUInt8(ref this.bIsOutGateKilled);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readUInt8(ref this.bIsBossHPLT50);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readUInt8(ref this.bIsInnerGateKilled);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readUInt8(ref this.bIsBossKilled);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				// The count is read straight into the field, so after a failed bound check below,
				// bOutGateNum keeps the rejected value.
				ret = srcBuf.readUInt8(ref this.bOutGateNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
                    // Bytes above 2 are rejected before any allocation, which limits how large a
                    // received count can make the array.
                    if (2 < this.bOutGateNum)
                    {
                        
						return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    }
                    
                    // The array grows only when it is shorter than the count, and then to exactly
                    // the count. For example, a one-element array and an incoming count of 2
                    // become a new two-element array of fresh records. A longer array is kept as
                    // it is, so the slots past the count are not touched.
                    if (this.astOutGateInfo.Length < this.bOutGateNum)
                    {
                        CSSgzBattleNpcInfo[] pastOutGateInfoT = new CSSgzBattleNpcInfo[this.bOutGateNum];
                        for (int i=0; i<this.bOutGateNum; ++i)
                        {
                            pastOutGateInfoT[i] = new CSSgzBattleNpcInfo();
                        }
                        this.astOutGateInfo = pastOutGateInfoT;
                    }
                    
                    // Existing elements are reused and unpacked in place rather than recreated, so
                    // any element state the nested unpack does not overwrite carries over.
                    for(int i = 0; i < this.bOutGateNum; i++)
                    {
                        ret = this.astOutGateInfo[i].unpack(ref srcBuf, cutVer);    
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                 
				ret = srcBuf.readUInt8(ref this.bInnerGateNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
                    // Inner gate count is limited to 3, and the grow-only resize below follows the
                    // same rule as the outer gates.
                    if (3 < this.bInnerGateNum)
                    {
                        
						return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    }
                    
                    if (this.stInnerGateInfo.Length < this.bInnerGateNum)
                    {
                        CSSgzBattleNpcInfo[] pstInnerGateInfoT = new CSSgzBattleNpcInfo[this.bInnerGateNum];
                        for (int i=0; i<this.bInnerGateNum; ++i)
                        {
                            pstInnerGateInfoT[i] = new CSSgzBattleNpcInfo();
                        }
                        this.stInnerGateInfo = pstInnerGateInfoT;
                    }
                    
                    for(int i = 0; i < this.bInnerGateNum; i++)
                    {
                        ret = this.stInnerGateInfo[i].unpack(ref srcBuf, cutVer);    
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                 
				ret = srcBuf.readUInt8(ref this.bJiguanNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
                    // stJiguanInfo count is limited to 3 and grown in the same grow-only way.
                    if (3 < this.bJiguanNum)
                    {
                        
						return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    }
                    
                    if (this.stJiguanInfo.Length < this.bJiguanNum)
                    {
                        CSSgzBattleNpcInfo[] pstJiguanInfoT = new CSSgzBattleNpcInfo[this.bJiguanNum];
                        for (int i=0; i<this.bJiguanNum; ++i)
                        {
                            pstJiguanInfoT[i] = new CSSgzBattleNpcInfo();
                        }
                        this.stJiguanInfo = pstJiguanInfoT;
                    }
                    
                    for(int i = 0; i < this.bJiguanNum; i++)
                    {
                        ret = this.stJiguanInfo[i].unpack(ref srcBuf, cutVer);    
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                 
				// The boss record is read between the stJiguanInfo section and bSQCNum, matching
				// pack.
				ret = this.stBossInfo.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readUInt8(ref this.bSQCNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
                    // astSQCInfo count is limited to 6 and grown in the same grow-only way.
                    if (6 < this.bSQCNum)
                    {
                        
						return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    }
                    
                    if (this.astSQCInfo.Length < this.bSQCNum)
                    {
                        CSSgzBattleNpcInfo[] pastSQCInfoT = new CSSgzBattleNpcInfo[this.bSQCNum];
                        for (int i=0; i<this.bSQCNum; ++i)
                        {
                            pastSQCInfoT[i] = new CSSgzBattleNpcInfo();
                        }
                        this.astSQCInfo = pastSQCInfoT;
                    }
                    
                    for(int i = 0; i < this.bSQCNum; i++)
                    {
                        ret = this.astSQCInfo[i].unpack(ref srcBuf, cutVer);    
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                 
				ret = srcBuf.readUInt8(ref this.bSQCDestNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
                    // astSQCDestInfo count is limited to 6; its replacement array holds
                    // CSSgzSQCDestInfo records.
                    if (6 < this.bSQCDestNum)
                    {
                        
						return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                    }
                    
                    if (this.astSQCDestInfo.Length < this.bSQCDestNum)
                    {
                        CSSgzSQCDestInfo[] pastSQCDestInfoT = new CSSgzSQCDestInfo[this.bSQCDestNum];
                        for (int i=0; i<this.bSQCDestNum; ++i)
                        {
                            pastSQCDestInfoT[i] = new CSSgzSQCDestInfo();
                        }
                        this.astSQCDestInfo = pastSQCDestInfoT;
                    }
                    
                    for(int i = 0; i < this.bSQCDestNum; i++)
                    {
                        ret = this.astSQCDestInfo[i].unpack(ref srcBuf, cutVer);    
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                 
				// The fixed-width tail is read in the same order pack writes it.
				ret = srcBuf.readInt32(ref this.m_iSQCLeftNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readInt32(ref this.m_iGongchengcheGetNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readInt32(ref this.m_iGongchengcheKillNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readInt32(ref this.m_iGongchengcheLeftNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readInt32(ref this.m_iJiantaGetNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readInt32(ref this.m_iJiantaKillNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readInt32(ref this.m_iJiantaLeftNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readUInt64(ref this.ullAttackMasterRoleID);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
            
			return ret;
        }
            
		/// <summary>
		/// Same wrapper shape as the byte[] overload of unpack, including setting usedSize whether
		/// or not load succeeds.
		/// </summary>
		public TdrError.ErrorType	load(ref byte[] buffer, int size, ref int usedSize, uint	cutVer)
		{
			if((buffer == null)||(buffer.GetLength(0) == 0)||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		/// <summary>
		/// Reads a separate fixed layout. First it calls disableEndian on srcBuf. Then each array
		/// section is a count byte followed by the full maximum number of elements (2, 3, 3, 6, 6),
		/// loaded with the nested types' load. The count bytes are stored but never checked or used
		/// for these loops, so bytes written by pack can only be read this way when every count
		/// equals its maximum.
		/// </summary>
		public TdrError.ErrorType	load(ref TdrReadBuf srcBuf, uint	cutVer)
		{
			// Called before any field is read, so every read below, including those in the nested
			// load calls that receive this same srcBuf, happens after disableEndian.
			srcBuf.disableEndian();

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
		
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

         
				ret = srcBuf.readUInt8(ref this.bIsEnd);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readUInt8(ref this.bIsOutGateKilled);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readUInt8(ref this.bIsBossHPLT50);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readUInt8(ref this.bIsInnerGateKilled);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readUInt8(ref this.bIsBossKilled);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				// The count is stored but, unlike in unpack, has no bound check; a byte such as
				// 200 is kept as it is.
				ret = srcBuf.readUInt8(ref this.bOutGateNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
                    // Makes sure the array has at least 2 slots. A shorter array is replaced by a
                    // new two-element array, and an array of 2 or more is kept so the loop below
                    // can index slots 0 and 1.
                    if (this.astOutGateInfo.Length < 2)
                    {
                        this.astOutGateInfo = new CSSgzBattleNpcInfo[2];
                        for (int i=0; i<2; ++i)
                        {
                            this.astOutGateInfo[i] = new CSSgzBattleNpcInfo();
                        }
                    }
                    
                    // The loop always runs twice. A stored bOutGateNum of 0 or 1 still consumes
                    // two full element records from the buffer.
                    for(int i = 0; i < 2; i++)
                    {
                        ret = this.astOutGateInfo[i].load(ref srcBuf, cutVer);    
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                 
				ret = srcBuf.readUInt8(ref this.bInnerGateNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
                    // Replaces a stInnerGateInfo array shorter than 3 with three fresh records
                    // before the fixed three-element read.
                    if (this.stInnerGateInfo.Length < 3)
                    {
                        this.stInnerGateInfo = new CSSgzBattleNpcInfo[3];
                        for (int i=0; i<3; ++i)
                        {
                            this.stInnerGateInfo[i] = new CSSgzBattleNpcInfo();
                        }
                    }
                    
                    for(int i = 0; i < 3; i++)
                    {
                        ret = this.stInnerGateInfo[i].load(ref srcBuf, cutVer);    
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                 
				ret = srcBuf.readUInt8(ref this.bJiguanNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
                    // Replaces a stJiguanInfo array shorter than 3 with three fresh records before
                    // the fixed three-element read.
                    if (this.stJiguanInfo.Length < 3)
                    {
                        this.stJiguanInfo = new CSSgzBattleNpcInfo[3];
                        for (int i=0; i<3; ++i)
                        {
                            this.stJiguanInfo[i] = new CSSgzBattleNpcInfo();
                        }
                    }
                    
                    for(int i = 0; i < 3; i++)
                    {
                        ret = this.stJiguanInfo[i].load(ref srcBuf, cutVer);    
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                 
				// The boss record is read with its own load, between the stJiguanInfo section and
				// bSQCNum, as in the other layouts.
				ret = this.stBossInfo.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readUInt8(ref this.bSQCNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
                    // Replaces an astSQCInfo array shorter than 6 with six fresh records; six
                    // elements are always read.
                    if (this.astSQCInfo.Length < 6)
                    {
                        this.astSQCInfo = new CSSgzBattleNpcInfo[6];
                        for (int i=0; i<6; ++i)
                        {
                            this.astSQCInfo[i] = new CSSgzBattleNpcInfo();
                        }
                    }
                    
                    for(int i = 0; i < 6; i++)
                    {
                        ret = this.astSQCInfo[i].load(ref srcBuf, cutVer);    
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                 
				ret = srcBuf.readUInt8(ref this.bSQCDestNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
                    // Replaces an astSQCDestInfo array shorter than 6 with six fresh
                    // CSSgzSQCDestInfo records; six elements are always read.
                    if (this.astSQCDestInfo.Length < 6)
                    {
                        this.astSQCDestInfo = new CSSgzSQCDestInfo[6];
                        for (int i=0; i<6; ++i)
                        {
                            this.astSQCDestInfo[i] = new CSSgzSQCDestInfo();
                        }
                    }
                    
                    for(int i = 0; i < 6; i++)
                    {
                        ret = this.astSQCDestInfo[i].load(ref srcBuf, cutVer);    
                        if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                        {
                            return ret;
                        }
                    }
                 
				// The tail matches the other layouts: seven 32-bit counters, then the 64-bit role
				// ID.
				ret = srcBuf.readInt32(ref this.m_iSQCLeftNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readInt32(ref this.m_iGongchengcheGetNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readInt32(ref this.m_iGongchengcheKillNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readInt32(ref this.m_iGongchengcheLeftNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readInt32(ref this.m_iJiantaGetNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readInt32(ref this.m_iJiantaKillNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readInt32(ref this.m_iJiantaLeftNum);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
         
				ret = srcBuf.readUInt64(ref this.ullAttackMasterRoleID);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
            
			return ret;
        }

        
		/// <summary>
		/// Renders into a new TdrVisualBuf and copies its text into buffer whether or not rendering
		/// succeeded. After an error, buffer holds the text produced up to the failing field.
		/// </summary>
		public TdrError.ErrorType	visualize(ref string buffer, int indent, char	separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		/// <summary>
		/// Prints each field in wire order. Byte fields use the format 0x{0:x2}, so a bSQCNum of 5
		/// prints as 0x05, and the integer fields use {0:d}. Array counts are checked against the
		/// same maxima as pack, and a count above its maximum stops the output with
		/// TDR_ERR_REFER_SURPASS_COUNT.
		/// </summary>
		public TdrError.ErrorType	visualize(ref TdrVisualBuf destBuf, int indent,  char	separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
     
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bIsEnd]", "0x{0:x2}", this.bIsEnd);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
     
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bIsOutGateKilled]", "0x{0:x2}", this.bIsOutGateKilled);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
     
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bIsBossHPLT50]", "0x{0:x2}", this.bIsBossHPLT50);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
     
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bIsInnerGateKilled]", "0x{0:x2}", this.bIsInnerGateKilled);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
     
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bIsBossKilled]", "0x{0:x2}", this.bIsBossKilled);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
     
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bOutGateNum]", "0x{0:x2}", this.bOutGateNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
     
                // Output stops here when bOutGateNum is above 2, so later fields are not printed.
                if (2 < this.bOutGateNum)
                {
                    
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
        
            for(int i = 0; i < this.bOutGateNum; i++)
            {
                // A null slot inside the counted range is skipped with no label and no error, and
                // the next index is printed.
                if (null == this.astOutGateInfo[i])
                {
                    continue;
                }

                // Writes a label carrying index i before the element's own fields, so entries in
                // the same array can be told apart.
                ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astOutGateInfo]", i, true);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
		        {
			        return ret;
		        }

                // A negative indent is passed down unchanged, while an indent of zero or more is
                // increased by one for each nesting level. For example, indent 2 prints nested
                // fields at 3, and indent -1 stays -1.
                if (0 > indent)
                {
                    ret = this.astOutGateInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.astOutGateInfo[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
         
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bInnerGateNum]", "0x{0:x2}", this.bInnerGateNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
     
                // Same bound and skip rules for stInnerGateInfo, with a maximum of 3.
                if (3 < this.bInnerGateNum)
                {
                    
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
        
            for(int i = 0; i < this.bInnerGateNum; i++)
            {
                if (null == this.stInnerGateInfo[i])
                {
                    continue;
                }

                ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[stInnerGateInfo]", i, true);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
		        {
			        return ret;
		        }

                if (0 > indent)
                {
                    ret = this.stInnerGateInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.stInnerGateInfo[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
         
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bJiguanNum]", "0x{0:x2}", this.bJiguanNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
     
                // Same bound and skip rules for stJiguanInfo, with a maximum of 3.
                if (3 < this.bJiguanNum)
                {
                    
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
        
            for(int i = 0; i < this.bJiguanNum; i++)
            {
                if (null == this.stJiguanInfo[i])
                {
                    continue;
                }

                ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[stJiguanInfo]", i, true);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
		        {
			        return ret;
		        }

                if (0 > indent)
                {
                    ret = this.stJiguanInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.stJiguanInfo[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
         
			// The boss record gets a label without an index, because it is a single record rather
			// than an array entry.
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[stBossInfo]", true);
		    if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
		    {
			    return ret;
		    }

            // Same indent rule as the array elements: a negative indent stays as it is, otherwise
            // it grows by one.
            if (0 > indent)
            {
                ret = this.stBossInfo.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = this.stBossInfo.visualize( ref destBuf, indent + 1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
         
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bSQCNum]", "0x{0:x2}", this.bSQCNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
     
                // Same bound and skip rules for astSQCInfo, with a maximum of 6.
                if (6 < this.bSQCNum)
                {
                    
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
        
            for(int i = 0; i < this.bSQCNum; i++)
            {
                if (null == this.astSQCInfo[i])
                {
                    continue;
                }

                ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astSQCInfo]", i, true);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
		        {
			        return ret;
		        }

                if (0 > indent)
                {
                    ret = this.astSQCInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.astSQCInfo[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
         
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bSQCDestNum]", "0x{0:x2}", this.bSQCDestNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
     
                // Same bound and skip rules for astSQCDestInfo, with a maximum of 6.
                if (6 < this.bSQCDestNum)
                {
                    
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }
        
            for(int i = 0; i < this.bSQCDestNum; i++)
            {
                if (null == this.astSQCDestInfo[i])
                {
                    continue;
                }

                ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astSQCDestInfo]", i, true);
		        if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
		        {
			        return ret;
		        }

                if (0 > indent)
                {
                    ret = this.astSQCDestInfo[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.astSQCDestInfo[i].visualize(ref destBuf, indent + 1, separator);
                }

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
         
			// The 32-bit counters print in decimal, so -1 appears as -1 rather than as a hex
			// pattern.
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[m_iSQCLeftNum]", "{0:d}", this.m_iSQCLeftNum);       
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
     
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[m_iGongchengcheGetNum]", "{0:d}", this.m_iGongchengcheGetNum);       
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
     
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[m_iGongchengcheKillNum]", "{0:d}", this.m_iGongchengcheKillNum);       
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
     
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[m_iGongchengcheLeftNum]", "{0:d}", this.m_iGongchengcheLeftNum);       
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
     
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[m_iJiantaGetNum]", "{0:d}", this.m_iJiantaGetNum);       
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
     
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[m_iJiantaKillNum]", "{0:d}", this.m_iJiantaKillNum);       
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
     
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[m_iJiantaLeftNum]", "{0:d}", this.m_iJiantaLeftNum);       
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
     
			// The 64-bit role ID also prints in decimal, as the last line of the output.
			ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[ullAttackMasterRoleID]", "{0:d}", this.ullAttackMasterRoleID);       
			if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
        
			return ret;
		}
		
		/// <summary>
		/// Checks that the array is not empty and that size fits within it, then delegates. Because
		/// the delegate returns a fixed code, this call can only report an invalid buffer or
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType	getSizeInfo(byte[] buffer, int size,ref uint	sizeInfo)
		{
			if((buffer.GetLength(0) == 0)||(size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}
            
		/// <summary>
		/// Reads nothing from srcBuf and leaves sizeInfo unchanged. It always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO, so callers cannot get a size prefix for this message from
		/// here.
		/// </summary>
		public TdrError.ErrorType	getSizeInfo(TdrReadBuf srcBuf, ref uint	sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

}
