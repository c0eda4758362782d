// Stand-in for the Delphi for .NET runtime (Borland.Delphi): a Pascal text file (AssignFile, Rewrite, Append, Reset, Write, WriteLn, ReadLn, CloseFile).
using System;
using System.IO;

namespace Borland.Delphi
{
    public class Text
    {
        public string FileName;
        internal TextWriter Writer;
        internal TextReader Reader;

        public Text(string fileName) { FileName = fileName; }

        internal void Close()
        {
            if (Writer != null) { Writer.Dispose(); Writer = null; }
            if (Reader != null) { Reader.Dispose(); Reader = null; }
        }

        private TextWriter Out
        {
            get
            {
                if (Writer == null)
                    throw new IOException("File not open for output: " + FileName);
                return Writer;
            }
        }

        /// <summary>Writes the text right-aligned in Width characters (no padding when Width is 0 or the text is longer).</summary>
        public Text WriteWideString(string value, int width)
        {
            Units.System.RunIO(() => Out.Write((value ?? string.Empty).PadLeft(width)));
            return this;
        }

        public Text WriteInteger(int value, int width)
        {
            return WriteWideString(value.ToString(global::System.Globalization.CultureInfo.InvariantCulture), width);
        }

        public Text WriteLn()
        {
            Units.System.RunIO(() => Out.Write("\r\n"));
            return this;
        }

        public string ReadLn()
        {
            string line = null;
            Units.System.RunIO(() =>
            {
                if (Reader == null)
                    throw new IOException("File not open for input: " + FileName);
                line = Reader.ReadLine();
            });
            return line ?? string.Empty;
        }

        public bool Eof
        {
            get { return Reader == null || Reader.Peek() < 0; }
        }
    }
}
