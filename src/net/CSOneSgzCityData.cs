/*
 * Holds one city's state as three Int16 fields plus six nested brief records, and converts it to
 * and from a byte stream and a readable text dump. pack and unpack walk the fields in one fixed
 * order. Three one-byte flags decide whether the station legion, the occupying legion and the
 * battle record follow: each of those records is written or read only when its flag equals 1. load
 * keeps the same order but reads every nested record whatever the flags hold, through each
 * record's own load. Each byte-array overload checks the array, wraps it in a reader or writer and
 * hands off to the buffer overload, which chains the nested records by passing the same buffer
 * along.
 */
using System;

namespace net
{
		public class CSOneSgzCityData : IPackable, IUnpackable, tsf4g_csharp_interface
		{

				/// <summary>
				/// Creates every nested record up front, because pack, unpack, load and visualize
				/// call into them with no null checks; setting one to null would fail at the next
				/// call that reaches it.
				/// </summary>
				public  CSOneSgzCityData()
				{
					stStationLegion = new CSSgzCityLegionBrief();
					stOccupyLegion = new CSSgzCityLegionBrief();
					stBattleData = new CSSgzCityBattleBrief();
					stBuildingData = new CSSgzCityBuildingBrief();
					stBossData = new CSSgzCityBossBrief();
					stBattleLog = new CSSgzCityBattleLog();		
				}

				/// <summary>
				/// Both version bounds are 1, so the clamp in pack, unpack and load turns any
				/// cutVer (0, 1 or larger) into 1, and with these values the BASEVERSION check
				/// never returns an error.
				/// </summary>
				public static readonly UInt32 BASEVERSION = 1;
				public static readonly UInt32 CURRVERSION = 1;

				public Int16 iCityID;
				public Int16 iLevel;
				public Int16 iTaxRate;
				/// <summary>
				/// Presence flag for stStationLegion. Only the value 1 makes pack, unpack and
				/// visualize include that record; 0, 2 or any other value is still written as a
				/// byte, but the record is skipped.
				/// </summary>
				public Byte bHaveStation;
				public CSSgzCityLegionBrief stStationLegion;
				/// <summary>
				/// Presence flag for stOccupyLegion, using the same == 1 rule as bHaveStation.
				/// </summary>
				public Byte bHaveOccupy;
				public CSSgzCityLegionBrief stOccupyLegion;
				/// <summary>
				/// Presence flag for stBattleData, using the same == 1 rule.
				/// </summary>
				public Byte bHasBattle;
				public CSSgzCityBattleBrief stBattleData;
				/// <summary>
				/// stBuildingData, stBossData and stBattleLog have no flag and are always
				/// serialized, after the three optional records.
				/// </summary>
				public CSSgzCityBuildingBrief stBuildingData;
				public CSSgzCityBossBrief stBossData;
				public CSSgzCityBattleLog stBattleLog;

