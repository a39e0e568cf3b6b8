// 替身（stand-in）：代替 .NET Framework 的 System.Management（WMI）。
// Mono 下 System.Management 的每个调用都抛 NotImplementedException，WMI 又是这些机器上没有的 Windows 服务，
// 所以这里只做 register.cs 调用的部分，值都从本机读出，没有写死的值：
//   Win32_Processor 的 ProcessorId          ← /proc/cpuinfo
//   win32_logicaldisk "c:" 的 VolumeSerialNumber ← /etc/machine-id
//   Win32_OperatingSystem 的 InstallDate    ← /etc/machine-id 写入的时间
// 类名和属性名与 WMI 一样不分大小写。
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace System.Management
{
    public class ManagementObject
    {
        protected string ClassName;
        public Dictionary<string, PropertyData> Properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        //路径如 win32_logicaldisk.deviceid="c:"，只取类名
        public ManagementObject(string path)
        {
            // The key after the dot is ignored here, so every disk gives the same value, whereas
            // WMI binds to the instance the key names.
            ClassName = path.Split('.')[0];
        }

        public void Get()
        {
            Properties.Clear();
            // Any other class leaves Properties empty here, whereas WMI's Get throws for a class
            // it does not know.
            switch (ClassName.ToLowerInvariant())
            {
                case "win32_processor":
                    Set("ProcessorId", ProcessorId());
                    break;
                case "win32_logicaldisk":
                    Set("VolumeSerialNumber", File.ReadAllText("/etc/machine-id").Trim().Substring(0, 8).ToUpperInvariant());
                    break;
                case "win32_operatingsystem":
                    Set("InstallDate", WmiDate(File.GetLastWriteTime("/etc/machine-id")));
                    break;
            }
        }

        public object GetPropertyValue(string propertyName)
        {
            return Properties[propertyName].Value;
        }

        //MOF 文本，每个属性一行：Name = "value";
        public string GetText(TextFormat format)
        {
            // The format argument is ignored here, and the text is always written in this MOF-like
            // form. WMI also produces other formats.
            StringBuilder text = new StringBuilder("\ninstance of " + ClassName + "\n{\n");
            foreach (PropertyData property in Properties.Values)
            {
                text.Append("\t" + property.Name + " = \"" + property.Value + "\";\n");
            }
            return text.Append("};\n").ToString();
        }

        private void Set(string name, object value)
        {
            Properties[name] = new PropertyData { Name = name, Value = value };
        }

        //WMI 的日期文本：yyyyMMddHHmmss.ffffff 加上与 UTC 相差的分钟数
        private static string WmiDate(DateTime time)
        {
            int offset = (int)TimeZoneInfo.Local.GetUtcOffset(time).TotalMinutes;
            return time.ToString("yyyyMMddHHmmss.ffffff", CultureInfo.InvariantCulture) + (offset < 0 ? "-" : "+") + Math.Abs(offset).ToString("000");
        }

        //取第一个处理器：x86 上是 CPUID 1 号功能的 EDX（特性位）和 EAX（签名），ARM 上是 MIDR 寄存器
        private static string ProcessorId()
        {
            Dictionary<string, string> cpu = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
            {
                if (line.Trim().Length == 0 && cpu.Count > 0)
                {
                    break;
                }
                int colon = line.IndexOf(':');
                if (colon > 0)
                {
                    cpu[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                }
            }
            if (cpu.ContainsKey("cpu family"))
            {
                long family = Number(cpu, "cpu family");
                long model = Number(cpu, "model");
                long eax = Number(cpu, "stepping") | (model & 0xF) << 4 | Math.Min(family, 0xF) << 8 | (model >> 4) << 16 | Math.Max(family - 0xF, 0) << 20;
                string[] bits = "fpu vme de pse tsc msr pae mce cx8 apic - sep mtrr pge mca cmov pat pse36 pn clflush - dts acpi mmx fxsr sse sse2 ss ht tm ia64 pbe".Split(' ');
                List<string> flags = new List<string>(cpu["flags"].Split(' '));
                long edx = 0;
                for (int i = 0; i < bits.Length; i++)
                {
                    if (flags.Contains(bits[i]))
                    {
                        edx |= 1L << i;
                    }
                }
                return edx.ToString("X8") + eax.ToString("X8");
            }
            long midr = Number(cpu, "CPU implementer") << 24 | Number(cpu, "CPU variant") << 20 | Number(cpu, "CPU architecture") << 16 | Number(cpu, "CPU part") << 4 | Number(cpu, "CPU revision");
            return midr.ToString("X16");
        }

        private static long Number(Dictionary<string, string> cpu, string name)
        {
            string value;
            if (!cpu.TryGetValue(name, out value))
            {
                return 0;
            }
            return value.StartsWith("0x") ? Convert.ToInt64(value.Substring(2), 16) : Convert.ToInt64(value);
        }
    }
}
