// Stand-in for Brimeto.Vce.ParallelComputer.Shared.PcResource of the host application's SDK (its parallel computing interface): the base of an element whose contents the host copies in and out.
namespace Brimeto.Vce.ParallelComputer.Shared
{
    public abstract class PcResource<TDescription> : PcElement<TDescription>
    {
        protected PcResource(TDescription description)
            : base(description)
        {
        }

        public abstract void Write(nint source, int length);

        public abstract void Read(nint destination, int length);
    }
}
