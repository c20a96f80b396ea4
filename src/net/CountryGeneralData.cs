/*
 * Stores a country-wide record of twenty-three nested data objects and two scalar values, and
 * converts it to and from a binary buffer using the Tdr buffer classes. pack writes the members in
 * a fixed order into a TdrWriteBuf, and unpack and load read them back in that same order from a
 * TdrReadBuf. load differs from unpack only in calling disableEndian first and calling load on
 * nested members. A cutVer value is clamped to CURRVERSION, passed to every nested call, and
 * decides whether the last six members take part. visualize prints each member as labelled text,
 * and every operation stops at the first error and returns it.
 */
namespace net
{
	/// <summary>
	/// Declares IPackable, IUnpackable and tsf4g_csharp_interface. The public fields are the data
	/// itself. pack reads them, while unpack and load overwrite them in place on the existing
	/// instance instead of building a new one. A failed read can therefore leave a mix of old and
	/// newly read values.
	/// </summary>
	public class CountryGeneralData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// This is the first member in the wire order shared by pack, unpack and load. Moving any
		/// field's position in those methods changes the byte layout, and buffers written with the
		/// old order would then be read into the wrong members.
		/// </summary>
		public ToujingData stToujingData;

		public DuoShuData stDuoShuData;

		public KingMiscData stKingMiscData;

		/// <summary>
		/// It has the same type as stFemaleCountryBarnData but is a separate instance, allocated on
		/// its own in the constructor. The male record is packed and read before the female one.
		/// </summary>
		public CountryBarnData stMaleCountryBarn;

		public CountryBarnData stFemaleCountryBarnData;

		public CountryEmigrateData stCountryEmigrateData;

		public CountryBanSpeakData stCountryBanSpeakData;

		public KingAppointData stKingAppointData;

		public CountrySilverDetailInfo stCountrySilverDetailInfo;

		/// <summary>
		/// This is a plain scalar, not a nested object. pack writes it with writeInt64 straight
		/// after stCountrySilverDetailInfo, and unpack and load read it with readInt64 in the same
		/// slot. visualize prints it with the {0:d} format. It stays 0 until a read assigns it.
		/// </summary>
		public long llConsumeGoldCount;

		public CountryPowerCalcData stCountryPowerCalcData;

		public CountryPlayerNumStat stCountryPlayerNumStat;

		public CountryOfficialSalaryRate stOfficialSalaryRate;

		/// <summary>
		/// This is the second scalar member. It is written with writeInt32 between
		/// stOfficialSalaryRate and stVoiceRoomExtraData and read back with readInt32 from the same
		/// slot. It starts at 0 like any int field.
		/// </summary>
		public int iLastWithDrawCSTime;

		public VoiceRoomExtraData stVoiceRoomExtraData;

		public CountryCityData stCountryCityData;

		/// <summary>
		/// It shares its type with stWCKingStatuaryBackupData. This one is unconditional and sits
		/// in the fixed part of the layout, while the backup copy is only written or read when
		/// cutVer is 4 or more.
		/// </summary>
		public WCKingStatuaryData stWCKingStatuaryData;

		public YersterDayRecvFlowerRankFisrtData stYersterDayRecvFlowerRankFisrtData;

		/// <summary>
		/// This is the last member that is written and read at every cutVer. Every member declared
		/// after it is gated by a VERSION_ constant and appended to the end of the layout in
		/// declaration order.
		/// </summary>
		public TjbdActData stTjbdActData;

		/// <summary>
		/// This is an optional member gated by VERSION_stWCKingStatuaryBackupData (4). When cutVer
		/// is below 4, pack leaves it out of the buffer, and unpack and load call its construct()
		/// instead of reading it.
		/// </summary>
		public WCKingStatuaryData stWCKingStatuaryBackupData;

		/// <summary>
		/// Gated by VERSION_stOperationBossActData (6). With cutVer 5 it is skipped; with cutVer 6
		/// or more it follows the backup statuary data in the buffer.
		/// </summary>
		public OperationBossActData stOperationBossActData;

		/// <summary>
		/// Gated by VERSION_stWeddingData (8). At cutVer 8 the optional members present are the
		/// backup statuary data, the boss activity data and this one, in that order.
		/// </summary>
		public CountryWeddingData stWeddingData;

		/// <summary>
		/// Gated by VERSION_stYuXiData (14), the same threshold as stTripodData. The two members
		/// therefore appear or drop out together, with this one first.
		/// </summary>
		public YuXiData stYuXiData;

		public CountryTripodData stTripodData;

		/// <summary>
		/// This is the newest optional member, gated by VERSION_stFamilyYuanzhengData, which equals
		/// CURRVERSION (22). It is only in the layout when cutVer ends up as 22, which also happens
		/// when a caller passes 0 or anything above 22.
		/// </summary>
		public CountryFamilyYuanzhengData stFamilyYuanzhengData;

		/// <summary>
		/// This is the lowest version pack, unpack and load accept. Each compares cutVer against it
		/// after clamping cutVer to CURRVERSION.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;

