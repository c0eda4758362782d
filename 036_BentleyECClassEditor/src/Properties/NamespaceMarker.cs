// Added: several files import Bentley.EC.ClassEditor.Properties but use nothing from it; this
// empty class lets that import resolve.
namespace Bentley.EC.ClassEditor.Properties
    {
    internal static class NamespaceMarker
        {
        }
    }
