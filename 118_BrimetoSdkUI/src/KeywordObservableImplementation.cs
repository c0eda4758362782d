using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Implementation of keyword observable.
    /// </summary>
    public sealed class KeywordObservableImplementation : IKeywordObservable
    {
        private readonly Subject<IKeyword> _keywordSubject = new Subject<IKeyword>();
        private readonly List<IKeyword> _keywordList = new List<IKeyword>();
        private readonly IObservable<IKeyword> _keywordObservable;

        private IKeyword _lastKeyword;
        private IEnumerable<IKeywordGroup> _keywordGroups;
        private IKeyword _defaultKeyword;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="stringObservable">The string observable.</param>
        /// <param name="spaceBarIsEnter">if set to <c>true</c> to define the empty string as the default keyword.</param>
        public KeywordObservableImplementation(IObservable<string> stringObservable, bool spaceBarIsEnter = true)
        {
            KeywordGroups = Enumerable.Empty<IKeywordGroup>();

            // Merge the emit channel and the command thread channel. 
            _keywordObservable =
                _keywordSubject.Merge(
                    stringObservable.Select(x => x.Trim().ToUpper()).Select(x => string.IsNullOrEmpty(x) ? DefaultKeyword : _keywordList.FirstOrDefault(y => y.ShortcutKey.Equals(x) || y.LocalizedString.Equals(x, StringComparison.CurrentCultureIgnoreCase))));

            KeywordObservable.Subscribe(keyword => LastKeyword = keyword);
        }

        /// <summary>
        /// Gets the string keyword.
        /// </summary>
        public string KeywordString
        {
            get
            {
                if (_keywordList.Count == 0)
                {
                    return string.Empty;
                }

                StringBuilder returnString = new StringBuilder();

                foreach (IKeywordGroup group in KeywordGroups)
                {
                    returnString.Append("{");

                    /* Display state for all keywords in group */
                    for (int i = 0; i < group.Keywords.Length; i++)
                    {
                        IKeyword keyword = group.Keywords[i];

                        if (i > 0)
                        {
                            returnString.Append("|");
                        }

                        if (keyword.Equals(group.CurrentKeyword))
                        {
                            returnString.Append("[" + keyword.LocalizedString + "]");
                        }
                        else
                        {
                            returnString.Append(keyword.LocalizedString);
                        }
                    }

                    returnString.Append("}");
                }

                if (DefaultKeyword != null)
                {
                    returnString.Append("<" + DefaultKeyword.LocalizedString + ">");
                }

                return returnString.ToString();
            }
        }

        /// <summary>
        /// Gets the keyword observable.
        /// </summary>
        public IObservable<IKeyword> KeywordObservable
        {
            get { return _keywordObservable; }
        }

        /// <summary>
        /// Gets the last keyword.
        /// </summary>
        public IKeyword LastKeyword
        {
            get { return _lastKeyword; }

            private set { _lastKeyword = value; }
        }

        /// <summary>
        /// Gets the keyword groups.
        /// </summary>
        public IEnumerable<IKeywordGroup> KeywordGroups
        {
            get { return _keywordGroups; }

            private set { _keywordGroups = value; }
        }

        /// <summary>
        /// Gets the keywords.
        /// </summary>
        public IEnumerable<IKeyword> Keywords
        {
            get { return _keywordList.AsEnumerable(); }
        }

        /// <summary>
        /// Gets the default keyword.
        /// </summary>
        public IKeyword DefaultKeyword
        {
            get { return _defaultKeyword; }

            private set { _defaultKeyword = value; }
        }

        /// <summary>
        /// Sets the keywords.
        /// </summary>
        /// <param name="keywords">The keywords.</param>
        public void SetKeywords(IKeywordGroup[] keywords)
        {
            _keywordList.Clear();
            _keywordList.AddRange(keywords.SelectMany(x => x.Keywords));
            KeywordGroups = keywords.AsEnumerable();
        }

        /// <summary>
        /// Sets the default keyword.
        /// </summary>
        /// <param name="defaultKeyword">The default keyword.</param>
        public void SetDefaultKeyword(IKeyword defaultKeyword)
        {
            if (defaultKeyword != null)
            {
                IKeyword keyword = _keywordList.FirstOrDefault(k => k.Equals(DefaultKeyword));
                if (keyword != null)
                {
                    _keywordList.Remove(keyword);
                }

                _keywordList.Add(defaultKeyword);
            }
            DefaultKeyword = defaultKeyword;
        }

        /// <summary>
        /// Emits the given keyword.
        /// </summary>
        /// <param name="keywordToEmit">The keyword to emit.</param>
        public void EmitKeyword(IKeyword keywordToEmit)
        {
            _keywordSubject.OnNext(keywordToEmit);
        }


        /// <summary>
        /// Subscribes the observer to the keyword observable.
        /// </summary>
        /// <param name="observer">The observer.</param>
        public IDisposable Subscribe(IObserver<IKeyword> observer)
        {
            return KeywordObservable.Subscribe(observer);
        }

        /// <summary>
        /// Disposes the keyword subject.
        /// </summary>
        public void Dispose()
        {
            _keywordSubject?.Dispose();
        }
    }
}
