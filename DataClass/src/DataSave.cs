/*
 * Reads and writes the application's tables by building SQL strings and running them through
 * DataConn: scale definitions with their four child tables, scale categories and device records.
 * Text values go through SqlText so that embedded quotes survive inside literals, and the doubles
 * of DeviceData are written in the invariant culture. Methods that issue several statements open
 * one connection from DataConn.MyConn, pass it to the overloads that take a connection, and close
 * and dispose it in finally. Single-statement methods use the overloads that open their own
 * connection. Failures are logged to the console and reported as false, an empty list or an empty
 * string.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Globalization;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DataClass
{
    public class DataSave
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a quoted SQL literal; for
        /// example, it's becomes it''s. Null stays null, and concatenating it produces the empty
        /// literal ''.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Saves a scale and replaces all of its child rows, returning true only if the main write
        /// and every child insert succeed. An ID above 0 means update. Otherwise the name is looked
        /// up first, and an existing scale with that name is not overwritten. After a successful
        /// insert, info.ID is set from max(Id).
        /// </summary>
        public static bool UpdateScaleInfo(Model.ScaleInfo info)
        {
            bool result = false;

            IDbConnection Conn = DataConn.MyConn;
            if (Conn == null) return false;
            try
            {
                String strSql;
                if (info.ID > 0)
                {
                    // Only whole numbers here, which no decimal separator touches; the
                    // ScaleUserData doubles below are written in the invariant culture.
                    strSql = "update ScaleInfo set IsSystem=" + info.IsSystem.ToString() + ",ScaleName='" + SqlText(info.ScaleName) + "',ScaleUnit='" + SqlText(info.ScaleUnit.ToString()) +
                                "',ScalePoint=" + info.ScalePoint.ToString() + ",IsOver=" + info.IsOver.ToString() +
                                ",RefractiveIndexL=" + info.RefractiveIndexL.ToString() + ",RefractiveIndexR=" + info.RefractiveIndexR.ToString() +
                                ",ScaleL=" + info.ScaleL.ToString() + ",ScaleR=" + info.ScaleR.ToString() +
                                ",IsTC=" + info.IsTC.ToString() + ",Display=" + info.Display.ToString() +
                                ",sort=" + info.sort.ToString() + ",ver=" + info.ver.ToString() +
                                " Where Id=" + info.ID.ToString();
                    // For an update, false here also means no row has this Id, and the child
                    // tables are then left untouched.
                    result=DataConn.ExecuteSql(strSql,Conn);
                }
                else
                {
                    //检查刻度名称是否已经存在
                    strSql = "select Id from ScaleInfo where ScaleName='" + SqlText(info.ScaleName) + "'";
                    // Matches only on the exact ScaleName text. A result of 0 means no scale was
                    // found or the lookup failed.
                    long id = DataConn.ExecuteScalarToLong(strSql, Conn);
                    if (id > 0)
                    {
                        info.ID = id;
                        // The caller gets false together with the Id of the scale that already has
                        // this name, and nothing is written.
                        return false;
                    }

                    strSql = "Insert Into ScaleInfo (IsSystem,ScaleName,ScaleUnit,ScalePoint,IsOver,RefractiveIndexL,RefractiveIndexR,ScaleL,ScaleR,IsTC,Display,sort,ver) values (" + info.IsSystem.ToString() +
                        ",'" + SqlText(info.ScaleName) + "','" + SqlText(info.ScaleUnit.ToString()) + "'," + info.ScalePoint.ToString() + "," + info.IsOver.ToString() +
                        "," + info.RefractiveIndexL.ToString() + "," + info.RefractiveIndexR.ToString() +
                        "," + info.ScaleL.ToString() + "," + info.ScaleR.ToString() +
                        "," + info.IsTC.ToString() + "," + info.Display.ToString() +
                        "," + info.sort.ToString() + "," + info.ver.ToString() + ")";
                    result = DataConn.ExecuteSql(strSql,Conn);
                    if (result)
                    {
                        // max(Id) gives the largest Id in the table, which is taken as the Id of
                        // the row just inserted.
                        strSql = "select max(Id) from ScaleInfo";
                        info.ID = DataConn.ExecuteScalarToLong(strSql,Conn);
                    }
                }
                // Child rows are rewritten only after the scale row itself has been saved and its
                // Id is known.
                if (result && info.ID>0)
                {
                    strSql = "delete from ScaleUserData where ScaleId=" +info.ID;
                    // The delete's result is not checked. ExecuteSql reports false when nothing
                    // was deleted, as for a scale saved for the first time, and that must not fail
                    // the save. This delete opens its own connection rather than using Conn.
                    DataConn.ExecuteSql(strSql);
                    // A null ScaleUserData list is allowed; the scale then simply has no user data
                    // rows.
                    if (info.ScaleUserData != null)
                    {
                        foreach (Model.ScaleUserData userData in info.ScaleUserData)
                        {
                            strSql = "insert into ScaleUserData (ScaleId,RefractiveIndex,Scale) values (" + info.ID.ToString() + "," + userData.RefractiveIndex.ToString(CultureInfo.InvariantCulture) + "," + userData.Scale.ToString(CultureInfo.InvariantCulture) + ")";
                            // The &= keeps result false once any insert fails, while the loop
                            // still tries the remaining rows.
                            result &= DataConn.ExecuteSql(strSql,Conn);
                        }
                    }

                    strSql = "delete from RefractiveTable where ScaleId=" + info.ID;
                    DataConn.ExecuteSql(strSql);
                    // RefractiveTable and the two temperature lists must not be null here, unlike
                    // ScaleUserData. A null list throws, and the catch below skips the remaining
                    // tables and reports the save as failed, as does any failed child insert.
                    foreach (Model.RefractiveTable temp in info.RefractiveTable)
                    {
                        strSql = "insert into RefractiveTable (ScaleId,RefractiveIndex,Scale) values (" + info.ID.ToString() + "," + temp.RefractiveIndex.ToString() + "," + temp.Scale.ToString() + ")";
                        result &= DataConn.ExecuteSql(strSql,Conn);
                    }

                    strSql = "delete from ScaleTemperatureLookUpTable where ScaleId=" + info.ID;
                    DataConn.ExecuteSql(strSql);
                    foreach (Model.ScaleTemperatureLookUpTable temp in info.ScaleTemperatureLookUpTable)
                    {
                        strSql = "insert into ScaleTemperatureLookUpTable (ScaleId,TemperatureLookUp) values (" + info.ID.ToString() + "," + temp.TemperatureLookUp.ToString() + ")";
                        result &= DataConn.ExecuteSql(strSql,Conn);
                    }

                    strSql = "delete from ScaleTemperatureTable where ScaleId=" + info.ID;
                    DataConn.ExecuteSql(strSql);
                    foreach (Model.ScaleTemperatureTable temp in info.ScaleTemperatureTable)
                    {
                        strSql = "insert into ScaleTemperatureTable (ScaleId,Temperature) values (" + info.ID.ToString() + "," + temp.Temperature.ToString() + ")";
                        result &= DataConn.ExecuteSql(strSql,Conn);
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                result = false;
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
                Conn.Dispose();
            }
            return result;
        }

        /// <summary>
        /// Removes only the ScaleInfo row. Returns false when no row had that Id, because
        /// ExecuteSql counts affected rows.
        /// </summary>
        public static bool DeleteScaleInfo(long id)
        {
            try
            {
                string strSql = "Delete from ScaleInfo where Id=" + id.ToString();
                return DataConn.ExecuteSql(strSql);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Display -1 means no filter; any other value must match the Display column exactly. Rows
        /// are ordered by IsSystem descending, then Id. Each scale's four child lists are then
        /// filled by one query apiece on the same connection, so n scales cost 1 + 4n queries. The
        /// child lists must already exist on the model; otherwise GetListFromDataTable returns
        /// false and that list is left unfilled.
        /// </summary>
        public static List<Model.ScaleInfo> GetScaleInfo(int Display)
        {
            List<Model.ScaleInfo> retList = new List<Model.ScaleInfo>();
            IDbConnection Conn = DataConn.MyConn;
            if (Conn == null) return retList;
            try
            {
                // Elapsed milliseconds from Environment.TickCount are written to the console, once
                // for the main query and once for each scale's child queries.
                int tick = Environment.TickCount;
                string strSql = "select * from ScaleInfo Order by IsSystem desc,Id";
                if (Display != -1)
                    strSql = "select * from ScaleInfo where Display=" + Display.ToString() + " Order by IsSystem desc,Id";

                DataTable dt = DataConn.GetInfo(strSql, Conn);
                DataConn.GetListFromDataTable<Model.ScaleInfo>(dt, retList);
                Console.WriteLine("use time 1: " + (Environment.TickCount - tick).ToString());
                tick = Environment.TickCount;
                foreach (Model.ScaleInfo scaleinfo in retList)
                {
                    strSql = "select * from ScaleUserData where ScaleId=" + scaleinfo.ID + " Order by Id";
                    dt = DataConn.GetInfo(strSql, Conn);
                    DataConn.GetListFromDataTable<Model.ScaleUserData>(dt, scaleinfo.ScaleUserData);

                    strSql = @"select * from RefractiveTable where ScaleId=" + scaleinfo.ID + " Order by Id";
                    dt = DataConn.GetInfo(strSql, Conn);
                    DataConn.GetListFromDataTable<Model.RefractiveTable>(dt, scaleinfo.RefractiveTable);

                    strSql = @"select * from ScaleTemperatureLookUpTable where ScaleId=" + scaleinfo.ID + " Order by Id";
                    dt = DataConn.GetInfo(strSql, Conn);
                    DataConn.GetListFromDataTable<Model.ScaleTemperatureLookUpTable>(dt, scaleinfo.ScaleTemperatureLookUpTable);

                    strSql = @"select * from ScaleTemperatureTable where ScaleId=" + scaleinfo.ID + " Order by Id";
                    dt = DataConn.GetInfo(strSql, Conn);
                    DataConn.GetListFromDataTable<Model.ScaleTemperatureTable>(dt, scaleinfo.ScaleTemperatureTable);
                    Console.WriteLine("use time 5: " + (Environment.TickCount - tick).ToString());
                    tick = Environment.TickCount;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
                Conn.Dispose();
            }

            return retList;
        }

        /// <summary>
        /// Sets the Display value of one scale. Returns false when the Id matches no row or on
        /// error.
        /// </summary>
        public static bool UpdateScaleInfoDisplay(long Id,int val)
        {
            bool result = false;
            try
            {
                String strSql;
                strSql = "update ScaleInfo set Display=" + val.ToString() + " where Id=" +Id.ToString();
                result = DataConn.ExecuteSql(strSql);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return result;
        }
        
        /// <summary>
        /// Upserts a category keyed by its name: an existing name has its ItemIds replaced, and a
        /// new name is inserted. ids is stored as the given text without being parsed.
        /// </summary>
        public static bool UpdateScaleCategory(string name, string ids)
        {
            bool result = false;

            IDbConnection Conn = DataConn.MyConn;
            if (Conn == null) return false;
            try
            {
                String strSql;
                strSql = "select Id from ScaleCategory where CategoryName='" + SqlText(name) + "'";
                long id = DataConn.ExecuteScalarToLong(strSql, Conn);
                // A value of 0 means either no category has that name or the lookup failed; both
                // fall through to an insert.
                if (id > 0)
                {
                    strSql = "update ScaleCategory set CategoryName='" + SqlText(name) + "',ItemIds='"+SqlText(ids) +
                                "' Where Id=" + id.ToString();
                    result = DataConn.ExecuteSql(strSql, Conn);
                }
                else
                {
                    strSql = "Insert Into ScaleCategory (CategoryName,ItemIds) values ('" + SqlText(name) + "','" + SqlText(ids) + "')";
                    result = DataConn.ExecuteSql(strSql, Conn);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
                Conn.Dispose();
            }
            return result;
        }

        public static bool DeleteScaleCategory(string name)
        {
            try
            {
                // Deletes by exact name. Returns false when no category had that name.
                string strSql = "Delete from ScaleCategory where CategoryName='" + SqlText(name) + "'";
                return DataConn.ExecuteSql(strSql);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Returns all categories in Id order, or an empty list on failure.
        /// </summary>
        public static List<Model.ScaleCategory> GetScaleCategory()
        {
            List<Model.ScaleCategory> retList = new List<Model.ScaleCategory>();
            IDbConnection Conn = DataConn.MyConn;
            if (Conn == null) return retList;
            try
            {
                string strSql = "select * from ScaleCategory Order by Id";

               DataTable dt = DataConn.GetInfo(strSql, Conn);
                DataConn.GetListFromDataTable<Model.ScaleCategory>(dt, retList);
                
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
                Conn.Dispose();
            }

            return retList;
        }

        /// <summary>
        /// Inserts a new record when ID is 0 or less, and otherwise updates the row with that Id.
        /// Temperature and RefractiveIndex are written in the invariant culture, so 20.5 appears as
        /// 20.5 in the SQL even where the local decimal separator is a comma. LogTime is stored as
        /// a quoted text literal.
        /// </summary>
        public static bool UpdateDeviceData(Model.DeviceData info)
        {
            try
            {
                string strSql = "Insert Into DeviceData (DeviceID,RecordName,Temperature,RefractiveIndex,LogTime) values ('" 
                    + SqlText(info.DeviceID) + "','" + SqlText(info.RecordName) + "'" + "," + info.Temperature.ToString(CultureInfo.InvariantCulture) + "," + info.RefractiveIndex.ToString(CultureInfo.InvariantCulture) +  ",'" + SqlText(info.LogTime) + "')";
                // The insert text is always built first and is replaced here for an existing
                // record.
                if (info.ID > 0)
                {
                    strSql = "update DeviceData set DeviceID='"+SqlText(info.DeviceID) +"',RecordName='"+SqlText(info.RecordName) +"',Temperature=" + info.Temperature.ToString(CultureInfo.InvariantCulture) +
                         ",RefractiveIndex=" + info.RefractiveIndex.ToString(CultureInfo.InvariantCulture)+ ",LogTime='" + SqlText(info.LogTime) + "' Where Id=" + info.ID.ToString();
                }
                return DataConn.ExecuteSql(strSql);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// Returns false when no row had that Id.
        /// </summary>
        public static bool DeleteDeviceData(long id)
        {
            try
            {
                string strSql = "Delete from DeviceData  where Id=" + id.ToString();
                return DataConn.ExecuteSql(strSql);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return false;
        }

        /// <summary>
        /// The temperature range is inclusive. The name and LogTime conditions are added only for
        /// non-empty arguments. For example, Rname "A" with temperatures 10 and 30 and no dates
        /// gives where Temperature&gt;=10 and Temperature&lt;=30 and RecordName like '%A%' Order by
        /// Id desc, which matches "A" anywhere in the name and returns the highest Ids first.
        /// </summary>
        public static List<Model.DeviceData> GetDeviceData(string Rname,double Temperature1,double Temperature2,string dt1,string dt2)
        {
            List<Model.DeviceData> retList = new List<Model.DeviceData>();
            try
            {
                string strSql = "select * from DeviceData where Temperature>=" + Temperature1.ToString(CultureInfo.InvariantCulture) + " and Temperature<=" + Temperature2.ToString(CultureInfo.InvariantCulture);
                if (!string.IsNullOrEmpty(Rname))
                {
                    strSql += " and RecordName like '%" + SqlText(Rname) + "%'";
                }
                if (!string.IsNullOrEmpty(dt1))
                {
                    strSql += " and LogTime>='" + SqlText(dt1) + "'";
                }
                if (!string.IsNullOrEmpty(dt2))
                {
                    strSql += " and LogTime<='" + SqlText(dt2) + "'";
                }
                strSql +=" Order by Id desc";
                // This overload opens and closes its own connection. A failed query gives an empty
                // table and therefore an empty list.
                DataTable dt = DataConn.GetInfo(strSql);
                DataConn.GetListFromDataTable<Model.DeviceData>(dt, retList);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return retList;
        }

        /// <summary>
        /// Returns the RecordName of the row with the highest Id, or "" when the table is empty,
        /// the name is null or a query fails. Passing null makes each ExecuteScalar call open and
        /// dispose its own connection.
        /// </summary>
        public static string GetDeviceDataLastName()
        {
            string ret = "";
            try
            {
                string strSql = "select max(Id) from DeviceData";
                long maxid = DataConn.ExecuteScalarToLong(strSql, null);
                if (maxid > 0)
                {
                    strSql = "select RecordName from DeviceData where Id=" + maxid.ToString();
                    ret = DataConn.ExecuteScalarToString(strSql, null);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return ret;
        }

        /// <summary>
        /// Grouping by RecordName yields one row per distinct name. Only column 0 is read, so the
        /// count goes unused, and a group for null names comes back as an empty string.
        /// </summary>
        public static List<string> GetDeviceDataRecordNameList()
        {
            List<string> ret = new List<string>();
            try
            {
                string strSql = "SELECT RecordName, Count(DeviceData.[RecordName]) AS NumberOfDups FROM DeviceData GROUP BY RecordName";
                DataTable dt = DataConn.GetInfo(strSql);
                foreach (DataRow temp in dt.Rows)
                {
                    ret.Add(temp[0].ToString());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            return ret;
        }
    }
}
