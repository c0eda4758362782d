// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the Pascal TMemoryStream.
using System.IO;

namespace Borland.Vcl
{
    public class TMemoryStream : TSystemStream
    {
        public TMemoryStream() : base(new MemoryStream()) { }

        public byte[] Memory { get { return ((MemoryStream)Inner).ToArray(); } }

        public void Clear() { Inner.SetLength(0); }

        public void LoadFromFile(string fileName)
        {
            byte[] data = File.ReadAllBytes(fileName);
            Clear();
            Inner.Write(data, 0, data.Length);
            Inner.Position = 0;
        }

        public void SaveToFile(string fileName)
        {
            File.WriteAllBytes(fileName, ((MemoryStream)Inner).ToArray());
        }

        public void LoadFromStream(TStream stream)
        {
            Clear();
            CopyFrom(stream, 0);
            Position = 0;
        }

        public void SaveToStream(TStream stream)
        {
            byte[] data = ((MemoryStream)Inner).ToArray();
            stream.WriteBuffer(data, data.Length);
        }
    }
}
