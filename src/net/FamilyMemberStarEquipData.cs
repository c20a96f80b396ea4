/*
 * Serializes an equipment record of seven fixed-size fields in one fixed order: dwItemNo,
 * ullItemGID, bColor, bQuality, iBindAttr, bBindStatus and iStar. pack writes them, unpack reads
 * them in the same order, and load reads the same order after calling disableEndian on the source
 * buffer. The byte-array overloads validate the array and wrap it in a TdrWriteBuf or TdrReadBuf.
 * The buffer overloads can also be called directly, as FamilyMemberHelpStarData does to embed this
 * record inside its own. visualize prints each field with a label, and getSizeInfo reports that no
 * size information is set.
 */
using System;

namespace net
{
	public class FamilyMemberStarEquipData: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// The field order here matches the wire order in pack, unpack and load. Reordering these
		/// declarations changes nothing on the wire, but reordering the read or write calls changes
		/// the layout.
		/// </summary>
		public uint dwItemNo;
		public UInt64 ullItemGID;
		public byte bColor;
		public byte bQuality;
		public int iBindAttr;
		public byte bBindStatus;
		public int iStar;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// No initialisation is needed, since every field starts at zero.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size above the array length, before wrapping it.
			// For example, size 30 against a 23-byte array is rejected.
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iTmpRet = this.pack(ref destBuf, cutVer);
			// buffer and usedSize change only on success. After a partial write they keep the
			// caller's values.
			if (iTmpRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iTmpRet;	
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Both constants are 1, so any cutVer, including 0, normalises to 1 before the
			// too-small check below.
			if( 0 == cutVer || CURRVERSION < cutVer ) { cutVer = CURRVERSION; }
			if( BASEVERSION > cutVer ) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			// By their types the fields take 4, 8, 1, 1, 4, 1 and 4 bytes, 23 in total. They are
			// written with no count or tag, so the reader and writer must agree on this exact
			// order.
			iRet = destBuf.writeUInt32(this.dwItemNo);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt64(this.ullItemGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(this.bColor);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(this.bQuality);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// iBindAttr and iStar are written as signed Int32 while dwItemNo is unsigned. The read
			// calls in unpack and load use the same signedness for each field.
			iRet = destBuf.writeInt32(this.iBindAttr);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(this.bBindStatus);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(this.iStar);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is reported even if unpack failed part way.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer ) { cutVer = CURRVERSION; }
			if( BASEVERSION > cutVer ) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			// Reads mirror the write order of pack exactly. The first failing read returns at
			// once, leaving later fields with their previous values.
			iRet = srcBuf.readUInt32(ref this.dwItemNo);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt64(ref this.ullItemGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bColor);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bQuality);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iBindAttr);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bBindStatus);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iStar);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
	
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The only difference from unpack is this call, which acts on the caller's buffer and
			// is made before anything is read.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer ) { cutVer = CURRVERSION; }
			if( BASEVERSION > cutVer ) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;}
			iRet = srcBuf.readUInt32(ref this.dwItemNo);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt64(ref this.ullItemGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bColor);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bQuality);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iBindAttr);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bBindStatus);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref this.iStar);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf DestBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref DestBuf, indent, separator);
			buffer = DestBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Every field prints with the same decimal format at the same indent, since this
			// record has no nesting.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemNo]", "{0:d}", this.dwItemNo);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullItemGID]", "{0:d}", this.ullItemGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bColor]", "{0:d}", this.bColor);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bQuality]", "{0:d}", this.bQuality);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBindAttr]", "{0:d}", this.iBindAttr);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBindStatus]", "{0:d}", this.bBindStatus);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStar]", "{0:d}", this.iStar);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		
		 public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{	
			
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);		
			return iRet;
		}
		
		
		public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{			
			// Returns the not-set code unconditionally, leaving sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
