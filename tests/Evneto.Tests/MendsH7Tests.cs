using System.Data;
using System.Linq;
using EVNETO.Report;
using EVNETO.Report.Editor;
using Xunit;

namespace Evneto.Tests
{
    /// <summary>Windows and report editing the mends of issue 41 (H7) put right.</summary>
    public class MendsH7Tests
    {
        [Fact]
        public void TheScaleCheckRefusesTextThatIsNoNumber()
        {
            // The wizard checks the scale boxes on every keystroke (the check is internal to the part).
            var check = Host.Part.GetType("EVNETO.ProjectObject.ProjectSimpleCreator").GetMethod("CheckInputScale");
            bool Check(string numerator, string denominator) => (bool)check.Invoke(null, new object[] { null, numerator, denominator, true });

            Assert.True(Check("1", "50"));
            Assert.False(Check("1", "5a"));
            Assert.False(Check("x", "50"));
        }

        /// <summary>One page of a report set, with the rows its editor holds.</summary>
        private class Page : IReportEditor
        {
            public DataTable Report { get; }
            public Page(params string[] names)
            {
                Report = new DataTable();
                Report.Columns.Add("NO");
                Report.Columns.Add("NAME");
                foreach (var name in names) Report.Rows.Add(null, name);
                Report.AcceptChanges();
            }
            public DataTable Parse() => Report;
        }

        [Fact]
        public void AReportSetJoinsItsPagesWithoutTheRowsDeletedOnTheFirst()
        {
            var first = new Page("K1", "K2", "K3");
            first.Report.Rows[1].Delete();
            var set = new ReportSetEditor(new[] { first, new Page("K4") });

            var table = set.Parse();

            Assert.Equal(new[] { "1:K1", "2:K3", "3:K4" }, table.Rows.Cast<DataRow>().Select(r => r["NO"] + ":" + r["NAME"]));
        }
    }
}
