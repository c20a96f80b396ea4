/*
 * Writes one chosen message variant of a CSMsgBody into a TdrWriteBuf, with one private static
 * helper per variant field. Each helper reads a single st-prefixed field on the given body. If
 * that field is null, it returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before anything is written.
 * Otherwise it hands the same buffer, by ref, and the cut version, unchanged, to that field's own
 * pack method. The helper's result is exactly the nested pack's error code, so a failure inside a
 * variant reaches the caller as is. The helpers share no state beyond the buffer passed in, and
 * none of them calls another.
 */
using UnityEngine;

namespace net{
		public partial class CSMsgBody{
		
		
		
		
			#region CSReportFamilyGetSnsGroup  
			/// <summary>
			/// Packs the stCSReportFamilyGetSnsGroup variant of obj into destBuf and returns a TDR
			/// error code. Being private static, it is reachable only from inside CSMsgBody, and
			/// obj must be non-null, since reading its field on a null obj throws
			/// NullReferenceException. The serialized bytes come entirely from the field's own pack
			/// method; this helper adds no header or tag of its own.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReportFamilyGetSnsGroup( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				// Starts at TDR_NO_ERROR, but every path either returns early or overwrites this
				// with the nested pack's result, so the start value is never returned on its own.
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				// A null variant is reported as an error code instead of an exception, so a body
				// whose chosen field was never filled in fails cleanly. The buffer is left exactly
				// as it was passed in.
				if( obj.stCSReportFamilyGetSnsGroup == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				// destBuf goes by ref so any change the nested pack makes to the variable itself
				// reaches the caller. cutVer is not read here; only the nested pack interprets it.
				iRet  =  obj.stCSReportFamilyGetSnsGroup.pack( ref  destBuf, cutVer ); 
				// Both this branch and the final return give back iRet. For example, a nested
				// result of TDR_NO_ERROR returns TDR_NO_ERROR, and any error code returns that
				// same code unchanged.
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSNotifyFamilyGetSnsGroup  
			/// <summary>
			/// Packs stCSNotifyFamilyGetSnsGroup with the same null check and delegation as the
			/// helper above. Example: a null field gives TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, and
			/// the nested pack is never called.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSNotifyFamilyGetSnsGroup( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSNotifyFamilyGetSnsGroup == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSNotifyFamilyGetSnsGroup.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqFamilyQQGroupKey  
			/// <summary>
			/// Packs stCSReqFamilyQQGroupKey. The only work this method does itself is the null
			/// test; how many bytes are written and in what layout depend wholly on that field's
			/// pack.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqFamilyQQGroupKey( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqFamilyQQGroupKey == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqFamilyQQGroupKey.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSResFamilyQQGroupKey  
			/// <summary>
			/// Packs stCSResFamilyQQGroupKey. It returns the nested pack's code as is, so callers
			/// cannot tell from the result whether the failure came from this field or from
			/// something nested deeper inside it.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSResFamilyQQGroupKey( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSResFamilyQQGroupKey == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSResFamilyQQGroupKey.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqGetFamilyTreasuryAssignInfo  
			/// <summary>
			/// Packs stCSReqGetFamilyTreasuryAssignInfo. The cut version is forwarded untouched, so
			/// the same value governs this field and everything its pack writes in turn.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqGetFamilyTreasuryAssignInfo( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqGetFamilyTreasuryAssignInfo == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqGetFamilyTreasuryAssignInfo.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSRspGetFamilyTreasuryAssignInfo  
			/// <summary>
			/// Packs stCSRspGetFamilyTreasuryAssignInfo. The null check runs before any write, so a
			/// missing field leaves destBuf exactly as it was received.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSRspGetFamilyTreasuryAssignInfo( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSRspGetFamilyTreasuryAssignInfo == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSRspGetFamilyTreasuryAssignInfo.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqGetFamilyTreasuryAssignment  
			/// <summary>
			/// Packs stCSReqGetFamilyTreasuryAssignment. Only this one field of obj is read; every
			/// other variant field on the body is ignored, whether it is set or null.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqGetFamilyTreasuryAssignment( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqGetFamilyTreasuryAssignment == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqGetFamilyTreasuryAssignment.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReportFamilySnsGroupDoPrompt  
			/// <summary>
			/// Packs stCSReportFamilySnsGroupDoPrompt. obj must be non-null, and a non-null field
			/// is packed into the caller's buffer in place.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReportFamilySnsGroupDoPrompt( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReportFamilySnsGroupDoPrompt == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReportFamilySnsGroupDoPrompt.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReportJoinFamilySnsGroup  
			/// <summary>
			/// Packs stCSReportJoinFamilySnsGroup. Example: if the field is set and its pack
			/// reports TDR_NO_ERROR, this method also returns TDR_NO_ERROR, after whatever bytes
			/// that pack wrote.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReportJoinFamilySnsGroup( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReportJoinFamilySnsGroup == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReportJoinFamilySnsGroup.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqAppointTaiChgFamilyOfficial  
			/// <summary>
			/// Packs stCSReqAppointTaiChgFamilyOfficial by delegating to its pack method with the
			/// same destBuf reference and cutVer.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqAppointTaiChgFamilyOfficial( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				// This is the only check made here; the field's contents are checked, if at all,
				// inside its own pack.
				if( obj.stCSReqAppointTaiChgFamilyOfficial == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqAppointTaiChgFamilyOfficial.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqDeposeTaiChgFamilyOfficial  
			/// <summary>
			/// Packs stCSReqDeposeTaiChgFamilyOfficial. Returns TDR_ERR_UNION_SELECTE_FIELD_IS_NULL
			/// when the field is null, and otherwise whatever that field's pack returns.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqDeposeTaiChgFamilyOfficial( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqDeposeTaiChgFamilyOfficial == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqDeposeTaiChgFamilyOfficial.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqGetTaiChgFamilyOfficialInfo  
			/// <summary>
			/// Packs stCSReqGetTaiChgFamilyOfficialInfo. The method keeps no state between calls,
			/// so calling it twice on the same body writes the field twice into the buffer.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqGetTaiChgFamilyOfficialInfo( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqGetTaiChgFamilyOfficialInfo == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqGetTaiChgFamilyOfficialInfo.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSResGetTaiChgFamilyOfficialInfo  
			/// <summary>
			/// Packs stCSResGetTaiChgFamilyOfficialInfo. On a nested failure, any bytes that pack
			/// already wrote stay in destBuf; this method does not roll them back.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSResGetTaiChgFamilyOfficialInfo( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSResGetTaiChgFamilyOfficialInfo == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSResGetTaiChgFamilyOfficialInfo.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqGetMergeFamilyList  
			/// <summary>
			/// Packs stCSReqGetMergeFamilyList, reading only that field of obj and forwarding
			/// destBuf and cutVer unchanged.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqGetMergeFamilyList( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqGetMergeFamilyList == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqGetMergeFamilyList.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSRspGetMergeFamilyList  
			/// <summary>
			/// Packs stCSRspGetMergeFamilyList. A null field short-circuits with the union-field
			/// error before the nested pack could run.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSRspGetMergeFamilyList( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSRspGetMergeFamilyList == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSRspGetMergeFamilyList.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqInviteMergeFamily  
			/// <summary>
			/// Packs stCSReqInviteMergeFamily. The result is either the null-field error produced
			/// here or the unchanged code from the field's pack.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqInviteMergeFamily( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqInviteMergeFamily == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqInviteMergeFamily.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSRspInviteMergeFamily  
			/// <summary>
			/// Packs stCSRspInviteMergeFamily. Because destBuf is passed by ref, the caller's
			/// variable reflects the state the nested pack leaves it in.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSRspInviteMergeFamily( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSRspInviteMergeFamily == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				// The same cutVer given to this helper goes down unchanged; this layer never
				// adjusts or checks it.
				iRet  =  obj.stCSRspInviteMergeFamily.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSNotifyInviteMergeFamily  
			/// <summary>
			/// Packs stCSNotifyInviteMergeFamily. Only the null test happens locally; everything
			/// about the encoding belongs to that field's pack.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSNotifyInviteMergeFamily( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSNotifyInviteMergeFamily == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSNotifyInviteMergeFamily.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqGetInviteMergeFamilyList  
			/// <summary>
			/// Packs stCSReqGetInviteMergeFamilyList. Example: a null field returns
			/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL with zero bytes written by this method.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqGetInviteMergeFamilyList( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqGetInviteMergeFamilyList == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqGetInviteMergeFamilyList.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSRspGetInviteMergeFamilyList  
			/// <summary>
			/// Packs stCSRspGetInviteMergeFamilyList. No other field of obj is touched, so setting
			/// several variant fields does not change what this helper writes.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSRspGetInviteMergeFamilyList( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSRspGetInviteMergeFamilyList == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSRspGetInviteMergeFamilyList.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqAnswerInviteMergeFamily  
			/// <summary>
			/// Packs stCSReqAnswerInviteMergeFamily by delegation, passing back the nested error
			/// code unchanged.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqAnswerInviteMergeFamily( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqAnswerInviteMergeFamily == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqAnswerInviteMergeFamily.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqOpenManor  
			/// <summary>
			/// Packs stCSReqOpenManor. If that field's pack fails partway, the failing code is what
			/// this method returns.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqOpenManor( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqOpenManor == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqOpenManor.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSResOpenManor  
			/// <summary>
			/// Packs stCSResOpenManor. obj must be non-null; a null field is turned into the
			/// union-field error code rather than an exception.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSResOpenManor( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSResOpenManor == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSResOpenManor.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqFamilyRankAward  
			/// <summary>
			/// Packs stCSReqFamilyRankAward, forwarding the same buffer reference and cut version
			/// to the field's pack.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqFamilyRankAward( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqFamilyRankAward == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqFamilyRankAward.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqUnFreezeManor  
			/// <summary>
			/// Packs stCSReqUnFreezeManor. The method itself writes nothing, so its output in
			/// destBuf equals that of the field's pack.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqUnFreezeManor( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqUnFreezeManor == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqUnFreezeManor.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqEnterManor  
			/// <summary>
			/// Packs stCSReqEnterManor. Example: if the field's pack returns an error code, that
			/// same code comes back, with no mapping or wrapping.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqEnterManor( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqEnterManor == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqEnterManor.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqUpgradeFamilyBuild  
			/// <summary>
			/// Packs stCSReqUpgradeFamilyBuild. Null is the only field state rejected here.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqUpgradeFamilyBuild( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				// Checked before delegating, so the nested pack is never invoked on a null
				// reference.
				if( obj.stCSReqUpgradeFamilyBuild == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqUpgradeFamilyBuild.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqPlantTree  
			/// <summary>
			/// Packs stCSReqPlantTree, with the null test first and then delegation to the field's
			/// pack.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqPlantTree( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqPlantTree == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqPlantTree.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqWaterTree  
			/// <summary>
			/// Packs stCSReqWaterTree. Repeated calls append or overwrite according to the buffer's
			/// own behaviour; this helper does nothing to its position.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqWaterTree( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqWaterTree == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqWaterTree.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSNotifyTreeInfo  
			/// <summary>
			/// Packs stCSNotifyTreeInfo. The cut version reaches the field's pack unchanged, so any
			/// version-dependent layout is decided there.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSNotifyTreeInfo( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSNotifyTreeInfo == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSNotifyTreeInfo.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqBuyFamilySalary  
			/// <summary>
			/// Packs stCSReqBuyFamilySalary. A null field returns
			/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; otherwise the field's pack result is returned.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqBuyFamilySalary( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqBuyFamilySalary == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqBuyFamilySalary.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqWaterAward  
			/// <summary>
			/// Packs stCSReqWaterAward, reading only that field of obj.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqWaterAward( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqWaterAward == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqWaterAward.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSResWaterAward  
			/// <summary>
			/// Packs stCSResWaterAward. No exception handling here: anything thrown inside the
			/// field's pack passes straight through to the caller.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSResWaterAward( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSResWaterAward == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSResWaterAward.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSResWaterTree  
			/// <summary>
			/// Packs stCSResWaterTree by handing destBuf, by ref, and cutVer to that field's pack.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSResWaterTree( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSResWaterTree == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				// Here the helper's output is entirely the nested pack's; iRet holds its code for
				// the check below.
				iRet  =  obj.stCSResWaterTree.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqPersonSalaryInfo  
			/// <summary>
			/// Packs stCSReqPersonSalaryInfo. Example: field set and nested pack reports no error,
			/// so TDR_NO_ERROR is returned.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqPersonSalaryInfo( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqPersonSalaryInfo == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqPersonSalaryInfo.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSResPersonSalaryInfo  
			/// <summary>
			/// Packs stCSResPersonSalaryInfo. The null test is the only local rule; the field's
			/// contents are not examined here.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSResPersonSalaryInfo( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSResPersonSalaryInfo == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSResPersonSalaryInfo.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqFamilyTreeAward  
			/// <summary>
			/// Packs stCSReqFamilyTreeAward, returning the nested pack's code unchanged.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqFamilyTreeAward( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqFamilyTreeAward == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqFamilyTreeAward.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqUseFamilyGoods  
			/// <summary>
			/// Packs stCSReqUseFamilyGoods. The buffer is left untouched when the field is null.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqUseFamilyGoods( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqUseFamilyGoods == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqUseFamilyGoods.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSResUseFamilyGoods  
			/// <summary>
			/// Packs stCSResUseFamilyGoods by delegation; obj must be non-null, and the field must
			/// be set to produce any output.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSResUseFamilyGoods( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSResUseFamilyGoods == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSResUseFamilyGoods.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqFamilyGoodsInfo  
			/// <summary>
			/// Packs stCSReqFamilyGoodsInfo. The same destBuf reference goes down, so bytes written
			/// by the nested pack land in the caller's buffer.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqFamilyGoodsInfo( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqFamilyGoodsInfo == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqFamilyGoodsInfo.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSResFamilyGoodsInfo  
			/// <summary>
			/// Packs stCSResFamilyGoodsInfo, with no state kept between calls.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSResFamilyGoodsInfo( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSResFamilyGoodsInfo == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSResFamilyGoodsInfo.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSNotifyPlantRoundTaskProgress  
			/// <summary>
			/// Packs stCSNotifyPlantRoundTaskProgress. Example: a null field gives
			/// TDR_ERR_UNION_SELECTE_FIELD_IS_NULL, and the field's pack is skipped.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSNotifyPlantRoundTaskProgress( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSNotifyPlantRoundTaskProgress == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSNotifyPlantRoundTaskProgress.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqUnbindFamilyWXGroup  
			/// <summary>
			/// Packs stCSReqUnbindFamilyWXGroup, reading only that field of obj.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqUnbindFamilyWXGroup( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				// Null is turned into an error code here; the caller decides what to do with that
				// code.
				if( obj.stCSReqUnbindFamilyWXGroup == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqUnbindFamilyWXGroup.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqDegradeFamilyBuild  
			/// <summary>
			/// Packs stCSReqDegradeFamilyBuild. It returns exactly what the field's pack returns
			/// once the field is non-null.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqDegradeFamilyBuild( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqDegradeFamilyBuild == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqDegradeFamilyBuild.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqSearchFamilyStarEquip  
			/// <summary>
			/// Packs stCSReqSearchFamilyStarEquip, forwarding cutVer unchanged.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqSearchFamilyStarEquip( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqSearchFamilyStarEquip == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqSearchFamilyStarEquip.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSResSearchFamilyStarEquip  
			/// <summary>
			/// Packs stCSResSearchFamilyStarEquip. No bytes of its own are added around the nested
			/// output.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSResSearchFamilyStarEquip( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSResSearchFamilyStarEquip == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSResSearchFamilyStarEquip.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSRepUpdatechFamilyStarEquip  
			/// <summary>
			/// Packs stCSRepUpdatechFamilyStarEquip, reading the field under that exact name.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSRepUpdatechFamilyStarEquip( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSRepUpdatechFamilyStarEquip == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSRepUpdatechFamilyStarEquip.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSNotifyFamilyStarEquipValueFull  
			/// <summary>
			/// Packs stCSNotifyFamilyStarEquipValueFull. A nested failure code is passed back
			/// unchanged.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSNotifyFamilyStarEquipValueFull( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSNotifyFamilyStarEquipValueFull == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSNotifyFamilyStarEquipValueFull.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSNotifyTengSheActStart  
			/// <summary>
			/// Packs stCSNotifyTengSheActStart. A null field returns the union-field error before
			/// anything is written.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSNotifyTengSheActStart( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSNotifyTengSheActStart == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSNotifyTengSheActStart.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSNotifyTengSheActOver  
			/// <summary>
			/// Packs stCSNotifyTengSheActOver by delegating to its pack with the caller's buffer
			/// and cut version.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSNotifyTengSheActOver( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSNotifyTengSheActOver == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSNotifyTengSheActOver.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqOpenAutoStartFamilyAct  
			/// <summary>
			/// Packs stCSReqOpenAutoStartFamilyAct. obj must be non-null; only this field is read.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqOpenAutoStartFamilyAct( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqOpenAutoStartFamilyAct == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSReqOpenAutoStartFamilyAct.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSResOpenAutoStartFamilyAct  
			/// <summary>
			/// Packs stCSResOpenAutoStartFamilyAct. Example: the nested pack returns some error
			/// code, and that same code is this method's result.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSResOpenAutoStartFamilyAct( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSResOpenAutoStartFamilyAct == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				iRet  =  obj.stCSResOpenAutoStartFamilyAct.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
			#region CSReqCloseAutoStartFamilyAct  
			/// <summary>
			/// Packs stCSReqCloseAutoStartFamilyAct with the same null check first and delegation
			/// second as every helper here.
			/// </summary>
			private static 
			TdrError.ErrorType  pack_stCSReqCloseAutoStartFamilyAct( 
				CSMsgBody    obj, 
			    ref     TdrWriteBuf  destBuf, 
			    uint    cutVer ) 
			{ 
				TdrError.ErrorType    iRet  =  TdrError.ErrorType.TDR_NO_ERROR; 
			
				if( obj.stCSReqCloseAutoStartFamilyAct == null )
				{
					return  TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL; 
				}
	
				// destBuf is forwarded by ref and cutVer unchanged, so the nested pack writes
				// straight into the caller's buffer.
				iRet  =  obj.stCSReqCloseAutoStartFamilyAct.pack( ref  destBuf, cutVer ); 
				if( iRet != TdrError.ErrorType.TDR_NO_ERROR ) 
			    { 
			      return  iRet; 
			    }
				
				return iRet; 
			} 
			#endregion 
	
	}
}
