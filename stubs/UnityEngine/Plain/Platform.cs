// Part of the UnityEngine stand-in (plain: no renderer, device or physics): no Android device, no movie player, no sensors.
// The device is this machine: the game's Android memory query is answered with this machine's memory.
using System;

namespace UnityEngine
{
    public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }
    public enum FullScreenMovieScalingMode { None, AspectFit, AspectFill, Fill }

    // No Java VM here: calls do nothing and give default values, but for the memory query of the game's Android
    // activity (MainActivity.GetMemoryInfo: "total;available;threshold;pss" in bytes), answered from this machine,
    // and for a stand-in's native object that overrides Call.
    public class AndroidJavaObject : IDisposable
    {
        readonly string m_ClassName;

        public AndroidJavaObject(string className, params object[] args) { m_ClassName = className; }

        public void Call(string methodName, params object[] args) { }
        public virtual T Call<T>(string methodName, params object[] args) { return default(T); }
        public void CallStatic(string methodName, params object[] args) { }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            if (m_ClassName == "com.unity.androidmemory.MainActivity" && methodName == "GetMemoryInfo" && typeof(T) == typeof(string))
            {
                return (T)(object)MemoryInfo();
            }
            return default(T);
        }

        // The threshold, below which Android counts memory as low, is a sixteenth of the memory, as on a phone.
        static string MemoryInfo()
        {
            GCMemoryInfo info = GC.GetGCMemoryInfo();
            long total = info.TotalAvailableMemoryBytes;
            return total + ";" + (total - info.MemoryLoadBytes) + ";" + total / 16 + ";" + Environment.WorkingSet;
        }

        public T GetStatic<T>(string fieldName) { return default(T); }
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }

    public static class Handheld
    {
        // No movie player: the movie is over at once.
        public static bool PlayFullScreenMovie(string path, Color bgColor, FullScreenMovieControlMode controlMode, FullScreenMovieScalingMode scalingMode)
        {
            return false;
        }
    }

    public class Gyroscope
    {
        public bool enabled { get; set; }
        public Vector3 rotationRate { get { return Vector3.zero; } }
    }

    public class Compass
    {
        public bool enabled { get; set; }
    }

    public static class Caching
    {
        public static bool CleanCache() { return true; }
    }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class FormerlySerializedAsAttribute : Attribute
    {
        public FormerlySerializedAsAttribute(string oldName) { this.oldName = oldName; }
        public string oldName { get; private set; }
    }
}

namespace UnityEngine.Profiling
{
    // The memory figures are the .NET process's; no object holds native (GPU) memory here.
    public class Profiler
    {
        public static void BeginSample(string name) { }
        public static void EndSample() { }
        public static int GetRuntimeMemorySize(Object o) { return 0; }
        public static long GetTotalAllocatedMemory() { return GC.GetTotalMemory(false); }
        public static long GetTotalReservedMemory() { return Environment.WorkingSet; }
        public static long GetMonoHeapSize() { return GC.GetGCMemoryInfo().HeapSizeBytes; }
        public static long GetMonoUsedSize() { return GC.GetTotalMemory(false); }
    }
}

namespace UnityEngine
{
    // The name older callers use (before Unity moved it into UnityEngine.Profiling).
    public sealed class Profiler : Profiling.Profiler { }
}
