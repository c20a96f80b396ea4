/*
 * Declares fixed-layout record classes and fills each one from a byte buffer through the
 * read-buffer types aliased as tsf4g_tdr_csharp. Each class has two load overloads. The array
 * overload checks the array, wraps it in a TdrReadBuf, hands it to the buffer overload, and
 * reports the used size back through usedSize. The buffer overload settles the cut version, then
 * reads every field in declaration order and stops at the first read that does not return
 * TDR_NO_ERROR. PWorldInfo is the only class that contains another record: it reads two
 * PWorldItemCostData entries in the middle of its own fields, using the same buffer and cut
 * version.
 */
namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// Holds one row of suite values for a LevelSec and its MinLevel/MaxLevel pair, with three
    /// values each for the Four, Eight and Ten groups. The buffer overload of load fills all twelve
    /// fields in the order they are declared here. Its first three reads have the same types and
    /// order as C_MingJiangLevelSecDefine.
    /// </summary>
    public class C_MingJiangSuiteAttrValue : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Read with readUInt8, so it holds 0 to 255. It is the only byte field in this class; the
        /// other eleven fields are Int32 reads.
        /// </summary>
        public byte LevelSec;
        /// <summary>
        /// MinLevel and MaxLevel are plain ints. Nothing in this class compares them, so any pair
        /// the buffer holds is stored as read.
        /// </summary>
        public int MinLevel;
        public int MaxLevel;
        /// <summary>
        /// The nine suite values are read as three groups (Four, Eight, Ten), each in the order 1,
        /// 2, 3. Declaration order does not drive the reads, so reordering these fields alone
        /// changes nothing, but reordering the reads in load changes which stream values land in
        /// which field.
        /// </summary>
        public int FourSuiteValue1;
        public int FourSuiteValue2;
        public int FourSuiteValue3;
        public int EightSuiteValue1;
        public int EightSuiteValue2;
        public int EightSuiteValue3;
        public int TenSuiteValue1;
        public int TenSuiteValue2;
        public int TenSuiteValue3;

        /// <summary>
        /// Leaves every field at its C# default of zero until load runs.
        /// </summary>
        public C_MingJiangSuiteAttrValue()
        {
        }

        /// <summary>
        /// Both version constants are 1, so after the clamp in load the working version is always
        /// 1. For example, a cutVer of 0 becomes 1, 1 stays 1, and 9 is lowered to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no setup and returns TDR_NO_ERROR. Field values are only set by load.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        /// <summary>
        /// Entry point for a raw array. size is how much of buffer the read buffer is given,
        /// usedSize receives the count from the read buffer afterwards, and cutVer is passed on
        /// unchanged because the buffer overload does its own clamping.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null array, a zero-length array, or a size larger than the array. For
            // example, a 10-byte array with size 12 returns TDR_ERR_INVALID_BUFFER_PARAMETER, and
            // neither usedSize nor any field is written.
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The TdrReadBuf is a local of this call. The caller gets back only the error code and
            // usedSize, not the buffer itself.
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

            // usedSize is copied after the inner load returns, whether that load succeeded or
            // failed. On an error the caller therefore still receives a count along with the error
            // code.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads straight from srcBuf, which is passed by ref. A containing record can call this
        /// overload and then carry on reading its own later fields from the same buffer; PWorldInfo
        /// does this with PWorldItemCostData.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Applied to srcBuf before the first read, so all twelve reads below use the same
            // buffer setting.
            srcBuf.disableEndian();


            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 stands for the current version, and any value above CURRVERSION is
            // lowered to it. This lets callers pass 0 without knowing the class's version.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            // Refuses a version below BASEVERSION with TDR_ERR_CUTVER_TOO_SMALL before any field
            // is read, so a refused call leaves the object untouched.
            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Each read is checked at once, and the first failing code is returned. Fields read
            // before the failure keep their new values and later fields keep their old ones, so a
            // failed load can leave the object partly updated.
            iRet = srcBuf.readUInt8(ref this.LevelSec);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.MinLevel);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.MaxLevel);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            // The Four group begins here, after the three level fields.
            iRet = srcBuf.readInt32(ref this.FourSuiteValue1);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.FourSuiteValue2);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.FourSuiteValue3);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.EightSuiteValue1);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.EightSuiteValue2);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.EightSuiteValue3);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            // The Ten group is last. A buffer that ends partway through it returns the failing
            // read's code with the Four and Eight groups already filled.
            iRet = srcBuf.readInt32(ref this.TenSuiteValue1);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.TenSuiteValue2);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.TenSuiteValue3);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            

            // Reaching this point means all twelve reads succeeded, so iRet still holds
            // TDR_NO_ERROR.
            return iRet;
        }
    };
};

namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// Holds a one-byte LevelSec and its MinLevel/MaxLevel pair, read as one byte followed by two
    /// Int32 values. C_MingJiangSuiteAttrValue begins with these same three reads and then goes on
    /// to its suite values.
    /// </summary>
    public class C_MingJiangLevelSecDefine : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Read with readUInt8, so it holds 0 to 255.
        /// </summary>
        public byte LevelSec;
        public int MinLevel;
        public int MaxLevel;

        /// <summary>
        /// Leaves LevelSec, MinLevel and MaxLevel at zero until load runs.
        /// </summary>
        public C_MingJiangLevelSecDefine()
        {
        }

        /// <summary>
        /// Each class has its own version pair. All of them are 1 here, so the clamp in load always
        /// settles on 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no setup and returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Even a zero size over an empty array fails this check, because the zero-length test
            // comes before the size comparison.
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

            // The array overload adds only the argument check and usedSize; all field reading is
            // done in the buffer overload.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

            // Written on success and on failure alike, as long as the argument check above passed.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Can be called directly on a buffer that is already partway through a larger stream,
        /// because srcBuf is passed by ref.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();


            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // For example, cutVer 2 is lowered to 1 here, so a caller cannot ask for a layout
            // newer than the one this class reads.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            // Runs before the first read, so a refused version leaves all three fields untouched.
            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The three reads run in the fixed order LevelSec, MinLevel, MaxLevel. A failure on
            // MaxLevel still leaves LevelSec and MinLevel updated.
            iRet = srcBuf.readUInt8(ref this.LevelSec);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.MinLevel);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.MaxLevel);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            

            // TDR_NO_ERROR here means all three fields were read.
            return iRet;
        }
    };
};

namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// Describes one refresh cost entry: a RefreshGrade byte, an item id and count, and a MoneyType
    /// byte with its amount. The byte and int reads are interleaved in declaration order, so the
    /// stream runs byte, int, int, byte, int.
    /// </summary>
    public class C_MingJiangRefreshCost : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Read with readUInt8, so it holds 0 to 255.
        /// </summary>
        public byte RefreshGrade;
        public int ItemID;
        public int ItemNum;
        /// <summary>
        /// The second byte field. It sits between ItemNum and MoneyNum in the stream rather than
        /// next to RefreshGrade.
        /// </summary>
        public byte MoneyType;
        public int MoneyNum;

        /// <summary>
        /// All five fields stay zero until load runs.
        /// </summary>
        public C_MingJiangRefreshCost()
        {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no setup and returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // The same argument check as the other array overloads. A null buffer is caught before
            // GetLength is reached, because the null test comes first in the condition.
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

            // cutVer is forwarded as given; the buffer overload clamps it.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

            // The count comes from the read buffer after the inner load returns, regardless of its
            // result.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Fills RefreshGrade, ItemID, ItemNum, MoneyType and MoneyNum in that order from the
        /// shared srcBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Applied before the five reads so that they all use the same buffer setting.
            srcBuf.disableEndian();


            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // For example, cutVer 0 becomes 1 and cutVer 4 becomes 1.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            // Refusal happens before any read, so the fields keep their previous values.
            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The first failing read ends the method, and fields after it keep their previous
            // values.
            iRet = srcBuf.readUInt8(ref this.RefreshGrade);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.ItemID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.ItemNum);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            // Moving this read would shift every later value by the width of a byte read, so
            // MoneyNum would come from the wrong bytes.
            iRet = srcBuf.readUInt8(ref this.MoneyType);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.MoneyNum);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            

            // All five reads succeeded.
            return iRet;
        }
    };
};

namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// Seven Int32 fields read in declaration order, starting with sequence and ending with gold.
    /// C_OneArmRich has the same fields, types and read order, so both classes parse the same byte
    /// layout. Each class has its own copy of the code, so a change to one does not carry over to
    /// the other.
    /// </summary>
    public class C_OneArmPoor : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Read first. Like every field in this class, it is a signed 32-bit value read with
        /// readInt32.
        /// </summary>
        public int sequence;
        public int id;
        /// <summary>
        /// Held as an int and read with readInt32, like the other six fields.
        /// </summary>
        public int awardName;
        public int awardId;
        public int awardNum;
        public int binding;
        public int gold;

        /// <summary>
        /// Leaves all seven fields at zero.
        /// </summary>
        public C_OneArmPoor()
        {
        }

        /// <summary>
        /// Both 1, so the working version after the clamp is 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no setup and returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects null, empty, or a size larger than the array before any read buffer is
            // built.
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

            // Delegates to the buffer overload with the same cutVer.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

            // Set after the inner load returns, whether it succeeded or failed.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads sequence, id, awardName, awardId, awardNum, binding and gold in that order.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();


            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above 1 becomes 1.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // A failure at any of the seven reads returns at once, leaving the earlier fields
            // updated.
            iRet = srcBuf.readInt32(ref this.sequence);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.id);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.awardName);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.awardId);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.awardNum);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.binding);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.gold);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            

            // All seven Int32 reads succeeded.
            return iRet;
        }
    };
};

namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// Same seven-field, all-Int32 layout as C_OneArmPoor. This is a separate class with its own
    /// copy of the load code, so editing one class's field list or read order does not change the
    /// other.
    /// </summary>
    public class C_OneArmRich : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public int sequence;
        public int id;
        public int awardName;
        public int awardId;
        public int awardNum;
        public int binding;
        public int gold;

        /// <summary>
        /// All fields start at zero.
        /// </summary>
        public C_OneArmRich()
        {
        }

        /// <summary>
        /// Versioned separately from C_OneArmPoor, though both use 1 for each constant.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no setup and returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Fails on a null or empty array, or when size exceeds the array length.
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

            // Hands the wrapped buffer and the unchanged cutVer to the buffer overload.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

            // usedSize is set whatever the inner result was.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the seven fields from srcBuf in declaration order.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();


            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Clamps cutVer to CURRVERSION when it is 0 or too large.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Returns at the first read that fails. Fields after that point keep their previous
            // values.
            iRet = srcBuf.readInt32(ref this.sequence);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.id);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.awardName);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.awardId);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.awardNum);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.binding);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.gold);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            

            // All seven fields were read.
            return iRet;
        }
    };
};

namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// A two-field cost entry: an unsigned item number followed by a signed count. PWorldInfo holds
    /// two of these and fills them by calling the buffer overload of load, passing its own srcBuf
    /// and cutVer.
    /// </summary>
    public class PWorldItemCostData : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Read with readUInt32, so it is unsigned, unlike CostItemCount, which is read with
        /// readInt32.
        /// </summary>
        public uint CostItemNo;
        public int CostItemCount;

        /// <summary>
        /// Both fields start at zero. PWorldInfo creates two instances in its constructor.
        /// </summary>
        public PWorldItemCostData()
        {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no setup and returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Only used when the entry is loaded on its own from an array; PWorldInfo calls the
            // buffer overload directly.
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The read buffer is local to this call, unlike the shared buffer that PWorldInfo
            // passes in.
            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

            // Set after the inner load, whatever its result.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// When PWorldInfo calls this, srcBuf is the outer record's buffer. The endian call and the
        /// version clamp run again on it, and because the caller has already clamped cutVer to 1,
        /// this clamp leaves it at 1.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();


            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A standalone call with cutVer 0 also ends up at version 1.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // CostItemNo is read first, then CostItemCount. A failure on the count leaves the item
            // number already updated.
            iRet = srcBuf.readUInt32(ref this.CostItemNo);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.CostItemCount);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            

            // Both fields were read. Control returns to PWorldInfo's loop when this entry was
            // nested.
            return iRet;
        }
    };
};

namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// The largest record: 37 scalar fields of types uint, int, ushort, byte and float, plus a
    /// fixed array of two PWorldItemCostData entries. load reads them in declaration order, and the
    /// two cost entries come between BindSilverCost and TimeCycleType. Every read shares one
    /// srcBuf, so the position of each field in the stream depends on all the reads before it.
    /// </summary>
    public class PWorldInfo : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Read with readUInt32. PrePWorldID is read the same way.
        /// </summary>
        public uint PWorldID;
        /// <summary>
        /// Held as an int and read with readInt32. The other sz-prefixed fields here are also ints.
        /// </summary>
        public int szPWorldName;
        public int NpcID;
        public int NpcQuality;
        public int szPWorldImageAtlas;
        public int szPWorldImageName;
        public int RecommandPower;
        /// <summary>
        /// LowLevel, HighLevel and LimitPlayer are ushort fields read with readUInt16, so each
        /// holds 0 to 65535. They are the only 16-bit reads in this document. Nothing here checks
        /// that LowLevel is not above HighLevel.
        /// </summary>
        public ushort LowLevel;
        public ushort HighLevel;
        public ushort LimitPlayer;
        public int PermitEnterOtherPWorld;
        public int PWorldMapType;
        public int PWorldGroupNo;
        public int PWorldGroupName;
        /// <summary>
        /// Read with readUInt32, the same type as PWorldID.
        /// </summary>
        public uint PrePWorldID;
        public int RequireTask;
        public int PowerCost;
        public int SilverCost;
        public int BindSilverCost;
        /// <summary>
        /// Fixed at two entries. The constructor and load both loop to the literal 2, so changing
        /// the array length means changing all three places together. Assigning a shorter array
        /// makes load throw IndexOutOfRangeException, and a null slot throws NullReferenceException
        /// when load reaches it.
        /// </summary>
        public PWorldItemCostData[] CostItem = new PWorldItemCostData[2];
        public int TimeCycleType;
        public int LimitDungeonCount;
        public int MaxValidSec;
        public int iAwardID;
        public int TeamExtraAwardID;
        public int DungeonDescription;
        public int DungeonBriefDesc;
        /// <summary>
        /// Read with readUInt8. NeedKillMonsterProgress and AutoKill are the other single-byte
        /// fields in this class.
        /// </summary>
        public byte AllowSaodang;
        public int SaodangCostItem;
        public int SaodangCostItemNum;
        public byte NeedKillMonsterProgress;
        /// <summary>
        /// InitCameraRotation and InitCameraDistance are the only float fields in this document,
        /// and both are read with readFloat.
        /// </summary>
        public float InitCameraRotation;
        public float InitCameraDistance;
        public byte AutoKill;
        public int LeaveTips;
        public int iTaskID;
        public int iAutoAttackArea;
        public int iHideGoOnBtn;

        /// <summary>
        /// Creating the array leaves both slots null. This loop fills them so that load can call
        /// into each entry.
        /// </summary>
        public PWorldInfo()
        {
            for (int i = 0; i < 2; i++ )
            {
                this.CostItem[i] = new PWorldItemCostData();
            }
        }

        /// <summary>
        /// Both 1. The clamped value is passed down unchanged to each CostItem load.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no setup and returns TDR_NO_ERROR. The CostItem entries already exist once the
        /// constructor has run.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects null, empty, or an oversized size before building the read buffer.
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

            // The buffer overload also covers the two nested entries, so usedSize below includes
            // their bytes.
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

            // Set after the whole record, nested entries included, has been attempted, whether or
            // not it succeeded.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads all scalar fields and both nested cost entries from one shared srcBuf. Each step
        /// depends on the previous read having consumed exactly its own field.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // The nested PWorldItemCostData loads call this again on the same buffer before their
            // own reads.
            srcBuf.disableEndian();


            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // Clamps cutVer before the loop, so each nested load receives the settled value, for
            // example 1 when the caller passed 0.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            // A refused version returns before PWorldID is read, so the record keeps its previous
            // values.
            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // From here on, each read returns its error code at once. The record can be left with
            // the first part updated and the rest unchanged.
            iRet = srcBuf.readUInt32(ref this.PWorldID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.szPWorldName);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.NpcID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.NpcQuality);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.szPWorldImageAtlas);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.szPWorldImageName);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.RecommandPower);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            // The first of three 16-bit reads. An error here leaves RecommandPower and everything
            // before it already updated.
            iRet = srcBuf.readUInt16(ref this.LowLevel);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readUInt16(ref this.HighLevel);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readUInt16(ref this.LimitPlayer);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.PermitEnterOtherPWorld);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.PWorldMapType);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.PWorldGroupNo);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.PWorldGroupName);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readUInt32(ref this.PrePWorldID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.RequireTask);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            // PowerCost, SilverCost and BindSilverCost are three consecutive signed Int32 reads
            // just before the nested cost entries.
            iRet = srcBuf.readInt32(ref this.PowerCost);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.SilverCost);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.BindSilverCost);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            // Reads the two cost entries in the middle of the stream, right after BindSilverCost.
            // Each nested load continues on the same srcBuf by ref with the already-clamped
            // cutVer. A failure in either entry ends this load with that entry's error code.
            for(int i = 0; i < 2; ++ i)
            {
                // Entry 0 is read fully before entry 1, so a failure in entry 1 still leaves entry
                // 0 updated.
                iRet = this.CostItem[i].load(ref srcBuf,cutVer);

                if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
                {
                    return iRet;
                }
            }
            
            
            // Reading continues after the second cost entry's CostItemCount.
            iRet = srcBuf.readInt32(ref this.TimeCycleType);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.LimitDungeonCount);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.MaxValidSec);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.iAwardID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.TeamExtraAwardID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.DungeonDescription);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.DungeonBriefDesc);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            // A single-byte read placed between two Int32 reads, so a wrong type here would
            // misalign SaodangCostItem and every field after it.
            iRet = srcBuf.readUInt8(ref this.AllowSaodang);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.SaodangCostItem);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.SaodangCostItemNum);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readUInt8(ref this.NeedKillMonsterProgress);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            // The two floats come between the NeedKillMonsterProgress byte and the AutoKill byte.
            iRet = srcBuf.readFloat(ref this.InitCameraRotation);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readFloat(ref this.InitCameraDistance);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readUInt8(ref this.AutoKill);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.LeaveTips);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.iTaskID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.iAutoAttackArea);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            // iHideGoOnBtn is the last field, so a buffer one field short fails here with every
            // earlier field already filled.
            iRet = srcBuf.readInt32(ref this.iHideGoOnBtn);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            

            // TDR_NO_ERROR here means all 37 scalar fields and both cost entries were read.
            return iRet;
        }
    };
};

namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// An award item entry: an unsigned ItemNo, a signed ItemCount, then three single-byte
    /// attributes read in the order ItemPrefix, ItemColor, ItemBindStatus. No other class in this
    /// document contains it.
    /// </summary>
    public class PWorldAwardItemNode : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        /// <summary>
        /// Read with readUInt32. ItemCount that follows is signed and read with readInt32.
        /// </summary>
        public uint ItemNo;
        public int ItemCount;
        /// <summary>
        /// ItemPrefix, ItemColor and ItemBindStatus are each read with readUInt8, so each holds 0
        /// to 255.
        /// </summary>
        public byte ItemPrefix;
        public byte ItemColor;
        public byte ItemBindStatus;

        /// <summary>
        /// All five fields start at zero.
        /// </summary>
        public PWorldAwardItemNode()
        {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no setup and returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array, or a size beyond
            // its length.
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

            // Set after the inner load, whatever its result.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads the two ints and then the three bytes in declaration order.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();


            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0 or anything above 1 becomes 1.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // Returns at the first failed read, keeping whatever was read before it.
            iRet = srcBuf.readUInt32(ref this.ItemNo);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.ItemCount);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            // The three byte reads come last, so a stream that ends early loses these attributes
            // before ItemNo or ItemCount.
            iRet = srcBuf.readUInt8(ref this.ItemPrefix);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readUInt8(ref this.ItemColor);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readUInt8(ref this.ItemBindStatus);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            

            // All five reads succeeded.
            return iRet;
        }
    };
};

namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// Links an ExpID and a Level to an Exp amount. Exp is a long read with readInt64, and the only
    /// other 64-bit read in this document is PWorldFixedExpConfData.Exp.
    /// </summary>
    public class PWorldExpConfData : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public int ExpID;
        public int Level;
        /// <summary>
        /// Read with readInt64 into a long, so it can hold values beyond the Int32 range that the
        /// other numeric fields here are limited to.
        /// </summary>
        public long Exp;

        /// <summary>
        /// ExpID, Level and Exp start at zero.
        /// </summary>
        public PWorldExpConfData()
        {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no setup and returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Fails before reading if the array is null or empty, or if size is larger than the
            // array.
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

            // usedSize is copied after the inner load, whether it succeeded or failed.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads ExpID, Level and Exp in that order from srcBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();


            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 or above 1 is set to 1.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // A failure returns at once. If the Exp read fails, ExpID and Level are already
            // updated.
            iRet = srcBuf.readInt32(ref this.ExpID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt32(ref this.Level);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt64(ref this.Exp);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            

            // All three fields were read.
            return iRet;
        }
    };
};

namespace pelnelix
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// Pairs an unsigned PWorldID, read with readUInt32 like PWorldInfo.PWorldID, with a 64-bit Exp
    /// amount.
    /// </summary>
    public class PWorldFixedExpConfData : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public uint PWorldID;
        public long Exp;

        /// <summary>
        /// Both fields start at zero.
        /// </summary>
        public PWorldFixedExpConfData()
        {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no setup and returns TDR_NO_ERROR.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            return iRet;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects null, empty, or an oversized size before any read.
            if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer,size);

            tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);

            // Set after the inner load, whatever its result.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads PWorldID and then Exp from the shared srcBuf.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();


            tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0 or above 1 becomes 1 before the base check.
            if( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }

            if( BASEVERSION > cutVer )
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // If the Exp read fails, PWorldID has already been updated.
            iRet = srcBuf.readUInt32(ref this.PWorldID);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            
            
            iRet = srcBuf.readInt64(ref this.Exp);
            if( tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet )
            {
                return iRet;
            }
            

            // Both fields were read.
            return iRet;
        }
    };
};
