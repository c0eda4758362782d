// Stand-in for Brimeto.Vce.Gem.CalculationException of the host application's SDK: a surface or volume computation that failed.
namespace Brimeto.Vce.Gem
{
    public class CalculationException : System.Exception
    {
        public CalculationException(string message) : base(message) { }
    }
}
