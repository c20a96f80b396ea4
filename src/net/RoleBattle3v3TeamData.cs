/*
 * Serializes a team record: a 64-bit id, a zero-terminated name of at most 48 bytes including its
 * terminator, a 32-bit time, a 16-bit count, and up to five nested Apply3v3TeamNode entries. pack
 * and unpack use a variable layout. The name follows a 4-byte length prefix that pack fills in
 * after writing the text, and only the first iApplyCnt entries are written or read, each through
 * its own pack or unpack with the same cutVer. load reads a fixed layout instead, after calling
 * disableEndian: exactly 48 name bytes with no prefix, and always all five entries. visualize
 * prints the fields and nests each counted entry one indent level deeper.
 */
namespace net
{
	using System;

	public class RoleBattle3v3TeamData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// The 48-byte name and the five pre-built entries let pack, load and visualize index them
		/// without creating anything first.
		/// </summary>
		public RoleBattle3v3TeamData()
		{
			szTeamName = new byte[48];
			astApplyList = new Apply3v3TeamNode[5];
			for (int i = 0; i < 5; i++)
			{
				astApplyList[i] = new Apply3v3TeamNode();
			}
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// The name limit in bytes, including the terminating zero. pack allows at most 47
		/// characters, unpack accepts a length prefix of up to 48, and load reads exactly 48.
		/// </summary>
		public static readonly uint LENGTH_szTeamName = 48;

		public ulong ullBattleTeamGID;
		public byte[] szTeamName;
		public int iJoinTime;
		/// <summary>
		/// The number of astApplyList entries in use; pack, unpack and visualize all require it to
		/// be from 0 to 5.
		/// </summary>
		public Int16 iApplyCnt;
		public Apply3v3TeamNode[] astApplyList;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer  )
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref srcBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The array and usedSize are updated only when every field packed successfully.
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}
			return iRet;

		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer )
		{

			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//打包ullBattleTeamGID
			do 
			{
				iRet = destBuf.writeUInt64(this.ullBattleTeamGID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//记录szTeamName CSTRLEN返回的STRLEN信息
			uint szTeamName_pack_strlen_CSTRLEN_ofs = (uint)destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//记录pack的开始位置
			uint offsetOf_szTeamName_pack = (uint)destBuf.getUsedSize();

			//打包szTeamName
			do 
			{
				// cstrlen gives the count of bytes before the first zero, and it must stay under
				// 48 so the terminator still fits. For example, 47 characters pass, while 48 fail
				// with TDR_ERR_STR_LEN_TOO_BIG.
				int iSizeInBuf = TdrTypeUtil.cstrlen(this.szTeamName);
				if (iSizeInBuf >= (int)LENGTH_szTeamName)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				iRet = destBuf.writeCString(this.szTeamName, iSizeInBuf);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				// The terminator is written explicitly, so the stored length counts it.
				iRet = destBuf.writeUInt8((byte)0);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//写入szTeamName 的STRLEN信息
			uint szTeamName_pack_strlen = (uint)destBuf.getUsedSize() - offsetOf_szTeamName_pack;
			// The length is the number of bytes written since the prefix, characters plus
			// terminator. A name "abc" gives 4, which goes into the reserved slot rather than at
			// the current end.
			iRet = destBuf.writeUInt32(szTeamName_pack_strlen,(int)szTeamName_pack_strlen_CSTRLEN_ofs);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			//打包iJoinTime
			do 
			{
				iRet = destBuf.writeInt32(this.iJoinTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//打包iApplyCnt
			do 
			{
				// The count is written first and checked afterwards. A negative value or one over
				// 5 returns an error with its two bytes already in the buffer, and the byte[]
				// overload then does not report usedSize.
				iRet = destBuf.writeInt16(this.iApplyCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				//判断负值
				if (0 > this.iApplyCnt)
				{
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				//判断是否超出上限
				if (5 < this.iApplyCnt)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				//判断长度是否小于存放数据的长度
				if ((int)astApplyList.Length < this.iApplyCnt)
				{
					return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Only the counted entries go out, each through Apply3v3TeamNode.pack with the same
			// cutVer; with iApplyCnt 2, entries 2 to 4 are left out.
			for (int pos = 0; pos < this.iApplyCnt; pos++)
			{
				//打包astApplyList
				iRet = astApplyList[pos].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref destBuf, cutVer);
			// usedSize is set whether or not unpack succeeded.
			usedSize = destBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer )
		{

			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//解包ullBattleTeamGID
			do 
			{
				iRet = srcBuf.readUInt64(ref this.ullBattleTeamGID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//解包szTeamName
			do
			{
				UInt32 strlen_szTeamName = 0;
				TdrError.ErrorType iRetInner = TdrError.ErrorType.TDR_NO_ERROR;

				// Reads the 4-byte prefix that pack wrote; it counts the name's bytes including
				// the terminator.
				iRetInner = srcBuf.readUInt32(ref strlen_szTeamName);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRetInner)
				{
					return iRetInner;
				}

				//判断长度是否超出剩余buf长度
				if ((int)strlen_szTeamName > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}


				//判断strlen_szTeamName长度是否小于buf的长度
				if ((int)strlen_szTeamName > szTeamName.GetLength(0))
				{
					//判断strlen_szTeamName的长度是否超过了最大字符串长度
					if ((int)strlen_szTeamName <= LENGTH_szTeamName)
					{
						// The array is replaced only when the prefix exceeds its current length,
						// and then by one of exactly the prefix size. With a 4-byte array, a
						// prefix of 10 gives a new 10-byte array, while a prefix of 60 fails
						// because it is over 48.
						szTeamName = new byte[(int)strlen_szTeamName];
					}
					else
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}

				// An empty name still carries its zero byte, so a prefix of 0 is refused.
				if (1 > strlen_szTeamName)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				iRetInner = srcBuf.readCString(ref szTeamName, (int)strlen_szTeamName);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRetInner)
				{
					return iRetInner;
				}
				//检查最后一个字符是否'\0'
				if (szTeamName[(int)strlen_szTeamName-1] != 0)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				// Together, the two checks require exactly one zero byte, at the end. Prefix 4
				// with bytes a,b,c,0 passes. Bytes a,0,c,0 do end in zero, but cstrlen gives 1, so
				// 2 differs from 4 and TDR_ERR_STR_LEN_CONFLICT is returned.
				int iInnerStrLen = TdrTypeUtil.cstrlen(szTeamName)+1;
				//判断字符串长度是否等于strlen_szTeamName
				if (strlen_szTeamName != iInnerStrLen)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			} while(false);


			//解包iJoinTime
			do 
			{
				iRet = srcBuf.readInt32(ref this.iJoinTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//解包iApplyCnt
			do 
			{
				// The same 0 to 5 range as in pack applies, but here the check follows the read.
				iRet = srcBuf.readInt16(ref this.iApplyCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
				//判断负值
				if (0 > this.iApplyCnt)
				{
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				//判断是否超出上限
				if (5 < this.iApplyCnt)
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				//判断长度是否小于存放数据的长度
				if ((int)astApplyList.Length < this.iApplyCnt)
				{
					// A shorter array is replaced with exactly iApplyCnt fresh entries; a longer
					// one is kept, and entries past the count are not touched.
					this.astApplyList = new Apply3v3TeamNode[this.iApplyCnt];
					for (int inner = 0; inner < this.iApplyCnt; inner++)
					{
						this.astApplyList[inner] = new Apply3v3TeamNode();
					}
				}

			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Each counted entry reads itself from the same reader, continuing where the previous
			// field ended.
			for (int pos = 0; pos < this.iApplyCnt; pos++)
			{
				//解包astApplyList
				iRet = astApplyList[pos].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref destBuf, cutVer);
			usedSize = destBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer )
		{

			// Unlike unpack, load calls this first and then reads a layout with no length prefix
			// and no count checks.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//读取ullBattleTeamGID
			do 
			{
				iRet = srcBuf.readUInt64(ref this.ullBattleTeamGID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//读取szTeamName
			do 
			{
				// The name occupies exactly 48 bytes here, whatever its text; the array is regrown
				// to 48 if an earlier unpack left it shorter.
				int iSize = 48;
				if (szTeamName.GetLength(0) < iSize)
				{ 
					szTeamName = new byte[LENGTH_szTeamName];
				}
				iRet = srcBuf.readCString(ref this.szTeamName, (int)iSize);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//读取iJoinTime
			do 
			{
				iRet = srcBuf.readInt32(ref this.iJoinTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//读取iApplyCnt
			do 
			{
				// iApplyCnt is stored as read, and the entry loop below does not depend on it.
				iRet = srcBuf.readInt16(ref this.iApplyCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//读取astApplyList
			do
			{
				// An earlier unpack may have left fewer than five entries, so the array is rebuilt
				// with five before all of them are loaded.
				if ((int)astApplyList.Length < 5)
				{
					astApplyList = new Apply3v3TeamNode[5];
					for (int inner = 0; inner < 5; inner++)
					{
						astApplyList[inner] = new Apply3v3TeamNode();
					}
				}
			}while(false);

			// All five entries are loaded every time; with iApplyCnt 2, the last three still
			// consume their bytes.
			for (int pos = 0; pos < 5; ++pos)
			{
				//读取astApplyList
				iRet = astApplyList[pos].load(ref srcBuf, cutVer);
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
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			// The text is returned even if printing stopped on an error.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			//打印 ullBattleTeamGID 的值到destBuf中
			iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator, "[ullBattleTeamGID]", "{0:d}", ullBattleTeamGID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//打印 szTeamName 的值到destBuf中
			iRet = TdrBufUtil.printString( ref destBuf,indent, separator, "[szTeamName]", szTeamName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//打印 iJoinTime 的值到destBuf中
			iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator, "[iJoinTime]", "{0:d}", iJoinTime );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//打印 iApplyCnt 的值到destBuf中
			iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator, "[iApplyCnt]", "{0:d}", iApplyCnt );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			return iRet;
			}
			//判断负值
			if (0 > this.iApplyCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			//判断是否超出上限
			if (5 < this.iApplyCnt)
			{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Entries are printed only up to iApplyCnt, and null ones are skipped without any
			// output.
			for (int i = 0; i < this.iApplyCnt; i++)
			{
				if (this.astApplyList[i] == null)
				{
					continue;
				}
					//打印 astApplyList 的值到destBuf中
				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astApplyList]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
				
				// A negative indent is passed on unchanged, while zero or more grows by one, so
				// nested entries print one level deeper.
				if (0 > indent)
				{
					iRet = this.astApplyList[i].visualize( ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astApplyList[i].visualize( ref destBuf, (int)(indent+1), separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
				return iRet;
				}
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo )
		{
			// Applies the same empty and size checks as the other wrappers, then defers to the
			// reader overload.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;

		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo )
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is not written.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

		}

	};

}
