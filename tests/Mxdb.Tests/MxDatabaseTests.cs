using System;
using System.IO;
using System.Linq;
using BRAVIBEX.Database;
using BRAVIBEX.Database.MxDB;
using BRAVIBEX.Database.MxDB.Tables;
using Xunit;
using TriDB = BRAVIBEX.Database.TriDB.Tables;

namespace Mxdb.Tests
{
    public class MxDatabaseTests
    {
        private static (string folder, string name) CreateDatabase()
        {
            // Each call gets a new GUID-named folder, so tests never share a database.
            var folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The schema script MxDB.sql is read from the Config folder beside the database
            // assembly.
            var configFolder = Path.Combine(Path.GetDirectoryName(typeof(MxDBContext).Assembly.Location), "Config");
            using (var helper = new MxDBCreationContextHelper(new MxDBCreationContext(folder, "mission")))
            {
                Assert.True(helper.GenerateDatabase(configFolder, "MxDB.sql"));
            }
            // The database file is named after the mission: mission.mxdb.
            Assert.True(System.IO.File.Exists(Path.Combine(folder, "mission.mxdb")));
            return (folder, "mission");
        }

        [Fact]
        public void TableObjectsAreWrittenAndReadBack()
        {
            var (folder, name) = CreateDatabase();
            using (var service = new SqliteDatabaseServiceForMxDB(new MxDBContext(folder, name)))
            {
                Assert.True(service.Save(new DeviceGroup { Id = 1, Name = "Laser" }));
                // The group is loaded back from the database, so the device refers to the stored
                // row.
                Assert.True(service.Save(new Device { Id = 10, Name = "VUX", Signature = "S-10", DeviceGroup = service.Load<DeviceGroup>(1, true) }));
                Assert.True(service.SaveAll(new[] { new EventType { Id = 300, Name = "RunStarted" }, new EventType { Id = 800, Name = "SensorInformation" } }));
                Assert.True(service.Save(new SystemInformation { Key = "Serial", Value = "0042" }));
                Assert.True(service.Save(new SystemInformation { Key = "Firmware", Value = "3.1" }));
            }

            // A second service on the same context reads only what the first service wrote before
            // it was disposed.
            using (var service = new SqliteDatabaseServiceForMxDB(new MxDBContext(folder, name)))
            {
                var device = Assert.Single(service.LoadAll<Device>());
                Assert.Equal("Laser", device.DeviceGroup.Name);
                // The ids are sorted because the test asserts no load order.
                Assert.Equal(new long[] { 300, 800 }, service.LoadAll<EventType>().Select(t => t.Id).OrderBy(i => i));
                Assert.Equal(new[] { "Firmware", "Serial" }, service.LoadAll<SystemInformation>().Select(s => s.Key).OrderBy(k => k));
            }
        }

        [Fact]
        public void MissingRecordLoadsAsNullAndBulkSaveTakesOnlyEventTypes()
        {
            var (folder, name) = CreateDatabase();
            using (var service = new SqliteDatabaseServiceForMxDB(new MxDBContext(folder, name)))
            {
                Assert.Null(service.Load<Device>(99, false));
                // SaveAll returns false for DeviceGroup, while the same call with EventTypes above
                // returned true.
                Assert.False(service.SaveAll(new[] { new DeviceGroup { Id = 2, Name = "Camera" } }));
                // Deleting a record that was never saved returns false.
                Assert.False(service.Delete(new Device { Id = 99 }));
            }
        }

        [Fact]
        public void NewTriDBRowsGetAnIdPastTheHighestLoadedOne()
        {
            // These objects are made only for their side effect. Setting an id of 500 makes the
            // next default id 501, and this state is shared by all instances of the type.
            new TriDB.Device { Device_ID = 500 };
            Assert.Equal(501, new TriDB.Device().Device_ID);
            new TriDB.Run(false) { Run_ID = 500 };
            // The run made with true takes the next id, 501.
            Assert.Equal(501, new TriDB.Run(true).Run_ID);
            new TriDB.RunDeviceData(false) { RDD_ID = 500 };
            Assert.Equal(501, new TriDB.RunDeviceData(true).RDD_ID);
        }
    }
}
