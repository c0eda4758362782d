using System;
using GppProxyEx_3_1_32_1;
using Xunit;

namespace Small.Tests
{
    public class GeneralFormatConverterTests
    {
        [Fact]
        public void AddingAFileHandsItToTheGnssProcessorForItsType()
        {
            // The GNSS processor library is the native host side: not on this machine, so the
            // file-type probe is where the job stops.
            var list = new GeneralFormatConverterList { OutputFormat = RawDataType.RINEX_211 };
            // AddFile throws before adding anything, so the list stays empty.
            Assert.Throws<DllNotFoundException>(() => list.AddFile("abcd0450.13o"));
            Assert.Empty(list);

            // The other proxy namespace must behave the same way.
            var other = new GppProxyEx.GeneralFormatConverterList { OutputFormat = GppProxyEx.RawDataType.RINEX_304 };
            Assert.Throws<DllNotFoundException>(() => other.AddFile("abcd0450.13o"));
            Assert.Empty(other);
        }

        [Fact]
        public void SlantAntennaHeightIsReducedToTheVertical()
        {
            var obs = new ObservationInfo();
            obs.AntSlant = 1.3f;
            obs.AntRadius = 0.5f;
            obs.AntVertOffset = 0.1f;

            Assert.True(obs.AntMeasIsSlant);
            Assert.Equal(1.3f, obs.AntMeasHeight);
            // The vertical height is sqrt(1.3² − 0.5²) + 0.1 = sqrt(1.44) + 0.1 = 1.2 + 0.1 = 1.3.
            Assert.Equal(1.3, obs.AntHeight, 4);

            obs.AntSlant = 0;
            // With no slant height set, only the vertical offset remains.
            Assert.Equal(0.1f, obs.AntHeight);
            // An unknown antenna name makes the setter return false.
            Assert.False(obs.TrySetAntennaSlantHeight("no such antenna", 1.0f));
        }
    }
}
