using System;
using Xunit;

namespace Hoops.Tests
{
    // The README example: a call through HCS reaches the native engine, which is joined up to its host.
    public class HcsTests
    {
        [Fact]
        public void A_segment_drawn_through_HCS_goes_to_the_native_engine()
        {
            Assert.Throws<DllNotFoundException>(() =>
            {
                HCS.Open_Segment("?Picture");
                HCS.Insert_Line(0, 0, 0, 1, 1, 0);
                HCS.Close_Segment();
                HCS.Update_Display();
            });
        }
    }
}
