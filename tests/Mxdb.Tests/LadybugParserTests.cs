using System.Collections.Generic;
using System.IO;
using MXDbSharedCode.SharedCode.Ladybug;
using MXDbSharedCode.SharedCode.Parser;
using Xunit;

namespace Mxdb.Tests
{
    public class LadybugParserTests
    {
        private static string Write(string text)
        {
            // GetTempFileName creates an empty file, which is then overwritten with the given
            // text.
            var path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void SyncFileRowsBecomeImageSyncData()
        {
            // The sync file is separated by semicolons, and its header row names the columns.
            var path = Write("ID;ImageTime;UtcDate;UtcDaySeconds;GpsWeek;GpsWeekSeconds;LeapSec;EvtCount\n" +
                             "1;10.5;2024-03-04 00:00:00;3600.25;2304;90018.25;18;7\n" +
                             "2;10.7;2024-03-04 00:00:00;3600.45;2304;90018.45;18;8\n");
            var result = new CameraParser().Parse(path, Parser.ParseTypeCameraSync);

            Assert.True(result.Success, result.Message);
            var rows = (List<ImageSyncData>)result.Value;
            Assert.Equal(2, rows.Count);
            Assert.Equal(2, rows[1].RawId);
            // RawGpsWeekSeconds is read from the GpsWeekSeconds column.
            Assert.Equal(90018.45, rows[1].RawGpsWeekSeconds);
            Assert.Equal(8, rows[1].RawEventCounter);
        }

        [Fact]
        public void MetaFileRowsBecomeImageMetaData()
        {
            // Unlike the sync file, the meta file is separated by tabs.
            var header = "ID\tImageTimeTag\tExposure(EV)\tShutter(ms)\tGain(dB)\tTemperature(ºC)\tHumidity(%)\tBarometer(kPa)\t" +
                         "Compass_x(uT)\tCompass_y(uT)\tCompass_z(uT)\tAcc_x(g)\tAcc_y(g)\tAcc_z(g)\n";
            var path = Write(header + "4\t90\t0.5\t2.5\t1\t21.5\t40\t101.3\t1\t2\t3\t0.01\t0.02\t0.98\n");
            var result = new CameraParser().Parse(path, Parser.ParseTypeCameraMeta);

            Assert.True(result.Success, result.Message);
            var row = Assert.Single((List<ImageMetaData>)result.Value);
            Assert.Equal(4, row.Id);
            // ImageTimeTag 90 becomes a DateTime 90 seconds after DateTime.MinValue, that is
            // 00:01:30 on 1 January of year 1.
            Assert.Equal(new System.DateTime(1, 1, 1, 0, 1, 30), row.ImageTime);
            Assert.Equal(101.3, row.AirPressure);
            Assert.Equal(0.98, row.AccZ);
        }

        [Fact]
        public void MissingColumnOrParseTypeFails()
        {
            // This header holds only two of the sync columns.
            var path = Write("ID;ImageTime\n1;2\n");
            var missing = new CameraParser().Parse(path, Parser.ParseTypeCameraSync);
            Assert.False(missing.Success);
            // The failure message names UtcDate, which this header lacks.
            Assert.Contains("UtcDate", missing.Message);

            // Any parse type other than the camera ones fails, and the message carries the
            // rejected name.
            var wrongType = new CameraParser().Parse(path, "NAV");
            Assert.False(wrongType.Success);
            Assert.Equal("Invalid parsetype NAV", wrongType.Message);
        }
    }
}
