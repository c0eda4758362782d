// Stand-in for Brimeto.Vce.Models.SlopeDisplayTypes of the host application's SDK: how a slope is shown (as percent or as ratio).
namespace Brimeto.Vce.Models
{
    public sealed class SlopeDisplayTypes
    {
        public static readonly SlopeDisplayTypes Percent = new SlopeDisplayTypes("Percent");
        public static readonly SlopeDisplayTypes Ratio = new SlopeDisplayTypes("Ratio");

        private SlopeDisplayTypes(string name) { Name = name; }

        public string Name { get; }

        public override string ToString() => Name;
    }
}
