using System;
using Borland.Vcl;
using ChainedWindowProcMgr;
using mapctrls;
using Xunit;

namespace Delphi.Tests
{
    public class MapDisplayTests
    {
        /// <summary>
        /// Counts passes. Each pass asks for one more refresh while RequestsDuringPass is above
        /// zero, and the count drops on every pass.
        /// </summary>
        private sealed class CountingDisplayer : TMapDisplayBase
        {
            public int Passes;
            public int RequestsDuringPass;

            public CountingDisplayer() : base(null) { }

            public override void Refresh()
            {
                Passes++;
                if (RequestsDuringPass-- > 0) RequestRefresh();
            }
        }

        // Job: a map displayer redraws only with a surface, and a redraw asked for during a pass runs as one more pass.
        [Fact]
        public void ARefreshAskedForDuringAPassRunsOnceMore()
        {
            CountingDisplayer displayer = new CountingDisplayer();
            // With no MapView set, Paint runs no pass.
            displayer.Paint();
            Assert.Equal(0, displayer.Passes);

            displayer.MapView = new TMapSurface(null);
            displayer.RequestsDuringPass = 1;
            displayer.Paint();
            // One request made during the first pass gives exactly one more pass, and refreshing
            // has ended by the time Paint returns.
            Assert.Equal(2, displayer.Passes);
            Assert.False(displayer.Refreshing());
        }

        /// <summary>
        /// A concrete control, so that it has a WindowProc to chain.
        /// </summary>
        private sealed class Probe : TWinControl { }

        // Job: a window-procedure chain sees each message before the control's own procedure, and unchaining restores that one.
        [Fact]
        public void AChainedProcedureSeesMessagesUntilUnchained()
        {
            Probe control = new Probe();
            TWndMethod original = control.WindowProc;
            int seen = 0;
            TChainedWindowProcMgr manager = new TChainedWindowProcMgr(null);
            manager.Chain(control, (ref TMessage m) => seen++);
            Assert.True(manager.ManagingChain());

            TMessage message = new TMessage { Msg = 0x400 };
            control.WindowProc(ref message);
            Assert.Equal(1, seen);
            // Chaining again while a chain is active throws.
            Assert.Throws<EInvalidOperation>(() => manager.Chain(control, (ref TMessage m) => { }));

            manager.Unchain();
            Assert.False(manager.ManagingChain());
            // Unchaining puts back the same procedure the control had before.
            Assert.Equal((Borland.Delphi.TMethod)(Delegate)original, (Borland.Delphi.TMethod)(Delegate)control.WindowProc);
            control.WindowProc(ref message);
            // The count stays 1 after unchaining.
            Assert.Equal(1, seen);
        }
    }
}
