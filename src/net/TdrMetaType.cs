using System;

namespace net
{
    public enum TdrMetaType
    {
        STRUCT,
    }

    /// <summary>
    /// Marks a generated record class with the TDR kind of its type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TdrTypeInfoAttribute : Attribute
    {
        public readonly TdrMetaType metaType;

        public TdrTypeInfoAttribute(TdrMetaType metaType)
        {
            this.metaType = metaType;
        }
    }
}
