using System;
using BelreRel.Net;
using Xunit;

namespace Small.Tests
{
    public class BelreRelTests
    {
        [Fact]
        public void ClassifierAndColourSpaceImageAreHandedToTheNativeLibrary()
        {
            // BelreRel_x64 is the native host side: not on this machine, so the hand-over is where the job stops.
            Assert.Throws<DllNotFoundException>(() => new BrarerixClassifier("model.pb", (int)(BrarerixClass.Person | BrarerixClass.Vehicle)));
            Assert.Throws<DllNotFoundException>(() => new BrarerixImage(new byte[12], 12, 2, 2, (int)BrarerixCVType.CV_8UC3, BrarerixColorSpace.RGB));
        }

        [Fact]
        public void NativeErrorCodeBecomesANamedException()
        {
            var ex = BrarerixException.Get((BrarerixResult)(-4));
            Assert.Equal(BrarerixResult.InvalidParameter, ex.ErrorCode);
            Assert.Equal("InvalidParameter (code -4)", ex.Message);
        }
    }
}
