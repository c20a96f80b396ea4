/*
 * Serializes a record to and from a TDR buffer and prints it as text. The record holds a 64-bit
 * id, a name of up to 48 bytes, several small numeric fields and a nested
 * DBBattleMemberBattleData. The byte[] overloads validate the array and delegate to buffer
 * overloads, which clamp cutVer and process fields in one fixed order, stopping at the first
 * error. pack and unpack frame the name as a 4-byte length followed by a zero-terminated string,
 * while load reads a fixed 48-byte block with no length. The nested record is written or read only
 * when cutVer is at least VERSION_stBattleData; otherwise unpack and load call its construct
 * instead.
 */
namespace net
{
	public class DBBattle3v3TeamMemberDetail : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// The constructor allocates the 48-byte name array and the nested record, so pack, cstrlen
		/// and visualize have non-null objects to work on from the start.
		/// </summary>
		public DBBattle3v3TeamMemberDetail()
		{
			this.szRolename = new byte[48];
			this.stBattleData = new DBBattleMemberBattleData();
		}

		public static readonly uint BASEVERSION = 1u;

		/// <summary>
		/// Versions run from 1 to 8. The nested stBattleData is part of the layout only from
		/// version 8, so a cutVer of 1 to 7 yields a record without it.
		/// </summary>
		public static readonly uint CURRVERSION = 8u;

		public static readonly uint VERSION_stBattleData = 8u;

