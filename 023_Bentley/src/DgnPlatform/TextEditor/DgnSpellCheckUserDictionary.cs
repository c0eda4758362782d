/*
 * A WPF dependency object holding a user dictionary's file path and an observable word list, both
 * exposed as read-only dependency properties. The constructor loads words from the file through
 * Read with a callback that appends to Words. Write first moves aside a file whose first line
 * starts with "#LID", then rewrites the file with one word per line. TransferToSpellEngine reuses
 * Read, passing the engine pointer as state data, so both loaders share the same line rules.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;

using Bentley.DgnPlatform;

namespace Bentley.DgnPlatform.TextEditor
    {
    sealed internal partial class DgnSpellCheckUserDictionary : DependencyObject
        {
        /// <summary>
        /// Registered read-only, so setting the value requires this key, which the private setters
        /// use.
        /// </summary>
        public static readonly DependencyPropertyKey FilePathPropertyKey =
            DependencyProperty.RegisterReadOnly ("FilePath", typeof (string), typeof (DgnSpellCheckUserDictionary), new FrameworkPropertyMetadata());
        public static readonly DependencyProperty FilePathProperty = FilePathPropertyKey.DependencyProperty;

        public static readonly DependencyPropertyKey WordsPropertyKey =
            DependencyProperty.RegisterReadOnly ("Words", typeof (ObservableCollection <string>), typeof (DgnSpellCheckUserDictionary), new FrameworkPropertyMetadata());
        public static readonly DependencyProperty WordsProperty = WordsPropertyKey.DependencyProperty;

        public string FilePath
            {
            get {return (string) GetValue (FilePathProperty);}
            private set {SetValue (FilePathPropertyKey, value);}
            }

        public ObservableCollection <string> Words
            {
            get {return (ObservableCollection <string>) GetValue (WordsProperty);}
            private set {SetValue (WordsPropertyKey, value);}
            }

        /// <summary>
        /// Does nothing if the file is missing. Empty lines and lines starting with '#' are
        /// skipped. Each remaining line is split on tabs, and its first part goes to the callback
        /// with stateData. Any exception stops reading and asserts, but words already delivered
        /// stay delivered.
        /// </summary>
        private static void Read (string filePath, object stateData, Action<string, object> onWordCallback)
            {
            if (File.Exists (filePath))
                {
                string line;
                try
                    {
                    using (StreamReader reader = new StreamReader (filePath))
                        {
                        line = null;
                        while (null != (line = reader.ReadLine ()))
                            {
                            if (!string.IsNullOrEmpty (line) && !line.StartsWith ("#"))
                                {
                                string[] parts = line.Split (new char[] {'\t'});
                                // For "word\ti" the callback gets "word". For "word\tx" the line
                                // is skipped with a debug assert. For "word" or "a\tb\tc" (one or
                                // three parts) the first part is used.
                                if (2 == parts.Length && "i" != parts [1])
                                    Debug.Assert (false, "Encountered an unsupported replace mode when importing a user dictionary.");
                                else
                                    onWordCallback (parts [0], stateData);
                                }
                            }
                        }
                    }
                catch (Exception)
                    {
                    Debug.Assert (false, "Error reading user dictionary.");
                    }
                }
            }

        /// <summary>
        /// The state argument is ignored. Words must already exist, which the constructor ensures
        /// before calling Read.
        /// </summary>
        private void AddWordToSelfCallback (string word, object _)
            {
            this.Words.Add (word);
            }

        /// <summary>
        /// Returns true when there is nothing to move: a missing file, an empty file, or a first
        /// line not starting with "#LID". Returns false if the file cannot be read or moved.
        /// Otherwise it renames the file and reports the new name.
        /// </summary>
        private static bool ArchiveOldFormatDictionary (string filePath)
            {
            if (!File.Exists (filePath))
                return true;

            try
                {
                using (StreamReader reader = new StreamReader (filePath))
                    {
                    string line = reader.ReadLine();
                    // A null line means the file is empty.
                    if (null == line || !line.StartsWith ("#LID"))
                        return true;
                    }
                }
            catch (Exception)
                {
                Debug.Assert (false, "Could not determine if old dictionary needed to be moved aside.");
                return false;
                }

            string newName;
            string dirName = Path.GetDirectoryName (filePath);
            string fileNameNoExt = Path.GetFileNameWithoutExtension (filePath);
            string ext = Path.GetExtension (filePath);
            int attempt = 1;
            do
                {
                newName = string.Format ("{0}-{1}{2}", Path.Combine (dirName, fileNameNoExt), attempt++, ext);
                }
            while (File.Exists (newName));

            try
                {
                File.Move (filePath, newName);
                DgnDisplayUIUtilities.OutputMessage (DgnDisplayUIStrings.SpellEngineMessage_OldDictionaryArchivedBrief, 
                                                     String.Format (DgnDisplayUIStrings.SpellEngineMessage_OldDictionaryArchived, filePath, newName));
                }
            catch (Exception)
                {
                Debug.Assert (false, "Could not move old dictionary aside.");
                return false;
                }

            return true;
            }

        /// <summary>
        /// Words is created before Read so that AddWordToSelfCallback has a collection to append
        /// to.
        /// </summary>
        public DgnSpellCheckUserDictionary (string filePath)
            {
            this.FilePath = filePath;
            this.Words = new ObservableCollection <string>();
            Read (filePath, null, AddWordToSelfCallback);
            }

        /// <summary>
        /// Returns false, without writing, if an old-format file could not be moved aside, and also
        /// on any write error. Words are written without the tab suffix that Read accepts.
        /// </summary>
        public bool Write ()
            {
            if (!ArchiveOldFormatDictionary (this.FilePath))
                {
                DgnDisplayUIUtilities.OutputWarning (DgnDisplayUIStrings.SpellEngineError_OldDictionaryBlockingBrief, 
                                                     String.Format (DgnDisplayUIStrings.SpellEngineError_OldDictionaryBlocking, this.FilePath));
                return false;
                }

            try
                {
                // false overwrites rather than appends, and Encoding.Unicode writes UTF-16
                // little-endian with a byte order mark.
                using (StreamWriter writer = new StreamWriter (this.FilePath, false, Encoding.Unicode))
                    {
                    foreach (string word in this.Words)
                        {
                        writer.WriteLine (word);
                        }
                    }
                }
            catch (Exception)
                {
                Debug.Assert (false, "Error writing user dictionary file.");
                return false;
                }

            return true;
            }

        /// <summary>
        /// This should only be called one time, on startup, before any client spell checking is done.
        /// </summary>
        public static unsafe void TransferToSpellEngine (string filePath, DgnSpellChecker* spellEngine)
            {
            // Wrapping the pointer in an IntPtr lets it travel as object state data through Read
            // to the callback.
            IntPtr engine = new IntPtr (spellEngine);
            Read (filePath, engine, AddWordToSpellEngineCallback);
            }
        }
    }
