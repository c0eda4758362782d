using System.IO;
using System.Text;
using System.Xml.Serialization;
using GARTEBEX.UI.Commands.ClientSupport;
using GARTEBEX.ViewModel.Helpers;
using Xunit;

namespace GartebexUI.Tests
{
    /// <summary>084's finished-report standard settings read back from their settings file (given by name, so no defaults
    /// are merged in).</summary>
    public class FinishedReportSettingsTests
    {
        [Fact]
        public void StandardSettingsAreReadBackFromTheirFile()
        {
            // The file is created empty, and the finally block deletes it even when an assertion
            // fails.
            var path = Path.GetTempFileName();
            try
            {
                var setting = new StandardSetting { Name = "Subgrade", Title = "Finished subgrade", MaximumTolerance = 50, MinimumTolerance = -50, IsSlope = true };
                var item = new EarthworkItem { Name = "Embankment", Worktype = "Earthwork", Type = "Fill" };
                // The file is written with the same XmlSerializer type the reader uses, so the
                // read-back checks that each property survives a round trip.
                using (var writer = new StreamWriter(path, false, Encoding.UTF8))
                    new XmlSerializer(typeof(FinishedSurfaceReportSettings)).Serialize(writer, new FinishedSurfaceReportSettings(new[] { setting }, new[] { item }));

                var read = FinishedSurfaceReportSettings.DeserializeSettings(path);

                var back = Assert.Single(read.Settings);
                Assert.Equal("Subgrade", back.Name);
                Assert.Equal("Finished subgrade", back.Title);
                Assert.Equal(50, back.MaximumTolerance);
                Assert.Equal(-50, back.MinimumTolerance);
                Assert.True(back.IsSlope);
                Assert.Equal("Embankment", Assert.Single(read.EarthworkItems).Name);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void AFileOfAnotherKindGivesNoSettings()
        {
            var path = Path.GetTempFileName();
            try
            {
                // This is well-formed XML whose root is not the settings type. The reader gives
                // empty lists for it instead of throwing.
                File.WriteAllText(path, "<Report><Setting Name=\"Subgrade\" /></Report>");

                var read = FinishedSurfaceReportSettings.DeserializeSettings(path);

                Assert.Empty(read.Settings);
                Assert.Empty(read.EarthworkItems);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void StandardSettingsWithoutAnEarthworkItemCompare()
        {
            var first = new StandardSetting { Name = "Subgrade", Title = "Finished subgrade" };
            var second = new StandardSetting(first);
            var withItem = new StandardSetting(first) { EarthworkItem = new EarthworkItem { Name = "Cut" } };

            // Equals compares by value: a copy made by the copy constructor equals its source, and
            // an EarthworkItem on only one side makes the two unequal in both directions.
            Assert.True(first.Equals(second));
            Assert.False(first.Equals(withItem));
            Assert.False(withItem.Equals(first));
            // Two separate EarthworkItem instances with the same name compare equal, so the item
            // is compared by content, not by reference.
            Assert.True(withItem.Equals(new StandardSetting(first) { EarthworkItem = new EarthworkItem { Name = "Cut" } }));
        }
    }
}
