using System;
using System.IO;
using System.Linq;
using System.Management;

namespace POS.Class
{
    /// <summary>
    /// This machine's processor id and hard disk serial number, from WMI where it works and
    /// otherwise (Mono on Linux) from /proc/cpuinfo and the disk or machine id.
    /// </summary>
    public static class HardwareInfo
    {
        public static string GetProcessorId()
        {
            string id = Wmi("select ProcessorId from Win32_Processor", "ProcessorId");
            if (id != "")
            {
                return id;
            }
            // The numbers that identify the processor model (family, model, stepping on x86;
            // implementer, variant, part, revision on Arm), each as four hex digits.
            string[] keys = { "cpu family", "model", "stepping", "CPU implementer", "CPU architecture", "CPU variant", "CPU part", "CPU revision" };
            foreach (string line in File.ReadAllLines("/proc/cpuinfo").TakeWhile(l => l.Trim() != ""))
            {
                string[] kv = line.Split(':');
                if (kv.Length == 2 && keys.Contains(kv[0].Trim()))
                {
                    string v = kv[1].Trim();
                    id += Convert.ToInt32(v, v.StartsWith("0x") ? 16 : 10).ToString("X4");
                }
            }
            return id;
        }

        public static string GetHDDSerialNo()
        {
            string serial = Wmi("select SerialNumber from Win32_PhysicalMedia", "SerialNumber");
            if (serial != "")
            {
                return serial;
            }
            foreach (string disk in Directory.GetDirectories("/sys/block").Where(d => !Path.GetFileName(d).StartsWith("loop")))
            {
                foreach (string file in new[] { "serial", "device/serial" })
                {
                    string path = Path.Combine(disk, file);
                    if (File.Exists(path) && File.ReadAllText(path).Trim() != "")
                    {
                        return File.ReadAllText(path).Trim();
                    }
                }
            }
            return File.ReadAllText("/etc/machine-id").Trim();
        }

        static string Wmi(string query, string property)
        {
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(query))
                {
                    foreach (ManagementObject mo in searcher.Get())
                    {
                        if (mo[property] != null && mo[property].ToString().Trim() != "")
                        {
                            return mo[property].ToString().Trim();
                        }
                    }
                }
            }
            catch (Exception)
            {
                // WMI is not there (Mono): read the ids from the system files instead.
            }
            return "";
        }
    }
}
