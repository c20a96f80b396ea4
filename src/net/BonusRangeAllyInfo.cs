/*
 * Converts a pair of one-byte country IDs to and from byte buffers, self first and ally second.
 * pack, unpack and load all use the same two-byte layout, because single bytes need no length
 * prefix. load differs only in first calling disableEndian on the reader. The byte-array overloads
 * check the array and size and delegate to the buffer-object overloads. visualize prints both
 * values in hexadecimal.
 */
using System;

namespace net
{
	/// <summary>
	/// There are no arrays to size, so the constructor does nothing.
	/// </summary>
	public class BonusRangeAllyInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public BonusRangeAllyInfo() 
		{
		}
		
		/// <summary>
		/// Changes nothing and always reports success.
		/// </summary>
		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Rejects a null or empty array, and a size larger than it. On success the buffer is
		/// written back and usedSize is set, for example to 2 when packing starts at offset 0.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType ret = this.pack(ref destBuf,cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or one above 1, becomes 1. Since both constants are 1, the check that
			// follows never fails with the present values.
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The write order here must match the read order in unpack and load.
			ret = destBuf.writeUInt8(this.bSelfCountryID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = destBuf.writeUInt8(this.bAllyCountryID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// usedSize is set even when unpacking fails.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			 TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}	

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt8(ref this.bSelfCountryID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref this.bAllyCountryID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}
	
		public  TdrError.ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer) 
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) ) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}
	
		/// <summary>
		/// Reads the same two bytes in the same order as unpack. The disableEndian call still
		/// changes the reader's state for any later reads a caller makes through it.
		/// </summary>
		public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt8(ref this.bSelfCountryID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = srcBuf.readUInt8(ref this.bAllyCountryID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		


		
		public  TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator) 
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
			buffer= visualBuf.getVisualBuf();

			return ret;
		}
	
		public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator) 
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Each ID is printed as two lowercase hex digits. For example, 10 prints as 0x0a.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSelfCountryID]", "0x{0:x2}", (this.bSelfCountryID));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAllyCountryID]", "0x{0:x2}", (this.bAllyCountryID));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Checks the arguments and returns the result of the overload below.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo) 
		{
			if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}



		public byte bSelfCountryID;    /* [调用福袋人的国别ID] */
		public byte bAllyCountryID;    /* [同盟国ID] */
	};
}
