// Part of the UnityEngine stand-in: UnityEngine.Events (UnityAction, UnityEvent) and the editor's UnityEventTools,
// with which code-built prefabs wire their inspector calls.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    [Serializable]
    public abstract class UnityEventBase
    {
        [NonSerialized]
        internal List<Delegate> m_Calls = new List<Delegate>();

        protected void AddCall(Delegate call) { Calls.Add(call); }
        protected void RemoveCall(Delegate call) { Calls.Remove(call); }
        internal List<Delegate> Calls { get { if (m_Calls == null) m_Calls = new List<Delegate>(); return m_Calls; } }

        // The calls wired in the inspector: kept by Instantiate, their targets pointing into the clone.
        internal List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();

        public void RemoveAllListeners() { Calls.Clear(); }

        public int GetPersistentEventCount() { return m_PersistentCalls.Count; }
        public Object GetPersistentTarget(int index) { return m_PersistentCalls[index].m_Target; }
        public string GetPersistentMethodName(int index) { return m_PersistentCalls[index].m_Method.Name; }

        // A call with a fixed argument gets it; one without gets none; otherwise the event's own arguments.
        protected void InvokePersistent(object[] args)
        {
            foreach (PersistentCall call in m_PersistentCalls.ToArray())
            {
                if (call.m_Target == null) continue;
                int count = call.m_Method.GetParameters().Length;
                call.m_Method.Invoke(call.m_Target, call.m_HasArgument ? new object[] { call.m_Argument } : count == 0 ? null : args);
            }
        }
    }

    [Serializable]
    internal class PersistentCall
    {
        public Object m_Target;
        public MethodInfo m_Method;
        public bool m_HasArgument;
        public object m_Argument;
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) { AddCall(call); }
        public void RemoveListener(UnityAction call) { RemoveCall(call); }
        public void Invoke() { InvokePersistent(null); foreach (Delegate d in Calls.ToArray()) ((UnityAction)d)(); }
    }

    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) { AddCall(call); }
        public void RemoveListener(UnityAction<T0> call) { RemoveCall(call); }
        public void Invoke(T0 arg0) { InvokePersistent(new object[] { arg0 }); foreach (Delegate d in Calls.ToArray()) ((UnityAction<T0>)d)(arg0); }
    }

    [Serializable]
    public abstract class UnityEvent<T0, T1> : UnityEventBase
    {
        public void AddListener(UnityAction<T0, T1> call) { AddCall(call); }
        public void RemoveListener(UnityAction<T0, T1> call) { RemoveCall(call); }
        public void Invoke(T0 arg0, T1 arg1) { InvokePersistent(new object[] { arg0, arg1 }); foreach (Delegate d in Calls.ToArray()) ((UnityAction<T0, T1>)d)(arg0, arg1); }
    }
}

namespace UnityEditor.Events
{
    /// <summary>
    /// Wires a call as the inspector does: the delegate's target must be a UnityEngine.Object (a component of
    /// the prefab), and the call is kept through Instantiate.
    /// </summary>
    public static class UnityEventTools
    {
        public static void AddPersistentListener(UnityEvent unityEvent, UnityAction call) { Add(unityEvent, call, false, null); }
        public static void AddPersistentListener<T0>(UnityEvent<T0> unityEvent, UnityAction<T0> call) { Add(unityEvent, call, false, null); }
        public static void AddVoidPersistentListener(UnityEventBase unityEvent, UnityAction call) { Add(unityEvent, call, false, null); }
        public static void AddIntPersistentListener(UnityEventBase unityEvent, UnityAction<int> call, int argument) { Add(unityEvent, call, true, argument); }
        public static void AddFloatPersistentListener(UnityEventBase unityEvent, UnityAction<float> call, float argument) { Add(unityEvent, call, true, argument); }
        public static void AddBoolPersistentListener(UnityEventBase unityEvent, UnityAction<bool> call, bool argument) { Add(unityEvent, call, true, argument); }
        public static void AddStringPersistentListener(UnityEventBase unityEvent, UnityAction<string> call, string argument) { Add(unityEvent, call, true, argument); }
        public static void AddObjectPersistentListener<T>(UnityEventBase unityEvent, UnityAction<T> call, T argument) where T : UnityEngine.Object { Add(unityEvent, call, true, argument); }

        static void Add(UnityEventBase unityEvent, Delegate call, bool hasArgument, object argument)
        {
            UnityEngine.Object target = call.Target as UnityEngine.Object;
            if (target == null || call.Method.IsStatic)
            {
                throw new ArgumentException("Could not register callback " + call.Method.Name + ": its target must be a UnityEngine.Object.");
            }
            unityEvent.m_PersistentCalls.Add(new PersistentCall { m_Target = target, m_Method = call.Method, m_HasArgument = hasArgument, m_Argument = argument });
        }
    }
}
