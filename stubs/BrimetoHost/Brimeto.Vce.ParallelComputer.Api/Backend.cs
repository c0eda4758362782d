// Stand-in for Brimeto.Vce.ParallelComputer.Api.Backend of the host application's SDK (its parallel computing interface): a computing backend, used as a service key; it records the video memory its device offers.
namespace Brimeto.Vce.ParallelComputer.Api
{
    public sealed class Backend
    {
        public static readonly Backend DirectComputingShaderDx11 = new Backend("DirectComputingShaderDx11");
        public static readonly Backend SharpDX = new Backend("SharpDX");

        private Backend(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>Bytes of video memory of the device the backend runs on; 0 until a device reported it.</summary>
        public long VideoMemory { get; private set; }

        public void UpdateBackendVideoMemory(long bytes)
        {
            VideoMemory = bytes;
        }

        public override string ToString() => Name;
    }
}
