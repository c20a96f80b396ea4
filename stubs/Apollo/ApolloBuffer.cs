// Stand-in for the Apollo SDK's serialisable buffers (ApolloBufferBase with its reader and writer).
using System.Collections.Generic;
using System.IO;

namespace Apollo
{
    /// <summary>
    /// A buffer with no fields of its own writes and reads nothing.
    /// </summary>
    public abstract class ApolloBufferBase
    {
        public virtual void WriteTo(ApolloBufferWriter writer)
        {
        }

        public virtual void ReadFrom(ApolloBufferReader reader)
        {
        }
    }

    public abstract class ApolloInitInfo : ApolloBufferBase
    {
    }

    public abstract class ApolloActionBufferBase : ApolloBufferBase
    {
    }

    public class ApolloRealNameAuthInfo
    {
    }

    public class ApolloBufferWriter
    {
        private readonly BinaryWriter m_Writer;

        public ApolloBufferWriter(Stream stream)
        {
            m_Writer = new BinaryWriter(stream);
        }

        public void Write(ApolloPlatform value)
        {
            m_Writer.Write((int)value);
        }

        public void Write(string value)
        {
            m_Writer.Write(value ?? string.Empty);
        }

        public void Write(List<string> value)
        {
            m_Writer.Write(value == null ? 0 : value.Count);
            if (value != null)
            {
                foreach (string item in value)
                {
                    Write(item);
                }
            }
        }
    }

    public class ApolloBufferReader
    {
        private readonly BinaryReader m_Reader;

        public ApolloBufferReader(Stream stream)
        {
            m_Reader = new BinaryReader(stream);
        }

        public void Read(ref ApolloPlatform value)
        {
            value = (ApolloPlatform)m_Reader.ReadInt32();
        }

        public void Read(ref string value)
        {
            value = m_Reader.ReadString();
        }

        public void Read(ref List<string> value)
        {
            int count = m_Reader.ReadInt32();
            value = new List<string>(count);
            for (int i = 0; i < count; i++)
            {
                value.Add(m_Reader.ReadString());
            }
        }
    }
}
