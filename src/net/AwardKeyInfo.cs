/*
 * Holds one of several award keys as a union keyed by selector: the caller passes a long selector,
 * and construct, pack, unpack, load and visualize each act only on the single field that selector
 * names. Selectors 1, 67 and 70 name nested struct keys, which select creates on demand; the other
 * selectors name plain integer fields. Each byte-array overload wraps the array in a TdrWriteBuf,
 * TdrReadBuf or TdrVisualBuf and hands off to the buffer-based overload of the same name. Fields
 * added after BASEVERSION carry a VERSION_ constant, and cutVer decides whether those fields are
 * written, read or reset to zero. The selector itself is never stored or written, so the writer
 * and the reader must agree on it separately.
 */
namespace net
{
	//
	// 各种奖励逻辑要用到的key
	//
	public class AwardKeyInfo
	{
		//元数据信息
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// Every serialising method clamps cutVer to this ceiling. A cutVer of 0 or of any value
		/// above 10 is treated as 10.
		/// </summary>
		public static readonly uint CURRVERSION = 10;
		/// <summary>
		/// Each method touches only the field for the passed selector; the remaining fields keep
		/// whatever values they last held.
		/// </summary>
		public ulong oFake;
		public AwardSignInKey stSignIn;
		public int iOnlineTimeGrade;
		public int iRoleLevelGrade;
		public int iFamilyLevelGrade;
		public int iWarGrade;
		public int iLevelSealGrade;
		public int iWebSurveyGrade;
		public int iActiveGrade;
		public int iFestivalNo;
		public XsgiftRechargeKey stRecharge;
		public int iConsumeGrade;
		public int iGrowthFundRoleLevel;
		/// <summary>
		/// A field with a VERSION_ constant is on the wire only when cutVer is at least that value.
		/// For example, with cutVer 4, stNewRecharge (3) is included but iNormalRechargeGrade (5)
		/// is not.
		/// </summary>
		public static readonly uint VERSION_stNewRecharge = 3;
		public XsgiftRechargeKey stNewRecharge;
		public static readonly uint VERSION_iNormalRechargeGrade = 5;
		public int iNormalRechargeGrade;
		public static readonly uint VERSION_iNormalConsumeGrade = 5;
		public int iNormalConsumeGrade;
		public static readonly uint VERSION_iAfterBuyNewYearFundLoginDays = 10;
		public int iAfterBuyNewYearFundLoginDays;

		/// <summary>
		/// Maps a struct selector to its nested object, allocating the object on first use, so a
		/// non-null result marks a struct arm. Selectors 1, 67 and 70 give stSignIn, stRecharge and
		/// stNewRecharge; every other value gives null, which callers take as the cue to handle an
		/// integer field themselves. Because select allocates, even construct, load or visualize
		/// can leave a new object in one of these fields.
		/// </summary>
		public tsf4g_csharp_interface select(long selector)
		{
			switch(selector)
			{
				case 1:
					if( null == stSignIn ) {
					stSignIn = new AwardSignInKey();
					}
				return stSignIn;
				case 67:
					if( null == stRecharge ) {
					stRecharge = new XsgiftRechargeKey();
					}
				return stRecharge;
				case 70:
					if( null == stNewRecharge ) {
					stNewRecharge = new XsgiftRechargeKey();
					}
				return stNewRecharge;
			}

			return null;
		}

		/// <summary>
		/// Resets the field named by selector. Struct arms delegate to the nested object's
		/// construct, and integer arms are set to 0. An unknown selector changes nothing and still
		/// reports TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct( long selector )
		{
																							TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;
																
				// select both detects a struct arm and creates it when it is null, so constructing
				// selector 1, 67 or 70 leaves a non-null object behind.
				tsf4g_csharp_interface objTmp = select( selector );
				if( null != objTmp )
				{
					return objTmp.construct();
				}

												switch( selector ) {
					case 0:
						oFake = 0;
						break;
					case 2:
						iOnlineTimeGrade = 0;
						break;
					case 3:
						iRoleLevelGrade = 0;
						break;
					case 4:
						iFamilyLevelGrade = 0;
						break;
					case 5:
						iWarGrade = 0;
						break;
					case 6:
						iLevelSealGrade = 0;
						break;
					case 7:
						iWebSurveyGrade = 0;
						break;
					case 65:
						iActiveGrade = 0;
						break;
					case 66:
						iFestivalNo = 0;
						break;
					case 68:
						iConsumeGrade = 0;
						break;
					case 69:
						iGrowthFundRoleLevel = 0;
						break;
					case 72:
						iNormalRechargeGrade = 0;
						break;
					case 73:
						iNormalConsumeGrade = 0;
						break;
					case 75:
						iAfterBuyNewYearFundLoginDays = 0;
						break;
					default:
						break;
					}
					return procRet;
				}

