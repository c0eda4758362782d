using System;
using System.Windows;
using System.Windows.Controls;

namespace Bentley.DgnPlatform.TextEditor
    {
    /// <summary>
    /// This event is raised for a DgnTextBox when spell checking finds a word that it can't find in any dictionary.
    /// </summary>
    /// @see DgnTextBoxWord
    /// @see DgnTextBox.BadWordFoundEvent
    public sealed class BadWordFoundEventArgs : RoutedEventArgs
        {
        private ValueType m_word;

        public ValueType GetWord()
            {
            return m_word;
            }

        /// <summary>
        /// The word is held boxed as a ValueType, so callers must cast it back to its struct type.
        /// </summary>
        internal BadWordFoundEventArgs (ValueType word, RoutedEvent routedEvent, object source)
            : base (routedEvent, source)
            {
            m_word = (ValueType) word;
            }
        }

    /// <summary>
    /// This event is raised when the word held by a DgnTextBoxWord object is changed.
    /// </summary>
    /// @see DgnTextBoxWord
    /// @see DgnTextBox.WordChangedEvent
    public sealed class WordChangedEventArgs : RoutedEventArgs
        {
        private ValueType m_oldWord;
        private string m_newWord;

        public ValueType GetOldWord()
            {
            return m_oldWord;
            }

        public string GetNewWord()
            {
            return m_newWord;
            }

        internal WordChangedEventArgs (ValueType oldWord, string newWord, RoutedEvent routedEvent, object source)
            : base (routedEvent, source)
            {
            m_oldWord = (ValueType) oldWord;
            m_newWord = newWord;
            }
        }
    }
