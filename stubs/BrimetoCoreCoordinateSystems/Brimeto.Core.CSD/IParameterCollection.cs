// Stand-in for the maker's coordinate-system library (Brimeto.Core.CSD): a record's parameters by name.
namespace Brimeto.Core.CSD
{
    public interface IParameterCollection
    {
        /// <summary>The parameter of that name (case ignored), else null.</summary>
        IParameter ItemByName(string Name);
    }
}
