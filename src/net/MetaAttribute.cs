// Stands for the TDR library's field meta attribute: element type and count of an array field.
using System;

namespace net
{
    [AttributeUsage(AttributeTargets.Field)]
    public class MetaAttribute : Attribute
    {
        public Type type;
        public int count;
    }
}
