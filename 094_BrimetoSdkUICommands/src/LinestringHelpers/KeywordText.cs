// A keyword's text as the line-string helpers use it, a string that compares
// with a selected keyword by its value.
namespace Brimeto.Sdk.UI.Commands.LinestringHelpers
{
    internal sealed class KeywordText
    {
        private readonly string text;

        private KeywordText(string text) { this.text = text; }

        public static implicit operator KeywordText(string text) => new KeywordText(text);
        public static implicit operator string(KeywordText keyword) => keyword?.text;

        public static bool operator ==(IKeyword keyword, KeywordText text) => keyword?.Value == text?.text;
        public static bool operator !=(IKeyword keyword, KeywordText text) => !(keyword == text);

        public override bool Equals(object obj) => obj is KeywordText other && other.text == text;
        public override int GetHashCode() => text?.GetHashCode() ?? 0;
        public override string ToString() => text;
    }
}
