// Stand-in for Brimeto.Sdk.Math.Matrix of the host application's SDK: the parts name it (an alias); no member of it is called.
namespace Brimeto.Sdk.Math
{
    /// <summary>A matrix of the SDK's mathematics.</summary>
    public class Matrix
    {
    }
}
