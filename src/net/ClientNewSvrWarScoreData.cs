/*
 * Serializes a score summary: an int total, three award bytes, two ushort ranks, up to 100
 * ClientNewSvrWarScoreChgRec entries counted by bChgRecCnt, and a trailing byte
 * bCanBattleChaosFetched. pack and unpack handle the scalars directly, in declaration order. They
 * delegate each of the first bChgRecCnt records to that record's own pack or unpack with the same
 * normalized cutVer, and each record writes or reads its timestamp, type byte and selected body in
 * turn. load follows the same order but always reads all 100 records through each record's load.
 * visualize prints the scalars, then each counted record nested one level deeper.
 */
namespace net
{
    #region global define
    #endregion
    #region struct
	/// <summary>
	/// tagClientNewSvrWarScoreData
	/// <summary>
	/// <property>
	///   <column name="ColumnName"    value="iTotalScore" />
	///   <column name="Reference"     value="64" />
	///   <column name="Descript"      value="赛季积分总分" />
	/// </property>
	/// <property>
	///   <column name="ColumnName"    value="b1stRankAwardFetched" />
	///   <column name="Descript"      value="一检冠军奖励领取状态" />
	/// </property>
	/// <property>
	///   <column name="ColumnName"    value="b2ndRankAwardFetched" />
	///   <column name="Descript"      value="二检亚军奖励领取状态" />
	/// </property>
	/// <property>
	///   <column name="ColumnName"    value="b3rdRankAwardFetched" />
	///   <column name="Descript"      value="三检季军奖励领取状态" />
	/// </property>
	/// <property>
	///   <column name="ColumnName"    value="nCountryRank" />
	///   <column name="Reference"     value="65535" />
	///   <column name="Descript"      value="赛季国服区服排名" />
	/// </property>
	/// <property>
	///   <column name="ColumnName"    value="nWorldRank" />
	///   <column name="Reference"     value="65535" />
	///   <column name="Descript"      value="赛季全球根据区服排名" />
	/// </property>
	/// <property>
	///   <column name="ColumnName"    value="bChgRecCnt" />
	///   <column name="Reference"     value="100" />
	///   <column name="Descript"      value="积分变动记录数量" />
	/// </property>
	/// <property>
	///   <column name="ColumnName"    value="astChgRecList" />
	///   <column name="Reference"     value="bChgRecCnt" />
	///   <column name="Descript"      value="积分变动历史记录列表" />
	/// </property>
	/// <property>
	///   <column name="ColumnName"    value="bCanBattleChaosFetched" />
	///   <column name="Descript"      value="一检玩法最优名次奖励领取状态" />
	/// </property>
	/// </summary>
	///		<entry cname="iTotalScore" type="int" units="" default="" min="" max="" entry_name="" desc="赛季积分总分" refer=""/>
	///		<entry cname="b1stRankAwardFetched" type="byte" units="" default="" min="" max="" entry_name="" desc="一检冠军奖励领取状态" refer=""/>
	///		<entry cname="b2ndRankAwardFetched" type="byte" units="" default="" min="" max="" entry_name="" desc="二检亚军奖励领取状态" refer=""/>
	///		<entry cname="b3rdRankAwardFetched" type="byte" units="" default="" min="" max="" entry_name="" desc="三检季军奖励领取状态" refer=""/>
	///		<entry cname="nCountryRank" type="ushort" units="" default="" min="" max="" entry_name="" desc="赛季国服区服排名" refer="65535"/>
	///		<entry cname="nWorldRank" type="ushort" units="" default="" min="" max="" entry_name="" desc="赛季全球根据区服排名" refer="65535"/>
	///		<entry cname="bChgRecCnt" type="byte" units="" default="" min="" max="" entry_name="" desc="积分变动记录数量" refer="100"/>
	///		<entry cname="astChgRecList" type="ClientNewSvrWarScoreChgRec" units="" defaultNullEntry="" min="" max="" entry_name="" desc="积分变动历史记录列表" refer="bChgRecCnt"/>
	///		<entry cname="bCanBattleChaosFetched" type="byte" units="" default="" min="" max="" entry_name="" desc="一检玩法最优名次奖励领取状态" refer=""/>
	public class ClientNewSvrWarScoreData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Fills all 100 slots with fresh records, so pack and visualize find a non-null entry at
		/// any counted index and load can read into them in place.
		/// </summary>
		public ClientNewSvrWarScoreData ()
		{
			astChgRecList = new ClientNewSvrWarScoreChgRec[100];
			for (int i=0; i<100; i++)
			{
				astChgRecList[i] = new ClientNewSvrWarScoreChgRec();
			}
		}
		
