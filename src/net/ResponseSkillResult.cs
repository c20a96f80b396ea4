/*
 * Converts a skill-result message between TDR buffers and a text dump. The message holds a result
 * code, spell and player IDs, an optional caster position, and a list of up to 32 SpellTarget
 * entries. pack and unpack move the position only when cCasterPosInfoExist is 1, and use
 * unImpactNum to decide how many targets follow, rejecting counts below 0 or above 32. load takes
 * a fixed layout instead: after disableEndian it reads the position whatever the flag holds, and
 * it always reads all 32 target slots. The nested XGPosition and SpellTarget objects handle their
 * own bytes with the same cutVer.
 */
using UnityEngine;

namespace net
{
	public class ResponseSkillResult:IPackable,IUnpackable,tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public short nResult;
		public uint unSpellID;
		public uint unPlayerID;
		/// <summary>
		/// Only the value 1 marks the position as present; 0, 2 or any other value leaves it out in
		/// pack, unpack and visualize.
		/// </summary>
		public byte cCasterPosInfoExist;
		public XGPosition stCasterCurPos;
		/// <summary>
		/// Signed count of the used entries in unImpactTarget; the accepted range is 0 to 32.
		/// </summary>
		public sbyte unImpactNum;
		/// <summary>
		/// Fixed-capacity storage; pack, unpack and visualize only touch the first unImpactNum
		/// entries.
		/// </summary>
		public SpellTarget[] unImpactTarget;
 
		public	ResponseSkillResult()
		{
			// Preallocates the position and all 32 targets so that unpack, load and visualize find
			// objects to fill or print instead of null slots.
			stCasterCurPos = new XGPosition();
			unImpactTarget = new SpellTarget[32];
			for( int i=0; i<32; i++ )
			{
				unImpactTarget[i] = new SpellTarget();
			}
		}
 
		/// <summary>
		/// Does no work and leaves the preallocated objects as they are.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
 
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{ 
  		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
   			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
  		}
 
