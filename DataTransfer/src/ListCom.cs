using System;
using System.Collections.Generic;
using System.Management;

namespace DataTransfer
{
    /// <summary>
    /// Lists hardware through WMI.
    /// </summary>
    public class ListCom
    {
        public enum HardwareEnum
        {
            Win32_PnPEntity
        }

        /// <summary>
        /// The named property of every entity of the class whose value names a COM port, e.g.
        /// "USB Serial Port (COM3)". Never null; a failed query gives an empty array.
        /// </summary>
        public static string[] MulGetHardwareInfo(HardwareEnum hardType, string propKey)
        {
            List<string> strs = new List<string>();
            try
            {
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("select * from " + hardType))
                {
                    foreach (ManagementObject hardInfo in searcher.Get())
                    {
                        object value = hardInfo[propKey];
                        if (value != null && value.ToString().Contains("(COM"))
                            strs.Add(value.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
            return strs.ToArray();
        }
    }
}
