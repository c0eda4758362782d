using System.Collections.Generic;
using Brimeto.Vis.Model;
using Brimeto.Vis.UI.PdfCommands;
using Xunit;

namespace Vis.Tests
{
    /// <summary>063: the page ranges typed when importing PDF sheets.</summary>
    public class PdfPageRangeTests
    {
        [Fact]
        public void PageRangesGiveEachPageOnceInTypedOrderAndReverseRangeIsRejected()
        {
            // "1, 3-5, 4, 9-10" of a 10-page document: 1, then 3 4 5, 4 again is skipped, then 9 10.
            List<int> oPages;
            CResult oResult = CSourceSheetGallery.ParsePageRanges("1, 3-5, 4, 9-10", 10, out oPages);
            Assert.True(oResult.Succeeded());
            Assert.Equal(new List<int> { 1, 3, 4, 5, 9, 10 }, oPages);

            // The range typed backwards: the end page comes before the start page.
            oResult = CSourceSheetGallery.ParsePageRanges("2, 7-5", 10, out oPages);
            Assert.True(oResult.Failed());
            Assert.Equal((long)WINERROR.INVALID_PARAMETER, oResult.m_nError);
            Assert.False(string.IsNullOrEmpty(oResult.m_sError));
        }
    }
}
