/*
 * Holds a family's activity state, converts it to and from a binary stream through the Tdr buffer
 * types, and can print it as indented text. The byte-array overloads of pack, unpack and load wrap
 * the caller's array in a TdrWriteBuf or TdrReadBuf and hand off to the buffer overloads. Those
 * walk the fields in a fixed order: the count iActNum, the activity entries, three structs present
 * in every version, then five structs each gated by its own version constant. Writer and reader
 * must use the same cutVer so that both sides see the same field sequence.
 */
namespace net
{
	/// <summary>
	/// Every nested member is created in the constructor, so pack, unpack, load and visualize can
	/// call into them directly; unpack and load overwrite these objects in place rather than
	/// replacing them.
	/// </summary>
	public class FamilyActInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public FamilyActInfo ()
		{
			// The array is preallocated to ten slots, the upper bound that pack and unpack enforce
			// on iActNum, so a fresh object can take any legal count without reallocating.
			astFamilyActBaseData = new FamilyActBaseData[10];
			for(int iBeginastFamilyActBaseData = 0; iBeginastFamilyActBaseData < 10; iBeginastFamilyActBaseData ++ )
			{
				astFamilyActBaseData[iBeginastFamilyActBaseData] = new FamilyActBaseData();
			}
			stTaoNiActInfo = new FamilyTaoNiActInfo();
			stFamilyBreedHorseInfo = new FamilyBreedHorseInfo();
			stFamilyBiaojuInfo = new FamilyBiaojuInfo();
			stFamilyElephantActInfo = new FamilyElephantActInfo();
			stFamilyYuanzhengActInfo = new FamilyYuanzhengActInfo();
			stFamilyShilianyinInfo = new FamilyShilianyinInfo();
			stFamilyBeastActInfo = new FamilyBeastActInfo();
			stFamilyRefreshBossInfo = new FamilyRefreshBossInfo();
		}

		/// <summary>
		/// BASEVERSION and CURRVERSION bound the accepted cut version; a cutVer of 0, or one above
		/// 22, is treated as 22 by every pack, unpack and load overload.
		/// </summary>
		public static readonly uint BASEVERSION=1;
		public static readonly uint CURRVERSION=22;
		/// <summary>
		/// Each VERSION_ constant is the lowest cut version whose stream carries that field; with
		/// cutVer 11, the elephant (8) and shilianyin (11) fields are included, while beast (18),
		/// yuanzheng (22) and refresh boss (22) are left out.
		/// </summary>
		public static readonly uint VERSION_stFamilyElephantActInfo=8;
		public static readonly uint VERSION_stFamilyYuanzhengActInfo=22;
		public static readonly uint VERSION_stFamilyShilianyinInfo=11;
		public static readonly uint VERSION_stFamilyBeastActInfo=18;
		public static readonly uint VERSION_stFamilyRefreshBossInfo=22;

		/// <summary>
		/// Number of leading entries of astFamilyActBaseData in use; pack and unpack accept only 0
		/// through 10.
		/// </summary>
		public int iActNum;
		public FamilyActBaseData[] astFamilyActBaseData;
		public FamilyTaoNiActInfo stTaoNiActInfo;
		public FamilyBreedHorseInfo stFamilyBreedHorseInfo;
		public FamilyBiaojuInfo stFamilyBiaojuInfo;
		public FamilyElephantActInfo stFamilyElephantActInfo;	//新增版本:8
		public FamilyYuanzhengActInfo stFamilyYuanzhengActInfo;	//新增版本:22
		public FamilyShilianyinInfo stFamilyShilianyinInfo;	//新增版本:11
		public FamilyBeastActInfo stFamilyBeastActInfo;	//新增版本:18
		public FamilyRefreshBossInfo stFamilyRefreshBossInfo;	//新增版本:22

		/// <summary>
		/// Returns no error and touches no field; unpack and load call it for versioned fields that
		/// the cut version excludes, so those fields keep whatever values they held before.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Rejects a null or empty array and a size larger than the array. On success the caller's
		/// buffer reference is replaced by the write buffer's begin pointer and usedSize is set to
		/// the bytes written; on failure both are left as passed.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf tempWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref tempWriteBuf, cutVer);

