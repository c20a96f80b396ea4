/*
 * Shared do-nothing delegates taking one, two or three arguments, one stored instance per set of
 * type arguments, for use wherever an Action of that shape is needed.
 */
using System;
using UnityEngine;

namespace CyteTia.Framework
{
    public static class EmptyAction<T>
    {
        /// <summary>
        /// Assigned once by the static initializer for each closed generic type, so every caller
        /// shares the same delegate instance.
        /// </summary>
        public readonly static Action<T> Empty = _Empty;

        static void _Empty(T param)
        {

        }
    }

    public static class EmptyAction<T, U>
    {
        public readonly static Action<T, U> Empty = _Empty;

        static void _Empty(T param1, U param2)
        {

        }
    }

    public static class EmptyAction<T, U, V>
    {
        public readonly static Action<T, U, V> Empty = _Empty;

        static void _Empty(T param1, U param2, V param3)
        {

        }
    }
}
