// Stand-in for Brimeto.Vce.ParallelComputer.Shared.PcElement of the host application's SDK (its parallel computing interface): the base of a backend's element, holding its description.
using Brimeto.Vce.ParallelComputer.Api;

namespace Brimeto.Vce.ParallelComputer.Shared
{
    public abstract class PcElement<TDescription> : IPcElement
    {
        protected PcElement(TDescription description)
        {
            Description = description;
        }

        public TDescription Description { get; }

        public bool IsDisposed { get; private set; }

        public virtual void Dispose()
        {
            IsDisposed = true;
        }
    }
}
