/*
 * Exposes one on/off setting, stored as "1" or "0" in the sys_Parameter table and cached in a
 * static field. The getter loads it on first use and stores and caches "1" when nothing comes
 * back; the setter writes only when the value differs from the cache. Database errors are printed
 * and swallowed, so a failed read acts like a missing row.
 */
using System;
using System.Linq;

namespace DataClass
{
    public class sys_Parameter
    {
        static string m_bUseSheshidu;

        public static bool bUseSheshidu
        {
            get
            {
                if (string.IsNullOrEmpty(m_bUseSheshidu)) {
                    m_bUseSheshidu = GetDataValue("bUseSheshidu");
                }
                if (string.IsNullOrEmpty(m_bUseSheshidu))
                {
                    m_bUseSheshidu = "1";
                    SetDataValue("bUseSheshidu", "1");
                }
                // Any stored text other than "1", such as "true", reads as false.
                return m_bUseSheshidu.Equals("1");
            }
            set { 
                string dataValue = value ? "1" : "0";
                // While the cache is still null, any assignment writes to the table, even if the
                // row already holds that value.
                if (!dataValue.Equals(m_bUseSheshidu))
                {
                    SetDataValue("bUseSheshidu", dataValue );
                }
                m_bUseSheshidu = dataValue;
            }
        }

        /// <summary>
        /// 读取参数
        /// </summary>
        /// <param name="DataName"></param>
        /// <returns></returns>
        private static string GetDataValue(string DataName)
        {
            string DataValue = "";

            try
            {
                string sql = "select datavalue from sys_Parameter where dataname='" + Quote(DataName) + "'";
                DataValue = DataConn.ExecuteScalarToString(sql, null);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                
            }

            return DataValue;
        }

        //写参数
        private static void SetDataValue(string DataName, string DataValue)
        {
            try
            {
                string sql = "update sys_Parameter set datavalue='" + Quote(DataValue) + "' where dataname='" + Quote(DataName) + "'";

                if (!DataConn.ExecuteSql(sql))
                {
                    sql = "Insert Into sys_Parameter(dataname,datavalue) values ('" + Quote(DataName) + "','" + Quote(DataValue) + "')";
                    DataConn.ExecuteSql(sql);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

        }

        private static string Quote(string text)
        {
            // Doubling quotes keeps a value like a'b inside its SQL literal as 'a''b'.
            return text == null ? null : text.Replace("'", "''");
        }
    }
}
