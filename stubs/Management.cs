// Stand-in for WMI (System.Management), whose Mono version throws NotImplementedException.
// Answers Win32_Processor.ProcessorId, Win32_BIOS.SerialNumber and Win32_BaseBoard.SerialNumber
// from what Linux tells; anything missing or unreadable is null.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ObjectQuery
    {
        public ObjectQuery(string query) { QueryString = query; }
        public string QueryString { get; set; }
    }

    public class ManagementObjectSearcher
    {
        public ManagementObjectSearcher(string query) { Query = new ObjectQuery(query); }
        public ObjectQuery Query { get; set; }

        // One object for the three known classes, none for any other.
        public IEnumerable<ManagementObject> Get()
        {
            switch (Regex.Match(Query.QueryString, @"from\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value.ToLowerInvariant())
            {
                case "win32_processor": return One("ProcessorId", ProcessorId());
                case "win32_bios": return One("SerialNumber", Read("/sys/class/dmi/id/product_serial") ?? Read("/sys/firmware/devicetree/base/serial-number"));
                case "win32_baseboard": return One("SerialNumber", Read("/sys/class/dmi/id/board_serial"));
                // Any other class gives an empty result in this stub, while WMI throws
                // ManagementException for an unknown class.
                default: return new ManagementObject[0];
            }
        }

        static ManagementObject[] One(string name, string value) =>
            new[] { new ManagementObject(new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { [name] = value }) };

        static string Read(string path)
        {
            try { var s = File.ReadAllText(path).Trim('\0', ' ', '\n', '\r', '\t'); return s == "" ? null : s; }
            catch { return null; }
        }

        // From the first processor in /proc/cpuinfo: its "Serial"; on x86 Windows' form, CPUID 1's
        // EDX:EAX rebuilt from the feature flags and family/model/stepping; on ARM the MIDR register.
        static string ProcessorId()
        {
            var text = Read("/proc/cpuinfo");
            if (text == null) return null;
            var f = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var line in text.Split('\n'))
            {
                int c = line.IndexOf(':');
                if (c > 0 && !f.ContainsKey(line.Substring(0, c).Trim())) f[line.Substring(0, c).Trim()] = line.Substring(c + 1).Trim();
            }
            int N(string k) => f.TryGetValue(k, out var v) ? Convert.ToInt32(v, v.StartsWith("0x") ? 16 : 10) : -1;
            try
            {
                if (f.TryGetValue("Serial", out var serial) && serial.Trim('0') != "") return serial;
                if (f.TryGetValue("flags", out var flags) && N("cpu family") >= 0)
                {
                    var set = new HashSet<string>(flags.Split(' '));
                    var bits = "fpu vme de pse tsc msr pae mce cx8 apic - sep mtrr pge mca cmov pat pse36 pn clflush - dts acpi mmx fxsr sse sse2 ss ht tm ia64 pbe".Split(' ');
                    uint edx = 0;
                    for (int i = 0; i < 32; i++) if (set.Contains(bits[i])) edx |= 1u << i;
                    int fam = N("cpu family"), model = N("model");
                    uint eax = (uint)(N("stepping") & 15 | (model & 15) << 4 | Math.Min(fam, 15) << 8 | (model >> 4) << 16 | Math.Max(fam - 15, 0) << 20);
                    return edx.ToString("X8") + eax.ToString("X8");
                }
                if (N("CPU implementer") >= 0)
                    return ((uint)(N("CPU implementer") << 24 | N("CPU variant") << 20 | 15 << 16 | N("CPU part") << 4 | N("CPU revision"))).ToString("X8");
            }
            catch (FormatException) { }
            return null;
        }
    }

    public class ManagementObject
    {
        readonly IDictionary<string, object> properties;
        internal ManagementObject(IDictionary<string, object> properties) { this.properties = properties; }
        /// <summary>
        /// An unknown property gives null in this stub, unlike WMI, which throws
        /// ManagementException.
        /// </summary>
        public object GetPropertyValue(string propertyName) => properties.TryGetValue(propertyName, out var v) ? v : null;
    }
}
