// Stand-in for Brimeto.Vce.Data.Construction.Takeoff.NodeX of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Construction.Takeoff
{
    /// <summary>A node of the material library's tree (a layer or material): an XML element whose attributes read as typed values.</summary>
    public class NodeX : System.Xml.XmlElement
    {
        public NodeX(string prefix, string localName, string namespaceURI, System.Xml.XmlDocument doc) : base(prefix, localName, namespaceURI, doc) { }

        /// <summary>The attribute's text ("" when missing).</summary>
        public string Get(string key) => MSILibrary.Get(this, key);
        public double GetDbl(string key) => MSILibrary.GetDbl(this, key);
        public bool GetBool(string key) => bool.TryParse(Get(key), out var b) && b;
        public System.Drawing.Color GetColor(string key) => MSILibrary.GetColor(this, key);
    }
}
