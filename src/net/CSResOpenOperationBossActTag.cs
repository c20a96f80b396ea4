/*
 * Serializes an activity description for the TDR binary protocol: six unsigned 32-bit time and
 * item fields, then a counted list of up to 5 CSOneCountryFeedBossRecord entries and a counted
 * list of up to 6 CSOneOperationBossInfoRecord entries. Each list goes on the wire as its one-byte
 * count followed by the nested records, which pack, unpack, load and visualize themselves with the
 * same cutVer. pack and unpack honour the counts, while load always processes 5 and then 6 nested
 * records after reading each count byte. The byte[] overloads validate the array and delegate to
 * the buffer overloads. Each step runs only if the previous one returned TDR_NO_ERROR.
 */
using tsf4g_tdr_csharp;
namespace net
{
	public class CSResOpenOperationBossActTag : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// The start and end fields are written as unsigned 32-bit values in this order; no check
		/// ties dwEndTime to dwStartTime.
		/// </summary>
		public uint dwStartTime;
		public uint dwEndTime;
		/// <summary>
		/// Item number and quantity pairs, serialized in declaration order after the two time
		/// fields.
		/// </summary>
		public uint dwFeedBossCostItemNo;
		public uint dwFeedBossCostItemNum;
		public uint dwFeedBossAwardItemNo;
		public uint dwFeedBossAwardItemNum;
		/// <summary>
		/// Number of astFeedBossRecord entries that pack, unpack and visualize process; a value
		/// above 5 makes them fail with TDR_ERR_REFER_SURPASS_COUNT.
		/// </summary>
		public byte bCountryCount;
		/// <summary>
		/// Only the first bCountryCount entries go on the wire in pack and unpack; unpack leaves
		/// any entries beyond that untouched.
		/// </summary>
		public CSOneCountryFeedBossRecord[] astFeedBossRecord;
		/// <summary>
		/// Plays the same role as bCountryCount, but for astOperationBossInfoRecord and with a
		/// limit of 6.
		/// </summary>
		public byte bBossCount;
		public CSOneOperationBossInfoRecord[] astOperationBossInfoRecord;
		public CSResOpenOperationBossActTag()
		{
			// Every slot is filled at construction, so the nested pack, unpack and load calls meet
			// no null element as long as the arrays are not replaced.
			this.astFeedBossRecord = new CSOneCountryFeedBossRecord[5];
			for (int i = 0; i < 5; i++)
			{
				this.astFeedBossRecord[i] = new CSOneCountryFeedBossRecord();
			}
			this.astOperationBossInfoRecord = new CSOneOperationBossInfoRecord[6];
			for (int j = 0; j < 6; j++)
			{
				this.astOperationBossInfoRecord[j] = new CSOneOperationBossInfoRecord();
			}
		}
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			// Rejects a null or empty array, or a size above its length, before anything is
			// written.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
				result = this.pack(ref destBuf, cutVer);
				if (result == TdrError.ErrorType.TDR_NO_ERROR)
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
			}
			return result;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, becomes 1; this same value is passed to
			// every nested record's pack.
			if (cutVer == 0u || net.CSResOpenOperationBossActTag.CURRVERSION < cutVer)
			{
				cutVer = net.CSResOpenOperationBossActTag.CURRVERSION;
			}
			if (net.CSResOpenOperationBossActTag.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				result = destBuf.writeUInt32(this.dwStartTime);
				if (result == TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = destBuf.writeUInt32(this.dwEndTime);
					if (result == TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = destBuf.writeUInt32(this.dwFeedBossCostItemNo);
						if (result == TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = destBuf.writeUInt32(this.dwFeedBossCostItemNum);
							if (result == TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = destBuf.writeUInt32(this.dwFeedBossAwardItemNo);
								if (result == TdrError.ErrorType.TDR_NO_ERROR)
								{
									result = destBuf.writeUInt32(this.dwFeedBossAwardItemNum);
									if (result == TdrError.ErrorType.TDR_NO_ERROR)
									{
										result = destBuf.writeUInt8(this.bCountryCount);
										if (result == TdrError.ErrorType.TDR_NO_ERROR)
										{
											// The count byte has already been written when this
											// check runs. With bCountryCount 7, for example, the
											// buffer holds the six fields and the byte 7, then
											// TDR_ERR_REFER_SURPASS_COUNT is returned and neither
											// list is written.
											if (5 < this.bCountryCount)
											{
												result = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
											}
											else
											{
												// An array shorter than the count ends pack at once
												// with TDR_ERR_VAR_ARRAY_CONFLICT.
												if (this.astFeedBossRecord.Length < (int)this.bCountryCount)
												{
													return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
												}
												else
												{
													int num = 0;
													// Writes only the first bCountryCount records: for a
													// count of 3, elements 0 to 2 are packed and
													// elements 3 and 4 are skipped. The first failing
													// record ends pack with its error.
													while ((long)num < (long)((ulong)this.bCountryCount))
													{
														result = this.astFeedBossRecord[num].pack(ref destBuf, cutVer);
														if (result != TdrError.ErrorType.TDR_NO_ERROR)
														{
															return result;
														}
														num++;
													}
												}
												// The boss list follows the country list, so the
												// wire layout is six fields, count, records, count,
												// records.
												result = destBuf.writeUInt8(this.bBossCount);
												if (result == TdrError.ErrorType.TDR_NO_ERROR)
												{
													// Applies the same checks as the country list with a
													// limit of 6; here the conflict error is assigned
													// rather than returned, and comes back through the
													// final return.
													if (6 < this.bBossCount)
													{
														result = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
													}
													else
													{
														if (this.astOperationBossInfoRecord.Length < (int)this.bBossCount)
														{
															result = TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
														}
														else
														{
															int num2 = 0;
															while ((long)num2 < (long)((ulong)this.bBossCount))
															{
																result = this.astOperationBossInfoRecord[num2].pack(ref destBuf, cutVer);
																if (result != TdrError.ErrorType.TDR_NO_ERROR)
																{
																	return result;
																}
																num2++;
															}
														}
													}
												}
											}
										}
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
				result = this.unpack(ref srcBuf, cutVer);
				// usedSize reflects the read buffer even when a nested record failed partway.
				usedSize = srcBuf.getUsedSize();
			}
			return result;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSResOpenOperationBossActTag.CURRVERSION < cutVer)
			{
				cutVer = net.CSResOpenOperationBossActTag.CURRVERSION;
			}
			if (net.CSResOpenOperationBossActTag.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				result = srcBuf.readUInt32(ref this.dwStartTime);
				if (result == TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = srcBuf.readUInt32(ref this.dwEndTime);
					if (result == TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = srcBuf.readUInt32(ref this.dwFeedBossCostItemNo);
						if (result == TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = srcBuf.readUInt32(ref this.dwFeedBossCostItemNum);
							if (result == TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = srcBuf.readUInt32(ref this.dwFeedBossAwardItemNo);
								if (result == TdrError.ErrorType.TDR_NO_ERROR)
								{
									result = srcBuf.readUInt32(ref this.dwFeedBossAwardItemNum);
									if (result == TdrError.ErrorType.TDR_NO_ERROR)
									{
										result = srcBuf.readUInt8(ref this.bCountryCount);
										if (result == TdrError.ErrorType.TDR_NO_ERROR)
										{
											if (5 < this.bCountryCount)
											{
												result = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
											}
											else
											{
												// The array is only grown, never shrunk: if it is
												// shorter than the count, it is replaced by a new
												// one of exactly bCountryCount fresh records before
												// reading.
												if (this.astFeedBossRecord.Length < (int)this.bCountryCount)
												{
													this.astFeedBossRecord = new CSOneCountryFeedBossRecord[(int)this.bCountryCount];
													for (int i = 0; i < (int)this.bCountryCount; i++)
													{
														this.astFeedBossRecord[i] = new CSOneCountryFeedBossRecord();
													}
												}
												// Reads exactly bCountryCount records in place;
												// slots at or beyond the count keep whatever they
												// held before this call.
												int num = 0;
												while ((long)num < (long)((ulong)this.bCountryCount))
												{
													result = this.astFeedBossRecord[num].unpack(ref srcBuf, cutVer);
													if (result != TdrError.ErrorType.TDR_NO_ERROR)
													{
														return result;
													}
													num++;
												}
												result = srcBuf.readUInt8(ref this.bBossCount);
												if (result == TdrError.ErrorType.TDR_NO_ERROR)
												{
													// A boss count above 6 is rejected only after the
													// country list has already been read into this
													// object.
													if (6 < this.bBossCount)
													{
														result = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
													}
													else
													{
														// The boss array is grown the same way, to exactly
														// bBossCount fresh records, when it is too short.
														if (this.astOperationBossInfoRecord.Length < (int)this.bBossCount)
														{
															this.astOperationBossInfoRecord = new CSOneOperationBossInfoRecord[(int)this.bBossCount];
															for (int j = 0; j < (int)this.bBossCount; j++)
															{
																this.astOperationBossInfoRecord[j] = new CSOneOperationBossInfoRecord();
															}
														}
														int num2 = 0;
														while ((long)num2 < (long)((ulong)this.bBossCount))
														{
															result = this.astOperationBossInfoRecord[num2].unpack(ref srcBuf, cutVer);
															if (result != TdrError.ErrorType.TDR_NO_ERROR)
															{
																return result;
															}
															num2++;
														}
													}
												}
											}
										}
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
				result = this.load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
			}
			return result;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Besides calling disableEndian first, load differs from unpack in how it uses the two
			// count bytes, as the steps below show.
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSResOpenOperationBossActTag.CURRVERSION < cutVer)
			{
				cutVer = net.CSResOpenOperationBossActTag.CURRVERSION;
			}
			if (net.CSResOpenOperationBossActTag.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				result = srcBuf.readUInt32(ref this.dwStartTime);
				if (result == TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = srcBuf.readUInt32(ref this.dwEndTime);
					if (result == TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = srcBuf.readUInt32(ref this.dwFeedBossCostItemNo);
						if (result == TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = srcBuf.readUInt32(ref this.dwFeedBossCostItemNum);
							if (result == TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = srcBuf.readUInt32(ref this.dwFeedBossAwardItemNo);
								if (result == TdrError.ErrorType.TDR_NO_ERROR)
								{
									result = srcBuf.readUInt32(ref this.dwFeedBossAwardItemNum);
									if (result == TdrError.ErrorType.TDR_NO_ERROR)
									{
										// Unlike in unpack, the count read here is not checked
										// against 5 and does not limit the loop below.
										result = srcBuf.readUInt8(ref this.bCountryCount);
										if (result == TdrError.ErrorType.TDR_NO_ERROR)
										{
											// Ensures at least 5 slots, then loads all 5 country
											// records whatever bCountryCount says; a count of 2
											// still consumes five records from the buffer.
											if (this.astFeedBossRecord.Length < 5)
											{
												this.astFeedBossRecord = new CSOneCountryFeedBossRecord[5];
												for (int i = 0; i < 5; i++)
												{
													this.astFeedBossRecord[i] = new CSOneCountryFeedBossRecord();
												}
											}
											for (int j = 0; j < 5; j++)
											{
												result = this.astFeedBossRecord[j].load(ref srcBuf, cutVer);
												if (result != TdrError.ErrorType.TDR_NO_ERROR)
												{
													// A failure leaves the loop with that error, and the
													// check below then skips the boss count and list.
													break;
												}
											}
											if (result == TdrError.ErrorType.TDR_NO_ERROR)
											{
												result = srcBuf.readUInt8(ref this.bBossCount);
												if (result == TdrError.ErrorType.TDR_NO_ERROR)
												{
													// In the same way, all 6 boss records are loaded
													// regardless of bBossCount, and the first failure is
													// returned at once.
													if (this.astOperationBossInfoRecord.Length < 6)
													{
														this.astOperationBossInfoRecord = new CSOneOperationBossInfoRecord[6];
														for (int k = 0; k < 6; k++)
														{
															this.astOperationBossInfoRecord[k] = new CSOneOperationBossInfoRecord();
														}
													}
													for (int l = 0; l < 6; l++)
													{
														result = this.astOperationBossInfoRecord[l].load(ref srcBuf, cutVer);
														if (result != TdrError.ErrorType.TDR_NO_ERROR)
														{
															return result;
														}
													}
												}
											}
										}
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
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType result = this.visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return result;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// The six scalar fields are printed in decimal, in wire order, each only after the
			// previous one printed without error.
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwStartTime]", "{0:d}", new object[]
			{
				this.dwStartTime
			});
			if (result == TdrError.ErrorType.TDR_NO_ERROR)
			{
				result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwEndTime]", "{0:d}", new object[]
				{
					this.dwEndTime
				});
				if (result == TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFeedBossCostItemNo]", "{0:d}", new object[]
					{
						this.dwFeedBossCostItemNo
					});
					if (result == TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFeedBossCostItemNum]", "{0:d}", new object[]
						{
							this.dwFeedBossCostItemNum
						});
						if (result == TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFeedBossAwardItemNo]", "{0:d}", new object[]
							{
								this.dwFeedBossAwardItemNo
							});
							if (result == TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFeedBossAwardItemNum]", "{0:d}", new object[]
								{
									this.dwFeedBossAwardItemNum
								});
								if (result == TdrError.ErrorType.TDR_NO_ERROR)
								{
									// The counts are printed in hex, so a count of 3 appears as
									// 0x03, unlike the decimal scalar fields above.
									result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryCount]", "0x{0:x2}", new object[]
									{
										this.bCountryCount
									});
									if (result == TdrError.ErrorType.TDR_NO_ERROR)
									{
										// The limit is checked before any list element is printed,
										// so an oversized count stops the output after the count
										// line.
										if (5 < this.bCountryCount)
										{
											result = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
										}
										else
										{
											int num = 0;
											while ((long)num < (long)((ulong)this.bCountryCount))
											{
												// Null slots are skipped; each element that is
												// printed gets an indexed label line before its own
												// fields.
												if (this.astFeedBossRecord[num] != null)
												{
													result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFeedBossRecord]", num, true);
													if (result != TdrError.ErrorType.TDR_NO_ERROR)
													{
														return result;
													}
													// A negative indent is passed on unchanged;
													// otherwise nested records are indented one level
													// deeper than this object.
													if (indent < 0)
													{
														result = this.astFeedBossRecord[num].visualize(ref destBuf, indent, separator);
													}
													else
													{
														result = this.astFeedBossRecord[num].visualize(ref destBuf, indent + 1, separator);
													}
													if (result != TdrError.ErrorType.TDR_NO_ERROR)
													{
														return result;
													}
												}
												num++;
											}
											result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBossCount]", "0x{0:x2}", new object[]
											{
												this.bBossCount
											});
											if (result == TdrError.ErrorType.TDR_NO_ERROR)
											{
												// The boss list is printed by the same pattern, with
												// a limit of 6.
												if (6 < this.bBossCount)
												{
													result = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
												}
												else
												{
													int num2 = 0;
													while ((long)num2 < (long)((ulong)this.bBossCount))
													{
														if (this.astOperationBossInfoRecord[num2] != null)
														{
															result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astOperationBossInfoRecord]", num2, true);
															if (result != TdrError.ErrorType.TDR_NO_ERROR)
															{
																// A failed label print leaves the loop, and its
																// error is returned at the end of the method.
																break;
															}
															if (indent < 0)
															{
																result = this.astOperationBossInfoRecord[num2].visualize(ref destBuf, indent, separator);
															}
															else
															{
																result = this.astOperationBossInfoRecord[num2].visualize(ref destBuf, indent + 1, separator);
															}
															if (result != TdrError.ErrorType.TDR_NO_ERROR)
															{
																return result;
															}
														}
														num2++;
													}
												}
											}
										}
									}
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
			// Checks only the length and size before delegating to the overload below.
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
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so neither overload ever fills
			// sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
