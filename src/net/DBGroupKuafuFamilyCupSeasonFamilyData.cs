/*
 * Serializes a group record, made of season, group and sequence IDs, group level, fight world ID,
 * a generation time and up to 64 nested family summary entries, and renders it as text. pack and
 * unpack handle the scalar fields followed by exactly iFamilyCnt entries. Each entry is passed to
 * DBGroupKuafuFamilyBriefData with the same reader or writer and cutVer, so entries sit back to
 * back after the count. load instead reads a fixed layout of all 64 entries, whatever the count.
 * The byte[] overloads check the array and wrap it before calling the buffer overloads, and every
 * step stops at the first error.
 */
using System;
namespace net{
public class DBGroupKuafuFamilyCupSeasonFamilyData: IPackable, IUnpackable, tsf4g_csharp_interface {
	public ulong ullSeasonID;
	public ulong ullGroupID;
	public int iSeq;
	public short iGroupLevel;
	public int iFightWorldID;
	public int iGenGroupTime;
	/// <summary>
	/// Number of entries in use; pack, unpack and visualize accept 0 through 64.
	/// </summary>
	public short iFamilyCnt;
	/// <summary>
	/// Created with 64 entries so that pack and visualize can index any position below a valid
	/// iFamilyCnt. Only the first iFamilyCnt entries are packed, unpacked or printed.
	/// </summary>
	public DBGroupKuafuFamilyBriefData[] astFamilyData;//[64];

	public DBGroupKuafuFamilyCupSeasonFamilyData()
	{
		astFamilyData = new DBGroupKuafuFamilyBriefData[64];
		for(int astFamilyData_i=0; astFamilyData_i<64; ++astFamilyData_i){
			astFamilyData[astFamilyData_i] = new DBGroupKuafuFamilyBriefData();
		}
	}
	public static readonly System.UInt32 BASEVERSION = 1;
	public static readonly System.UInt32 CURRVERSION = 1;
	public TdrError.ErrorType construct() {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		return ret;
	}

