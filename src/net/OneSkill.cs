/*
 * Defines a skill record: a skill number, a level, a counted list of up to five OneRunne entries,
 * a cooldown value and a slot number. pack and unpack move these to and from TDR buffers in
 * declaration order. The runne count is written or read first and bounds how many OneRunne records
 * follow, and each record uses OneRunne's own pack or unpack with the same cutVer. load instead
 * always reads five runne records after the count, whatever the count says. visualize prints the
 * scalars and each counted runne, nested one indent level deeper.
 */
using System;
namespace net 
{
	public class OneSkill : IPackable,IUnpackable, tsf4g_csharp_interface
	{
		//version info
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
	
		//entry data
		public uint 	dwSkillNo;		//(下标0)
		public byte 	bSkillLevel;		//(下标1)
		/// <summary>
		/// Number of entries in astRunneList that pack, unpack and visualize use. pack, unpack and
		/// visualize accept only 0 to 5.
		/// </summary>
		public Int16 	iRunneCnt;		//(下标2)
		/// <summary>
		/// Fixed capacity of five entries from the constructor; unpack may replace it, and load
		/// ensures at least five entries exist.
		/// </summary>
		public OneRunne[] 	astRunneList;		//(下标3)
		public ulong 	ullCDTime;		//(下标4)
		public int 	iSolt;		//(下标5)
	
		//constructor
		public OneSkill()
		{
			// Each of the five slots gets an object so later pack, load and visualize calls can
			// call members on the entries without finding null slots.
			this.astRunneList = new OneRunne[5];
			for (int i = 0; i < 5; ++i)
			{
				this.astRunneList[i] = new OneRunne();
			}
		}
	
		//(0)construct
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType	iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
	
		//(1)pack
		public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int  usedSize,uint cutVer)
		{
			// The array must be non-null and non-empty, and size may not exceed its length;
			// otherwise nothing is written.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// Output parameters change only when the whole skill, including every runne,
				// packed without error.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
	
			return iRet;
		}
	
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
	
			iRet = destBuf.writeUInt32(dwSkillNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeUInt8(bSkillLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The count is written before it is range-checked, so a rejected count such as 6 or -1
			// returns an error after its 16-bit value is already in destBuf.
			iRet = destBuf.writeInt16(iRunneCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (0 > iRunneCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (5 < iRunneCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			// The list must hold at least iRunneCnt entries. With the default five slots, any
			// count that passed the checks above also passes this one.
			if (this.astRunneList.Length < this.iRunneCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only the first iRunneCnt runnes are packed, each with the same cutVer. With a count
			// of 2, slots 0 and 1 are written and slots 2 to 4 are skipped.
			for (int i = 0; i < this.iRunneCnt; ++i)
			{
				iRet = this.astRunneList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;;
				}
				
			}
			// The cooldown and slot follow the variable-length runne section, so their offset
			// depends on iRunneCnt.
			iRet = destBuf.writeUInt64(ullCDTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(iSolt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
	
		//(2)unpack
		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int  usedSize,uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is reported even if a nested runne or a later field failed to read.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
	
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
	
			iRet = srcBuf.readUInt32(ref this.dwSkillNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref this.bSkillLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt16(ref this.iRunneCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// These checks reject a count outside 0 to 5 before any runne is read, so the list is
			// never grown beyond five.
			if (0 > iRunneCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (5 < iRunneCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			// The list is rebuilt only when it is too short for the count, and it is never shrunk.
			// With a count of 3 and the default five slots, nothing is reallocated and slots 3 and
			// 4 keep whatever they held before.
			if (astRunneList.Length < this.iRunneCnt)
			{
				astRunneList = new OneRunne[this.iRunneCnt];
				for (int j = 0; j < this.iRunneCnt; ++j)
				{
					astRunneList[j] = new OneRunne();
				}
			}
			for (int i = 0; i < this.iRunneCnt; ++i)
			{
				// Each runne consumes its bytes from the shared srcBuf in turn, so the cooldown
				// read below starts right after the last counted runne.
				iRet = this.astRunneList[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
			}
			iRet = srcBuf.readUInt64(ref this.ullCDTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iSolt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
	
		//(3)load
		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int  usedSize,uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
	
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
		{
			srcBuf.disableEndian();
	
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
	
			iRet = srcBuf.readUInt32(ref this.dwSkillNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref this.bSkillLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// load does not range-check the count the way unpack does. It only stores the value.
			iRet = srcBuf.readInt16(ref this.iRunneCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// This guarantees five slots, so the fixed loop below can read into indexes 0 to 4.
			if (astRunneList.Length < 5)
			{
				astRunneList = new OneRunne[5];
				for (int j = 0; j < 5; ++j)
				{
					astRunneList[j] = new OneRunne();
				}
			}
			// Exactly five runne records are loaded whatever iRunneCnt holds. A count of 2 still
			// consumes five runne records before the cooldown.
			for (int i = 0; i < 5; ++i)
			{
				iRet = this.astRunneList[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
			}
			iRet = srcBuf.readUInt64(ref this.ullCDTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iSolt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
	
		//(4)visualize
		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
	
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,int indent,char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSkillNo]", "{0:d}", (uint)this.dwSkillNo);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSkillLevel]", "{0:d}", (byte)this.bSkillLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRunneCnt]", "{0:d}", (Int16)this.iRunneCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The count is printed before it is checked, so an out-of-range value appears in the
			// output and then ends visualize with an error.
			if (0 > iRunneCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			
			if (5 < iRunneCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			for (int i = 0; i < this.iRunneCnt; ++i)
			{
				// Null slots within the counted range are skipped and are not printed.
				if (this.astRunneList[i] == null)
				{
					continue;
				}
	
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRunneList]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// A negative indent is passed down unchanged. Otherwise each runne is printed one
				// level deeper than the skill, for example indent 2 becomes 3.
				if (0 > indent)
				{
					iRet = this.astRunneList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astRunneList[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;;
				}
				
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullCDTime]", "{0:d}", (ulong)this.ullCDTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSolt]", "{0:d}", (int)this.iSolt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
	
		//(5)get_sizeinfo
		public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
	
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
			// No size-info field is set for this record, so the call always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
