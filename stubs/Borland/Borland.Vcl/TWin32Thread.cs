// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the Windows form of TThread that applications derive their threads from.
namespace Borland.Vcl
{
    public abstract class TWin32Thread : TThread
    {
        protected TWin32Thread(bool createSuspended) : base(createSuspended) { }

        /// <summary>The class reference of TWin32Thread.</summary>
        public class __n060c5f18fe994ff83c1f55fa : TThread.__n91075248e8f09c5a3bfe1d5a
        {
            public static new __n060c5f18fe994ff83c1f55fa __nb235c1e93c71e7796b98d39c = new __n060c5f18fe994ff83c1f55fa();

            public __n060c5f18fe994ff83c1f55fa() { FInstanceTypeHandle = typeof(TWin32Thread).TypeHandle; }
        }
    }
}