			if(ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = tempWriteBuf.getBeginPtr();
				usedSize = tempWriteBuf.getUsedSize();
			}
			return ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means the newest layout, and anything higher than CURRVERSION is
			// clamped to it; for example, cutVer 30 becomes 22, so all five versioned fields are
			// written.
			if(cutVer == 0 || CURRVERSION< cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION> cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The count is written as a 32-bit integer ahead of the entries so that unpack knows
			// how many entries follow.
			ret = destBuf.writeInt32(iActNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > iActNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (10 < iActNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Guards against an array shorter than the count, which the constructor's ten slots
			// rule out unless the array has been replaced.
			if(astFamilyActBaseData.Length < iActNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			for (int i5 = 0; i5 < iActNum; ++i5)
			{
				ret = astFamilyActBaseData[i5].pack(ref destBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}

			}

			// These three structs are written at every cut version, directly after the entries and
			// in this order.
			ret = stTaoNiActInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = stFamilyBreedHorseInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = stFamilyBiaojuInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// Versioned fields go out in declaration order, not in order of version number, and
			// unpack and load read them in that same order.
			if(VERSION_stFamilyElephantActInfo <= cutVer)
			{
			ret = stFamilyElephantActInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}

			if(VERSION_stFamilyYuanzhengActInfo <= cutVer)
			{
			ret = stFamilyYuanzhengActInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}

			if(VERSION_stFamilyShilianyinInfo <= cutVer)
			{
			ret = stFamilyShilianyinInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}

			if(VERSION_stFamilyBeastActInfo <= cutVer)
			{
			ret = stFamilyBeastActInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}

			if(VERSION_stFamilyRefreshBossInfo <= cutVer)
			{
			ret = stFamilyRefreshBossInfo.pack(ref destBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}

			return ret;
		}

		/// <summary>
		/// usedSize is set even when unpacking fails, so it reports how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);

			ret = unpack(ref tempReadBuf, cutVer);

			usedSize = tempReadBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if(cutVer == 0 || CURRVERSION< cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION> cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref iActNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The count is checked before any entry is read or allocated; a stream giving -1 or 11
			// fails right here.
			if ((0 > iActNum)||(iActNum > 10))
			{
				if (0 > iActNum)
				{
					return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
			}
			// The array only ever grows. When it already holds at least iActNum objects they are
			// reused, and slots beyond iActNum keep their earlier contents.
			if (astFamilyActBaseData.Length < iActNum)
			{
				astFamilyActBaseData = new FamilyActBaseData[iActNum];	//canbe reused
				for(int i5 = 0; i5 < iActNum; i5 ++ )
				{
					astFamilyActBaseData[i5] = new FamilyActBaseData();
				}
			}
			for (int i5 = 0; i5 < iActNum; ++i5)
			{
				ret = astFamilyActBaseData[i5].unpack(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}

			}

			// The fixed structs are read in the same order pack writes them; any change to one
			// side's order must be made on the other side as well.
			ret = stTaoNiActInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = stFamilyBreedHorseInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = stFamilyBiaojuInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// When the cut version is below a field's version, nothing is consumed from srcBuf for
			// that field and construct runs instead, leaving its current values as they were.
			if(VERSION_stFamilyElephantActInfo <= cutVer)
			{
			ret = stFamilyElephantActInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}
			else
			{
				ret = stFamilyElephantActInfo.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			if(VERSION_stFamilyYuanzhengActInfo <= cutVer)
			{
			ret = stFamilyYuanzhengActInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}
			else
			{
				ret = stFamilyYuanzhengActInfo.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			if(VERSION_stFamilyShilianyinInfo <= cutVer)
			{
			ret = stFamilyShilianyinInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}
			else
			{
				ret = stFamilyShilianyinInfo.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			if(VERSION_stFamilyBeastActInfo <= cutVer)
			{
			ret = stFamilyBeastActInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}
			else
			{
				ret = stFamilyBeastActInfo.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			if(VERSION_stFamilyRefreshBossInfo <= cutVer)
			{
			ret = stFamilyRefreshBossInfo.unpack(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}
			else
			{
				ret = stFamilyRefreshBossInfo.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			return ret;
		}

		/// <summary>
		/// Same buffer checks as unpack; usedSize is likewise reported whether or not loading
		/// succeeds.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);

			ret = load(ref tempReadBuf, cutVer);

			usedSize = tempReadBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Switches the read buffer out of byte-order conversion before any field is read; this
			// is what sets load apart from unpack at this level.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if(cutVer == 0 || CURRVERSION< cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION> cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Unlike unpack, the count read here does not limit the loop below and is not
			// range-checked. load always reads exactly ten entries, so a stored count of 3 still
			// consumes ten entries.
			ret = srcBuf.readInt32(ref iActNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Makes sure ten slots exist before the fixed-length read.
			if (astFamilyActBaseData.Length < 10)
			{
				astFamilyActBaseData = new FamilyActBaseData[10];	//canbe reused
				for(int iBegin = 0; iBegin < 10; iBegin ++ )
				{
					astFamilyActBaseData[iBegin] = new FamilyActBaseData();
				}
			}
			for (int i2 = 0; i2 < 10; ++i2)
			{
				ret = astFamilyActBaseData[i2].load(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}

			}

			ret = stTaoNiActInfo.load(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = stFamilyBreedHorseInfo.load(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = stFamilyBiaojuInfo.load(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if(VERSION_stFamilyElephantActInfo <= cutVer)
			{
			ret = stFamilyElephantActInfo.load(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}
			else
			{
				ret = stFamilyElephantActInfo.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			if(VERSION_stFamilyYuanzhengActInfo <= cutVer)
			{
			ret = stFamilyYuanzhengActInfo.load(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}
			else
			{
				ret = stFamilyYuanzhengActInfo.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			if(VERSION_stFamilyShilianyinInfo <= cutVer)
			{
			ret = stFamilyShilianyinInfo.load(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}
			else
			{
				ret = stFamilyShilianyinInfo.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			if(VERSION_stFamilyBeastActInfo <= cutVer)
			{
			ret = stFamilyBeastActInfo.load(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}
			else
			{
				ret = stFamilyBeastActInfo.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			if(VERSION_stFamilyRefreshBossInfo <= cutVer)
			{
			ret = stFamilyRefreshBossInfo.load(ref srcBuf, cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}
			else
			{
				ret = stFamilyRefreshBossInfo.construct();
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			return ret;
		}

		/// <summary>
		/// Builds the text in a fresh TdrVisualBuf and hands back its contents even when ret is an
		/// error, so partial output reaches the caller.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf tempVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref tempVisualBuf, indent, separator);
			buffer = tempVisualBuf.getVisualBuf();
			return ret;
		}

		/// <summary>
		/// Prints iActNum, then each entry and each struct as a bracketed header followed by its
		/// contents. A negative indent is passed to children unchanged; otherwise children go one
		/// level deeper, so indent 2 prints nested fields at 3.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			//visualize current var iActNum
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iActNum]", "{0:d}", iActNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// Range-checks the count before indexing, so an out-of-range iActNum stops output
			// after the count line.
			if (0 > iActNum)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (10 < iActNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i6 = 0; i6 < iActNum; ++i6)
			{
				// A null slot is skipped without printing its header.
				if(null == astFamilyActBaseData[i6])
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFamilyActBaseData]", i6, true);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}

				if (0 > indent)
				{
					ret = astFamilyActBaseData[i6].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astFamilyActBaseData[i6].visualize(ref destBuf, indent + 1, separator);
				}

				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}

			// Unlike pack, every versioned struct is printed regardless of any version.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTaoNiActInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = stTaoNiActInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stTaoNiActInfo.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamilyBreedHorseInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = stFamilyBreedHorseInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFamilyBreedHorseInfo.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamilyBiaojuInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = stFamilyBiaojuInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFamilyBiaojuInfo.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamilyElephantActInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = stFamilyElephantActInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFamilyElephantActInfo.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamilyYuanzhengActInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = stFamilyYuanzhengActInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFamilyYuanzhengActInfo.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamilyShilianyinInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = stFamilyShilianyinInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFamilyShilianyinInfo.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamilyBeastActInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = stFamilyBeastActInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFamilyBeastActInfo.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFamilyRefreshBossInfo]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (0 > indent)
			{
				ret = stFamilyRefreshBossInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFamilyRefreshBossInfo.visualize(ref destBuf, indent + 1, separator);
			}

			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Checks the array and wraps it in a read buffer, then defers to the buffer overload,
		/// whose result is returned as is.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;		
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, since this type
		/// defines no size field.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
