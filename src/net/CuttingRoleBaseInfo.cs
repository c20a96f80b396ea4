/*
 * Serializes a counted list of up to 200 ActorBaseAttrPair records. pack and unpack handle a byte
 * count bTotal followed by exactly bTotal records, while load reads the count and then always
 * reads 200 records. Each record delegates to ActorBaseAttrPair, which handles its own type and
 * union value.
 */
using System;
using System.Runtime.InteropServices;

namespace net
{
	/// <summary>
	/// [CuttingRoleBaseInfo/struct/target]
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public class CuttingRoleBaseInfo: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// [bTotal/byte/]
		/// </summary>
		[CLSCompliant(false)]
		public byte bTotal;
		/// <summary>
		/// [astAttr/struct array/ActorBaseAttrPair]
		/// </summary>
		[CLSCompliant(false)]
		public ActorBaseAttrPair[] astAttr;

		public CuttingRoleBaseInfo()
		{
			// Preallocates 200 non-null entries. pack and unpack call astAttr[i] without null
			// checks for every i below bTotal, so those entries must stay non-null.
			this.astAttr = new ActorBaseAttrPair[200];
			for (int i = 0;i < 200;++i)
			{
				this.astAttr[i] = new ActorBaseAttrPair();
			}
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer ||buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType errCode = pack(ref destBuf, cutVer);
			{
				if (TdrError.ErrorType.TDR_NO_ERROR == errCode)
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
			}

			return errCode;
		}

		/// <summary>
		/// Worked example: bTotal 3 with three int-typed pairs gives 1 + 3 × (2 + 4) = 19 bytes.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// The count is written before it is range-checked, so when the checks below fail,
			// destBuf already holds the count byte.
			iRet = destBuf.writeUInt8(this.bTotal);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A byte can hold up to 255, but only 0–200 are accepted. For example, 201 returns
			// TDR_ERR_REFER_SURPASS_COUNT.
			if (200 < this.bTotal)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// pack never resizes astAttr. A shorter array than bTotal is reported as
			// TDR_ERR_VAR_ARRAY_CONFLICT.
			if (this.astAttr.Length < this.bTotal)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			for (int i = 0; i < this.bTotal; i++)
			{
				iRet = this.astAttr[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType errCode = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return errCode;
		}

		/// <summary>
		/// bTotal is assigned before validation, so after a failed read it may hold a rejected
		/// count.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readUInt8(ref this.bTotal);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (200 < this.bTotal)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// The array grows to exactly bTotal entries with fresh pairs. When an existing array
			// is already large enough, entries at or beyond bTotal keep their earlier contents.
			if (this.astAttr.Length < this.bTotal)
			{
				this.astAttr = new ActorBaseAttrPair[this.bTotal];
				for (int i = 0;i < this.bTotal;++i)
				{
					this.astAttr[i] = new ActorBaseAttrPair();
				}
			}

			for (int i = 0; i < this.bTotal; i++)
			{
				iRet = this.astAttr[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType errCode = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return errCode;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readUInt8(ref this.bTotal);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// load ignores bTotal when sizing and reading, so the source must hold the count byte
			// followed by 200 complete records.
			if (this.astAttr.Length < 200)
			{
				this.astAttr = new ActorBaseAttrPair[200];
				for (int i = 0;i < 200;++i)
				{
					this.astAttr[i] = new ActorBaseAttrPair();
				}
			}

			// Every entry is overwritten in order, and the first failing record stops the loop,
			// leaving later entries unchanged.
			for (int i = 0; i < 200; i++)
			{
				iRet = this.astAttr[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType errCode = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return errCode;
		}

		/// <summary>
		/// Prints bTotal, then each of the first bTotal entries, skipping nulls. Each entry is
		/// printed one indent deeper unless indent is negative.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTotal]", "{0:d}", 
				new Object[]{ this.bTotal});
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (200 < this.bTotal)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < this.bTotal; i++)
			{
				if(null == this.astAttr[i])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAttr]", i, 
					true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				if (0 > indent)
				{
					iRet = this.astAttr[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astAttr[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType errCode = getSizeInfo(srcBuf, ref sizeInfo);

			return errCode;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

}