		/// <summary>
		/// This is the highest layout version. A cutVer of 0 or above this value is replaced by it,
		/// so 0 means the full current layout. A new optional member needs a VERSION_ constant at
		/// or below this number, because the clamp keeps cutVer from ever exceeding it.
		/// </summary>
		public static readonly uint CURRVERSION = 22u;

		/// <summary>
		/// This is the threshold for stWCKingStatuaryBackupData. Each VERSION_ constant is compared
		/// with the clamped cutVer using &lt;=, so a member is included when cutVer equals or
		/// exceeds its value.
		/// </summary>
		public static readonly uint VERSION_stWCKingStatuaryBackupData = 4u;

		public static readonly uint VERSION_stOperationBossActData = 6u;

		public static readonly uint VERSION_stWeddingData = 8u;

		public static readonly uint VERSION_stYuXiData = 14u;

		public static readonly uint VERSION_stTripodData = 14u;

		public static readonly uint VERSION_stFamilyYuanzhengData = 22u;

		/// <summary>
		/// Allocates every nested member up front, so pack, unpack, load and visualize can call
		/// methods on each field without a null check. The two scalar fields keep their default of
		/// 0. construct() does not repeat any of this allocation.
		/// </summary>
		public CountryGeneralData()
		{
			this.stToujingData = new ToujingData();
			this.stDuoShuData = new DuoShuData();
			this.stKingMiscData = new KingMiscData();
			// The male and female barn records get distinct CountryBarnData objects, so changing
			// one leaves the other as it was.
			this.stMaleCountryBarn = new CountryBarnData();
			this.stFemaleCountryBarnData = new CountryBarnData();
			this.stCountryEmigrateData = new CountryEmigrateData();
			this.stCountryBanSpeakData = new CountryBanSpeakData();
			this.stKingAppointData = new KingAppointData();
			this.stCountrySilverDetailInfo = new CountrySilverDetailInfo();
			this.stCountryPowerCalcData = new CountryPowerCalcData();
			this.stCountryPlayerNumStat = new CountryPlayerNumStat();
			this.stOfficialSalaryRate = new CountryOfficialSalaryRate();
			this.stVoiceRoomExtraData = new VoiceRoomExtraData();
			this.stCountryCityData = new CountryCityData();
			this.stWCKingStatuaryData = new WCKingStatuaryData();
			this.stYersterDayRecvFlowerRankFisrtData = new YersterDayRecvFlowerRankFisrtData();
			this.stTjbdActData = new TjbdActData();
			// This is a second WCKingStatuaryData object, separate from stWCKingStatuaryData, so
			// the backup copy can hold different values from the main one.
			this.stWCKingStatuaryBackupData = new WCKingStatuaryData();
			this.stOperationBossActData = new OperationBossActData();
			this.stWeddingData = new CountryWeddingData();
			this.stYuXiData = new YuXiData();
			this.stTripodData = new CountryTripodData();
			this.stFamilyYuanzhengData = new CountryFamilyYuanzhengData();
		}

