using System;
using System.Linq;
using Brimeto.Rw.Core.Track.Metadata;
using Brimeto.Rw.Core.Track.Metadata.ChainageData;
using Brimeto.Rw.Core.Track.Metadata.Generic;
using Brimeto.Rw.Core.Track.Metadata.IntervalData;
using Xunit;

namespace Core.Tests
{
    public class TrackMetadataTests
    {
        private static TrackMetadata Sample()
        {
            return new TrackMetadata(
                new ChainageMetadataItemBase[] { new TrackMainPoint(120.0, TrackMainPointClass.Horizontal, TrackMainPointType.UEBEGINN) },
                new IntervalMetadataItemBase[] { new HorizontalTrackElement(100.0, 160.0, HorizontalTrackElementType.Clothoid, 0.0, 500.0) },
                Array.Empty<GenericMetadata>());
        }

        [Fact]
        public void MetadataWrittenAndReadBack_KeepsItsItems()
        {
            TrackMetadata metadata = Sample();
            metadata.StoreInternalStations(new[] { 1.0, 2.0, 3.0 });

            byte[] bytes = TrackMetadata.GetBytes(metadata, 3);
            int end = TrackMetadata.FromBytes(bytes, 0, 3, out TrackMetadata read);

            Assert.Equal(bytes.Length, end);
            Assert.Equal(metadata.ChainageItems, read.ChainageItems);
            Assert.Equal(metadata.IntervalItems, read.IntervalItems);
            Assert.Equal(new[] { 1.0, 2.0, 3.0 }, read.GenericItems.OfType<BSplineExtensionReader>().Single().InformationVector);
        }

        [Fact]
        public void ReversedTrackDirection_MirrorsTheStations()
        {
            TrackMetadata metadata = Sample();

            // A track from local station 0 to 200 turned round: station s becomes 200 - s.
            metadata.SwitchDirectionInfo(0.0, 200.0);

            Assert.Equal(80.0, metadata.ChainageItems.Single().LocalChainage, 9);
            var element = (HorizontalTrackElement)metadata.IntervalItems.Single();
            Assert.Equal(40.0, element.LocalStartChainage, 9);
            Assert.Equal(100.0, element.LocalEndChainage, 9);
            Assert.Equal(-500.0, element.RadiusStart, 9);
        }
    }
}
