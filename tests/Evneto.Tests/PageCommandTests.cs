using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Evneto.Tests
{
    public class PageCommandTests
    {
        /// <summary>Each test starts on a new empty drawing (no project page).</summary>
        public PageCommandTests() => Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.Add("acad.dwt");

        [Theory]
        [InlineData("InsertSymbol")]
        [InlineData("ConnectPoint")]
        [InlineData("SenbanAutoSet")]
        public void DrawingCommandsRefuseADrawingThatIsNoPage(string command)
        {
            // The active drawing belongs to no project page: device insertion, wiring and wire
            // numbering stop before they ask anything.
            var before = Host.Transcript.Length;

            var windows = Host.Run(command, w => DialogResult.Cancel, out var error);

            Assert.Null(error);
            Assert.Empty(windows);
            Assert.Contains("このコマンドはページ図面上で動作します。", Host.Transcript.Substring(before));
        }

        [Fact]
        public void AddingACabinetNeedsAPageDrawing()
        {
            var windows = Host.Run("AddCabinet", w => DialogResult.Cancel, out var error);

            // No page is open, so the cabinet dialog does not open.
            Assert.Null(error);
            Assert.Empty(windows);
        }
    }
}
