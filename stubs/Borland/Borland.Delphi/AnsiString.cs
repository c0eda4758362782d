// Stand-in for the Delphi for .NET runtime (Borland.Delphi): a single-byte string kept as its bytes.
namespace Borland.Delphi
{
    public struct AnsiString
    {
        public byte[] Data;

        public override string ToString()
        {
            return Data == null ? string.Empty : global::System.Text.Encoding.Default.GetString(Data);
        }
    }
}
