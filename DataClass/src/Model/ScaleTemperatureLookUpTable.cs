/*
 * Data-contract row holding one whole-number temperature lookup value for the scale keyed by
 * ScaleId; ScaleInfo carries a list of these in its JSON. All three fields start at zero.
 */
using System.Runtime.Serialization;

namespace DataClass.Model
{
    [DataContract()]
    public class ScaleTemperatureLookUpTable
    {
        private long m_ID;
        private long m_ScaleId;
        private long m_TemperatureLookUp;

        public ScaleTemperatureLookUpTable()
        {
            m_ID = 0;
            m_ScaleId = 0;
            m_TemperatureLookUp = 0;
        }

        [DataMember()]
        public long ID { get => m_ID; set => m_ID = value; }

        [DataMember()]
        public long ScaleId { get => m_ScaleId; set => m_ScaleId = value; }

        [DataMember()]
        public long TemperatureLookUp { get => m_TemperatureLookUp; set => m_TemperatureLookUp = value; }
    }
}
