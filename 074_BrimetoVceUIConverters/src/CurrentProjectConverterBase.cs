using System.Windows.Data;
using Brimeto.Vce.Core;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.UI.Converters
{
    public partial class CurrentProjectConverterBase<T> : IValueConverter where T : IValueConverter, new()
    {
    }
}
