using System;
using System.IO;
using System.Xml;
using Xunit;

namespace Delphi.Tests
{
    public class ConversionTests
    {
        // Job: svdbcode's bearing/distance calculations on a north-east grid.
        [Fact]
        public void PolarAndRectangularAreInverse()
        {
            double n2 = 0, e2 = 0;
            // Bearing 0 points along north, so a distance of 10 from (100, 200) gives north 110
            // while east stays 200.
            svdbcode.Units.svdbcode.polar_to_rect(100, 200, ref n2, ref e2, 0, 10);
            Assert.Equal(110, n2, 9);
            Assert.Equal(200, e2, 9);

            double brng = 0, dist = 0;
            // A 3-4-5 triangle: the distance is 5, and the bearing is Atan2(3, 4), about 0.6435
            // radians.
            svdbcode.Units.svdbcode.rect_to_polar(0, 0, 4, 3, ref brng, ref dist);
            Assert.Equal(5, dist, 9);
            Assert.Equal(Math.Atan2(3, 4), brng, 9);
        }

        // Job: angconv's bearing text in degrees, minutes and seconds.
        [Fact]
        public void AzimuthBearingIsDegreesMinutesSeconds()
        {
            // The bearing goes in as radians: PI / 2 reads as 90 degrees.
            string text = angconv.Units.angconv.RealToBearingString(Math.PI / 2, Pas_DECL.bearing_display_type.azimuth, Pas_DECL.angle_units_type.degrees, false, 0);
            Assert.Equal("90\u00b000'00\"", text);

            // A south azimuth is counted from south, so north reads as 180 degrees.
            string south = angconv.Units.angconv.RealToBearingString(0, Pas_DECL.bearing_display_type.azimuth, Pas_DECL.angle_units_type.degrees, true, 0);
            Assert.Equal("180\u00b000'00\"", south);
        }

        // Job: TEXTUTIL's packed text format code.
        [Fact]
        public void TextFormatPacksIntoBitFields()
        {
            PlotType.text_format_rec format = new PlotType.text_format_rec
            {
                posn = (PlotType.text_position_type)5,
                Justification = PlotType.text_just_type.centre_just,
                wrap = PlotType.text_wrap_type.word_wrap,
                greek = PlotType.text_greek_type.size_greek
            };
            ushort code = TEXTUTIL.Units.TEXTUTIL.construct_text_format(format);
            Assert.Equal(0x65, code);

            // Starting from a default record means every field checked below comes only from the
            // packed code.
            PlotType.text_format_rec back = default(PlotType.text_format_rec);
            TEXTUTIL.Units.TEXTUTIL.unpack_text_format(code, ref back);
            Assert.Equal(format.posn, back.posn);
            Assert.Equal(format.Justification, back.Justification);
            Assert.Equal(format.wrap, back.wrap);
        }

        // Job: PAS_Str's number scan.
        [Fact]
        public void FirstTwoNumbersAreReadFromText()
        {
            double r1 = 0, r2 = 0;
            // The letters, '=' and ',' are skipped, and the minus sign stays with its number.
            PAS_Str.Units.PAS_Str.StrToReal("X=12.5, Y=-3", ref r1, ref r2);
            Assert.Equal(12.5, r1);
            Assert.Equal(-3, r2);
        }

        // Job: XMLUtils' attributes; strings keep markup characters through the HTML tokens.
        [Fact]
        public void XmlAttributesRoundTrip()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode node = doc.AppendChild(doc.CreateElement("island"));
            // The value holds '<', '&' and quotes. It must come back unchanged.
            XMLUtils.Units.XMLUtils.AddStringAttributeToNode(node, "name", "a<b & \"c\"", false);
            XMLUtils.Units.XMLUtils.AddFloatAttributeToNode(node, "height", 12.25);
            // A nullreal value reads back as the caller's default (-1), not as nullreal.
            XMLUtils.Units.XMLUtils.AddFloatAttributeToNode(node, "missing", Pas_DECL.Units.Pas_DECL.nullreal);

            Assert.Equal("a<b & \"c\"", XMLUtils.Units.XMLUtils.ReadStringAttributeFromNode(node, "name", ""));
            Assert.Equal(12.25, XMLUtils.Units.XMLUtils.ReadFloatAttributeFromNode(node, "height", 0));
            Assert.Equal(-1, XMLUtils.Units.XMLUtils.ReadFloatAttributeFromNode(node, "missing", -1));
        }

        // Job: Utils' display units kept in an .ini file.
        [Fact]
        public void UnitsRoundTripThroughAnIniFile()
        {
            // A GUID in the name keeps parallel runs from sharing a file.
            string path = Path.Combine(Path.GetTempPath(), "delphi-units-" + Guid.NewGuid().ToString("N") + ".ini");
            try
            {
                Utils.TUnits units = new Utils.TUnits { Angle = Utils.TAngleUnit.auRadians, Distance = Utils.TDistanceUnit.duFeet, Grade = Utils.TGradeUnit.guTanAngle };
                Utils.Units.Utils.WriteUnits(new Borland.Vcl.TIniFile(path), "Display", units);

                // A fresh TIniFile reads the values back, so they come from the file and not from
                // the writer object.
                Utils.TUnits read = Utils.Units.Utils.ReadUnits(new Borland.Vcl.TIniFile(path), "Display");
                Assert.Equal(units.Angle, read.Angle);
                Assert.Equal(units.Distance, read.Distance);
                Assert.Equal(units.Grade, read.Grade);

                // A section that is not there gives the defaults.
                Utils.TUnits defaults = Utils.Units.Utils.ReadUnits(new Borland.Vcl.TIniFile(path), "Other");
                // Grade's default is not checked here.
                Assert.Equal(Utils.TAngleUnit.auDMS, defaults.Angle);
                Assert.Equal(Utils.TDistanceUnit.duMetres, defaults.Distance);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
