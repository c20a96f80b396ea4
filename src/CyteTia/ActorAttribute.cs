/*
 * Holds an actor's typed attributes, keyed by integer attribute type, and raises a change event
 * with the attribute type, old value and new value when one is set. Every getter and setter checks
 * the PerformanceDetector flag. It then either uses lazily created managed dictionaries, one per
 * value type, or forwards to a native object identified by m_nNativeSlot, which is created on
 * first use and released by ReleaseNativeObject or the finalizer. Native string values pass
 * through one static unmanaged buffer shared by all instances, so AllocNativeBuffer must run
 * before any native string call. SetActorAttribute fills the attributes from a network role
 * record, sorting each entry into a value type by the range its type falls in.
 */
namespace CyteTia
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    public partial class ActorAttribute
    {
        /// <summary>
        /// Created in the constructor. Each setter invokes its matching event with an object array
        /// of attribute type, old value and new value, in the order of the delegate parameters
        /// declared at the end of the class.
        /// </summary>
        public FastEvent<OnModifyStringAttrCallback> OnModifyStringAttributeEvent;
        public FastEvent<OnModifyIntAttrCallback> OnModifyIntAttributeEvent;
        public FastEvent<OnModifyUlongAttrCallback> OnModifyUlongAttributeEvent;
        public FastEvent<OnModifyUintAttrCallback> OnModifyUintAttributeEvent;
        public FastEvent<OnModifyLongAttrCallback> OnModifyLongAttributeEvent;
        public FastEvent<OnModifyByteAttrCallback> OnModifyByteAttributeEvent;
        public FastEvent<OnModifyShortAttrCallback> OnModifyShortAttributeEvent;
        /// <summary>
        /// Managed storage, one dictionary per value type. Each stays null until its first set on
        /// the managed path, returns to null in Clear, and is left untouched while the native path
        /// is chosen.
        /// </summary>
        private Dictionary<int, int> m_dicIntAttribute;
        private Dictionary<int, byte> m_dicByteAttribute;
        private Dictionary<int, long> m_dicLongAttribute;
        private Dictionary<int, short> m_dicShortAttribute;
        private Dictionary<int, string> m_dicStringAttribute;
        private Dictionary<int, uint> m_dicUintAttribute;
        private Dictionary<int, ulong> m_dicUlongAttribute;
        /// <summary>
        /// Byte capacity of the shared string buffer, passed to the native string calls;
        /// AllocNativeBuffer allocates the same size.
        /// </summary>
        public const int m_nNativeStringBufferSizeInBytes = 0xc0;
        public const int ATTR_LEVEL = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL;
        public const int ACTOR_ATTR_VIP_LEVEL = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL;
        public const int ACTOR_ATTR_CUR_EXP = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_EXP;
        public const int ACTOR_ATTR_MAX_EXP = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_NEXT_LEVEL_EXP;
        public const int ACTOR_ATTR_EXP_RATE_UP = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_ADD_LEVEL_SEAL_EXP_PERCENT;
        /// <summary>
        /// Handle of the native attribute object; 0 means none has been created yet or it has been
        /// released.
        /// </summary>
        private uint m_nNativeSlot;
        /// <summary>
        /// One unmanaged buffer shared by every instance. It holds the text of the latest native
        /// string get or set, so its contents are decoded straight after each native call, before
        /// another call can overwrite them.
        /// </summary>
        private static IntPtr m_ptrNativeStringAttrBuffer;

        public ActorAttribute()
        {
            this.OnModifyStringAttributeEvent = new FastEvent<OnModifyStringAttrCallback>();
            this.OnModifyIntAttributeEvent = new FastEvent<OnModifyIntAttrCallback>();
            this.OnModifyUlongAttributeEvent = new FastEvent<OnModifyUlongAttrCallback>();
            this.OnModifyUintAttributeEvent = new FastEvent<OnModifyUintAttrCallback>();
            this.OnModifyLongAttributeEvent = new FastEvent<OnModifyLongAttrCallback>();
            this.OnModifyByteAttributeEvent = new FastEvent<OnModifyByteAttrCallback>();
            this.OnModifyShortAttributeEvent = new FastEvent<OnModifyShortAttrCallback>();
        }

        /// <summary>
        /// Releases the native object when the owner has not already called ReleaseNativeObject;
        /// after an explicit release the slot is 0 and this does nothing.
        /// </summary>
        ~ActorAttribute()
        {
            this.ReleaseNativeObject();
        }

        /// <summary>
        /// Must run before any native-path string get or set, since both hand this buffer to the
        /// native library.
        /// </summary>
        public static void AllocNativeBuffer()
        {
            m_ptrNativeStringAttrBuffer = Marshal.AllocHGlobal(0xc0);
        }

        /// <summary>
        /// Creates the native object lazily and returns false when creation yields slot 0; every
        /// native-path getter then returns false and every setter returns without storing or
        /// raising an event.
        /// </summary>
        protected bool _EnsureHavingNativeObject()
        {
            if (this.m_nNativeSlot > 0)
            {
                return true;
            }
            this.m_nNativeSlot = NativeLib.CreateActorAttribute();
            return this.m_nNativeSlot != 0;
        }

        /// <summary>
        /// Clears only the managed storage; on the native path it returns without touching the
        /// native object. No change events are raised, and each dictionary is set to null so the
        /// next set recreates it.
        /// </summary>
        public void Clear()
        {
            if (CyteTia.Framework.Singleton<PerformanceDetector>.Instance.IsUsingNativeLibActorAttribute)
            {
                return;
            }
            if (this.m_dicStringAttribute != null)
            {
                this.m_dicStringAttribute.Clear();
                this.m_dicStringAttribute = null;
            }
            if (this.m_dicIntAttribute != null)
            {
                this.m_dicIntAttribute.Clear();
                this.m_dicIntAttribute = null;
            }
            if (this.m_dicUlongAttribute != null)
            {
                this.m_dicUlongAttribute.Clear();
                this.m_dicUlongAttribute = null;
            }
            if (this.m_dicUintAttribute != null)
            {
                this.m_dicUintAttribute.Clear();
                this.m_dicUintAttribute = null;
            }
            if (this.m_dicLongAttribute != null)
            {
                this.m_dicLongAttribute.Clear();
                this.m_dicLongAttribute = null;
            }
            if (this.m_dicByteAttribute != null)
            {
                this.m_dicByteAttribute.Clear();
                this.m_dicByteAttribute = null;
            }
            if (this.m_dicShortAttribute != null)
            {
                this.m_dicShortAttribute.Clear();
                this.m_dicShortAttribute = null;
            }
        }

        /// <summary>
        /// Frees the shared buffer; native string gets and sets must not run afterwards until
        /// AllocNativeBuffer has been called again.
        /// </summary>
        public static void FreeNativeBuffer()
        {
            Marshal.FreeHGlobal(m_ptrNativeStringAttrBuffer);
        }

        /// <summary>
        /// Returns 0 when the attribute is missing or unreadable, so a stored 0 and an absent
        /// attribute look the same; the bool overload tells them apart. The other single-argument
        /// getters follow the same pattern.
        /// </summary>
        public byte GetByteAttribute(int iAttrType)
        {
            byte num = 0;
            this.GetByteAttribute(iAttrType, ref num);
            return num;
        }

        /// <summary>
        /// Returns false when no value is available: on the managed path when the dictionary was
        /// never created or lacks the key, and on the native path when the native object can't be
        /// created or the native getter reports false.
        /// </summary>
        public bool GetByteAttribute(int iAttrType, ref byte bValue)
        {
            if (!CyteTia.Framework.Singleton<PerformanceDetector>.Instance.IsUsingNativeLibActorAttribute)
            {
                // The && short-circuit returns false without touching bValue when the dictionary
                // was never created, while a missing key makes TryGetValue reset bValue to 0.
                return (this.m_dicByteAttribute != null) && this.m_dicByteAttribute.TryGetValue(iAttrType, out bValue);
            }
            if (!this._EnsureHavingNativeObject())
            {
                return false;
            }
            return NativeLib.GetActorByteAttribute(this.m_nNativeSlot, iAttrType, out bValue);
        }

        public int GetIntAttribute(int iAttrType)
        {
            int num = 0;
            this.GetIntAttribute(iAttrType, ref num);
            return num;
        }

        public bool GetIntAttribute(int iAttrType, ref int iValue)
        {
            if (!CyteTia.Framework.Singleton<PerformanceDetector>.Instance.IsUsingNativeLibActorAttribute)
            {
                return (this.m_dicIntAttribute != null) && this.m_dicIntAttribute.TryGetValue(iAttrType, out iValue);
            }
            if (!this._EnsureHavingNativeObject())
            {
                return false;
            }
            return NativeLib.GetActorIntAttribute(this.m_nNativeSlot, iAttrType, out iValue);
        }

        public long GetLongAttribute(int iAttrType)
        {
            long num = 0L;
            this.GetLongAttribute(iAttrType, ref num);
            return num;
        }

        public long GetLongAttribute(EInt64AttrType eAttrType)
        {
            return this.GetLongAttribute((int)eAttrType);
        }

        public bool GetLongAttribute(int iAttrType, ref long llValue)
        {
            if (!CyteTia.Framework.Singleton<PerformanceDetector>.Instance.IsUsingNativeLibActorAttribute)
            {
                return (this.m_dicLongAttribute != null) && this.m_dicLongAttribute.TryGetValue(iAttrType, out llValue);
            }
            if (!this._EnsureHavingNativeObject())
            {
                return false;
            }
            return NativeLib.GetActorLongAttribute(this.m_nNativeSlot, iAttrType, out llValue);
        }

        public short GetShortAttribute(int iAttrType)
        {
            short num = 0;
            this.GetShortAttribute(iAttrType, ref num);
            return num;
        }

        public bool GetShortAttribute(int iAttrType, ref short sValue)
        {
            if (!CyteTia.Framework.Singleton<PerformanceDetector>.Instance.IsUsingNativeLibActorAttribute)
            {
                return (this.m_dicShortAttribute != null) && this.m_dicShortAttribute.TryGetValue(iAttrType, out sValue);
            }
            if (!this._EnsureHavingNativeObject())
            {
                return false;
            }
            return NativeLib.GetActorShortAttribute(this.m_nNativeSlot, iAttrType, out sValue);
        }

        /// <summary>
        /// Starts from string.Empty, which survives a failed native read or a missing dictionary.
        /// When the managed dictionary exists but lacks the key, TryGetValue writes null, so the
        /// result can be null.
        /// </summary>
        public string GetStringAttribute(int iAttrType)
        {
            string str = string.Empty;
            this.GetStringAttribute(iAttrType, ref str);
            return str;
        }

        public bool GetStringAttribute(int iAttrType, ref string strValue)
        {
            bool flag;
            if (!CyteTia.Framework.Singleton<PerformanceDetector>.Instance.IsUsingNativeLibActorAttribute)
            {
                return (this.m_dicStringAttribute != null) && this.m_dicStringAttribute.TryGetValue(iAttrType, out strValue);
            }
            if (!this._EnsureHavingNativeObject())
            {
                return false;
            }
            flag = false;
            // On success the shared buffer is decoded as an ANSI null-terminated string into
            // strValue; on failure strValue keeps the value passed in.
            if (NativeLib.GetActorStringAttribute(this.m_nNativeSlot, iAttrType, m_ptrNativeStringAttrBuffer, m_nNativeStringBufferSizeInBytes))
            {
                strValue = Marshal.PtrToStringAnsi(m_ptrNativeStringAttrBuffer);
                flag = true;
            }
            return flag;
        }

        public uint GetUintAttribute(int iAttrType)
        {
            uint num = 0;
            this.GetUintAttribute(iAttrType, ref num);
            return num;
        }

        public bool GetUintAttribute(int iAttrType, ref uint uiValue)
        {
            if (!CyteTia.Framework.Singleton<PerformanceDetector>.Instance.IsUsingNativeLibActorAttribute)
            {
                return (this.m_dicUintAttribute != null) && this.m_dicUintAttribute.TryGetValue(iAttrType, out uiValue);
            }
            if (!this._EnsureHavingNativeObject())
            {
                return false;
            }
            return NativeLib.GetActorUIntAttribute(this.m_nNativeSlot, iAttrType, out uiValue);
        }

        public ulong GetUlongAttribute(int iAttrType)
        {
            ulong num = 0L;
            this.GetUlongAttribute(iAttrType, ref num);
            return num;
        }

        public bool GetUlongAttribute(int iAttrType, ref ulong ullValue)
        {
            if (!CyteTia.Framework.Singleton<PerformanceDetector>.Instance.IsUsingNativeLibActorAttribute)
            {
                return (this.m_dicUlongAttribute != null) && this.m_dicUlongAttribute.TryGetValue(iAttrType, out ullValue);
            }
            if (!this._EnsureHavingNativeObject())
            {
                return false;
            }
            return NativeLib.GetActorULongAttribute(this.m_nNativeSlot, iAttrType, out ullValue);
        }

        /// <summary>
        /// Releases the native object and zeroes the slot, so a second call or the finalizer does
        /// nothing. A later native-path get or set creates a fresh object through
        /// _EnsureHavingNativeObject.
        /// </summary>
        public void ReleaseNativeObject()
        {
            if (this.m_nNativeSlot > 0)
            {
                NativeLib.ReleaseActorAttribute(this.m_nNativeSlot);
                this.m_nNativeSlot = 0;
            }
        }

        /// <summary>
        /// Acts only on an existing native object; unlike the getters and setters, it never creates
        /// one.
        /// </summary>
        public void ResetActorAttribute()
        {
            if (this.m_nNativeSlot > 0)
            {
                NativeLib.ResetActorAttribute(this.m_nNativeSlot);
            }
        }

        /// <summary>
        /// Reads the first bTotal entries of astAttr and picks the value type from the range
        /// containing nType. The first matching range wins, and an entry outside every range is
        /// skipped. Each entry goes through the public setters, so change events fire as for any
        /// other set.
        /// </summary>
        public void SetActorAttribute(net.CuttingRoleBaseInfo roleInfo)
        {
            net.ActorBaseAttrPair[] pairArray = roleInfo.astAttr;
            int num = roleInfo.bTotal;
            for (int i = 0; i < num; i++)
            {
                net.ActorBaseAttrPair pair = pairArray[i];
                if (pair.nType >= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_START && pair.nType <= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_END)
                {
                    // String values arrive as UTF-8 bytes and are decoded before they are stored.
                    this.SetStringAttribute(pair.nType, StringUtility.UTF8BytesToString(ref pair.stValue.sValue));
                }
                else if (pair.nType >= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_START && pair.nType <= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_END)
                {
                    this.SetIntAttribute(pair.nType, pair.stValue.iValue);
                }
                else if (pair.nType >= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_START && pair.nType <= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_END)
                {
                    this.SetUlongAttribute(pair.nType, pair.stValue.ullValue);
                }
                else if (pair.nType >= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_UINT_START && pair.nType <= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_UINT_END)
                {
                    this.SetUintAttribute(pair.nType, pair.stValue.uiValue);
                }
                else if (pair.nType >= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_DATETIME_START && pair.nType <= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_DATETIME_END)
                {
                    // Date-time entries are stored as ulong attributes from tValue, so they are
                    // read back with GetUlongAttribute.
                    this.SetUlongAttribute(pair.nType, pair.stValue.tValue);
                }
                else if (pair.nType >= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_DATE_START && pair.nType <= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_DATE_END)
                {
                    // Date entries are stored as uint attributes from dValue and read back with
                    // GetUintAttribute.
                    this.SetUintAttribute(pair.nType, pair.stValue.dValue);
                }
                else if (pair.nType >= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_START && pair.nType <= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_END)
                {
                    this.SetLongAttribute(pair.nType, pair.stValue.llValue);
                }
                else if (pair.nType >= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_CHAR_START && pair.nType <= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_CHAR_END)
                {
                    this.SetByteAttribute(pair.nType, pair.stValue.bValue);
                }
                else if (pair.nType >= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_SHORT_START && pair.nType <= net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_SHORT_END)
                {
                    this.SetShortAttribute(pair.nType, pair.stValue.shValue);
                }
            }
        }

        /// <summary>
        /// On the managed path an absent key counts as old value 0, and the event fires only when
        /// the stored value changes, so first setting an attribute to 0 stores it silently.
        /// Example: with old value 3, setting 5 raises (iAttrType, 3, 5), and setting 5 again
        /// raises nothing. On the native path the event fires whenever the native setter returns
        /// true, with the old value it writes out.
        /// </summary>
        public void SetByteAttribute(int iAttrType, byte bValue)
        {
            if (!CyteTia.Framework.Singleton<PerformanceDetector>.Instance.IsUsingNativeLibActorAttribute)
            {
                if (this.m_dicByteAttribute == null)
                {
                    this.m_dicByteAttribute = new Dictionary<int, byte>();
                }
                byte oldValue;
                if (!this.m_dicByteAttribute.TryGetValue(iAttrType, out oldValue))
                {
                    oldValue = 0;
                }
                this.m_dicByteAttribute[iAttrType] = bValue;
                if (oldValue != bValue && this.OnModifyByteAttributeEvent != null)
                {
                    this.OnModifyByteAttributeEvent.Invoke(new object[] { iAttrType, oldValue, bValue });
                }
            }
            else
            {
                if (!this._EnsureHavingNativeObject())
                {
                    return;
                }
                byte oldValue = 0;
                if (NativeLib.SetActorByteAttribute(this.m_nNativeSlot, iAttrType, bValue, out oldValue) && this.OnModifyByteAttributeEvent != null)
                {
                    this.OnModifyByteAttributeEvent.Invoke(new object[] { iAttrType, oldValue, bValue });
                }
            }
        }

        /// <summary>
        /// Same rules as SetByteAttribute, applied to int values and their own dictionary and
        /// event.
        /// </summary>
        public void SetIntAttribute(int iAttrType, int iValue)
        {
            if (!CyteTia.Framework.Singleton<PerformanceDetector>.Instance.IsUsingNativeLibActorAttribute)
            {
                if (this.m_dicIntAttribute == null)
                {
                    this.m_dicIntAttribute = new Dictionary<int, int>();
                }
                int oldValue;
                if (!this.m_dicIntAttribute.TryGetValue(iAttrType, out oldValue))
                {
                    oldValue = 0;
                }
                this.m_dicIntAttribute[iAttrType] = iValue;
                if (oldValue != iValue && this.OnModifyIntAttributeEvent != null)
                {
                    this.OnModifyIntAttributeEvent.Invoke(new object[] { iAttrType, oldValue, iValue });
                }
            }
            else
            {
                if (!this._EnsureHavingNativeObject())
                {
                    return;
                }
                int oldValue = 0;
                if (NativeLib.SetActorIntAttribute(this.m_nNativeSlot, iAttrType, iValue, out oldValue) && this.OnModifyIntAttributeEvent != null)
                {
                    this.OnModifyIntAttributeEvent.Invoke(new object[] { iAttrType, oldValue, iValue });
                }
            }
        }

        /// <summary>
        /// Same rules as SetByteAttribute, applied to long values; SetActorAttribute routes its
        /// long-range entries here.
        /// </summary>
        public void SetLongAttribute(int iAttrType, long llValue)
        {
            if (!CyteTia.Framework.Singleton<PerformanceDetector>.Instance.IsUsingNativeLibActorAttribute)
            {
                if (this.m_dicLongAttribute == null)
                {
                    this.m_dicLongAttribute = new Dictionary<int, long>();
                }
                long oldValue;
                if (!this.m_dicLongAttribute.TryGetValue(iAttrType, out oldValue))
                {
                    oldValue = 0L;
                }
                this.m_dicLongAttribute[iAttrType] = llValue;
                if (oldValue != llValue && this.OnModifyLongAttributeEvent != null)
                {
                    this.OnModifyLongAttributeEvent.Invoke(new object[] { iAttrType, oldValue, llValue });
                }
            }
            else
            {
                if (!this._EnsureHavingNativeObject())
                {
                    return;
                }
                long oldValue = 0L;
                if (NativeLib.SetActorLongAttribute(this.m_nNativeSlot, iAttrType, llValue, out oldValue) && this.OnModifyLongAttributeEvent != null)
                {
                    this.OnModifyLongAttributeEvent.Invoke(new object[] { iAttrType, oldValue, llValue });
                }
            }
        }

        /// <summary>
        /// Same rules as SetByteAttribute, applied to short values.
        /// </summary>
        public void SetShortAttribute(int iAttrType, short sValue)
        {
            if (!CyteTia.Framework.Singleton<PerformanceDetector>.Instance.IsUsingNativeLibActorAttribute)
            {
                if (this.m_dicShortAttribute == null)
                {
                    this.m_dicShortAttribute = new Dictionary<int, short>();
                }
                short oldValue;
                if (!this.m_dicShortAttribute.TryGetValue(iAttrType, out oldValue))
                {
                    oldValue = 0;
                }
                this.m_dicShortAttribute[iAttrType] = sValue;
                if (oldValue != sValue && this.OnModifyShortAttributeEvent != null)
                {
                    this.OnModifyShortAttributeEvent.Invoke(new object[] { iAttrType, oldValue, sValue });
                }
            }
            else
            {
                if (!this._EnsureHavingNativeObject())
                {
                    return;
                }
                short oldValue = 0;
                if (NativeLib.SetActorShortAttribute(this.m_nNativeSlot, iAttrType, sValue, out oldValue) && this.OnModifyShortAttributeEvent != null)
                {
                    this.OnModifyShortAttributeEvent.Invoke(new object[] { iAttrType, oldValue, sValue });
                }
            }
        }

        /// <summary>
        /// On the managed path an absent key counts as old value string.Empty, and the event fires
        /// only when string.Compare finds the strings differ, so setting string.Empty on a new key
        /// raises nothing. On the native path the value goes to the native setter along with the
        /// shared buffer. On success the buffer is decoded as ANSI and reported as the old value,
        /// with no equality check before the event fires.
        /// </summary>
        public void SetStringAttribute(int iAttrType, string strValue)
        {
            if (!CyteTia.Framework.Singleton<PerformanceDetector>.Instance.IsUsingNativeLibActorAttribute)
            {
                if (this.m_dicStringAttribute == null)
                {
                    this.m_dicStringAttribute = new Dictionary<int, string>();
                }
                string oldValue;
                if (!this.m_dicStringAttribute.TryGetValue(iAttrType, out oldValue))
                {
                    oldValue = string.Empty;
                }
                this.m_dicStringAttribute[iAttrType] = strValue;
                if (string.Compare(oldValue, strValue) != 0 && this.OnModifyStringAttributeEvent != null)
                {
                    this.OnModifyStringAttributeEvent.Invoke(new object[] { iAttrType, oldValue, strValue });
                }
            }
            else
            {
                if (!this._EnsureHavingNativeObject())
                {
                    return;
                }
                if (NativeLib.SetActorStringAttribute(this.m_nNativeSlot, iAttrType, strValue, m_ptrNativeStringAttrBuffer, m_nNativeStringBufferSizeInBytes))
                {
                    string oldValue = Marshal.PtrToStringAnsi(m_ptrNativeStringAttrBuffer);
                    if (this.OnModifyStringAttributeEvent != null)
                    {
                        this.OnModifyStringAttributeEvent.Invoke(new object[] { iAttrType, oldValue, strValue });
                    }
                }
            }
        }

        /// <summary>
        /// Same rules as SetByteAttribute, applied to uint values; SetActorAttribute also stores
        /// date entries through here.
        /// </summary>
        public void SetUintAttribute(int iAttrType, uint uiValue)
        {
            if (!CyteTia.Framework.Singleton<PerformanceDetector>.Instance.IsUsingNativeLibActorAttribute)
            {
                if (this.m_dicUintAttribute == null)
                {
                    this.m_dicUintAttribute = new Dictionary<int, uint>();
                }
                uint oldValue;
                if (!this.m_dicUintAttribute.TryGetValue(iAttrType, out oldValue))
                {
                    oldValue = 0;
                }
                this.m_dicUintAttribute[iAttrType] = uiValue;
                if (oldValue != uiValue && this.OnModifyUintAttributeEvent != null)
                {
                    this.OnModifyUintAttributeEvent.Invoke(new object[] { iAttrType, oldValue, uiValue });
                }
            }
            else
            {
                if (!this._EnsureHavingNativeObject())
                {
                    return;
                }
                uint oldValue = 0;
                if (NativeLib.SetActorUIntAttribute(this.m_nNativeSlot, iAttrType, uiValue, out oldValue) && this.OnModifyUintAttributeEvent != null)
                {
                    this.OnModifyUintAttributeEvent.Invoke(new object[] { iAttrType, oldValue, uiValue });
                }
            }
        }

        /// <summary>
        /// Same rules as SetByteAttribute, applied to ulong values; SetActorAttribute also stores
        /// date-time entries through here.
        /// </summary>
        public void SetUlongAttribute(int iAttrType, ulong ullValue)
        {
            if (!CyteTia.Framework.Singleton<PerformanceDetector>.Instance.IsUsingNativeLibActorAttribute)
            {
                if (this.m_dicUlongAttribute == null)
                {
                    this.m_dicUlongAttribute = new Dictionary<int, ulong>();
                }
                ulong oldValue;
                if (!this.m_dicUlongAttribute.TryGetValue(iAttrType, out oldValue))
                {
                    oldValue = 0L;
                }
                this.m_dicUlongAttribute[iAttrType] = ullValue;
                if (oldValue != ullValue && this.OnModifyUlongAttributeEvent != null)
                {
                    this.OnModifyUlongAttributeEvent.Invoke(new object[] { iAttrType, oldValue, ullValue });
                }
            }
            else
            {
                if (!this._EnsureHavingNativeObject())
                {
                    return;
                }
                ulong oldValue = 0L;
                if (NativeLib.SetActorULongAttribute(this.m_nNativeSlot, iAttrType, ullValue, out oldValue) && this.OnModifyUlongAttributeEvent != null)
                {
                    this.OnModifyUlongAttributeEvent.Invoke(new object[] { iAttrType, oldValue, ullValue });
                }
            }
        }

        /// <summary>
        /// Named attribute types for the two experience values; cast to int, they can be passed to
        /// GetLongAttribute.
        /// </summary>
        public enum AttributeLongType
        {
            ACTOR_ATTR_EXP = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_EXP,
            ACTOR_ATTR_EXP_NEXT_LEVEL = net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_NEXT_LEVEL_EXP,
        }

        /// <summary>
        /// Callback shapes for the change events; the setters pass the boxed arguments in this
        /// order: attribute type, old value, new value.
        /// </summary>
        public delegate void OnModifyByteAttrCallback(int iAttrType, byte oldValue, byte newValue);

        public delegate void OnModifyIntAttrCallback(int iAttrType, int oldValue, int newValue);

        public delegate void OnModifyLongAttrCallback(int iAttrType, long oldValue, long newValue);

        public delegate void OnModifyShortAttrCallback(int iAttrType, short oldValue, short newValue);

        public delegate void OnModifyStringAttrCallback(int iAttrType, string oldValue, string newValue);

        public delegate void OnModifyUintAttrCallback(int iAttrType, uint oldValue, uint newValue);

        public delegate void OnModifyUlongAttrCallback(int iAttrType, ulong oldValue, ulong newValue);
    }
}
