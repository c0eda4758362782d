using GARTEBEX.ViewModel.Helpers;
using Xunit;

namespace GartebexUI.Tests
{
    public class MendsH1Tests
    {
        [Fact]
        public void StandardSettingsWithoutAnEarthworkItemCompare()
        {
            var first = new StandardSetting { Name = "Subgrade", Title = "Finished subgrade" };
            var second = new StandardSetting(first);
            var withItem = new StandardSetting(first) { EarthworkItem = new EarthworkItem { Name = "Cut" } };

            Assert.True(first.Equals(second));
            Assert.False(first.Equals(withItem));
            Assert.False(withItem.Equals(first));
            Assert.True(withItem.Equals(new StandardSetting(first) { EarthworkItem = new EarthworkItem { Name = "Cut" } }));
        }
    }
}
