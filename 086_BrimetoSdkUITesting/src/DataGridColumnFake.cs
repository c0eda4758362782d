/*
 * Data grid column fake whose only state is a settable header element.
 */
namespace Brimeto.Sdk.UI.Testing
{
    public class DataGridColumnFake : IDataGridColumnAdapter
    {
        public IUIElementAdapter Header { get; set; }
    }
}