		/// <summary>
		/// Checks that buffer is non-empty and that size does not exceed its length, then packs
		/// into a TdrWriteBuf limited to size bytes. On success, buffer is replaced by the write
		/// buffer's start array and usedSize receives the byte count. On failure, both are left
		/// untouched.
		/// </summary>
		public TdrError.ErrorType pack( long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;

			procRet = pack( selector, ref hostBuf, cutVer );

			if( TdrError.ErrorType.TDR_NO_ERROR == procRet )
			{
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}

			return procRet;
		}

		/// <summary>
		/// Writes only the field named by selector, with no tag before it. oFake becomes an 8-byte
		/// unsigned value and every other integer arm a 4-byte int. Struct arms are packed by the
		/// nested object, using the same cutVer.
		/// </summary>
		public TdrError.ErrorType pack( long selector, ref TdrWriteBuf destBuf, uint cutVer)
		{
																							TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;
																
			// Normalises cutVer before any version test: 0 means current, and anything above 10 is
			// lowered to 10. With cutVer 7, selectors 72 and 73 (which need 5) are written, but
			// selector 75 (which needs 10) is skipped.
			if( 0 == cutVer || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer ) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

												switch( selector ) {
					case 0:	//oFake
						{
							procRet = destBuf.writeUInt64( oFake );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 1:	//stSignIn
						{
						// Packing a struct arm that was never created is an error rather than a
						// write of defaults; select or construct has to run first.
						if( null == stSignIn ) {
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						procRet = stSignIn.pack( ref destBuf, cutVer );
						if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
						{
							return procRet;
						}
						}
						break;
					case 2:	//iOnlineTimeGrade
						{
							procRet = destBuf.writeInt32( iOnlineTimeGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 3:	//iRoleLevelGrade
						{
							procRet = destBuf.writeInt32( iRoleLevelGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 4:	//iFamilyLevelGrade
						{
							procRet = destBuf.writeInt32( iFamilyLevelGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 5:	//iWarGrade
						{
							procRet = destBuf.writeInt32( iWarGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 6:	//iLevelSealGrade
						{
							procRet = destBuf.writeInt32( iLevelSealGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 7:	//iWebSurveyGrade
						{
							procRet = destBuf.writeInt32( iWebSurveyGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 65:	//iActiveGrade
						{
							procRet = destBuf.writeInt32( iActiveGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 66:	//iFestivalNo
						{
							procRet = destBuf.writeInt32( iFestivalNo );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 67:	//stRecharge
						{
						if( null == stRecharge ) {
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						procRet = stRecharge.pack( ref destBuf, cutVer );
						if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
						{
							return procRet;
						}
						}
						break;
					case 68:	//iConsumeGrade
						{
							procRet = destBuf.writeInt32( iConsumeGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 69:	//iGrowthFundRoleLevel
						{
							procRet = destBuf.writeInt32( iGrowthFundRoleLevel );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 70:	//stNewRecharge
						{
						// When the target version predates this field, nothing is written and the
						// call still succeeds. For example, packing selector 70 at cutVer 1 or 2
						// produces empty output.
						if( cutVer < VERSION_stNewRecharge ) {
							break;
						}

						if( null == stNewRecharge ) {
							return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
						}

						procRet = stNewRecharge.pack( ref destBuf, cutVer );
						if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
						{
							return procRet;
						}
						}
						break;
					case 72:	//iNormalRechargeGrade
						{
						// Same rule with threshold 5: at cutVer 4 this grade is left out of the
						// output entirely.
						if( cutVer < VERSION_iNormalRechargeGrade ) {
							break;
						}

							procRet = destBuf.writeInt32( iNormalRechargeGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 73:	//iNormalConsumeGrade
						{
						if( cutVer < VERSION_iNormalConsumeGrade ) {
							break;
						}

							procRet = destBuf.writeInt32( iNormalConsumeGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 75:	//iAfterBuyNewYearFundLoginDays
						{
						// The threshold here equals CURRVERSION, so this field is written only
						// when packing for version 10.
						if( cutVer < VERSION_iAfterBuyNewYearFundLoginDays ) {
							break;
						}

							procRet = destBuf.writeInt32( iAfterBuyNewYearFundLoginDays );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					// An unknown selector writes nothing and returns TDR_NO_ERROR, so a mistyped
					// selector yields an empty, successful pack.
					default:
						break;
					}
					return procRet;
				}

		/// <summary>
		/// Applies the same buffer checks as the pack wrapper. usedSize is copied from the read
		/// buffer whether or not unpacking succeeded, so after a failure it reflects the read
		/// buffer at the point of failure.
		/// </summary>
		public TdrError.ErrorType unpack( long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;

			procRet = unpack( selector, ref hostBuf, cutVer );
			usedSize = hostBuf.getUsedSize();

			return procRet;
		}

		/// <summary>
		/// Reads the field named by selector, mirroring the layout that pack writes for the same
		/// selector and cutVer. Struct arms are created when null before unpacking, so, unlike in
		/// pack, a missing object is never an error here.
		/// </summary>
		public TdrError.ErrorType unpack( long selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
																							TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;
																
			if( 0 == cutVer || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer ) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

												switch( selector ) {
					case 0:	//oFake
						{
							// oFake is read as 8 bytes, matching the writeUInt64 in pack; every
							// other integer arm is read as 4 bytes.
							procRet = srcBuf.readUInt64( ref oFake );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 1:	//stSignIn
						{
						if( null == stSignIn ) {
							stSignIn = new AwardSignInKey();
						}

						procRet = stSignIn.unpack( ref srcBuf, cutVer );
						if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
						{
							return procRet;
						}
						}
						break;
					case 2:	//iOnlineTimeGrade
						{
							procRet = srcBuf.readInt32( ref iOnlineTimeGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 3:	//iRoleLevelGrade
						{
							procRet = srcBuf.readInt32( ref iRoleLevelGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 4:	//iFamilyLevelGrade
						{
							procRet = srcBuf.readInt32( ref iFamilyLevelGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 5:	//iWarGrade
						{
							procRet = srcBuf.readInt32( ref iWarGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 6:	//iLevelSealGrade
						{
							procRet = srcBuf.readInt32( ref iLevelSealGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 7:	//iWebSurveyGrade
						{
							procRet = srcBuf.readInt32( ref iWebSurveyGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 65:	//iActiveGrade
						{
							procRet = srcBuf.readInt32( ref iActiveGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 66:	//iFestivalNo
						{
							procRet = srcBuf.readInt32( ref iFestivalNo );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 67:	//stRecharge
						{
						if( null == stRecharge ) {
							stRecharge = new XsgiftRechargeKey();
						}

						procRet = stRecharge.unpack( ref srcBuf, cutVer );
						if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
						{
							return procRet;
						}
						}
						break;
					case 68:	//iConsumeGrade
						{
							procRet = srcBuf.readInt32( ref iConsumeGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 69:	//iGrowthFundRoleLevel
						{
							procRet = srcBuf.readInt32( ref iGrowthFundRoleLevel );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 70:	//stNewRecharge
						{
						// Data for a version before 3 carries no stNewRecharge. Instead of
						// reading, the object is created if needed and reset with construct, and
						// no bytes are consumed.
						if( cutVer < VERSION_stNewRecharge ) {
							if( null == stNewRecharge ) {
								stNewRecharge = new XsgiftRechargeKey();
							}

							procRet = stNewRecharge.construct();
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
								return procRet;
							}
							break;
						}

						if( null == stNewRecharge ) {
							stNewRecharge = new XsgiftRechargeKey();
						}

						procRet = stNewRecharge.unpack( ref srcBuf, cutVer );
						if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
						{
							return procRet;
						}
						}
						break;
					case 72:	//iNormalRechargeGrade
						{
						// Older data lacks this field, so it is zeroed rather than read; otherwise
						// a value left from an earlier use of this object would survive.
						if( cutVer < VERSION_iNormalRechargeGrade ) {
							iNormalRechargeGrade = 0;
							break;
						}

							procRet = srcBuf.readInt32( ref iNormalRechargeGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 73:	//iNormalConsumeGrade
						{
						if( cutVer < VERSION_iNormalConsumeGrade ) {
							iNormalConsumeGrade = 0;
							break;
						}

							procRet = srcBuf.readInt32( ref iNormalConsumeGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 75:	//iAfterBuyNewYearFundLoginDays
						{
						if( cutVer < VERSION_iAfterBuyNewYearFundLoginDays ) {
							iAfterBuyNewYearFundLoginDays = 0;
							break;
						}

							procRet = srcBuf.readInt32( ref iAfterBuyNewYearFundLoginDays );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					// Unknown selectors read nothing and report success.
					default:
						break;
					}
					return procRet;
				}

		/// <summary>
		/// Behaves like the unpack wrapper except that it calls load. usedSize is again set even
		/// when loading fails.
		/// </summary>
		public TdrError.ErrorType load( long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;

			procRet = load( selector, ref hostBuf, cutVer );
			usedSize = hostBuf.getUsedSize();

			return procRet;
		}

		/// <summary>
		/// Reads the same layout as unpack, but calls disableEndian on srcBuf first. Every read
		/// below, and any nested load handed srcBuf, therefore runs after that call.
		/// </summary>
		public TdrError.ErrorType load( long selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
																							TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;
																
			if( 0 == cutVer || CURRVERSION < cutVer ) {
				cutVer = CURRVERSION;
			}

			if( BASEVERSION > cutVer ) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

				// Struct arms go through select here rather than through switch cases, which is
				// why selectors 1, 67 and 70 have no case below. Each nested struct then runs its
				// own load, except that selector 70 is reset when cutVer predates it.
				tsf4g_csharp_interface objTmp = select( selector );
				if( null != objTmp )
				{
					// At cutVer 1 or 2, selector 70 has nothing on the wire, so the object is only
					// reset; this matches how unpack handles the same case.
					if( 70 == selector && cutVer < VERSION_stNewRecharge ) {
						return objTmp.construct();
					}
					return objTmp.load(  ref srcBuf, cutVer );
				}

												switch( selector ) {
					case 0:	//oFake
						{
							procRet = srcBuf.readUInt64( ref oFake );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 2:	//iOnlineTimeGrade
						{
							procRet = srcBuf.readInt32( ref iOnlineTimeGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 3:	//iRoleLevelGrade
						{
							procRet = srcBuf.readInt32( ref iRoleLevelGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 4:	//iFamilyLevelGrade
						{
							procRet = srcBuf.readInt32( ref iFamilyLevelGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 5:	//iWarGrade
						{
							procRet = srcBuf.readInt32( ref iWarGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 6:	//iLevelSealGrade
						{
							procRet = srcBuf.readInt32( ref iLevelSealGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 7:	//iWebSurveyGrade
						{
							procRet = srcBuf.readInt32( ref iWebSurveyGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 65:	//iActiveGrade
						{
							procRet = srcBuf.readInt32( ref iActiveGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 66:	//iFestivalNo
						{
							procRet = srcBuf.readInt32( ref iFestivalNo );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 68:	//iConsumeGrade
						{
							procRet = srcBuf.readInt32( ref iConsumeGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 69:	//iGrowthFundRoleLevel
						{
							procRet = srcBuf.readInt32( ref iGrowthFundRoleLevel );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					// Integer fields newer than the data's version are zeroed without reading, as
					// in unpack.
					case 72:	//iNormalRechargeGrade
						{
						if( cutVer < VERSION_iNormalRechargeGrade ) {
							iNormalRechargeGrade = 0;
							break;
						}

							procRet = srcBuf.readInt32( ref iNormalRechargeGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 73:	//iNormalConsumeGrade
						{
						if( cutVer < VERSION_iNormalConsumeGrade ) {
							iNormalConsumeGrade = 0;
							break;
						}

							procRet = srcBuf.readInt32( ref iNormalConsumeGrade );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 75:	//iAfterBuyNewYearFundLoginDays
						{
						if( cutVer < VERSION_iAfterBuyNewYearFundLoginDays ) {
							iAfterBuyNewYearFundLoginDays = 0;
							break;
						}

							procRet = srcBuf.readInt32( ref iAfterBuyNewYearFundLoginDays );
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					default:
						break;
					}
					return procRet;
				}

		/// <summary>
		/// Renders the selected field into a fresh TdrVisualBuf. The text is copied into buffer
		/// even when printing failed partway, so buffer may hold partial output.
		/// </summary>
		public TdrError.ErrorType visualize( long selector, ref string buffer, int indent, char separator )
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;

			procRet = visualize( selector, ref destBuf, indent, separator );

			buffer = destBuf.getVisualBuf();

			return procRet;
		}

		/// <summary>
		/// Struct arms print through their own visualize; integer arms print one bracketed name
		/// with a decimal value. No cutVer is involved, so versioned fields such as
		/// iAfterBuyNewYearFundLoginDays are always printed. Because select allocates, visualizing
		/// an unset struct arm creates a new object and prints that.
		/// </summary>
		public TdrError.ErrorType visualize( long selector, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType procRet = TdrError.ErrorType.TDR_NO_ERROR;

				tsf4g_csharp_interface objTmp = select( selector );
				if( null != objTmp )
				{
					return objTmp.visualize( ref destBuf, indent, separator);
				}

												switch( selector ) {
					case 0:	//oFake
						{
							procRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[oFake]", "{0:d}", oFake);
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 2:	//iOnlineTimeGrade
						{
							procRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOnlineTimeGrade]", "{0:d}", iOnlineTimeGrade);
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 3:	//iRoleLevelGrade
						{
							procRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRoleLevelGrade]", "{0:d}", iRoleLevelGrade);
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 4:	//iFamilyLevelGrade
						{
							procRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFamilyLevelGrade]", "{0:d}", iFamilyLevelGrade);
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 5:	//iWarGrade
						{
							procRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWarGrade]", "{0:d}", iWarGrade);
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 6:	//iLevelSealGrade
						{
							procRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevelSealGrade]", "{0:d}", iLevelSealGrade);
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 7:	//iWebSurveyGrade
						{
							procRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWebSurveyGrade]", "{0:d}", iWebSurveyGrade);
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 65:	//iActiveGrade
						{
							procRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActiveGrade]", "{0:d}", iActiveGrade);
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 66:	//iFestivalNo
						{
							procRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFestivalNo]", "{0:d}", iFestivalNo);
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 68:	//iConsumeGrade
						{
							procRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConsumeGrade]", "{0:d}", iConsumeGrade);
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 69:	//iGrowthFundRoleLevel
						{
							procRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGrowthFundRoleLevel]", "{0:d}", iGrowthFundRoleLevel);
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 72:	//iNormalRechargeGrade
						{
							procRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNormalRechargeGrade]", "{0:d}", iNormalRechargeGrade);
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 73:	//iNormalConsumeGrade
						{
							procRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNormalConsumeGrade]", "{0:d}", iNormalConsumeGrade);
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					case 75:	//iAfterBuyNewYearFundLoginDays
						{
							procRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAfterBuyNewYearFundLoginDays]", "{0:d}", iAfterBuyNewYearFundLoginDays);
							if( TdrError.ErrorType.TDR_NO_ERROR != procRet )
							{
									return procRet;
							}

						break;
					}

					// Unknown selectors print nothing and return TDR_NO_ERROR.
					default:
						break;
					}
					return procRet;
				}

	} // End of class AwardKeyInfo

} // End of namespace