		/// <summary>
		/// In every entry point, a cutVer of 0 or above CURRVERSION is replaced by CURRVERSION
		/// before the BASEVERSION check.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
        #region READ and WRITE
        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Only a successful pack stores the array from getBeginPtr and the written size into
        /// usedSize.
        /// </summary>
        public  TdrError.ErrorType pack(
       	ref byte[] buffer, 
		int size,
		ref  int usedSize,
		uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0  || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			
			TdrError.ErrorType ret = pack (ref destBuf, cutVer);
			
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}

        public  TdrError.ErrorType pack(
		ref TdrWriteBuf destBuf, 		
		uint cutVer)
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
			
			// This write order is the order unpack and load read back. The nested records sit
			// between bChgRecCnt and bCanBattleChaosFetched, so moving either field breaks every
			// reader.
			ret = destBuf.writeInt32(iTotalScore);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = destBuf.writeUInt8(b1stRankAwardFetched);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = destBuf.writeUInt8(b2ndRankAwardFetched);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = destBuf.writeUInt8(b3rdRankAwardFetched);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = destBuf.writeUInt16(nCountryRank);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = destBuf.writeUInt16(nWorldRank);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			// The count is written before it is checked against 100, so on that error destBuf
			// already holds it.
			ret = destBuf.writeUInt8(bChgRecCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			{
				// bChgRecCnt is a byte, so it cannot be negative; only the upper bound of 100 is
				// checked. The array must then have at least that many slots or pack returns
				// TDR_ERR_VAR_ARRAY_CONFLICT.
				if (100 < bChgRecCnt)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				
				if (astChgRecList.Length < bChgRecCnt) 
				{
					return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;        
				}
				
				for (int i = 0; i < bChgRecCnt; i++)
				{
					// Each record packs itself into the shared destBuf with the already normalized
					// cutVer. With bChgRecCnt 3, records 0 to 2 are written back to back and slots
					// 3 to 99 are skipped. The first record error stops packing.
					ret = astChgRecList[i].pack(ref destBuf, cutVer);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
					{
						return ret;
					}
				}
			}
			
			// Written after the last counted record, so its offset in the output depends on the
			// sizes of those records.
			ret = destBuf.writeUInt8(bCanBattleChaosFetched);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			return ret;
		}
		#endregion 
        /// <summary>
        /// usedSize comes from srcBuf even when ret is an error.
        /// </summary>
        public  TdrError.ErrorType unpack(
        ref byte[] buffer, 
		int size,
		ref int usedSize,
		uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0  || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			
			TdrError.ErrorType ret = unpack (ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}

        public  TdrError.ErrorType unpack(
		ref TdrReadBuf srcBuf,  		
		uint cutVer)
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
			
			ret = srcBuf.readInt32(ref iTotalScore);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref b1stRankAwardFetched);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref b2ndRankAwardFetched);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref b3rdRankAwardFetched);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = srcBuf.readUInt16(ref nCountryRank);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = srcBuf.readUInt16(ref nWorldRank);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			// The count is read first and checked against 100 before any record is read.
			ret = srcBuf.readUInt8(ref bChgRecCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			{
				int i;
				if (100 < bChgRecCnt)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				
				// If the array is shorter than the count, it is replaced by one exactly bChgRecCnt
				// long, filled with new records. Otherwise the existing records are reused, and
				// those past the count keep their old contents: unpacking 3 records into the
				// default array leaves slots 3 to 99 as they were.
				if (astChgRecList.Length < bChgRecCnt)
				{
					astChgRecList = new ClientNewSvrWarScoreChgRec[(int)bChgRecCnt];
					for (i=0; i<(int)bChgRecCnt; i++)
					{
						astChgRecList[i] = new ClientNewSvrWarScoreChgRec();
					}
				}
				
				for (i = 0; i < bChgRecCnt; i++)
				{
					// Each record reads its own timestamp, type and body from the shared srcBuf. A
					// failure returns at once, with earlier records already overwritten and
					// bChgRecCnt already set.
					ret = astChgRecList[i].unpack(ref srcBuf, cutVer);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
					{
						return ret;
					}
				}
			}
			
			// Read only after all counted records, so a record error leaves this byte at its
			// earlier value.
			ret = srcBuf.readUInt8(ref bCanBattleChaosFetched);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			return ret;
		}
		


		/// <summary>
		/// Same wrapper shape as unpack, but forwards to the fixed-layout load.
		/// </summary>
		public  TdrError.ErrorType load(
		ref byte[] buffer,
		int size,
		ref int usedSize, 
		uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size  > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			
			TdrError.ErrorType ret = load (ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}

		public  TdrError.ErrorType load(
		ref TdrReadBuf srcBuf, 
		uint cutVer)
		{
			// Applied to the caller's srcBuf before any read; each nested record's load also calls
			// it on the same buffer.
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
			
			ret = srcBuf.readInt32(ref iTotalScore);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref b1stRankAwardFetched);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref b2ndRankAwardFetched);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref b3rdRankAwardFetched);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = srcBuf.readUInt16(ref nCountryRank);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = srcBuf.readUInt16(ref nWorldRank);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			// bChgRecCnt is kept as read; it does not limit the record reads below.
			ret = srcBuf.readUInt8(ref bChgRecCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			{
				int i;
				// The load layout always holds 100 records: a shorter array is replaced by 100 new
				// ones, and all 100 are read through their own load. For example, bChgRecCnt 3
				// still reads 100 records before bCanBattleChaosFetched.
				if (astChgRecList.Length < 100)
				{
					astChgRecList = new ClientNewSvrWarScoreChgRec[100];
					for (i=0; i<100; i++)
					{
						astChgRecList[i] = new ClientNewSvrWarScoreChgRec();
					}
				}
				
				for (i = 0; i < 100; i++)
				{
					ret = astChgRecList[i].load(ref srcBuf, cutVer);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
					{
						return ret;
					}
				}
			}
			
			ret = srcBuf.readUInt8(ref bCanBattleChaosFetched);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// buffer gets the text even if the inner visualize stops on an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			
			TdrError.ErrorType ret = visualize (ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return ret;
		}
		
		/// <summary>
		/// Prints the scalars with printVariable in wire order, then a header plus a nested record
		/// for each counted slot, then the trailing byte. Anything written before an error stays in
		/// destBuf.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iTotalScore]", "{0:d}", iTotalScore);			
			if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[b1stRankAwardFetched]", "0x{0:x2}", b1stRankAwardFetched);			
			if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[b2ndRankAwardFetched]", "0x{0:x2}", b2ndRankAwardFetched);			
			if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[b3rdRankAwardFetched]", "0x{0:x2}", b3rdRankAwardFetched);			
			if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[nCountryRank]", "{0:d}", nCountryRank);			
			if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[nWorldRank]", "{0:d}", nWorldRank);			
			if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bChgRecCnt]", "0x{0:x2}", bChgRecCnt);			
			if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			{
				// Same limit of 100 as pack; a larger count returns an error after the scalars
				// have already been printed.
				if (100 < bChgRecCnt)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				
				for (int i = 0; i < bChgRecCnt; i++)
				{
					// A null slot is skipped with no output and no error, so fewer records than
					// bChgRecCnt may appear.
					if (null == astChgRecList[i])
					{
						continue;
					}
					
					// The header carries the slot index i. The record is then printed at indent+1,
					// or at the same indent when indent is negative.
					ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astChgRecList]", i, true);
					if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}
					
					if (0 > indent)
					{
						ret = astChgRecList[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						ret = astChgRecList[i].visualize(ref destBuf, indent+1, separator);
					}
					if(ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}
				}
			}
			
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bCanBattleChaosFetched]", "0x{0:x2}", bCanBattleChaosFetched);			
			if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
		public TdrError.ErrorType getSizeInfo(
		byte[] buffer,
		int size,
		ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
							
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			
			TdrError.ErrorType ret = getSizeInfo (srcBuf, ref sizeInfo);

			return ret;
		}
		
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and never writes sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
		{						return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
					}



        #region 成员变量定义
        public int iTotalScore;					//赛季积分总分
				public byte		b1stRankAwardFetched;					//一检冠军奖励领取状态
				public byte		b2ndRankAwardFetched;					//二检亚军奖励领取状态
				public byte		b3rdRankAwardFetched;					//三检季军奖励领取状态
				public ushort		nCountryRank;					//赛季国服区服排名
				public ushort		nWorldRank;					//赛季全球根据区服排名
				/// <summary>
				/// Number of valid entries in astChgRecList; pack, unpack and visualize accept 0 to
				/// 100.
				/// </summary>
				public byte		bChgRecCnt;					//积分变动记录数量
				/// <summary>
				/// Slots past bChgRecCnt are ignored by pack and visualize, but load reads into all
				/// 100.
				/// </summary>
				public ClientNewSvrWarScoreChgRec []astChgRecList;				//积分变动历史记录列表
				public byte		bCanBattleChaosFetched;					//一检玩法最优名次奖励领取状态
        #endregion
    }
    #endregion

}
