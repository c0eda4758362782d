using Borland.Vcl;
using SIGs;
using Xunit;
using Hub = SIGs.Units.SIGs;

namespace Delphi.Tests
{
    public class SignalTests
    {
        /// <summary>
        /// Keeps the last position published to it and counts the calls.
        /// </summary>
        private sealed class Listener : ISIG_Controller, ISIG_Notify_MapViewMousePositionChange
        {
            public int Calls;
            public double X, Y;

            public void SIG_Notify_MapViewMousePositionChange(TSIGMapViewMousePositionChange SIG)
            {
                Calls++;
                X = SIG.X;
                Y = SIG.Y;
            }
        }

        // Job: the special interest groups deliver a published mouse position to each subscriber, not while suspended, and not after unsubscribing.
        [Fact]
        public void AMousePositionReachesSubscribersOnly()
        {
            Listener listener = new Listener();
            // The hub is shared and static. Unsubscribing in finally keeps this listener out of
            // other tests.
            Hub.SpecialInterestGroups.Subscribe(listener);
            try
            {
                Hub.SIGMapViewMousePositionChange.Publish(this, 12.5, -3, TShiftState.ssShift);
                Assert.Equal(1, listener.Calls);
                Assert.Equal(new[] { 12.5, -3.0 }, new[] { listener.X, listener.Y });

                // A publish made while suspended is dropped, not queued, so Resume delivers
                // nothing.
                Hub.SIGMapViewMousePositionChange.Suspend();
                Hub.SIGMapViewMousePositionChange.Publish(this, 1, 1, TShiftState.ssShift);
                Hub.SIGMapViewMousePositionChange.Resume();
                Assert.Equal(1, listener.Calls);
            }
            finally
            {
                Hub.SpecialInterestGroups.UnSubscribe(listener, false);
            }
            // Once unsubscribed, the listener gets nothing.
            Hub.SIGMapViewMousePositionChange.Publish(this, 5, 5, TShiftState.ssShift);
            Assert.Equal(1, listener.Calls);
        }
    }
}
