using System;
using System.Globalization;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Gem;
using Brimeto.Vce.UI.Converters;
using Xunit;

namespace SdkCommands.Tests
{
    // 074's value converters as a binding calls them.
    public class ConvertersTests
    {
        [Fact]
        public void SurfaceClassificationIsShownAndReadBackByItsDescription()
        {
            var converter = new SurfaceClassificationConverter();

            // The enum value is shown as its short description.
            var shown = converter.Convert(SurfaceClassification.Design, typeof(string), null, CultureInfo.InvariantCulture);

            Assert.Equal(Model3D.SurfaceClassificationShortDescription(SurfaceClassification.Design), shown);
            Assert.Equal(SurfaceClassification.Design, converter.ConvertBack(shown, typeof(SurfaceClassification), null, CultureInfo.InvariantCulture));
            // A value that is not a SurfaceClassification shows as Normal's description rather
            // than failing.
            Assert.Equal(Model3D.SurfaceClassificationShortDescription(SurfaceClassification.Normal), converter.Convert("not a classification", typeof(string), null, CultureInfo.InvariantCulture));
        }

        [Fact]
        public void AnUnknownSurfaceClassificationTextIsRefused()
        {
            var converter = new SurfaceClassificationConverter();

            // Text that names no classification throws instead of falling back to Normal.
            Assert.Throws<InvalidOperationException>(() => converter.ConvertFrom(null, CultureInfo.InvariantCulture, "Swamp"));
        }

        [Fact]
        public void AThicknessThatIsNotANumberReadsAsInvalidInput()
        {
            var converter = new ThicknessConverter();

            // Text that does not parse comes back as the text "Invalid Input", not as an
            // exception.
            Assert.Equal("Invalid Input", converter.ConvertBack("thick", typeof(double), new Project(), CultureInfo.InvariantCulture));
            // Text that parses comes back as the same text, not as a double.
            Assert.Equal("0.25", converter.ConvertBack("0.25", typeof(double), null, CultureInfo.InvariantCulture));
        }
    }
}