		public static readonly uint LENGTH_szRolename = 48u;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType nErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			return nErrorCode;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrWriteBuf buffer2 = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType nErrorCode = this.pack(ref buffer2, cutVer);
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
			// A cutVer of 0 or above 8 becomes 8, and values 1 to 8 are kept. Since the clamp
			// removes 0, BASEVERSION (1) is never greater than cutVer here. For example, cutVer 3
			// is kept and later leaves out stBattleData.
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
				nErrorCode = destBuf.writeUInt64(this.ullRoleID);
				if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = nErrorCode;
				}
				else
				{
					// usedSize records where the 4-byte length prefix goes; reserve skips those
					// bytes so the name can be written first and its length filled in afterwards.
					int usedSize = destBuf.getUsedSize();
					nErrorCode = destBuf.reserve(4);
					if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = nErrorCode;
					}
					else
					{
						int usedSize2 = destBuf.getUsedSize();
						// cstrlen counts bytes up to the first zero. It must be below 48 so that
						// the name plus its terminator fits in LENGTH_szRolename; a count of 48 or
						// more fails with TDR_ERR_STR_LEN_TOO_BIG.
						int num = TdrTypeUtil.cstrlen(this.szRolename);
						if (num >= 48)
						{
							result = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
						}
						else
						{
							nErrorCode = destBuf.writeCString(this.szRolename, num);
							if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = nErrorCode;
							}
							else
							{
								// A single zero byte is written after the num name bytes, so the
								// string on the wire is always terminated.
								byte fromValue = 0;
								nErrorCode = destBuf.writeUInt8(fromValue);
								if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
								{
									result = nErrorCode;
								}
								else
								{
									// num2 is the byte count since the reserved prefix, which is
									// num plus one, and it is written back at offset usedSize. For
									// example, for "Ann" cstrlen gives 3, four bytes follow, and
									// the prefix holds 4.
									int num2 = destBuf.getUsedSize() - usedSize2;
									nErrorCode = destBuf.writeUInt32((uint)num2, usedSize);
									if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
									{
										result = nErrorCode;
									}
									else
									{
										// After the name come bGender (1 byte), iLevel (2),
										// iLastLoginTm (4), iCharacterType (2), bJob (1), iJoinTm
										// (4) and llFightPower (8); unpack and load must read them
										// in this same order.
										nErrorCode = destBuf.writeUInt8(this.bGender);
										if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
										{
											result = nErrorCode;
										}
										else
										{
											nErrorCode = destBuf.writeInt16(this.iLevel);
											if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
											{
												result = nErrorCode;
											}
											else
											{
												nErrorCode = destBuf.writeInt32(this.iLastLoginTm);
												if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
												{
													result = nErrorCode;
												}
												else
												{
													nErrorCode = destBuf.writeInt16(this.iCharacterType);
													if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
													{
														result = nErrorCode;
													}
													else
													{
														nErrorCode = destBuf.writeUInt8(this.bJob);
														if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
														{
															result = nErrorCode;
														}
														else
														{
															nErrorCode = destBuf.writeInt32(this.iJoinTm);
															if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
															{
																result = nErrorCode;
															}
															else
															{
																nErrorCode = destBuf.writeInt64(this.llFightPower);
																if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
																{
																	result = nErrorCode;
																}
																else
																{
																	// With VERSION_stBattleData at 8, the nested record
																	// is packed only when cutVer is 8, including a
																	// clamped 0. Its own pack receives the same cutVer,
																	// and on its failure this method returns at once.
																	if (VERSION_stBattleData <= cutVer)
																	{
																		nErrorCode = this.stBattleData.pack(ref destBuf, cutVer);
																		if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
																		{
																			result = nErrorCode;
																			return result;
																		}
																	}
																	result = nErrorCode;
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
				nErrorCode = srcBuf.readUInt64(ref this.ullRoleID);
				if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = nErrorCode;
				}
				else
				{
					uint num = 0u;
					// num is the name length prefix written by pack, terminator included.
					nErrorCode = srcBuf.readUInt32(ref num);
					if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = nErrorCode;
					}
					else
					{
						// A prefix larger than the bytes left in the reader is rejected with
						// TDR_ERR_SHORT_BUF_FOR_READ before any name byte is read.
						if ((ulong)num > (ulong)((long)srcBuf.getLeftSize()))
						{
							result = TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
						}
						else
						{
							// The array is replaced by one of exactly num bytes only when it is
							// shorter than num. A num above LENGTH_szRolename (48) fails with
							// TDR_ERR_STR_LEN_TOO_BIG instead.
							if ((ulong)num > (ulong)((long)this.szRolename.GetLength(0)))
							{
								if ((ulong)num <= (ulong)LENGTH_szRolename)
								{
									this.szRolename = new byte[(int)num];
								}
								else
								{
									result = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
									return result;
								}
							}
							// A prefix of 0 is rejected because even an empty name carries its
							// terminating zero, so the shortest valid prefix is 1.
							if (1u > num)
							{
								result = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
							}
							else
							{
								nErrorCode = srcBuf.readCString(ref this.szRolename, (int)num);
								if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
								{
									result = nErrorCode;
								}
								else
								{
									// Two checks tie the prefix to the content: the last byte read
									// must be zero, and the first zero must be that last byte.
									if (this.szRolename[(int)num - 1] != 0)
									{
										result = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
									}
									else
									{
										// For example, prefix 4 with bytes A,n,n,0 gives cstrlen 3
										// and passes. Bytes A,0,n,0 give cstrlen 1, and 1+1 is not
										// 4, so the result is TDR_ERR_STR_LEN_CONFLICT.
										int num2 = TdrTypeUtil.cstrlen(this.szRolename);
										if ((ulong)num != (ulong)((long)(num2 + 1)))
										{
											result = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
										}
										else
										{
											nErrorCode = srcBuf.readUInt8(ref this.bGender);
											if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
											{
												result = nErrorCode;
											}
											else
											{
												nErrorCode = srcBuf.readInt16(ref this.iLevel);
												if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
												{
													result = nErrorCode;
												}
												else
												{
													nErrorCode = srcBuf.readInt32(ref this.iLastLoginTm);
													if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
													{
														result = nErrorCode;
													}
													else
													{
														nErrorCode = srcBuf.readInt16(ref this.iCharacterType);
														if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
														{
															result = nErrorCode;
														}
														else
														{
															nErrorCode = srcBuf.readUInt8(ref this.bJob);
															if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
															{
																result = nErrorCode;
															}
															else
															{
																nErrorCode = srcBuf.readInt32(ref this.iJoinTm);
																if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
																{
																	result = nErrorCode;
																}
																else
																{
																	nErrorCode = srcBuf.readInt64(ref this.llFightPower);
																	if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
																	{
																		result = nErrorCode;
																	}
																	else
																	{
																		// From version 8 the nested record is read from the
																		// stream. For an older cutVer nothing is read for
																		// it, and construct is called on the existing
																		// object, which is not replaced.
																		if (VERSION_stBattleData <= cutVer)
																		{
																			nErrorCode = this.stBattleData.unpack(ref srcBuf, cutVer);
																			if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
																			{
																				result = nErrorCode;
																				return result;
																			}
																		}
																		else
																		{
																			nErrorCode = this.stBattleData.construct();
																			if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
																			{
																				result = nErrorCode;
																				return result;
																			}
																		}
																		result = nErrorCode;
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
			// Unlike unpack, load calls disableEndian first and reads the name as a fixed 48-byte
			// block with no length prefix and no terminator checks. It therefore matches data laid
			// out that way, not the prefixed output of pack.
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
				nErrorCode = srcBuf.readUInt64(ref this.ullRoleID);
				if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = nErrorCode;
				}
				else
				{
					int num = 48;
					// The array is grown to LENGTH_szRolename only when shorter than 48, so a
					// larger array is kept as is.
					if (this.szRolename.GetLength(0) < num)
					{
						this.szRolename = new byte[LENGTH_szRolename];
					}
					nErrorCode = srcBuf.readCString(ref this.szRolename, num);
					if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = nErrorCode;
					}
					else
					{
						nErrorCode = srcBuf.readUInt8(ref this.bGender);
						if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = nErrorCode;
						}
						else
						{
							nErrorCode = srcBuf.readInt16(ref this.iLevel);
							if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = nErrorCode;
							}
							else
							{
								nErrorCode = srcBuf.readInt32(ref this.iLastLoginTm);
								if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
								{
									result = nErrorCode;
								}
								else
								{
									nErrorCode = srcBuf.readInt16(ref this.iCharacterType);
									if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
									{
										result = nErrorCode;
									}
									else
									{
										nErrorCode = srcBuf.readUInt8(ref this.bJob);
										if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
										{
											result = nErrorCode;
										}
										else
										{
											nErrorCode = srcBuf.readInt32(ref this.iJoinTm);
											if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
											{
												result = nErrorCode;
											}
											else
											{
												nErrorCode = srcBuf.readInt64(ref this.llFightPower);
												if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
												{
													result = nErrorCode;
												}
												else
												{
													if (VERSION_stBattleData <= cutVer)
													{
														// The nested record is read with its own load,
														// matching this load path, and is skipped in favour
														// of construct when cutVer is below 8.
														nErrorCode = this.stBattleData.load(ref srcBuf, cutVer);
														if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
														{
															result = nErrorCode;
															return result;
														}
													}
													else
													{
														nErrorCode = this.stBattleData.construct();
														if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
														{
															result = nErrorCode;
															return result;
														}
													}
													result = nErrorCode;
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
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType result = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return result;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType nErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			nErrorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", new object[]
			{
				this.ullRoleID
			});
			TdrError.ErrorType result;
			if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
			{
				result = nErrorCode;
			}
			else
			{
				nErrorCode = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRolename]", this.szRolename);
				if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = nErrorCode;
				}
				else
				{
					nErrorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "{0:d}", new object[]
					{
						this.bGender
					});
					if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = nErrorCode;
					}
					else
					{
						nErrorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", new object[]
						{
							this.iLevel
						});
						if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = nErrorCode;
						}
						else
						{
							nErrorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastLoginTm]", "{0:d}", new object[]
							{
								this.iLastLoginTm
							});
							if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = nErrorCode;
							}
							else
							{
								nErrorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", new object[]
								{
									this.iCharacterType
								});
								if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
								{
									result = nErrorCode;
								}
								else
								{
									nErrorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bJob]", "{0:d}", new object[]
									{
										this.bJob
									});
									if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
									{
										result = nErrorCode;
									}
									else
									{
										nErrorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJoinTm]", "{0:d}", new object[]
										{
											this.iJoinTm
										});
										if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
										{
											result = nErrorCode;
										}
										else
										{
											nErrorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llFightPower]", "{0:d}", new object[]
											{
												this.llFightPower
											});
											if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
											{
												result = nErrorCode;
											}
											else
											{
												// The nested record gets a header line via
												// printVariable with true, then prints its own
												// fields one indent level deeper. A negative indent
												// is passed through unchanged rather than
												// incremented.
												nErrorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBattleData]", true);
												if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
												{
													result = nErrorCode;
												}
												else
												{
													if (indent < 0)
													{
														nErrorCode = this.stBattleData.visualize(ref destBuf, indent, separator);
													}
													else
													{
														nErrorCode = this.stBattleData.visualize(ref destBuf, indent + 1, separator);
													}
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
			// No size field is defined, so both getSizeInfo overloads end in
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO once the byte[] checks pass.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		public ulong ullRoleID;

		/// <summary>
		/// The name is stored as zero-terminated bytes; pack writes up to the first zero, at most
		/// 47 bytes plus the terminator.
		/// </summary>
		public byte[] szRolename;

		public byte bGender;

		public short iLevel;

		public int iLastLoginTm;

		public short iCharacterType;

		public byte bJob;

		public int iJoinTm;

		public long llFightPower;

		public DBBattleMemberBattleData stBattleData;
	}
}
