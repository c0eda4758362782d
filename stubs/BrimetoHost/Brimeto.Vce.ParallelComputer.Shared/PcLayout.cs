// Stand-in for Brimeto.Vce.ParallelComputer.Shared.PcLayout of the host application's SDK (its parallel computing interface): what is bound where: the backend names the slot kind of each element.
using Brimeto.Vce.ParallelComputer.Api;

namespace Brimeto.Vce.ParallelComputer.Shared
{
    public abstract class PcLayout
    {
        protected abstract IPcBindingAlgorithm GetBindingAlgorithm();

        protected abstract IPcBindingMap GetBindingMap(IPcElement element);

        public bool IsBound(IPcAlgorithm algorithm) => GetBindingAlgorithm().IsBound(algorithm);

        public bool IsBound(IPcElement element) => GetBindingMap(element).IsBound(element);

        public void Bind(IPcAlgorithm algorithm) => GetBindingAlgorithm().Bind(algorithm);

        public void Bind(IPcElement element, int slot) => GetBindingMap(element).Bind(element, slot);

        public void Unbind(IPcAlgorithm algorithm) => GetBindingAlgorithm().Unbind(algorithm);

        public void Unbind(IPcElement element) => GetBindingMap(element).Unbind(element);

        public abstract void UnbindAll();
    }
}
