/*
 * Stores up to 100 IconInfo entries with a one-byte count, and converts them to and from TDR
 * buffers by calling IconInfo for each entry. pack and unpack write or read the count and check it
 * against the 100-entry limit. They then handle only the first bIconCnt entries in order, passing
 * along the already clamped cut version. load instead reads the count and then all 100 entries,
 * whatever the count says. visualize prints the count and then each counted entry, indented one
 * level deeper.
 */
using System;
using tsf4g_tdr_csharp;

namespace net
{
	public class IconList : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		/// <summary>
		/// Number of meaningful entries in astIconList; it is one byte on the wire, and pack,
		/// unpack and visualize reject values above 100.
		/// </summary>
		public Byte bIconCnt;
		public IconInfo[] astIconList = new IconInfo[100];  /* [refer:bIconCnt] */

		/// <summary>
		/// Fills every slot, so pack, unpack and load can call methods on any of the 100 entries
		/// directly.
		/// </summary>
		public IconList()
		{
			for(int _idx = 0; _idx < 100; _idx ++)
			{
				this.astIconList[_idx] = new IconInfo();
			}
		}
	
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (0 == iRet)
			{
				buffer	= destBuf.getBeginPtr();
				usedSize	= destBuf.getUsedSize();
			}
			return (iRet);
		}
		
		public TdrError.ErrorType pack(ref  TdrWriteBuf destBuf, UInt32 cutVer)

		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || IconList.CURRVERSION < cutVer)
			{
				cutVer = IconList.CURRVERSION;
			}
			if (IconList.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = destBuf.writeUInt8((Byte)(this.bIconCnt));
			if (0 != ret)
			{
				return ret;
			}
			if (100 < this.bIconCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Guards against astIconList having been replaced by a shorter array, such as 30 slots
			// with bIconCnt 40, which would otherwise index past its end.
			if (this.astIconList.Length < this.bIconCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only the counted entries are packed and slots from bIconCnt to 99 are ignored, so a
			// count of 3 writes the byte 3 followed by three IconInfo bodies.
			for (UInt32 i = 0; i < this.bIconCnt; ++i)
			{
				ret = this.astIconList[i].pack(ref destBuf, cutVer);
				if (0 != ret)
				{
					return ret;
				}
			}
			return (ret);
		}
		
		public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return (iRet);
		}
		
		public TdrError.ErrorType unpack(ref  TdrReadBuf srcBuf, UInt32 cutVer)

		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || IconList.CURRVERSION < cutVer)
			{
				cutVer = IconList.CURRVERSION;
			}
			if (IconList.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readUInt8(ref this.bIconCnt);
			if (0 != ret)
			{
				return ret;
			}
			if (100 < this.bIconCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array is replaced only when it is too short. Otherwise the existing IconInfo
			// objects are reused, and slots beyond the new count keep whatever they held.
			if (this.astIconList.Length < (int)this.bIconCnt)
			{
				this.astIconList = new IconInfo[(int)this.bIconCnt];
				for(int _idx = 0; _idx < this.bIconCnt; _idx ++)
				{
					this.astIconList[_idx] = new IconInfo();
				}
			}
			for (UInt32 i = 0; i < this.bIconCnt; ++i)
			{
				// Unpacking stops at the first entry that fails, leaving earlier entries filled
				// and later ones untouched.
				ret = this.astIconList[i].unpack(ref srcBuf, cutVer);
				if (0 != ret)
				{
					return ret;
				}
			}
			return (ret);
		}

		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return (iRet);
		}
		
		public TdrError.ErrorType load(ref  TdrReadBuf srcBuf, UInt32 cutVer)

		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || IconList.CURRVERSION < cutVer)
			{
				cutVer = IconList.CURRVERSION;
			}
			if (IconList.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readUInt8(ref this.bIconCnt);
			if (0 != ret)
			{
				return ret;
			}
			// load's layout always has 100 entries, so the array is grown to 100 if needed and
			// every slot is loaded, whatever bIconCnt says.
			if (this.astIconList.Length < 100)
			{
				this.astIconList = new IconInfo[100];
				for(int _idx = 0; _idx < 100; _idx ++)
				{
					this.astIconList[_idx] = new IconInfo();
				}
			}
			for (UInt32 i = 0; i < 100; ++i)
			{
				ret = this.astIconList[i].load(ref srcBuf, cutVer);
				if (0 != ret)
				{
					return ret;
				}
			}
			return (ret);
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return (iRet);
		}
		
		public TdrError.ErrorType visualize(ref  TdrVisualBuf destBuf,  int indent, char separator)

		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[bIconCnt]", "{0:d}", this.bIconCnt );
			if (0 != ret)
			{
				return ret;
			}
			if (100 < this.bIconCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < this.bIconCnt; ++i)
			{
				// Null slots are skipped in the printout instead of causing a failure.
				if (null == this.astIconList[i])
				{
					continue;
				}
				// Each entry is preceded by an [astIconList] line carrying its index i.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astIconList]", i, true);
				if (0 != ret)
				{
					return (ret);
				}
				// A negative indent is passed through unchanged, while a non-negative one gains a
				// level for the nested entry, so 2 becomes 3.
				if (0 > indent)
				{
					ret = this.astIconList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.astIconList[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (0 != ret)
				{
					return ret;
				}
			}
			return (ret);
		}

		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			return (iRet);
		}

		/// <summary>
		/// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is not written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
