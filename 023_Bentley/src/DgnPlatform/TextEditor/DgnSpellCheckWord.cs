/*
 * Pairs a word, trimmed of surrounding whitespace when constructed, with caller-supplied state
 * data.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Bentley.DgnPlatform;

namespace Bentley.DgnPlatform.TextEditor
    {
    public struct DgnSpellCheckWord
        {
        private string m_word;
        private object m_stateData;

        public string GetWord()
            {
            return m_word;
            }

        public object GetStateData()
            {
            return m_stateData;
            }

        public DgnSpellCheckWord(string word, object stateData)
            {
            // " cat\n" is stored as "cat". A null word throws NullReferenceException here, and a
            // default-constructed struct has a null word.
            m_word = word.Trim();
            m_stateData = stateData;
            }
        }
    }