  		TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size); 
  		TdrError.ErrorType error = pack(ref writeBuf, cutVer);
				if (error == TdrError.ErrorType.TDR_NO_ERROR) {
    			// The buffer reference and usedSize are updated only after a successful pack.
    			buffer = writeBuf.getBeginPtr();
    			usedSize = writeBuf.getUsedSize();
			}
  			return error;
		}
	
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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
			// nResult is written as a 16-bit value, then the spell ID comes before the player ID.
			// This is the reverse of the order in the two stop-skill messages.
			ret = destBuf.writeInt16(nResult);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt32(unSpellID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt32(unPlayerID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(cCasterPosInfoExist);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// Example: with the flag at 1 the position bytes follow the flag; with the flag at 0
			// the count byte comes straight after it.
			if(  1 == cCasterPosInfoExist )
			{
				ret = stCasterCurPos.pack(ref destBuf, cutVer );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}
			ret = destBuf.writeInt8(unImpactNum);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// The count must lie in 0..32 and fit the array. Example: an unImpactNum of 3 with the
			// 32-slot array packs targets 0, 1 and 2 only.
			if( 0 > unImpactNum ) {
				 return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if( 32 < unImpactNum ) {
				 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if ( unImpactTarget.Length < unImpactNum ) {
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			for( int i=0; i<unImpactNum; i++ )
			{
				ret = unImpactTarget[i].pack(ref destBuf, cutVer );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}
			return ret;
		}
 
		public TdrError.ErrorType unpack(ref byte[] buffer, int size,ref  int usedSize, uint cutVer)
		{ 
  		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
   			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
  		}
 
  		TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size); 
  		TdrError.ErrorType error = unpack(ref readBuf, cutVer);
  		// usedSize is assigned even when unpacking failed.
  		usedSize = readBuf.getUsedSize();
  		return error;
		}
 
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
 
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readInt16(ref nResult);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readUInt32(ref unSpellID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readUInt32(ref unPlayerID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readUInt8(ref cCasterPosInfoExist);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// When the flag is not 1, stCasterCurPos keeps whatever values it held before this
			// read.
			if(  1 == cCasterPosInfoExist )
			{
				ret = stCasterCurPos.unpack(ref srcBuf, cutVer );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}
			ret = srcBuf.readInt8(ref unImpactNum);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// A negative count, or one above 32, read from the stream stops unpacking before any
			// target is read.
			if( 0 > unImpactNum ) {
				 return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if( 32 < unImpactNum ) {
				 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			if ( unImpactTarget.Length < unImpactNum ) {
				// Reached only if the array is shorter than the count, which the constructor's 32
				// slots rule out unless the field was reassigned; the new array has exactly
				// unImpactNum entries.
				unImpactTarget = new SpellTarget[(int)unImpactNum];
				for( int i=0; i<unImpactNum; i++)
		 		{
			 		unImpactTarget[i] = new SpellTarget();
		 		}
		 	}
			// Existing SpellTarget objects are overwritten in place. Slots from unImpactNum onward
			// keep whatever an earlier read left in them.
			for( int i=0; i<unImpactNum; i++ )
			{
				ret = unImpactTarget[i].unpack(ref srcBuf, cutVer );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}
			return ret;
		}
			
		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
  		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
   			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
  		}
 
  		TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size); 
  		TdrError.ErrorType error = load(ref readBuf, cutVer);
  		usedSize = readBuf.getUsedSize();
  		return error;
		}
 
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
			// disableEndian runs before the version check and before any field is read.
			srcBuf.disableEndian();
 
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}
 
			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
 
			ret = srcBuf.readInt16(ref nResult);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readUInt32(ref unSpellID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readUInt32(ref unPlayerID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) {
				return ret;
			}
			ret = srcBuf.readUInt8(ref cCasterPosInfoExist);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// Read regardless of cCasterPosInfoExist, so the flag byte does not change how many
			// bytes load consumes.
			ret = stCasterCurPos.load(ref srcBuf, cutVer );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt8(ref unImpactNum);
			if( ret != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return ret;
			}
			// Makes sure 32 slots exist because the loop below reads exactly 32 entries,
			// independent of unImpactNum.
			if( unImpactTarget.Length < 32 )
			{
				unImpactTarget = new SpellTarget[32];
				for( int i=0; i<32; i++)
				{
					unImpactTarget[i] = new SpellTarget();
				}
			}
			for( int i=0; i<32; i++ )
			{
				ret = unImpactTarget[i].load(ref srcBuf, cutVer );
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}
			return ret;
		}
 
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf(); 
			TdrError.ErrorType error = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return error;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
 
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[nResult]","{0:d}",nResult);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[unSpellID]","{0:d}",unSpellID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[unPlayerID]","{0:d}",unPlayerID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[cCasterPosInfoExist]","{0:d}",cCasterPosInfoExist);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if(  1 == cCasterPosInfoExist )
			{
				// The position gets a header line and is then printed one indent level deeper; a
				// negative indent is passed through unchanged.
				ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stCasterCurPos]",true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if( 0 > indent )
			{
				ret = stCasterCurPos.visualize(ref destBuf, indent, separator );
			}
			else
			{
				ret = stCasterCurPos.visualize(ref destBuf, indent+1, separator );
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}
			// The count is printed as two hex digits, and it is printed before its range is
			// checked.
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[unImpactNum]","0x{0:x2}",unImpactNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if( 0 > unImpactNum ) {
				 return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if( 32 < unImpactNum ) {
				 return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Null slots are skipped. Each printed target gets an indexed header and is indented
			// one level further, except when indent is negative.
			for( int i=0; i<unImpactNum; i++ ) {
				if( unImpactTarget[i] == null )
				{
					continue;
				}
			ret = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[unImpactTarget]",i,true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if( 0 > indent )
			{
				ret = unImpactTarget[i].visualize(ref destBuf, indent, separator );
			}
			else
			{
				ret = unImpactTarget[i].visualize(ref destBuf, indent+1, separator );
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}
 
			return ret;
		}
 
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
 
			TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = getSizeInfo(readBuf, ref sizeInfo);
			return error;
		}
 
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so callers cannot learn the message
			// size from a buffer prefix.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
