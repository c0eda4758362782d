namespace Brimeto.Sdk.UI.Commands.LinestringHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Brimeto.Sdk.UI.Commands.CommandLine;

    /// <summary>
    /// Classifies keywords based on Loop stopping behavior.
    /// </summary>
    public class ClassifiedKeywordGroups
    {
        private List<KeywordGroup> ExitLoopKeywordGroups = new List<KeywordGroup>();
        private List<KeywordGroup> NonExitLoopKeywordGroups = new List<KeywordGroup>();
        private List<string> LoopStopKeywords = new List<string>();

        /// <summary>
        /// Initializes a new instance of <see cref="ClassifiedKeywordGroups"/>.
        /// </summary>
        /// <param name="keywords">The keyword groups to classify.</param>
        /// <param name="loopStopKeywords">The keywords cause a loop iteration to stop.</param>
        public ClassifiedKeywordGroups(IEnumerable<KeywordGroup> keywords = null, IEnumerable<string> loopStopKeywords = null)
        {
            if (keywords != null)
            {
                foreach (var keywordGroup in keywords)
                {
                    if (keywordGroup.Keywords.Count() > 1)
                    {
                        ExitLoopKeywordGroups.Add(keywordGroup);
                    }
                    else
                    {
                        NonExitLoopKeywordGroups.Add(keywordGroup);
                    }
                }
            }

            if (loopStopKeywords != null)
            {
                LoopStopKeywords.AddRange(loopStopKeywords);
            }
        }

        /// <summary>
        /// Adds a keyword group.
        /// </summary>
        /// <param name="keyword">The keyword group to add.</param>
        public void Add(KeywordGroup keyword)
        {
            if (keyword.Keywords.Count() > 1)
            {
                ExitLoopKeywordGroups.Add(keyword);
            }
            else
            {
                NonExitLoopKeywordGroups.Add(keyword);
            }
        }

        /// <summary>
        /// Adds a loop stopping keyword.
        /// </summary>
        /// <param name="loopStopKeyword">The loop stopping keyword to add.</param>
        public void Add(string loopStopKeyword)
        {
            LoopStopKeywords.Add(loopStopKeyword);
        }

        /// <summary>
        /// Processes a keyword and classifies it.
        /// </summary>
        /// <param name="keyword">The keyword to process.</param>
        /// <returns>A tuple where the result specifies whether the keyword was processed and whether loop is exited.</returns>
        public (bool, bool) ProcessKeyword(string keyword)
        {
            if (ExitLoopKeywordGroups.Any(a => a.CurrentKeyword != null ? a.CurrentKeyword.Equals(keyword) : false))
            {
                return (false, false);
            }

            if (ExitLoopKeywordGroups.Any(a => a.SetCurrentKeyword(keyword))
              || NonExitLoopKeywordGroups.Any(a => a.SwapCurrentKeyword(keyword)))
            {
                return (true, true);
            }

            return (false, LoopStopKeywords.Any(a => a.Equals(keyword)));
        }

        /// <summary>
        /// Reconstructs the list of keywords in the correct order based on the classification.
        /// </summary>
        /// <param name="additionalKeyword">The additional keyword group that is placed on top of the list.</param>
        /// <returns>The keywords ordered and classified based on the loop stopping behavior.</returns>
        public KeywordGroup[] GetKeywords(IEnumerable<KeywordGroup> additionalKeyword = null)
        {
            List<KeywordGroup> result = new List<KeywordGroup>();
            if (additionalKeyword != null)
            {
                if (additionalKeyword.Any())
                {
                    result.AddRange(additionalKeyword);
                }
            }

            if (ExitLoopKeywordGroups.Any())
            {
                result.AddRange(ExitLoopKeywordGroups);
            }

            if (NonExitLoopKeywordGroups.Any())
            {
                result.AddRange(NonExitLoopKeywordGroups);
            }

            return result.ToArray();
        }
    }
}
