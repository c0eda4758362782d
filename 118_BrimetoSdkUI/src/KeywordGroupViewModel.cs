/*
 * Wraps a keyword group for display by copying its name and toggle flag and rebuilding each
 * keyword as a KeywordViewModel bound to the given control.
 */
using ReactiveUI;
using System.Linq;

namespace Brimeto.Sdk.UI
{
    public class KeywordGroupViewModel : ReactiveObject, IKeywordGroup
    {
        public KeywordGroupViewModel(IKeywordGroup group, ICommandLineControl<ICustomControl> control)
        {
            GroupName = group.GroupName;

            // A keyword starts checked when it equals the source group's current keyword.
            Keywords = group.Keywords.Select(keyword => new KeywordViewModel(keyword, control, keyword.Equals(group.CurrentKeyword), false))
                .Cast<IKeyword>()
                .ToArray();

            // This is null when the source group's current keyword matched none of its keywords.
            CurrentKeyword = Keywords.OfType<KeywordViewModel>().FirstOrDefault(x => x.IsChecked);

            IsToggleGroup = group.IsToggleGroup;
        }

        private bool _isToggleGroup;

        public bool IsToggleGroup
        {
            get => _isToggleGroup;
            set
            {
                _isToggleGroup = value;
            }
        }

        public IKeyword[] Keywords { get; }

        private IKeyword _currentKeyword;

        public IKeyword CurrentKeyword
        {
            get => _currentKeyword;
            set
            {
                _currentKeyword = value;
            }
        }

        public IKeyword Get(string keywordValue)
        {
            // Exact, case-sensitive match on Value: the first match wins, and null is returned
            // when none matches.
            return Keywords.FirstOrDefault(keyword => keyword.Value.Equals(keywordValue));
        }

        public string GroupName { get; }
    }
}
