using net;
using CyteTia.LuaInterface;

namespace CyteTia
{
    /// <summary>
    /// Loads one bin table for Lua and keeps it raw: GetDataItem hands record i to Lua as a
    /// BytesDecoder placed on that record, GetStringByID reads the table's string area.
    /// </summary>
    public class LuaBinLoader
    {
        private byte[] m_RawBytes;
        private int m_nDataOffset;
        private int m_nItemSize;
        private int m_nCount;
        private BinStringTable m_StringTable;

        /// <summary>
        /// Calls back on self with true once the table is read, or with false when the file is missing.
        /// </summary>
        public void LoadBinData(string strFilePath, LuaFunction callback, LuaTable self)
        {
            BinFileLoader.LoadBinFileRawBytes(strFilePath, delegate(byte[] rawBytes)
            {
                if (rawBytes != null)
                {
                    TdrReadBuf readBuf = new TdrReadBuf(ref rawBytes, rawBytes.Length);
                    readBuf.disableEndian();
                    TResHeadAll resHead = new TResHeadAll();
                    resHead.load(ref readBuf);
                    m_RawBytes = rawBytes;
                    m_nDataOffset = readBuf.getUsedSize();
                    m_nItemSize = resHead.mHead.iUnit;
                    m_nCount = resHead.mHead.iCount;
                    m_StringTable = new BinStringTable(rawBytes, m_nDataOffset);
                }
                if (callback != null)
                {
                    callback.call(self, new object[] { rawBytes != null });
                }
            });
        }

        public int GetItemSize()
        {
            return m_nItemSize;
        }

        public int GetCount()
        {
            return m_nCount;
        }

        public string GetStringByID(int nStringID)
        {
            return m_StringTable == null ? null : m_StringTable.GetStringByID(nStringID);
        }

        /// <summary>
        /// Null for an index outside 0..GetCount()-1.
        /// </summary>
        public BytesDecoder GetDataItem(int iIndex)
        {
            if (m_RawBytes == null || iIndex < 0 || iIndex >= m_nCount)
            {
                return null;
            }
            BytesDecoder decoder = new BytesDecoder();
            decoder.Set(ref m_RawBytes, m_RawBytes.Length);
            decoder.SkipForward(m_nDataOffset + iIndex * m_nItemSize);
            return decoder;
        }
    }
}
