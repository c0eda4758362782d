// Stand-in for the host's Vis SDK: one setting of the PDF import profile.
namespace Brimeto.Vis.PdfImporter
{
    public class CProfileValue<T>
    {
        public CProfileValue(T value)
        {
            Value = value;
        }

        public T Value { get; set; }
    }
}
