/*
 * Checks DataClass persistence through DataSave and DataConn against a fresh database for each
 * test. The tests run under the de-DE locale, whose decimal separator is a comma, so they also
 * check that fractional values survive saving and reading. The helper Scale builds a scale with
 * one row in each child table, so round trips can check every table. Names containing an
 * apostrophe are used throughout to check that text is quoted correctly in the stored SQL.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DataClass;
using DataClass.Model;
using Xunit;

namespace DataTransferTests
{
    public class DataClassTests : IDisposable
    {
        /// <summary>
        /// This is captured before the constructor changes the culture, so Dispose can put back the
        /// culture the runner had. xUnit makes a new instance for each test, so this pair runs
        /// around every test.
        /// </summary>
        private readonly CultureInfo m_Culture = CultureInfo.CurrentCulture;

        public DataClassTests()
        {
            // A locale with a comma decimal separator, so fractional values must still save.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            // Because each test starts from a fresh database, the counts and Single() calls below
            // see only that test's rows.
            TestDb.Fresh();
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = m_Culture;
        }

        private static ScaleInfo Scale(string name, short isSystem)
        {
            // The other ScaleInfo fields keep their defaults. The child rows use distinct values
            // (5, 7, 9 and 2.5) so each can be told apart after reading back.
            ScaleInfo si = new ScaleInfo { ScaleName = name, IsSystem = isSystem, ScaleUnit = 1, RefractiveIndexL = 0, RefractiveIndexR = 6300, ScaleR = 900 };
            si.RefractiveTable.Add(new RefractiveTable { Scale = 5 });
            si.ScaleTemperatureLookUpTable.Add(new ScaleTemperatureLookUpTable { TemperatureLookUp = 7 });
            si.ScaleTemperatureTable.Add(new ScaleTemperatureTable { Temperature = 9 });
            si.ScaleUserData.Add(new ScaleUserData { RefractiveIndex = 1.5, Scale = 2.5 });
            return si;
        }

        [Fact]
        public void TestConnectUpgradesOnce()
        {
            Assert.Equal("1", DataConn.ExecuteScalarToString("select datavalue from sys_Parameter where dataname='DbVersion'", null));
            ScaleInfo si = Scale("Brix", 0);
            si.sort = 5;
            si.ver = 7;
            Assert.True(DataSave.UpdateScaleInfo(si));
            // TestConnect is called on a database that already has a scale. The checks that follow
            // require that sort and ver keep their values and that there is still exactly one
            // DbVersion row.
            Assert.True(DataConn.TestConnect());
            ScaleInfo back = DataSave.GetScaleInfo(-1).Single();
            Assert.Equal(5, back.sort);
            Assert.Equal(7, back.ver);
            Assert.Equal(1, DataConn.ExecuteScalarToLong("select count(*) from sys_Parameter where dataname='DbVersion'", null));
        }

        [Fact]
        public void ScalesInsertUpdateDuplicateListDisplayDelete()
        {
            ScaleInfo user = Scale("O'Brien", 0);
            Assert.True(DataSave.UpdateScaleInfo(user));
            // Inserting assigns the new row's ID back to the object.
            Assert.True(user.ID > 0);
            ScaleInfo system = Scale("Sugar", 1);
            Assert.True(DataSave.UpdateScaleInfo(system));

            user.ScalePoint = 2;
            user.RefractiveTable = new List<RefractiveTable> { new RefractiveTable { Scale = 11 }, new RefractiveTable { Scale = 12 } };
            Assert.True(DataSave.UpdateScaleInfo(user));

            ScaleInfo dup = Scale("O'Brien", 0);
            Assert.False(DataSave.UpdateScaleInfo(dup));
            Assert.Equal(user.ID, dup.ID);

            List<ScaleInfo> all = DataSave.GetScaleInfo(-1);
            // Sugar is expected first, even though O'Brien was inserted first.
            Assert.Equal(new[] { "Sugar", "O'Brien" }, all.Select(s => s.ScaleName));
            ScaleInfo back = all[1];
            Assert.Equal(2, back.ScalePoint);
            Assert.Equal(1, back.ScaleUnit);
            Assert.Equal(new[] { 11, 12 }, back.RefractiveTable.Select(r => r.Scale));
            Assert.Equal(7, back.ScaleTemperatureLookUpTable.Single().TemperatureLookUp);
            Assert.Equal(9, back.ScaleTemperatureTable.Single().Temperature);
            Assert.Equal(2.5, back.ScaleUserData.Single().Scale);

            // After Sugar's Display is set to 0, GetScaleInfo(1) returns only O'Brien, while -1
            // returns every scale.
            Assert.True(DataSave.UpdateScaleInfoDisplay(system.ID, 0));
            Assert.Equal("O'Brien", DataSave.GetScaleInfo(1).Single().ScaleName);
            Assert.True(DataSave.DeleteScaleInfo(user.ID));
            Assert.Equal("Sugar", DataSave.GetScaleInfo(-1).Single().ScaleName);

            // A scale whose temperature table is missing, as in JSON without that member, is not
            // reported as saved.
            ScaleInfo partial = Scale("Partial", 0);
            partial.ScaleTemperatureTable = null;
            // A null child list must make the save report false rather than store the scale
            // without that table.
            Assert.False(DataSave.UpdateScaleInfo(partial));
        }

        [Fact]
        public void CategoriesUpsertByName()
        {
            Assert.True(DataSave.UpdateScaleCategory("Fruit", "1,2"));
            Assert.True(DataSave.UpdateScaleCategory("Fruit", "3"));
            Assert.True(DataSave.UpdateScaleCategory("Wine", ""));
            List<ScaleCategory> list = DataSave.GetScaleCategory();
            Assert.Equal(new[] { "Fruit:3", "Wine:" }, list.Select(c => c.CategoryName + ":" + c.ItemIds));
            Assert.True(DataSave.DeleteScaleCategory("Fruit"));
            Assert.Equal("Wine", DataSave.GetScaleCategory().Single().CategoryName);
        }

        [Fact]
        public void ReadingsStoreFilterAndDelete()
        {
            DeviceData a = new DeviceData { DeviceID = "SN1", RecordName = "Juice", Temperature = 20.5, RefractiveIndex = 1.3456, LogTime = "2026-01-01 10:00:00" };
            DeviceData b = new DeviceData { DeviceID = "SN1", RecordName = "O'Brien", Temperature = 30, RefractiveIndex = 1.34, LogTime = "2026-02-01 10:00:00" };
            Assert.True(DataSave.UpdateDeviceData(a));
            Assert.True(DataSave.UpdateDeviceData(b));
            // The last name is that of the reading saved most recently.
            Assert.Equal("O'Brien", DataSave.GetDeviceDataLastName());
            Assert.Equal(new[] { "Juice", "O'Brien" }, DataSave.GetDeviceDataRecordNameList().OrderBy(s => s));

            // An empty name, a temperature range of -100 to 1000 and empty times select
            // everything. Results come newest first, so b comes before a.
            List<DeviceData> all = DataSave.GetDeviceData("", -100, 1000, "", "");
            Assert.Equal(new[] { "O'Brien", "Juice" }, all.Select(d => d.RecordName));
            // 1.3456 must come back unchanged under the comma-decimal locale.
            Assert.Equal(1.3456, all[1].RefractiveIndex);
            // The name filter matches a substring, and "Bri" also checks matching text that
            // contains an apostrophe.
            Assert.Equal("Juice", DataSave.GetDeviceData("uic", -100, 1000, "", "").Single().RecordName);
            Assert.Equal("O'Brien", DataSave.GetDeviceData("Bri", -100, 1000, "", "").Single().RecordName);
            // The lower bound is inclusive, since 20.5 matches, and 30 falls outside the upper
            // bound of 25.
            Assert.Equal("Juice", DataSave.GetDeviceData("", 20.5, 25, "", "").Single().RecordName);
            // Only b's time falls inside the window.
            Assert.Equal("O'Brien", DataSave.GetDeviceData("", -100, 1000, "2026-01-15 00:00:00", "2026-03-01 00:00:00").Single().RecordName);

            DeviceData juice = all[1];
            juice.Temperature = 22;
            // Saving a reading that already has an ID overwrites it, so the next query still finds
            // a single Juice row.
            Assert.True(DataSave.UpdateDeviceData(juice));
            Assert.Equal(22, DataSave.GetDeviceData("Juice", -100, 1000, "", "").Single().Temperature);
            Assert.True(DataSave.DeleteDeviceData(juice.ID));
            Assert.Equal("O'Brien", DataSave.GetDeviceData("", -100, 1000, "", "").Single().RecordName);
        }

        [Fact]
        public void CelsiusSettingDefaultsAndPersists()
        {
            // On a fresh database the setting reads true and is stored as "1". Assigning false
            // writes "0" straight to the table.
            Assert.True(sys_Parameter.bUseSheshidu);
            Assert.Equal("1", DataConn.ExecuteScalarToString("select datavalue from sys_Parameter where dataname='bUseSheshidu'", null));
            sys_Parameter.bUseSheshidu = false;
            Assert.Equal("0", DataConn.ExecuteScalarToString("select datavalue from sys_Parameter where dataname='bUseSheshidu'", null));
        }

        [Fact]
        public void GetObjectInfoMapsFirstRow()
        {
            DataSave.UpdateDeviceData(new DeviceData { DeviceID = "SN9", RecordName = "First", Temperature = 21.5 });
            // The second reading has no temperature, and the query orders by Id, so the first row
            // mapped must be "First" with 21.5.
            DataSave.UpdateDeviceData(new DeviceData { DeviceID = "SN9", RecordName = "Second" });
            DeviceData d = DataConn.GetObjectInfo<DeviceData>("select * from DeviceData order by Id");
            Assert.Equal("First", d.RecordName);
            Assert.Equal(21.5, d.Temperature);
            // A query with no rows gives null rather than an empty object.
            Assert.Null(DataConn.GetObjectInfo<DeviceData>("select * from DeviceData where Id < 0"));
        }
    }
}
