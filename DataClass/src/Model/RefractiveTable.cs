/*
 * Data-contract row pairing one refractive index with one scale value for the scale whose key is
 * in ScaleId; ScaleInfo keeps a list of these rows and writes them out in its JSON.
 */
using System.Runtime.Serialization;

namespace DataClass.Model
{
    [DataContract()]
    public class RefractiveTable
    {
        private long m_ID;
        private long m_ScaleId;
        /// <summary>
        /// Kept as a whole number, like Scale, so a fractional value cannot be held here as it is.
        /// </summary>
        private long m_RefractiveIndex;
        private int m_Scale;

        public RefractiveTable()
        {
            m_ID = 0;
            m_ScaleId = 0;
            m_RefractiveIndex = m_Scale = 0;
        }

        [DataMember()]
        public long ID { get => m_ID; set => m_ID = value; }

        [DataMember()]
        public long ScaleId { get => m_ScaleId; set => m_ScaleId = value; }

        [DataMember()]
        public long RefractiveIndex { get => m_RefractiveIndex; set => m_RefractiveIndex = value; }

        [DataMember()]
        public int Scale { get => m_Scale; set => m_Scale = value; }
    }
}
