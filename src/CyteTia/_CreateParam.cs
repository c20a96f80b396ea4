/*
 * Lazily creates one shared T per closed type and calls Reset on it at every Instance access. Each
 * caller therefore gets the same object restored to defaults, overwriting any earlier caller's
 * values.
 */
using System;

namespace CyteTia
{
    public abstract class _CreateParam<T> where T: _ParamInterface, new()
    {
        protected static T ms_Instance;

        protected _CreateParam()
        {
        }

        public static T Instance
        {
            get
            {
                if (ms_Instance == null)
                {
                    T local;
                    local = default(T);
                    T local2 = (local != null) ? default(T) : Activator.CreateInstance<T>();
                    ms_Instance = local2;
                }
                ms_Instance.Reset();
                return ms_Instance;
            }
        }
    }
}
