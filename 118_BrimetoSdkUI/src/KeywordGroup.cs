/*
 * Holds a fixed array of keywords with an optional name and toggle flag, and tracks one current
 * keyword that callers pick by value. Lookups compare each keyword's Equals against the given
 * string, and the set and swap methods change the current keyword only when some keyword matches.
 */
using System;
using System.Linq;

namespace Brimeto.Sdk.UI
{
    public class KeywordGroup : IKeywordGroup
    {
        private readonly string _groupName;
        private readonly bool _isToggleGroup;
        private readonly IKeyword[] _keywords;

        private IKeyword _currentKeyword;

        public KeywordGroup(params IKeyword[] keywords) : this(keywords, null, false)
        {
        }

        public KeywordGroup(IKeyword[] keywords, string groupName = null, bool isToggleGroup = false)
        {
            // A null name is stored as an empty string, so GroupName never returns null.
            _groupName = groupName ?? string.Empty;
            _isToggleGroup = isToggleGroup;
            _keywords = keywords;
        }

        // The line-string helpers' form: a caption (the group's name) and whether one keyword is always selected.
        public KeywordGroup(IKeyword[] keywords, bool withForcedSelection, string caption = null) : this(keywords, caption, false)
        {
        }

        public string GroupName
        {
            get { return _groupName; }
        }

        public bool IsToggleGroup
        {
            get { return _isToggleGroup; }
        }

        public IKeyword[] Keywords
        {
            get { return _keywords; }
        }

        public IKeyword CurrentKeyword
        {
            get { return _currentKeyword; }

            set { _currentKeyword = value; }
        }

        public IKeyword Get(string keywordValue)
        {
            // Returns null when no keyword matches.
            return Keywords.FirstOrDefault(keyword => keyword.Equals(keywordValue));
        }

        public bool SetCurrentKeyword(string keywordValue)
        {
            // On no match, returns false and leaves CurrentKeyword unchanged.
            if (!Keywords.Any(keyword => keyword.Equals(keywordValue)))
            {
                return false;
            }

            CurrentKeyword = Get(keywordValue);
            return true;
        }

        public bool SwapCurrentKeyword(string keywordValue)
        {
            if (!Keywords.Any(keyword => keyword.Equals(keywordValue)))
            {
                return false;
            }

            // Toggles: with no current keyword the match is selected; with any current keyword,
            // even a different one, the selection is cleared.
            CurrentKeyword = CurrentKeyword == null ? Get(keywordValue) : null;
            return true;
        }
    }
}
