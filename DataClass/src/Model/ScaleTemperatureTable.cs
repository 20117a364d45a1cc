/*
 * Data-contract row holding one whole-number temperature for the scale keyed by ScaleId, kept in a
 * list on ScaleInfo and written into its JSON; a new row is all zeros.
 */
using System.Runtime.Serialization;

namespace DataClass.Model
{
    [DataContract()]
    public class ScaleTemperatureTable
    {
        private long m_ID;
        private long m_ScaleId;
        private long m_Temperature;

        public ScaleTemperatureTable()
        {
            m_ID = 0;
            m_ScaleId = 0;
            m_Temperature = 0;
        }

        [DataMember()]
        public long ID { get => m_ID; set => m_ID = value; }

        [DataMember()]
        public long ScaleId { get => m_ScaleId; set => m_ScaleId = value; }

        [DataMember()]
        public long Temperature { get => m_Temperature; set => m_Temperature = value; }
    }
}
