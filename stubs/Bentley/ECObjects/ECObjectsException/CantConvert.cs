// Stand-in for Bentley.ECObjects.ECObjectsException.CantConvert of the EC object library (not available here):
// thrown when a value can't be converted from one type to another.
namespace Bentley.ECObjects.ECObjectsException
{
    public class CantConvert : ECObjectsExceptionBase
    {
        public CantConvert(string fromType, string toType) : base(string.Format("Can't convert '{0}' to '{1}'.", fromType, toType)) { }
    }
}
