using Autofac;
using Brimeto.Vce.ParallelComputer.Api;
using Brimeto.Vce.ParallelComputer.SharpDX;
using SharpDX.Direct3D11;
using Xunit;

namespace Import2.Tests
{
    // 014: the part registers its Direct3D computer with the host's container under the SharpDX backend key. Creating the
    // computer needs a Direct3D 11 adapter, which this machine does not have.
    public class ParallelComputerTests
    {
        [Fact]
        public void TheInjectorRegistersTheComputerUnderTheSharpDXBackend()
        {
            var builder = new ContainerBuilder();

            new DependencyInjector().Inject(builder, null);

            using (var container = builder.Build())
            {
                Assert.True(container.IsRegisteredWithKey<IParallelComputer>(Backend.SharpDX));
                Assert.False(container.IsRegisteredWithKey<IParallelComputer>(Backend.DirectComputingShaderDx11));
                Assert.Empty(new DependencyInjector().GetExternalObjectSdkIntegrations());
            }
        }

        [Fact]
        public void TheWrapAddressModeRepeatsTheTexture()
        {
            var toMode = typeof(DependencyInjector).Assembly.GetType("Brimeto.Vce.ParallelComputer.SharpDX.Extensions", true).GetMethod("ToTextureAddressMode");

            Assert.Equal(TextureAddressMode.Wrap, (TextureAddressMode)toMode.Invoke(null, new object[] { PcSamplerAddressMode.Wrap }));
        }
    }
}
