/*
 * Serializable pair of refractive index and scale value for the scale keyed by ScaleId, held as
 * doubles unlike the long values in RefractiveTable. ScaleInfo keeps these in a list that its
 * toJson output leaves out.
 */
using System;

namespace DataClass.Model
{
    [Serializable()]
    public class ScaleUserData
    {
        private long m_ID;
        private long m_ScaleId;
        private double m_RefractiveIndex;
        private double m_Scale;

        public ScaleUserData()
        {
            m_ID = 0;
            m_ScaleId = 0;
            m_RefractiveIndex = m_Scale = 0;
        }

        public long ID { get => m_ID; set => m_ID = value; }

        public long ScaleId { get => m_ScaleId; set => m_ScaleId = value; }

        public double RefractiveIndex { get => m_RefractiveIndex; set => m_RefractiveIndex = value; }

        public double Scale { get => m_Scale; set => m_Scale = value; }
    }
}
