// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.PromptEntityOptions.
using System;
using System.Collections.Generic;
namespace Itjp.Ijcad.EditorInput
{
    public class PromptEntityOptions : PromptEditorOptions
    {
        private readonly List<Type> _allowed = new List<Type>();

        public PromptEntityOptions(string message) : base(message) { }
        public PromptEntityOptions(string messageAndKeywords, string globalKeywords) : base("") { SetMessageAndKeywords(messageAndKeywords, globalKeywords); }

        public bool AllowNone { get; set; }
        public bool AllowObjectOnLockedLayer { get; set; }
        public string RejectMessage { get; private set; } = "";

        public void SetRejectMessage(string message) => RejectMessage = message;
        /// <summary>
        /// exactMatch is ignored: subclasses always match, unlike the real class.
        /// </summary>
        public void AddAllowedClass(Type type, bool exactMatch) => _allowed.Add(type);
        public void RemoveAllowedClass(Type type) => _allowed.Remove(type);

        internal bool Allows(object entity) => _allowed.Count == 0 || _allowed.Exists(t => t.IsInstanceOfType(entity));
    }
}
