using System.Xml;
using BoundingExtents;
using Fences;
using SVODecls;
using Xunit;

namespace Delphi.Tests
{
    public class FenceTests
    {
        private static TFencePointList Rectangle()
        {
            TFencePointList fence = new TFencePointList();
            // Sets min x, min y, max x, max y, which makes four corners.
            fence.SetExtents(0, 0, 10, 5);
            return fence;
        }

        // Job: a fence set from extents is a closed rectangle that tells which points lie inside it.
        [Fact]
        public void ARectangularFenceHoldsThePointsInsideIt()
        {
            TFencePointList fence = Rectangle();
            Assert.True(fence.IsRectangle);
            Assert.Equal(4, fence.Count());
            Assert.Equal(new[] { 0.0, 0.0, 10.0, 5.0 }, new[] { fence.MinX, fence.MinY, fence.MaxX, fence.MaxY });
            Assert.True(fence.IncludesPoint(5, 2));
            Assert.False(fence.IncludesPoint(11, 2));
        }

        [Fact]
        public void AnExtentCrossingTheFenceWithNoCornerInsideStillIntersects()
        {
            TFencePointList fence = Rectangle();
            // The extent spans x 4 to 6 and y -10 to 20. None of its corners lies inside the
            // fence, and no fence corner lies inside it, so a corner test alone would miss the
            // overlap.
            Assert.True(fence.IntersectsExtent(new T3DBoundingWorldExtent(4, -10, 6, 20, 0, 0)));
            Assert.False(fence.IntersectsExtent(new T3DBoundingWorldExtent(20, 20, 30, 30, 0, 0)));
        }

        // Job: a fence is written to a settings file section and read back from it.
        [Fact]
        public void AFenceSurvivesItsSettingsSection()
        {
            TSerialiseFile file = new TSerialiseFile();
            // An unrelated section comes first, so the reader has to look past it.
            file.AddToken("[OTHER]");
            Rectangle().SerialiseOut(file, new TSerializeOutInfo());
            file.AddToken("[NEXT]");

            TFencePointList read = new TFencePointList();
            read.SerialiseIn(file, new TSerializeInInfo());
            Assert.True(read.IsRectangle);
            Assert.Equal(4, read.Count());
            // Index 2 is the corner opposite the origin.
            Assert.Equal(10.0, read[2].X);
            Assert.Equal(5.0, read[2].Y);
            // Reading consumes the tokens it passes, including the leading section, and stops at
            // the next section header.
            Assert.Equal("[NEXT]", file[0]);

            TFencePointList none = new TFencePointList();
            // A file with no fence section leaves the list empty and throws nothing.
            none.SerialiseIn(new TSerialiseFile(), new TSerializeInInfo());
            Assert.Equal(0, none.Count());
        }

        // Job: a fence is written to XML and read back.
        [Fact]
        public void AFenceSurvivesXml()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement node = doc.CreateElement("Fence");
            doc.AppendChild(node);
            Rectangle().WriteToXML(node);

            TFencePointList read = new TFencePointList();
            Assert.True(read.ReadFromXML(node));
            Assert.Equal(4, read.Count());
            Assert.True(read.IsRectangle);
            Assert.Equal(10.0, read.MaxX);
        }
    }
}
