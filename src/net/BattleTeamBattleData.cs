/*
 * Serializes one record of six numeric fields to and from a TDR byte buffer, and renders it as
 * indented text. Each pair of overloads works the same way. The byte[] form checks the array,
 * wraps it in a TdrWriteBuf or TdrReadBuf, and hands it to the buffer form. The buffer form clamps
 * the version, then writes or reads the fields in one fixed order and stops at the first failing
 * call. pack and unpack must agree on that order, and load reads the same order after calling
 * disableEndian on the reader.
 */
namespace net
{
	public class BattleTeamBattleData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// construct assigns nothing and always reports TDR_NO_ERROR, so any field values already
		/// set survive a call to it.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType nErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			return nErrorCode;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			// The array must be non-null, non-empty and at least size bytes long; for example,
			// size 30 with a 25-byte array is rejected before any writing.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrWriteBuf buffer2 = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType nErrorCode = this.pack(ref buffer2, cutVer);
				// Only on success are buffer and usedSize updated from the writer; after a failure
				// usedSize keeps whatever the caller passed in, so it must not be read as a byte
				// count.
				if (nErrorCode == TdrError.ErrorType.TDR_NO_ERROR)
				{
					buffer = buffer2.getBeginPtr();
					usedSize = buffer2.getUsedSize();
				}
				result = nErrorCode;
			}
			return result;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType nErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION. With
			// BASEVERSION and CURRVERSION both 1, every input ends as 1 (0 becomes 1, 5 becomes
			// 1), so the TDR_ERR_CUTVER_TOO_SMALL branch cannot be taken in this class.
			if (cutVer == 0u || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			TdrError.ErrorType result;
			if (BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// Wire order is ullSeasonID (8 bytes), iLastUpdateTm (4), bBattleType (1), then
				// iJoinTimes, iWinTimes and iFailTimes (4 each), 25 bytes in all. unpack and load
				// read in exactly this order, so reordering here breaks both.
				nErrorCode = destBuf.writeUInt64(this.ullSeasonID);
				// Any code above TDR_NO_ERROR is treated as failure and returned at once, leaving
				// later fields unwritten.
				if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = nErrorCode;
				}
				else
				{
					nErrorCode = destBuf.writeInt32(this.iLastUpdateTm);
					if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = nErrorCode;
					}
					else
					{
						nErrorCode = destBuf.writeUInt8(this.bBattleType);
						if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = nErrorCode;
						}
						else
						{
							nErrorCode = destBuf.writeInt32(this.iJoinTimes);
							if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = nErrorCode;
							}
							else
							{
								nErrorCode = destBuf.writeInt32(this.iWinTimes);
								if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
								{
									result = nErrorCode;
								}
								else
								{
									nErrorCode = destBuf.writeInt32(this.iFailTimes);
									if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
									{
										result = nErrorCode;
									}
									else
									{
										result = nErrorCode;
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType result2 = this.unpack(ref srcBuf, cutVer);
				// usedSize is set whether or not the read succeeded, so on failure it shows how
				// far the reader got, not the record size.
				usedSize = srcBuf.getUsedSize();
				result = result2;
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType nErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			TdrError.ErrorType result;
			if (BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// Fields are assigned as they are read, so a failure part way through leaves the
				// earlier fields overwritten and the later ones with their old values.
				nErrorCode = srcBuf.readUInt64(ref this.ullSeasonID);
				if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = nErrorCode;
				}
				else
				{
					nErrorCode = srcBuf.readInt32(ref this.iLastUpdateTm);
					if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = nErrorCode;
					}
					else
					{
						nErrorCode = srcBuf.readUInt8(ref this.bBattleType);
						if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = nErrorCode;
						}
						else
						{
							nErrorCode = srcBuf.readInt32(ref this.iJoinTimes);
							if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = nErrorCode;
							}
							else
							{
								nErrorCode = srcBuf.readInt32(ref this.iWinTimes);
								if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
								{
									result = nErrorCode;
								}
								else
								{
									nErrorCode = srcBuf.readInt32(ref this.iFailTimes);
									if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
									{
										result = nErrorCode;
									}
									else
									{
										result = nErrorCode;
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType result2 = this.load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				result = result2;
			}
			return result;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the caller's reader before any field is read; apart from
			// this call, load follows the same steps as unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType nErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			TdrError.ErrorType result;
			if (BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				nErrorCode = srcBuf.readUInt64(ref this.ullSeasonID);
				if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = nErrorCode;
				}
				else
				{
					nErrorCode = srcBuf.readInt32(ref this.iLastUpdateTm);
					if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = nErrorCode;
					}
					else
					{
						nErrorCode = srcBuf.readUInt8(ref this.bBattleType);
						if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = nErrorCode;
						}
						else
						{
							nErrorCode = srcBuf.readInt32(ref this.iJoinTimes);
							if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = nErrorCode;
							}
							else
							{
								nErrorCode = srcBuf.readInt32(ref this.iWinTimes);
								if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
								{
									result = nErrorCode;
								}
								else
								{
									nErrorCode = srcBuf.readInt32(ref this.iFailTimes);
									if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
									{
										result = nErrorCode;
									}
									else
									{
										result = nErrorCode;
									}
								}
							}
						}
					}
				}
			}
			return result;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType result = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return result;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType nErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			// Each field is printed under its bracketed name with the "{0:d}" decimal format, in
			// the same order as the wire layout; the first failing print ends the method with that
			// code.
			nErrorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSeasonID]", "{0:d}", new object[]
			{
				this.ullSeasonID
			});
			TdrError.ErrorType result;
			if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
			{
				result = nErrorCode;
			}
			else
			{
				nErrorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastUpdateTm]", "{0:d}", new object[]
				{
					this.iLastUpdateTm
				});
				if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = nErrorCode;
				}
				else
				{
					nErrorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBattleType]", "{0:d}", new object[]
					{
						this.bBattleType
					});
					if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = nErrorCode;
					}
					else
					{
						nErrorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJoinTimes]", "{0:d}", new object[]
						{
							this.iJoinTimes
						});
						if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = nErrorCode;
						}
						else
						{
							nErrorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWinTimes]", "{0:d}", new object[]
							{
								this.iWinTimes
							});
							if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = nErrorCode;
							}
							else
							{
								nErrorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFailTimes]", "{0:d}", new object[]
								{
									this.iFailTimes
								});
								if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
								{
									result = nErrorCode;
								}
								else
								{
									result = nErrorCode;
								}
							}
						}
					}
				}
			}
			return result;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			TdrError.ErrorType result;
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				result = this.getSizeInfo(srcBuf, ref sizeInfo);
			}
			return result;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// No size field is defined for this record, so this always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged; the byte[] overload
			// only adds its buffer checks in front.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		public ulong ullSeasonID;

		public int iLastUpdateTm;

		public byte bBattleType;

		public int iJoinTimes;

		public int iWinTimes;

		public int iFailTimes;

		/// <summary>
		/// BASEVERSION is the oldest layout version the buffer methods accept and CURRVERSION the
		/// newest; both are 1, so there is only one layout.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;
	}
}
