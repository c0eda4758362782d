/*
 * Defines a stateless type whose only member is an empty public constructor.
 */
namespace GARTEBEX.Imaging
{
    public class UtfConverter
    {
        public UtfConverter()
        {
        }
    }
}
