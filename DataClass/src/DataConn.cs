/*
 * Opens OLE DB connections to the Access database data.mdb in the application's startup folder and
 * runs SQL through them, returning tables, scalars, success flags or objects filled by reflection.
 * Methods that take only a SQL string open their own connection through MyConn and close and
 * dispose it in finally. The overloads that take a connection leave it open, so a caller can run
 * several statements on one connection and close it afterwards. Errors are written to the console
 * and become empty tables, false, zero, empty strings or default values, though a failure to open
 * a connection can still throw. TestConnect also runs a one-time schema upgrade through
 * checkDbVersion.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;

namespace DataClass
{
    public class DataConn
    {
        /// <summary>
        /// Each read of this property builds and opens a new connection, so every caller owns the
        /// one it gets and must close and dispose it. A missing file or a failed open throws from
        /// here.
        /// </summary>
        public static IDbConnection MyConn
        {
            get
            {
                // The path is taken from the folder of the running executable, so the database
                // must sit beside it under the name data.mdb.
                string strConn="Provider=Microsoft.Jet.OLEDB.4.0;Persist Security Info=True;"+
				        "Data Source="+Application.StartupPath+@"\data.mdb;jet oledb:database password=YOUR_DB_PASSWORD";
			    IDbConnection conn=new OleDbConnection(strConn);
                conn.Open();
                return conn;
            }
        }

        /// <summary>
        /// Returns true only when a connection opens. The version check in between swallows its own
        /// errors, so a failed upgrade does not make this false. On failure the exception is logged
        /// and an error message box is shown before false is returned.
        /// </summary>
        public static bool TestConnect()
        {
            bool result = false;
            try
            {
                IDbConnection conn = MyConn;
                checkDbVersion(conn);
                conn.Close();
                result = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                MessageBox.Show("打开数据库失败。", "错误");
            }

            return result;
        }

        /// <summary>
        /// Opens a private connection and closes and disposes it in finally. The open happens
        /// before the try, so a failure to open propagates to the caller instead of giving an empty
        /// table.
        /// </summary>
        public static DataTable GetInfo(string sql)
        {          
            IDbConnection hConn = MyConn;
            if (hConn == null) return new DataTable();
            try
            {
                return GetInfo(sql, hConn);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                if (hConn.State == ConnectionState.Open)
                {
                    hConn.Close();
                }
                hConn.Dispose();
            }

            // Reached only if the overload throws, and that overload catches its own query errors.
            return new DataTable();
        }
        /// <summary>
        /// Fills a DataSet through an OleDbDataAdapter and returns its first table. A query error,
        /// a cast error or a statement that yields no table gives an empty DataTable, so callers
        /// cannot tell a failure from no rows. The connection is used as given and is not closed
        /// here.
        /// </summary>
        public static DataTable GetInfo(string sql, IDbConnection Conn)
        {
            DataSet ds = new DataSet();
            System.Data.Common.DbDataAdapter ad;
            if (Conn == null) return new DataTable();
            try
            {
                // Because of the cast, only an OleDbConnection works here; any other connection
                // type throws and ends in the empty table.
                ad = new OleDbDataAdapter(sql, (OleDbConnection)Conn);
                ad.Fill(ds);
                ad.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            if (ds.Tables.Count > 0) return ds.Tables[0];
            return new DataTable();
        }

        /// <summary>
        /// Maps the first row of the result onto a new T built with its public parameterless
        /// constructor, setting each public property whose name matches a column. Returns
        /// default(T) when there is no row or on any error, including a T that has no such
        /// constructor.
        /// </summary>
        public static T GetObjectInfo<T>(string sql)
        {
            IDbConnection hConn = MyConn;
            if (hConn == null)
            {
                return default(T);
            }

            try
            {
                IDbCommand hCmd = hConn.CreateCommand();

                hCmd.CommandText = sql;

                IDataReader hData = hCmd.ExecuteReader();

                if (hData.Read())
                {
                    Type hType = typeof(T);

                    ConstructorInfo hConstructorInfo = hType.GetConstructor(Type.EmptyTypes);

                    T hObj = (T)hConstructorInfo.Invoke(null);

                    PropertyInfo[] hPropertyInfos = hType.GetProperties();

                    foreach (PropertyInfo hPropertyInfo in hPropertyInfos)
                    {
                        try
                        {
                            // GetOrdinal throws for a column the reader does not have, and the
                            // empty catch below then skips that property and leaves its default. A
                            // value the property cannot accept is skipped the same way.
                            int nIndex = hData.GetOrdinal(hPropertyInfo.Name);

                            if (nIndex >= 0)
                            {
                                // String properties get "" for a database null, so a NULL name
                                // column becomes an empty string. Other properties receive the raw
                                // value, so a DBNull for a value-type property makes SetValue
                                // throw, and the property keeps its default.
                                if (hPropertyInfo.PropertyType.FullName == "System.String")
                                {
                                    if (object.Equals(hData[nIndex], DBNull.Value)) hPropertyInfo.SetValue(hObj, "", null);
                                    else hPropertyInfo.SetValue(hObj, hData[nIndex], null);
                                }
                                else
                                    hPropertyInfo.SetValue(hObj, hData[nIndex], null);
                            }
                        }
                        catch
                        {
                        }
                    }
                    hData.Close();
                    
                    return hObj;
                }

                hData.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                if (hConn.State == ConnectionState.Open)
                {
                    hConn.Close();
                }
                hConn.Dispose();
            }

            return default(T);
        }

        /// <summary>
        /// Runs one statement on a private connection that is closed and disposed afterwards. The
        /// result follows the overload below.
        /// </summary>
        public static bool ExecuteSql(string sql)
        {
            bool result = false;
            IDbConnection hConn = MyConn;
            if (hConn == null) return result;
            try
            {
                result = ExecuteSql(sql, hConn);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                if (hConn.State == ConnectionState.Open)
                {
                    hConn.Close();
                }
                hConn.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Returns true only when the statement reports at least one affected row, so an UPDATE or
        /// DELETE that matches nothing returns false, just like an error does. Callers rely on this
        /// to fall back to an insert. Errors are logged, and the connection is left open.
        /// </summary>
        public static bool ExecuteSql(string sql, IDbConnection Conn)
        {
            bool result = false;
            if (Conn == null) return result;
            try
            {
                IDbCommand hCmd = Conn.CreateCommand();
                hCmd.Connection = Conn;
                hCmd.CommandText = sql;
                if (hCmd.ExecuteNonQuery() > 0) result = true;
                hCmd.Dispose();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return result;
        }

        /// <summary>
        /// With a null tConn it opens its own connection and disposes it in finally; a connection
        /// that is passed in is used and left open for the caller. Returns the first column of the
        /// first row, or null on any error, and the error is not logged.
        /// </summary>
        public static object ExecuteScalar(string sql,IDbConnection tConn)
        {
            object obj = null;
            IDbConnection tempConn = tConn;
            if (tConn == null) tempConn = MyConn;
            if (tempConn == null) return null;
            try
            {
                IDbCommand hCmd = tempConn.CreateCommand();

                hCmd.Connection = tempConn;
                hCmd.CommandText = sql;
                obj = hCmd.ExecuteScalar();
                hCmd.Dispose();
            }
            catch (Exception)
            {
                obj = null;
            }
            finally
            {
                if (tConn == null)
                {
                    if (tempConn.State == ConnectionState.Open)
                    {
                        tempConn.Close();
                    }
                    tempConn.Dispose();
                }
            }

            return obj;
        }

        /// <summary>
        /// Converts the scalar to a long and gives 0 when there is no result, when the value is a
        /// database null (Convert throws for DBNull and the catch absorbs it) or when it cannot be
        /// converted. For example, max(Id) on an empty table yields 0, and the text "42" yields 42.
        /// </summary>
        public static Int64 ExecuteScalarToLong(string sql, IDbConnection Conn)
        {
            object obj = ExecuteScalar(sql,Conn);
            Int64 iRet = 0;
            if (obj != null)
            {
                try
                {
                    iRet = Convert.ToInt64(obj);
                }
                catch
                {
                }
            }
            return iRet;
        }

        /// <summary>
        /// Works like the long version but with doubles: null, DBNull or an unconvertible value all
        /// give 0.
        /// </summary>
        public static double ExecuteScalarToDouble(string sql, IDbConnection Conn)
        {
            object obj = ExecuteScalar(sql, Conn);
            double iRet = 0;
            if (obj != null)
            {
                try
                {
                    iRet = Convert.ToDouble(obj);
                }
                catch
                {
                }
            }
            return iRet;
        }

        /// <summary>
        /// Returns "" when the query fails or finds no row. A database null also becomes "" through
        /// DBNull's ToString.
        /// </summary>
        public static string ExecuteScalarToString(string sql, IDbConnection Conn)
        {
            object obj = ExecuteScalar(sql, Conn);
            string sRet = "";
            if (obj != null)
            {
                sRet=obj.ToString();
            }
            return sRet;
        }

        /// <summary>
        /// Appends one new T per row to retList, setting each public property that has a matching
        /// column and a non-null value. Null cells leave the constructor's defaults. Returns false
        /// if anything throws, such as a column type the property cannot accept or a null retList,
        /// and rows added before the failure stay in the list.
        /// </summary>
        public static bool GetListFromDataTable<T>(DataTable dt, List<T> retList)
        {
            try
            {
                Type hType = typeof(T);

                PropertyInfo[] hPropertyInfos = hType.GetProperties();

                List<string> hPropertyNames = new List<string>();

                foreach (PropertyInfo hPropertyInfo in hPropertyInfos)
                {
                    // Property names are collected once per type and deduplicated, so each column
                    // is read and set only once per row.
                    if (dt.Columns.Contains(hPropertyInfo.Name) && !hPropertyNames.Contains(hPropertyInfo.Name))
                    {
                        hPropertyNames.Add(hPropertyInfo.Name);
                    }
                }

                foreach (DataRow hDataRow in dt.Rows)
                {
                    ConstructorInfo hConstructorInfo = hType.GetConstructor(Type.EmptyTypes);

                    T hObj = (T)hConstructorInfo.Invoke(null);

                    foreach (string hPropertyName in hPropertyNames)
                    {
                        if (!hDataRow.IsNull(hPropertyName))
                        {
                            PropertyInfo hPropertyInfo = hType.GetProperty(hPropertyName);

                            hPropertyInfo.SetValue(hObj, hDataRow[hPropertyName], null);
                        }
                    }

                    retList.Add(hObj);
                }

                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }

            return false;
        }
        /// <summary>
        /// Reads the schema version stored in sys_Parameter, applies each missing upgrade step on
        /// the given connection, then records the new version. A missing row, a null value or an
        /// unreadable value all read as version 0, so such a database is upgraded to version 1.
        /// </summary>
        private static void checkDbVersion(IDbConnection Conn)
        {
            try
            {
                string strsql = "select datavalue from sys_Parameter where dataname='DbVersion'";
                Int64 dbVer = ExecuteScalarToLong(strsql, Conn);
                bool isSetDb = false;

                //升级到ver1
                if (dbVer == 0)
                {
                    // Adds the sort and ver columns to ScaleInfo and then sets both to 1 on every
                    // existing row; DataSave writes both columns.
                    strsql = "alter table ScaleInfo add sort short default 1, ver int default 1";
                    ExecuteSql(strsql, Conn);
                    strsql = "update ScaleInfo set sort=1,ver=1";
                    ExecuteSql(strsql, Conn);

                    dbVer = 1;
                    isSetDb = true;
                }
                if (isSetDb)
                {
                    strsql = "update sys_Parameter set datavalue='" + dbVer.ToString() + "' where dataname='DbVersion'";
                    ExecuteSql(strsql, Conn);
                    bool bAns = ExecuteSql(strsql, Conn);
                    // ExecuteSql returns false when the update touched no row, which means no
                    // DbVersion row exists yet, so one is inserted instead.
                    if (!bAns)
                    {
                        strsql = "Insert Into sys_Parameter(dataname,datavalue) values ('DbVersion','" + dbVer.ToString() + "')";
                        ExecuteSql(strsql, Conn);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
        }
    }
}
