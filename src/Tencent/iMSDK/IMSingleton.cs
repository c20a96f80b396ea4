// Stand-in for the iMSDK Unity bridge: calls meant for the native SDK go to IMSDKNative, whose answers come back by method name on the frame loop.
using System;
using System.Collections;
using System.Text.Json;
using Apollo;

namespace Tencent.iMSDK
{
    public class IMSingleton<T> where T : IMSingleton<T>
    {
        private static T s_Instance;
        private int m_NextTag;
        protected Hashtable callbacks = new Hashtable();

        public static T Instance
        {
            get
            {
                if (s_Instance == null)
                {
                    s_Instance = (T)Activator.CreateInstance(typeof(T), true);
                }
                return s_Instance;
            }
        }

        public virtual string GetJavaClazz()
        {
            return string.Empty;
        }

        protected void CallInitialWithContext()
        {
            ApolloUpdate.Ensure();
        }

        protected int RegisterCallback<R>(IMSDKCallback<R> callback)
        {
            int tag = ++m_NextTag;
            callbacks[tag] = callback;
            return tag;
        }

        protected object CreateIMSDKResultListener(int tag, string method)
        {
            return new IMSDKResultListener(this, tag, method);
        }

        /// <summary>
        /// The reported JSON carries the tag of the callback it answers.
        /// </summary>
        protected void ConsumeCallback<R>(string json)
        {
            int tag;
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                tag = doc.RootElement.GetProperty("Tag").GetInt32();
            }
            IMSDKCallback<R> callback = callbacks[tag] as IMSDKCallback<R>;
            callbacks.Remove(tag);
            if (callback != null)
            {
                callback((R)Activator.CreateInstance(typeof(R), json));
            }
        }

        protected void OptCallJava(string method, params object[] args)
        {
            IMSDKNative.Call(method, args);
        }

        protected R OptCallJava<R>(string method, params object[] args)
        {
            object value = IMSDKNative.Call(method, args);
            return value is R ? (R)value : default(R);
        }
    }

    /// <summary>
    /// Where the native side reports an answer: the named On* method of the bridge object.
    /// </summary>
    public class IMSDKResultListener
    {
        private readonly object m_Target;
        public readonly int Tag;
        private readonly string m_Method;

        public IMSDKResultListener(object target, int tag, string method)
        {
            m_Target = target;
            Tag = tag;
            m_Method = method;
        }

        public void Report(string json)
        {
            m_Target.GetType().GetMethod(m_Method).Invoke(m_Target, new object[] { json });
        }
    }
}