		/// <summary>
		/// Returns success without touching any field. unpack and load call the same-named method
		/// on each optional nested member that the version leaves out. This class's own version
		/// resets nothing.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		/// <summary>
		/// This is the byte-array entry point for packing. It wraps buffer and size in a
		/// TdrWriteBuf and runs the buffer-based pack. On success it hands back the write buffer's
		/// start and the number of bytes used through the ref parameters.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			// Rejects a null or empty array, and a size larger than the array, before anything is
			// written. For example, a 16-byte array with size 32 returns
			// TDR_ERR_INVALID_BUFFER_PARAMETER and leaves usedSize unchanged.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				// The TdrWriteBuf is built over the caller's array and size. It is then passed by
				// ref to the buffer-based pack, which writes each member through it.
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
				if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
				{
					// buffer and usedSize are assigned only when packing succeeded. After a
					// failure, usedSize keeps the value the caller passed and buffer is not
					// reassigned.
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				result = errorType;
			}
			return result;
		}

		/// <summary>
		/// Writes every member into destBuf in the fixed order and passes the clamped cutVer to
		/// each nested pack, so the whole tree uses one version. Because of the nesting, each step
		/// runs only if all earlier ones returned TDR_NO_ERROR, and the first error becomes the
		/// result.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION (22). For example, 0
			// and 40 both become 22, while 8 stays 8.
			if (cutVer == 0u || CountryGeneralData.CURRVERSION < cutVer)
			{
				cutVer = CountryGeneralData.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CountryGeneralData.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// The order of the pack calls from here on defines the byte layout. unpack and
				// load repeat exactly the same order, so any change here must be mirrored in both.
				errorType = this.stToujingData.pack(ref destBuf, cutVer);
				if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					errorType = this.stDuoShuData.pack(ref destBuf, cutVer);
					if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = errorType;
					}
					else
					{
						errorType = this.stKingMiscData.pack(ref destBuf, cutVer);
						if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = errorType;
						}
						else
						{
							// The male barn record is written before the female one. Both are
							// CountryBarnData, so swapping these two calls would make a later read
							// exchange their contents without returning any error.
							errorType = this.stMaleCountryBarn.pack(ref destBuf, cutVer);
							if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = errorType;
							}
							else
							{
								errorType = this.stFemaleCountryBarnData.pack(ref destBuf, cutVer);
								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
								{
									result = errorType;
								}
								else
								{
									errorType = this.stCountryEmigrateData.pack(ref destBuf, cutVer);
									if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
									{
										result = errorType;
									}
									else
									{
										errorType = this.stCountryBanSpeakData.pack(ref destBuf, cutVer);
										if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
										{
											result = errorType;
										}
										else
										{
											errorType = this.stKingAppointData.pack(ref destBuf, cutVer);
											if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
											{
												result = errorType;
											}
											else
											{
												errorType = this.stCountrySilverDetailInfo.pack(ref destBuf, cutVer);
												if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
												{
													result = errorType;
												}
												else
												{
													// The first scalar is written between two nested
													// objects rather than at the end. Its slot is
													// therefore fixed by how many members precede it in
													// this sequence.
													errorType = destBuf.writeInt64(this.llConsumeGoldCount);
													if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
													{
														result = errorType;
													}
													else
													{
														errorType = this.stCountryPowerCalcData.pack(ref destBuf, cutVer);
														if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
														{
															result = errorType;
														}
														else
														{
															errorType = this.stCountryPlayerNumStat.pack(ref destBuf, cutVer);
															if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
															{
																result = errorType;
															}
															else
															{
																errorType = this.stOfficialSalaryRate.pack(ref destBuf, cutVer);
																if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																{
																	result = errorType;
																}
																else
																{
																	// The int scalar is written with writeInt32 between
																	// two nested records. pack and both read paths keep
																	// it in this same slot.
																	errorType = destBuf.writeInt32(this.iLastWithDrawCSTime);
																	if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																	{
																		result = errorType;
																	}
																	else
																	{
																		errorType = this.stVoiceRoomExtraData.pack(ref destBuf, cutVer);
																		if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																		{
																			result = errorType;
																		}
																		else
																		{
																			errorType = this.stCountryCityData.pack(ref destBuf, cutVer);
																			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																			{
																				result = errorType;
																			}
																			else
																			{
																				errorType = this.stWCKingStatuaryData.pack(ref destBuf, cutVer);
																				if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																				{
																					result = errorType;
																				}
																				else
																				{
																					errorType = this.stYersterDayRecvFlowerRankFisrtData.pack(ref destBuf, cutVer);
																					if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																					{
																						result = errorType;
																					}
																					else
																					{
																						errorType = this.stTjbdActData.pack(ref destBuf, cutVer);
																						if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																						{
																							result = errorType;
																						}
																						else
																						{
																							// From here, each optional member is written only
																							// when its VERSION_ constant is at or below cutVer.
																							// With cutVer 6, the backup statuary data and the
																							// boss activity data are written and the last four
																							// are left out. Nothing in the buffer records which
																							// members were skipped, so a reader must use the
																							// same cutVer.
																							if (CountryGeneralData.VERSION_stWCKingStatuaryBackupData <= cutVer)
																							{
																								errorType = this.stWCKingStatuaryBackupData.pack(ref destBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									// A failure here returns at once. The later optional
																									// members are skipped, and the members before this
																									// one have already been passed to destBuf.
																									return result;
																								}
																							}
																							// Each gate is checked on its own, but the
																							// thresholds rise in declaration order (4, 6, 8, 14,
																							// 14, 22). The included members are therefore a
																							// leading run of the optional list, never a gap in
																							// the middle.
																							if (CountryGeneralData.VERSION_stOperationBossActData <= cutVer)
																							{
																								errorType = this.stOperationBossActData.pack(ref destBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							if (CountryGeneralData.VERSION_stWeddingData <= cutVer)
																							{
																								errorType = this.stWeddingData.pack(ref destBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							// YuXi and tripod share threshold 14. cutVer values
																							// 8 through 13 include the wedding data but neither
																							// of these two.
																							if (CountryGeneralData.VERSION_stYuXiData <= cutVer)
																							{
																								errorType = this.stYuXiData.pack(ref destBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							if (CountryGeneralData.VERSION_stTripodData <= cutVer)
																							{
																								errorType = this.stTripodData.pack(ref destBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							// Only a cutVer of 22 reaches this write. Values 14
																							// to 21 stop after the tripod data.
																							if (CountryGeneralData.VERSION_stFamilyYuanzhengData <= cutVer)
																							{
																								errorType = this.stFamilyYuanzhengData.pack(ref destBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							// Reaching this point means no step failed, so
																							// errorType still holds TDR_NO_ERROR. With cutVer 3
																							// it is the value left by stTjbdActData, because
																							// every optional block was skipped.
																							result = errorType;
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
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// This is the byte-array entry point for reading. It applies the same array and size
		/// checks as the pack wrapper, wraps buffer and size in a TdrReadBuf, and runs the
		/// buffer-based unpack.
		/// </summary>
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
				// Unlike in the pack wrapper, usedSize is set whether or not the read succeeded.
				// After an error it reports the reader's used size at the point where reading
				// stopped.
				usedSize = srcBuf.getUsedSize();
				result = result2;
			}
			return result;
		}

		/// <summary>
		/// Reads members from srcBuf into this instance's existing fields, in the order pack writes
		/// them, using the clamped cutVer for every nested unpack. On the first error it stops.
		/// Fields read earlier already hold new values, and this class's later fields keep their
		/// previous contents.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// This is the same clamp as in pack. A writer and a reader that both pass 0 therefore
			// agree on version 22.
			if (cutVer == 0u || CountryGeneralData.CURRVERSION < cutVer)
			{
				cutVer = CountryGeneralData.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CountryGeneralData.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// Each nested unpack fills the object the constructor allocated. If a caller has
				// set one of these fields to null, the call throws a NullReferenceException
				// instead of returning an error code.
				errorType = this.stToujingData.unpack(ref srcBuf, cutVer);
				if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					errorType = this.stDuoShuData.unpack(ref srcBuf, cutVer);
					if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = errorType;
					}
					else
					{
						errorType = this.stKingMiscData.unpack(ref srcBuf, cutVer);
						if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = errorType;
						}
						else
						{
							// As in pack, the two CountryBarnData members are told apart only by
							// position, so the male record is read first.
							errorType = this.stMaleCountryBarn.unpack(ref srcBuf, cutVer);
							if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = errorType;
							}
							else
							{
								errorType = this.stFemaleCountryBarnData.unpack(ref srcBuf, cutVer);
								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
								{
									result = errorType;
								}
								else
								{
									errorType = this.stCountryEmigrateData.unpack(ref srcBuf, cutVer);
									if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
									{
										result = errorType;
									}
									else
									{
										errorType = this.stCountryBanSpeakData.unpack(ref srcBuf, cutVer);
										if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
										{
											result = errorType;
										}
										else
										{
											errorType = this.stKingAppointData.unpack(ref srcBuf, cutVer);
											if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
											{
												result = errorType;
											}
											else
											{
												errorType = this.stCountrySilverDetailInfo.unpack(ref srcBuf, cutVer);
												if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
												{
													result = errorType;
												}
												else
												{
													// readInt64 assigns through ref, so the value read
													// lands directly in llConsumeGoldCount with no
													// temporary.
													errorType = srcBuf.readInt64(ref this.llConsumeGoldCount);
													if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
													{
														result = errorType;
													}
													else
													{
														errorType = this.stCountryPowerCalcData.unpack(ref srcBuf, cutVer);
														if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
														{
															result = errorType;
														}
														else
														{
															errorType = this.stCountryPlayerNumStat.unpack(ref srcBuf, cutVer);
															if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
															{
																result = errorType;
															}
															else
															{
																errorType = this.stOfficialSalaryRate.unpack(ref srcBuf, cutVer);
																if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																{
																	result = errorType;
																}
																else
																{
																	// Reads the int scalar into its field from the slot
																	// where pack uses writeInt32.
																	errorType = srcBuf.readInt32(ref this.iLastWithDrawCSTime);
																	if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																	{
																		result = errorType;
																	}
																	else
																	{
																		errorType = this.stVoiceRoomExtraData.unpack(ref srcBuf, cutVer);
																		if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																		{
																			result = errorType;
																		}
																		else
																		{
																			errorType = this.stCountryCityData.unpack(ref srcBuf, cutVer);
																			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																			{
																				result = errorType;
																			}
																			else
																			{
																				errorType = this.stWCKingStatuaryData.unpack(ref srcBuf, cutVer);
																				if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																				{
																					result = errorType;
																				}
																				else
																				{
																					errorType = this.stYersterDayRecvFlowerRankFisrtData.unpack(ref srcBuf, cutVer);
																					if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																					{
																						result = errorType;
																					}
																					else
																					{
																						errorType = this.stTjbdActData.unpack(ref srcBuf, cutVer);
																						if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																						{
																							result = errorType;
																						}
																						else
																						{
																							// Optional members are read only when cutVer is at
																							// or above their VERSION_ constant. Otherwise the
																							// else branch calls construct() on the member and
																							// consumes no bytes. Reading with cutVer 4 therefore
																							// takes the backup statuary data from the buffer and
																							// calls construct() on the boss, wedding, YuXi,
																							// tripod and Yuanzheng data.
																							if (CountryGeneralData.VERSION_stWCKingStatuaryBackupData <= cutVer)
																							{
																								errorType = this.stWCKingStatuaryBackupData.unpack(ref srcBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							else
																							{
																								// When cutVer is below 4, construct() takes the
																								// place of reading this member. An error from that
																								// call ends the read, the same as a failed unpack.
																								errorType = this.stWCKingStatuaryBackupData.construct();
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							// Each remaining optional member follows the same
																							// pattern: unpack when included, otherwise
																							// construct(), with any error returned at once.
																							if (CountryGeneralData.VERSION_stOperationBossActData <= cutVer)
																							{
																								errorType = this.stOperationBossActData.unpack(ref srcBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							else
																							{
																								errorType = this.stOperationBossActData.construct();
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							if (CountryGeneralData.VERSION_stWeddingData <= cutVer)
																							{
																								errorType = this.stWeddingData.unpack(ref srcBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							else
																							{
																								errorType = this.stWeddingData.construct();
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							if (CountryGeneralData.VERSION_stYuXiData <= cutVer)
																							{
																								errorType = this.stYuXiData.unpack(ref srcBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							else
																							{
																								errorType = this.stYuXiData.construct();
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							if (CountryGeneralData.VERSION_stTripodData <= cutVer)
																							{
																								errorType = this.stTripodData.unpack(ref srcBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							else
																							{
																								errorType = this.stTripodData.construct();
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							// With cutVer 22, which is also the result of
																							// clamping 0, this reads the final member. With any
																							// lower value the member gets construct() instead.
																							if (CountryGeneralData.VERSION_stFamilyYuanzhengData <= cutVer)
																							{
																								errorType = this.stFamilyYuanzhengData.unpack(ref srcBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							else
																							{
																								errorType = this.stFamilyYuanzhengData.construct();
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							// Only reached if every read and construct call
																							// returned TDR_NO_ERROR.
																							result = errorType;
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
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// This is the byte-array entry point for the load path. It matches the unpack wrapper
		/// except that it calls the buffer-based load, and it likewise sets usedSize even when
		/// loading fails.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				// The reader is built over the caller's array and size, then passed by ref to the
				// buffer-based load.
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType result2 = this.load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				result = result2;
			}
			return result;
		}

		/// <summary>
		/// Runs the same sequence as unpack, calling load on each nested member, with the same
		/// version gates and construct() fallbacks. A change to the field order or to a VERSION_
		/// constant must be made in pack, unpack and load together.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the shared reader before any field is read. Every nested
			// load and both scalar reads that follow therefore use the buffer in the mode this
			// call sets. unpack makes no such call.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CountryGeneralData.CURRVERSION < cutVer)
			{
				cutVer = CountryGeneralData.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (CountryGeneralData.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// From here the structure mirrors unpack member for member, calling load on each
				// nested object instead of unpack.
				errorType = this.stToujingData.load(ref srcBuf, cutVer);
				if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					errorType = this.stDuoShuData.load(ref srcBuf, cutVer);
					if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = errorType;
					}
					else
					{
						errorType = this.stKingMiscData.load(ref srcBuf, cutVer);
						if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = errorType;
						}
						else
						{
							errorType = this.stMaleCountryBarn.load(ref srcBuf, cutVer);
							if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = errorType;
							}
							else
							{
								errorType = this.stFemaleCountryBarnData.load(ref srcBuf, cutVer);
								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
								{
									result = errorType;
								}
								else
								{
									errorType = this.stCountryEmigrateData.load(ref srcBuf, cutVer);
									if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
									{
										result = errorType;
									}
									else
									{
										errorType = this.stCountryBanSpeakData.load(ref srcBuf, cutVer);
										if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
										{
											result = errorType;
										}
										else
										{
											errorType = this.stKingAppointData.load(ref srcBuf, cutVer);
											if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
											{
												result = errorType;
											}
											else
											{
												errorType = this.stCountrySilverDetailInfo.load(ref srcBuf, cutVer);
												if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
												{
													result = errorType;
												}
												else
												{
													// The scalars use readInt64 and readInt32 on the
													// same buffer as in unpack; only the nested members
													// switch from unpack to load.
													errorType = srcBuf.readInt64(ref this.llConsumeGoldCount);
													if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
													{
														result = errorType;
													}
													else
													{
														errorType = this.stCountryPowerCalcData.load(ref srcBuf, cutVer);
														if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
														{
															result = errorType;
														}
														else
														{
															errorType = this.stCountryPlayerNumStat.load(ref srcBuf, cutVer);
															if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
															{
																result = errorType;
															}
															else
															{
																errorType = this.stOfficialSalaryRate.load(ref srcBuf, cutVer);
																if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																{
																	result = errorType;
																}
																else
																{
																	errorType = srcBuf.readInt32(ref this.iLastWithDrawCSTime);
																	if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																	{
																		result = errorType;
																	}
																	else
																	{
																		errorType = this.stVoiceRoomExtraData.load(ref srcBuf, cutVer);
																		if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																		{
																			result = errorType;
																		}
																		else
																		{
																			errorType = this.stCountryCityData.load(ref srcBuf, cutVer);
																			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																			{
																				result = errorType;
																			}
																			else
																			{
																				errorType = this.stWCKingStatuaryData.load(ref srcBuf, cutVer);
																				if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																				{
																					result = errorType;
																				}
																				else
																				{
																					errorType = this.stYersterDayRecvFlowerRankFisrtData.load(ref srcBuf, cutVer);
																					if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																					{
																						result = errorType;
																					}
																					else
																					{
																						errorType = this.stTjbdActData.load(ref srcBuf, cutVer);
																						if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																						{
																							result = errorType;
																						}
																						else
																						{
																							// This is the version gate for the optional tail, as
																							// in unpack. A cutVer below 4 calls construct() on
																							// the backup statuary data. A cutVer of 14 loads
																							// every optional member except
																							// stFamilyYuanzhengData, which gets construct()
																							// instead.
																							if (CountryGeneralData.VERSION_stWCKingStatuaryBackupData <= cutVer)
																							{
																								errorType = this.stWCKingStatuaryBackupData.load(ref srcBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							else
																							{
																								errorType = this.stWCKingStatuaryBackupData.construct();
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							if (CountryGeneralData.VERSION_stOperationBossActData <= cutVer)
																							{
																								errorType = this.stOperationBossActData.load(ref srcBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							else
																							{
																								errorType = this.stOperationBossActData.construct();
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							if (CountryGeneralData.VERSION_stWeddingData <= cutVer)
																							{
																								errorType = this.stWeddingData.load(ref srcBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							else
																							{
																								errorType = this.stWeddingData.construct();
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							if (CountryGeneralData.VERSION_stYuXiData <= cutVer)
																							{
																								errorType = this.stYuXiData.load(ref srcBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							else
																							{
																								errorType = this.stYuXiData.construct();
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							if (CountryGeneralData.VERSION_stTripodData <= cutVer)
																							{
																								errorType = this.stTripodData.load(ref srcBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							else
																							{
																								errorType = this.stTripodData.construct();
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							// stFamilyYuanzhengData is loaded only at cutVer 22;
																							// lower values call construct() on it.
																							if (CountryGeneralData.VERSION_stFamilyYuanzhengData <= cutVer)
																							{
																								errorType = this.stFamilyYuanzhengData.load(ref srcBuf, cutVer);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							else
																							{
																								errorType = this.stFamilyYuanzhengData.construct();
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																									return result;
																								}
																							}
																							// errorType is TDR_NO_ERROR here, because every
																							// failure above either returned early or ended its
																							// branch with that error as the result.
																							result = errorType;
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
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// This is the string entry point. It renders into a fresh TdrVisualBuf and copies that
		/// buffer's text into buffer. buffer is assigned even when an error is returned, so the
		/// caller gets the text of the members printed before the failure.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// A new TdrVisualBuf is created for each call, so text from earlier calls does not
			// carry over.
			TdrVisualBuf tdrVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType errorType = this.visualize(ref tdrVisualBuf, indent, separator);
			buffer = tdrVisualBuf.getVisualBuf();
			return errorType;
		}

		/// <summary>
		/// Prints each member as a bracketed label followed by its content, in the same order as
		/// the wire layout. Unlike pack, it ignores cutVer and prints all six optional members
		/// every time, whatever version the data was read with. It stops at the first failed print
		/// and returns that error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// The label is printed at the caller's indent and the nested content one level deeper,
			// so the output nests by member.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stToujingData]", true);
			TdrError.ErrorType result;
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				result = errorType;
			}
			else
			{
				// A negative indent is passed down unchanged instead of being incremented. With
				// indent -1, the label and the nested object both print at -1; with indent 2, the
				// label goes at 2 and the nested content at 3.
				if (0 > indent)
				{
					errorType = this.stToujingData.visualize(ref destBuf, indent, separator);
				}
				else
				{
					errorType = this.stToujingData.visualize(ref destBuf, indent + 1, separator);
				}
				if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					// Every nested member repeats this pattern of label first, then content, with
					// the same negative-indent rule.
					errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDuoShuData]", true);
					if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = errorType;
					}
					else
					{
						if (0 > indent)
						{
							errorType = this.stDuoShuData.visualize(ref destBuf, indent, separator);
						}
						else
						{
							errorType = this.stDuoShuData.visualize(ref destBuf, indent + 1, separator);
						}
						if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = errorType;
						}
						else
						{
							errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stKingMiscData]", true);
							if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = errorType;
							}
							else
							{
								if (0 > indent)
								{
									errorType = this.stKingMiscData.visualize(ref destBuf, indent, separator);
								}
								else
								{
									errorType = this.stKingMiscData.visualize(ref destBuf, indent + 1, separator);
								}
								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
								{
									result = errorType;
								}
								else
								{
									errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMaleCountryBarn]", true);
									if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
									{
										result = errorType;
									}
									else
									{
										if (0 > indent)
										{
											errorType = this.stMaleCountryBarn.visualize(ref destBuf, indent, separator);
										}
										else
										{
											errorType = this.stMaleCountryBarn.visualize(ref destBuf, indent + 1, separator);
										}
										if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
										{
											result = errorType;
										}
										else
										{
											errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFemaleCountryBarnData]", true);
											if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
											{
												result = errorType;
											}
											else
											{
												if (0 > indent)
												{
													errorType = this.stFemaleCountryBarnData.visualize(ref destBuf, indent, separator);
												}
												else
												{
													errorType = this.stFemaleCountryBarnData.visualize(ref destBuf, indent + 1, separator);
												}
												if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
												{
													result = errorType;
												}
												else
												{
													errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCountryEmigrateData]", true);
													if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
													{
														result = errorType;
													}
													else
													{
														if (0 > indent)
														{
															errorType = this.stCountryEmigrateData.visualize(ref destBuf, indent, separator);
														}
														else
														{
															errorType = this.stCountryEmigrateData.visualize(ref destBuf, indent + 1, separator);
														}
														if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
														{
															result = errorType;
														}
														else
														{
															errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCountryBanSpeakData]", true);
															if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
															{
																result = errorType;
															}
															else
															{
																if (0 > indent)
																{
																	errorType = this.stCountryBanSpeakData.visualize(ref destBuf, indent, separator);
																}
																else
																{
																	errorType = this.stCountryBanSpeakData.visualize(ref destBuf, indent + 1, separator);
																}
																if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																{
																	result = errorType;
																}
																else
																{
																	errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stKingAppointData]", true);
																	if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																	{
																		result = errorType;
																	}
																	else
																	{
																		if (0 > indent)
																		{
																			errorType = this.stKingAppointData.visualize(ref destBuf, indent, separator);
																		}
																		else
																		{
																			errorType = this.stKingAppointData.visualize(ref destBuf, indent + 1, separator);
																		}
																		if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																		{
																			result = errorType;
																		}
																		else
																		{
																			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCountrySilverDetailInfo]", true);
																			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																			{
																				result = errorType;
																			}
																			else
																			{
																				if (0 > indent)
																				{
																					errorType = this.stCountrySilverDetailInfo.visualize(ref destBuf, indent, separator);
																				}
																				else
																				{
																					errorType = this.stCountrySilverDetailInfo.visualize(ref destBuf, indent + 1, separator);
																				}
																				if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																				{
																					result = errorType;
																				}
																				else
																				{
																					// Scalars are printed inline with the {0:d} format
																					// instead of through a nested visualize call, so
																					// they get no extra indent level.
																					errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llConsumeGoldCount]", "{0:d}", new object[]
																					{
																						this.llConsumeGoldCount
																					});
																					if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																					{
																						result = errorType;
																					}
																					else
																					{
																						errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCountryPowerCalcData]", true);
																						if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																						{
																							result = errorType;
																						}
																						else
																						{
																							if (0 > indent)
																							{
																								errorType = this.stCountryPowerCalcData.visualize(ref destBuf, indent, separator);
																							}
																							else
																							{
																								errorType = this.stCountryPowerCalcData.visualize(ref destBuf, indent + 1, separator);
																							}
																							if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																							{
																								result = errorType;
																							}
																							else
																							{
																								errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCountryPlayerNumStat]", true);
																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																								{
																									result = errorType;
																								}
																								else
																								{
																									if (0 > indent)
																									{
																										errorType = this.stCountryPlayerNumStat.visualize(ref destBuf, indent, separator);
																									}
																									else
																									{
																										errorType = this.stCountryPlayerNumStat.visualize(ref destBuf, indent + 1, separator);
																									}
																									if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																									{
																										result = errorType;
																									}
																									else
																									{
																										errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOfficialSalaryRate]", true);
																										if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																										{
																											result = errorType;
																										}
																										else
																										{
																											if (0 > indent)
																											{
																												errorType = this.stOfficialSalaryRate.visualize(ref destBuf, indent, separator);
																											}
																											else
																											{
																												errorType = this.stOfficialSalaryRate.visualize(ref destBuf, indent + 1, separator);
																											}
																											if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																											{
																												result = errorType;
																											}
																											else
																											{
																												// Uses the same inline decimal printing as
																												// llConsumeGoldCount.
																												errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastWithDrawCSTime]", "{0:d}", new object[]
																												{
																													this.iLastWithDrawCSTime
																												});
																												if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																												{
																													result = errorType;
																												}
																												else
																												{
																													errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stVoiceRoomExtraData]", true);
																													if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																													{
																														result = errorType;
																													}
																													else
																													{
																														if (0 > indent)
																														{
																															errorType = this.stVoiceRoomExtraData.visualize(ref destBuf, indent, separator);
																														}
																														else
																														{
																															errorType = this.stVoiceRoomExtraData.visualize(ref destBuf, indent + 1, separator);
																														}
																														if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																														{
																															result = errorType;
																														}
																														else
																														{
																															errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCountryCityData]", true);
																															if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																															{
																																result = errorType;
																															}
																															else
																															{
																																if (0 > indent)
																																{
																																	errorType = this.stCountryCityData.visualize(ref destBuf, indent, separator);
																																}
																																else
																																{
																																	errorType = this.stCountryCityData.visualize(ref destBuf, indent + 1, separator);
																																}
																																if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																{
																																	result = errorType;
																																}
																																else
																																{
																																	errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWCKingStatuaryData]", true);
																																	if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																	{
																																		result = errorType;
																																	}
																																	else
																																	{
																																		if (0 > indent)
																																		{
																																			errorType = this.stWCKingStatuaryData.visualize(ref destBuf, indent, separator);
																																		}
																																		else
																																		{
																																			errorType = this.stWCKingStatuaryData.visualize(ref destBuf, indent + 1, separator);
																																		}
																																		if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																		{
																																			result = errorType;
																																		}
																																		else
																																		{
																																			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stYersterDayRecvFlowerRankFisrtData]", true);
																																			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																			{
																																				result = errorType;
																																			}
																																			else
																																			{
																																				if (0 > indent)
																																				{
																																					errorType = this.stYersterDayRecvFlowerRankFisrtData.visualize(ref destBuf, indent, separator);
																																				}
																																				else
																																				{
																																					errorType = this.stYersterDayRecvFlowerRankFisrtData.visualize(ref destBuf, indent + 1, separator);
																																				}
																																				if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																				{
																																					result = errorType;
																																				}
																																				else
																																				{
																																					errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTjbdActData]", true);
																																					if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																					{
																																						result = errorType;
																																					}
																																					else
																																					{
																																						if (0 > indent)
																																						{
																																							errorType = this.stTjbdActData.visualize(ref destBuf, indent, separator);
																																						}
																																						else
																																						{
																																							errorType = this.stTjbdActData.visualize(ref destBuf, indent + 1, separator);
																																						}
																																						if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																						{
																																							result = errorType;
																																						}
																																						else
																																						{
																																							// Printed with no version check. After a read with
																																							// cutVer below 4, this shows whatever state the
																																							// backup statuary data has after its construct()
																																							// call.
																																							errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWCKingStatuaryBackupData]", true);
																																							if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																							{
																																								result = errorType;
																																							}
																																							else
																																							{
																																								if (0 > indent)
																																								{
																																									errorType = this.stWCKingStatuaryBackupData.visualize(ref destBuf, indent, separator);
																																								}
																																								else
																																								{
																																									errorType = this.stWCKingStatuaryBackupData.visualize(ref destBuf, indent + 1, separator);
																																								}
																																								if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																								{
																																									result = errorType;
																																								}
																																								else
																																								{
																																									errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOperationBossActData]", true);
																																									if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																									{
																																										result = errorType;
																																									}
																																									else
																																									{
																																										if (0 > indent)
																																										{
																																											errorType = this.stOperationBossActData.visualize(ref destBuf, indent, separator);
																																										}
																																										else
																																										{
																																											errorType = this.stOperationBossActData.visualize(ref destBuf, indent + 1, separator);
																																										}
																																										if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																										{
																																											result = errorType;
																																										}
																																										else
																																										{
																																											errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWeddingData]", true);
																																											if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																											{
																																												result = errorType;
																																											}
																																											else
																																											{
																																												if (0 > indent)
																																												{
																																													errorType = this.stWeddingData.visualize(ref destBuf, indent, separator);
																																												}
																																												else
																																												{
																																													errorType = this.stWeddingData.visualize(ref destBuf, indent + 1, separator);
																																												}
																																												if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																												{
																																													result = errorType;
																																												}
																																												else
																																												{
																																													errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stYuXiData]", true);
																																													if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																													{
																																														result = errorType;
																																													}
																																													else
																																													{
																																														if (0 > indent)
																																														{
																																															errorType = this.stYuXiData.visualize(ref destBuf, indent, separator);
																																														}
																																														else
																																														{
																																															errorType = this.stYuXiData.visualize(ref destBuf, indent + 1, separator);
																																														}
																																														if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																														{
																																															result = errorType;
																																														}
																																														else
																																														{
																																															errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTripodData]", true);
																																															if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																															{
																																																result = errorType;
																																															}
																																															else
																																															{
																																																if (0 > indent)
																																																{
																																																	errorType = this.stTripodData.visualize(ref destBuf, indent, separator);
																																																}
																																																else
																																																{
																																																	errorType = this.stTripodData.visualize(ref destBuf, indent + 1, separator);
																																																}
																																																if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																																{
																																																	result = errorType;
																																																}
																																																else
																																																{
																																																	errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamilyYuanzhengData]", true);
																																																	if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																																	{
																																																		result = errorType;
																																																	}
																																																	else
																																																	{
																																																		if (0 > indent)
																																																		{
																																																			errorType = this.stFamilyYuanzhengData.visualize(ref destBuf, indent, separator);
																																																		}
																																																		else
																																																		{
																																																			errorType = this.stFamilyYuanzhengData.visualize(ref destBuf, indent + 1, separator);
																																																		}
																																																		if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
																																																		{
																																																			result = errorType;
																																																		}
																																																		else
																																																		{
																																																			// Both branches return errorType. Here it is
																																																			// TDR_NO_ERROR, because every earlier step
																																																			// succeeded.
																																																			result = errorType;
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
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Wraps buffer and size in a TdrReadBuf, passes it to the reader-based getSizeInfo, and
		/// returns that result.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			TdrError.ErrorType result;
			// Rejects an empty array or a size beyond the array's length. For example, a 10-byte
			// array with size 12 returns TDR_ERR_INVALID_BUFFER_PARAMETER without building a
			// reader.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType sizeInfo2 = this.getSizeInfo(srcBuf, ref sizeInfo);
				result = sizeInfo2;
			}
			return result;
		}

		/// <summary>
		/// Ignores srcBuf and returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call, leaving sizeInfo
		/// as the caller passed it. The byte-array overload therefore returns this code whenever
		/// its own checks pass.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
