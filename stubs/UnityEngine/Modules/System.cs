// Stand-in for Unity's QualitySettings, SystemInfo, GraphicsBuffer (UnityEngine.CoreModule) and Profiler
// (UnityEngine.Profiling). QualitySettings keeps its values; SystemInfo and Profiler answer from this
// machine where .NET can tell (processor, memory, operating system); there is no graphics device, so it
// reports Unity's "Null Device" as a player run without graphics does.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using UnityEngine.Rendering;

namespace UnityEngine
{
    public static class QualitySettings
    {
        static int level;
        static QualitySettings() { Reset(); Engine.Resetting += Reset; }
        static void Reset() { level = names.Length - 1; vSyncCount = 1; shadowResolution = ShadowResolution.High; }

        public static string[] names { get; } = { "Very Low", "Low", "Medium", "High", "Very High", "Ultra" };
        public static int GetQualityLevel() => level;
        public static void SetQualityLevel(int index, bool applyExpensiveChanges = true) => level = Mathf.Clamp(index, 0, names.Length - 1);
        public static ShadowResolution shadowResolution { get; set; }
        public static int vSyncCount { get; set; }
    }

    public static class SystemInfo
    {
        static string CpuInfo(string key)
        {
            try
            {
                if (!File.Exists("/proc/cpuinfo")) return null;
                var line = File.ReadLines("/proc/cpuinfo").FirstOrDefault(l => l.StartsWith(key));
                return line?.Substring(line.IndexOf(':') + 1).Trim();
            }
            catch (IOException) { return null; }
        }

        public static string processorType => CpuInfo("model name") ?? RuntimeInformation.ProcessArchitecture.ToString();
        /// <summary>MHz.</summary>
        public static int processorFrequency
        {
            get
            {
                if (double.TryParse(CpuInfo("cpu MHz"), NumberStyles.Float, CultureInfo.InvariantCulture, out var mhz)) return (int)mhz;
                try { return int.TryParse(File.ReadAllText("/sys/devices/system/cpu/cpu0/cpufreq/cpuinfo_max_freq").Trim(), out var khz) ? khz / 1000 : 0; }
                catch (Exception) { return 0; }
            }
        }
        public static int processorCount => Environment.ProcessorCount;
        /// <summary>MB.</summary>
        public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024));
        public static string operatingSystem => RuntimeInformation.OSDescription;
        public static string graphicsDeviceName => "Null Device";
        public static string graphicsDeviceVendor => "";
        public static int graphicsMemorySize => 0;
        public static GraphicsDeviceType graphicsDeviceType => GraphicsDeviceType.Null;
    }

    /// <summary>Only the class: src imports it with `using static` and uses nothing of it.</summary>
    public sealed class GraphicsBuffer { }
}

namespace UnityEngine.Profiling
{
    public static class Profiler
    {
        /// <summary>The managed heap's size in bytes.</summary>
        public static long GetMonoHeapSizeLong() => Math.Max(GC.GetGCMemoryInfo().HeapSizeBytes, GC.GetTotalMemory(false));
    }
}
