// The coordinate converter a report file names (under an alias it does not use): no member of it is called.
namespace DataConverter
{
    internal class CoordinateConverter
    {
    }
}
