// Stand-in for Brimeto.Vce.ParallelComputer.Shared.PcBindingAlgorithm of the host application's SDK (its parallel computing interface): the slot of the bound program; unbinding calls the backend's clear action.
using System;
using Brimeto.Vce.ParallelComputer.Api;

namespace Brimeto.Vce.ParallelComputer.Shared
{
    public class PcBindingAlgorithm<T> : IPcBindingAlgorithm<T> where T : class, IPcAlgorithm
    {
        private readonly Action clear;

        public PcBindingAlgorithm(Action clear)
        {
            this.clear = clear;
        }

        public T BoundAlgorithm { get; private set; }

        public bool IsBound(IPcAlgorithm algorithm) => algorithm != null && ReferenceEquals(BoundAlgorithm, algorithm);

        public void Bind(IPcAlgorithm algorithm)
        {
            if (!(algorithm is T typed))
                throw new ArgumentException("The program does not belong to this backend.", nameof(algorithm));
            BoundAlgorithm = typed;
        }

        public void Unbind(IPcAlgorithm algorithm)
        {
            if (!IsBound(algorithm))
                throw new ArgumentException("The program is not bound.", nameof(algorithm));
            BoundAlgorithm = null;
            clear();
        }
    }
}
