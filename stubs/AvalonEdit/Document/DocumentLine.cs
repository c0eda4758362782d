// Stand-in for AvalonEdit's ICSharpCode.AvalonEdit.Document.DocumentLine: one line of a document.
namespace ICSharpCode.AvalonEdit.Document
{
    /// <summary>
    /// Fixed at creation, whereas AvalonEdit's line offsets follow later edits.
    /// </summary>
    public sealed class DocumentLine
    {
        internal DocumentLine(int lineNumber, int offset, int length, int delimiterLength)
        {
            LineNumber = lineNumber;
            Offset = offset;
            Length = length;
            DelimiterLength = delimiterLength;
        }

        public int LineNumber { get; }
        public int Offset { get; }
        public int Length { get; }
        public int DelimiterLength { get; }
        public int EndOffset => Offset + Length;
        public int TotalLength => Length + DelimiterLength;
    }
}
