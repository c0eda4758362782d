/*
 * Holds six spell-check flags, each read and written only through its own getter and setter pair.
 * Words with mixed case and words with numbers are ignored by default, and the other four flags
 * start off. No flag depends on another, and setters raise no notification, so a reader sees a
 * change only on its next call.
 */
using System.Windows;
using System.Windows.Controls;

using Bentley.DgnPlatform;

namespace Bentley.DgnPlatform.TextEditor
    {
    public sealed class DgnSpellCheckOptions
        {
        private bool m_shouldIgnoreCaseDifferences = false;
        private bool m_shouldIgnoreRepeatedWords = false;
        private bool m_shouldIgnoreURIs = false;
        /// <summary>
        /// Defaults to true, unlike the other flags except m_shouldIgnoreWordsWithNumbers.
        /// </summary>
        private bool m_shouldIgnoreWordsWithMixedCase = true;
        /// <summary>
        /// Defaults to true.
        /// </summary>
        private bool m_shouldIgnoreWordsWithNumbers = true;
        private bool m_shouldIgnoreWordsInAllUpperCase = false;

        public bool ShouldIgnoreCaseDifferences()
            {
            return m_shouldIgnoreCaseDifferences;
            }

        /// <summary>
        /// Any bool is accepted and takes effect on the next ShouldIgnoreCaseDifferences call.
        /// </summary>
        public void SetShouldIgnoreCaseDifferences (bool b)
            {
            m_shouldIgnoreCaseDifferences = b;
            }

        public bool ShouldIgnoreRepeatedWords()
            {
            return m_shouldIgnoreRepeatedWords;
            }

        public void SetShouldIgnoreRepeatedWords (bool b)
            {
            m_shouldIgnoreRepeatedWords = b;
            }

        public bool ShouldIgnoreURIs()
            {
            return m_shouldIgnoreURIs;
            }

        public void SetShouldIgnoreURIs (bool b)
            {
            m_shouldIgnoreURIs = b;
            }

        public bool ShouldIgnoreWordsWithMixedCase()
            {
            return m_shouldIgnoreWordsWithMixedCase;
            }

        public void SetShouldIgnoreWordsWithMixedCase (bool b)
            {
            m_shouldIgnoreWordsWithMixedCase = b;
            }

        public bool ShouldIgnoreWordsWithNumbers()
            {
            return m_shouldIgnoreWordsWithNumbers;
            }

        public void SetShouldIgnoreWordsWithNumbers (bool b)
            {
            m_shouldIgnoreWordsWithNumbers = b;
            }

        public bool ShouldIgnoreWordsInAllUpperCase()
            {
            return m_shouldIgnoreWordsInAllUpperCase;
            }

        public void SetShouldIgnoreWordsInAllUpperCase (bool b)
            {
            m_shouldIgnoreWordsInAllUpperCase = b;
            }
        }
    }
