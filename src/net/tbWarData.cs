/*
 * Holds one war record: an ID, five single-byte fields, three signed 32-bit times, a 32-bit value,
 * a 64-bit instance ID, a nested RevivePointData and two trailing fields, serialized in a fixed
 * order through the Tdr buffer classes. The byte-array overloads validate and wrap the caller's
 * array, then hand off to the buffer overloads, which read or write each field in turn and stop at
 * the first error. The nested RevivePointData is handled in place between ullMainInstanceID and
 * ullBetID by calling its matching method with the already-clamped cutVer. pack, unpack and load
 * must keep the same field order for the bytes to round-trip.
 */
namespace net
{
	public class tbWarData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// The nested object is created here because pack, unpack, load and visualize call into it
		/// without checking for null.
		/// </summary>
		public tbWarData()
		{
			stRevivePointData = new RevivePointData();
		}

		/// <summary>
		/// Reports TDR_NO_ERROR and leaves every field, including the nested revive data, as it is.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
		/// replaced only on success, so after a failure usedSize still holds the caller's value.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (ret == (int)TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
 
			return ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
				// With BASEVERSION and CURRVERSION both 1, a cutVer of 0 or 3 becomes 1, and that
				// clamped value is what stRevivePointData receives.
				if (cutVer == 0 || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				
				if (cutVer < BASEVERSION)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				// The write order defines the layout: ullWarID, the five byte fields, iLaunchTime,
				// iStartTime, iEndTime, dwMainBattle, ullMainInstanceID, the revive data, ullBetID
				// and bSysWar. Adding or moving a field here needs the same change in unpack and
				// load.
				ret = destBuf.writeUInt64(ullWarID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = destBuf.writeUInt8(bWinCountry);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = destBuf.writeUInt8(bBattleType);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = destBuf.writeUInt8(bWarState);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = destBuf.writeUInt8(bAttackCountry);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = destBuf.writeUInt8(bDefenceCountry);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = destBuf.writeInt32(iLaunchTime);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = destBuf.writeInt32(iStartTime);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = destBuf.writeInt32(iEndTime);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = destBuf.writeUInt32(dwMainBattle);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = destBuf.writeUInt64(ullMainInstanceID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}

				// If the nested data fails, for example with a revive count above 5, the error
				// ends packing here, so ullBetID and bSysWar are not written.
				ret = stRevivePointData.pack(ref destBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = destBuf.writeUInt64(ullBetID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = destBuf.writeUInt8(bSysWar);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}

			}while(false);

			return ret;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			// usedSize is assigned even when unpack fails, so it reports how far the reader got.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
				if (cutVer == 0 || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
				
				if (cutVer < BASEVERSION)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
				
				// Fields are assigned as they are read, so a failure part way leaves earlier
				// fields updated and later ones unchanged. For example, a failure on iStartTime
				// leaves new values in ullWarID through iLaunchTime and old values from iStartTime
				// on.
				ret = srcBuf.readUInt64(ref ullWarID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref bWinCountry);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref bBattleType);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref bWarState);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref bAttackCountry);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref bDefenceCountry);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = srcBuf.readInt32(ref iLaunchTime);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = srcBuf.readInt32(ref iStartTime);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = srcBuf.readInt32(ref iEndTime);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = srcBuf.readUInt32(ref dwMainBattle);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = srcBuf.readUInt64(ref ullMainInstanceID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}

				// The nested unpack reads only as many entries as its own count byte says, so the
				// bytes consumed here depend on that count in the stream.
				ret = stRevivePointData.unpack(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = srcBuf.readUInt64(ref ullBetID);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
				ret = srcBuf.readUInt8(ref bSysWar);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}

			}while(false);

			return ret;
		}
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)  )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref destBuf, cutVer);
			usedSize = destBuf.getUsedSize();
			
			return ret;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the reader before any field is read; the sequence below
			// matches unpack except for the nested call.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
				if( cutVer == 0 || CURRVERSION < cutVer ) 
				{
					cutVer = CURRVERSION;
				}

				if( cutVer < BASEVERSION ) 
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}

				ret = srcBuf.readUInt64( ref ullWarID );
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8( ref bWinCountry );
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8( ref bBattleType );
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8( ref bWarState );
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8( ref bAttackCountry );
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8( ref bDefenceCountry );
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32( ref iLaunchTime );
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32( ref iStartTime );
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readInt32( ref iEndTime );
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt32( ref dwMainBattle );
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt64( ref ullMainInstanceID );
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				// RevivePointData.load always reads five entries whatever its count, so this
				// layout differs from the unpack layout whenever that count is below 5.
				ret = stRevivePointData.load(ref srcBuf, cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt64( ref ullBetID );
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = srcBuf.readUInt8( ref bSysWar );
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			}
			while(false);
			return ret;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// The text from the fresh visual buffer is stored in buffer even when ret is an error,
			// so a failure can leave partial output.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			
			return ret;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
				// Wider integers use {0:d} for decimal; the byte fields below use 0x{0:x2}, so a
				// bWarState of 10 shows as 0x0a.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[ullWarID]", "{0:d}", new object[]{ullWarID});
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[bWinCountry]", "0x{0:x2}", new object[]{bWinCountry});
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[bBattleType]", "0x{0:x2}", new object[]{bBattleType});
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[bWarState]", "0x{0:x2}", new object[]{bWarState});
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[bAttackCountry]", "0x{0:x2}", new object[]{bAttackCountry});
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[bDefenceCountry]", "0x{0:x2}", new object[]{bDefenceCountry});
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[iLaunchTime]", "{0:d}", new object[]{iLaunchTime});
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[iStartTime]", "{0:d}", new object[]{iStartTime});
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[iEndTime]", "{0:d}", new object[]{iEndTime});
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[dwMainBattle]", "{0:d}", new object[]{dwMainBattle});
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[ullMainInstanceID]", "{0:d}", new object[]{ullMainInstanceID});
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}

				// The nested struct gets a header line, then its own fields; they print one indent
				// level deeper unless indent is negative, in which case it is passed on unchanged.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRevivePointData]", true);
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				if ( 0 > indent )
				{
					ret = stRevivePointData.visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = stRevivePointData.visualize(ref destBuf, indent + 1, separator);
				}
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				// Printing resumes at the outer indent after the nested block, in the same order
				// used by pack.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[ullBetID]", "{0:d}", new object[]{ullBetID});
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[bSysWar]", "0x{0:x2}", new object[]{bSysWar});
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			}
			while(false);
			return ret;
		}
		/// <summary>
		/// Checks only the array length and size, then hands off to the buffer overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0)  )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Both versions are 1, so every cutVer passed to this class or its nested data is clamped
		/// to 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public ulong ullWarID;
		public byte bWinCountry;
		public byte bBattleType;
		public byte bWarState;
		public byte bAttackCountry;
		public byte bDefenceCountry;
		public int iLaunchTime;
		public int iStartTime;
		public int iEndTime;
		public uint dwMainBattle;
		public ulong ullMainInstanceID;
		/// <summary>
		/// Set in the constructor; assigning null would make pack, unpack, load and visualize throw
		/// when they call into it.
		/// </summary>
		public RevivePointData stRevivePointData;
		public ulong ullBetID;
		public byte bSysWar;
	}
}
