using System;
using System.IO;
using Brimeto.Core.CSD;
using Brimeto.Core.Gdtic;
using Xunit;
using CS = CoordinateSystem.Units.CoordinateSystem;
using CSUtils = CoordinateSystemUtils.Units.CoordinateSystemUtils;

namespace Delphi.Tests
{
    public class CoordinateSystemTests
    {
        /// <summary>
        /// Angles are in radians: the central meridian is 9 degrees. Tests that need a geoid or
        /// area limits set them on the returned zone.
        /// </summary>
        private static ZoneRecordClass Zone()
        {
            ZoneRecordClass zone = new ZoneRecordClass();
            zone.Name = "Test zone";
            zone.Parameters.Set("CentralMeridian", 9 * Math.PI / 180);
            zone.Parameters.Set("ScaleFactor", 0.9996);
            zone.Parameters.Set("FalseEasting", 500000.0);
            zone.Parameters.Set("FalseNorthing", 0.0);
            zone.Datum = new DatumRecordClass();
            return zone;
        }

        /// <summary>
        /// Writes a record's CSIB bytes to a unique temp file. The caller deletes it.
        /// </summary>
        private static string WriteBlock(IRecord record)
        {
            string path = Path.Combine(Path.GetTempPath(), "delphi-cs-" + Guid.NewGuid().ToString("N") + ".csib");
            // Write returns an object, so it is cast to byte[] before saving.
            File.WriteAllBytes(path, (byte[])new CSIBGeneratorClass().Write(record, null, null));
            return path;
        }

        // Job: a coordinate-system block file is read and asked for its geoid.
        [Fact]
        public void TheGeoidOfABlockFileIsFound()
        {
            ZoneRecordClass zone = Zone();
            ConstantSeparationGeoidRecordClass geoid = new ConstantSeparationGeoidRecordClass();
            geoid.Name = "CS0";
            zone.Geoid = geoid;
            string withGeoid = WriteBlock(zone);
            string without = WriteBlock(Zone());
            try
            {
                Assert.True(CS.CSIBHasGeoid(withGeoid));
                Assert.Equal("CS0", CS.GetCSIBGeoidName(withGeoid));
                Assert.False(CS.CSIBHasGeoid(without));
                // A block with no geoid gives an empty name, not null.
                Assert.Equal("", CS.GetCSIBGeoidName(without));
            }
            finally
            {
                File.Delete(withGeoid);
                File.Delete(without);
            }
        }

        // Job: a site's grid extents are turned into WGS84 latitudes and longitudes, centre and corners checked in range.
        [Fact]
        public void GridExtentsAreConvertedAndCheckedAgainstTheZoneArea()
        {
            ZoneRecordClass zone = Zone();
            // The conversion checks results against these bounds: latitude 40 to 60 degrees and
            // longitude 6 to 12 degrees, all in radians.
            zone.IsValid = true;
            zone.MinimumLatitude = 40 * Math.PI / 180;
            zone.MaximumLatitude = 60 * Math.PI / 180;
            zone.MinimumLongitude = 6 * Math.PI / 180;
            zone.MaximumLongitude = 12 * Math.PI / 180;
            CoordinateTransformerClass transformer = new CoordinateTransformerClass();
            object record;
            // The record from LoadCSIB is not used. Only the transformer's state matters.
            Assert.Equal(CSIBErrorCodes.csibOK, transformer.LoadCSIB(new CSIBGeneratorClass().Write(zone, null, null), out record));

            double cLat = 0, cLong = 0, cH = 0, maxLat = 0, maxLong = 0, maxH = 0, minLat = 0, minLong = 0, minH = 0, tlN = 0, tlE = 0, tlH = 0, brN = 0, brE = 0, brH = 0;
            // The eastings 501000 and 499000 centre on 500000, the false easting, so the centre
            // falls on the 9 degree meridian. The northings put it near 50 degrees north.
            Assert.True(CS.convertToWGS84(501000, 499000, 5540000, 5538000, 100, transformer, ref cLat, ref cLong, ref cH, ref maxLat, ref maxLong, ref maxH,
                ref minLat, ref minLong, ref minH, ref tlN, ref tlE, ref tlH, ref brN, ref brE, ref brH, ""));
            // Latitude is checked within a tenth of a degree, and longitude to six places.
            Assert.InRange(cLat * 180 / Math.PI, 49.9, 50.1);
            Assert.Equal(9.0, cLong * 180 / Math.PI, 6);
            Assert.True(minLat < cLat && cLat < maxLat);

            // A site beyond the zone's area (here 20 degrees east of its meridian) is refused.
            Assert.False(CS.convertToWGS84(2000000, 1998000, 5540000, 5538000, 100, transformer, ref cLat, ref cLong, ref cH, ref maxLat, ref maxLong, ref maxH,
                ref minLat, ref minLong, ref minH, ref tlN, ref tlE, ref tlH, ref brN, ref brE, ref brH, ""));
        }

        // Job: zone parameters are read and set by name through the utilities.
        [Fact]
        public void ZoneParametersAreReadAndSetByName()
        {
            ZoneRecordClass zone = Zone();
            double scale = 0;
            // The lower-case "scalefactor" still finds "ScaleFactor", so the lookup ignores case.
            Assert.True(CSUtils.GetDoubleParameter(zone.Parameters, "scalefactor", ref scale));
            Assert.Equal(0.9996, scale);
            double newScale = 1.0;
            Assert.True(CSUtils.SetZoneParameter(zone.Parameters, "ScaleFactor", ref newScale));
            Assert.Equal(1.0, zone.Parameters.GetDouble("ScaleFactor", 0));
            // An unknown name returns false.
            Assert.False(CSUtils.GetDoubleParameter(zone.Parameters, "NoSuchParameter", ref scale));
        }

        /// <summary>
        /// A site takes its south-azimuth flag from its zone. A record that is neither a site nor a
        /// zone gives false.
        /// </summary>
        [Fact]
        public void ASitesSouthAzimuthComesFromItsZone()
        {
            ZoneRecordClass zone = Zone();
            zone.IsSouthAzimuth = true;
            ZoneBasedSiteRecordClass site = new ZoneBasedSiteRecordClass();
            site.Zone = zone;
            Assert.True(CSUtils.IsSouthAzimuth(site));
            Assert.True(CSUtils.IsSouthAzimuth(zone));
            Assert.False(CSUtils.IsSouthAzimuth(new ConstantSeparationGeoidRecordClass()));
        }
    }
}
