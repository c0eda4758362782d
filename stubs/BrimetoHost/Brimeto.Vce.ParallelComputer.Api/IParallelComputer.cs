// Stand-in for Brimeto.Vce.ParallelComputer.Api.IParallelComputer of the host application's SDK (its parallel computing interface): a device that runs compute programs on bound elements.
using System;

namespace Brimeto.Vce.ParallelComputer.Api
{
    public interface IParallelComputer : IDisposable
    {
        Backend Backend { get; }
        IPcAlgorithm CreateAlgorithm(IPcAlgorithmDescription desc);
        IPcBuffer<T> CreateBuffer<T>(IPcBufferDescription<T> desc) where T : struct;
        IPcReadWriteTexture2D<T> CreateReadWriteTexture2D<T>(IPcReadWriteTexture2DDescription<T> desc) where T : struct;
        IPcTexture2D CreateTexture2D(IPcTexture2DDescription desc);
        IPcTexture2DArray CreateTexture2DArray(IPcTexture2DArrayDescription desc);
        IPcSampler CreateSampler(IPcSamplerDescription desc);
        void Destroy(IPcAlgorithm alg);
        void Destroy(IPcElement elem);
        void Bind(IPcAlgorithm alg);
        void Bind(IPcElement elem, int slot);
        void Unbind(IPcAlgorithm alg);
        void Unbind(IPcElement elem);
        void UnbindAll();
        void Launch(uint groupsX, uint groupsY, uint groupsZ);
    }
}
