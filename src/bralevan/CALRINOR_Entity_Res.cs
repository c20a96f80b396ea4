/*
 * Reads a set of fixed-layout binary records, one class per record, each implementing
 * tsf4g_csharp_interface from the namespace aliased as tsf4g_tdr_csharp. Every class has two load
 * overloads. The byte-array overload checks its arguments, wraps them in a TdrReadBuf, delegates
 * to the reader overload and reports the reader's used size. The reader overload reads each field
 * in declaration order and stops at the first non-success code. ClientBuffAddon and BuffConfData
 * pass their own reader and normalized cutVer to each pre-allocated child, so one read position
 * runs through the nested record, and no length prefix is read for any array.
 */
using System;

namespace bralevan
{
using tsf4g_tdr_csharp = net;
/// <summary>
/// Holds three signed 32-bit values, read as SlotIdx, MoneyType, MoneyCount in that order, which is
/// 12 bytes when each type takes its natural width.
/// </summary>
public class C_BankSlotOpenConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public  int SlotIdx;
        public  int MoneyType;
        public  int MoneyCount;
        public C_BankSlotOpenConf()
        {
        }

        /// <summary>
        /// These two constants bound the cutVer that load accepts. Both are 1 here, so 1 is the
        /// only version this record knows.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Leaves every field as it is and only reports TDR_NO_ERROR. Initial values come from the
        /// field defaults and the constructor, not from here.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Entry point for a raw byte array. The array and size go into a new TdrReadBuf, so
        /// reading starts at the array's beginning. If the argument check fails, usedSize is left
        /// unchanged.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array. For example, size 16
            // with a 12-byte array returns TDR_ERR_INVALID_BUFFER_PARAMETER before any reader is
            // created.
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref srcBuf, cutVer);
            // Copied from the reader even when terr is an error, so the caller gets the reader's
            // count for a partial read too.
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        /// <summary>
        /// Reads from the reader's current position, so it can run inside a larger record. On an
        /// error, fields already read keep their new values and later fields keep their old ones.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            // Called before the first field on every entry into load, including each nested call
            // from a parent record.
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // Normalizes cutVer: 0, or anything above CURRVERSION, becomes CURRVERSION. With both
            // constants at 1, inputs 0, 1 and 7 all end up as 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // A version below BASEVERSION is refused with TDR_ERR_CUTVER_TOO_SMALL before any byte
            // is read.
            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each read returns a status code. The first code other than TDR_NO_ERROR is returned
            // at once, and no later field is touched.
            ret = srcBuf.readInt32(ref SlotIdx);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref MoneyType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref MoneyCount);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            
            // Only reached when every read succeeded, so ret holds TDR_NO_ERROR.
            return ret;
        }
					}
}
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
/// <summary>
/// Pairs a signed 32-bit attrId with a signed 64-bit attrValue, 12 bytes at natural widths. It is
/// the element type of ClientBuffAddon.attrAddonArr.
/// </summary>
public class ClientBuffAddonNode : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public  int attrId;
        public  long attrValue;
        public ClientBuffAddonNode()
        {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Standalone use reads one pair from the start of the array, with the same argument checks
        /// and usedSize reporting as the other records here.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        /// <summary>
        /// ClientBuffAddon also calls this for each array slot with its own reader, so each slot's
        /// reads continue where the previous slot ended.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            // When called from ClientBuffAddon, cutVer has already been normalized to 1, so
            // neither branch changes it.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readInt32(ref attrId);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The 64-bit value is read after attrId. Swapping the two reads would misplace every
            // byte that follows in a parent record.
            ret = srcBuf.readInt64(ref attrValue);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            
            return ret;
        }
					}
}
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
/// <summary>
/// Three signed 32-bit values followed by exactly eight ClientBuffAddonNode entries. At natural
/// widths that is 3×4 + 8×12 = 108 bytes per record.
/// </summary>
public class ClientBuffAddon : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public  int buffId;
        public  int lowerLevel;
        public  int upperLevel;
        /// <summary>
        /// Always eight entries. load indexes slots 0 to 7 and calls load on each, so the array
        /// must keep length 8 and contain no null element.
        /// </summary>
        public  ClientBuffAddonNode[] attrAddonArr;
        public ClientBuffAddon()
        {
            // Allocates every slot here because load fills the existing node objects rather than
            // creating new ones.
            attrAddonArr = new ClientBuffAddonNode[8];
            for (int i=0; i<8;i++)
            {
                attrAddonArr[i] =new ClientBuffAddonNode();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Wraps the array once. The nested node reads all advance this same reader, so usedSize
        /// covers the header and all eight nodes.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        /// <summary>
        /// Reads buffId, lowerLevel and upperLevel, then the eight nodes through their reader
        /// overload.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readInt32(ref buffId);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref lowerLevel);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref upperLevel);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The count 8 is fixed in the loop. If node i fails, its code is returned and nodes
            // i+1 to 7 keep their previous values.
            for (int i=0; i<8;i++)
            {
                // Passes the same reader by ref and the cutVer normalized above, so the nodes read
                // consecutive bytes under the same version.
                ret = attrAddonArr[i].load(ref srcBuf, cutVer);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            
            return ret;
        }
					}
}
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
/// <summary>
/// Holds a byte DotType, a signed 32-bit DotValue and a byte DotValueType in that order, 6 bytes at
/// natural widths. BuffConfData reads four of these.
/// </summary>
public class BuffDotNode : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public  byte DotType;
        public  int DotValue;
        public  byte DotValueType;
        public BuffDotNode()
        {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// Standalone entry that reads a single node from the start of the array.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        /// <summary>
        /// BuffConfData calls this four times in a row with its reader, one call per BuffDotData
        /// slot.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The byte fields are filled by unsigned 8-bit reads, so each holds a value from 0 to
            // 255.
            ret = srcBuf.readUInt8(ref DotType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The 32-bit DotValue sits between the two single-byte fields, so the byte order on
            // the wire is 1, 4, 1.
            ret = srcBuf.readInt32(ref DotValue);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Last field of the node. In BuffConfData the next node, or the first BuffAttrNode,
            // starts right after this byte.
            ret = srcBuf.readUInt8(ref DotValueType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            
            return ret;
        }
					}
}
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
/// <summary>
/// Same shape as ClientBuffAddonNode: a signed 32-bit AttrID then a signed 64-bit AttrValue, 12
/// bytes. BuffConfData reads eight of these into AddBuffAttrEffect.
/// </summary>
public class BuffAttrNode : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public  int AttrID;
        public  long AttrValue;
        public BuffAttrNode()
        {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        /// <summary>
        /// Within BuffConfData this runs after all four BuffDotNode reads and before the
        /// RoleAttr2BuffAttrNode reads.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readInt32(ref AttrID);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // A failure here returns before AttrValue changes, the same stop-at-first-error rule
            // as every other read.
            ret = srcBuf.readInt64(ref AttrValue);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            
            return ret;
        }
					}
}
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
/// <summary>
/// Holds three signed 32-bit values, RoleAttrID, BuffAttrID and EffectValue, 12 bytes at natural
/// widths. BuffConfData reads four of these at the end of its record.
/// </summary>
public class RoleAttr2BuffAttrNode : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public  int RoleAttrID;
        public  int BuffAttrID;
        public  int EffectValue;
        public RoleAttr2BuffAttrNode()
        {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        /// <summary>
        /// Reads the three values in declaration order from the reader's current position.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readInt32(ref RoleAttrID);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref BuffAttrID);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // EffectValue is the last value read, so it is the last field of each node.
            ret = srcBuf.readInt32(ref EffectValue);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            
            return ret;
        }
					}
}
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
/// <summary>
/// The largest record here: twelve scalar fields followed by three fixed arrays. At natural widths
/// the scalars take 4+4+6×1+8+1+4+4 = 31 bytes and the arrays 4×6 + 8×12 + 4×12 = 168, so a full
/// record spans 199 bytes.
/// </summary>
public class BuffConfData : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public  uint BuffID;
        public  uint BuffNo;
        public  byte BuffLevel;
        public  byte BuffCagory;
        public  byte BuffAttrType;
        public  byte BuffAttrSubType;
        public  byte BuffSaveFlag;
        public  byte BuffLifeType;
        /// <summary>
        /// The only 64-bit scalar in the record. It is read between BuffLifeType and
        /// BuffOfflineType.
        /// </summary>
        public  long BuffLifeValue;
        public  byte BuffOfflineType;
        public  int PropEffectNo;
        public  int BuffDotCycle;
        /// <summary>
        /// Lengths are fixed at 4, 8 and 4 by the constructor and the matching loops in load.
        /// Shorter arrays or null elements would make load throw.
        /// </summary>
        public  BuffDotNode[] BuffDotData;
        public  BuffAttrNode[] AddBuffAttrEffect;
        public  RoleAttr2BuffAttrNode[] RoleAttr2BuffAttr;
        /// <summary>
        /// Builds all 16 child objects up front so that load can fill each one in place.
        /// </summary>
        public BuffConfData()
        {
            BuffDotData = new BuffDotNode[4];
            for (int i=0; i<4;i++)
            {
                BuffDotData[i] =new BuffDotNode();
            }
            AddBuffAttrEffect = new BuffAttrNode[8];
            for (int i=0; i<8;i++)
            {
                AddBuffAttrEffect[i] =new BuffAttrNode();
            }
            RoleAttr2BuffAttr = new RoleAttr2BuffAttrNode[4];
            for (int i=0; i<4;i++)
            {
                RoleAttr2BuffAttr[i] =new RoleAttr2BuffAttrNode();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// One call reads the full nested record, all 199 bytes at natural widths, through a single
        /// reader.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        /// <summary>
        /// Reads the twelve scalars in declaration order, then the three arrays. A failure at any
        /// point leaves the remaining fields and elements as they were.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // BuffID and BuffNo are both read as unsigned 32-bit values.
            ret = srcBuf.readUInt32(ref BuffID);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref BuffNo);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Six single-byte reads follow in a row, BuffLevel through BuffLifeType, each an
            // unsigned 8-bit value.
            ret = srcBuf.readUInt8(ref BuffLevel);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref BuffCagory);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref BuffAttrType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref BuffAttrSubType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref BuffSaveFlag);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt8(ref BuffLifeType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt64(ref BuffLifeValue);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // A single byte between the 64-bit BuffLifeValue and the two 32-bit values after it.
            ret = srcBuf.readUInt8(ref BuffOfflineType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref PropEffectNo);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref BuffDotCycle);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The arrays are read in a fixed order: dot nodes, then attribute effects, then role
            // mappings. Each loop ends the whole load on its first failing element.
            for (int i=0; i<4;i++)
            {
                ret = BuffDotData[i].load(ref srcBuf, cutVer);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            // Starts right after the fourth dot node, 31 + 24 = 55 bytes into the record at
            // natural widths.
            for (int i=0; i<8;i++)
            {
                ret = AddBuffAttrEffect[i].load(ref srcBuf, cutVer);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            // Starts after the eight attribute effects, 55 + 96 = 151 bytes in, and ends the
            // record at 199.
            for (int i=0; i<4;i++)
            {
                ret = RoleAttr2BuffAttr[i].load(ref srcBuf, cutVer);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            
            return ret;
        }
					}
}
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
/// <summary>
/// Holds a signed 32-bit BuffSeq followed by 14 raw bytes, 18 bytes at natural widths.
/// </summary>
public class BuffRelationData : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public  int BuffSeq;
        /// <summary>
        /// Length 14 is set by the constructor and relied on by the loop in load, which writes
        /// every index from 0 to 13.
        /// </summary>
        public  byte[] BuffRelation;
        public BuffRelationData()
        {
            BuffRelation = new byte[14];
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        /// <summary>
        /// Reads BuffSeq, then fills BuffRelation one byte at a time.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readInt32(ref BuffSeq);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            for (int i=0; i<14;i++)
            {
                // Each byte is read separately into its slot. If the read at index k fails, slots
                // after k keep their previous values.
                ret = srcBuf.readUInt8(ref BuffRelation[i]);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            
            return ret;
        }
					}
}
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
/// <summary>
/// Pairs a signed 32-bit BuffSeq with an unsigned 32-bit BuffNo, 8 bytes at natural widths. BuffSeq
/// has the same type as in BuffRelationData.
/// </summary>
public class BuffSeqToBuffNoData : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public  int BuffSeq;
        public  uint BuffNo;
        public BuffSeqToBuffNoData()
        {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // BuffSeq is read first. A failure there leaves BuffNo untouched.
            ret = srcBuf.readInt32(ref BuffSeq);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // BuffNo is read unsigned, the same as BuffNo in BuffConfData and ClientBuffState.
            ret = srcBuf.readUInt32(ref BuffNo);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            
            return ret;
        }
					}
}
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
/// <summary>
/// Nine signed 32-bit values followed by three more in behaviorParam: twelve 32-bit reads, 48 bytes
/// at natural widths.
/// </summary>
public class ClientBuffData : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public  int id;
        public  int level;
        public  int name;
        public  int tipFormat;
        public  int iconId;
        public  int buffType;
        public  int buffFilter;
        public  int priority;
        public  int behaviorType;
        /// <summary>
        /// Fixed at three elements by the constructor. load writes indexes 0 to 2 and never resizes
        /// the array.
        /// </summary>
        public  int[] behaviorParam;
        public ClientBuffData()
        {
            behaviorParam = new int[3];
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        /// <summary>
        /// Reads the nine scalars in declaration order, id through behaviorType, then the three
        /// parameters.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readInt32(ref id);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref level);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref name);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref tipFormat);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref iconId);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref buffType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref buffFilter);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref priority);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref behaviorType);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Reads three values straight into the existing array. A failure at index i leaves the
            // later indexes as they were.
            for (int i=0; i<3;i++)
            {
                ret = srcBuf.readInt32(ref behaviorParam[i]);
                if (ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            
            return ret;
        }
					}
}
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
/// <summary>
/// Holds an unsigned 32-bit BuffNo followed by a signed 32-bit StateID, 8 bytes at natural widths.
/// </summary>
public class ClientBuffState : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public  uint BuffNo;
        public  int StateID;
        public ClientBuffState()
        {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        /// <summary>
        /// Reads BuffNo before StateID. The order matters because fields are located only by
        /// position.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // An unsigned read, so every 32-bit pattern maps to a value from 0 to 4294967295.
            ret = srcBuf.readUInt32(ref BuffNo);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readInt32(ref StateID);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            
            return ret;
        }
					}
}
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
/// <summary>
/// Two unsigned 32-bit values, Level then MaxExp, 8 bytes at natural widths.
/// </summary>
public class C_BuyExpConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public  uint Level;
        public  uint MaxExp;
        public C_BuyExpConf()
        {
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public tsf4g_tdr_csharp.TdrError.ErrorType construct()
        {
            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref System.Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
            tsf4g_tdr_csharp.TdrError.ErrorType terr = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return terr;
        }

        /// <summary>
        /// Applies the same version normalization and stop-at-first-error rule as every other
        /// record here.
        /// </summary>
        public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();

            tsf4g_tdr_csharp.TdrError.ErrorType ret = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Level is read first and MaxExp second. Reversing the reads would swap their values.
            ret = srcBuf.readUInt32(ref Level);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = srcBuf.readUInt32(ref MaxExp);
            if(ret != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            
            // Reached only after both reads succeeded, so ret holds TDR_NO_ERROR.
            return ret;
        }
					}
}