	/// <summary>
	/// buffer and usedSize are assigned only when packing succeeds.
	/// </summary>
	public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer ) {
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref destBuf, cutVer );
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR) 
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}


	/// <summary>
	/// The field order here is the wire order that unpack relies on.
	/// </summary>
	public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, System.UInt32 cutVer ) {
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0==cutVer || CURRVERSION<cutVer ) 
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		ret = destBuf.writeUInt64((System.UInt64)(ullSeasonID)	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = destBuf.writeUInt64((System.UInt64)(ullGroupID)	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = destBuf.writeInt32((System.Int32)(iSeq)	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = destBuf.writeInt16((System.Int16)(iGroupLevel)	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = destBuf.writeInt32((System.Int32)(iFightWorldID)	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = destBuf.writeInt32((System.Int32)(iGenGroupTime)	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		// The count is written before it is range-checked, so a rejected count is already in
		// destBuf when the error returns.
		ret = destBuf.writeInt16((System.Int16)(iFamilyCnt)	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		// Negative counts and counts above 64 are rejected; for iFamilyCnt 65, pack returns
		// TDR_ERR_REFER_SURPASS_COUNT.
		if (0 > iFamilyCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;;
		}

		if (64 < iFamilyCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;;
		}

		// Returns an error if astFamilyData holds fewer entries than the count.
		if(astFamilyData.Length < iFamilyCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		// Each entry writes its own length-prefixed names, so entries vary in size and are not
		// padded.
		for (int i=0; i<iFamilyCnt; ++i)
		{	

			ret = astFamilyData[i].pack(ref destBuf, cutVer);

			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
		}

		return ret;
	}


	/// <summary>
	/// usedSize is set whether or not unpacking succeeds.
	/// </summary>
	public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer ) {
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// Reads the scalars, checks the count exactly as pack does, then reads that many entries.
	/// </summary>
	public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, System.UInt32 cutVer ) {
	
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0==cutVer || CURRVERSION<cutVer ) 
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		ret = srcBuf.readUInt64(ref ullSeasonID	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readUInt64(ref ullGroupID	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iSeq	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readInt16(ref iGroupLevel	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iFightWorldID	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iGenGroupTime	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readInt16(ref iFamilyCnt	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		if (0 > iFamilyCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;;
		}

		if (64 < iFamilyCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;;
		}

		// If the array is shorter than the count, it is replaced by one with exactly iFamilyCnt
		// new entries. An array that is long enough is reused, and entries at or past the count
		// keep their old contents.
		if(astFamilyData.Length < iFamilyCnt)
		{
			astFamilyData = new DBGroupKuafuFamilyBriefData[(int)iFamilyCnt];
			for(int astFamilyData_i=0; astFamilyData_i<iFamilyCnt; ++astFamilyData_i){
				astFamilyData[astFamilyData_i] = new DBGroupKuafuFamilyBriefData();
			}
		}
		// Entries are read in place, each overwriting the fields of the existing object at that
		// index.
		for (int i=0; i<iFamilyCnt; ++i)
		{	

			ret = astFamilyData[i].unpack(ref srcBuf, cutVer);

			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
		}

		return ret;
	}



	public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, System.UInt32 cutVer ) {
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// Fixed layout: the scalars, then all 64 entries through their own load. iFamilyCnt is read
	/// here but not range-checked and does not limit the loop.
	/// </summary>
	public TdrError.ErrorType load( ref TdrReadBuf srcBuf, System.UInt32 cutVer ) {

		srcBuf.disableEndian();

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if( 0==cutVer || CURRVERSION<cutVer ) 
		{
			cutVer = CURRVERSION;
		}

		if( BASEVERSION > cutVer )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


		ret = srcBuf.readUInt64(ref ullSeasonID	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readUInt64(ref ullGroupID	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iSeq	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readInt16(ref iGroupLevel	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iFightWorldID	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref iGenGroupTime	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		ret = srcBuf.readInt16(ref iFamilyCnt	);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		// Replaces the array with 64 new entries if it holds fewer, since the loop below indexes
		// all 64.
		if(astFamilyData.Length < 64)
		{
			astFamilyData = new DBGroupKuafuFamilyBriefData[64];
			for(int astFamilyData_i=0; astFamilyData_i<64; ++astFamilyData_i){
				astFamilyData[astFamilyData_i] = new DBGroupKuafuFamilyBriefData();
			}
		}
		for (int i=0; i<64; ++i)
		{	

			ret = astFamilyData[i].load(ref srcBuf, cutVer);

			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
		}

		return ret;
	}

	

	/// <summary>
	/// Returns the text built so far through buffer even when printing fails partway.
	/// </summary>
	public TdrError.ErrorType visualize( ref string buffer, int indent, char separator ) {

		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}


	/// <summary>
	/// Prints the scalars, then for each entry a header line with its index followed by that
	/// entry's own fields, one nesting level deeper.
	/// </summary>
	public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator ) {

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSeasonID]", "{0:d}",ullSeasonID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}
		

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullGroupID]", "{0:d}",ullGroupID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}
		

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSeq]", "{0:d}",iSeq);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}
		

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGroupLevel]", "{0:d}",iGroupLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}
		

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFightWorldID]", "{0:d}",iFightWorldID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}
		

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGenGroupTime]", "{0:d}",iGenGroupTime);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}
		

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFamilyCnt]", "{0:d}",iFamilyCnt);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
		{
			return ret;
		}

		// The count is range-checked again because it is used to index the array; the count line
		// has already been printed by then.
		if (0 > iFamilyCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;;
		}

		if (64 < iFamilyCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;;
		}
		
		for(int i=0; i<iFamilyCnt; ++i)
		{

			// Null slots are skipped without a header line.
			if (astFamilyData[i] == null) 
			{
				continue;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFamilyData]", i, true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}

			// A negative indent is passed through unchanged; otherwise entries print one level
			// deeper, so indent 0 becomes 1.
			if(0>indent)
				ret = astFamilyData[i].visualize(ref destBuf, indent, separator);
			else
				ret = astFamilyData[i].visualize(ref destBuf, indent+1, separator);

			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}

		}

		return ret;
	}


	/// <summary>
	/// Checks the array and calls the buffer-based overload, which returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO without writing sizeInfo.
	/// </summary>
	public TdrError.ErrorType	getSizeInfo( byte[]  buffer, int size, ref uint sizeInfo ) {
		if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

		return ret;
	}

	public TdrError.ErrorType	getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo ) {

		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}
