// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptOptions: message and keywords of a prompt.
namespace Itjp.Ijcad.EditorInput
{
    public abstract class PromptOptions
    {
        protected PromptOptions(string message) { Message = message ?? ""; }

        public string Message { get; set; }
        public KeywordCollection Keywords { get; } = new KeywordCollection();
        public bool AppendKeywordsToMessage { get; set; } = true;
        public bool IsReadOnly => false;

        public void SetMessageAndKeywords(string messageAndKeywords, string globalKeywords)
        {
            Message = messageAndKeywords;
            foreach (var k in globalKeywords.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)) Keywords.Add(k);
        }
    }
}
