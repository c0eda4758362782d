// Stand-in for Brimeto.Vce.Data.Construction.Takeoff.LibraryNodeX of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Takeoff
{
    /// <summary>Reads a node of the material library as typed values.</summary>
    public class LibraryNodeX
    {
        private readonly System.Xml.XmlNode node;

        public LibraryNodeX(System.Xml.XmlNode node) { this.node = node; }

        public string Get(string key) => MSILibrary.Get(node, key);
        public double GetDbl(string key) => MSILibrary.GetDbl(node, key);
        public uint GetUint(string key) => MSILibrary.GetUint(node, key);
        public System.Drawing.Color GetColor(string key) => MSILibrary.GetColor(node, key);
    }
}
