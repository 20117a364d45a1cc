namespace DataTransfer.myClass
{
    /// <summary>
    /// Temperature compensation of user scales, after the refractive index of water (nD) by
    /// temperature.
    /// </summary>
    public class RITcTable
    {
        private static readonly double[] Temperatures = { 0, 10, 15, 20, 25, 30, 35, 40 };
        private static readonly double[] WaterRi = { 1.33395, 1.33369, 1.33339, 1.33299, 1.33250, 1.33194, 1.33131, 1.33061 };

        /// <summary>
        /// Water's index at a temperature, interpolated linearly between the table's points and
        /// extended along the end segments outside 0 to 40 °C.
        /// </summary>
        private static double WaterAt(double temperature)
        {
            int i = 0;
            while (i < Temperatures.Length - 2 && temperature > Temperatures[i + 1])
                i++;
            return WaterRi[i] + (temperature - Temperatures[i]) * (WaterRi[i + 1] - WaterRi[i]) / (Temperatures[i + 1] - Temperatures[i]);
        }

        /// <summary>
        /// Ri is the index in the screen's integer form (n x 100000 - 133000); the result is the
        /// same reading as it would be at 20 °C, shifted by n(20 °C) - n(t).
        /// </summary>
        public static long RiTcCal(long Ri, double temperature)
        {
            return Ri + (long)System.Math.Round((WaterAt(20) - WaterAt(temperature)) * 100000);
        }
    }
}
