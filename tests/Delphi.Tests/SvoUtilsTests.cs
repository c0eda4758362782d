using Borland.Vcl;
using SVODecls;
using Xunit;
using Svo = SVOUtils.Units.SVOUtils;

namespace Delphi.Tests
{
    public class SvoUtilsTests
    {
        // Job: the controller schema version decides extended-grid support, read with a fixed "." separator.
        [Fact]
        public void ExtendedGridNeedsSchema12p6OnAGradeController()
        {
            // "12.81" passes and "12.5" fails. "v12" cannot be read as a number and fails.
            Assert.True(Svo.CYRAREXControllerSchemaVersionSupportsExtendedGrid(TMachineSystemType.mstEarthwork, "12.81"));
            Assert.False(Svo.CYRAREXControllerSchemaVersionSupportsExtendedGrid(TMachineSystemType.mstEarthwork, "12.5"));
            Assert.False(Svo.CYRAREXControllerSchemaVersionSupportsExtendedGrid(TMachineSystemType.mstEarthwork, "v12"));
            // A system that is not a grade controller fails whatever the version.
            Assert.False(Svo.CYRAREXControllerSchemaVersionSupportsExtendedGrid(TMachineSystemType.mstGoogleEarth, "13.0"));
        }

        // Job: the bubble sort orders a list through a comparer of indices.
        [Fact]
        public void BubbleSortOrdersTheList()
        {
            TList list = new TList();
            foreach (int n in new[] { 5, 1, 4, 2, 3 }) list.Add(n);
            // The comparer gets indices into the list, not the items themselves.
            Svo.BubbleSort(list, (i, j) => ((int)list[i]).CompareTo((int)list[j]));
            Assert.Equal(new object[] { 1, 2, 3, 4, 5 }, new object[] { list[0], list[1], list[2], list[3], list[4] });

            // The smallest item first does not make the rest sorted.
            TList rest = new TList();
            foreach (int n in new[] { 1, 3, 2 }) rest.Add(n);
            Svo.BubbleSort(rest, (i, j) => ((int)rest[i]).CompareTo((int)rest[j]));
            Assert.Equal(new object[] { 1, 2, 3 }, new object[] { rest[0], rest[1], rest[2] });
        }

        [Fact]
        public void InterpolationOutsideTheRangeGivesNoValue()
        {
            double y;
            // 2.5 lies a quarter of the way from 0 to 10, so y = 100 + 0.25 × 100 = 125.
            Svo.LinearlyInterpolateValue(0, 10, 2.5, 100, 200, out y);
            Assert.Equal(125, y, 9);
            // 11 lies beyond 10, so y is nullreal.
            Svo.LinearlyInterpolateValue(0, 10, 11, 100, 200, out y);
            Assert.Equal(Pas_DECL.Units.Pas_DECL.nullreal, y);
        }
    }
}