				/// <summary>
				/// Does no work and always reports success; fields keep whatever the constructor or
				/// earlier calls set.
				/// </summary>
				public TdrError.ErrorType construct()
				{
						TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

						return iRet;
				}


        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, then packs through a
        /// writer limited to size bytes. buffer and usedSize are updated only on success, so after
        /// a failure usedSize keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer,Int32 size,ref Int32 usedSize,UInt32 cutVer) 
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                // The caller's array reference is replaced with the writer's begin pointer.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }


        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,UInt32 cutVer) 
        {
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

				// A cutVer of 0 selects the current version, and anything above CURRVERSION is
				// lowered to it. Example: 0 becomes 1, and 7 becomes 1.
				if (0 == cutVer || CURRVERSION < cutVer)
				{
						cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer)
				{
						return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				// The wire order must match unpack and load exactly: three Int16 fields, then each
				// flag byte followed by its record when the flag is 1, then the three
				// unconditional records.
				iRet = destBuf.writeInt16( iCityID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = destBuf.writeInt16( iLevel);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = destBuf.writeInt16( iTaxRate);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = destBuf.writeUInt8( bHaveStation);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				// Example: with bHaveStation = 1, the flag byte and then the legion are written.
				// With 0, only the flag byte is written, and unpack then leaves stStationLegion as
				// it was.
				if (bHaveStation == 1)
				{
						// Nested records receive the same writer and the already clamped cutVer,
						// so their bytes follow the flag byte directly.
						iRet = stStationLegion.pack(ref destBuf,cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
						{
								return iRet;
						}
				}

				iRet = destBuf.writeUInt8( bHaveOccupy);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				if (bHaveOccupy == 1)
				{
						iRet = stOccupyLegion.pack(ref destBuf,cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
						{
								return iRet;
						}
				}

				iRet = destBuf.writeUInt8( bHasBattle);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				if (bHasBattle == 1)
				{
						iRet = stBattleData.pack(ref destBuf,cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
						{
								return iRet;
						}
				}

				// No flag guards these last three records, so their bytes are always present in
				// pack output.
				iRet = stBuildingData.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = stBossData.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = stBattleLog.pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}


        return iRet;
    } 




        /// <summary>
        /// Unlike pack, this sets usedSize even when unpacking fails, giving the reader position
        /// where it stopped.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer,Int32 size,ref Int32 usedSize,UInt32 cutVer) 
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Mirrors pack field for field. Fields read before an error keep their new values, so a
        /// failed unpack can leave the object partly overwritten.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,UInt32 cutVer) 
        {
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


				if (0 == cutVer || CURRVERSION < cutVer)
				{
						cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer)
				{
						return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				iRet = srcBuf.readInt16( ref iCityID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = srcBuf.readInt16( ref iLevel);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = srcBuf.readInt16( ref iTaxRate);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = srcBuf.readUInt8( ref bHaveStation);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				// The flag just read decides whether the record follows. It must use the same == 1
				// test as pack, or the reader would fall out of step with the bytes.
				if (bHaveStation == 1)
				{
						iRet = stStationLegion.unpack(ref srcBuf,cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
						{
								return iRet;
						}
				}

				iRet = srcBuf.readUInt8( ref bHaveOccupy);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				if (bHaveOccupy == 1)
				{
						iRet = stOccupyLegion.unpack(ref srcBuf,cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
						{
								return iRet;
						}
				}

				iRet = srcBuf.readUInt8( ref bHasBattle);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				if (bHasBattle == 1)
				{
						iRet = stBattleData.unpack(ref srcBuf,cutVer);
						if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
						{
								return iRet;
						}
				}

				iRet = stBuildingData.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = stBossData.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = stBattleLog.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}


        return iRet;
    } 



        public TdrError.ErrorType load(ref Byte[] buffer,Int32 size,ref Int32 usedSize,UInt32 cutVer) 
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads a fixed layout rather than the flagged one. disableEndian is called on the reader
        /// first, and every nested record is loaded regardless of its flag, so the input must hold
        /// all six records even when a flag is 0.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) 
        {
            srcBuf.disableEndian();

				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

				if (0 == cutVer || CURRVERSION < cutVer)
				{
						cutVer = CURRVERSION;
				}

				if (BASEVERSION > cutVer)
				{
						return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				iRet = srcBuf.readInt16( ref iCityID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = srcBuf.readInt16( ref iLevel);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = srcBuf.readInt16( ref iTaxRate);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = srcBuf.readUInt8( ref bHaveStation);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				// Unlike unpack, there is no flag test here: the station legion bytes are always
				// consumed.
				iRet = stStationLegion.load(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = srcBuf.readUInt8( ref bHaveOccupy);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = stOccupyLegion.load(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = srcBuf.readUInt8( ref bHasBattle);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = stBattleData.load(ref srcBuf,cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = stBuildingData.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = stBossData.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}

				iRet = stBattleLog.load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
						return iRet;
				}


        return iRet;
    } 



        /// <summary>
        /// Builds a fresh text buffer and returns its contents in buffer, even when printing fails
        /// part way.
        /// </summary>
        public TdrError.ErrorType visualize(ref String buffer,Int32 indent,char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// Prints each field as a labelled line. A nested record gets a header line and is printed
        /// one indent level deeper, while a negative indent is passed down unchanged. Optional
        /// records are printed only when their flag is 1, as in pack.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,Int32 indent,char separator) 
        {
				TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

					iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCityID]","{0:d}",iCityID);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}

					iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iLevel]","{0:d}",iLevel);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}

					iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iTaxRate]","{0:d}",iTaxRate);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}

					iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bHaveStation]","{0:d}",bHaveStation);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}

					if (bHaveStation == 1)
					{
							iRet = TdrBufUtil.printVariable(ref destBuf ,indent,separator,"[stStationLegion]",true);
							if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
							{
									return iRet;
							}

							// Example: indent 2 prints the child at 3, while indent -1 passes -1
							// to the child.
							if (0 > indent)
							{
									iRet = stStationLegion.visualize(ref destBuf,indent, separator);
							}
							else
							{
									iRet = stStationLegion.visualize(ref destBuf,indent + 1, separator);
							}
							if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
							{
									return iRet;
							}
					}

					iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bHaveOccupy]","{0:d}",bHaveOccupy);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}

					if (bHaveOccupy == 1)
					{
							iRet = TdrBufUtil.printVariable(ref destBuf ,indent,separator,"[stOccupyLegion]",true);
							if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
							{
									return iRet;
							}

							if (0 > indent)
							{
									iRet = stOccupyLegion.visualize(ref destBuf,indent, separator);
							}
							else
							{
									iRet = stOccupyLegion.visualize(ref destBuf,indent + 1, separator);
							}
							if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
							{
									return iRet;
							}
					}

					iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bHasBattle]","{0:d}",bHasBattle);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}

					if (bHasBattle == 1)
					{
							iRet = TdrBufUtil.printVariable(ref destBuf ,indent,separator,"[stBattleData]",true);
							if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
							{
									return iRet;
							}

							if (0 > indent)
							{
									iRet = stBattleData.visualize(ref destBuf,indent, separator);
							}
							else
							{
									iRet = stBattleData.visualize(ref destBuf,indent + 1, separator);
							}
							if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
							{
									return iRet;
							}
					}

					// The unconditional records are printed every time, each with its header line.
					iRet = TdrBufUtil.printVariable(ref destBuf ,indent,separator,"[stBuildingData]",true);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
							return iRet;
					}

					if (0 > indent)
					{
							iRet = stBuildingData.visualize(ref destBuf,indent, separator);
					}
					else
					{
							iRet = stBuildingData.visualize(ref destBuf,indent + 1, separator);
					}
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
							return iRet;
					}

					iRet = TdrBufUtil.printVariable(ref destBuf ,indent,separator,"[stBossData]",true);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
							return iRet;
					}

					if (0 > indent)
					{
							iRet = stBossData.visualize(ref destBuf,indent, separator);
					}
					else
					{
							iRet = stBossData.visualize(ref destBuf,indent + 1, separator);
					}
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
							return iRet;
					}

					iRet = TdrBufUtil.printVariable(ref destBuf ,indent,separator,"[stBattleLog]",true);
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
							return iRet;
					}

					if (0 > indent)
					{
							iRet = stBattleLog.visualize(ref destBuf,indent, separator);
					}
					else
					{
							iRet = stBattleLog.visualize(ref destBuf,indent + 1, separator);
					}
					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
							return iRet;
					}


        return iRet;
    } 

        /// <summary>
        /// Checks the array length and wraps it, but the result always comes from the overload
        /// below.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer,Int32 size,ref UInt32 sizeInfo) 
        {
            if(0==buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// No size field is defined for this record, so this always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo) 
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
         
        }
	}


}
