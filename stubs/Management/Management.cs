// Stand-in for WMI (System.Management), which Mono lacks. Compiled into DataTransfer on builds
// that are not for Windows. It answers a query over Win32_PnPEntity with one entity named
// "Serial Device (COMn)" for each serial port link COMn in the current folder, the path that
// Mono's SerialPort opens for PortName "COMn"; any other class has no entities.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string m_Query;

        public ManagementObjectSearcher(string queryString)
        {
            m_Query = queryString;
        }

        public ManagementObjectCollection Get()
        {
            ManagementObjectCollection ret = new ManagementObjectCollection();
            if (!Regex.IsMatch(m_Query, @"\bfrom\s+Win32_PnPEntity\b", RegexOptions.IgnoreCase))
                return ret;
            List<string> ports = new List<string>();
            foreach (string path in Directory.GetFileSystemEntries("."))
            {
                string name = Path.GetFileName(path);
                if (Regex.IsMatch(name, @"^COM\d+$"))
                    ports.Add(name);
            }
            ports.Sort(StringComparer.Ordinal);
            foreach (string port in ports)
                ret.Add(new ManagementObject("Serial Device (" + port + ")"));
            return ret;
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObject
    {
        private readonly string m_Name;

        internal ManagementObject(string name)
        {
            m_Name = name;
        }

        public object this[string propertyName] => propertyName == "Name" ? m_Name : null;
    }
}
