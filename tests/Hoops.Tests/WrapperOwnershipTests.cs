using System;
using Xunit;

namespace Hoops.Tests
{
    // The wrappers' own pointer and ownership rules, which run without the engine.
    public class WrapperOwnershipTests
    {
        [Fact]
        public void A_null_wrapper_reaches_native_code_as_a_zero_pointer()
        {
            Assert.Equal(IntPtr.Zero, HShell.getCPtr(null).Handle);
        }

        [Fact]
        public void A_borrowed_pointer_is_dropped_on_Dispose_without_a_native_delete()
        {
            // Passing false makes the wrapper borrow the pointer, so Dispose only clears it and
            // never calls the engine; that is why this test runs without it.
            var shell = new HShell(new IntPtr(0x1000), false);
            Assert.Equal(new IntPtr(0x1000), HShell.getCPtr(shell).Handle);

            shell.Dispose();
            // A second Dispose on a cleared wrapper does nothing and must not throw.
            shell.Dispose();

            Assert.Equal(IntPtr.Zero, HShell.getCPtr(shell).Handle);
        }

        [Fact]
        public void An_owned_pointer_is_deleted_by_the_engine_once_only()
        {
            var shell = new HShell(new IntPtr(0x1000), false);
            shell.owns_memory(true);

            // Owning the pointer makes Dispose call the native delete, which fails here as
            // DllNotFoundException because the engine library cannot load.
            Assert.Throws<DllNotFoundException>(() => shell.Dispose());
            // Ownership was cleared before the native delete, so a second Dispose only drops the pointer.
            shell.Dispose();

            Assert.Equal(IntPtr.Zero, HShell.getCPtr(shell).Handle);
        }

        [Fact]
        public void HUtility_takes_its_axis_constants_from_the_engine_when_first_used()
        {
            // The static initializer reads the axis constants from the engine, so the first use of
            // the type fails as TypeInitializationException wrapping the load failure.
            var e = Assert.Throws<TypeInitializationException>(() => new HUtility(IntPtr.Zero, false));
            Assert.IsType<DllNotFoundException>(e.InnerException);
        }
    }
}
