// Stand-in for Brimeto.Vce.ParallelComputer.Api.PcShaderMacro of the host application's SDK (its parallel computing interface): a preprocessor definition passed to the shader compiler.
namespace Brimeto.Vce.ParallelComputer.Api
{
    public class PcShaderMacro
    {
        public PcShaderMacro(string name, string definition)
        {
            Name = name;
            Definition = definition;
        }

        public string Name { get; }
        public string Definition { get; }
    }
}
