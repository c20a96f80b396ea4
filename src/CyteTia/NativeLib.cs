// Stand-in for the game's native helper library (the native plug-in behind INativeLib): actor attribute slots kept in managed tables.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Native helper library. On this machine the actor attribute slots are kept in managed tables:
    /// a slot is a non-zero id, each value kind has its own table per slot, and a set reports
    /// whether the value changed together with the old value.
    /// </summary>
    public class NativeLib : IInitializeable, INativeLib
    {
        private class AttributeSlot
        {
            public Dictionary<int, object> m_dicValue = new Dictionary<int, object>();
        }

        private static Dictionary<uint, AttributeSlot> m_dicSlot = new Dictionary<uint, AttributeSlot>();
        private static uint m_nNextSlot = 0;

        private eServiceState m_eServiceState;
        public uint uiServiceLevel { get; set; }

        public void Initialize()
        {
            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            ReleaseAllActorAttributes();
            m_eServiceState = eServiceState.Shutdown;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public void Update()
        {
        }

        public void FixedUpdate()
        {
        }

        public void LateUpdate()
        {
        }

        #region actor attribute
        public static uint CreateActorAttribute()
        {
            // Slot 0 means failure to the callers, so ids start at 1 and skip 0 on wrap.
            if (++m_nNextSlot == 0)
            {
                ++m_nNextSlot;
            }
            m_dicSlot[m_nNextSlot] = new AttributeSlot();
            return m_nNextSlot;
        }

        public static void ReleaseActorAttribute(uint nSlot)
        {
            m_dicSlot.Remove(nSlot);
        }

        public static void ReleaseAllActorAttributes()
        {
            m_dicSlot.Clear();
        }

        public static void ResetActorAttribute(uint nSlot)
        {
            AttributeSlot slot;
            if (m_dicSlot.TryGetValue(nSlot, out slot))
            {
                slot.m_dicValue.Clear();
            }
        }

        private static bool _Get<T>(uint nSlot, int iAttrType, out T value)
        {
            AttributeSlot slot;
            object obj;
            if (m_dicSlot.TryGetValue(nSlot, out slot) && slot.m_dicValue.TryGetValue(iAttrType, out obj) && obj is T)
            {
                value = (T)obj;
                return true;
            }
            value = default(T);
            return false;
        }

        /// <summary>
        /// Stores the value; true when it differs from the old one (a missing value counts as the
        /// default), which is handed back in oldValue.
        /// </summary>
        private static bool _Set<T>(uint nSlot, int iAttrType, T value, out T oldValue)
        {
            AttributeSlot slot;
            if (!m_dicSlot.TryGetValue(nSlot, out slot))
            {
                oldValue = default(T);
                return false;
            }
            _Get<T>(nSlot, iAttrType, out oldValue);
            slot.m_dicValue[iAttrType] = value;
            return !EqualityComparer<T>.Default.Equals(oldValue, value);
        }

        public static bool GetActorByteAttribute(uint nSlot, int iAttrType, out byte bValue) { return _Get(nSlot, iAttrType, out bValue); }
        public static bool GetActorIntAttribute(uint nSlot, int iAttrType, out int iValue) { return _Get(nSlot, iAttrType, out iValue); }
        public static bool GetActorLongAttribute(uint nSlot, int iAttrType, out long llValue) { return _Get(nSlot, iAttrType, out llValue); }
        public static bool GetActorShortAttribute(uint nSlot, int iAttrType, out short sValue) { return _Get(nSlot, iAttrType, out sValue); }
        public static bool GetActorUIntAttribute(uint nSlot, int iAttrType, out uint uiValue) { return _Get(nSlot, iAttrType, out uiValue); }
        public static bool GetActorULongAttribute(uint nSlot, int iAttrType, out ulong ullValue) { return _Get(nSlot, iAttrType, out ullValue); }

        public static bool SetActorByteAttribute(uint nSlot, int iAttrType, byte bValue, out byte bOldValue) { return _Set(nSlot, iAttrType, bValue, out bOldValue); }
        public static bool SetActorIntAttribute(uint nSlot, int iAttrType, int iValue, out int iOldValue) { return _Set(nSlot, iAttrType, iValue, out iOldValue); }
        public static bool SetActorLongAttribute(uint nSlot, int iAttrType, long llValue, out long llOldValue) { return _Set(nSlot, iAttrType, llValue, out llOldValue); }
        public static bool SetActorShortAttribute(uint nSlot, int iAttrType, short sValue, out short sOldValue) { return _Set(nSlot, iAttrType, sValue, out sOldValue); }
        public static bool SetActorUIntAttribute(uint nSlot, int iAttrType, uint uiValue, out uint uiOldValue) { return _Set(nSlot, iAttrType, uiValue, out uiOldValue); }
        public static bool SetActorULongAttribute(uint nSlot, int iAttrType, ulong ullValue, out ulong ullOldValue) { return _Set(nSlot, iAttrType, ullValue, out ullOldValue); }

        /// <summary>
        /// Writes the string as zero-terminated ANSI into the caller's buffer of nBufferSize bytes.
        /// </summary>
        private static void _WriteAnsi(string strValue, IntPtr ptrBuffer, int nBufferSize)
        {
            byte[] bytes = System.Text.Encoding.ASCII.GetBytes(strValue ?? string.Empty);
            int len = Math.Min(bytes.Length, nBufferSize - 1);
            Marshal.Copy(bytes, 0, ptrBuffer, len);
            Marshal.WriteByte(ptrBuffer, len, 0);
        }

        public static bool GetActorStringAttribute(uint nSlot, int iAttrType, IntPtr ptrBuffer, int nBufferSize)
        {
            string strValue;
            if (!_Get(nSlot, iAttrType, out strValue))
            {
                return false;
            }
            _WriteAnsi(strValue, ptrBuffer, nBufferSize);
            return true;
        }

        /// <summary>
        /// On a change the old text (empty when there was none) is left in the buffer.
        /// </summary>
        public static bool SetActorStringAttribute(uint nSlot, int iAttrType, string strValue, IntPtr ptrBuffer, int nBufferSize)
        {
            string strOld;
            if (!_Set(nSlot, iAttrType, strValue ?? string.Empty, out strOld) || (strOld == null && string.IsNullOrEmpty(strValue)))
            {
                return false;
            }
            _WriteAnsi(strOld, ptrBuffer, nBufferSize);
            return true;
        }
        #endregion
    }
}
