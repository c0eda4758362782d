using System;
using System.Runtime.InteropServices;
using Teigha.Arc;
using Teigha.Civil;
using Teigha.Core;
using Teigha.Visualize;
using Xunit;

namespace Teigha.Tests
{
    // The native Teigha libraries are not on this machine: every call that crosses into them ends in
    // DllNotFoundException, which is where these jobs are joined up to their host.
    public class WrapperTests
    {
        [Fact]
        public void CastHandsTheObjectToTheNativeLibrary()
        {
            // Even a null argument is handed to the native library, so the missing library shows
            // before any managed check.
            Assert.Throws<DllNotFoundException>(() => AECCDbCogoPoint.cast(null));
        }

        [Fact]
        public void CreatingAVisualizeObjectCallsTheNativeLibrary()
        {
            Assert.Throws<DllNotFoundException>(() => new OdTvMaterialDef());
        }

        [Fact]
        public void GetCPtrOfANullWrapperIsAZeroHandle()
        {
            // For a null wrapper, getCPtr stays in managed code and gives a zero handle without
            // loading the library.
            Assert.Equal(IntPtr.Zero, AECCDbCogoPoint.getCPtr(null).Handle);
            Assert.Equal(IntPtr.Zero, AECDbWall.getCPtr(null).Handle);
            Assert.Equal(IntPtr.Zero, OdTvMaterialDef.getCPtr(null).Handle);
        }

        [Fact]
        public void DisposingANonOwningWrapperLeavesTheNativeObjectAndClearsTheHandle()
        {
            // false makes the wrapper non-owning, so Dispose makes no native call; it only clears
            // the handle.
            var data = new ModifierData(new IntPtr(0x1000), false);
            data.Dispose();
            Assert.Equal(IntPtr.Zero, ModifierData.getCPtr(data).Handle);
        }

        [Fact]
        public void DisposingAnOwningWrapperDeletesOnceEvenWhenTheDeleteFails()
        {
            // true makes the wrapper owning, so its first Dispose calls the native delete and
            // throws here.
            var data = new ModifierData(new IntPtr(0x1000), true);
            Assert.Throws<DllNotFoundException>(() => data.Dispose());
            // Ownership was given up before the native delete, so a second Dispose deletes nothing.
            data.Dispose();
            Assert.Equal(IntPtr.Zero, ModifierData.getCPtr(data).Handle);
        }

        [Fact]
        public void CopyToChecksItsArgumentsBeforeReadingTheNativeArray()
        {
            // This wrapper is non-owning, so leaving the using block makes no native call.
            using (var points = new OdGePoint3dVecArray(new IntPtr(0x1000), false))
            {
                // Each bad argument must throw its argument exception. Reaching the native array
                // would throw DllNotFoundException instead.
                Assert.Throws<ArgumentNullException>(() => points.CopyTo(0, null, 0, 0));
                // Negative indexes and a negative count are each refused on their own.
                Assert.Throws<ArgumentOutOfRangeException>(() => points.CopyTo(-1, new OdGePoint3d[1], 0, 0));
                Assert.Throws<ArgumentOutOfRangeException>(() => points.CopyTo(0, new OdGePoint3d[1], -1, 0));
                Assert.Throws<ArgumentOutOfRangeException>(() => points.CopyTo(0, new OdGePoint3d[1], 0, -1));
            }
        }
    }
}
