// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the Pascal TStrings, strings with attached objects, Name=Value pairs and Text/CommaText forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Borland.Vcl
{
    public abstract class TStrings : IEnumerable
    {
        private char delimiter = ',';
        private char quoteChar = '"';

        public abstract int Count { get; }

        protected abstract string Get(int index);
        protected abstract void Put(int index, string s);
        protected abstract object GetObject(int index);
        protected abstract void PutObject(int index, object obj);
        public abstract void Insert(int index, string s);
        public abstract void Delete(int index);
        public abstract void Clear();

        public string this[int index]
        {
            get { return Get(index); }
            set { Put(index, value); }
        }

        public string Strings(int index) { return Get(index); }

        public object Objects(int index) { return GetObject(index); }

        public void SetObject(int index, object obj) { PutObject(index, obj); }

        public virtual int Add(string s)
        {
            int index = Count;
            Insert(index, s);
            return index;
        }

        public virtual int AddObject(string s, object obj)
        {
            int index = Add(s);
            PutObject(index, obj);
            return index;
        }

        public void InsertObject(int index, string s, object obj)
        {
            Insert(index, s);
            PutObject(index, obj);
        }

        public void AddStrings(TStrings strings)
        {
            for (int i = 0; i < strings.Count; i++) AddObject(strings[i], strings.Objects(i));
        }

        public virtual void Assign(TStrings source)
        {
            Clear();
            AddStrings(source);
        }

        public virtual int IndexOf(string s)
        {
            for (int i = 0; i < Count; i++)
                if (CompareStrings(Get(i), s) == 0) return i;
            return -1;
        }

        public int IndexOfObject(object obj)
        {
            for (int i = 0; i < Count; i++)
                if (ReferenceEquals(GetObject(i), obj)) return i;
            return -1;
        }

        public int IndexOfName(string name)
        {
            for (int i = 0; i < Count; i++)
            {
                string s = Get(i);
                int p = s.IndexOf('=');
                if (p >= 0 && CompareStrings(s.Substring(0, p), name) == 0) return i;
            }
            return -1;
        }

        public string Names(int index)
        {
            string s = Get(index);
            int p = s.IndexOf('=');
            return p >= 0 ? s.Substring(0, p) : string.Empty;
        }

        public string ValueFromIndex(int index)
        {
            string s = Get(index);
            int p = s.IndexOf('=');
            return p >= 0 ? s.Substring(p + 1) : string.Empty;
        }

        public string Values(string name)
        {
            int i = IndexOfName(name);
            return i >= 0 ? ValueFromIndex(i) : string.Empty;
        }

        public string get_Values(string name) { return Values(name); }

        public void set_Values(string name, string value) { SetValue(name, value); }

        public string get_Strings(int index) { return Get(index); }

        public object get_Objects(int index) { return GetObject(index); }

        public void SetValue(string name, string value)
        {
            int i = IndexOfName(name);
            if (string.IsNullOrEmpty(value))
            {
                if (i >= 0) Delete(i);
            }
            else if (i >= 0) Put(i, name + "=" + value);
            else Add(name + "=" + value);
        }

        public virtual bool CaseSensitive { get; set; }

        protected internal virtual int CompareStrings(string s1, string s2)
        {
            return CaseSensitive ? string.Compare(s1, s2, StringComparison.CurrentCulture) : string.Compare(s1, s2, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>The lines joined, each ended by CR LF; setting splits on CR LF, LF or CR.</summary>
        public virtual string Text
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < Count; i++) sb.Append(Get(i)).Append("\r\n");
                return sb.ToString();
            }
            set
            {
                BeginUpdate();
                try
                {
                    Clear();
                    if (string.IsNullOrEmpty(value)) return;
                    int start = 0;
                    int i = 0;
                    while (i < value.Length)
                    {
                        char c = value[i];
                        if (c == '\r' || c == '\n')
                        {
                            Add(value.Substring(start, i - start));
                            if (c == '\r' && i + 1 < value.Length && value[i + 1] == '\n') i++;
                            start = i + 1;
                        }
                        i++;
                    }
                    if (start < value.Length) Add(value.Substring(start));
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        public char Delimiter { get { return delimiter; } set { delimiter = value; } }

        public char QuoteChar { get { return quoteChar; } set { quoteChar = value; } }

        public bool StrictDelimiter { get; set; }

        public string CommaText
        {
            get
            {
                char d = delimiter, q = quoteChar;
                bool strict = StrictDelimiter;
                try
                {
                    delimiter = ','; quoteChar = '"'; StrictDelimiter = false;
                    return DelimitedText;
                }
                finally { delimiter = d; quoteChar = q; StrictDelimiter = strict; }
            }
            set
            {
                char d = delimiter, q = quoteChar;
                bool strict = StrictDelimiter;
                try
                {
                    delimiter = ','; quoteChar = '"'; StrictDelimiter = false;
                    DelimitedText = value;
                }
                finally { delimiter = d; quoteChar = q; StrictDelimiter = strict; }
            }
        }

        /// <summary>Items joined by Delimiter; an item holding a space (unless strict), the delimiter or the quote is quoted, quotes doubled.</summary>
        public string DelimitedText
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < Count; i++)
                {
                    string s = Get(i);
                    bool quote = s.Length == 0 && Count == 1;
                    foreach (char c in s)
                        if (c == delimiter || c == quoteChar || (!StrictDelimiter && c <= ' ')) { quote = true; break; }
                    if (i > 0) sb.Append(delimiter);
                    if (quote)
                        sb.Append(quoteChar).Append(s.Replace(quoteChar.ToString(), new string(quoteChar, 2))).Append(quoteChar);
                    else
                        sb.Append(s);
                }
                return sb.ToString();
            }
            set
            {
                BeginUpdate();
                try
                {
                    Clear();
                    string s = value ?? string.Empty;
                    int i = 0;
                    while (i < s.Length && !StrictDelimiter && s[i] > '\0' && s[i] <= ' ') i++;
                    while (i < s.Length)
                    {
                        StringBuilder item = new StringBuilder();
                        if (s[i] == quoteChar)
                        {
                            i++;
                            while (i < s.Length)
                            {
                                if (s[i] == quoteChar)
                                {
                                    if (i + 1 < s.Length && s[i + 1] == quoteChar) { item.Append(quoteChar); i += 2; continue; }
                                    i++;
                                    break;
                                }
                                item.Append(s[i++]);
                            }
                        }
                        else
                        {
                            while (i < s.Length && s[i] != delimiter && (StrictDelimiter || s[i] > ' ')) item.Append(s[i++]);
                        }
                        Add(item.ToString());
                        while (i < s.Length && !StrictDelimiter && s[i] > '\0' && s[i] <= ' ') i++;
                        if (i < s.Length && s[i] == delimiter)
                        {
                            i++;
                            if (i >= s.Length) Add(string.Empty);
                            while (i < s.Length && !StrictDelimiter && s[i] > '\0' && s[i] <= ' ') i++;
                        }
                    }
                }
                finally
                {
                    EndUpdate();
                }
            }
        }

        /// <summary>
        /// BeginUpdate and EndUpdate do nothing in this base class; Delphi's TStrings counts nested
        /// calls itself.
        /// </summary>
        public virtual void BeginUpdate() { }

        public virtual void EndUpdate() { }

        public void Exchange(int index1, int index2)
        {
            string s = Get(index1);
            object o = GetObject(index1);
            Put(index1, Get(index2));
            PutObject(index1, GetObject(index2));
            Put(index2, s);
            PutObject(index2, o);
        }

        public void Move(int curIndex, int newIndex)
        {
            if (curIndex == newIndex) return;
            string s = Get(curIndex);
            object o = GetObject(curIndex);
            Delete(curIndex);
            InsertObject(newIndex, s, o);
        }

        public virtual void LoadFromFile(string fileName)
        {
            Text = File.ReadAllText(fileName, Encoding.Default);
        }

        public virtual void SaveToFile(string fileName)
        {
            File.WriteAllText(fileName, Text, Encoding.Default);
        }

        public void LoadFromStream(TStream stream)
        {
            long size = stream.Size - stream.Position;
            byte[] data = new byte[size];
            stream.ReadBuffer(ref data, (int)size);
            Text = Encoding.Default.GetString(data);
        }

        public void SaveToStream(TStream stream)
        {
            byte[] data = Encoding.Default.GetBytes(Text);
            stream.WriteBuffer(data, data.Length);
        }

        /// <summary>
        /// Free does nothing here, so a TStringList that owns objects does not free them;
        /// destroying a Delphi TStringList with OwnsObjects set frees them.
        /// </summary>
        public void Free() { }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < Count; i++) yield return Get(i);
        }
    }
}
