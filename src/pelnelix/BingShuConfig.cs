/*
 * Declares three record types decoded from fixed-layout binary data through the TDR reader.
 * BingShuEffectConf nests five BingShuAttrNode records after its own three integers and loads each
 * one through the same shared reader, so a full effect record is 12 + 5 × 8 = 52 bytes.
 * BingShuItemNode is an independent 8-byte pair. Every type clamps the requested version to 1 and
 * returns the first read error it meets.
 */
namespace pelnelix
{
using tsf4g_tdr_csharp = net;
/// <summary>
/// An 8-byte pair of signed 32-bit values, read AttrID first, then AttrValue.
/// </summary>
public class BingShuAttrNode: tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public    int AttrID;
    public    int AttrValue;
    public static readonly  uint BASEVERSION=1;
    public static readonly  uint CURRVERSION=1;

    public BingShuAttrNode()
    {
    }

    /// <summary>
    /// Returns success without touching any field.
    /// </summary>
    public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
         tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    /// <summary>
    /// Checks that buffer is non-null and non-empty and that size fits inside it, then delegates
    /// and copies the reader's used size into usedSize.
    /// </summary>
    public  tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Also called by BingShuEffectConf for each element of AttrInfo, so it must read exactly its
    /// two fields and leave the shared reader just past them for the next element.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

 
        iRet = srcBuf.readInt32(ref AttrID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref AttrValue);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }


}


/// <summary>
/// Three header integers followed by exactly five attribute pairs, with no count stored in the
/// data.
/// </summary>
public class BingShuEffectConf: tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public    int BingShuNo;
    public    int ChapterNo;
    public    int StepNo;
    /// <summary>
    /// Fixed at five entries by the constructor; load indexes 0 to 4 and calls load on each
    /// element, so a shorter array or a null element would throw during load rather than return an
    /// error code.
    /// </summary>
    public    BingShuAttrNode[] AttrInfo;
    public static readonly  uint BASEVERSION=1;
    public static readonly  uint CURRVERSION=1;

    public BingShuEffectConf()
    {
       // Allocated once here and filled in place by every later load, so references taken to these
       // elements stay valid across reloads.
       AttrInfo= new BingShuAttrNode[5];
       for (int i=0; i<5; ++i) 
       {
            AttrInfo[i] = new BingShuAttrNode();
       }

    }

    public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
         tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public  tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    /// <summary>
    /// Reads BingShuNo, ChapterNo and StepNo, then the five attribute nodes, continuing from the
    /// caller's reader position.
    /// </summary>
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

 
        iRet = srcBuf.readInt32(ref BingShuNo);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref ChapterNo);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref StepNo);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        // The ref reader is handed down to each node, so each node starts where the previous one
        // stopped, e.g. node 0 at byte offset 12 and node 4 at 44 relative to the record start.
        for (int i_AttrInfo = 0; i_AttrInfo < 5; ++i_AttrInfo)
        {
            // Passes the already clamped cutVer, so every node is read as version 1; a failure in
            // node i leaves nodes 0 to i-1 updated.
            iRet = AttrInfo[i_AttrInfo].load(ref srcBuf, cutVer);
            if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        
        }
        return iRet;
    }


}


/// <summary>
/// An 8-byte pair of signed 32-bit values, ItemNo then Count; no other type shown in this file
/// loads it.
/// </summary>
public class BingShuItemNode: tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public    int ItemNo;
    public    int Count;
    public static readonly  uint BASEVERSION=1;
    public static readonly  uint CURRVERSION=1;

    public BingShuItemNode()
    {
    }

    public  tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
         tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }

    public  tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > (buffer.GetLength(0)))
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }

        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }

    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        if (cutVer == 0 || CURRVERSION < cutVer)
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

 
        // First read of the pair; a failure here leaves both fields unchanged.
        iRet = srcBuf.readInt32(ref ItemNo);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
 
        iRet = srcBuf.readInt32(ref Count);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        return iRet;
    }


}


}
