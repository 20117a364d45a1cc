/*
 * Holds one serializable device reading: device and record names, a temperature, a refractive
 * index and a log time kept as text. A new record has empty rather than null names and is stamped
 * with the local creation time.
 */
using System;

namespace DataClass.Model
{
    [Serializable()]
    public class DeviceData
    {
        private long m_ID;
        private string m_DeviceID;
        private string m_RecordName;
        private double m_Temperature;
        private double m_RefractiveIndex;
        private string m_LogTime;

        public DeviceData()
        {
            m_ID = 0;
            this.DeviceID = this.RecordName = "";
            // The pattern puts the month first and keeps no seconds or leading zeros, so these
            // strings do not sort by time.
            this.LogTime = DateTime.Now.ToString("M-d-yyyy H:m");
        }

        public long ID { get => m_ID; set => m_ID = value; }

        public string DeviceID { get => m_DeviceID; set => m_DeviceID = value; }

        /// <summary>
        /// 标签名称
        /// </summary>
        public string RecordName { get => m_RecordName; set => m_RecordName = value; }

        public double Temperature { get => m_Temperature; set => m_Temperature = value; }

        public double RefractiveIndex { get => m_RefractiveIndex; set => m_RefractiveIndex = value; }

        public string LogTime { get => m_LogTime; set => m_LogTime = value; }
    }
}
