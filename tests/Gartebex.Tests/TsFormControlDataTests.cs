using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.RawData;
using GARTEBEX.Data.Converter.TSFormControlData.Schemer;
using Xunit;
using TsImport = GARTEBEX.Data.Converter.TSFormControlData.ImportCmd;

namespace Gartebex.Tests
{
    /// <summary>102's TS form-control data importer. Its element and attribute names were hidden strings and are empty in
    /// the code, so no XML element can carry them: the parts under them are not found.</summary>
    public class TsFormControlDataTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "gx102t-" + Guid.NewGuid().ToString("N"));

        public TsFormControlDataTests() => Directory.CreateDirectory(folder);

        public void Dispose()
        {
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        /// <summary>The importer's constructor reads its description from the hidden string table, which is not here: the
        /// tests make the importer without it.</summary>
        private static TsImport NewImporter() => (TsImport)FormatterServices.GetUninitializedObject(typeof(TsImport));

        [Fact]
        public void FormControlDataFileImportsIntoItsRawDataBlock()
        {
            string file = Path.Combine(folder, "road.tsfcd");
            // A TS_FormControlData root with a TSFCD_type attribute is accepted; a RoadGm root is
            // not.
            new XDocument(new XElement("TS_FormControlData", new XAttribute("TSFCD_type", "Ver4"),
                new XElement("ControlPnts", new XElement("ControlPnt", "1 2 3")))).Save(file);
            // Built without running any constructor, so every field set there or by an initializer
            // stays null or zero.
            var importer = NewImporter();
            Assert.True(importer.LooksLikeTSFormControlDataFile(file));

            var project = new Project("TS");
            // The project's block keeps the file's full path even with null as the last argument.
            var block = (RawDataBlock)importer.ReadFile(file, project, null);

            Assert.Equal(file, block.FileProperties.FullName);
            Assert.Empty(block.RelatedObjects);   // no alignment, point or corridor is found under the empty names
        }

        [Fact]
        public void OtherXmlIsNoFormControlData()
        {
            string file = Path.Combine(folder, "other.tsfcd");
            new XDocument(new XElement("RoadGm")).Save(file);
            Assert.False(NewImporter().LooksLikeTSFormControlDataFile(file));
        }

        [Fact]
        public void PointTakesItsCoordinatesFromTheElementText()
        {
            var point = (GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4.Pnt)Pnt.GetSchemer(Pnt.Schemers.Pnt, null);
            // The element text is split into X, Y and Z, and the element's own name plays no part.
            // Only the empty namespace is offered.
            Assert.True(point.SetXElement(new XElement("P", "10.5 20 3"), new List<XNamespace> { XNamespace.None }));
            Assert.Equal(10.5, point.Value.X);
            Assert.Equal(20, point.Value.Y);
            Assert.Equal(3, point.Value.Z);
            // new DateTime(0) equals DateTime.MinValue.
            Assert.Equal(new DateTime(0), point.TimeStamp);   // no attribute under the (hidden) time stamp name
        }

        [Fact]
        public void CrossSectionsOfVersionTwoAndLater()
        {
            Schemer.DlgProgress progress = (name, n, count) => { };
            // A version of "2.1" picks the Ver2 schemer and no version picks Ver4, while
            // ExistingBuildForm is refused for "2.0".
            Assert.IsType<GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver2.XSections>(
                XSections.GetSchemer(XSections.Schemers.XSections, "2.1", progress, progress));
            Assert.IsType<GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4.XSections>(
                XSections.GetSchemer(XSections.Schemers.XSections, null, progress, progress));
            Assert.Throws<InvalidOperationException>(() => XSections.GetSchemer(XSections.Schemers.ExistingBuildForm, "2.0"));
        }

        [Fact]
        public void CrossSectionsFindTheirVerticalThroughTheirParent()
        {
            var sections = (XSections)XSections.GetSchemer(XSections.Schemers.XSections, null);
            // Without a Parent there is nothing to search, so GetVertical throws.
            Assert.Throws<InvalidOperationException>(() => sections.GetVertical());

            var data = new TSFormControlData();
            var road = new GARTEBEX.Data.Converter.RoadGm.Schemer.RoadGm();
            // Two alignments both named A, each holding a vertical named V.
            for (int i = 0; i < 2; i++)
            {
                var alignment = new GARTEBEX.Data.Converter.RoadGm.Schemer.Alignment { Name = "A" };
                alignment.VerticalList.Add(new GARTEBEX.Data.Converter.RoadGm.Schemer.Vertical { Name = "V" });
                road.AlignmentsList.Add(alignment);
            }
            data.RoadGmList.Add(road);
            sections.Parent = data;
            sections.RefAlign = "A";
            sections.RefVertical = "W";
            // A vertical name not found under A gives null, not an exception.
            Assert.Null(sections.GetVertical());
            sections.RefVertical = "V";
            Assert.Throws<FormatException>(() => sections.GetVertical());   // the same vertical twice
        }
    }
}
