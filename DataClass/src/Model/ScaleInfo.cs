/*
 * Describes one scale as a data contract: its name, unit code, range bounds, flags, and child
 * lists of refractive, temperature, temperature-lookup and user-data rows tied by ScaleId. The
 * constructor fills defaults and creates every list empty, so callers can add rows without null
 * checks. ScaleUnitName turns the unit code into a display symbol, and toJson serializes the
 * members marked DataMember into a UTF-8 JSON string.
 */
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;

namespace DataClass.Model
{
    [DataContract]
    public class ScaleInfo
    {
        private long m_ID;
        private short m_IsSystem;
        private string m_ScaleName;
        private int m_ScaleUnit;
        private int m_ScalePoint;
        private short m_IsOver;
        private long m_RefractiveIndexL;
        private long m_RefractiveIndexR;
        private long m_ScaleL;
        private long m_ScaleR;
        private List<RefractiveTable> m_RefractiveTable;
        private short m_IsTC;
        private List<ScaleTemperatureLookUpTable> m_ScaleTemperatureLookUpTable;
        private List<ScaleTemperatureTable> m_ScaleTemperatureTable;
        private short m_Display;
        private long m_sort;
        private int m_ver;
        private List<ScaleUserData> m_ScaleUserData;

        public ScaleInfo()
        {
            m_ID = 0;
            m_IsSystem = 0;
            m_ScaleName = "";
            // New scales default to ScalePoint 3 and to 1 for Display, sort and ver; IsOver, IsTC
            // and the range bounds stay 0.
            m_ScalePoint = 3;
            m_ScaleUnit = 0;
            m_Display = 1;
            m_sort = 1;
            m_ver = 1;
            m_RefractiveTable = new List<RefractiveTable>();
            m_ScaleTemperatureTable = new List<ScaleTemperatureTable>();
            m_ScaleTemperatureLookUpTable = new List<ScaleTemperatureLookUpTable>();
            // The lists stay non-null only until a setter or deserialization replaces them;
            // data-contract deserialization skips constructors, so a list missing from the JSON
            // comes back null.
            m_ScaleUserData = new List<ScaleUserData>();
        }

        [DataMember()]
        public long ID { get => m_ID; set => m_ID = value; }

        [DataMember()]
        public short IsSystem { get => m_IsSystem; set => m_IsSystem = value; }

        [DataMember()]
        public string ScaleName { get => m_ScaleName; set => m_ScaleName = value; }

        [DataMember()]
        public int ScaleUnit { get => m_ScaleUnit; set => m_ScaleUnit = value; }

        public string ScaleUnitName
        {
            get
            {
                // Codes 1 to 5 map to a symbol, e.g. ScaleUnit 4 gives "℃"; 0, the default, and
                // any other code give an empty string. Having no DataMember, this text is not in
                // the JSON.
                if (m_ScaleUnit == 1) return "%";
                else if (m_ScaleUnit == 2) return "‰";
                else if (m_ScaleUnit == 3) return "RI";
                else if (m_ScaleUnit == 4) return "℃";
                else if (m_ScaleUnit == 5) return "℉";
                else return "";
            }
        }

        [DataMember()]
        public int ScalePoint { get => m_ScalePoint; set => m_ScalePoint = value; }

        [DataMember()]
        public short IsOver { get => m_IsOver; set => m_IsOver = value; }

        [DataMember()]
        public long RefractiveIndexL { get => m_RefractiveIndexL; set => m_RefractiveIndexL = value; }

        [DataMember()]
        public long RefractiveIndexR { get => m_RefractiveIndexR; set => m_RefractiveIndexR = value; }

        [DataMember()]
        public long ScaleL { get => m_ScaleL; set => m_ScaleL = value; }

        [DataMember()]
        public long ScaleR { get => m_ScaleR; set => m_ScaleR = value; }

        [DataMember()]
        public List<RefractiveTable> RefractiveTable { get => m_RefractiveTable; set => m_RefractiveTable = value; }

        [DataMember()]
        public short IsTC { get => m_IsTC; set => m_IsTC = value; }

        [DataMember()]
        public List<ScaleTemperatureLookUpTable> ScaleTemperatureLookUpTable
        {
            get => m_ScaleTemperatureLookUpTable;
            set => m_ScaleTemperatureLookUpTable = value;
        }

        [DataMember()]
        public List<ScaleTemperatureTable> ScaleTemperatureTable { get => m_ScaleTemperatureTable; set => m_ScaleTemperatureTable = value; }

        [DataMember()]
        public short Display { get => m_Display; set => m_Display = value; }

        [DataMember()]
        public long sort { get => m_sort; set => m_sort = value; }

        [DataMember()]
        public int ver { get => m_ver; set => m_ver = value; }

        /// <summary>
        /// Not marked DataMember, so toJson leaves the user-data rows out of its output.
        /// </summary>
        public List<ScaleUserData> ScaleUserData { get => m_ScaleUserData; set => m_ScaleUserData = value; }

        public string toJson()
        {
            // GetType() uses the runtime type, so a derived object is serialized with its own
            // contract.
            System.Runtime.Serialization.Json.DataContractJsonSerializer serializer = new System.Runtime.Serialization.Json.DataContractJsonSerializer(GetType());
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            serializer.WriteObject(ms, this);
            // The stream is rewound and copied whole into a buffer sized to its length before
            // decoding, since the serializer writes UTF-8 bytes, not text.
            byte[] bufs = new byte[ms.Length];
            ms.Position = 0;
            ms.Read(bufs, 0, (int)ms.Length);
            return System.Text.Encoding.UTF8.GetString(bufs);
        }
    }
}
